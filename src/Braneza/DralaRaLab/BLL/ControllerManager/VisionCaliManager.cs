/*
 * Manages camera-to-robot vision calibration for 16 calibration slots through one shared instance.
 * Camera network and trigger settings live in a VisionCfgIo object and are reached through
 * properties indexed by the current slot, while calibration points, matrices, errors and camera
 * names sit in a parallel list of VisionParameter entries. Values move between the controller
 * (Command get/set calls on the vision parameter path), a local JSON file and these two in-memory
 * stores. Initial must run before other members, since nearly all of them read _ioManager,
 * ListVisionParameter or Controller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 视觉参数管理器
    /// </summary>
    public class VisionCaliManager
    {
        #region 属性

        /// <summary>
        /// 实例
        /// </summary>
        private static VisionCaliManager instance = null;
        /// <summary>
        /// Lock target for the one-time creation of the shared instance; it guards nothing else in
        /// the class.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the object exists, and
        /// the inner test stops two threads that both passed the outer test from each creating an
        /// object. The constructor is public, so a separately constructed object has its own state,
        /// while GetCameraPoints always works on the object returned here.
        /// </summary>
        public static VisionCaliManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new VisionCaliManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 当前的相机、标定板数据
        /// </summary>
        public VisionCfgIo _ioManager;

        /// <summary>
        /// 相机、标定板列表
        /// </summary>
        public List<VisionParameter> ListVisionParameter;

        /// <summary>
        /// 当前的相机、标定板索引
        /// </summary>
        private int _curVisionParaIndex;

        /// <summary>
        /// 七个轴的数据
        /// </summary>
        public double[] VisualCoord { get; set; }

        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 获取当前的jt位置
        /// </summary>
        [JsonIgnore]
        public M_JPos MPosition
        {
            get
            {
                var mController = MController.GetInstance();
                var mconnection = mController.GetConnection();
                // Without a live connection the position is not queried and a default M_JPos is
                // returned.
                if (mconnection.GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                {
                    return new M_JPos();
                }
                var mJPos = new M_JPos();
                // GetCurJPos fills mJPos; its arrays are copied into a fresh object only when the
                // read succeeds, so a failed read also yields a default M_JPos. The arrays are
                // assigned, not cloned, so pos shares them with mJPos.
                var ok = mController.GetPosition().GetCurJPos(ref mJPos);
                var pos = new M_JPos();
                if (ok)
                {
                    pos.JointData = mJPos.JointData; //每个轴的实际角度值
                    pos.EPosData = mJPos.EPosData;   //该关节位置对应的直角坐标值 
                }
                return pos;
            }
        }

        /// <summary>
        /// 获取轴限制值
        /// </summary>
        public M_AXIS_DBPARAM MAxisDbparam
        {
            get
            {
                // Each read builds a new default block; nothing is fetched from the controller,
                // and changes made to the returned object are not kept.
                return new M_AXIS_DBPARAM();    //轴限制参数信息数据块 
            }
        }

        /// <summary>
        /// 是否正在自动测试
        /// </summary>
        private bool _inAutoRuning=false;
 
        /// <summary>
        /// 是否正在自动测试
        /// </summary>
        public bool IsInAutoRuning
        {
            get
            {
                return _inAutoRuning;
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public VisionCaliManager()
        {

        }

        /// <summary>
        ///初理化
        /// </summary>
        public void Initial(Controller controller)
        {
            // _ioManager must exist before ReceiceData is assigned below, because that setter
            // writes straight into _ioManager.CoorCfgList.
            Controller = controller;
            _ioManager = new VisionCfgIo();
            _ioManager.Initial();

            // The index is set to 0 before ReceiceData is assigned, since the setter writes to
            // CoorCfgList[_curVisionParaIndex]; the three empty strings therefore clear the head,
            // separator and terminator of slot 0.
            _curVisionParaIndex = 0;
            ListVisionParameter = new List<VisionParameter>();
            ReceiceData = new List<string>(3);
            for (int i = 0; i < 3; i++)
            {
                ReceiceData.Add("");
            }
            // Fills the list with 16 slots of zeroed points; it must follow the list creation just
            // above, because it appends to it.
            GetListVisionParameter();
        }

        public void OnLoad()
        {
            // The result of reading the configuration is discarded, so a disconnected controller
            // or a missing file leaves the defaults from Initial in place.
            ReadCalCfgFromFile();
        }

        /// <summary>
        /// 设置自动循环状态
        /// </summary>
        /// <param name="bRuning"></param>
        public void SetAutoRuningSts(bool bRuning)
        {
            // This is the only place the auto-run flag changes, so IsInAutoRuning reports whatever
            // the last call here set.
            _inAutoRuning = bRuning;
        }

        /// <summary>
        /// 获取或设置当前的视觉参数索引
        /// </summary>
        public int CurVisionParaIndex
        {
            get
            {
                return _curVisionParaIndex;
            }
            set
            {
                // No range check is made. GetVisionParameterObj finds only indices 0–15 created by
                // GetListVisionParameter, and every camera property indexes CoorCfgList with this
                // value, so it must name a valid slot before those members are used.
                _curVisionParaIndex = value;
            }
        }

        /// <summary> 
        /// 当前页面
        /// </summary>
        public VisitionPage CurrentPage { get; set; }

        /// <summary>
        /// 视觉IP
        /// </summary>
        public string VisionIP
        {
            get
            {
                // VisionIP and the camera properties after it keep no state of their own: each
                // reads or writes CameraInfo of the current slot in _ioManager, so changing
                // CurVisionParaIndex switches which slot they show.
                return _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.Ip;
            }
            set
            {
                _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.Ip = value;
            }
        }

        /// <summary>
        /// 视觉端口
        /// </summary>
        public int VisionPort
        {
            get
            {
                return _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.Port;
            }
            set
            {
                _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.Port = value;
            }
        }

        /// <summary>
        /// 左到右 帧头，分隔符，结束符
        /// </summary>
        public List<string> ReceiceData
        {
            get
            {
                var r = _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo;
                // Each read builds a new three-item list in the order head, separator, terminator;
                // to change the stored strings a whole list must be assigned through the setter.
                return new List<string>() { r.TcpHead, r.TcpSeparator, r.TcpTerminator };
            }
            set
            {
                var data = value;
                // Null or lists with fewer than three items are ignored; items past index 2 are
                // unused. For example { "T", ",", ";" } sets head T, separator comma and
                // terminator semicolon.
                if (data != null && data.Count > 2)
                {
                    _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpHead = data[0];        
                    _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpSeparator = data[1];         
                    _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpTerminator = data[2];        
                }
            }
        }

        /// <summary>
        /// 发送触发字符
        /// </summary>
        public string TestSendStr
        {
            get
            {
                // The TCP trigger string of the current slot; GetCameraPara and SetVisionIP pack
                // it into cTriggerFlag with a width of 16.
                return _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpTrigger;
            }
            set
            {
                _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpTrigger = value;
            }
        }

        /// <summary>
        /// 相机触发方式
        /// </summary>
        public TriggerType CameraTriggerType
        {
            get
            {
                return _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerType;
            }
            set
            {
                _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerType = value;
            }
        }

        /// <summary>
        /// 输入IO类型
        /// </summary>
        public IOSigalType InputIOType
        {
            get
            {
                // The edge type decides which force sequence VisionTrigCamera writes: Up and Down
                // each produce a pulse, any other value skips straight to the final write.
                return _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerIoEdge;
            }
            set
            {
                _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerIoEdge = value;
            }
        }

        /// <summary>
        /// 触发IO号
        /// </summary>
        public int TriggerIONum
        {
            get
            {
                // VisionTrigCamera uses this number as a bit position (1 << n), and the setters
                // toward the controller narrow it to a byte.
                return _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerIoId;
            }
            set
            {
                _ioManager.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerIoId = value;
            }
        }

        /// <summary>
        /// 相机连接flag
        /// </summary>
        public int ConectFlag { get; set; }

        /// <summary>
        /// 获取轴数
        /// </summary>
        public int AxisCount
        {
            get
            {
                var val = new object();
                // The axis count is asked for first; only when that query fails is the configured
                // count returned, unchanged even if it is 0.
                var r = Command.GetData(Controller.PathCode, (uint)RI.AxisCount, ref val);
                if (r != 0)
                {
                    Logger.PrintMessage(DTOTools.GTR("获取轴数失败"));
                    return IdeConfig.Data.AxisCount;
                }
                // The connection is tested after the query: when disconnected the configured count
                // is returned, with 0 replaced by 4.
                if (!Controller.IsConnected())
                {
                    return IdeConfig.Data.AxisCount == 0 ? 4 : IdeConfig.Data.AxisCount;
                }
                // When connected the reply is used, with 0 replaced by 4; for example a reply of 6
                // returns 6 and a reply of 0 returns 4.
                var n = (int)val;
                return n == 0 ? 4 : n;
            }
        }

        /// <summary>
        /// 当前标定板用户坐标系号
        /// </summary>
        public int SelectUserNo { get; set; }

        /// <summary>
        /// 6轴手眼标定方式
        /// </summary>
        public int RaidoChecked { get; set; }

        /// <summary>
        /// 是否连接
        /// </summary>
        private bool IsConnect
        {
            get
            {
                // Requires Controller to be set; most controller calls below return early when
                // this is false.
                return Controller.IsConnected();
            }
        }

        /// <summary>
        /// 初始化相机、标定板列表
        /// </summary>
        private void GetListVisionParameter()
        {
            // Builds slots with VisionParaIndex 0 to 15, in that order, so ListVisionParameter[i]
            // has VisionParaIndex i, which the file load and save loops rely on when they index by
            // position.
            for (int nVisionIndex = 0; nVisionIndex < 16; nVisionIndex++)
            {
                VisionParameter visionParameter = new VisionParameter();
                visionParameter.VisionKind = CalibrationWay.Manual;
                visionParameter.BasePointKind = 0;
                visionParameter.VisionParaIndex = nVisionIndex;
                for (int nCalibPointIndex = 0; nCalibPointIndex < 9; nCalibPointIndex++)
                {
                    // The first three rounds add the base point, pallet point and pallet flag,
                    // while all nine rounds add a 2-value vision point, an 8-value robot point and
                    // a save flag; each slot ends with 3 base, 3 pallet, 9 vision and 9 robot
                    // points.
                    if (nCalibPointIndex < 3)
                    {
                        var basePoints = new double[8];
                        visionParameter.ListBasePoint.Add(basePoints);

                        // MPosition is read once per pallet point, so Initial makes 48 position
                        // requests when connected and stores default positions otherwise.
                        var posBasePoint = MPosition;
                        visionParameter.ListPalletBasePoint.Add(posBasePoint);

                        visionParameter.ListIsPalletPointDefined.Add(false);
                    }
                    // CalibrateResult is replaced by a fresh zeroed 9-value array on every round;
                    // the last one is kept.
                    visionParameter.CalibrateResult = new double[9];
                    var arrVisionPoint = new double[2];
                    visionParameter.ListVisionPoint.Add(arrVisionPoint);

                    var arrRobotPoint = new double[8];
                    visionParameter.ListRobotPoint.Add(arrRobotPoint);

                    visionParameter.ListIsSavePoint.Add(false);
                }

                ListVisionParameter.Add(visionParameter);
            }
        }

        /// <summary>
        /// 通过下标获取标定信息
        /// </summary>
        public void GetVisualParaByCoordIndex()
        {
            // Reads the current slot's calibration result first, then the errors and the camera
            // names of all 16 slots; each step returns on its own when disconnected.
            GetVisualCorrd();

            GetVisionError();

            GetVisionName();
        }

        /// <summary>
        /// 获取视觉参数项
        /// </summary>
        /// <returns></returns>
        private string GetVisionPathCode()
        {
            // Sub-path of the controller's vision parameter item; every controller request in this
            // class except AxisCount and MoveToPoint goes through it.
            string pathCode = Command.GetItemPathCode(Controller.PathCode, (uint)RI.VisionParameter);
            return pathCode;
        }

        /// <summary>
        /// 获取视觉坐标
        /// </summary>
        public void GetVisualCorrd()
        {
            if (!IsConnect)
                return;
            object val = new object();
            // The slot index is passed, so only the current slot's calibration result is read.
            int err = Command.GetData(GetVisionPathCode(), (uint)RI.CalibrateResult, ref val, _curVisionParaIndex);
            if (err != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("视觉参数读取失败"));
            }
            else
            {
                // The reply is a two-item array: the result values and the work object data.
                var data = (double[])((object[])val)[0];
                var wobj = (M_WobjDataTemp)((object[])val)[1];

                // Any layout other than 16 values leaves the slot unchanged.
                if (data.Length != 16)
                {
                    return;
                }

                var visionObj = GetVisionParameterObj();
                double[] temp = new double[9];
                byte tempByte = 0;

                // Values 0–8 become CalibrateResult and value 9 becomes CameraStyle, cast to byte
                // so a fraction is dropped (2.0 gives 2); values 10–15 are kept only in
                // VisualCorrd.
                for (int i = 0; i < data.Length; i++)
                {
                    if (i < 9)
                    {
                        temp[i] = data[i];
                    }
                    else if (i == 9)
                    {
                        tempByte = (byte)data[i];
                    }
                }
                // VisualCorrd keeps all 16 values exactly as received.
                visionObj.VisualCorrd = data;         //保存前16个元素，标定结果，平移矢量X轴,Y轴，旋转矩阵R00，R01，R10，R11
                visionObj.CalibrateResult = temp;
                visionObj.CameraStyle = tempByte;
                visionObj.WobjParameters = wobj;
            }
        }

        /// <summary>
        /// 设置视觉坐标
        /// </summary>
        public void SetVisualCoord()
        {
            if (!IsConnect)
                return;
            // Builds 10 values: CalibrateResult 0–8 followed by CameraStyle. CalibrateResult must
            // hold at least nine values, and VisualCorrd is replaced by this 10-value array.
            var visionObj = GetVisionParameterObj();
            double[] val = new double[10];
            for (int i = 0; i < val.Length; i++)
            {
                if (i < 9)
                {
                    val[i] = visionObj.CalibrateResult[i];
                }
                else if (i == 9)
                {
                    val[i] = visionObj.CameraStyle;
                }
            }
            visionObj.VisualCorrd = val;

            // Written for the current slot only; a failure is just logged, and VisualCorrd has
            // already been updated locally.
            var r = Command.SetData(GetVisionPathCode(), (uint)RI.CalibrateResult, val, _curVisionParaIndex);
            if (r != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("视觉参数写入失败"));
            }
        }

        /// <summary>
        /// 获取当前的视觉参数
        /// </summary>
        /// <returns></returns>
        public VisionParameter GetVisionParameterObj()
        {
            // The slot is found by its VisionParaIndex, not by its position in the list.
            VisionParameter visionObj = ListVisionParameter.Where(t => t.VisionParaIndex == _curVisionParaIndex).First();
            if (visionObj == null) //一定不得为null
            {
                visionObj = new VisionParameter();
            }
            return visionObj;
        }

        /// <summary>
        /// 获取相机名称
        /// </summary>
        public void GetVisionName()
        {
            if (!IsConnect)
                return;
            var val = new object();
            int err = Command.GetData(GetVisionPathCode(), (uint)RI.CameraName, ref val, _curVisionParaIndex);
            if (err != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("视觉参数读取失败"));
            }
            else
            {
                // Names for all 16 slots arrive in one 320-byte block, 20 bytes per slot. The
                // reply replaces the buffer allocated here, and the loop follows the reply's
                // actual length.
                var curMsg = new sbyte[16 * 20];
                curMsg = (sbyte[])val;

                for (int row = 0; row < curMsg.Length; row++)
                {
                    // Splits the flat position into slot and byte: position 45 gives slot 2, byte
                    // 5. CameraNameByte must hold at least 20 bytes.
                    int CoordIndex = row / 20;
                    int index = row % 20;
                    VisionParameter visionObj = ListVisionParameter.Where(t => t.VisionParaIndex == CoordIndex).First();
                    visionObj.CameraNameByte[index] = (byte)curMsg[row];
                }
            }
        }

        /// <summary>
        /// 写入相机名称
        /// </summary>
        private bool SetVisionName()
        {
            if (!IsConnect)
            {
                return false;
            }
            // Packs slot row's name bytes from offset row * 20, so slot 3 starts at 60; unused
            // bytes stay 0, and all names are sent in one call without a slot index.
            sbyte[] val = new sbyte[16 * 20];
            for (int row = 0; row < ListVisionParameter.Count; row++)
            {
                VisionParameter visionObj = ListVisionParameter.Where(t => t.VisionParaIndex == row).First();

                for (int index = 0; index < visionObj.CameraNameByte.Length; index++)
                {
                    val[row * 20 + index] = (sbyte)visionObj.CameraNameByte[index];
                }
            }

            int err = Command.SetData(GetVisionPathCode(), (uint)RI.CameraName, val);
            if (err != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("设置相机名称失败"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取九点验证误差
        /// </summary>
        private void GetVisionError()
        {
            if (!IsConnect)
                return;
            var val = new object();

            int err = Command.GetData(GetVisionPathCode(), (uint)RI.CalibrateError, ref val);
            if (err != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("视觉参数读取失败"));
            }
            else
            {
                // Errors for all 16 slots arrive as 144 values, nine per slot: position 20 gives
                // slot 2, error 2.
                var curMsg = new double[16 * 9];
                curMsg = (double[])val;

                for (int row = 0; row < curMsg.Length; row++)
                {
                    int CoordIndex = row / 9;
                    int index = row % 9;
                    // A missing slot or a short error array raises an exception that is swallowed,
                    // so that value is skipped and the other slots still load.
                    try
                    {
                        VisionParameter visionObj = ListVisionParameter.Where(t => t.VisionParaIndex == CoordIndex).First();
                        visionObj.VisionError[index] = curMsg[row];
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// 设置九点验证误差
        /// </summary>
        public void SetVisionError()
        {
            if (!IsConnect)
                return;
            // Mirror of the read: value row takes slot row / 9, error row % 9; any value whose
            // lookup fails is sent as 0.
            double[] val = new double[16 * 9];

            for (int row = 0; row < val.Length; row++)
            {
                int CoordIndex = row / 9;
                int index = row % 9;
                try
                {
                    VisionParameter visionObj = ListVisionParameter.Where(t => t.VisionParaIndex == CoordIndex).First();
                    val[row] =visionObj.VisionError[index] ;
                }
                catch (Exception)
                { }
            }

            int err = Command.SetData(GetVisionPathCode(), (uint)RI.CalibrateError, val);
            if (err != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("视觉参数写入失败"));
            }
        }

        /// <summary>
        /// Camera 类型描述 bit0
        /// </summary>
        public static string GetCameraStyle(byte cameraStyle)
        {
            // The byte is cast to the enum; movable styles append their joint label, and
            // CamerastyleButt and any unnamed value both give the translated text for undefined.
            CameraStyle cameraType = (CameraStyle)cameraStyle;
            string style = "";
            switch (cameraType)
            {
                case CameraStyle.CamerastyleFixdown:
                    style = DTOTools.GTR("固定俯视式");
                    break;
                case CameraStyle.CamerastyleFixup:
                    style = DTOTools.GTR("固定仰视式");
                    break;
                case CameraStyle.CamerastyleMovj2:
                    style = DTOTools.GTR("可移动式") + "J2";
                    break;
                case CameraStyle.CamerastyleMovj4:
                    style = DTOTools.GTR("可移动式") + "J4";
                    break;
                case CameraStyle.CamerastyleMovj5:
                    style = DTOTools.GTR("可移动式") + "J5";
                    break;
                case CameraStyle.CamerastyleMovj6:
                    style = DTOTools.GTR("可移动式") + "J6";
                    break;
                case CameraStyle.CamerastyleButt:
                    style = DTOTools.GTR("未定义");
                    break;
                default:
                    style = DTOTools.GTR("未定义");
                    break;
            }
            return style;
        }

        /// <summary>
        /// 获取IP
        /// </summary>
        public void GetVisionIP()
        {
            if (!IsConnect)
                return;
            var val = new object();

            string pathCode = GetVisionPathCode();
            //item值为3，index为0
            int err = Command.GetData(pathCode, (uint)RI.CameraPara, ref val);
            M_CAMERAPARA_T data = (M_CAMERAPARA_T)val;
            if (err != 0 || data == null)
            {
                Logger.PrintMessage(DTOTools.GTR("获取 IP 信息失败"));
            }
            else
            {
                // On success the reply is copied into the current slot through the camera
                // properties.
                VisionIP = ConvertHelper.SbyteArrToString(data.cIPAddr);
                VisionPort = data.iPortNum;
                string head = ConvertHelper.SbyteArrToString(data.Headtcp);
                // A string of "0" is treated as empty for the head, separator and terminator
                // alike.
                if (head == "0")
                {
                    head = "";
                }
                string separate = ConvertHelper.SbyteArrToString(data.u8Separator);
                if (separate == "0")
                {
                    separate = "";
                }
                string tail = ConvertHelper.SbyteArrToString(data.u8Terminator);
                if (tail == "0")
                {
                    tail = "";
                }

                var r = new List<string>();
                r.Add(head);
                r.Add(separate);
                r.Add(tail);

                // The whole list is assigned so that the setter stores the three strings in the
                // current slot.
                ReceiceData = r;

                TestSendStr = ConvertHelper.ByteArrToStr(ConvertHelper.SbyteToByte(data.cTriggerFlag));
            }
        }

        /// <summary>
        /// 设置IP
        /// </summary>
        public bool SetVisionIP()
        {
            if (!IsConnect)
            {
                return false;
            }
            // Only the network fields are set; trigger type, edge and IO number keep their
            // defaults, since SetVisionTriggerPara sends them separately.
            var cameraInfo = new M_CAMERAPARA_T();
            if (ReceiceData != null && ReceiceData.Count == 3)
            {
                cameraInfo.Headtcp = ConvertHelper.StringToSbyteArr(ReceiceData[0], 8);
                cameraInfo.u8Separator = ConvertHelper.StringToSbyteArr(ReceiceData[1], 8);
                cameraInfo.u8Terminator = ConvertHelper.StringToSbyteArr(ReceiceData[2], 8);
            }
            cameraInfo.cIPAddr = ConvertHelper.StringToSbyteArr(VisionIP, 16);
            cameraInfo.cTriggerFlag = ConvertHelper.StringToSbyteArr(TestSendStr, 16);
            cameraInfo.iPortNum = VisionPort;

            // Returns false when disconnected or on a nonzero code, which lets SetBasicParaPage
            // chain the three writes.
            int err = Command.SetData(GetVisionPathCode(), (uint)RI.CameraPara, cameraInfo);
            if (err != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("设置 IP 配置失败"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取触发方式
        /// </summary>
        public void GetVisionTriggerPara()
        {
            if (!IsConnect)
                return;
            var val = new object();

            string pathCode = GetVisionPathCode();
            int err = Command.GetData(pathCode, (uint)RI.CameraTriggerPara, ref val);
            // A failed or empty reply is silent, and the trigger properties keep their previous
            // values.
            if (err != 0 || val == null)
            {
            }
            else
            {
                M_CAMERAPARA_T data = (M_CAMERAPARA_T)val;
                if (data != null)
                {
                    CameraTriggerType = (TriggerType)data.u8TriggerType;
                    InputIOType = (IOSigalType)data.u8IOSignalType;
                    TriggerIONum = (int)data.u8TriggerIONum;
                }
            }
        }

        /// <summary>
        /// 设置触发方式
        /// </summary>
        public bool SetVisionTriggerPara()
        {
            if (!IsConnect)
                return false;
            M_CAMERAPARA_T cameraInfo = new M_CAMERAPARA_T();
            // The three values are narrowed to bytes, so only IO numbers 0–255 are sent unchanged.
            cameraInfo.u8TriggerType = (byte)CameraTriggerType;
            cameraInfo.u8IOSignalType = (byte)InputIOType;
            cameraInfo.u8TriggerIONum = (byte)TriggerIONum;

            int err = Command.SetData(GetVisionPathCode(), (uint)RI.CameraTriggerPara, cameraInfo);
            if (err != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("设置相机触发配置失败"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取相机是否成功连接
        /// </summary>
        public void GetVisionConectFlag()
        {
            if (!IsConnect)
                return;
            var val = new object();

            string pathCode = GetVisionPathCode();
            // On a nonzero code ConectFlag keeps its previous value.
            int err = Command.GetData(pathCode, (uint)RI.IsReConnect, ref val);
            if (err != 0)
            {
            }
            else
            {
                ConectFlag = (int)val;
            }
        }

        /// <summary>
        /// 获取相机连通状况
        /// </summary>
        public void GetBaicParaPage()
        {
            // Three independent reads; a failure in one does not stop the next.
            GetVisionIP();
            GetVisionTriggerPara();
            GetVisionConectFlag();
        }

        /// <summary>
        /// 相机-IP地址
        /// </summary>
        public void SetBasicParaPage(bool isTip)
        {
            // Without isTip all three writes run whatever their results. With isTip the && chain
            // stops at the first failure and logs one message: if SetVisionIP fails, trigger
            // settings and names are not sent.
            if (!isTip)
            {
                SetVisionIP();
                SetVisionTriggerPara();
                SetVisionName();
            }
            else
            {
                if (SetVisionIP() && SetVisionTriggerPara() && SetVisionName())
                {
                    return;
                }
                Logger.PrintMessage(DTOTools.GTR("下发设置数据失败"));
            }
        }

        /// <summary>
        /// 写入调试数据
        /// </summary>
        public int WriteVisionTestData(int visuaSendRcvFlag)
        {
            // No connection check is made here. The full settings of the current slot are sent
            // with the given flag; GetCameraPoints passes 1 to trigger the camera and 2 while
            // polling. Returns -1 on failure and 0 otherwise.
            M_CAMERAPARA_T cameraInfo = GetCameraPara();
            cameraInfo.iVisualSendRcvFlag = visuaSendRcvFlag;

            int err = Command.SetData(GetVisionPathCode(), (uint)RI.CameraTestInfo, cameraInfo);
            if (err != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("请求视觉数据失败"));
                return -1;
            }
            return err;
        }

        /// <summary>
        /// 读取调试数据
        /// </summary>
        public sbyte[] ReadVisionTestData(int visuaSendRcvFlag)
        {
            // An empty array is returned when disconnected, when the path is blank, or on a
            // nonzero code; otherwise the reply's data buffer.
            if (!IsConnect) return new sbyte[0];
            M_CAMERAPARA_T cameraInfo = GetCameraPara();
            cameraInfo.iVisualSendRcvFlag = visuaSendRcvFlag;
            object val = cameraInfo;

            string pathCode = GetVisionPathCode();
            if (string.IsNullOrWhiteSpace(pathCode) || val == null) return new sbyte[0];
            int err = Command.GetData(pathCode, (uint)RI.CameraTestInfo, ref val);
            if (err != 0)
            {
                return new sbyte[0];
            }
            else
            {
                M_CAMERAPARA_T data = (M_CAMERAPARA_T)val;
                return data.u8DataBuffer;
            }
        }

        /// <summary>
        /// 通过对象形式读取调试数据
        /// </summary>
        public int ReadVisionTestData(ref M_CAMERAPARA_T cameraObj)
        {
            if (!IsConnect) return -1;
            object val = cameraObj;
            string pathCode = GetVisionPathCode();
            if (string.IsNullOrWhiteSpace(pathCode) || val == null) return -1;
            int err = Command.GetData(pathCode, (uint)RI.CameraTestInfo, ref val);
            // cameraObj takes whatever val holds after the request, also when it failed, so the
            // caller has to check the returned code; -1 means disconnected or no path.
            cameraObj = (M_CAMERAPARA_T)val;

            return err;
        }

        /// <summary>
        /// 获取相机参数
        /// </summary>
        private M_CAMERAPARA_T GetCameraPara()
        {
            // Snapshot of the current slot: head, separator and terminator at width 8, IP and
            // trigger string at width 16, and the enums narrowed to bytes.
            M_CAMERAPARA_T cameraInfo = new M_CAMERAPARA_T();
            if (ReceiceData != null && ReceiceData.Count == 3)
            {
                cameraInfo.Headtcp = ConvertHelper.StringToSbyteArr(ReceiceData[0], 8);
                cameraInfo.u8Separator = ConvertHelper.StringToSbyteArr(ReceiceData[1], 8);
                cameraInfo.u8Terminator = ConvertHelper.StringToSbyteArr(ReceiceData[2], 8);
            }
            cameraInfo.cIPAddr = ConvertHelper.StringToSbyteArr(VisionIP, 16);
            cameraInfo.cTriggerFlag = ConvertHelper.StringToSbyteArr(TestSendStr, 16);
            cameraInfo.iPortNum = VisionPort;

            cameraInfo.u8TriggerType = (byte)CameraTriggerType;
            cameraInfo.u8IOSignalType = (byte)InputIOType;
            cameraInfo.u8TriggerIONum = (byte)TriggerIONum;
            return cameraInfo;
        }

        /// <summary>
        /// io触发
        /// </summary>
        public bool VisionTrigCamera()
        {
            // Pulses the trigger output by writing force masks: it reads the current IO and force
            // state, forces the bit to the idle level if needed, then to the active level, and
            // finally rewrites both output masks. Any failed read or force write returns false.
            ulong nIOInData = 0;
            ulong nIOOutData = 0;
            ulong nForceInH = 0;
            ulong nForceInL = 0;
            ulong nForceOutH = 0;
            ulong nForceOutL = 0;
            int err = GetIOData(ref nIOInData, ref nIOOutData);
            if (err != 0)
                return false;
            err = GetIOForceData(ref nForceInH, ref nForceInL, ref nForceOutH, ref nForceOutL);
            if (err != 0)
                return false;

            // With TriggerIONum 3, value is 8 and temp is nonzero when output bit 3 is currently
            // on.
            ulong index = 1;
            ulong value = (index << TriggerIONum);
            ulong temp = nIOOutData & value;

            switch (InputIOType)
            {
                // For Up, an on bit is first written into the fourth (OutL) argument, then after
                // 100 ms into the third (OutH) argument; a bit that is already off skips the first
                // write.
                case IOSigalType.Up:
                    {
                        int ret = 0;
                        if (temp != 0)
                        {
                            ret = SetIoForeData(nForceInH, nForceInL, 0, (value | nForceOutL));
                            if (ret != 0) return false;
                        }
                        Thread.Sleep(100);
                        ret = SetIoForeData(nForceInH, nForceInL, (value | nForceOutH), 0);
                        if (ret != 0) return false;
                        break;
                    }
                // For Down the order is reversed: an off bit is first written into OutH, then
                // after 100 ms into OutL.
                case IOSigalType.Down:
                    {
                        int ret = 0;
                        if (temp == 0)
                        {
                            ret = SetIoForeData(nForceInH, nForceInL, (value | nForceOutH), 0);
                            if (ret != 0) return false;
                        }
                        Thread.Sleep(100);
                        ret = SetIoForeData(nForceInH, nForceInL, 0, (value | nForceOutL));
                        if (ret != 0) return false;
                        break;
                    }
                // Any other edge type forces nothing but still reaches the final write below.
                default:
                    break;
            }
            // After 100 ms both output masks are written as the complement of the trigger bit,
            // every bit set except it (value 8 gives ...FFF7), with the input masks unchanged;
            // this write's result is not checked and true is returned.
            Thread.Sleep(100);
            nForceOutL = ~value;
            nForceOutH = ~value;
            err = SetIoForeData(nForceInH, nForceInL, nForceOutH, nForceOutL);
            return true;
        }

        /// <summary>
        /// 读取IO触发数据
        /// </summary>
        public int GetIOData(ref ulong nIOInData, ref ulong nIOOutData)
        {
            // Reads the input and output words; the ref values change only when the reply is two
            // ulong values, and the command code is returned either way.
            string pathCode = GetVisionPathCode();
            object val = new object[] { nIOInData, nIOOutData };
            var err = Command.GetData(pathCode, (uint)RI.GetIOData, ref val);
            var r = (ulong[])val;
            if (r != null && r.Length == 2)
            {
                nIOInData = r[0];
                nIOOutData = r[1];
            }
            return err;
        }

        /// <summary>
        /// 读取强制IO数据
        /// </summary>
        public int GetIOForceData(ref ulong nForceInH, ref ulong nForceInL, ref ulong nForceOutH, ref ulong nForceOutL)
        {
            string pathCode = GetVisionPathCode();
            // Order of the four masks is InH, InL, OutH, OutL, both in the request and in the
            // reply.
            object val = new object[] { nForceInH, nForceInL, nForceOutH, nForceOutL };
            var err = Command.GetData(pathCode, (uint)RI.GetIOForceData, ref val);
            var r = (ulong[])val;
            if (r != null && r.Length == 4)
            {
                nForceInH = r[0];
                nForceInL = r[1];
                nForceOutH = r[2];
                nForceOutL = r[3];
            }

            return err;
        }

        /// <summary>
        /// 写入强制IO数据
        /// </summary>
        public int SetIoForeData(ulong nForceInH, ulong nForceInL, ulong nForceOutH, ulong nForceOutL)
        {
            // Written with the same item id and in the same order as GetIOForceData reads them.
            object val = new ulong[] { nForceInH, nForceInL, nForceOutH, nForceOutL };
            return Command.SetData(GetVisionPathCode(), (uint)RI.GetIOForceData, val);
        }
        #endregion

        #region vision保存
        /// <summary>
        /// 读取标定配置文件
        /// </summary>
        public bool ReadCalCfgFromFile()
        {
            //如果没连接控制器不执行
            if (Controller == null || !Controller.IsConnected())
            {
                return false;
            }

            // The controller's IP is the value and the configured FTP port the extra argument.
            // Only when this request returns 0 is the local file read; a nonzero code returns
            // false with the stored settings untouched.
            var val = (object)Controller.Ip();
            var reValue = IdeConfig.Data.RemoteFtpPort;
            var err = Command.GetData(GetVisionPathCode(), (uint)RI.VisCaliCfgPath, ref val, reValue);//写入的参数必须保持一致
            if (err != 0)
            {
                return false;
            }

            //先校验文件是否在，然后在去把文件内容写到objPath中
            bool isReady = GetIoObjReady();
            if (isReady == false)
            {
                return false;
            }

            //从临时对象转移到实际使用中
            IoObjToCalibrationCfg(_ioManager);
            // True means the file was read and copied into both _ioManager and
            // ListVisionParameter.
            return true;
        }

        /// <summary>
        /// 读取文件中的数据到_ioManager
        /// </summary>
        /// <returns></returns>
        private bool GetIoObjReady()
        {
            // Looks for LocalCfgPath/FileName, detects its encoding, and deserializes it; the
            // result is handed to _ioManager.From, so the object held in _ioManager stays the same
            // one.
            string calCfgPath = Path.Combine(VisionCaliResource.LocalCfgPath, VisionCaliResource.FileName);
            if (!File.Exists(calCfgPath))
            {
                return false;
            }
            else
            {
                Encoding encoding = EncodingType.GetType(calCfgPath);
                string jsonData = File.ReadAllText(calCfgPath, encoding);
                VisionCfgIo tempWriteCfg = JsonConvert.DeserializeObject<VisionCfgIo>(jsonData);

                // A file holding JSON null gives a null object and returns false without changing
                // anything.
                if (tempWriteCfg == null)
                {
                    return false;
                }

                _ioManager.From(tempWriteCfg);
                return true;
            }
        }

        /// <summary>
        /// 从objPath中读取写入控制器的数据
        /// </summary>
        /// <returns></returns> 
        private void IoObjToCalibrationCfg(VisionCfgIo readCfg)
        {
            // The current slot's camera settings go through the properties, which themselves write
            // into _ioManager; when readCfg is _ioManager, as in ReadCalCfgFromFile, these lines
            // store the values back where they came from.
            VisionIP = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.Ip;         //IP地址
            VisionPort = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.Port;               //端口
            CameraTriggerType = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerType;       //相机触发方式
            TestSendStr = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpTrigger;              //触发字符
            TriggerIONum = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerIoId;            //触发IO
            InputIOType = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerIoEdge;           //触发IO类型（上升沿下降沿
            ReceiceData[0] = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpHead;              //帧头
            ReceiceData[1] = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpSeparator;              //分隔符
            ReceiceData[2] = readCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpTerminator;              //结束符

            // Copies by position for slots 0–15, so both lists need 16 entries with 9 vision
            // points of 2 values, 9 robot points of 8, 3 base points of 8, and 9 matrix and error
            // values each.
            for (int index = 0; index < 16; index++)
            {
                ListVisionParameter[index].CameraName = readCfg.CoorCfgList[index].CameraInfo.Name;          //相机名称
                ListVisionParameter[index].CameraStyle = (byte)readCfg.CoorCfgList[index].CameraStyle;       //相机类型
                ListVisionParameter[index].VisionKind = readCfg.CoorCfgList[index].VisionKind;               //标定类型
                ListVisionParameter[index].WobjNo = readCfg.CoorCfgList[index].WobjNo;                       //工件坐标系号
                ListVisionParameter[index].BasePointKind = readCfg.CoorCfgList[index].BasePointKind;         //6轴标定方式 

                //保存标定点
                for (int p = 0; p < 9; p++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        ListVisionParameter[index].ListVisionPoint[p][j] = readCfg.CoorCfgList[index].ListVisionPoint[p][j];
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        ListVisionParameter[index].ListRobotPoint[p][j] = readCfg.CoorCfgList[index].ListRobotPoint[p][j];
                    }
                }

                //保存标定板点
                for (int p = 0; p < 3; p++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        ListVisionParameter[index].ListBasePoint[p][j] = readCfg.CoorCfgList[index].ListBasePoint[p][j];
                    }
                }
                ListVisionParameter[index].CentrlDistance = readCfg.CoorCfgList[index].CentrlDistance;
                // CentrlPoint and the work object are copied with Copy, so the slot and the
                // configuration do not share those objects.
                ListVisionParameter[index].CentrlPoint = readCfg.CoorCfgList[index].CentrlPoint.Copy();

                //保存标定结果
                for (int p = 0; p < 9; p++)
                {
                    ListVisionParameter[index].CalibrateResult[p] = readCfg.CoorCfgList[index].CaliMatrix[p];
                }

                //保存标定误差
                for (int p = 0; p < 9; p++)
                {
                    ListVisionParameter[index].VisionError[p] = readCfg.CoorCfgList[index].CaliError[p];
                }
                ListVisionParameter[index].WobjParameters = readCfg.CoorCfgList[index].WobjParameter.Copy();

                // Both calibrated flags are cleared for every loaded slot.
                ListVisionParameter[index].IsVisionAlreadyCalibrated = false;
                ListVisionParameter[index].IsVsionAlreadyCalibratedAuto = false;
            }
        }
       
        /// <summary>
        /// 写入标定配置文件
        /// </summary>
        public void WriteCalCfgToFile(bool printMsg = true)
        {
            //Calibration 转成 VisionCfg
            //然后写入文件
            CalibrationCfgToIoObj(_ioManager);
            // The in-memory values go into _ioManager and the local file first, so the file is
            // written even when the controller is disconnected; if the file fails, an error is
            // logged and the controller is not told.
            bool flag = GetIoFileReady(_ioManager);
            if (flag == false)
            {
                Logger.PrintError(DTOTools.GTR("保存视觉标定配置文件失败"));
                return;
            }

            //如果没连接控制器不执行
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            // The controller is then given its IP and the FTP port through the same item that
            // ReadCalCfgFromFile reads; a nonzero code is logged with its value and nothing is
            // returned.
            int err = Command.SetData(GetVisionPathCode(), (uint)RI.VisCaliCfgPath, Controller.Ip(), IdeConfig.Data.RemoteFtpPort);
            if (err != 0)
            {
                Logger.PrintMessage(string.Format(DTOTools.GTR("将视觉标定配置文件保存至控制器失败，返回值={0}"), err));
            }
        }

        /// <summary>
        /// 当前的_calibrationCfg转成_vsionCfgData
        /// </summary>
        public void CalibrationCfgToIoObj(VisionCfgIo visionCfg)
        {
            // Reads VerInfo.ini next to the executable; an error reading it propagates out of this
            // method, and Controller must be set for RobotName.
            visionCfg.ControllerSoftVersion = GetControllerSoftVersion();  //控制器软件版本
            visionCfg.RobotName = Controller.RobotName;                    //机器人名称

            // Only the current slot's camera settings are copied; other slots keep the CameraInfo
            // already in visionCfg, apart from the name set below.
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.Ip = VisionIP;         //IP地址
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.Port = VisionPort;               //端口
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerType = CameraTriggerType;       //相机触发方式
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpTrigger = TestSendStr;              //触发字符
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerIoId = TriggerIONum;            //触发IO
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TriggerIoEdge = InputIOType;           //触发IO类型（上升沿下降沿
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpHead = ReceiceData[0];              //帧头
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpSeparator = ReceiceData[1];              //分隔符
            visionCfg.CoorCfgList[_curVisionParaIndex].CameraInfo.TcpTerminator = ReceiceData[2];              //结束符


            // Mirror of IoObjToCalibrationCfg for slots 0–15; the calibrated flags are not saved.
            for (int index = 0; index < 16; index++)
            {
                visionCfg.CoorCfgList[index].CameraInfo.Name = ListVisionParameter[index].CameraName;           //相机名称
                visionCfg.CoorCfgList[index].CameraStyle = (CameraStyle)ListVisionParameter[index].CameraStyle;       //相机类型
                visionCfg.CoorCfgList[index].VisionKind = ListVisionParameter[index].VisionKind;                //标定类型
                visionCfg.CoorCfgList[index].WobjNo = ListVisionParameter[index].WobjNo;                       //工件坐标系号
                visionCfg.CoorCfgList[index].BasePointKind = ListVisionParameter[index].BasePointKind;         //6轴标定方式 

                //保存标定点
                for (int p = 0; p < 9; p++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        visionCfg.CoorCfgList[index].ListVisionPoint[p][j] = ListVisionParameter[index].ListVisionPoint[p][j];
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        visionCfg.CoorCfgList[index].ListRobotPoint[p][j] = ListVisionParameter[index].ListRobotPoint[p][j];
                    }
                }

                //保存标定板点
                for (int p = 0; p < 3; p++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        visionCfg.CoorCfgList[index].ListBasePoint[p][j] = ListVisionParameter[index].ListBasePoint[p][j];
                    }
                }
                visionCfg.CoorCfgList[index].CentrlDistance = ListVisionParameter[index].CentrlDistance;
                visionCfg.CoorCfgList[index].CentrlPoint = ListVisionParameter[index].CentrlPoint.Copy();

                //保存标定结果
                for (int p = 0; p < 9; p++)
                {
                    visionCfg.CoorCfgList[index].CaliMatrix[p] = ListVisionParameter[index].CalibrateResult[p];
                }

                //保存标定误差
                for (int p = 0; p < 9; p++)
                {
                    visionCfg.CoorCfgList[index].CaliError[p] = ListVisionParameter[index].VisionError[p];
                }

                visionCfg.CoorCfgList[index].WobjParameter = ListVisionParameter[index].WobjParameters.Copy();
            }
        }

        /// <summary>
        /// 获取控制器软件版本
        /// </summary>
        /// <returns></returns>
        private string GetControllerSoftVersion()
        {
            string szFileName = Application.ExecutablePath;                   //上位机路径
            string szDirectoryName = Path.GetDirectoryName(szFileName);        //上位机目录
            string szCfgFileName = Path.Combine(szDirectoryName, "VerInfo.ini");

            Encoding encoding = EncodingType.GetType(szCfgFileName);
            string robotInfoString = File.ReadAllText(szCfgFileName, encoding);
            // Splitting on '\r' and '\n' separately leaves empty entries between CRLF pairs; they
            // never match the prefix.
            string[] VersionString = robotInfoString.Split(Environment.NewLine.ToCharArray());

            foreach (var item in VersionString)
            {
                // The first line starting with robot_fw: yields the part between ':' and ';' as
                // taken by StringHelper.GetSubBetween; with no such line the version is empty.
                if (item.StartsWith("robot_fw:"))
                    return StringHelper.GetSubBetween(item, ':', ';');
            }
            return "";
        }

        /// <summary>
        /// 把编辑好的内容写到标定文件
        /// </summary>
        /// <returns></returns>
        public bool GetIoFileReady(VisionCfgIo visionCfg)
        {
            // The directory is created if absent, and an existing file is deleted before
            // serializing, so a failure after this point leaves no file.
            if (!Directory.Exists(VisionCaliResource.LocalCfgPath))
            {
                Directory.CreateDirectory(VisionCaliResource.LocalCfgPath);
            }
            string xmlPath = Path.Combine(VisionCaliResource.LocalCfgPath, VisionCaliResource.FileName);
            if (File.Exists(xmlPath))
                File.Delete(xmlPath);

            string result = JsonConvert.SerializeObject(visionCfg, Formatting.Indented);//自动缩进  
            if (string.IsNullOrWhiteSpace(result))
            {
                return false;
            }

            FileHelper.Create(xmlPath);
            // Written with Encoding.Default; GetIoObjReady detects the encoding when reading it
            // back.
            File.WriteAllText(xmlPath, result, Encoding.Default);//系统默认编码
            return true;
        }

        #endregion

        #region 标定

        /// <summary>
        /// 获取基础点
        /// </summary>
        /// <param name="positionIndex"> </param>
        public void GetBasicPosion(int positionIndex)
        {
            // The success flag of GetCurJPos is not checked, so a failed read stores default joint
            // values.
            var robotAxisPos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref robotAxisPos);

            if (robotAxisPos != null)
            {
                VisionParameter visionObj = GetVisionParameterObj();

                double[] temp = new double[8];
                // At most six joint values are copied into an 8-value array and the rest stay 0; a
                // 4-axis robot fills positions 0–3.
                for (int row = 0; row < (robotAxisPos.JointData.Length > 6 ? 6 : robotAxisPos.JointData.Length); row++)
                {
                    temp[row] = robotAxisPos.JointData[row];
                }
                // 将参数 robotAxisPos 赋值给 visionObj.ListBasePoint[positionIndex]
                if (visionObj.ListBasePoint.Count != 3)
                {
                    // A list without exactly three entries is rebuilt with three zeroed points,
                    // discarding the old ones; positionIndex must be 0–2.
                    visionObj.ListBasePoint = new List<double[]>();
                    for (int i = 0; i < 3; i++)
                    {
                        var posBasePoint = new double[8];
                        visionObj.ListBasePoint.Add(posBasePoint);
                    }
                }
                visionObj.ListBasePoint[positionIndex] = temp;
            }
        }

        /// <summary>
        /// 读取当前jt
        /// </summary>
        /// <returns></returns>
        public bool ReadCurJoint(ref M_JPos curPos, int curIndex = 0)
        {
            // Both steps run even if the first fails: curPos is left unchanged when the joint read
            // fails, and the camera point goes into the current slot's ListVisionPoint[curIndex].
            // False if either step failed.
            bool isSuccess = true;
            M_JPos robotAxisPosCheck = new M_JPos();
            if (!MController.GetInstance().GetPosition().GetCurJPos(ref robotAxisPosCheck))
            {
                Logger.PrintError(DTOTools.GTR("获取机器人点失败！"));
                isSuccess = false;
            }
            else
            {
                curPos = robotAxisPosCheck;
            }
            if (GetCameraPoints(curIndex) != 0)
            {
                Logger.PrintError(DTOTools.GTR("获取视觉点失败！"));
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取标定点
        /// </summary>
        /// <returns></returns>
        public int GetCameraPoints(int curIndex)
        {
            try
            {
                // Return codes: 0 success, 1 separator or terminator empty, 2 trigger failure, bad
                // header, too few fields or any exception, 4 no data after polling.
                int nRetVal = 0;           
                //获取配置写入到控制器
                M_CAMERAPARA_T cameraInfo = GetCameraPara();
                // Checks the converted byte arrays of the snapshot; the check below repeats it on
                // the strings themselves.
                if (cameraInfo.u8Separator.Length == 0 || cameraInfo.u8Terminator.Length == 0)
                {
                    Logger.PrintMessage(DTOTools.GTR("请正确设置分隔符和结束符！"));
                    return 1;
                }
                // Separator and terminator must be non-empty before the camera is triggered; the
                // frame head may be empty. Otherwise code 1 is returned and nothing is sent.
                if (ReceiceData[1].Length == 0 || ReceiceData[2].Length == 0)
                {
                    Logger.PrintMessage(DTOTools.GTR("请正确设置分隔符和结束符！"));
                    return 1;
                }
                //发送触发信号          
                if (CameraTriggerType == TriggerType.NetWork)
                {
                    // A network trigger sends flag 1, an IO trigger pulses the output; any other
                    // trigger type sends nothing but still waits for data.
                    if (WriteVisionTestData(1) != 0)
                    {
                        return 2;
                    }
                }
                else if (CameraTriggerType == TriggerType.IO)
                {
                    if (VisionTrigCamera() == false)
                    {
                        return 2;
                    }
                }

                // Gives the camera 200 ms before the first poll.
                Thread.Sleep(200);
                //.等待视觉缓冲区保存拍照数据完毕
                int bResaveData = 2;
                int connectFlag = 2;
                int count = 0;
                // Each round sends flag 2 and reads the saved flag, about 100 ms per round. The
                // loop ends when the flag reads 0 or after 21 rounds, and reading continues even
                // after that timeout; send results are not checked.
                do
                {
                    WriteVisionTestData(2);
                    Thread.Sleep(50);
                    GetVisionDataSavedFlag(ref bResaveData, ref connectFlag);
                    Thread.Sleep(50);
                    count++;
                    if(count > 20)
                    {
                        break;
                    }
                } while (bResaveData != 0);

                //从缓冲区读取数据
                int dataLen = 0;
                count = 0;
                // Up to 21 reads 50 ms apart; when the 21st still returns an empty buffer, code 4
                // is returned.
                do
                {
                    cameraInfo.iVisualSendRcvFlag = 2;
                    ReadVisionTestData(ref cameraInfo);
                    dataLen = cameraInfo.u8DataBuffer.Length;
                    Thread.Sleep(50);
                    count++;
                    if(count > 20)
                    {
                        return 4;
                    }
                } while (dataLen == 0);
                if (cameraInfo.u8DataBuffer.Length == 0)
                {
                    return 2;
                }
                else
                {
                    // Convert.ToChar throws unless the string has one character, so separator and
                    // terminator must be single characters. Example with head T, separator comma,
                    // terminator semicolon: "T,100.5,200.25;" splits on ';' into "T,100.5,200.25"
                    // and "", then on ',' into T, 100.5, 200.25.
                    string strData = ConvertHelper.SbyteArrToString(cameraInfo.u8DataBuffer);

                    // 去掉消息末尾分隔符，将消息以分隔符作为标志分为两部分，第一部分包含帧头，第二部分为具体数据   帧头，分隔符 ，结束符
                    char data = Convert.ToChar(ReceiceData[2]);
                    string[] strData2 = strData.Split(data);

                    if (strData2 != null && strData2.Length > 0)
                    {
                        // 获取第二部分数据并以分隔符分割，否则重新获取 数据，帧头，分隔符 ，结束符
                        string[] strData1 = strData2[0].Split(Convert.ToChar(ReceiceData[1]));
                        if (strData1 != null && strData1.Length > 0)
                        {
                            // 处理帧头  忽略帧头为00的情况
                            var num = ConvertHelper.SbyteArrToString(cameraInfo.Headtcp).Length;
                            // The header is checked only when both the packed head and the stored
                            // head are non-empty; a first field that differs logs a message and
                            // returns 2.
                            if (num > 0 && Instance.ReceiceData[0] != "")
                            {
                                var num1 = strData1[0].Length;
                                var s2 = Instance.ReceiceData[0];
                                if (s2 != strData1[0])
                                {
                                    Logger.PrintMessage(DTOTools.GTR("等待中，未发现有效的视觉数据: 接收数据帧头不匹配"));
                                    return 2;
                                }
                            }

                            // 解析X,Y的值，去掉帧头部分
                            if (strData1 != null && strData1.Length > 1)
                            {
                                if (Instance.ReceiceData[0] == "")
                                {
                                    instance.GetVisionParameterObj().ListVisionPoint[curIndex][0] = Convert.ToDouble(strData1[0]);// 视觉点X 坐标
                                    instance.GetVisionParameterObj().ListVisionPoint[curIndex][1] = Convert.ToDouble(strData1[1]);// 视觉点Y 坐标
                                }
                                else
                                {
                                    instance.GetVisionParameterObj().ListVisionPoint[curIndex][0] = Convert.ToDouble(strData1[1]);// 视觉点X 坐标
                                    instance.GetVisionParameterObj().ListVisionPoint[curIndex][1] = Convert.ToDouble(strData1[2]);// 视觉点Y 坐标
                                }
                            }
                            else
                            {
                                return 2;
                            }
                        }
                        else
                        {
                            return 2;
                        }
                    }
                    else
                    {
                        return 2;
                    }
                }
                return nRetVal;
            }
            catch (Exception)
            {
                // Any exception during triggering, polling or parsing gives code 2.
                return 2;
            }
        }

        /// <summary>
        /// 读取视觉参数标志位
        /// </summary>
        /// <param name="bResaveData"></param>
        /// <param name="connectFlag"></param>
        public void GetVisionDataSavedFlag(ref int bResaveData, ref int connectFlag)
        {
            // The ref values change only when the reply is two ints, and the error code is
            // ignored; GetCameraPoints starts bResaveData at 2, so a failed read keeps its loop
            // going.
            string pathCode = GetVisionPathCode();
            object val = new object[] { bResaveData, connectFlag };
            var err = Command.GetData(pathCode, (uint)RI.VisionDataSavedFlag, ref val);
            var r = (int[])val;
            if (r != null && r.Length == 2)
            {
                bResaveData = r[0];
                connectFlag = r[1];
            }
        }
        #endregion

         #region 计算视觉误差

         /// <summary>
         /// 判断点是否超出轴极限
         /// </summary>
         public bool IsInAxisRange(M_JPos pos)
        {
            // Bounds are inclusive, and the first joint outside them logs its number from 1 (index
            // 0 gives J1) and returns false. AxisCount is evaluated on each loop test, so every
            // test queries the controller; the limit arrays must hold at least that many values.
            MController mController = MController.GetInstance();

            double[] axisP = mController.GetAxisPositiveLimit();
            double[] axisN = mController.GetAxisNegativeLimit();
            for (int i = 0; i < AxisCount; i++)
            {
                if (pos.JointData[i] < axisN[i] ||
                    pos.JointData[i] > axisP[i])
                {
                    Logger.PrintMessage(string.Format(DTOTools.GTR("J{0}轴超限"), i + 1));
                    return false;
                }
            }
            return true;
        }

         /// <summary>
         /// 置运动参数
         /// </summary>
         /// <param name="motionParam"></param>
         /// <returns></returns>
         public int SetMotionParam(M_MOTION_PARAM motionParam)
         {
             // Returns the controller's code unchanged.
             var val = motionParam;

             return Command.SetData(GetVisionPathCode(), (uint)RI.MotionParam, val);
         }

         /// <summary>
         /// 图片拍摄完成后机器人执行拍照动作
         /// </summary>
         /// <param name="posData"></param>
         /// <returns></returns>
         public int MoveToPoint(double[] posData)
         {
             // The current position is the template, so EPosData is kept and only JointData is
             // replaced; when disconnected MPosition gives a default position.
             M_JPos jTartgetPos = MPosition;
             jTartgetPos.JointData = posData;

             var val = new object();
             val = new object[]
             {
                (ushort)M_DirectMoveType.Movj,
                jTartgetPos
             };

             // Sent as a safe joint move on the controller path, not the vision path; a nonzero
             // code is passed to ErrorAnalyser and returned.
             var err = Command.SendCommand(
                Controller.PathCode,
                (uint)CI.MoveSafeJoint,
                val);
             if (err != 0)
                 ErrorAnalyser.Parse(Controller.PathCode, string.Format(DTOTools.GTR("执行 {0} 运动到点失败"), M_DirectMoveType.Movj));
             return err;
         }

         /// <summary>
         /// 获取是否在运动
         /// </summary>
         /// <returns></returns>
         public void GetInMotion(ref int state)
         {
             string pathCode = GetVisionPathCode();

             // state changes only when the read returns 0, so the caller's initial value is what
             // remains on failure.
             object val = state;
             var err = Command.GetData(pathCode, (uint)RI.VisionInMotion, ref val);
             if (err == 0)
                 state = (int)val;
         }

         /// <summary>
         /// 获取运动状态
         /// </summary>
         /// <returns></returns>
         public void GetDSPMotionState(ref short dspMotionState)
         {
             string pathCode = GetVisionPathCode();
             // As in GetInMotion, dspMotionState keeps the caller's value unless the read returns
             // 0.
             object val = dspMotionState;
             var err = Command.GetData(pathCode, (uint)RI.VisionDspMotionState, ref val);
             if (err == 0)
                 dspMotionState = (short)val;
         }

         /// <summary>
         /// 计算视觉误差路径
         /// </summary>
         /// <param name="pos"></param>
         /// <returns></returns>
         public void CalVision(M_AXIS_DBPARAM pos, ref M_AXIS_DBPARAM posOut)
         {
             string pathCode = GetVisionPathCode();
             object val = posOut;
             // pos goes out as the extra argument; posOut is replaced only when the request
             // returns 0.
             var err = Command.GetData(pathCode, (uint)RI.VisionCalError, ref val, pos);
             if (err == 0)
                 posOut = (M_AXIS_DBPARAM)val;
         }

         /// <summary>
         /// 获取用户坐标系参数
         /// </summary>
         /// <param name="userNo"></param>
         /// <param name="userparm"></param>
         /// <returns></returns>
         public void GetUserParameter(int userNo, ref M_AXIS_DBPARAM userparm)
         {
             string pathCode = GetVisionPathCode();
             object val = userparm;

             // userNo is passed as the index; userparm keeps its value unless the read returns 0.
             var err = Command.GetData(pathCode, (uint)RI.VisionUserParameter, ref val, userNo);
             if (err == 0)
                 userparm = (M_AXIS_DBPARAM)val;
         }

         /// <summary>
         /// 计算标定矩阵与误差参数
         /// </summary>
         /// <returns></returns>
         public int CalcErroParameter(int teachPointCount,
             List<double[]> listRobotPos,
             List<double[]> listBasePoint,
             List<double[]> listImagePos,
             double[] userPos,
            ref List<double[]> ListCalMatrix, ref double[] errorParameter, int type)
         {
             string pathCode = GetVisionPathCode();
             // Arguments are packed in this order: point count, robot points, base points, image
             // points, user frame, type.
             object[] val = new object[] { teachPointCount, listRobotPos, listBasePoint, listImagePos, userPos, type };

             object data = new object();

             var err = Command.GetData(pathCode, (uint)RI.VisionCalErrorParameter, ref data, val);
             // Any code other than -1 leads to unpacking; the outputs change only when the reply
             // holds exactly two items, matrix list and error values.
             if (err != -1)
             {
                 object[] vals = (object[])data;
                 if (vals.Length == 2)
                 {
                     ListCalMatrix = (List<double[]>)vals[0];  //标定矩阵
                     errorParameter = (double[])vals[1];       //标定参数
                 }
             }
             return err;
         }

         /// <summary>
         /// 满足连续测试条件
         /// </summary>
         public bool IsCanNextStep(ref bool isSave)
         {
             // The return value only reports the connection; isSave is only ever cleared, so the
             // caller must set it true first. Debugging, teach mode, lacking teach pendant control
             // authority, or user authority not above USER_CUSTOMER each clear it.
             if (Controller.IsConnected())
             {
                 //调试状态下
                 if (Controller.IsDebugging)
                 {
                     Logger.PrintTranslatedMessage("调试状态下，不允许进行该操作");
                     isSave = false;
                 }
                 //示教状态下不允许操作示教器
                 if (Controller.RunMode() == (int)MControllerSafeMode.Teach )
                 {
                     isSave = false;
                 }
                 //不是锁定设备拥有者
                 if (Controller.CtrlAuthority.Authority != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                 {
                     isSave = false;
                 }
                 if (Controller.CtrlAuthority.Authority != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                 {
                     isSave = false;
                 }
                 // Passes only when the user authority ranks above USER_CUSTOMER in the enum's
                 // order.
                 if (!(Controller.UserAuthority.Authority > MelraLia.M_EUSER_MODE.USER_CUSTOMER))
                 {
                     isSave = false;
                 }
                 return true;
             }
             else
             {
                 return false;
             }
         }


        /// <summary>
        /// 9点标定计算
        /// </summary>
        /// <returns> false 失败 true 成功</returns>
        public bool Cal9Points(MVisionCalibMode calibMode,
            List<double[]> inputPoints,
            double distance,
            ref List<double[]> outputPoints)
        {
            // Nine 6-value arrays are prepared for the call. A false return means the request
            // failed, a nonzero state that the computation failed; outputPoints is replaced only
            // when both succeed.
            int state = -1;
            var Outpoints = new double[9][];
            for (int i = 0; i < 9; i++)
            {
                var point = new double[6];
                Outpoints[i] = point;
            }

            var ret = MController.GetInstance().GetCalibrate().GetCalibRet_Calcu9Point(calibMode, inputPoints.ToArray(), distance, ref state, ref Outpoints);

            if (ret == false)
            {
                Logger.PrintMessage(DTOTools.GTR("计算9点通讯失败"));
                return false;
            }

            if (state != 0)
            {
                Logger.PrintTranslatedMessage("计算9点失败");
                return false;
            }

            outputPoints = Outpoints.ToList();
            return true;
        }

         /// <summary>
         /// 4轴雅达坐标系转换 从像素坐标转换到机器人坐标系
         /// 参数： 示教点数量，示教点，图像点，控制器获得的参数。
         /// </summary>
         /// <returns></returns>
         public bool CalcErrParameterFourAxis(CameraStyle cameraStyle,
             int basePointKind,
             List<double[]> robotPoints,
             List<double[]> robotBasePoints,
             List<double[]> imagePoints,
            ref int state, ref double[] ListCalMatrix, ref double[] errorParameter)
         {
             // True means the call completed, not that calibration succeeded: state carries the
             // result code, and the matrix and errors are set only when it is 0. errorParameter
             // needs at least eight slots: average X, Y, maximum X, Y, mm per pixel X, Y, tool
             // offset X, Y.
             var ListCalMatrixTemp = new double[9];
             var VisionErrParam = new MVisionErrParam();
             int ret = -1;
             bool isSucceed = MController.GetInstance().GetCalibrate().GetCalibRet_EyeHandCalibN((byte)cameraStyle,
                                                                (byte)basePointKind,
                                                                robotPoints.ToArray(),
                                                                robotBasePoints.ToArray(),
                                                                imagePoints.ToArray(),
                                                                ref ret,
                                                                ref ListCalMatrixTemp,
                                                                ref VisionErrParam);
             if (!isSucceed)
             {
                 Logger.PrintMessage(DTOTools.GTR("手眼标定通讯失败"));
                 return isSucceed;
             }
             state = ret;
             if (ret != 0)
             {
                 return isSucceed;
             }
             ListCalMatrix = ListCalMatrixTemp;//标定矩阵
             errorParameter[0] = VisionErrParam.XavgError;
             errorParameter[1] = VisionErrParam.YavgError;
             errorParameter[2] = VisionErrParam.XmaxError;
             errorParameter[3] = VisionErrParam.YmaxError;
             errorParameter[4] = VisionErrParam.XmmPerPixel;
             errorParameter[5] = VisionErrParam.YmmPerPixel;
             errorParameter[6] = VisionErrParam.ToolOffsetX;
             errorParameter[7] = VisionErrParam.ToolOffsetY;
             return isSucceed;
         }

         /// <summary>
         /// 6轴雅达坐标系转换 从像素坐标转换到机器人坐标系
         /// 参数： 示教点数量，示教点，图像点，控制器获得的参数。
         /// </summary>
         public bool CalcErrParameterSixAxis(CameraStyle cameraStyle,
             int basePointKind,
             M_WobjData wobjData,
             List<double[]> robotPoints,
             List<double[]> robotBasePoints,
             List<double[]> imagePoints,
            ref int state, ref double[] ListCalMatrix, ref double[] errorParameter)
         {
             var ListCalMatrixTemp = new double[9];
             var VisionErrParam = new MVisionErrParam();
             int ret = -1;
             // Same flow and output layout as the four-axis version, with the work object data
             // passed on to the calibration call.
             bool isSucceed = MController.GetInstance().GetCalibrate().GetCalibRet_EyeHandCalibN2((byte)cameraStyle,
                                                                                                  (byte)basePointKind,
                                                                                                  robotPoints.ToArray(),
                                                                                                  robotBasePoints.ToArray(),
                                                                                                  imagePoints.ToArray(),
                                                                                                  wobjData,
                                                                                                  ref ret,
                                                                                                  ref ListCalMatrixTemp,
                                                                                                  ref VisionErrParam);
             if (!isSucceed)
             {
                 Logger.PrintMessage(DTOTools.GTR("手眼标定通讯失败"));
                 return isSucceed;
             }
             state = ret;
             if (ret != 0)
             {
                 return isSucceed;
             }
             ListCalMatrix = ListCalMatrixTemp;//标定矩阵
             errorParameter[0] = VisionErrParam.XavgError;
             errorParameter[1] = VisionErrParam.YavgError;
             errorParameter[2] = VisionErrParam.XmaxError;
             errorParameter[3] = VisionErrParam.YmaxError;
             errorParameter[4] = VisionErrParam.XmmPerPixel;
             errorParameter[5] = VisionErrParam.YmmPerPixel;
             errorParameter[6] = VisionErrParam.ToolOffsetX;
             errorParameter[7] = VisionErrParam.ToolOffsetY;
             return isSucceed;
         }
         #endregion

     }
}
