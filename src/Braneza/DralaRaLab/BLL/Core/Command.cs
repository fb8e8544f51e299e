/*
 * Exposes static entry points that address nodes of the data-item tree by path code. Most methods
 * resolve the code through the DralaRaLabBllCore singleton's PathCodeToItem and forward the call
 * to the DralaRaDataItemBase node found there. When a code resolves to nothing, int results become
 * -1, string and list results become null, and uint results become 0. CreateSubItem with a null
 * parent, QueryErrorCodeDesc, InitializeEnv and UnInitializeEnv work on the singleton itself
 * instead of a resolved node.
 */
using Braneza.DralaRaLab.BLL.ICore;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Core
{
    public partial class Command
    {
        /// <summary>
        /// The methods shown are all static and touch no instance state, so the constructor and
        /// finalizer have nothing to do.
        /// </summary>
        public Command()
        {
        }

        ~Command()
        {

        }

        /// <summary>
        /// 创建机器人
        /// </summary>
        static public string CreateRobot(string strRobotControllerPathCode)
        {
            // The path must name a RobotController. A null lookup passes through the cast and
            // returns null below, but a node of another type makes the cast throw
            // InvalidCastException.
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strRobotControllerPathCode);
            RobotController controller = (RobotController)appInstance;
            if (controller == null)
                return null;
            return controller.CreateRobot();
        }

        /// <summary>
        /// 创建子节点
        /// cmd: strParentPathCode = null，则返回应用程序顶层的根路径；strParentPathCode不为null，则由strParentPathCode指定路径位置在树结构上进行创建
        /// </summary>
        static public string CreateSubItem(string strParentPathCode, object objParameter, uint u32CreateMode = 0)
        {
            // Nothing is created on this branch; the singleton's own path code is handed back.
            if (strParentPathCode == null)
            {
                return DralaRaLabBllCore.GetInstance().GetPathCode();
            }
            else
            {
                DralaRaDataItemBase parentItem = DralaRaLabBllCore.GetInstance().PathCodeToItem(strParentPathCode);
                if (parentItem == null)
                    return null;
                // The parent's CreateChildNodeManually decides what is created and which path code
                // comes back; u32CreateMode defaults to 0.
                return parentItem.CreateChildNodeManually(objParameter, u32CreateMode);
            }
        }

        /// <summary>
        /// 获取指定的数据，数据的获取方式取决于当前所在目录
        /// </summary>
        static public int GetData(string strPathCode, uint u32ParameterId, ref object objData, object objExtParameters = null)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strPathCode);
            if (appInstance == null)
                return -1;
            // The node interprets u32ParameterId and objExtParameters, and its return code passes
            // straight through; objData changes only if the node writes it.
            return appInstance.GetData(ref objData, u32ParameterId, objExtParameters);
        }

        /// <summary>
        /// 方法摘要：依据当前节点+type，获取该节点下指定类型子节点的PATHCODE，不存在则创建
        /// </summary>
        static public string GetItemPathCode(string strParentCode, uint u32Type)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strParentCode);
            if (appInstance == null)
                return null;
            // When no child of the requested type exists, one is created through CreateSubItem
            // with a null parameter and create mode 0. u32Type is not passed to that creation, and
            // the result is whatever path code the parent returns, which can be null.
            string itemPathCode = appInstance.GetChildPathCodeByType(u32Type);
            if (itemPathCode == null)
            {
                itemPathCode = CreateSubItem(strParentCode, null);
            }

            return itemPathCode;
        }

        /// <summary>
        /// 方法摘要：依据当前节点+type，获取该节点下指定类型的子节点列表的PATHCODE
        /// </summary>
        static public IList<string> GetItemsPathCodeList(string strParentCode, uint u32Type)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strParentCode);
            if (appInstance == null)
                return null;
            IList<string> strPathList = appInstance.GetChildrenPathCodeListByType(u32Type);
            // An empty result gets one newly created child's path code added, made by the same
            // CreateSubItem call as in GetItemPathCode. The caller therefore gets at least one
            // entry, which can be null if creation fails; the Add is made on the list instance the
            // node returned.
            if (strPathList.Count <= 0)
            {
                string itemPathCode = CreateSubItem(strParentCode, null);
                strPathList.Add(itemPathCode);
            }

            return strPathList;
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        static public int SendCommand(string strPathCode, uint u32Command, object objParameters, uint u32CommandXqtMode = 0)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strPathCode);
            if (appInstance == null)
                return -1;
            // The node interprets the command id, parameters and execution mode; its int result
            // passes straight through.
            return appInstance.Command(u32Command, objParameters, u32CommandXqtMode);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        static public int SetData(string strPathCode, uint u32ParameterId, object objData, object objExtParameters = null)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strPathCode);
            if (appInstance == null)
                return -1;
            // The node's SetData takes the data first and the parameter id second, the reverse of
            // this method's argument order.
            return appInstance.SetData(objData, u32ParameterId, objExtParameters);
        }

        /// <summary>
        /// 保存节点数据
        /// </summary>
        static public int BaseWrite(string strPathCode)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strPathCode);
            if (appInstance == null)
                return -1;
            // The path code is handed to the node's SaveData as its argument; for example,
            // MonitorServo and MonitorTask return 1 from SaveData.
            return appInstance.SaveData(strPathCode);
        }

        /// <summary>
        /// 获取节点类型
        /// </summary>
        static public uint GetNodeItemType(string strPathCode)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strPathCode);
            if (appInstance == null)
                return 0;

            // A missing node gives 0; otherwise the node reports its DataItemType value, such as
            // TYPE_MONITOR_SERVO for MonitorServo.
            return appInstance.NodeItemType();
        }

        /// <summary>
        /// 注册回调
        /// </summary>
        static public int RegisterItemCallback(string strPathCode, uint u32CallbackId, PtrFuncCallback pFuncCallback)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strPathCode);
            if (appInstance == null)
                return -1;
            // The node decides what registration means for u32CallbackId, and its result passes
            // through.
            return appInstance.RegisterCallback(u32CallbackId, pFuncCallback);
        }

        /// <summary>
        /// 浏览指定的控制器目录
        /// </summary>
        static public IList<string> BrowseControllerDirContents(string strPathCode, string strSubDir)
        {
            // The given path can point at any node below a controller. It is first reduced to the
            // path of the robot controller containing it, so browsing runs on the controller node.
            string robotControllerPath = DralaRaDataItemBase.GetRobotControllerPathCodeOnPath(strPathCode);
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(robotControllerPath);
            if (appInstance == null)
                return null;
            return appInstance.BrowseControllerDirContents(strSubDir);
        }

        /// <summary>
        /// 获取当前项的错误报错
        /// </summary>
        static public uint GetLastErrorCode(string  strPathCode)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strPathCode);
            if (appInstance == null)
                return 0;
            // This is a read-and-clear: the stored code is reset to ErrorCode.NO_ERROR before it
            // is returned, so each error is reported once and a second call with no new error gets
            // NO_ERROR.
            uint u32LasteError = appInstance.GetLastErrorCode();
            appInstance.SetLastErrorCode(ErrorCode.NO_ERROR);
            return u32LasteError;
        }

        /// <summary>
        /// 错误码描述
        /// </summary>
        static public string QueryErrorCodeDesc(uint u32ErrorCode)
        {
            // Descriptions come from the core singleton itself, so the lookup does not depend on
            // any path.
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance();
            if (appInstance == null)
                return null;
            return appInstance.QueryErrorCodeDesc(u32ErrorCode);
        }

        /// <summary>
        /// 获取父节点
        /// </summary>
        static public string GetParentPathCode(string strPathCode)
        {
            DralaRaDataItemBase appInstance = DralaRaLabBllCore.GetInstance().PathCodeToItem(strPathCode);
            if (appInstance == null)
                return null;

            return appInstance.ParentPathCode();
        }

        /// <summary>
        /// 初始化BLL层相关环境
        /// </summary>
        static public void InitializeEnv()
        {
            // Forwards to the singleton, which carries out the setup; UnInitializeEnv is the
            // matching release.
            DralaRaLabBllCore.GetInstance().Initialize();
        }

        /// <summary>
        /// 释放BLL层相关环境
        /// </summary>
        static public void UnInitializeEnv()
        {
            DralaRaLabBllCore.GetInstance().UnInitialize();
        }
    }
}
