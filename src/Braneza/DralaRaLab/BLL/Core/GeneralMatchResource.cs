/*
 * Handles general parameter matching on a tree node. SetData starts a match or sets a device
 * status, and GetData reads update status or match information, each by passing strings to the
 * controller's data service. The service manager is fetched from RobotController by path code on
 * every call. Missing services, unknown IDs and wrong payloads all return -1, while saving and
 * refreshing do nothing and return 0.
 */
using Braneza.DralaRaLab;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// With no access modifier the class is internal to its assembly.
    /// </summary>
    class GeneralMatchResource : DralaRaDataItemBase
    {
        public GeneralMatchResource(string strPathCode, string strLocalCode) :
                base(strPathCode, strLocalCode)
        {
        }

        ~GeneralMatchResource()
        {
        }

        /// <summary>
        /// 用于创建参数资源对象
        /// </summary>
        /// <param name="strPathCode">路径码</param>
        /// <param name="strLocalCode">节点标识码</param>
        /// <param name="objExParameter">扩展参数</param>
        /// <returns>
        /// 节点资源对象
        /// </returns>
        public static DralaRaDataItemBase ResourceCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            // objExParameter is ignored.
            return new GeneralMatchResource(strPathCode, strLocalCode);
        }

        /// <summary>
        /// 获取控制节点类型
        /// <summary>
        /// <returns>
        /// 节点类型
        /// </returns>
        public override uint NodeItemType()
        {
            return (uint)TreeNodeImageIndex.MatchConfig;
        }

        public override int SetData(
            object objData,
            uint u32ParameterId,
            object objExtParameters)
        {
            // A null payload is refused before the ID is examined, so no service lookup happens in
            // that case.
            if (null == objData)
                return -1;

            MelraLia.DataSerManage dataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSerManage == null)
                return -1;

            // ret stays -1 for unknown IDs and non-string payloads; unlike the field-bus node, no
            // last-error code is recorded.
            int ret = -1;

            switch ((GeneralCommandType)u32ParameterId)
            {
                case GeneralCommandType.ParamMatchStart:
                    string ParamMatchStartCommand = objData as string;
                    if (ParamMatchStartCommand == null)
                    {
                        break;
                    }
                    //通用配置参数匹配开始
                    ret = dataSerManage.MRobotParamParameterMatchingStart(ParamMatchStartCommand);
                    break;
                case GeneralCommandType.GeneralMatchSetStatus:
                    string setGeneralMatchStatusCommand = objData as string;
                    if (setGeneralMatchStatusCommand == null)
                    {
                        break;
                    }
                    //通用设备缓存状态设置
                    ret = dataSerManage.MRobotParamGeneralSetStatus(setGeneralMatchStatusCommand);
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取数据值接口
        /// <summary>
        /// <param name="objData">返回数据</param>
        /// <param name="u32ParameterId">参数ID</param>
        /// <param name="objExtParameters">扩展参数</param>
        /// <returns></returns>
        public override int GetData(
            ref object objData,
            uint u32ParameterId,
            object objExtParameters)
        {
            // objData is an output here yet must be non-null on entry; a caller passing null gets
            // -1 and no read.
            if (null == objData)
                return -1;

            MelraLia.DataSerManage dataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (dataSerManage == null)
                return -1;

            int ret = -1;

            switch ((GeneralCommandType)u32ParameterId)
            {
                //读取更新状态
                case GeneralCommandType.ReadUpdateStatus:
                    string updateStatus = string.Empty;
                    ret = dataSerManage.MRobotParamUpdateStatusRead(ref updateStatus);
                    // objData is replaced with whatever string the service left, possibly empty,
                    // whatever ret reports; the next case does the same.
                    objData = updateStatus;
                    break;
                //读取匹配信息
                case GeneralCommandType.ReadGeneralMatchInfo:
                    string generalMatchInfo = string.Empty;
                    ret = dataSerManage.MRobotParamMatchaingInformation(ref generalMatchInfo);
                    objData = generalMatchInfo;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 保存通用匹配参数
        /// <summary>
        /// <param name="strPathCode">路径码</param>
        public override int SaveData(string strPathCode)
        {
            // Nothing is persisted; this method and Refresh both return 0 unconditionally.
            return 0;
        }

        /// <summary>
        /// 刷新接口
        /// <summary>
        /// <param name="objParameter">设置参数</param>
        /// <returns>
        /// 返回错误码，若为0，则表示刷新成功
        /// </returns>
        public override int Refresh(object objParameter)
        {
            return 0;
        }
    }
}
