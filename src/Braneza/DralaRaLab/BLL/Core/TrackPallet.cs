/*
 * Tracking-pallet node whose members only return fixed values: ModuleType.TRACKPALLET as its type,
 * NO_ERROR from each data call, and 1 from SaveData. It has only a parameterless constructor, so
 * no path or local code reaches the base class.
 */
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 跟随工件
    /// </summary>
    public class TrackPallet : DralaRaDataItemBase
    {
        public TrackPallet()
        {
        }
        ~TrackPallet()
        {
        }

        /// <summary>
        /// EnableTrack and SetActiveTrackNum take no arguments and report NO_ERROR without changing
        /// any state.
        /// </summary>
        public int EnableTrack()
        {
            return (int)ErrorCode.NO_ERROR;
        }

        public int SetActiveTrackNum()
        {
            return (int)ErrorCode.NO_ERROR;
        }

        /// <summary>
        /// SaveData returns 1 rather than ErrorCode.NO_ERROR.
        /// </summary>
        public override int SaveData(string strPathCode)
        {
            return 1;
        }
        public override uint NodeItemType()
        {
            return (uint)ModuleType.TRACKPALLET;
        }

        public override int Refresh(object objParameter)
        {
            //空方法
            return (int)ErrorCode.NO_ERROR;
        }

        public override int Write(object objParameter)
        {
            return (int)ErrorCode.NO_ERROR;
        }

        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            return (int)ErrorCode.NO_ERROR;
        }

        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            return (int)ErrorCode.NO_ERROR;
        }
    }
}
