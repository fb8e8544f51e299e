/*
 * Holds an editable copy of vision calibration settings. A VisionCfgIo carries the controller
 * software version, the robot name and a list of VisionCoorCaliCfg entries, one per coordinate
 * system, and each entry owns a CameraInfo. Initial must run on both objects before From is used,
 * because From copies values element by element into slots that only Initial creates: 16
 * coordinate entries, each with nine vision points of 2 doubles, nine robot points of 8 doubles
 * and three base points of 8 doubles. From writes into the target's existing point and matrix
 * arrays instead of taking the source's arrays.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 用于修改视觉校准点的对象。
    /// </summary>
    public class VisionCfgIo
    {
        public string ControllerSoftVersion
        {
            get { return _controllerSoftVersion; }
            set { _controllerSoftVersion = value; }
        }
        public string RobotName
        {
            get { return _robotName; }
            set { _robotName = value; }
        }
        /// <summary>
        /// The property has no setter, but callers get the live list and can still add, remove or
        /// change entries.
        /// </summary>
        public List<VisionCoorCaliCfg> CoorCfgList { get { return _coorCfgList; } }


        /// <summary>
        /// Both strings stay "UNKNOWN" until a caller sets them or From copies them in.
        /// </summary>
        private string _controllerSoftVersion = "UNKNOWN";
        private string _robotName = "UNKNOWN";
        private List<VisionCoorCaliCfg> _coorCfgList;

        /// <summary>
        /// The list starts empty, so indexing it through From or CoorCfgList before Initial throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public VisionCfgIo()
        {
            _coorCfgList = new List<VisionCoorCaliCfg>();
        }

        public void Initial()
        {
            // Appends 16 entries with CoorId 0 to 15, and each entry creates its own point slots
            // through its Initial. The index i points at the new entry only when the list starts
            // empty.
            for (int i = 0; i < 16; ++i)
            {
                _coorCfgList.Add(new VisionCoorCaliCfg());
                _coorCfgList[i].CoorId = i;
                _coorCfgList[i].Initial();
            }
        }

        /// <summary>
        /// Copies only the first 16 entries, and both this object and other need at least that
        /// many, or the indexer throws.
        /// </summary>
        public void From(VisionCfgIo other)
        {
            _controllerSoftVersion = other.ControllerSoftVersion;
            _robotName = other._robotName;

            for (int i = 0; i < 16; ++i)
            {
                _coorCfgList[i].From(other.CoorCfgList[i]);
            }
        }
    }

    /// <summary>
    /// Calibration data for one coordinate system: camera settings, calibration mode, work object
    /// number, point lists and the nine-value result and error arrays.
    /// </summary>
    public class VisionCoorCaliCfg
    {
        public int CoorId;
        public CameraInfo CameraInfo;
        public CameraStyle CameraStyle;
        public CalibrationWay VisionKind;
        public int WobjNo;
        public int BasePointKind;
        public List<double[]> ListVisionPoint;
        public List<double[]> ListRobotPoint;
        public List<double[]> ListBasePoint;
        public double CentrlDistance;
        public MelraLia.M_JPos CentrlPoint;
        /// <summary>
        /// CaliMatrix and CaliError are fixed at nine doubles each, and From copies exactly nine of
        /// each.
        /// </summary>
        public double[] CaliMatrix;
        public double[] CaliError;
        public MelraLia.M_WobjDataTemp WobjParameter;

        /// <summary>
        /// The point lists start empty here, and Initial fills them with zeroed arrays.
        /// </summary>
        public VisionCoorCaliCfg()
        {
            CoorId = 0;
            this.CameraInfo = new CameraInfo();
            CameraStyle = CameraStyle.CamerastyleFixdown;
            VisionKind = CalibrationWay.Manual;
            WobjNo = 0;
            BasePointKind = 0;
            ListVisionPoint = new List<double[]>();
            ListRobotPoint = new List<double[]>();
            ListBasePoint = new List<double[]>();
            CentrlDistance = 0;
            CentrlPoint = new MelraLia.M_JPos();
            CaliMatrix = new double[9];
            CaliError = new double[9];
            WobjParameter = new MelraLia.M_WobjDataTemp();
        }

        /// <summary>
        /// Each call appends, so a second call leaves 18, 18 and 6 entries, and From still copies
        /// only the first 9, 9 and 3.
        /// </summary>
        public void Initial()
        {
            for (int i = 0; i < 9; ++i)
            {
                double[] visionPoint = new double[2];
                ListVisionPoint.Add(visionPoint);
                double[] robotPoint = new double[8];
                ListRobotPoint.Add(robotPoint);
            }

            for (int i = 0; i < 3; ++i)
            {
                double[] basePoint = new double[8];
                ListBasePoint.Add(basePoint);
            }
        }

        /// <summary>
        /// Copies numbers into this object's own arrays, so afterwards source and target share no
        /// point, matrix or error arrays. Both sides need Initial already run, or the indexers
        /// throw.
        /// </summary>
        public void From(VisionCoorCaliCfg other)
        {
            CoorId = other.CoorId;
            // CameraInfo is filled field by field in place, and this object keeps its own
            // CameraInfo instance.
            this.CameraInfo.From(other.CameraInfo);
            CameraStyle = other.CameraStyle;
            VisionKind = other.VisionKind;
            WobjNo = other.WobjNo;
            BasePointKind = other.BasePointKind;

            for (int i = 0; i < 9; ++i)
            {
                for (int j = 0; j < 2; ++j)
                {
                    ListVisionPoint[i][j] = other.ListVisionPoint[i][j];
                }
                for (int j = 0; j < 8; ++j)
                {
                    ListRobotPoint[i][j] = other.ListRobotPoint[i][j];
                }
            }
            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 8; ++j)
                {
                    ListBasePoint[i][j] = other.ListBasePoint[i][j];
                }
            }
            CentrlDistance = other.CentrlDistance;
            CentrlPoint = other.CentrlPoint;

            for (int i = 0; i < 9; ++i)
            {
                CaliMatrix[i] = other.CaliMatrix[i];
            }
            for (int i = 0; i < 9; ++i)
            {
                CaliError[i] = other.CaliError[i];
            }
            // The work object data is replaced by whatever Copy returns, not by the source's own
            // object.
            WobjParameter = other.WobjParameter.Copy();
        }
    }

    /// <summary>
    /// Camera connection and trigger settings. Strings start empty, Port starts at 0, the trigger
    /// defaults to network and the IO edge defaults to Up.
    /// </summary>
    public class CameraInfo
    {
        public string Name;
        public string Ip;
        public int Port;
        public TriggerType TriggerType;
        public string TcpTrigger;
        public int TriggerIoId;
        public IOSigalType TriggerIoEdge;
        public string TcpHead;
        public string TcpSeparator;
        public string TcpTerminator;

        public CameraInfo()
        {
            Name = "";
            Ip = "";
            Port = 0;
            TriggerType = TriggerType.NetWork;
            TcpTrigger = "";
            TriggerIoId = 0;
            TriggerIoEdge = IOSigalType.Up;
            TcpHead = "";
            TcpSeparator = "";
            TcpTerminator = "";
        }

        /// <summary>
        /// A plain field-by-field copy. Sharing the string references is harmless because .NET
        /// strings are immutable.
        /// </summary>
        public void From(CameraInfo other)
        {
            Name = other.Name;
            Ip = other.Ip;
            Port = other.Port;
            TriggerType = other.TriggerType;
            TcpTrigger = other.TcpTrigger;
            TriggerIoId = other.TriggerIoId;
            TriggerIoEdge = other.TriggerIoEdge;
            TcpHead = other.TcpHead;
            TcpSeparator = other.TcpSeparator;
            TcpTerminator = other.TcpTerminator;
        }
    }
}
