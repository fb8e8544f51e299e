/*
 * Holds one vision calibration slot as public fields and properties: camera style code and name,
 * work object data, point lists, calibration result and error, and flags for saved points and
 * finished calibration. The lists are created with a capacity of 9 or 3 but hold no elements, so
 * callers must add entries before indexing them.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class VisionParameter
    {
        public byte CameraStyle = 0;
        public MelraLia.M_WobjDataTemp WobjParameters = new MelraLia.M_WobjDataTemp();

        /// <summary>
        /// The camera name is stored as a fixed 20-byte buffer, and CameraName converts to and from
        /// it.
        /// </summary>
        public byte[] CameraNameByte = new byte[20];
        public int  VisionParaIndex { get; set; }
        public double[] CalibrateResult { get; set; }
        public double[] VisionError = new double[9];
        public List<double[]> ListVisionPoint = new List<double[]>(9);
        public List<double[]> ListRobotPoint = new List<double[]>(9);

        public List<double[]> ListBasePoint = new List<double[]>(3);
        public List<MelraLia.M_JPos> ListPalletBasePoint = new List<MelraLia.M_JPos>(3);
        public List<bool> ListIsPalletPointDefined = new List<bool>(3);

        public string CameraName
        {
            get
            {
                string temp = Core.ConvertHelper.ByteArrToStr(CameraNameByte);
                // Every NUL character is removed, so the zero padding after a short name does not
                // appear in the result.
                return temp.Replace("\0", "");
            }
            set
            {
                // Replaces the whole buffer with a new 20-byte array built from the given string.
                CameraNameByte = Core.ConvertHelper.StrToByteArr(value, 20);
            }
        }
        public double[] VisualCorrd { get; set; }
        
        public string CameraStyleName
        {
            get
            {
                // The style name is looked up from the byte code on every read and is never
                // stored.
                return VisionCaliManager.GetCameraStyle(CameraStyle);
            }
        }
        public CalibrationWay VisionKind { get; set; }
        public int WobjNo { get; set; }
        public int BasePointKind { get; set; }
        public bool IsVisionAlreadyCalibrated = false;
        public bool IsVsionAlreadyCalibratedAuto = false;

        public double CentrlDistance { get; set; }
        public MelraLia.M_JPos CentrlPoint = new MelraLia.M_JPos();
        public List<bool> ListIsSavePoint = new List<bool>(9);
    }
}
