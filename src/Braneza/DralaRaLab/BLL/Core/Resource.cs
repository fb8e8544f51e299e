/*
 * Defines a resource node whose data operations all report success without doing any work, plus a
 * holder of static configuration paths for vision calibration. Resource reports its node type as
 * ModuleType.RESOURCE and is built through a static creator whose signature matches a node
 * factory.
 */
using Braneza.DralaRaLab.BLL.ICore;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 资源基类
    /// </summary>
    public class Resource : DralaRaDataItemBase
    {
        /// <summary>
        /// Public references to calibration, pallet and tracking objects; nothing in this class
        /// assigns or reads them, so they stay null unless set from outside.
        /// </summary>
        public VisionCaliNode _VisionCalibrate;
        public PalletCraft _PalletCraft;
        public TrackPallet _TrackPallet;

        public Resource()
        {
        }
        ~Resource()
        {
        }

        /// <summary>
        /// Factory-shaped creator; objExParameter is ignored, so any extra creation data is
        /// dropped.
        /// </summary>
        public static DralaRaDataItemBase ResourceCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new Resource(strPathCode, strLocalCode);
        }

        public Resource(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
        }

        public override uint NodeItemType()
        {
            return (uint)ModuleType.RESOURCE;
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
        /// <summary>
        /// SaveData returns 1 rather than ErrorCode.NO_ERROR.
        /// </summary>
        public override int SaveData(string strPathCode)
        {
            return 1;
        }
    }

    /// <summary>
    /// Holds only static strings: a local Windows-style config folder, a forward-slash remote
    /// folder, and the file name used for the upload.
    /// </summary>
    public class VisionCaliResource
    {
        public VisionCaliResource()
        {
        }

        /// <summary>
        /// 本地组态的位置
        /// </summary>
        public static string LocalCfgPath = ".\\Config\\CraftConfig";

        /// <summary>
        /// 示教器上存放视觉标定组态的路径
        /// </summary>
        public static string RemoteCfgPath = "./TecParameter/";
        /// <summary>
        /// 上传到示教器上后名字确保唯一性
        /// </summary>
        public static string FileName = "VisionCraftCaliCfgV22.jsn";
    }
}
