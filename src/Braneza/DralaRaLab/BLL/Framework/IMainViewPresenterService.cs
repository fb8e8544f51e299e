using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 主界面显示服务
    /// </summary>
    public interface IMainViewPresenterService:IService
    {
        /// <summary>
        /// 获得主窗句柄
        /// </summary>
        /// <returns>主窗句柄</returns>
        System.IntPtr GetViewHandle();

        /// <summary>
        /// 显示查找结果面板
        /// </summary>
        void ShowFindResults();

        /// <summary>
        /// 获得主窗
        /// </summary>
        /// <returns></returns>
        object GetMainForm();

        /// <summary>
        /// 刷新UI显示方式策略
        /// </summary>
        void UpdateUiShowingStrategy(string strategy);

        /// <summary>
        /// 延迟刷新 UI显示方式策略
        /// </summary>
        /// <param name="strategy"></param>
        void DelayUpdateUiShowingStrategy(string strategy);

        /// <summary>
        /// 显示Modal的Form
        /// </summary>
        /// <param name="form">要显示的窗体</param>
        /// <param name="caption">标题名称</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="isModal">是否是modal</param>
        /// <param name="isTop">是否置顶</param>
        void ShowForm(object form, string caption, int width, int height,bool isModal=false,bool isTop = false);

        /// <summary>
        /// 关闭将要显示的form
        /// </summary>
        /// <param name="caption">窗体的Text标识</param>
        void CloseForm(string caption);

        /// <summary>
        /// 关闭当前显示的模态Form的操作
        /// </summary>
        /// <param name="caption">窗体的Text标识</param>
        /// <param name="flag">关闭的属性</param>
        void CloseForm(string caption,bool flag);

        /// <summary>
        /// 窗体是否关闭
        /// </summary>
        /// <param name="caption">窗体的Text标识</param>
        /// <returns>关闭返回true，反之返回false</returns>
        bool IsCloseForm(string caption);

        /// <summary>
        /// 显示等待窗体
        /// </summary>
        /// <param name="caption"></param>
        void ShowWaitingForm(string caption);

        /// <summary>
        /// 显示等待窗体
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="description"></param>
        void ShowWaitingForm(string caption,string description);

        /// <summary>
        /// 关闭正在显示的等待窗体
        /// </summary>
        void CloseWaitingForm();

        /// <summary>
        /// 是否打开显示form
        /// </summary>
        /// <param name="caption">标识</param>
        /// <param name="flag">是否匹配大小写</param>
        /// <returns>如果已打开，返回true，否则返回flase</returns>
        bool HasForm(string caption,bool flag=true);

        /// <summary>
        /// 是否设置断点
        /// </summary>
        bool IsBreakPointsEnable { get; set; }
        /// <summary>
        /// 切换页面显示
        /// </summary>
        /// <param name="viewName">页面名称</param>
        void SwitchBottomDockView(string viewName);
        /// <summary>
        /// 界面刷新请求
        /// </summary>
        /// <param name="controller"></param>
        ///<param name="refreshType"></param>
        void ViewShowRefresh(object controller,uint refreshType = 0);
        /// <summary>
        /// 增加界面刷新对象（超类IView）
        /// </summary>
        /// <param name="view"></param>
        void AddViewShowRefresh(IViewShowRefresh view);

        /// <summary>
        /// 移除界面刷新对象
        /// </summary>
        void RemoveViewShowRefresh(IViewShowRefresh view);

        /// <summary>
        /// 显示编辑行信息
        /// </summary>
        int[] EdittingPosInfo { set; }

        /// <summary>
        /// 插入状态
        /// </summary>
        bool InsertKeyState { get; set; }

        /// <summary>
        /// 运行模式显示：目前状态栏的用户模式显示
        /// </summary>
        object[] IdeWorkModeShow { set; }

        /// <summary>
        /// 断点是否显示
        /// true：显示状态栏的红色断点；false：不显示状态栏的红色断点
        /// </summary>
        bool IsShowBreakpointFlag { set; }

        /// <summary>
        /// 状态栏显示 IDE当前用户模式
        /// </summary>
        string ShowUserModeStr { set; }

        /// <summary>
        /// 状态栏显示IDE当前控制权
        /// </summary>
        string ShowCtrlAuthorityStr { set; }

        /// <summary>
        /// 多线程信号服务， 上下文
        /// </summary>
        SynchronizationContext SyncContext { get; }

        /// <summary>
        /// 更新状态栏显示安全门状态
        /// </summary>
        string ShowSafetyDoorStatus { set; }
      
        /// <summary>
        /// When the argument is omitted, callers pass an empty string, not null.
        /// </summary>
        void SetHelper(string inputStr = "");

        /// <summary>
        /// 设置插入键的状态，由于此状态还有UI控制器的来做过滤。所以，在这里不能做多线程的调用
        /// </summary>
        /// <param name="flag">状态</param>
        void SetInsertKeyState(bool flag);

        /// <summary>
        /// 查看ribbon的界面
        /// </summary>
        /// <param name="pageName"></param>
        void ShowRibbonPage(string pageName);
        /// <summary>
        /// 加载输入密码界面，并返回
        /// </summary>
        /// <returns>输入密码接口</returns>
        IInputCheckDlg CreateInputCheckDlg();
        /// <summary>
        /// 创建保存文件对话框
        /// </summary>
        /// <returns></returns>
        IInoFileDlg CreateSaveFileDlg();
        /// <summary>
        /// 创建打开文件对话框
        /// </summary>
        /// <returns></returns>
        IInoFileDlg CreateOpenFileDlg();
        /// <summary>
        /// 消息对话框
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="info">提示</param>
        /// <param name="btnType">按钮类型</param>
        /// <param name="icon">图标</param>
        ///  如果指定的按钮条件不符合DialogResult的返回值，则返回值为DialogResult.None
        DialogResult InoMessageBox(string caption, string info, MessageBoxButtons btnType = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Asterisk);
        /// <summary>
        ///  设置按钮的内容，支持1-2个按钮, 按钮
        /// </summary>
        /// <param name="caption">对话框标题</param>
        /// <param name="info">提醒信息</param>
        /// <param name="btNames">“确认”、“取消”按钮内容，默认：ok和cancel， 若仅一个入参，则仅ok按钮有效， "" or null or 不填，则用默认的。</param>
        DialogResult InoMessageBox(string caption, string info, string[] btNames);
        /// <summary>
        /// 打开撤销权限申请对话框
        /// </summary>
        /// <param name="title">对话框标题，若为空则使用默认标题</param>
        /// <param name="obj">撤销权限申请对话框的输入参数</param>
        /// <param name="isModal">对话框的模式，false表示非模式，true表述模式，默认为false的非模式</param>
        void InvWithdrawalPermissionDialog(string title, object obj, bool isModal = false);
        /// <summary>
        /// 显示状态栏图标，目前包括三种：在线、离线、模拟
        /// </summary>
        /// <param name="itemName">ribbon按钮名字</param>
        /// <param name="type">控件类型：bool、array</param>
        /// <param name="flag">boolye状态</param>
        void ShowRibbonItem(string itemName, int type, bool flag);
        /// <summary>
        /// ribbon按钮、组、页的可显示性判断
        /// </summary>
        /// <param name="itemName">ribbon按钮名字</param>
        /// <param name="type">ribbon元素类型</param>
        /// <returns></returns>
        bool RibbonItemVisible(string itemName, int type);
        
        /// <summary>
        /// 主界面中替换框是否正常显示
        /// </summary>
        bool IsReplace { get; set; }

        /// <summary>
        /// 用来设置状态栏模式的图片
        /// </summary>
        /// <param name="mode"> 用户模式 </param>
        void SetUserModeImg(string mode);
    }
}
