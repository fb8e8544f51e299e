/*
 * Exposes one controller's conveyor-tracking configuration to the editing pages and moves it to
 * and from the controller. A single M_FollowCraftCfgIo holds one entry per belt in CoorCfgList.
 * CurBeltIndex picks the entry, and most properties read or write that entry through CurBeltPara,
 * so the index must be set before any page field is touched. Edited values stay in memory until a
 * WriteParaPage method sends a parameter step for the current belt, or until
 * WriteFollowCraftCfgToFile writes a local file and pushes it. ReadFollowCraftCfgFromFile fetches
 * the file with retries and loads it into the same object, and the teach helpers capture robot
 * position and encoder counts in the belt's frame.
 */
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System.Data;
using System.Threading;
using System.Text;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 跟随工艺(传送带功能)
    /// </summary>
    public class CraftFollow
    {
        /// <summary>
        /// Supplies the PathCode that addresses every Command.GetData/SetData call here, and is
        /// used for the connection, authority and debugging checks.
        /// </summary>
        Controller _controller;
        /// <summary>
        /// Working copy of every belt's configuration. It is created and initialized in the
        /// constructor and never reassigned. ReadFollowCraftCfgFromFile loads new data into it with
        /// From, so any reference obtained through FollowCfgIo stays current after a reload.
        /// </summary>
        M_FollowCraftCfgIo _followCraftCfgIo;
        /// <summary>
        /// Looked up from RobotController by this controller's PathCode when the instance is built.
        /// </summary>
        DataSerManage _dataSvrManage;

        /// <summary>
        /// IO操作错误信息
        /// </summary>
        public Dictionary<int, string> ImportErrInfoDict = new Dictionary<int, string>()
        {
            {1 , DTOTools.GTR("参数错误")},
            {2 , DTOTools.GTR("读取文件失败")},
            {12, DTOTools.GTR("跟随工艺文件版本不匹配（不兼容）")},
            {8 , DTOTools.GTR("数据校验不通过")},
            {13, DTOTools.GTR("文件格式不兼容")},
            {16, DTOTools.GTR("跟随工艺文件版本不匹配（兼容）")},
        };

        /// <summary>
        /// 控制器中是否存在文件
        /// </summary>
        public bool _isControllerExistFile = true;

        /// <summary>
        /// 当前传送带序列号(在传送带列表中的index)
        /// </summary>
        private short _curBeltIndex = 0;

        /// <summary>
        /// 有效值：Ture/False，判断当前界面的某些代码区域被线程环绕中是否重复运行代码的标识符
        /// </summary>
        private bool _isCfgReading = false;
        /// <summary>
        /// The values double as the short keys of BeltTypeDict, which adds -1 for a type it does
        /// not recognise. CalculateCircleCnvBeltOffsetPoint sends Circle as the belt type.
        /// </summary>
        public enum BeltTypes
        {
            Linear = 0,
            Circle = 1
        }

        /// <summary>
        /// Unknow (-1) matches the -1 key of DetectTypeDict; the other values are cast to short to
        /// look up their display names.
        /// </summary>
        public enum DetectTypes
        {
            Unknow = -1,
            Vision = 0,
            Sensor = 1,
            VisionAndSensor = 2,
            VisionAndCmd = 3
        }

        /// <summary>
        /// Passed as TriggerPos to GetBeltPos. CurBeltPos asks only for the current encoder count.
        /// SensorTriggerBeltPos also makes GetBeltPos check the trigger count the controller
        /// returns with the position.
        /// </summary>
        public enum GetBeltPositionMethod
        {
            CurBeltPos = 0,
            SensorTriggerBeltPos = 1
        }

        /// <summary>
        /// Static display names keyed by belt type value, shared by all instances; look up with
        /// (short)BeltTypes.X, or -1 for unknown.
        /// </summary>
        public static Dictionary<short, string> BeltTypeDict = new Dictionary<short, string>()
        {
            {-1,DTOTools.GTR("未知")},
            {(short)BeltTypes.Linear, DTOTools.GTR("直线型")},
            {(short)BeltTypes.Circle, DTOTools.GTR("圆盘型")}
        };

        /// <summary>
        /// Static display names for the detect modes, keyed the same way as BeltTypeDict.
        /// </summary>
        public static Dictionary<short, string> DetectTypeDict = new Dictionary<short, string>()
        {
            {-1, DTOTools.GTR("未知")},
            {(short)DetectTypes.Vision, DTOTools.GTR("视觉")},
            {(short)DetectTypes.Sensor, DTOTools.GTR("传感器")},
            {(short)DetectTypes.VisionAndSensor, DTOTools.GTR("视觉+传感器")},
            {(short)DetectTypes.VisionAndCmd, DTOTools.GTR("视觉+指令")}
        };

        /// <summary>
        /// 用于切换页获取传送带数据
        /// </summary>
        public enum SaveParameterStep
        {
            /// <summary>
            /// Each value is the funcIndex that WriteCnvorParamBy sends with CNVOR_PARA for the
            /// current belt. Several WriteParaPage methods share one value: the three boundary
            /// writers all send SaveBasePara's neighbour SaveBoundaryPara (4), and the three
            /// camera/sensor writers all send 5.
            /// </summary>
            SaveMainPagePara = 0,
            SaveBasePara = 1,
            SaveEncoderPara = 2,
            SaveObjCaliPara = 3,
            SaveBoundaryPara = 4,
            SaveCameraAndSensorPara = 5,
            SaveCalibResult= 6,
            SaveVisionOTMPara = 7
        }
        /// <summary>
        /// 视觉一拖多从控在线状态
        /// </summary>
        public enum ConnStates
        {
            Disconnected = 0,
            Connected = 1,
            ConnectedAgain = 2
        }
        /// <summary>
        /// 是否通过IO读取IP、通讯端口：主控
        /// </summary>
        public enum ReadIpTypes
        {
            ReadMaster = 0,
            ReadSlave = 1
        }
        /// <summary>
        /// 视觉一拖多设备类型
        /// </summary>
        public enum DeviceTypes
        {
            /// <summary>
            /// IsConfigEtherCatSlave compares DeviceType with Slave (2) to decide whether the
            /// EtherCAT check applies.
            /// </summary>
            Master = 1,
            Slave = 2
        }

        /// <summary>
        /// 视觉相机信息也即图片的类型
        /// </summary>
        public enum CameraDataTypeEnum
        {
            Robot = 0,
            Pixel = 1
        }

        /// <summary>
        /// 输出跟随工艺参数使能状态
        /// </summary>
        public enum VaildStates
        {
            /// <summary>
            /// IsVaild compares u8State with Vaild. Its setter uses Convert.ToByte on a bool, which
            /// gives 1 for true and 0 for false, the same numbers as these two members.
            /// </summary>
            InVaild = 0,
            Vaild = 1
        }

        public enum CameraCommunicateFlag
        {
            /// <summary>
            /// Placed in SendRcvFlag by ImmediatelyGetVisionPoints, in the order GetConnectStatus,
            /// Send, then Receive. VisionSendRcvFlag falls back to 1, which is Send.
            /// </summary>
            Send = 1,
            Receive = 2,
            Close = 3,
            Open = 5,
            GetConnectStatus = 6,
        }

        public enum CameraConnectState
        {
            Break = 0,
            Connect = 1
        }

        /// <summary>
        /// Initialize runs before anything else, because every belt property indexes CoorCfgList on
        /// this object. The data service manager is fetched once, here, for this controller's
        /// PathCode.
        /// </summary>
        public CraftFollow(Controller controller)
        {
            _controller = controller;
            _followCraftCfgIo = new M_FollowCraftCfgIo();
            _followCraftCfgIo.Initialize();
            _dataSvrManage = RobotController.GetDataSvrManage(_controller.PathCode);

        }

        public M_FollowCraftCfgIo FollowCfgIo
        {
            get   //读取  只读
            {
                return _followCraftCfgIo;
            }
        }

        #region 基本
        /// <summary>
        /// Index of the belt being edited. The setter silently ignores values outside 0..15, so
        /// setting 16 or -1 leaves the previous index in place. Since the field starts at 0,
        /// CurBeltPara always indexes CoorCfgList with a value from 0 to 15.
        /// </summary>
        public short CurBeltIndex
        {
            get { return _curBeltIndex; }
            set
            {
                if (!IsValidBeltIndex(value)) return;
                _curBeltIndex = value;
            }
        }
        /// <summary>
        /// 当前编辑传送带参数
        /// </summary>
        M_ConvCoorCfg CurBeltPara { get { return _followCraftCfgIo.CoorCfgList[CurBeltIndex]; } }

        public StepPages CurStepPage { get; set; }

        /// <summary>
        /// 跟随类型
        /// </summary>
        public short BeltType
        {
            // Reads the belt type from the current belt's basic parameters; the value is one of
            // the BeltTypes numbers or -1.
            get { return CurBeltPara.BasicPara.BeltType; }
            set
            {
                if (!IsValidBeltIndex(value)) return;
                CurBeltPara.BasicPara.BeltType = value;
            }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public short CoordNum
        {
            get { return CurBeltPara.BasicPara.WobjCoorId; }
            set
            {
                if (!IsValidBeltIndex(value)) return;
                CurBeltPara.BasicPara.WobjCoorId = value;
            }
        }

        /// <summary>
        /// 编码器序号
        /// </summary>
        public short EncoderNum
        {
            get { return CurBeltPara.BasicPara.EncoderId; }
            set
            {
                if (!IsValidBeltIndex(value)) return;
                CurBeltPara.BasicPara.EncoderId = value;
            }
        }
        /// <summary>
        /// 跟随边界方式
        /// </summary>
        public short DetectType
        {
            // Unlike the neighbouring setters, no check runs here, and any short is stored as
            // given; DetectTypeDict lists the values it can name.
            get { return CurBeltPara.BasicPara.DetectType; }
            set { CurBeltPara.BasicPara.DetectType = value; }
        }

        /// <summary>
        /// 抓取点坐标相对于传送带工件坐标的偏移量
        /// </summary>
        public double[] CatchPosOffSet
        {
            // Builds a new six-element array in X, Y, Z, A, B, C order on every read. Changing an
            // element of the returned array does not change the configuration; the whole array
            // must be assigned back through the setter.
            get
            {
                double[] offset = new double[6];
                offset[0] = CurBeltPara.CapPosCompPara.dX;
                offset[1] = CurBeltPara.CapPosCompPara.dY;
                offset[2] = CurBeltPara.CapPosCompPara.dZ;
                offset[3] = CurBeltPara.CapPosCompPara.dA;
                offset[4] = CurBeltPara.CapPosCompPara.dB;
                offset[5] = CurBeltPara.CapPosCompPara.dC;
                return offset;
            }
            set
            {
                // An array of any length other than six is ignored without an error, and the
                // stored offset stays as it was.
                if (value.Length != 6) return;
                CurBeltPara.CapPosCompPara.dX = value[0];
                CurBeltPara.CapPosCompPara.dY = value[1];
                CurBeltPara.CapPosCompPara.dZ = value[2];
                CurBeltPara.CapPosCompPara.dA = value[3];
                CurBeltPara.CapPosCompPara.dB = value[4];
                CurBeltPara.CapPosCompPara.dC = value[5];
            }
        }


        /// <summary>
        /// Accepts 0 through 15 inclusive: 15 passes, while 16 and -1 fail. Getters use it to
        /// return a fallback value, and setters use it to skip the write.
        /// </summary>
        private bool IsValidBeltIndex(short beltIndex)
        {
            if (beltIndex < 0 || beltIndex >= 16) return false;
            return true;
        }

        /// <summary>
        /// Addresses any belt directly rather than CurBeltIndex. No range check runs, so an index
        /// past the end of CoorCfgList throws IndexOutOfRangeException from the array access.
        /// </summary>
        public void SetBeltEnable(short beltIndex, bool enable)
        {
            _followCraftCfgIo.CoorCfgList[beltIndex].IsEnable = enable;
        }

        /// <summary>
        /// Reads the enable flag of the belt at beltIndex; this is independent of the belt
        /// currently being edited.
        /// </summary>
        public bool GetBeltEnable(short beltIndex)
        {
            return _followCraftCfgIo.CoorCfgList[beltIndex].IsEnable;
        }

        /// <summary>
        /// Same direct addressing as SetBeltEnable, but with an int index, for the monitor flag.
        /// </summary>
        public void SetBeltMonitor(int beltIndex, bool isMonitor)
        {
            _followCraftCfgIo.CoorCfgList[beltIndex].IsMonitor = isMonitor;
        }
        public bool GetBeltMonitor(int beltIndex)
        {
            return _followCraftCfgIo.CoorCfgList[beltIndex].IsMonitor;
        }
        #endregion



        #region 编码器
        /// <summary>
        /// 编码器换算系数（一个脉冲对应的毫米数）
        /// </summary>
        public double EncoderRatio
        {
            get
            {
                // Returns a ratio of 1 as the fallback when the index is invalid, so a caller that
                // multiplies by it gets the value unchanged.
                if (!IsValidBeltIndex(CurBeltIndex)) return 1;
                return CurBeltPara.EncoderPara.EncoderResolutionRatio;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.EncoderPara.EncoderResolutionRatio = value;
            }
        }

        /// <summary>
        /// 是否启用编码器滤波
        /// </summary>
        public bool EncoderFilt
        {
            get
            {
                // Falls back to false, so filtering reads as disabled when the index is invalid.
                if (!IsValidBeltIndex(CurBeltIndex)) return false;
                return CurBeltPara.EncoderPara.EncoderFilt;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.EncoderPara.EncoderFilt = value;
            }
        }
        /// <summary>
        /// 示教点1统一为机器人坐标, 取自机器人当前位置
        /// </summary>
        public double[] EncoderPoint1
        {
            get
            {
                // Returns a fresh three-element copy of teach point 1 (X, Y, Z). Teach point 1 is
                // stored in Points[0].
                double[] ret = new double[3];
                ret[0] = CurBeltPara.EncoderPara.Points[0].RobotX;
                ret[1] = CurBeltPara.EncoderPara.Points[0].RobotY;
                ret[2] = CurBeltPara.EncoderPara.Points[0].RobotZ;
                return ret;
            }
            set
            {
                // Needs at least three elements; anything beyond index 2 is ignored, and a shorter
                // array throws when it is indexed.
                CurBeltPara.EncoderPara.Points[0].RobotX = value[0];
                CurBeltPara.EncoderPara.Points[0].RobotY = value[1];
                CurBeltPara.EncoderPara.Points[0].RobotZ = value[2];
            }
        }

        /// <summary>
        /// 示教点1对应的编码器位置, 取自机器人当前工件坐标系
        /// </summary>
        public long EncoderPosForPoint1
        {
            get
            {
                // The encoder count recorded with Points[0]. GetConveyorPos yields both the
                // position and the count that fill this pair.
                return CurBeltPara.EncoderPara.Points[0].EncoderPos;
            }
            set
            {
                CurBeltPara.EncoderPara.Points[0].EncoderPos = value;
            }
        }

        /// <summary>
        /// 示教点2统一为机器人坐标, 取自机器人当前位置
        /// </summary>
        public double[] EncoderPoint2
        {
            get
            {
                // Same as EncoderPoint1, but for Points[1].
                double[] ret = new double[3];
                ret[0] = CurBeltPara.EncoderPara.Points[1].RobotX;
                ret[1] = CurBeltPara.EncoderPara.Points[1].RobotY;
                ret[2] = CurBeltPara.EncoderPara.Points[1].RobotZ;
                return ret;
            }
            set
            {
                CurBeltPara.EncoderPara.Points[1].RobotX = value[0];
                CurBeltPara.EncoderPara.Points[1].RobotY = value[1];
                CurBeltPara.EncoderPara.Points[1].RobotZ = value[2];
            }
        }

        /// <summary>
        /// 示教点2对应的编码器位置, 取自机器人当前工件坐标系
        /// </summary>
        public long EncoderPosForPoint2
        {
            get
            {
                // The encoder count recorded with Points[1], paired with EncoderPoint2.
                return CurBeltPara.EncoderPara.Points[1].EncoderPos;
            }
            set
            {
                CurBeltPara.EncoderPara.Points[1].EncoderPos = value;
            }
        }

        /// <summary>
        /// 用于编码器向导临时保存系数
        /// </summary>
        public double EncoderRatioPageTemp { get; set; }
        #endregion



        #region 物体高度设置
        /// <summary>
        /// 抓取高度设置
        /// </summary>
        public double[] CatchHeightList
        {
            get
            {
                // Falls back to a new zero-filled array of 16 heights when the index is invalid.
                // Writes to that fallback array go nowhere.
                if (!IsValidBeltIndex(CurBeltIndex)) return new double[16];
                return CurBeltPara.ObjCaliPara.HightList;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.ObjCaliPara.HightList = value;
            }
        }
        /// <summary>
        /// Returns the Z of the robot's current position in the belt's workpiece frame (see
        /// GetCurUsrPos). It returns 0 when the read fails, which a caller cannot tell apart from a
        /// real height of 0.
        /// </summary>
        public double GetCurPosToCatchHeight()
        {
            M_RobPos pos = new M_RobPos();
            if (GetCurUsrPos(ref pos)) return pos.RPosData[2];
            return 0;
        }

        #endregion



        #region 边界设置
        //普通工件示教类型
        /// <summary>
        /// 工件边界类型(直线型或圆盘型)
        /// </summary>
        public int BoundaryType
        {
            get
            {
                // Falls back to 0 when the index is invalid.
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.BoundaryPara.BoundaryType;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.BoundaryType = value;
                _followCraftCfgIo.CoorCfgList[CurBeltIndex].BoundaryPara.BoundaryType = value;
            }
        }


        /// <summary>
        /// 工作区域上边界(无效值，通过SetCurPosToUpEdge()更新，值根据边界形式不同分别为(x|a))
        /// </summary>
        public double OrdinaryBoundaryUpEdge
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                // Holds X for a linear belt or an angle in degrees for a circular one, depending
                // on how SetCurPosToUpEdge was called.
                return CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.WorkUpBoundary;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.WorkUpBoundary = value;
            }
        }

        /// <summary>
        /// Passes the boundary field by ref, so SetCurPosToEdge writes the captured value straight
        /// into the current belt's configuration. isLineType picks X (true) or the polar angle
        /// (false).
        /// </summary>
        public void SetCurPosToUpEdge(bool isLineType = true)
        {
            SetCurPosToEdge(ref CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.WorkUpBoundary, isLineType);
        }

        /// <summary>
        /// 工作区域下边界(无效值，通过SetCurPosToDownEdge()更新，值根据边界形式不同分别为(x|a))
        /// </summary>
        public double OrdinaryBoundaryDownEdge
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                // Holds X for a linear belt or an angle in degrees for a circular one, depending
                // on how SetCurPosToDownEdge was called.
                return CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.WorkDownBoundary;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.WorkDownBoundary = value;
            }
        }

        public void SetCurPosToDownEdge(bool isLineType = true)
        {
            // Works the same way as SetCurPosToUpEdge, but targets the lower work boundary field.
            SetCurPosToEdge(ref CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.WorkDownBoundary, isLineType);
        }

        /// <summary>
        /// 工作区域结束边界(无效值，通过SetCurPosToAcptEdge()更新，值根据边界形式不同分别为(x|a))
        /// </summary>
        public double OrdinaryBoundaryAcptEdge
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                // Backed by PickDownBoundary, the same field that SetCurPosToAcptEdge fills.
                return CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.PickDownBoundary;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.PickDownBoundary = value;
            }
        }

        public void SetCurPosToAcptEdge(bool isLineType = true)
        {
            // Captures the current position into PickDownBoundary, with the same X-or-angle choice
            // as the other edges.
            SetCurPosToEdge(ref CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.PickDownBoundary, isLineType);
        }


        /// <summary>
        /// 停线长(只对直线型)
        /// </summary>
        public double OrdinaryBoundaryStopLength
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                // Stop length of the ordinary boundary. It is stored for any belt type; no check
                // against the belt type runs here.
                return CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.StopLen;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.OrdinaryBoundaryPara.StopLen = value;
            }
        }

        //斜线型边界示教类型
        public void SetCurPosToTiltBoundary(int index)
        {
            // Index 1 and 2 store the two points of the upper work edge, and 3 and 4 store the two
            // points of the lower edge. Any other index stores nothing. Only X and Y of the
            // current position are kept. When the position read fails, nothing changes.
            M_RobPos pos = new M_RobPos();
            if (GetCurUsrPos(ref pos))
            {
                double x = pos.RPosData[0];
                double y = pos.RPosData[1];
                switch (index)
                {
                    case 1:
                        TiltBoundaryWorkUpEdgeP1 = new double[] { x, y };
                        break;
                    case 2:
                        TiltBoundaryWorkUpEdgeP2 = new double[] { x, y };
                        break;
                    case 3:
                        TiltBoundaryWorkDownEdgeP3 = new double[] { x, y };
                        break;
                    case 4:
                        TiltBoundaryWorkDownEdgeP4 = new double[] { x, y };
                        break;
                    default:
                        break;
                }
            }
        }
        //工作区上边界两个点
        public double[] TiltBoundaryWorkUpEdgeP1
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return new double[2];
                // Returns a fresh {X, Y} copy, or {0, 0} when the index is invalid.
                return new double[] { CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkUpBoundaryP1.X, CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkUpBoundaryP1.Y };
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                // Needs at least two elements; the first is stored as X and the second as Y.
                CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkUpBoundaryP1.X = value[0];
                CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkUpBoundaryP1.Y = value[1];
            }
        }
        public double[] TiltBoundaryWorkUpEdgeP2
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return new double[2];
                // Returns a fresh {X, Y} copy of the second upper-edge point, or {0, 0} when the
                // index is invalid.
                return new double[] { CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkUpBoundaryP2.X, CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkUpBoundaryP2.Y };
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkUpBoundaryP2.X = value[0];
                CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkUpBoundaryP2.Y = value[1];
            }
        }
        //工作区下边界两个点
        public double[] TiltBoundaryWorkDownEdgeP3
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return new double[2];
                // Returns a fresh {X, Y} copy of the first lower-edge point (P3).
                // SetCurPosToTiltBoundaryP5 reads this point as one end of its reference line.
                return new double[] { CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP3.X, CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP3.Y };
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP3.X = value[0];
                CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP3.Y = value[1];
            }
        }
        public double[] TiltBoundaryWorkDownEdgeP4
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return new double[2];
                // Returns a fresh {X, Y} copy of P4, the other end of the line that
                // SetCurPosToTiltBoundaryP5 uses.
                return new double[] { CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP4.X, CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP4.Y };
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP4.X = value[0];
                CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP4.Y = value[1];
            }
        }
        //接收区边界
        public double TiltBoundaryAcptEdge
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                // Holds the signed X distance that SetCurPosToTiltBoundaryP5 computes between the
                // P3–P4 line and the taught point.
                return CurBeltPara.BoundaryPara.TiltBoundaryPara.PickDownBoundary;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.TiltBoundaryPara.PickDownBoundary = value;
            }
        }
        /// <summary>
        /// 示教接收区边界点
        /// </summary>
        public void SetCurPosToTiltBoundaryP5()
        {
            // Computes the acceptance edge as a horizontal distance from the lower tilt edge (the
            // line through P3 and P4) to the robot's current X. P3 and P4 must therefore be taught
            // first. When the position read fails, nothing is written.
            M_RobPos pos = new M_RobPos();
            if (GetCurUsrPos(ref pos))
            {
                double x = pos.RPosData[0];
                double y = pos.RPosData[1];
                //运行直线方程：点斜式：Y-Y1=(X-X1)*??      ??为斜率k=（y2-y1）/（x2-x1）
                M_BoundaryPoint p1 = CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP3;
                M_BoundaryPoint p2 = CurBeltPara.BoundaryPara.TiltBoundaryPara.WorkDownBoundaryP4;
                // When P3 and P4 share the same X, the line is vertical and has no finite slope,
                // so the distance is simply P3.X minus the robot's X.
                if (p1.X.Equals(p2.X))
                {
                    TiltBoundaryAcptEdge = p1.X - x;
                }
                else
                {
                    // k is the slope of the line through P3 and P4. For example, P3 = (0, 0) and
                    // P4 = (10, 20) give k = 2.
                    double k = (p2.Y - p1.Y) / (p2.X - p1.X);
                    // Solves the point-slope line equation for X at the robot's Y. With k = 2, P3
                    // = (0, 0) and a robot Y of 10, this gives rX = 10 / 2 + 0 = 5.
                    double rX = (y - p1.Y) / k + p1.X;
                    // The result is positive when the line lies to the right of the robot in X.
                    // Continuing the example with a robot X of 3, the edge is 5 - 3 = 2.
                    TiltBoundaryAcptEdge = rX - x;
                }
            }
        }
        /// <summary>
        /// 停线长(只对直线型)
        /// </summary>
        public double TiltBoundaryStopLength
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                // Stop length stored in the tilt boundary parameters, kept separately from
                // OrdinaryBoundaryStopLength.
                return CurBeltPara.BoundaryPara.TiltBoundaryPara.StopLen;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.BoundaryPara.TiltBoundaryPara.StopLen = value;
            }
        }


        #endregion



        #region 检测和相机
        /// <summary>
        /// 相机触发DO编号
        /// </summary>
        public short CameraTriggerDoNum
        {
            get
            {
                // Falls back to -1 rather than 0 when the index is invalid.
                if (!IsValidBeltIndex(CurBeltIndex)) return -1;
                return CurBeltPara.DetectPara.VisionPara.CameraBasicPara.TriggerDoId;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.CameraBasicPara.TriggerDoId = value;
            }
        }
        /// <summary>
        /// 相机的触发方式(有电平触发和脉冲触发两种方式)
        /// </summary>
        public short CameraTriggerEdge
        {
            get
            {
                // Falls back to -1 when the index is invalid, the same as CameraTriggerDoNum.
                if (!IsValidBeltIndex(CurBeltIndex)) return -1;
                return CurBeltPara.DetectPara.VisionPara.CameraBasicPara.TriggerEdge;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.CameraBasicPara.TriggerEdge = value;
            }
        }
        /// <summary>
        /// 相机拍照距离
        /// </summary>
        public double CameraShotDist
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                // Falls back to 0 when the index is invalid.
                return CurBeltPara.DetectPara.VisionPara.CameraBasicPara.ShotDist;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.CameraBasicPara.ShotDist = value;
            }
        }
        /// <summary>
        /// 视觉延时距离
        /// </summary>
        public double CameraDelayDist
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.DetectPara.VisionPara.CameraBasicPara.DelayDist;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.CameraBasicPara.DelayDist = value;
            }
        }
        /// <summary>
        /// 重复检测距离
        /// </summary>
        public double CameraRepDetectDist
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.DetectPara.VisionPara.CameraBasicPara.RepDetectDist;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.CameraBasicPara.RepDetectDist = value;
            }
        }
        /// <summary>
        /// 相机数据格式
        /// </summary>
        public int CameraDataType
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.DetectPara.VisionPara.CameraBasicPara.DataType;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                // The int value is narrowed to short when stored. CameraDataTypeEnum lists 0
                // (Robot) and 1 (Pixel).
                CurBeltPara.DetectPara.VisionPara.CameraBasicPara.DataType = (short)value;
            }
        }
        /// <summary>
        /// 相机IO保持时间
        /// </summary>
        public double IOHoldTime
        {
            get
            {
                // Falls back to 20 rather than 0 when the index is invalid.
                if (!IsValidBeltIndex(CurBeltIndex)) return 20;
                return CurBeltPara.DetectPara.VisionPara.CameraBasicPara.IOHoldTime;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.CameraBasicPara.IOHoldTime = value;
            }
        }




        /// <summary>
        /// 视觉标定点集合 
        /// </summary>
        public M_CaliPoint[] VisionPoints
        {
            get
            {
                // No index guard runs here; the stored array is returned as it stands.
                return CurBeltPara.DetectPara.VisionPara.VisionPoints;
            }
            set
            {
                CurBeltPara.DetectPara.VisionPara.VisionPoints = value;
            }
        }

        /// <summary>
        /// 获取视觉标定点时的编码器位置
        /// </summary>
        public long BeltPosForVision
        {
            get
            {
                // The encoder count that goes with the VisionPoints set; it has no fallback.
                return CurBeltPara.DetectPara.VisionPara.BeltPosForVision;
            }
            set
            {
                CurBeltPara.DetectPara.VisionPara.BeltPosForVision = value;
            }
        }
        /// <summary>
        /// 机器人标定点坐标(X,Y)
        /// </summary>
        public double[,] RobotPoints
        {
            get
            {
                // Copies the nine stored robot calibration points into a new 9×2 array, with X in
                // column 0 and Y in column 1.
                double[,] ret = new double[9, 2];
                for (int i = 0; i < 9; i++)
                {
                    ret[i, 0] = CurBeltPara.DetectPara.VisionPara.RobotPoints[i].X;
                    ret[i, 1] = CurBeltPara.DetectPara.VisionPara.RobotPoints[i].Y;
                }
                return ret;
            }
            set
            {
                // Array.Length counts every element of a rectangular array, so a 9×2 array passes
                // with 18; any other total is ignored without an error.
                if (value.Length != (2 * 9)) return;
                for (int i = 0; i < 9; i++)
                {
                    CurBeltPara.DetectPara.VisionPara.RobotPoints[i].X = value[i, 0];
                    CurBeltPara.DetectPara.VisionPara.RobotPoints[i].Y = value[i, 1];
                }
            }
        }

        /// <summary>
        /// 获取示教点时的编码器位置
        /// </summary>
        public long BeltPosForTeach
        {
            get
            {
                // The encoder count that goes with the teach point; it has no fallback.
                return CurBeltPara.DetectPara.VisionPara.BeltPosForTeach;
            }
            set
            {
                CurBeltPara.DetectPara.VisionPara.BeltPosForTeach = value;
            }
        }
        /// <summary>
        /// 当前示教点是否有编码器补偿
        /// </summary>
        public bool HasOffsetForTeach
        {
            get
            {
                return CurBeltPara.DetectPara.VisionPara.HasOffsetForTeach;
            }
            set
            {
                CurBeltPara.DetectPara.VisionPara.HasOffsetForTeach = value;
            }
        }
        /// <summary>
        /// 编码器补偿距离(进入物体坐标系前的坐标减去此值等于进入物体坐标系后的坐标)
        /// </summary>
        public double BeltOffsetDistForTeach
        {
            get
            {
                // Backed by BeltPosOffsetDisForTeach and paired with HasOffsetForTeach.
                return CurBeltPara.DetectPara.VisionPara.BeltPosOffsetDisForTeach;
            }
            set
            {
                CurBeltPara.DetectPara.VisionPara.BeltPosOffsetDisForTeach = value;
            }
        }

        /// <summary>
        /// 视觉标定矩阵
        /// </summary>
        public double[] VisionCaliMat
        {
            get { return CurBeltPara.DetectPara.VisionPara.CaliMat; }
            set
            {
                // Only a 16-element array is stored; any other length is ignored without an error.
                if (value.Length != 16) return;
                CurBeltPara.DetectPara.VisionPara.CaliMat = value;
            }
        }
        /// <summary>
        /// 视觉标定误差
        /// </summary>
        public double[] VisionCaliErr
        {
            get { return CurBeltPara.DetectPara.VisionPara.CaliErr; }
            set
            {
                // Only an 8-element array is stored; any other length is ignored without an error.
                if (value.Length != 8) return;
                CurBeltPara.DetectPara.VisionPara.CaliErr = value;
            }
        }


        // 传感器
        /// <summary>
        /// 触发传感器DI号(例30003-->3DI模块上第三个DI)
        /// </summary>
        public short SensorTriggerDiId
        {
            get
            {
                // Falls back to 0 when the index is invalid.
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.DetectPara.SensorPara.TriggerDiId;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.SensorPara.TriggerDiId = value;
            }
        }

        /// <summary>
        /// 传感器输入的触发方式
        /// </summary>
        public short SensorTriggerEdge
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.DetectPara.SensorPara.TriggerEdge;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.SensorPara.TriggerEdge = value;
            }
        }
        /// <summary>
        /// 传感器物体编号
        /// </summary>
        public short SensorObjId
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.DetectPara.SensorPara.ObjId;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.SensorPara.ObjId = value;
            }
        }
        /// <summary>
        /// 传感器重复剔除距离
        /// </summary>
        public double SensorRepRejectDist
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.DetectPara.SensorPara.RepRejectDist;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.SensorPara.RepRejectDist = value;
            }
        }
        /// <summary>
        /// 传感器示教点
        /// </summary>
        public double[] SensorTeachPos
        {
            get
            {
                // The third element is the angle A, not Z; the layout is X, Y, A, taken from
                // TeachPos.
                double[] ret = new double[3];
                ret[0] = CurBeltPara.DetectPara.SensorPara.TeachPos.X;
                ret[1] = CurBeltPara.DetectPara.SensorPara.TeachPos.Y;
                ret[2] = CurBeltPara.DetectPara.SensorPara.TeachPos.A;
                return ret;
            }
            set
            {
                CurBeltPara.DetectPara.SensorPara.TeachPos.X = value[0];
                CurBeltPara.DetectPara.SensorPara.TeachPos.Y = value[1];
                CurBeltPara.DetectPara.SensorPara.TeachPos.A = value[2];
            }
        }

        /// <summary>
        /// 传感器标定点
        /// </summary>
        public double[] SensorCaliPos
        {
            get
            {
                double[] ret = new double[3];
                // Uses the same X, Y, A layout as SensorTeachPos, but taken from DetectPos.
                ret[0] = CurBeltPara.DetectPara.SensorPara.DetectPos.X;
                ret[1] = CurBeltPara.DetectPara.SensorPara.DetectPos.Y;
                ret[2] = CurBeltPara.DetectPara.SensorPara.DetectPos.A;
                return ret;
            }
            set
            {
                // Needs at least three elements, stored as X, Y, A.
                CurBeltPara.DetectPara.SensorPara.DetectPos.X = value[0];
                CurBeltPara.DetectPara.SensorPara.DetectPos.Y = value[1];
                CurBeltPara.DetectPara.SensorPara.DetectPos.A = value[2];
            }
        }



        #endregion
        #region 视觉连接设置
        public M_VisionConnectCfg VisionConnectPara
        {
            get
            {
                // Falls back to a newly constructed default object when the index is invalid, so
                // edits made to it are lost.
                if (!IsValidBeltIndex(CurBeltIndex)) return new M_VisionConnectCfg();
                return CurBeltPara.DetectPara.VisionPara.VisionConnectPara;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.VisionConnectPara = value;
            }

        }
        public string VisionIPAddr
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return "192.168.0.1";
                // Converts the whole fixed-size char buffer, so the string keeps the '\0' padding
                // that Array.Clear leaves after the text. ImmediatelyGetVisionPoints strips those
                // characters before comparing.
                return new string(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.IPAddr);
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                // The buffer is zeroed first so that a shorter new value leaves no tail of the old
                // one. Array.Copy throws ArgumentException if the value is longer than the buffer.
                Array.Clear(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.IPAddr, 0, CurBeltPara.DetectPara.VisionPara.VisionConnectPara.IPAddr.Length);
                Array.Copy(value.ToCharArray(), CurBeltPara.DetectPara.VisionPara.VisionConnectPara.IPAddr, value.ToCharArray().Length);
            }
        }

        public int VisionPortNum
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                // Falls back to port 0 when the index is invalid.
                return CurBeltPara.DetectPara.VisionPara.VisionConnectPara.PortNum;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.VisionConnectPara.PortNum = value;
            }
        }
        /// <summary>
        /// 分隔符
        /// </summary>
        public string VisionSeparator
        {
            get
            {
                // Falls back to a comma when the index is invalid. ImmediatelyGetVisionPoints
                // splits each coordinate pair on these characters.
                if (!IsValidBeltIndex(CurBeltIndex)) return ",";
                return new string(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Separator);
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                // Uses the same clear-then-copy pattern as VisionIPAddr, so a new value must fit
                // in the buffer.
                Array.Clear(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Separator, 0, CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Separator.Length);
                Array.Copy(value.ToCharArray(), CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Separator, value.ToCharArray().Length);
            }
        }
        /// <summary>
        /// 分割符标记
        /// </summary>
        public string VisionTerminator
        {
            get
            {
                // Falls back to a semicolon when the index is invalid. ImmediatelyGetVisionPoints
                // splits the reply into points on these characters.
                if (!IsValidBeltIndex(CurBeltIndex)) return ";";
                return new string(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Terminator);
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                Array.Clear(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Terminator, 0, CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Terminator.Length);
                Array.Copy(value.ToCharArray(), CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Terminator, value.ToCharArray().Length);
            }
        }
        /// <summary>
        /// 数据头
        /// </summary>
        public string VisionHeadTcp
        {
            get
            {
                // Returns a fixed fallback header string when the index is invalid. A reply must
                // start with the stored header for ImmediatelyGetVisionPoints to accept it.
                if (!IsValidBeltIndex(CurBeltIndex)) return "TA9";
                return new string(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.HeadTcp);
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                // Uses the same clear-then-copy pattern as VisionIPAddr, so a new value must fit
                // in the buffer.
                Array.Clear(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.HeadTcp, 0, CurBeltPara.DetectPara.VisionPara.VisionConnectPara.HeadTcp.Length);
                Array.Copy(value.ToCharArray(), CurBeltPara.DetectPara.VisionPara.VisionConnectPara.HeadTcp, value.ToCharArray().Length);
            }
        }

        public int VisionSendRcvFlag
        {
            get
            {
                // Falls back to 1, which is CameraCommunicateFlag.Send.
                if (!IsValidBeltIndex(CurBeltIndex)) return 1;
                return CurBeltPara.DetectPara.VisionPara.VisionConnectPara.SendRcvFlag;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.VisionConnectPara.SendRcvFlag = value;
            }
        }
        /// <summary>
        ///  连接状态
        /// </summary>
        public int VisionTcpState
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return 0;
                return CurBeltPara.DetectPara.VisionPara.VisionConnectPara.TcpState;
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                CurBeltPara.DetectPara.VisionPara.VisionConnectPara.TcpState = value;
            }
        }
        /// <summary>
        /// 传输数据
        /// </summary>
        public string VisionData
        {
            get
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return "";
                // Falls back to an empty string when the index is invalid. Otherwise it returns
                // the buffer with its '\0' padding.
                return new string(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Data);
            }
            set
            {
                if (!IsValidBeltIndex(CurBeltIndex)) return;
                Array.Clear(CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Data, 0, CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Data.Length);
                // Uses the same clear-then-copy pattern as VisionIPAddr, so a new value must fit
                // in the buffer.
                Array.Copy(value.ToCharArray(), CurBeltPara.DetectPara.VisionPara.VisionConnectPara.Data, value.ToCharArray().Length);
            }
        }
        #endregion
        #region  视觉一拖多

        /// <summary>
        /// 是否启用视觉一拖多
        /// </summary>
        public bool IsVaild
        {
            // The vision one-to-many block has no index guard; these properties rely on
            // CurBeltIndex staying in range through its setter.
            get { return CurBeltPara.VisionOTMPara.u8State == (byte)VaildStates.Vaild; }
            set { CurBeltPara.VisionOTMPara.u8State = Convert.ToByte(value); }
        }
        /// <summary>
        /// 视觉一拖多设备类型:0/1主控，2从控
        /// </summary>
        public int DeviceType
        {
            get { return CurBeltPara.VisionOTMPara.u8DeviceType; }
            // The int is cast to byte without a check, so out-of-range values wrap; for example,
            // 258 is stored as 2.
            set { CurBeltPara.VisionOTMPara.u8DeviceType = (byte)value; }
        }
        /// <summary>
        /// 从控个数
        /// </summary>
        public int MemberNum
        {
            get { return CurBeltPara.VisionOTMPara.u8DeviceNum; }
            // Also narrowed to byte; for example, 300 is stored as 44.
            set { CurBeltPara.VisionOTMPara.u8DeviceNum = (byte)value; }
        }
        /// <summary>
        /// 从控IP地址
        /// </summary>
        public string MasterIP
        {
            // Reads the whole MasterIP char buffer, including any '\0' padding.
            get { return new string(CurBeltPara.VisionOTMPara.MasterIP); }
            set
            {
                // Uses the same clear-then-copy pattern as the vision connection strings, so a new
                // value must fit in the MasterIP buffer.
                Array.Clear(CurBeltPara.VisionOTMPara.MasterIP, 0, CurBeltPara.VisionOTMPara.MasterIP.Length);
                Array.Copy(value.ToCharArray(), CurBeltPara.VisionOTMPara.MasterIP, value.ToCharArray().Length);

            }
        }
        /// <summary>
        /// 当前从设备索引
        /// </summary>
        public int CurSlaveID
        {
            get { return CurBeltPara.VisionOTMPara.u8DeviceIndex; }
            // Narrowed to byte like DeviceType.
            set { CurBeltPara.VisionOTMPara.u8DeviceIndex = (byte)value; }
        } 
        #endregion
        /// <summary>
        /// 写传送带切到页面1的参数到控制器
        /// </summary>
        public bool WriteParaPageMain()
        {
            // Each WriteParaPage method only chooses the SaveParameterStep. All of them go through
            // WriteCnvorParamBy for the current belt, and they return false if the index is
            // invalid or the controller rejects the step.
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveMainPagePara);
        }
        /// <summary>
        /// 写传送带切到页面2的参数到控制器
        /// </summary>
        public bool WriteParaPageBaseSetting()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveBasePara);
        }
        /// <summary>
        /// 写传送带切到页面3的参数到控制器
        /// </summary>
        public bool WriteParaPageEncoderSettings()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveEncoderPara);
        }
        /// <summary>
        /// 写传送带切到页面4的参数到控制器
        /// </summary>
        public bool WriteParaPageObjHeightSetting()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveObjCaliPara);
        }
        /// <summary>
        /// 写传送带切到页面5的参数到控制器
        /// </summary>
        public bool WriteParaPageEdgeSettingForLine()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveBoundaryPara);
        }
        /// <summary>
        /// Sends the same boundary step as WriteParaPageEdgeSettingForLine; the variants for line,
        /// tilt line and circle differ only in name.
        /// </summary>
        public bool WriteParaPageEdgeSettingForTiltLine()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveBoundaryPara);
        }
        public bool WriteParaPageEdgeSettingForCircle()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveBoundaryPara);
        }

        /// <summary>
        /// 写传送带切到页面6的参数到控制器
        /// </summary>
        public bool WriteParaPageDetectSettingCameraBaseSetting()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveCameraAndSensorPara);
        }

        /// <summary>
        /// Sends the same camera-and-sensor step (5) as
        /// WriteParaPageDetectSettingCameraBaseSetting.
        /// </summary>
        public bool WriteParaPageSensorSetting()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveCameraAndSensorPara);
        }
        public bool WriteParaPageCameraAndSensorSetting()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveCameraAndSensorPara);
        }
        /// <summary>
        /// 写传送带切到页面7的参数到控制器
        /// </summary>
        public bool WriteParaPageVisionCalibrationResult()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveCalibResult);
        }
        /// <summary>
        /// 写传送带切到页面8的参数到控制器
        /// </summary>
        public bool WriteParaPageMainVisionOTM()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveVisionOTMPara);
        }
        /// <summary>
        /// Sends the same one-to-many step as the master variant.
        /// </summary>
        public bool WriteParaPageSlaveVisionOTM()
        {
            return WriteCnvorParamBy((ushort)SaveParameterStep.SaveVisionOTMPara);
        }

        /// <summary>
        /// 根据写传送带切到8个页面的参数到控制器
        /// </summary>
        bool WriteCnvorParamBy(ushort funcIndex)
        {
            // Fails without contacting the controller when CurBeltIndex is out of range. Otherwise
            // it succeeds only when WriteCnvorPara returns exactly 0.
            if (!IsValidBeltIndex(CurBeltIndex)) return false;
            if (WriteCnvorPara((ushort)CurBeltIndex, funcIndex) != 0) return false;
            return true;
        }
        /// <summary>
        /// 将切到8个页面的参数写到控制器
        /// </summary>
        int WriteCnvorPara(ushort beltIndex, ushort funcIndex)
        {
            // Sends the belt index and the step number as the arguments of a CNVOR_PARA SetData.
            // Only a negative result is logged, so a positive nonzero code still makes
            // WriteCnvorParamBy return false, but without a message.
            int ret = Command.SetData(_controller.PathCode, (uint)RobotControllerParaType.CNVOR_PARA, beltIndex, funcIndex);
            if (ret < 0) Logger.PrintMessage(DTOTools.GTR("设置传送带参数失败"));
            return ret;
        }

        #region  视觉一拖多
        /// <summary>
        /// 判断视觉一拖多是否开启，根据数据库中上次开启的传送带进行账户，而不是根据视觉一拖多的功能区的开关状态
        /// </summary>
        /// <returns>返回1~16则为1~16号传送带开启视觉一拖多</returns>
        public int IsVisionOTMOn()
        {
            // Scans every belt in order and returns the 1-based number of the first belt whose
            // u8State is 1, or 0 if there is none. For example, if only belt index 2 is enabled,
            // the result is 3.
            int nCount = FollowCfgIo.CoorCfgList.Length;
            for (int i = 0; i < nCount; i++)
            {
                if (FollowCfgIo.CoorCfgList[i].VisionOTMPara.u8State == 1)
                {
                    return i + 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// 读取IO点中从控的状态，从控在线状态
        /// </summary>
        public int ReadSlaveIPAndPortAndState(ref string[] strIPArr, ref int[] portArr, ref byte[] stateArr)
        {
            // Like most of the one-to-many methods below, this hands the call to the follow-craft
            // object of the MController singleton. It passes the ref arrays through, so that
            // object fills them.
            return MController.GetInstance().GetFollowCraft().ReadSlaveIPAndPortAndState(ref strIPArr, ref portArr, ref stateArr);
        }
        /// <summary>
        /// 读取IP和端口
        /// </summary>
        public int ReadIPAndPort(ref string strIP, ref int port, byte funcIndex)
        {
            // funcIndex is passed through unchanged; ReadIpTypes lists master (0) and slave (1).
            return MController.GetInstance().GetFollowCraft().ReadIPAndPort(ref strIP, ref port, funcIndex);
        }
        /// <summary>
        /// 视觉一拖多：断开所有从控
        /// </summary>
        public int DisconnectAllSlave()
        {
            return MController.GetInstance().GetFollowCraft().DisconnectAllSlave();
        }
        /// <summary>
        /// 写视觉一拖多配置文件到控制器中
        /// </summary>
        /// <param name="memberNum"></param>
        /// <param name="bState"></param>
        /// <param name="u8Type"></param>
        /// <returns></returns>
        public bool WriteMasterCfgAndDownloadXml(int memberNum, bool bState, int u8Type)
        {
            // Both int arguments are narrowed to byte before being handed on.
            return MController.GetInstance().GetFollowCraft().WriteMasterCfgAndDownloadXml((byte)memberNum, bState, (byte)u8Type);
        }
        /// <summary>
        /// 写视觉一拖多配置文件XML
        /// </summary>
        /// <returns></returns>
        public bool WriteVisionOTMXmlCfg()
        {
            return MController.GetInstance().GetFollowCraft().WriteMasterCfg();
        }
        /// <summary>
        /// 连接、断开视觉一拖多主控
        /// </summary>
        /// <param name="funcIndex">跟随控制功能码</param>
        /// <param name="connectState">当前连接状态</param>
        /// <returns></returns>
        public int ConnAndDisConnToMaster(byte funcIndex, ref byte connectState)
        {
            byte connState = new byte();
            // A local byte receives the state and is then copied into the caller's ref argument,
            // so connectState is always overwritten.
            int ret = MController.GetInstance().GetFollowCraft().ConnAndDisconnToMaster(funcIndex, ref connState);
            connectState = connState;
            return ret;
        }

        /// <summary>
        /// 是否配置了机械单元
        /// </summary>
        /// <param name="checkIsSupport">产品是否支持外部轴</param>
        /// <returns></returns>
        public bool IsConfigMechUnit(bool checkIsSupport)
        {
            // When the product does not support it, the method returns false without reading
            // anything from the controller.
            if (!checkIsSupport)
            {
                return false;
            }

            M_VisionOTMFnMutex cfg = new M_VisionOTMFnMutex();
            object o = cfg;
            // Reads the VISION_OTM_MUTEX block, which IsConfigEtherCatSlave also reads.
            int ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.VISION_OTM_MUTEX, ref o);
            if (ret != 0)
            {
                Logger.PrintError(DTOTools.GTR("读取外部轴状态失败。"));
                // A failed read returns true, so the caller treats the mechanical unit as
                // configured and does not go on.
                return true;
            }

            M_VisionOTMFnMutex res = (M_VisionOTMFnMutex)o;
            // A value of 1 in u8Data[0] is reported as a configured mechanical unit, which blocks
            // enabling vision one-to-many.
            if (res.u8Data[0] == (byte)1)
            {
                Logger.PrintError(DTOTools.GTR("若要开启视觉一拖多功能，请勿配置机械单元！"));
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否配置EtherCat主控
        /// </summary>
        /// <returns></returns>
        public bool IsConfigEtherCatSlave()
        {
            M_VisionOTMFnMutex cfg = new M_VisionOTMFnMutex();
            object o = cfg;
            // Reads the same mutex block as IsConfigMechUnit. A failed read returns true here as
            // well, which blocks the caller.
            int ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.VISION_OTM_MUTEX, ref o);
            if (ret != 0)
            {
                Logger.PrintError(DTOTools.GTR("读取EtherCat状态失败。"));
                return true;
            }

            // Refuses only when u8Data[1] is 1 or 5 and the current belt's DeviceType is Slave. A
            // master device passes whatever u8Data[1] holds.
            M_VisionOTMFnMutex res = (M_VisionOTMFnMutex)o;
            //存在从控开启视觉一拖多并且存在EtherCe
            if ((res.u8Data[1] == 1 || res.u8Data[1] == 5) && DeviceType == (byte)DeviceTypes.Slave)
            {
                Logger.PrintError(DTOTools.GTR("若要配置视觉一拖多从控，请勿开启EtherCAT从站功能！"));
                return true;
            }
            return false;
        }
        /// <summary>
        /// 写入跟随工艺序列号
        /// </summary>
        /// <param name="i8BeltIndex"></param>
        /// <returns></returns>
        public int WriteBeltIndex(sbyte i8BeltIndex)
        {
            // The index travels as an sbyte, so the caller must keep it within -128..127.
            return MController.GetInstance().GetFollowCraft().WriteBeltIndex(i8BeltIndex);
        }


        /// <summary>
        /// 视觉一拖多主从控其中一个
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="port"></param>
        /// <param name="state"></param>
        /// <param name="funcIndex"></param>
        /// <returns></returns>
        public int ReadMonitorDeviceIPAndPort(ref string strIP, ref int port, ref byte state, byte funcIndex)
        {
            // Reads the address, port and state of a single device, selected by funcIndex; the
            // three ref arguments are filled by the MController follow-craft object.
            return MController.GetInstance().GetFollowCraft().ReadMonitorDeviceIPAndPort(ref strIP, ref port, ref state, funcIndex);
        }
        /// <summary>
        /// 读取主控视觉数据
        /// </summary>
        public int ReadVisionDataMaster(ref string cameraInfoStr, ref M_MasterDetectData parseData, ref ushort[] dataSizeArr)
        {
            return MController.GetInstance().GetFollowCraft().ReadVisionDataMaster(ref cameraInfoStr, ref parseData, ref dataSizeArr);
        }

        /// <summary>
        ///  读取从控视觉数据
        /// </summary>
        public int ReadVisionDataSlave(ref M_VisionOTMDetectVisionData monitorData, ref ushort[] dataSizeArr)
        {
            return MController.GetInstance().GetFollowCraft().ReadVisionDataSlave(ref monitorData, ref dataSizeArr);
        }
        /// <summary>
        /// 读取首帧视觉数据
        /// </summary>
        public int ReadVisionDataFirstFrame(ref sbyte i8BeltNum, ref ushort u16DataTypeNum, ref ushort[] dataSizeArr, byte u8DeviceType)
        {
            // u8DeviceType is passed through unchanged; the other three arguments are filled
            // through ref.
            return MController.GetInstance().GetFollowCraft().ReadVisionDataFirstFrame(ref i8BeltNum, ref u16DataTypeNum, ref dataSizeArr, u8DeviceType);
        }
        #endregion

        #region CNVOR_VISION_PARAM
        /// <summary>
        /// 写视觉配置 CNVOR_VISION_PARAM
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public bool WriteCnvorVisionParam(M_VisionConnectCfg para)
        {
            // Copies the eight connection fields into a new object, which is what SetData sends as
            // CNVOR_CAMERA_PARA.
            M_VisionConnectCfg temp = new M_VisionConnectCfg();
            temp.IPAddr = para.IPAddr;
            temp.PortNum = para.PortNum;
            temp.SendRcvFlag = para.SendRcvFlag;
            temp.HeadTcp = para.HeadTcp;
            temp.TcpState = para.TcpState;
            temp.Separator = para.Separator;
            temp.Terminator = para.Terminator;
            temp.Data = para.Data;

            // Any nonzero result returns false with nothing logged; callers such as
            // ImmediatelyGetVisionPoints just stop.
            int ret = Command.SetData(_controller.PathCode, (uint)RobotControllerParaType.CNVOR_CAMERA_PARA, temp);

            if (ret != 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 读视觉配置 CNVOR_VISION_PARAM
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public bool ReadCnvorVisionParam(ref M_VisionConnectCfg para)
        {
            M_VisionConnectCfg temp = new M_VisionConnectCfg();
            temp.From(para);

            // The caller's own object is handed in as the request, so fields the caller set, such
            // as SendRcvFlag, go with the read.
            object o = para;
            int ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.CNVOR_CAMERA_PARA, ref o);
            if (ret != 0)
            {
                return false;
            }

            M_VisionConnectCfg data = (M_VisionConnectCfg)o;
            // The result is copied back into para with From, so para's fields are updated in place
            // and the caller keeps the same reference.
            para.From(data);
            return true;
        }
        #endregion
        /// <summary>
        /// 即时获取当前视觉坐标
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public bool ImmediatelyGetVisionPoints(ref double[] points)
        {
            // The buffer holds nine X,Y pairs, 18 values in total. It reaches the ref argument
            // only after every pair has parsed, so points is left untouched on any failure.
            double[] temp = new double[9 * 2];
            M_VisionConnectCfg cfg = new M_VisionConnectCfg();
            // Works on a separate object, so the flag changes below do not alter the SendRcvFlag
            // stored in the belt's VisionConnectPara.
            cfg.From(VisionConnectPara);
            // Step 1 of 3 is a status query. If this read fails, the camera is reported as not
            // connected and nothing is sent.
            cfg.SendRcvFlag = (int)CameraCommunicateFlag.GetConnectStatus;

            if (!ReadCnvorVisionParam(ref cfg))
            {
                Logger.PrintMessage(DTOTools.GTR("未连接相机，请先连接相机"));
                return false;
            }

            // Step 2 of 3 sends the request to the camera.
            cfg.SendRcvFlag = (int)CameraCommunicateFlag.Send;
            if (!WriteCnvorVisionParam(cfg))
            {
                return false;
            }

            // A fixed 300 ms pause separates the send from the receive, and blocks the calling
            // thread for that time.
            Thread.Sleep(300);

            // Step 3 of 3 reads the reply into cfg.Data, which is then parsed below.
            cfg.SendRcvFlag = (int)CameraCommunicateFlag.Receive;
            if (!ReadCnvorVisionParam(ref cfg))
            {
                return false;
            }

            // Strips the '\0' padding of the fixed buffer so that the string comparisons and
            // splits below see only the text.
            string data =  (new string(cfg.Data)).Replace("\0", string.Empty);
            if (!data.StartsWith(new string(cfg.HeadTcp).Replace("\0", string.Empty)))
            {
                Logger.PrintError(DTOTools.GTR("视觉数据格式不正确！"));
                return false;
            }

            // Removes the header followed by a comma wherever it occurs, leaving only the
            // coordinate pairs.
            data = data.Replace(new string(cfg.HeadTcp).Replace("\0", string.Empty) + ",", string.Empty);
            // Splits on any character in the Terminator buffer; its '\0' padding matches nothing,
            // since the padding was removed from the data. A reply of the form H,1,2;3,4;…;17,18;
            // with nine terminated pairs gives nine pieces plus an empty tenth one, which is why
            // exactly 10 are required.
            string[] strArr = data.Split(cfg.Terminator);
            if (strArr.Length != 9 + 1)
            {
                Logger.PrintError(DTOTools.GTR("视觉数据格式不正确！"));
                return false;
            }
            for (int i = 0; i < 9; i++)
            {
                // Each of the nine pieces must split into exactly two fields, X and Y, on the
                // separator characters.
                string[] strCoord = strArr[i].Split(cfg.Separator);
                if (strCoord.Length != 2)
                {
                    Logger.PrintError(DTOTools.GTR("视觉数据格式不正确！"));
                    return false;
                }
                for (int k = 0; k < 2; k++)
                {
                    // Values are stored row by row. For example, the third pair (i = 2) goes to
                    // temp[4] and temp[5], and any text that fails to parse aborts the whole read.
                    if (!double.TryParse(strCoord[k], out temp[i * 2 + k]))
                    {
                        Logger.PrintError(DTOTools.GTR("视觉数据格式不正确！"));
                        return false;
                    }
                }
            }

            points = temp;
            return true;
        }

        public bool ClearWorkpieceBeyondBoundaryNum(ushort beltIndex)
        {
            // Sends only the belt index, which is a parameter rather than CurBeltIndex; a nonzero
            // result is logged and returned as false.
            int ret = Command.SetData(_controller.PathCode, (uint)RobotControllerParaType.CLEAR_WORKPIECE_BEYOND_BOUNDARY_NUM,
                 beltIndex);

            if (ret != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("清除工件超界数失败"));
                return false;
            }

            return true;
        }

        public bool ReadCnvorMonitorPara(ushort beltIndex, ref M_CNVOR_MONITOR_PARA para)
        {
            // The result object comes from the controller and is cast to M_CNVOR_MONITOR_PARA. On
            // failure, para is left unchanged.
            object o = new object();
            int ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.CNVOR_MONITOR_PARA, ref o, beltIndex);
            if (ret != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("读取传送带监控参数失败"));
                return false;
            }

            para = (M_CNVOR_MONITOR_PARA)o;
            return true;
        }

        public bool EyeToHandPointCalc(double[] visionPoints, ref double[] robPoints)
        {
            // The vision point array is sent with the current belt index. The first three values
            // of the result are copied into robPoints, which the caller must allocate with at
            // least three elements.
            object o = visionPoints;
            int ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.CNVOR_EYE_TO_HAND_POINT,
                ref o, (ushort)CurBeltIndex);

            if (ret != 0)
                return false;

            double[] data = (double[])o;
            robPoints[0] = data[0];
            robPoints[1] = data[1];
            robPoints[2] = data[2];

            return true;
        }

        public bool CalculateCircleCnvBeltOffsetPoint(int pointNum, double dist, double[,] srcPoints, ref double[,] distPoints)
        {
            M_WobjData wobjData = new M_WobjData();
            // Reads the workpiece frame of the current belt's CoordNum; if that fails, the method
            // returns false before anything is sent.
            if (!GetWobjCsParam(CoordNum, ref wobjData))
                return false;

            M_CNVOR_OFFSET_POINT offsetPoints = new M_CNVOR_OFFSET_POINT();
            // The belt type is always set to Circle here, whatever type the current belt has.
            offsetPoints.beltType = (int)BeltTypes.Circle;
            offsetPoints.pointNum = pointNum;
            offsetPoints.dist = dist;
            // Copies the six UFrame values of the workpiece frame into the request.
            for (int i = 0; i < 6; i++)
            {
                offsetPoints.wobjUFrame[i] = wobjData.UFrame.Data[i];
            }
            // Copies pointNum rows of teach points. pointNum must not exceed the rows of srcPoints
            // or the teachPoints capacity, and distPoints must have at least pointNum rows for the
            // copy back below.
            for (int i = 0; i < pointNum; i++)
            {
                offsetPoints.teachPoints[i].X = srcPoints[i, 0];
                offsetPoints.teachPoints[i].Y = srcPoints[i, 1];
            }

            object o = offsetPoints;
            int ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.CNVOR_OFFSET_TEACH_POINT,
                ref o);

            if (ret != 0)
                return false;

            M_CNVOR_OFFSET_POINT data = (M_CNVOR_OFFSET_POINT)o;
            for (int i = 0; i < pointNum; i++)
            {
                distPoints[i, 0] = data.offsetTeachPoints[i].X;
                distPoints[i, 1] = data.offsetTeachPoints[i].Y;
            }

            return true;
        }

        public bool CalculateCaliResult(M_CNVOR_CALI_POINT caliPoint, ref M_CNVOR_CALI_RESULT caliResult)
        {
            object o = new object();
            // The calibration points travel as the argument, and the result comes back as a new
            // object that replaces caliResult only on success.
            int ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.CNVOR_CALI_RESULT, ref o, caliPoint);
            if (ret != 0)
                return false;

            caliResult = (M_CNVOR_CALI_RESULT)o;
            return true;
        }

        /// <summary>
        /// 从文件中读取跟随工艺配置参数
        /// </summary>
        /// <returns></returns>
        public bool ReadFollowCraftCfgFromFile()
        {
            try
            {
                // Returns false without touching the configuration when there is no controller or
                // it is not connected.
                if (null == _controller || !_controller.IsConnected())
                {
                    return false;
                }
                // Re-entry is only logged; the second caller carries on. The finally block clears
                // the flag on every exit path.
                if (_isCfgReading)
                {
                    Logger.LogMessage("多个线程同时进入ReadFollowCraftCfgFromFile");
                }
                _isCfgReading = true;
                bool isExistRemoteFile = false;
                object packageName = IdeConfig.Data.RemoteFtpPort;
                int ret = 0;
                // Reset on every read; only the -4 branch below clears it. GetIoFileReady later
                // reads it to decide what to write.
                _isControllerExistFile = true;
                // Up to three attempts, with a 200 ms sleep after each failure. Three failures
                // therefore cost 600 ms of sleeping before the code below runs.
                for (int i = 0; i < 3; i++)
                {
                    ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.FollowCraftCfgFile, ref packageName);
                    if (ret == 0)
                    {
                        break;
                    }
                    Thread.Sleep(200);
                }

                if (ret != 0)
                {
                    // A result of -4 skips the extra attempt and marks the controller as having no
                    // file. GetIoFileReady then writes a default configuration instead of the
                    // in-memory one.
                    if (ret != -4)
                    {

                        // For other failures, one more attempt runs behind a waiting form. Here -4
                        // is also accepted, but in that case _isControllerExistFile stays true.
                        FormsManage.CreateWaitingForm(DTOTools.GTR("加载"), DTOTools.GTR("跟随工艺文件传输中，请稍候!"));
                        ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.FollowCraftCfgFile, ref packageName);
                        FormsManage.CloseWaitingForm();
                        if (ret != 0 && ret != -4)
                        {
                            Logger.PrintError(string.Format(DTOTools.GTR("从控制器上传跟随工艺配置文件失败，返回值={0}"), ret));
                            return false;
                        }
                        isExistRemoteFile = ret == 0;
                    }
                    else
                    {
                        isExistRemoteFile = false;
                        _isControllerExistFile = false;
                    }
                }
                else
                {
                    isExistRemoteFile = true;
                }

                // Passes whether a remote file was obtained, so GetIoObjReady can tell "neither
                // side has a file" (success) from "the local file is missing" (error).
                bool bRet = GetIoObjReady(isExistRemoteFile);
                if (!bRet)
                {
                    Logger.PrintError(DTOTools.GTR("读取跟随工艺配置文件失败"));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged as a message and the method returns false.
                Logger.PrintMessage(ex.Message);
            }
            finally { _isCfgReading = false; }
            return false;
        }

        private bool GetIoObjReady(bool IsExistRemoteFile)
        {
            //从本地文件获取文件路径
            string localFileName = Path.Combine(FollowCraftResource.LocalCfgPath, FollowCraftResource.FileName);
            // A missing local file is only an error when the controller side reported a file. When
            // both sides are missing, the method returns true and the current configuration is
            // left as it is.
            if (!File.Exists(localFileName))
            {
                if (!IsExistRemoteFile)  //如果远程也不存在时，返回
                    return true;
                Logger.PrintError(string.Format(DTOTools.GTR("跟随工艺配置文件不存在，目标路径:{0}"), localFileName));
                return false;
            }

            //传入文件路径获取IO对象
            string currentPackageName = MController.GetInstance().GetRobotName();
            M_FollowCraftCfgIo tempFollowCraftCfgIo = new M_FollowCraftCfgIo();
            MFileInfo localFileInfo = new MFileInfo();
            int ret = 0;
            // Parses the local file into a temporary object, with up to three attempts 200 ms
            // apart, so a failed parse never touches _followCraftCfgIo.
            for (int i = 0; i < 3; i++)
            {
                ret = MFollowCraftFile.FromFile(localFileName, ref tempFollowCraftCfgIo, ref localFileInfo);
                if (ret == 0)
                {
                    break;
                }
                Thread.Sleep(200);
            }
            if (ret != 0)
            {
                // Code 16 is logged as a plain message and the code falls through to load the
                // data. Other codes found in ImportErrInfoDict are logged with their text, unknown
                // codes with a generic error, and both of these stop the load.
                if (ret == 16)
                {
                    Logger.PrintMessage(string.Format("{0}", ImportErrInfoDict[ret]));
                }
                else
                {
                    if (ImportErrInfoDict.ContainsKey(ret))
                    {
                        Logger.PrintError(string.Format(DTOTools.GTR("读取跟随工艺配置文件失败，失败原因:{0}"), ImportErrInfoDict[ret]));
                        return false;
                    }
                    else
                    {
                        Logger.PrintError(DTOTools.GTR("读取跟随工艺配置文件失败"));
                        return false;
                    }
                }
            }
            // Loads the parsed data into the existing object instead of replacing the field, so
            // references taken from FollowCfgIo see the new values.
            _followCraftCfgIo.From(tempFollowCraftCfgIo);
            return true;
        }

        public void WriteFollowCraftCfgToFile(bool isShowMsg = true)
        {
            try
            {
                // The local file is built first, even when the controller is disconnected. In that
                // case the method returns silently after building it, without sending anything.
                bool bRet = GetIoFileReady();
                if (!bRet)
                {
                    Logger.PrintError(DTOTools.GTR("生成本地跟随工艺配置文件失败"));
                    return;
                }
                if (null == _controller || !_controller.IsConnected())
                {
                    return;
                }

                // Sends the file request with the same RemoteFtpPort setting that the read uses. A
                // nonzero result is logged as a message, not as an error.
                int ret = Command.SetData(_controller.PathCode, (uint)RobotControllerParaType.FollowCraftCfgFile, IdeConfig.Data.RemoteFtpPort);
                if (ret != 0)
                {
                    Logger.PrintMessage(string.Format(DTOTools.GTR("将跟随工艺配置文件下发至控制器失败，返回值={0}"), ret));
                    return;
                }
                // isShowMsg controls only this success message; failures are always logged.
                if (isShowMsg) Logger.PrintMessage(DTOTools.GTR("将跟随工艺配置文件下发至控制器成功"));

            }
            catch (System.Exception ex)
            {
                Logger.PrintError(ex.Message);
            }
        }

        private bool GetIoFileReady()
        {
            //检查并获取本地文件路径
            if (!Directory.Exists(FollowCraftResource.LocalCfgPath))
            {
                // Creates the local folder on first use so that ToFile has a place to write.
                Directory.CreateDirectory(FollowCraftResource.LocalCfgPath);
            }
            string localFileName = Path.Combine(FollowCraftResource.LocalCfgPath, FollowCraftResource.FileName);
            if (File.Exists(localFileName))
            {
                // Any previous local file is deleted so that the new file is written from scratch.
                File.Delete(localFileName);
            }

            //当前包信息
            string currentPackageName = MController.GetInstance().GetRobotName();
            string currentIVersion = RobotController.Version;
            int major = 0;
            int minor = 0;
            int revision = 0;
            // The three parts of the controller version are collected into rcVersion and written
            // into the file along with the robot name and RobotController.Version.
            int retA = MController.GetInstance().GetRcVersionNum(ref major, ref minor, ref revision);
            int[] rcVersion = new int[3] { major, minor, revision };
            int updateFlag = 0;
            MFileInfo localFileInfo = new MFileInfo();

            MFollowCraftFile.GetFileInfo(localFileName, ref localFileInfo);

            // If the last read found no file on the controller, a freshly constructed default
            // configuration is written instead of the edited _followCraftCfgIo.
            if (!_isControllerExistFile)
            {
                M_FollowCraftCfgIo IoTemp = new M_FollowCraftCfgIo();
                updateFlag = MFollowCraftFile.ToFile(localFileName, IoTemp, currentPackageName, RobotController.Version, ref localFileInfo, rcVersion);
            }
            else
            {
                updateFlag = MFollowCraftFile.ToFile(localFileName, _followCraftCfgIo, currentPackageName, RobotController.Version, ref localFileInfo, rcVersion);
            }



            // Any nonzero result from ToFile means the file was not produced;
            // WriteFollowCraftCfgToFile then logs an error and sends nothing.
            if (updateFlag != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取机器人当前位置、编码器位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="pluse"></param>
        public void GetConveyorPos(ref double x, ref double y, ref double z, ref long pluse)
        {
            // With an invalid belt index, the method warns and leaves every ref argument
            // unchanged.
            if (!IsValidBeltIndex(CurBeltIndex))
            {
                Logger.PrintWarning(DTOTools.GTR("当前编辑传送带有误，请检查"));
                return;
            }
            M_RobPos pos = new M_RobPos();
            // If the position read fails, it is logged and the encoder is not read.
            if (GetCurUsrPos(ref pos))
            {
                // X, Y and Z are in the belt's workpiece frame, because GetCurUsrPos reads in the
                // frame given by CoordNum.
                x = pos.RPosData[0];
                y = pos.RPosData[1];
                z = pos.RPosData[2];

            }
            else
            {
                Logger.PrintError(DTOTools.GTR("获取机器人当前位置失败"));
                return;
            }

            // The encoder is read only after the position has been read successfully. If it fails,
            // x, y and z have already been updated while pluse keeps its old value.
            if (!GetBeltPos((int)GetBeltPositionMethod.CurBeltPos, ref pluse))
            {
                Logger.PrintError(DTOTools.GTR("取编码器位置失败"));
            }
        }

        /// <summary>
        /// Works the same way as GetConveyorPos, but also returns the A angle from RPosData[3].
        /// </summary>
        public void ReGetConveyorPos(ref double x, ref double y, ref double z, ref double a, ref long pluse)
        {
            if (!IsValidBeltIndex(CurBeltIndex))
            {
                Logger.PrintWarning(DTOTools.GTR("当前编辑传送带有误，请检查"));
                return;
            }
            M_RobPos pos = new M_RobPos();
            if (GetCurUsrPos(ref pos))
            {
                x = pos.RPosData[0];
                y = pos.RPosData[1];
                z = pos.RPosData[2];
                a = pos.RPosData[3];
            }
            else
            {
                Logger.PrintError(DTOTools.GTR("获取机器人当前位置失败"));
                return;
            }

            // The encoder read comes last here as well. If it fails, x, y, z and a have already
            // been updated and pluse keeps its old value.
            if (!GetBeltPos((int)GetBeltPositionMethod.CurBeltPos, ref pluse))
            {
                Logger.PrintError(DTOTools.GTR("取编码器位置失败"));
            }
        }

        private void SetCurPosToEdge(ref double edge, bool isLineType)
        {
            M_RobPos pos = new M_RobPos();
            if (GetCurUsrPos(ref pos))
            {
                double x = pos.RPosData[0];
                double y = pos.RPosData[1];
                // For a circular belt, the edge is the polar angle of the position in degrees. For
                // example, X = 0, Y = 100 gives 90, and X = 100, Y = 100 gives 45. If the position
                // read fails, edge keeps its previous value.
                if (isLineType) edge = x;
                else edge = Math.Atan2(y, x) * 180 / Math.PI;
            }
        }

        public bool GetCurUsrPos(ref M_RobPos pos)
        {
            // 用工具坐标
            ushort tool = MController.GetInstance().GetTool().GetCurrentId();
            // Uses the current tool ID, and casts the current belt's CoordNum to M_ReferObj to
            // choose the reference frame. All teach values captured here are therefore relative to
            // that belt's workpiece frame.
            M_ReadCurPosState retMode = new M_ReadCurPosState();
            M_RobPos retValue = new M_RobPos();
            bool bRet = MController.GetInstance().GetPosition().GetCurPos(
                tool, (M_ReferObj)CoordNum, ref retMode, ref retValue);
            if (!bRet)
                return false;

            // pos is replaced only on success; on failure, the caller's value stays as it was.
            pos = retValue;
            return true;

        }

        /// <summary>
        /// 获取编码器位置
        /// </summary>
        /// <param name="TriggerPos">1-传感器触发时编码器位置(不再使用)</param>
        /// <param name="BeltPos">返回传送带编码器位置</param>
        /// <returns></returns>
        public bool GetBeltPos(int TriggerPos, ref long BeltPos)
        {
            if (!IsValidBeltIndex(CurBeltIndex)) return false;

            // The argument is a two-element array: the current belt index, then the method number
            // from GetBeltPositionMethod.
            int[] arg = new int[2];
            arg[0] = CurBeltIndex;
            arg[1] = TriggerPos;
            object point = new object();
            object argument = arg;

            int ret = Command.GetData(_controller.PathCode, (uint)RobotControllerParaType.CNVOR_BELT_POS, ref point, argument);

            if (ret != 0) return false;

            // The result is cast to Int64[], and element 0 is the encoder count. BeltPos is
            // written before the trigger check, so it is updated even when that check returns
            // false.
            Int64[] res = (Int64[])point;
            BeltPos = Convert.ToInt64(
               res[0]);
            if (TriggerPos == (int)GetBeltPositionMethod.SensorTriggerBeltPos)
            {
                // In sensor-trigger mode, element 1 is narrowed to Int16 and read as the trigger
                // count. A count of 0 fails with a warning, and a count above 1 only warns and
                // still succeeds.
                Int16 trigerTimes = (Int16)res[1];
                if (0 == trigerTimes)
                {
                    Logger.PrintWarning(DTOTools.GTR("传感器未正常进行触发"));
                    return false;
                }
                if (trigerTimes > 1)
                {
                    Logger.PrintWarning(DTOTools.GTR("传感器触发次数>1"));
                }
            }

            return true;
        }

        public bool GetWobjCsParam(int index, ref M_WobjData wobjData)
        {
            M_WobjData var = new M_WobjData();

            // The index is narrowed to ushort. On failure an error is logged and wobjData is left
            // unchanged.
            bool bRet = MController.GetInstance().GetWobj().GetWobjParam((ushort)index, ref var);
            if (!bRet)
            {
                Logger.PrintError(DTOTools.GTR("获取工件数据失败"));
                return false;
            }
            // The caller gets the result of Copy() rather than the local object that was read.
            wobjData = var.Copy();
            return true;
        }
        private string GetControllerSoftVersion()
        {
            // Reads VerInfo.ini from the folder of the running executable, using the encoding that
            // EncodingType.GetType detects for the file.
            string controllerPath = System.Windows.Forms.Application.ExecutablePath;
            string dirctory = Path.GetDirectoryName(controllerPath);
            string verInfoFile = Path.Combine(dirctory, "VerInfo.ini");

            Encoding fileEncode = EncodingType.GetType(verInfoFile);
            string infoString = File.ReadAllText(verInfoFile, fileEncode);
            // Splits on every character of Environment.NewLine, so CR-LF line endings produce
            // empty entries between lines; those entries are skipped by the prefix test.
            string[] subFile = infoString.Split(Environment.NewLine.ToCharArray());
            foreach (string file in subFile)
            {
                if (file.StartsWith("robot_fw:"))
                {
                    // Returns the part of the first robot_fw: line between ':' and ';', as cut by
                    // StringHelper.GetSubBetween. The method returns an empty string when no line
                    // matches.
                    return StringHelper.GetSubBetween(file, ':', ';');
                }
            }
            return "";
        }

        public bool CheckAuthority()
        {
            // Every condition must hold: the controller is connected, control lies with the teach
            // pad, the user level is at least USER_MANAGE, no debugging is running, and the run
            // mode is not MODE_REAPPEAR. The first condition that fails returns false.
            if (!_controller.IsConnected()) return false;
            if ((int)_controller.CtrlAuthority.Authority != (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) return false;
            if ((int)_controller.UserAuthority.Authority < (int)MelraLia.M_EUSER_MODE.USER_MANAGE) return false;
            if (_controller.IsDebugging) return false;
            if (_controller.RunMode() == M_MODE_TYPE.MODE_REAPPEAR.GetHashCode()) return false;
            return true;
        }

        public void TrigCamera(short trigDoNum, short trigSignalType)
        {
            // Both checks are asked to report their failure; the DO is pulsed only when the
            // connection and teach-pad control are confirmed.
            if (!_controller.ConfirmConnected(true, true))
                return;
            if (!_controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, true))
                return;

            // The output number and signal type pass straight to MTrigDo; CameraTriggerDoNum and
            // CameraTriggerEdge hold the configured values.
            MCommonHelper.MTrigDo(trigDoNum, trigSignalType);
        }

        /// <summary>
        /// 获取跟随工艺参数规定跟随工艺个数
        /// </summary>
        /// <returns></returns>
        public int GetFollowCraftCfgCount()
        {
            // The count is the length of CoorCfgList, which IsVisionOTMOn also scans in full.
            return _followCraftCfgIo.CoorCfgList.Length;
        }
    }
}
