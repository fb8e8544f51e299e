using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Core
{

    /// <summary>
    /// Robot工作状况数据
    /// </summary>
    public class MonitorWorkingCondition : DralaRaDataItemBase
    {
        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <param name="strLocalCode">数据索引</param>
        public MonitorWorkingCondition(string strPathCode, string strLocalCode)
            : base(strPathCode, strLocalCode)
        {

        }

        /// <summary>
        /// 创建工作状况数据节点函数
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <param name="strLocalCode">数据索引</param>
        /// <param name="objExParameter">创建节点的扩展参数</param>
        /// <returns>返回创建的节点</returns>
        public static DralaRaDataItemBase MonitorWorkingConditionCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new MonitorWorkingCondition(strPathCode, strLocalCode);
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
        /// 返回数据节点类型
        /// </summary>
        /// <returns>数据节点类型</returns>
        public override UInt32 NodeItemType()
        {
            return E_DralaRaDataItemType.NT_None | E_DralaRaDataItemType.NT_MonitorWorkingCondition;
        }

        /// <summary>
        /// 设置数据元数据, Write的前置函数，更改缓冲区数据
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
            return 0;
        }

    }
}
