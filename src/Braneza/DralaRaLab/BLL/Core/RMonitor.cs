/*
 * Root node of the monitoring data tree. It holds no data of its own and exists to pair five
 * four-digit local codes with the factory functions of its child nodes: servo, digital I/O, bus
 * connection, devices and working condition. PrepareCreators registers these pairs once per node.
 * Refresh, Write, SetData and GetData do nothing and return 0, while SaveData returns 1.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Core
{

    /// <summary>
    /// 数据监视素材
    /// </summary>
    public class RMonitor : DralaRaDataItemBase
    {
        //节点路径
        private const string MONITOR_SERVO_LOCALCODE = "0000";   
        private const string MONITOR_DIO_LOCALCODE = "0001";
        private const string MONITOR_DEVICES_LOCALCODE = "0002";
        private const string MONITOR_WORKING_CONDITION_LOCALCODE = "0003";
        private const string MONITOR_BUS_CONN_LOCALCODE = "0004";

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public RMonitor()
            : base()
        {
        }

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <param name="strLocalCode">数据索引</param>
        public RMonitor(string strPathCode, string strLocalCode)
            : base(strPathCode, strLocalCode)
        {
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~RMonitor()
        {
        }

        /// <summary>
        /// Factory with the signature PtrFuncItemCreator expects; objExParameter is ignored.
        /// </summary>
        public static DralaRaDataItemBase MonitorCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new RMonitor(strPathCode, strLocalCode);
        }

        /// <summary>
        /// 构建ItemCreator
        /// </summary>
        public override void PrepareCreators()
        {
            // Returning once any creator exists keeps repeated calls from registering the same
            // five children twice.
            if (GetAutoCretorsCount() > 0)
                return;

            //数据索引、节点生成函数
            AddChildNodeItemCreator(new ChildNodeItemCreator(MONITOR_SERVO_LOCALCODE, new PtrFuncItemCreator(MonitorServo.MonitorServoCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(MONITOR_DIO_LOCALCODE, new PtrFuncItemCreator(MonitorIo.MonitorIoCreator)));
            // Registration order, with bus connection before devices, does not follow the numeric
            // order of the local codes.
            AddChildNodeItemCreator(new ChildNodeItemCreator(MONITOR_BUS_CONN_LOCALCODE, new PtrFuncItemCreator(MonitorBusConn.MonitorBusConnCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(MONITOR_DEVICES_LOCALCODE, new PtrFuncItemCreator(MonitorDevices.MonitorDevicesCreator)));
            AddChildNodeItemCreator(new ChildNodeItemCreator(MONITOR_WORKING_CONDITION_LOCALCODE, new PtrFuncItemCreator(MonitorWorkingCondition.MonitorWorkingConditionCreator)));
        }

        /// <summary>
        /// 返回监视根节点
        /// </summary>
        /// <returns>数据节点类型</returns>
        public override UInt32 NodeItemType()
        {
            return E_DralaRaDataItemType.NT_None | E_DralaRaDataItemType.NT_MonitorRoot;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="objParameter">刷新参数</param>
        /// <returns>刷新是否成功</returns>
        public override int Refresh(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="objParameter">写入数据</param>
        /// <returns>写入是否成功</returns>
        public override int Write(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 设置数据元数据
        /// </summary>
        /// <param name="objData">要改变的数据，不能为null</param>
        /// <param name="u32ParameterId">判断标志，什么数据该怎么处理由该标志定</param>
        /// <param name="objExtParameters">扩展状态</param>
        /// <returns>是否成功</returns>
        public override int SetData(object objData, UInt32 u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        /// <summary>
        /// 取得数据元数据
        /// </summary>
        /// <param name="objData">数据元数据，不能为null</param>
        /// <param name="u32ParameterId">判断标志，要获取什么数据由该标志定</param>
        /// <param name="objExtParameters">扩展状态</param>
        /// <returns>是否成功</returns>
        public override int GetData(ref object objData, UInt32 u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        /// <summary>
        /// 保存数据到文件
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <returns>保存是否成功</returns>
        public override int SaveData(string strPathCode)
        {
            return 1;
        }
    }
}
