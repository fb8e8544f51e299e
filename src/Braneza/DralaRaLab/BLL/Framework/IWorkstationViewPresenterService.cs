using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 机器人呈现
    /// </summary>
    public interface IWorkstationViewPresenterService:IService
    {
        /// <summary>
        /// 增加工作站的节点
        /// </summary>
        /// <param name="workstationNodeData">机器人节点数据</param>
        void AddWorkstationNode(WorkstationNodeData workstationNodeData);

        /// <summary>
        /// 显示Workstation节点鼠标右键的上下文信息
        /// </summary>
        /// <param name="contextData">上下文数据</param>
        void ShowWorkstationNodeContext(IList<ContextData> contextData);

        /// <summary>
        /// 增加工作站多个节点
        /// </summary>
        /// <param name="nodeList">节点数据</param>
        void AddWorkstationMultiNode(IList<WorkstationNodeData> nodeList);

        /// <summary>
        /// 获得工作站节点的节点数据集合
        /// </summary>
        /// <param name="nodeType">节点类型</param>
        /// <returns>节点数据集合</returns>
        IList<WorkstationNodeData> GetNodeDatasByType(uint nodeType);

        /// <summary>
        /// 通过节点类型获得节点数据集合
        /// </summary>
        /// <param name="nodeType">节点类型</param>
        /// <returns>节点数据集合</returns>
        WorkstationNodeData GetFirstNodeDataByType(uint nodeType);

        /// <summary>
        /// 表示删除正在运行的工程，待当前运行的工程发生变化后才进行删除。
        /// </summary>
        /// <param name="nodeData">节点数据</param>
        void DeleteWorkstationNode(WorkstationNodeData nodeData);

        /// <summary>
        /// 获取节点的所有的孩子节点列表
        /// </summary>
        /// <param name="nodeData">节点数据</param>
        /// <returns>所有的孩子节点列表</returns>
        IList<WorkstationNodeData> GetChildNodeDatas(WorkstationNodeData nodeData);

        /// <summary>
        /// 获取节点的直系父亲节点(直系父亲节点即为父节点，注意不是祖先节点)
        /// </summary>
        /// <param name="nodeData">节点数据</param>
        /// <returns>父亲节点</returns>
        WorkstationNodeData GetParentNodeData(WorkstationNodeData nodeData);

        /// <summary>
        /// 获取节点的祖先节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="nodeType">祖先节点需要达到的类型</param>
        /// <returns>所获得的祖先节点</returns>
        WorkstationNodeData GetAncestorNodeData(WorkstationNodeData node,uint nodeType);

        /// <summary>
        /// 重置工作站节点名称（无变化状态不可保存 1）
        /// </summary>
        /// <param name="nodeData">重置工作站节点名称</param>
        void ResetWorkstationNodeName(WorkstationNodeData nodeData);

        /// <summary>
        /// 设置工作站节点名称（有变化状态可保存 2）
        /// </summary>
        /// <param name="nodeData">重置工作站节点名称</param>
        void SetWorkstationNodeName(WorkstationNodeData nodeData);

        /// <summary>
        /// 显示当前等待模态窗
        /// </summary>
        /// <param name="caption">窗体标识</param>
        /// <param name="description">加载的描述信息</param>
        void ShowFrameWaiting(string caption, string description);

        /// <summary>
        /// 关闭显示的等待模态窗口
        /// </summary>
        void CloseFrameWaiting();

        /// <summary>
        /// 添加机器人控制器
        /// </summary>
        /// <param name="pathCode">非根节点pathCode</param>
        void AddRobotController(string pathCode);

        /// <summary>
        /// 删除机器人控制器
        /// </summary>
        /// <param name="pathCode">非根节点pathCode</param>
        void DeleteRobotController(string pathCode);

        /// <summary>
        /// 获得目前激活的机器人控制器或者节点数据
        /// </summary>
        /// <param name="nodeType">节点的类型，激活的机器人控制器或者节点数据</param>
        /// <returns>机器人控制器或者节点数据</returns>
        WorkstationNodeData GetActivedRcOrSubNodeData(uint nodeType);

        /// <summary>
        /// 根据PathCode当前激活的控制器
        /// </summary>
        /// <param name="pathCode">非根节点路径</param>
        void SetActivedRcPathCode(string pathCode);

        /// <summary>
        /// 工作站节点是否重名了
        /// </summary>
        /// <param name="projectName">工程名</param>
        /// <returns>重名返回true 否则返回false</returns>
        bool IsExsitProjectName(string projectName);

        /// <summary>
        /// 查询工程中是否存在某个文件名的程序文件
        /// </summary>
        /// <param name="projectName">工程名</param>
        /// <param name="fileName">文件名</param>
        /// <returns>文件存在返回true 否则返回false</returns>
        bool IsExsitProgramFileInTheProject(string projectName, string fileName);

        /// <summary>
        /// 激活工作站中编辑框，使得其进入编辑状态。
        /// </summary>
        void WorkstationNodeSwitchToEditMode();
       
        /// <summary>
        /// 展示工作站的文件夹的输入框
        /// </summary>
        /// <param name="caption">输入框的标题名称</param>
        /// <param name="mask">所需要的掩码</param>
        /// <param name="text">输入框中提示的文字，默认为空</param>
        /// <param name="isShowRadioBtn">是不是展示radio的按钮，默认为false</param>
        /// <returns>输入框中输入的字符串</returns>
        string ShowStringInputView(string caption, string mask, string text = "", bool isShowRadioBtn = false);

        /// <summary>
        /// 点击中断后成功后，点击输入框上的取消所返回的字符串
        /// </summary>
        /// <returns></returns>
        bool IsInterruptProFromShowStringInputView();

        /// <summary>
        /// 点击开始后成功后，点击输入框上的取消所返回的字符串
        /// </summary>
        /// <returns></returns>
        bool IsStartProFromShowStringInputView();

        /// <summary>
        /// 通过PathCode获得节点数据
        /// </summary>
        /// <param name="pathCode">path code</param>
        /// <returns>返回节点数据</returns>
        WorkstationNodeData GetNodeDataByPathCode(string pathCode);

        /// <summary>
        /// 通过some节点类型获得the parent子节点
        /// </summary>
        /// <param name="parentNode">目标节点</param>
        /// <param name="type">子节点类型</param>
        /// <returns>返回子节点数据</returns>
        WorkstationNodeData GetChildNodeDataBy(WorkstationNodeData parentNode, uint type);

        /// <summary>
        /// 获得是否是焦点引擎
        /// </summary>
        /// <returns></returns>
        WorkstationNodeData GetFocusNodeData();

        /// <summary>
        /// 通过当前节点往祖节点遍历，找到pathCode中的RC部分
        /// </summary>
        /// <param name="node">目标节点</param>
        /// <returns>返回rc的pathCode</returns>
        string GetControllerPathCodeBy(WorkstationNodeData node);

        /// <summary>
        /// 从Root节点开始遍历获得node所有的节点
        /// </summary>
        /// <param name="node">头节点</param>
        /// <returns>返回节点列表</returns>
        IList<WorkstationNodeData> GetAllNodesFromRoot(WorkstationNodeData node);

        /// <summary>
        /// 判断当前节点的名字是否重复了兄弟节点的引擎名字
        /// </summary>
        /// <param name="node">node节点</param>
        /// <returns>重命名返回true 否则返回false</returns>
        bool IsSameNameWithBrother(WorkstationNodeData node);
        /// <summary>
        /// 判断当前节点的名字是否重复了其它节点的工程名字
        /// </summary>
        /// <param name="node">node节点</param>
        /// <returns>重命名返回true 否则返回false</returns>
        bool HaveSameProjecNameWith(WorkstationNodeData node);

        /// <summary>
        /// 实时修改节点值通知视图修改节点名称
        /// </summary>
        void ModifyNodeData(WorkstationNodeData node);

        /// <summary>
        /// 通过视图获得工程
        /// </summary>
        /// <param name="controllerPathCode">rc路径</param>
        string GetPrjFromControllerByView(string controllerPathCode);

        /// <summary>
        /// 从视图通过路径名和后缀名获得程序
        /// </summary>
        /// <param name="controllerPathCode">rc路径</param>
        /// <param name="fileExt">文件后缀</param>
        /// <returns></returns>
        string GetProgramFormControllerByView(string controllerPathCode,string fileExt);

        /// <summary>
        /// Gets 节点列表
        /// </summary>
        System.Windows.Forms.ImageList ImageList { get; }

        /// <summary>
        /// 通过some节点类型获得the parent子节点
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="nodeName">目标节点名</param>
        /// <returns>返回子节点数据</returns>
        WorkstationNodeData GetChildNodeByName(WorkstationNodeData parentNode, string nodeName);

        /// <summary>
        /// 设置节点可见性
        /// </summary>
        /// <param name="nodeId"> 节点ID </param>
        void SetNodeVisble(System.Guid nodeId, bool flag);

        /// <summary>
        /// 通过GUID获得节点数据
        /// </summary>
        /// <param name="guid">GUID</param>
        /// <returns>返回节点数据</returns>
        WorkstationNodeData GetNodeDataByGuid(System.Guid guid);

        /// <summary>
        /// 设置节点名字
        /// </summary>
        /// <param name="nodeId">节点ID</param>
        /// <param name="name">名字</param>
        void SetNodeName(System.Guid nodeId, string name);

        /// <summary>
        /// 设置Workstation节点的图标
        /// </summary>
        /// <param name="nodeId">要修改的节点</param>
        /// <param name="nImageIndex">图标列表的序号</param>
        void SetNodeImageByImageIndex(System.Guid nodeId, int nImageIndex);

        /// <summary>
        /// 刷新工作站中工程文件的文件名信息
        /// </summary>
        void Refresh();
        
        /// <summary>
        /// 获取目前激活的控制器的pathCode
        /// </summary>
        /// <returns>目前激活的控制器的pathCode</returns>
        string CurActivatedRcPathCode { get; }
      
        /// <summary>
        /// 主界面   工作站切换到前台， 已废弃
        /// 刷新主界面   Ribbon等
        /// </summary>
        void RefreshEnter();
        /// <summary>
        /// 主界面   工作站切换到后台，显示默认功能带。 已废弃
        /// </summary>
        void RefreshExit();
       
        /// <summary>
        /// 关闭当前正在编辑的文档
        /// </summary>
        void CloseEditor(); 
    
        /// <summary>
        /// 打开工作站的异步等待界面
        /// </summary>
        /// <param name="showWaittingModel"> 异步等待界面的显示类型 </param>
        void ShowWaittingView(ShowWaittingModel showWaittingModel);

        /// <summary>
        /// 关闭工作站的异步等待界面
        /// </summary>
        void CloseWaittingView();

        /// <summary>
        /// 更新工作站的异步等待界面的提示信息
        /// </summary>
        /// <param name="description"> 提示信息 </param>
        void UpdateWaittingViewDescription(string description);
    }
}
