/*
 * Root node of the data tree: it is active from construction, registers RobotController as the
 * creator for its children, and resolves lookups by path code or node type by delegating to those
 * children. GetItemOnPath and PathCodeToItem first check whether the root itself matches and
 * otherwise search below it, while QueryErrorCodeDesc forwards an error code to the first active
 * child controller. Refresh, Write, SetData and GetData return 0, and SaveData returns 1.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 工作台节点
    /// </summary>
    public class WorkStation : DralaRaDataItemBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public WorkStation(string strPathCode, string strLocalCode)
            : base(strPathCode, strLocalCode)
        {
            SetActive(true);
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~WorkStation()
        {

        }

        /// <summary>
        /// 实体项类型
        /// </summary>
        public override uint NodeItemType()
        {
            // 0 equals NodeItemType.SOLUTION, and GetItemOnPath compares against this to answer
            // for the root itself.
            return 0;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="objParameter">参数</param>
        /// <returns>0表示成功，非0表示失败的错误码</returns>
        public override int Refresh(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="objParameter">参数</param>
        /// <returns>0表示成功，非0表示失败的错误码</returns>
        public override int Write(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 准备子节点创建器
        /// </summary>
        public override void PrepareCreators()
        {
            // Returns early once any manual creator exists, so repeated calls do not register the
            // RobotController creator a second time.
            if (GetManualCretorsCount() > 0)
                return;

            AddChildNodeItemManualCreator(new ChildNodeItemCreator(null, RobotController.RobotControllerCreator));
        }

        /// <summary>
        /// 根据工程内任意节点路径及节点类型获取项实例
        /// 此方法是在整个工程树上从任意一个节点出发或到达某个类型的
        /// 节点实例
        /// </summary>
        public DralaRaDataItemBase GetItemOnPath(string strPathCode, uint u32Type)
        {
            // Asking for type 0 returns the root itself, whatever the path.
            if (NodeItemType() == u32Type)
            {
                return this;
            }

            // Otherwise the path is reduced to its controller's path code, that controller is
            // found among the children, and the requested type is searched inside it; a missing
            // controller gives null.
            string strRobotControllerPath =
                GetRobotControllerPathCodeOnPath(strPathCode);

            DralaRaDataItemBase childItem =
                GetChildNodeItemByPathCode(strRobotControllerPath);

            return childItem?.GetChildNodeItemByType(u32Type);
        }

        /// <summary>
        /// 根据节点路径串获取实体项
        /// </summary>
        /// <param name="strPathCode">节点路径串</param>
        public DralaRaDataItemBase PathCodeToItem(string strPathCode)
        {
            if (strPathCode == null)
            {
                return null;
            }
            else if (GetPathCode().Equals(strPathCode))
            {
                return this;
            }

            return GetChildNodeItemByPathCode(strPathCode);
        }

        /// <summary>
        /// 查询错误码描述
        /// </summary>
        /// <param name="u32ErrorCode">待查询的错误码</param>
        /// <returns>返回错误码描述</returns>
        public override string QueryErrorCodeDesc(uint u32ErrorCode)
        {
            DralaRaDataItemBase item = null;

            IList<DralaRaDataItemBase> robotControllers = GetChildNodeItems();
            // Only the first active child counts; later active children are never consulted.
            foreach (DralaRaDataItemBase itemBase in robotControllers)
            {
                if (itemBase.IsActive())
                {
                    item = itemBase;

                    break;
                }
            }
            // Callers can tell the cases apart: an empty string means no active child, null means
            // the active child is not a robot controller, and anything else comes from the
            // controller.
            if (item == null)
            {
                return "";
            }
            else if (item.NodeItemType() != (uint)global::Braneza.DralaRaLab.BLL.Core.NodeItemType.ROBOT_CONTROLLER)
            {
                return null;
            }

            // The cast is reached only after the type check, so an item that reports
            // ROBOT_CONTROLLER must be a RobotController instance.
            RobotController robotController = (RobotController)item;

            return robotController.QueryErrorInfoById(u32ErrorCode);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="objData">接收数据的对象</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns>0表示成功，非0表示失败的错误码</returns>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="objData">接收数据的对象</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns>0表示成功，非0表示失败的错误码</returns>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        /// <summary>
        /// 初始化接口
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// 释放接口
        /// </summary>
        public override void UnInitialize()
        {
            base.UnInitialize();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="strPathCode">本机数据节点空间路径</param>
        /// <returns>0表示成功，非0表示失败的错误码</returns>
        public override int SaveData(string strPathCode)
        {
            // A non-zero code, which under the documented convention reports failure; nothing is
            // saved.
            return 1;
        }

    }
}
