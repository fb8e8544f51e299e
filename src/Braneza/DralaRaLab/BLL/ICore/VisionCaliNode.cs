using System;
using System.IO;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ICore
{
    /// <summary>
    /// The vision calibration node under the controller's resources. Its configuration lives in
    /// files (VisionCaliResource): setting the configuration file (VisionCfgFile) sends the local
    /// file to the controller, getting it fetches the controller's copy, over FTP as the other craft
    /// files go. The camera's requests (VisionTestData) go to the controller, which answers the camera's reply,
    /// whether it is saved (VisionDataSavedFlag) and whether the camera is connected (VisionConectFlag). The node itself
    /// holds no data.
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
            if (u32ParameterId == (uint)VisionCalibrateParaType.VisionCfgFile)
                return (int)FTPHelper.DownloadSingleFile(GetPathCode(), CfgFile());
            if (u32ParameterId == (uint)VisionCalibrateParaType.VisionTestData)
                return MelraLia.DataSerManage.Inst().MWriteVisionTestData((MelraLia.M_CAMERAPARA_T)objData);
            return (int)ErrorCode.NO_ERROR;
        }

        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            if (u32ParameterId == (uint)VisionCalibrateParaType.VisionCfgFile)
                return (int)FTPHelper.UploadSingleJsonFile(GetPathCode(), CfgFile());
            // The camera's reply and its flags are the controller's; no other parameter is held, so a read answers
            // nothing (and leaves objData as it was).
            if (u32ParameterId == (uint)VisionCalibrateParaType.VisionTestData)
            {
                var camera = (MelraLia.M_CAMERAPARA_T)objData;
                int err = MelraLia.DataSerManage.Inst().MReadVisionTestData(ref camera);
                objData = camera;
                return err;
            }
            if (u32ParameterId == (uint)VisionCalibrateParaType.VisionConectFlag)
            {
                int connected = 0;
                int err = MelraLia.DataSerManage.Inst().MReadVisionConectFlag(ref connected);
                objData = connected;
                return err;
            }
            if (u32ParameterId == (uint)VisionCalibrateParaType.VisionDataSavedFlag)
            {
                int[] flags = { 2, 0 };
                int err = MelraLia.DataSerManage.Inst().MReadVisionDataSavedFlag(ref flags);
                objData = flags;
                return err;
            }
            return (int)ErrorCode.GET_PARA_ID_INVALID;
        }

        /// <summary>The configuration file here and on the controller.</summary>
        private static FileSyncModel CfgFile()
        {
            return new FileSyncModel
            {
                FileName = VisionCaliResource.FileName,
                LocalFileFullPath = Path.Combine(Environment.CurrentDirectory, VisionCaliResource.LocalCfgPath, VisionCaliResource.FileName),
                RemoteFilePath = VisionCaliResource.RemoteCfgPath,
            };
        }

        public override int SaveData(string strPathCode)
        {
            return (int)ErrorCode.NO_ERROR;
        }
    }
}
