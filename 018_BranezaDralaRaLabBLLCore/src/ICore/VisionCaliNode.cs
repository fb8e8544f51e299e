using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ICore
{
    /// <summary>
    /// The vision calibration node under the controller's resources. Its configuration lives in
    /// files (VisionCaliResource); the node itself holds no data.
    /// </summary>
    public class VisionCaliNode : DralaRaDataItemBase
    {
        public VisionCaliNode(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
        }

        public static DralaRaDataItemBase ResourceCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new VisionCaliNode(strPathCode, strLocalCode);
        }

        public override uint NodeItemType()
        {
            return (uint)Core.NodeItemType.VISION_CALIBRATE;
        }

        public override int Refresh(object objParameter)
        {
            return (int)ErrorCode.NO_ERROR;
        }

        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            return (int)ErrorCode.NO_ERROR;
        }

        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            // It holds no parameter, so a read answers nothing (and leaves objData as it was).
            return (int)ErrorCode.GET_PARA_ID_INVALID;
        }

        public override int SaveData(string strPathCode)
        {
            return (int)ErrorCode.NO_ERROR;
        }
    }
}
