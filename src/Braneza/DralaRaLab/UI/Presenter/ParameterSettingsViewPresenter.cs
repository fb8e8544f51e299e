/*
 * Builds and drives a robot parameter-settings tree: a DataTable of nodes (ID, ParentID, Name,
 * NodeType, Tag) whose rows are chosen by controller type, simulation mode, user authority, RC
 * version and controller queries. OnDataInit must run first, because it stores the Controller and
 * creates and fills the table that almost every later handler reads, and only then asks the view
 * to build its tree. When a node is selected, OnShowPanel creates that node's panel through
 * IDocumentService on first use, caches it in both the node and the table's Tag column, and sets
 * the shared action button's visibility and caption. OnCheckSaveAccess turns each unmet save
 * condition into one numbered prompt. OnViewLoad and OnViewDestroyed register and release the
 * presenter, the table and the controller's back-reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MelraLia;

using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Besides the tree logic, the class implements IViewShowRefresh and IFloatFormInterface; the
    /// interface members near the end only forward to the view.
    /// </summary>
    public class ParameterSettingsViewPresenter : Presenter<IParameterSettingsView>, IViewShowRefresh ,IFloatFormInterface
    {
        private const int VERSION_25 = 2;
        private const int VERSION_26 = 3;
        /// <summary>
        /// 当前RC版本号（完整的版本号，含子版本）
        /// </summary>
        private string CurRcVersion
        {
            // The version is read again on every access and is never cached, so two reads in one
            // tree build each query FileHelper.
            get
            {
                // GetControllerVersion supplies the raw version string, and GetVRCVersion(…, true)
                // reshapes it before the comparison in RcVersionIsNewerThanV4R24C4.
                string RCVersion = FileHelper.GetControllerVersion();
                RCVersion = FileHelper.GetVRCVersion(RCVersion, true);

                return RCVersion;
            }
        }
        /// <summary>
        /// RC的版本是否大于 V4R24C4
        /// </summary>
        private bool RcVersionIsNewerThanV4R24C4
        {
            get
            {
                // Passes the reshaped string with the arguments 4024 and 4 to CheckVRCVersion, and
                // returns its result unchanged.
                return FileHelper.CheckVRCVersion(CurRcVersion, 4024, 4);
            }
        }
        /// <summary>
        /// RC的版本是否是 V4R24C5
        /// </summary>
        private bool RcVersionIsEqualV4R24C5
        {
            get
            {
                // All three parts start at 0, so if GetRcVersionNum leaves any of them unset, the
                // exact match below fails and the property is false.
                int MajorVersion = 0, MinorVersion = 0, ReleaseVersion = 0;
                MController controller = MController.GetInstance();
                controller.GetRcVersionNum(ref MajorVersion, ref MinorVersion, ref ReleaseVersion);

                // True only for an exact 4, 24, 5 match. For example, 4.24.6 or 4.25.5 give false.
                return ((MajorVersion == 4) && (MinorVersion == 24) && (ReleaseVersion == 5));
            }
        }

        /// <summary>
        /// 当前控制器
        /// </summary>
        private Controller Controller { get; set; }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="view"></param>
        public ParameterSettingsViewPresenter(IParameterSettingsView view) : base(view)
        { }

        /// <summary>
        /// The sender is the Controller itself. Any other sender becomes null through the "as" cast
        /// and is rejected by SetController.
        /// </summary>
        public void OnDataInit(object sender, EventArgs e)
        {
            Controller controller = sender as Controller;
            // If this returns early, the table is neither created nor filled, so on a first call
            // ParameterNodes stays null.
            if (!SetController(controller))
                return;

            // CreateDataTable must come before InitParameterTree, which clears the table and adds
            // rows to it and so needs the columns and primary key to exist.
            CreateDataTable();
            InitParameterTree();

            // Called last, so the view builds its tree from the fully populated table and the key
            // and parent field names.
            View.InitTreeList();
        }

        /// <summary>
        /// 设置当前控制器
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        private bool SetController(Controller controller)
        {
            // The field is assigned before the null check, so a rejected sender replaces any
            // earlier controller with null, and later handlers that use Controller then read that
            // null.
            Controller = controller;

            if (Controller == null)
            {
                Logger.PrintTranslatedError("参数设置页面初始化失败");
                return false;
            }

            return true;
        }
        /// <summary>
        /// 创建数据表
        /// </summary>
        private void CreateDataTable()
        {
            // Each call makes a new table, so rows and cached panels in the Tag column of an
            // earlier table are not carried over.
            ParameterNodes = new DataTable();
            // Column order defines the object arrays in InitParameterTree: each row must be { ID,
            // ParentID, Name, NodeType, Tag } in exactly this order.
            ParameterNodes.Columns.Add("ID", ParameterNodeCustom.KeyFieldType);
            ParameterNodes.Columns.Add("ParentID", ParameterNodeCustom.ParentFieldType);
            ParameterNodes.Columns.Add("Name", ParameterNodeCustom.SelfNameType);
            ParameterNodes.Columns.Add("NodeType", ParameterNodeCustom.NodeTypeType);
            ParameterNodes.Columns.Add("Tag", ParameterNodeCustom.TagType);
            // With ID as primary key, a null or repeated ID makes Rows.Add throw. Every row below
            // uses a fresh Guid.NewGuid() or the Guid of a container created just before it.
            ParameterNodes.PrimaryKey = new DataColumn[] { ParameterNodes.Columns["ID"]} ;

            // These properties expose the key and parent column names to the view. They must stay
            // equal to the column names added above.
            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
        }
        /// <summary>
        /// 初始化树结构
        /// </summary>
        private void InitParameterTree()
        {
            // Clearing lets RefreshNodes rebuild in place. Every rebuild gives new Guids to all
            // nodes and drops the panels cached in the Tag column.
            ParameterNodes.Clear();
            // The authority is read once here and used for most checks. The ServoHeart and
            // ControllerDebug checks read Controller.UserAuthority.Authority again.
            M_EUSER_MODE authority = Controller.UserAuthority.Authority;
            #region 机器人设置
            // Robot Settings folder
            Guid groupRobotSettings = Guid.NewGuid();
            // Root rows have a null ParentID. A child row carries the Guid of its container as
            // ParentID. This root uses RobotSettings rather than VirtualContainer.
            ParameterNodes.Rows.Add(new object[]
            {
                groupRobotSettings,
                null,
                "机器人设置".GTR(),
                ParameterNodeType.RobotSettings,
                null
            });

            // Zero Calibration folder
            Guid groupZero = Guid.NewGuid();
            // One caption is shared by whichever calibration or homing node is added below. Only
            // the NodeType column tells those rows apart.
            string ZeroCalibration = "零点校准".GTR();

            // The zero-point container is always added, even for a simulated controller. Its
            // absolute-zero and work-origin children are also unconditional.
            ParameterNodes.Rows.Add(new object[]
            {
                groupZero,
                null,
                "零点设置".GTR(),
                ParameterNodeType.VirtualContainer,
                null
            });
            // Absolute Zero Calibration
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupZero,
                "绝对零点".GTR(),
                ParameterNodeType.AbsoluteZeroPointSettings,
                null
            });
            // Relative Zero Calibration
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupZero,
                "工作原点".GTR(),
                ParameterNodeType.WorkOriginSettings,
                null
            });

            // 仿真则不显示
            // 零点修复
            if (!RobotController.IsVritualController)
            {
                // Zero repair needs a SIXR_C robot, a version that passes the 4024/4 check, and a
                // version that is not exactly 4.24.5. A 4.24.5 controller is excluded even if the
                // first check passes.
                if ((Controller.RobotType == M_RBTTYPE_E.RBTYPE_SIXR_C) && RcVersionIsNewerThanV4R24C4 && !RcVersionIsEqualV4R24C5)
                {
                    //高级账户在诊断界面预置了零点修复功能，否则直接加载该模块
                    if (getZeroRepairVisible())
                    {
                        // When the repair module reports itself visible, the node is added for
                        // every user authority.
                        ParameterNodes.Rows.Add(new object[]
                        {
                            Guid.NewGuid(),
                            groupZero,
                            "零点修复".GTR(),
                            ParameterNodeType.ZeroPointRepair,
                            null
                        });
                    }
                    else
                    {
                        if (authority == M_EUSER_MODE.USER_FACTORY)// 诊断界面 预置了 高级账户界面的 零点修复功能，这样做是 临时解决 变量被三个界面使用 的情况
                        { // 加载只为了显示，在选择界面消失了
                            // The same row as above, but when the repair module reports itself not
                            // visible it is added only for USER_FACTORY accounts.
                            ParameterNodes.Rows.Add(new object[]
                            {
                                Guid.NewGuid(),
                                groupZero,
                                "零点修复".GTR(),
                                ParameterNodeType.ZeroPointRepair,
                                null
                            });
                        }
                    }
                }
                // Calibration support decides the branch. Supported controllers get one of the two
                // calibrate node types. The else branch can only add AutoSetHoming.
                if (MController.GetInstance().GetZeroPointCalibrate().IsSupportZeroPointCalibrate())
                {
                    //判断RC版本是否小于V4R24C4.正式版本
                    if (MController.GetInstance().IsBelowSpecifyVersion(4, 24, 4))
                    {
                        // Controllers below 4.24.4 get the ZeroPointCalibrateV4R24C3 type. Others
                        // get ZeroPointCalibrate, under the same caption.
                        ParameterNodes.Rows.Add(new object[]
                        {
                            Guid.NewGuid(),
                            groupZero,
                            ZeroCalibration,
                            ParameterNodeType.ZeroPointCalibrateV4R24C3,
                            null
                        });
                    }
                    else
                    {
                        ParameterNodes.Rows.Add(new object[]
                        {
                            Guid.NewGuid(),
                            groupZero,
                            ZeroCalibration,
                            ParameterNodeType.ZeroPointCalibrate,
                            null
                        });
                    }
                }
                else
                {
                    //判断是否支持零点清零功能
                    if (Controller.RobotType == M_RBTTYPE_E.RBTYPE_SIXR_B)
                    {
                        // SIXR_B robots get AutoSetHoming unless RobotName starts with this exact
                        // prefix. String.StartsWith here uses the current culture.
                        if (!Controller.RobotName.StartsWith("IRS111-20-"))
                            ParameterNodes.Rows.Add(new object[]
                            {
                                Guid.NewGuid(),
                                groupZero,
                                ZeroCalibration,
                                ParameterNodeType.AutoSetHoming,
                                null
                            });
                    }
                    //高级账户权限，且测试模式不为0时显示
                    int T_Mode = 0;
                    // T_Mode starts at 0, so unless this read stores a nonzero value the SIXR_D
                    // condition below fails.
                    DataSerManage.Inst().MReadTestMode_RC(ref T_Mode);
                    // SIXR_B and SIXR_D are different robot types, so at most one of the two
                    // AutoSetHoming rows is added in a single build.
                    if ((authority == M_EUSER_MODE.USER_FACTORY) && (Controller.RobotType == M_RBTTYPE_E.RBTYPE_SIXR_D)
                        && (T_Mode != 0))
                    {
                        ParameterNodes.Rows.Add(new object[]
                        {
                                Guid.NewGuid(),
                                groupZero,
                                ZeroCalibration,
                                ParameterNodeType.AutoSetHoming,
                                null
                        });
                    }
                }
            }
            #endregion

            #region 安装参数
            // Installation Parameters folder
            Guid groupInstall = Guid.NewGuid();
            // The installation container and its tool, workpiece, load and on-arm load children
            // are added on every build.
            ParameterNodes.Rows.Add(new object[]
            {
                groupInstall,
                null,
                "安装参数".GTR(),
                ParameterNodeType.VirtualContainer,
                null
            });
            // Tool
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupInstall,
                "工具".GTR(),
                ParameterNodeType.ToolSettings,
                null
            });
            // Workpiece
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupInstall,
                "工件".GTR(),
                ParameterNodeType.WorkpieceSettings ,
                null
            });
            // Load
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupInstall,
                "负载".GTR(),
                ParameterNodeType.LoadSettings ,
                null
            });
            // On-Robot
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupInstall,
                "臂上负载".GTR(),
                ParameterNodeType.ArmLoadSettings,
                null
            });
            // This reads the type from RobotCollect.CurrentRobot, whereas the zero-point checks
            // use Controller.RobotType.
            if (Controller.RobotCollect.CurrentRobot.RobotType == M_RBTTYPE_E.RBTYPE_SIXR_C)
            {
                // Robot installation shape
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupInstall,
                    "安装形态".GTR(),
                    ParameterNodeType.ArmInstallType ,
                    null
                });
            }
            // 环境参数
            // 工具应力系数设置
            object bContainsToolStress = new object();
            // The flag starts false, so the environmental node stays hidden unless the read below
            // succeeds with a value of 1.
            bool bContainsToolStress_bool = false;
            // Builds a path code chain from the controller's PathCode: SYS_CONFIG, then
            // ROBOT_CONFIG under it, then MOTION under that.
            string strEnv_PathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            string strTool_PathCode = Command.GetItemPathCode(strEnv_PathCode, (uint)NodeItemType.ROBOT_CONFIG);
            string strToolParam_PathCode = Command.GetItemPathCode(strTool_PathCode, (uint)NodeItemType.MOTION);
            // Reads item 137 at the MOTION path into the boxed object. A return of 0 means
            // success.
            int ret = Command.GetData(strToolParam_PathCode, 137, ref bContainsToolStress);

            // Any nonzero return code hides the node. On success the value must convert to exactly
            // 1. For example, a stored 2 or 0 gives false.
            if (ret != 0)
                bContainsToolStress_bool = false;
            else
                bContainsToolStress_bool = Convert.ToInt16(bContainsToolStress) == 1 ? true : false;

            if (bContainsToolStress_bool)
            {
                // The environmental parameters node is a child of the installation container.
                ParameterNodes.Rows.Add(new object[]
                {
                Guid.NewGuid(),
                groupInstall,
                "环境参数".GTR(),
                ParameterNodeType.EnvironmentalParametersSetting,
                null
                 });
            }
            #endregion

            #region 外设配置
            // Everything in this block is skipped for a simulated controller. The first row,
            // WarmUpMachine, goes under the installation container, not the peripheral one.
            if (!RobotController.IsVritualController) // 仿真没有外设配置
            {
                //自动热机参数
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupInstall,
                    "自动热机参数".GTR(),
                    ParameterNodeType.WarmUpMachine,
                    null
                });

                // External Parameters folde
                Guid groupExtParam = Guid.NewGuid();

                // The peripheral container is a root node that exists only for a real controller.
                ParameterNodes.Rows.Add(new object[]
                {
                    groupExtParam ,
                    null,
                    "外设配置".GTR(),
                    ParameterNodeType.VirtualContainer,
                    null
                });

                // Field Bus Settings folder
                Guid groupFIELDBUSCFG = Guid.NewGuid();
                // This container is itself a child of the peripheral container, giving a third
                // level in the tree.
                ParameterNodes.Rows.Add(new object[]
                {
                    groupFIELDBUSCFG,
                    groupExtParam,
                    "从站总线配置".GTR(),
                    ParameterNodeType.VirtualContainer ,
                    null
                });

                // The FieldBusSwitch node is unconditional. It also gets special button handling
                // in OnShowPanel, SetButtonVisable and BindButtonVisableEvents.
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupFIELDBUSCFG,
                    "开关设置".GTR(),
                    ParameterNodeType.FieldBusSwitch , //FieldBusSwitchConfigView
                    null
                });

                // ReadParam is called with true, and its result fills ioParam. Only the returned
                // flag is used here, to decide whether the address-assignment node appears.
                FieldBusSwitchCfgIo ioParam = new FieldBusSwitchCfgIo();
                bool getParamFlag = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref ioParam, true);
                //新版本之前的RC（电柜通配中）不支持获取默认的开关，此界面不显示。
                if (getParamFlag)
                {
                    // Added only when ReadParam returned true. In that case the node sits between
                    // the switch node and the I/O mapping node.
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupFIELDBUSCFG,
                        "地址分配设置".GTR(),
                        ParameterNodeType.FieldBusAddrAssign,
                        null
                    });
                }

                // I/O Mapping Settings
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupFIELDBUSCFG,
                    "I/O映射关系设置".GTR(),
                    ParameterNodeType.IoSettings,
                    null
                });

                // Process Number Settings
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupFIELDBUSCFG,
                    "工程序号配置".GTR(),
                    ParameterNodeType.PrjConfig,
                    null
                });

                // Position File Settings
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupFIELDBUSCFG,
                    "位置点文件配置".GTR(),
                    ParameterNodeType.RPointFileConfig,
                    null
                });

                // IR-Link Settings
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupExtParam,
                    "IR-Link设置".GTR(),
                    ParameterNodeType.IRLinkSetting,
                    null
                });

                // Mechanical Units Configuration
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupExtParam,
                    "机械单元配置".GTR(),
                    ParameterNodeType.MechUnitConfig,
                    null
                });

                // 主站总线配置
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupExtParam,
                    "主站总线配置".GTR(),
                    ParameterNodeType.FieldBusNetWorkConfig,
                    null
                });

                // 自定义IO动作 所有项目可见
                        ParameterNodes.Rows.Add(new object[]
                        {
                            Guid.NewGuid(),
                            groupExtParam,
                            "安全I/O动作".GTR(),
                            ParameterNodeType.CustomActionSetting,
                            null,
                        });
            }
            #endregion

            #region 运动参数
            // Motion Parameters folder
            Guid groupMotion = Guid.NewGuid();
            // The motion container is always added. Its teaching, running and axis parameter
            // children are unconditional.
            ParameterNodes.Rows.Add(new object[]
            {
                groupMotion,
                null,
                "运动参数".GTR(),
                ParameterNodeType.VirtualContainer,
                null
            });
            // Teaching Parameter Settings
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupMotion,
                "示教参数设置".GTR(),
                ParameterNodeType.TeachParamSettings ,
                null
            });
            // Running Parameter Settings
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupMotion,
                "运行参数设置".GTR(),
                ParameterNodeType.MotionParamSettings, // ParameterSettingsView
                null
            });
            // Axis Parameter Settings
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupMotion,
                "轴参数设置".GTR(),
                ParameterNodeType.AxisParamSettings,
                null
            });
            // Crash detection, trajectory recovery, the advanced-feature subtree and the
            // control-parameter root exist only for a real controller.
            if (!RobotController.IsVritualController) // 仿真没有以下这么多参数
            {
                //碰撞检测阈值
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupMotion,
                    "碰撞检测".GTR(),
                    ParameterNodeType.CrashDetection,
                    null
                });

                //轨迹断点继续 ParameterNodeType.TrajectoryRecovery
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupMotion,
                    "轨迹恢复设置".GTR(),
                    ParameterNodeType.TrajectoryRecovery,
                    null
                });

                // Advanced Feature Settings folder
                Guid groupFnH = Guid.NewGuid();

                // The advanced-feature container is nested under the motion container, not placed
                // at the root.
                ParameterNodes.Rows.Add(new object[]
                {
                    groupFnH,
                    groupMotion,
                    "高级功能".GTR(),
                    ParameterNodeType.VirtualContainer,
                    null
                });
                // Vibration Suppression Settings
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupFnH,
                    "闭环振动抑制".GTR(),
                    ParameterNodeType.VibrationSuppression,
                    null
                });
                //自学习振动抑制
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupFnH,
                    "自学习振动抑制".GTR(),
                    ParameterNodeType.SelfLearningVibrationControl,
                    null
                });

                // Torque Model Calibration
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupFnH,
                    "力矩模型校正".GTR(),
                    ParameterNodeType.TorqueModelRectify,
                    null
                });
                // Soft Floating Settings
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupFnH,
                    "软浮动功能".GTR(),
                    ParameterNodeType.SoftMoveParaSet,
                    null
                });
                // 关节保护 仅工程师可见
                bool bSetTorqueProtectionAdimit = false;
                // The flag starts false, and a nonzero return code forces it back to false, so a
                // failed read hides joint protection.
                int ret_Visable = DataSerManage.Inst().MGetTorqueProtectionAdimit(ref bSetTorqueProtectionAdimit);
                if (ret_Visable != 0)
                    bSetTorqueProtectionAdimit = false;
          
                // Both USER_FACTORY authority and an admitted flag are needed. Either one alone
                // hides the TorqueProtection node.
                if ((authority == M_EUSER_MODE.USER_FACTORY)
                     && bSetTorqueProtectionAdimit)
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupFnH,
                        "关节保护".GTR(),
                        ParameterNodeType.TorqueProtection,
                        null
                    });

                // Controlling Parameter Settings folder
                Guid groupCtrlH = Guid.NewGuid();

                // This root container is created only for a real controller and holds the
                // ServoParamConfig node alone. OnShowPanel sets a global hide flag from that node.
                ParameterNodes.Rows.Add(new object[]
                {
                    groupCtrlH,
                    null,
                    "控制参数".GTR(),
                    ParameterNodeType.VirtualContainer,
                    null
                });
                //伺服参数
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupCtrlH,
                    "伺服参数设置".GTR(),
                    ParameterNodeType.ServoParamConfig,
                    null
                });
            }
            #endregion

            #region 功能安全
            // Safety Settings
            Guid groupSafe = Guid.NewGuid();
            //是否加载功能安全配置界面的判断
            if (MController.GetInstance().GetSafeParaSettingMgr().MQuerySafeParaCabinet() == 0)//此函数是旧接口，1代表电柜中的安全模块，0代表CTRLCOM安全模块
            {
                // The same groupSafe Guid serves as the container in either branch, so exactly one
                // safety subtree, this one or the workspace one, is built.
                ParameterNodes.Rows.Add(new object[]
                {
                   groupSafe ,
                    null,
                    "功能安全设置".GTR(),
                    ParameterNodeType.VirtualContainer,
                    null
                });
                // This branch adds nine children to the functional-safety container, including for
                // simulated controllers, because it has no virtual-controller check.
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "安全扩展卡信息".GTR(),
                    ParameterNodeType.SP_ParaOption,
                    null
                });
                // The safe I/O node and the SP_ nodes from here on show a sync caption in
                // SetButtonName instead of the save caption.
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "功能安全IO".GTR(),
                    ParameterNodeType.SP_SafeIOSetting,
                    null
                });
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "安全停机配置".GTR(),
                    ParameterNodeType.SP_StopCatSetting,
                    null
                });
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "安全低速监控".GTR(),
                    ParameterNodeType.SP_SafeLowSpeedSetting,
                    null
                });
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "轴位置监控".GTR(),
                    ParameterNodeType.SP_AxisLimitSetting,
                    null
                });
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "轴速度监控".GTR(),
                    ParameterNodeType.SP_AxisVelocitySetting,
                    null
                });
                // This type reuses IInterferenceRegionSettingsView for button binding, the same as
                // InterferenceRegionSettings in the other branch.
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "笛卡尔位置监控".GTR(),
                    ParameterNodeType.SP_InterferenceAreaSettingsV25,
                    null
                });
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "笛卡尔速度监控".GTR(),
                    ParameterNodeType.SP_CartesianVelSetting,
                    null
                });
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "安全工具模式设置".GTR(),
                    ParameterNodeType.SP_SafeToolWobjSetting,
                    null
                });
            }
            else
            {

                // This is the alternative safety subtree. The container and axis limit node are
                // always present, and the interference region node is added only for a real
                // controller.
                ParameterNodes.Rows.Add(new object[]
                {
                    groupSafe,
                    null,
                    "工作空间".GTR(),
                    ParameterNodeType.VirtualContainer ,
                    null
                });
              
                // Axis Movement Limit Settings
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupSafe,
                    "轴极限设置".GTR(),
                    ParameterNodeType.AxisLimitSettings,
                    null
                });
                // The interference region node is the only child of this container that depends on
                // the controller being real.
                if (!RobotController.IsVritualController) // 仿真没有以下这么多参数
                {
                    // Interference Region Settings
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupSafe,
                        "干涉区设置".GTR(),
                        ParameterNodeType.InterferenceRegionSettings,
                        null
                    });
                }
            }
            #endregion

            // 系统设置
            Guid groupController = Guid.NewGuid();
            // The system settings root is always present. Its ArmOffsetMode child is added on
            // every build, so the container is never empty.
            ParameterNodes.Rows.Add(new object[]
            {
                groupController,
                null,
                "系统设置".GTR(),
                ParameterNodeType.VirtualContainer,
                null
            });

            //伺服心跳检测，仅高级账户可见
            if (Controller.UserAuthority.Authority == M_EUSER_MODE.USER_FACTORY)
            {
                // ServoHeart is shown only to USER_FACTORY accounts. This check reads the
                // authority again rather than using the cached value.
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "伺服心跳检测".GTR(),
                    ParameterNodeType.ServoHeart,
                    null
                });
            }

            //控制器设置中的臂参数偏移选项
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupController,
                "臂参数偏移模式".GTR(),
                ParameterNodeType.ArmOffsetMode,
                null
            });
            // The remaining system-settings nodes need a real controller. Several of them are
            // further filtered by robot name, version, developer mode or axis count.
            if (!RobotController.IsVritualController) // 仿真没有以下这么多参数
            {
                // Backup and Restore System
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "系统备份与加载".GTR(),
                    ParameterNodeType.SystemBackupAndUpdate,
                    null
                });
                // Control Authority Settings
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "控制权限".GTR(),
                    ParameterNodeType.ControlAuthority,
                    null
                });
                // SafeDoorStopOption
                if (!Controller.RobotName.Contains("-INT"))
                {
                    // String.Contains is an ordinal, case-sensitive match, so only names
                    // containing the exact text "-INT" hide this node.
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupController,
                        "安全门停机方式".GTR(),
                        ParameterNodeType.SafeDoorStopType,
                        null
                    });
                }
                // Trigger IO Output Setting
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "飞拍I/O".GTR(),
                    ParameterNodeType.FlyShotIo,
                    null
                });
                // IP Setting
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "网络配置".GTR(),
                    ParameterNodeType.NetWorkConfig,
                    null
                });
                // Time Setting
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "时间设置".GTR(),
                    ParameterNodeType.SetControllerTime,
                    null
                });
                // The same "-INT" name test as for the safe-door node hides both emergency-stop
                // options.
                if (!Controller.RobotName.Contains("-INT"))
                {
                    // Quick Stop Trigger Option
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupController,
                        "快速停机触发方式".GTR(),
                        ParameterNodeType.EmgTrigType,
                        null
                    });
                    // EmergencyStopOption
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupController,
                        "急停停止方式".GTR(),
                        ParameterNodeType.EmgStopType,
                        null
                    });

                }
                //程序数量设置

                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "程序数量设置".GTR(),
                    ParameterNodeType.SetProgramMaxNum,
                    null,
                });
                //启动释放策略
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "启动释放策略".GTR(),
                    ParameterNodeType.SetDebugButtonMode,
                    null,
                });
                //行号重置策略 
                string codebase = FileHelper.GetControllerVersion();
                // Repeats the version read done by CurRcVersion, giving the same reshaped string
                // for the two checks below.
                codebase = FileHelper.GetVRCVersion(codebase, true);
                // The two checks use the same first argument with 1 and 2 as the second. Each
                // decides its own node independently.
                bool enableLineNoConfig_V1 = FileHelper.CheckVRCVersion(codebase, 4024, 1);
                bool enableLineNoConfig_V2 = FileHelper.CheckVRCVersion(codebase, 4024, 2);
                if(enableLineNoConfig_V1)
                {
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupController,
                        "行号重置策略".GTR(),
                        ParameterNodeType.RunLineReset,
                        null,
                    });
                }
                // 远程停止策略
                if (enableLineNoConfig_V2)
                {
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupController,
                        "远程停止策略".GTR(),
                        ParameterNodeType.StopEnableState,
                        null,
                    });
                }

                // Both nodes need DeveloperMode on and a USER_FACTORY account. Either condition
                // alone is not enough.
                if (DralaRaLabBllCore.DeveloperMode && authority == M_EUSER_MODE.USER_FACTORY)
                {
                    // Servo Check
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupController,
                        "伺服校验".GTR(),
                        ParameterNodeType.ServoVerify,
                        null
                    });
                    // Developer Debug
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupController,
                        "开发者调试".GTR(),
                        ParameterNodeType.DeveloperDebugging,
                        null
                    });
                }

                // 维保设置
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupController,
                    "机器人维保".GTR(),
                    ParameterNodeType.RobotMaintenance,
                    null
                });

                // Controller has already been used above by this point. Only AxisCount decides the
                // General node, which appears only for exactly 6 axes.
                if (Controller != null && Controller.AxisCount == 6)
                {
                    //机器人维保界面关注设置按钮
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupController,
                        "其他设置".GTR(),
                        ParameterNodeType.General,
                        null
                    });
                }
            }
            #region 调试
            // Debugging folder
            Guid groupDebugging = Guid.NewGuid();
            // The debugging root and its SystemDiagnose child are added on every build. All the
            // other debug nodes need a real controller.
            ParameterNodes.Rows.Add(new object[]
            {
                groupDebugging,
                null,
                "调试".GTR(),
                ParameterNodeType.VirtualContainer,
                null
            });
            ParameterNodes.Rows.Add(new object[]
            {
                Guid.NewGuid(),
                groupDebugging,
                "系统诊断".GTR(),
                ParameterNodeType.SystemDiagnose ,
                null
            }); // 诊断放到调试节点下
            // ControllerDebug is filtered again by authority. The network, serial port, cabinet,
            // brake and EMMC nodes are added for any authority.
            if (!RobotController.IsVritualController) // 仿真没有以下这么多参数
            {
                // Debugging Network
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupDebugging,
                    "网络调试".GTR(),
                    ParameterNodeType.NetworkDebug,
                    null
                });
                // Debugging Control Module
                if (Controller.UserAuthority.Authority == M_EUSER_MODE.USER_FACTORY)
                    ParameterNodes.Rows.Add(new object[]
                    {
                        Guid.NewGuid(),
                        groupDebugging,
                        "控制器调试".GTR(),
                        ParameterNodeType.ControllerDebug ,
                        null
                    });
                // Serial Port Switch
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupDebugging,
                    "串口开关".GTR(),
                    ParameterNodeType.SerialPortSwitch,
                    null
                });
                //电柜通配
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupDebugging,
                    "电柜通配".GTR(),
                    ParameterNodeType.WildcardTraceability,
                    null,
                });
                //松抱闸
                if (Controller != null)
                { 
                    // The brake node depends only on Controller being non-null, which the earlier
                    // uses of Controller in this method already require.
                    ParameterNodes.Rows.Add(new object[]
                    {
                    Guid.NewGuid(),
                    groupDebugging,
                    "松抱闸".GTR(),
                    ParameterNodeType.LooseBrake,
                    null,
                    });
                }

                //EMMC自检查
                ParameterNodes.Rows.Add(new object[]
                {
                    Guid.NewGuid(),
                    groupDebugging,
                    "EMMC检查".GTR(),
                    ParameterNodeType.EMMCConfig,
                    null,
                });
            }
            #endregion
        }

        /// <summary>
        /// 显示参数界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnShowPanel(object sender, EventArgs e)
        {
            // The sender must be a ParameterNodeData. Anything else, including null, makes the
            // method return with no change.
            ParameterNodeData nodeData = sender as ParameterNodeData;
            if (nodeData == null)
                return;

            // This global flag is set before either branch runs. It is false only when the
            // ServoParamConfig node is selected, and true for every other node, even if no panel
            // opens.
            GlobalRobotLibData.IsServoParamConfigHide = !(nodeData.ParameterType == (uint)ParameterNodeType.ServoParamConfig);

            // A non-null Tag means the panel was built on an earlier selection. It is shown again
            // and only button state is reapplied.
            if (nodeData.Tag != null)
            {
                // The panel is shown before the button checks, so the checks read the panel's
                // current state.
                View.ShowPanel(nodeData.Tag);
                SetButtonVisable(nodeData);
                //例外情况，显示特定节点的界面
                if ((uint)ParameterNodeType.FieldBusSwitch == nodeData.ParameterType)
                {
                    // For the FieldBusSwitch panel on the MC tab, the MC data is refreshed on
                    // every reselection, not only on creation, and the button is hidden.
                    if ((nodeData.Tag as IFieldBusSwitchCfgView).GetCurBusTypeTab() == FieldBusType.MC)
                    {
                        (nodeData.Tag as IFieldBusSwitchCfgView).RefreshMCDataToView();
                        ButtonVisableChange(false, null);
                    }
                }
            }
            //构造
            else
            {
                // An empty or whitespace view name shows no panel and leaves Tag null, so every
                // later selection of this node looks up the name again.
                string strViewName = ParameterNodeCustom.GetViewNameFrom((ParameterNodeType)nodeData.ParameterType);
                if (string.IsNullOrWhiteSpace(strViewName))
                {
                    View.ShowPanel(null);
                    return;
                }

                // The new panel receives the current Controller as its Tag and the node caption as
                // its Name. It is created once per node.
                IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
                object panel = documentService.CreateDocumentBy(strViewName,
                    new DocumentInfo() { Tag = Controller, Name = nodeData.Caption });

                // The panel is cached on the node first, then copied into the table row by
                // RefreshNodeTag, so a later selection takes the reuse branch.
                nodeData.Tag = panel;
                RefreshNodeTag(nodeData);
                // AddPanel comes before ShowPanel, so the panel is already in the view when it is
                // shown.
                View.AddPanel(panel);
                View.ShowPanel(panel);

                //按钮显示与隐藏处理
                BindButtonVisableEvents(nodeData,panel);
            }
        }

        /// <summary>
        /// This method can only hide the button, never show it. Types it does not list leave the
        /// button as it was. Each listed type expects Tag to implement its matching interface,
        /// because a failed "as" cast gives null.
        /// </summary>
        private void SetButtonVisable(ParameterNodeData nodeData)
        {
            if ((uint)ParameterNodeType.FieldBusSwitch == nodeData.ParameterType)
            {
                if ((nodeData.Tag as IFieldBusSwitchCfgView).GetCurBusTypeTab() == FieldBusType.MC)
                {
                    ButtonVisableChange(false, null);
                }
            }

            if((uint)ParameterNodeType.ToolSettings== nodeData.ParameterType)
            {
                // The tool, workpiece, mechanical unit, load and custom action panels each expose
                // ButtonVisable. When it is false, the button is hidden.
                if (!(nodeData.Tag as IToolSettingsView).ButtonVisable)
                {
                    ButtonVisableChange(false, null);
                }
            }

            if((uint)ParameterNodeType.WorkpieceSettings == nodeData.ParameterType)
            {
                if (!(nodeData.Tag as IWobjSettingsView).ButtonVisable)
                {
                    ButtonVisableChange(false, null);
                }
            }

            if((uint)ParameterNodeType.MechUnitConfig == nodeData.ParameterType)
            {
                if (!(nodeData.Tag as IMechUnitConfigView).ButtonVisable)
                {
                    ButtonVisableChange(false, null);
                }
            }

            if((uint)ParameterNodeType.LoadSettings == nodeData.ParameterType)
            {
                if (!(nodeData.Tag as ILoadSettingsView).ButtonVisable)
                {
                    ButtonVisableChange(false, null);
                }
            }

            if((uint)ParameterNodeType.CustomActionSetting == nodeData.ParameterType)
            {
                if (!(nodeData.Tag as ICustomActionSettingView).ButtonVisable)
                {
                    ButtonVisableChange(false, null);
                }
            }


        }
        /// <summary>
        /// 初始化进入界面时时,设置按钮文本
        /// </summary>
        /// <param name="nodeData"></param>
        private void SetButtonName(ParameterNodeData nodeData)
        {
            //安全IO开始
            switch ((ParameterNodeType)nodeData.ParameterType)
            {
                // The eight SP_ types here, covering all safety nodes except SP_ParaOption, share
                // one caption for the action button.
                case ParameterNodeType.SP_InterferenceAreaSettingsV25:
                case ParameterNodeType.SP_SafeIOSetting:
                case ParameterNodeType.SP_AxisLimitSetting:
                case ParameterNodeType.SP_AxisVelocitySetting:
                case ParameterNodeType.SP_CartesianVelSetting:
                case ParameterNodeType.SP_SafeLowSpeedSetting:
                case ParameterNodeType.SP_SafeToolWobjSetting:
                case ParameterNodeType.SP_StopCatSetting:
                    ButtonNameChange("同步安全参数".GTR(), null);
                    break;
                // The safety card info node shows no action button, so it is hidden rather than
                // renamed.
                case ParameterNodeType.SP_ParaOption:
                    ButtonVisableChange(false, null);
                    break;
                // Any other node type keeps the default save caption.
                default:
                    ButtonNameChange("保存".GTR(), null);
                    break;
            }
            //安全IO结束
        }
        /// <summary>
        /// 绑定显示与隐藏按钮的按钮到界面控件
        /// </summary>
        /// <param name="nodeData"></param>
        /// <param name="document"></param>
        private void BindButtonVisableEvents(ParameterNodeData nodeData ,object document)
        {
            //页面按钮显示与隐藏处理
            if ((uint)ParameterNodeType.FieldBusSwitch == nodeData.ParameterType)
            {
                // Removing the handler before adding it keeps a single subscription, because a new
                // delegate to the same method on the same target compares equal and removes the
                // earlier one.
                IFieldBusSwitchCfgView fvb = (document as IFieldBusSwitchCfgView);
                fvb.MCClicked -= new EventHandler(ButtonVisableChange);
                fvb.MCClicked += new EventHandler(ButtonVisableChange);
            }

            if((uint)ParameterNodeType.ToolSettings == nodeData.ParameterType)
            {
                IToolSettingsView tsv = (document as IToolSettingsView);
                tsv.ButtonVisableChanged -= new EventHandler(ButtonVisableChange);
                tsv.ButtonVisableChanged += new EventHandler(ButtonVisableChange);
            }

            if((uint)ParameterNodeType.WorkpieceSettings == nodeData.ParameterType)
            {
                IWobjSettingsView ws = (document as IWobjSettingsView);
                ws.ButtonVisableChanged -= new EventHandler(ButtonVisableChange);
                ws.ButtonVisableChanged += new EventHandler(ButtonVisableChange);
            }

            if((uint)ParameterNodeType.MechUnitConfig == nodeData.ParameterType)
            {
                IMechUnitConfigView muv = (document as IMechUnitConfigView);
                muv.ButtonVisableChanged -= new EventHandler(ButtonVisableChange);
                muv.ButtonVisableChanged += new EventHandler(ButtonVisableChange);
            }

            if((uint)ParameterNodeType.LoadSettings == nodeData.ParameterType)
            {
                ILoadSettingsView loadView = (document as ILoadSettingsView);
                loadView.ButtonVisableChanged -= new EventHandler(ButtonVisableChange);
                loadView.ButtonVisableChanged += new EventHandler(ButtonVisableChange);
            }

            // Two node types, InterferenceRegionSettings and SP_InterferenceAreaSettingsV25, cast
            // to IInterferenceRegionSettingsView and bind the same way.
            if ((uint)ParameterNodeType.InterferenceRegionSettings == nodeData.ParameterType)
            {
                IInterferenceRegionSettingsView ll = (document as IInterferenceRegionSettingsView);
                ll.ButtonVisableChanged -= new EventHandler(ButtonVisableChange);
                ll.ButtonVisableChanged += new EventHandler(ButtonVisableChange);
            }

            if ((uint)ParameterNodeType.CustomActionSetting == nodeData.ParameterType)
            {
                ICustomActionSettingView customView = (document as ICustomActionSettingView);
                customView.ButtonVisableChanged -= new EventHandler(ButtonVisableChange);
                customView.ButtonVisableChanged += new EventHandler(ButtonVisableChange);
                // The custom action panel starts with the button hidden. It can show it later
                // through its ButtonVisableChanged event.
                ButtonVisableChange(false, null);
            }

            if ((uint)ParameterNodeType.SP_InterferenceAreaSettingsV25 == nodeData.ParameterType)
            {
                IInterferenceRegionSettingsView ll = (document as IInterferenceRegionSettingsView);
                ll.ButtonVisableChanged -= new EventHandler(ButtonVisableChange);
                ll.ButtonVisableChanged += new EventHandler(ButtonVisableChange);
            }
        }
        /// <summary>
        /// 按钮显示与隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonVisableChange(object sender, EventArgs e)
        {
            // Visible only when the sender is a boxed true. False or any other object hides the
            // button, and a null sender throws on the Equals call.
            View.SetButtonVisable(sender.Equals(true));
        }
        /// <summary>
        /// 按钮名称改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonNameChange(object sender, EventArgs e)
        {
            // The sender object itself is passed to the view as the new button caption.
            View.SetButtonName(sender);
        }
        /// <summary>
        /// 刷新节点数据
        /// </summary>
        /// <param name="nodeData"></param>
        private void RefreshNodeTag(ParameterNodeData nodeData)
        {
            //修改节点数据表中相应节点的tag
            string strFilter = string.Format("{0} = '{1}'", "NodeType", nodeData.ParameterType);
            // The filter compares NodeType to the quoted unsigned value. For example, type 5 gives
            // "NodeType = '5'". Only the first matching row receives the tag.
            DataRow[] foundRows = ParameterNodes.Select(strFilter);
            //查找不到相应节点
            if (foundRows.Length == 0)
            {                
                // No match means the tag is cached only on the node object, not in the table.
                return;
            }

            DataRow currRow = foundRows[0];
            currRow["Tag"] = nodeData.Tag;
        }

        /// <summary>
        /// 节点数据
        /// </summary>
        public DataTable ParameterNodes { get; set; }
        /// <summary>
        /// 节点数据ID字段名称
        /// </summary>
        public string KeyFieldName { get; private set; }
        /// <summary>
        /// 节点数据字段父ID名称
        /// </summary>
        public string ParentFieldName { get; private set; }
        /// <summary>
        /// 检查保存权限(含检查加载权限)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnCheckSaveAccess(object sender, EventArgs e)
        {
            // Each unmet condition adds one prompt. With none, the method returns with no popup.
            List<String> listConditions = new List<string>();
            if (!Controller.IsConnected())
            {
                listConditions.Add("连接机器人控制器".GTR());
            }
            // Saving needs control at DralaRaLab (AUTHORITY_TEACHPAD, as CtrlAuthority names it). Any
            // other value adds the prompt to hand control to DralaRaLab.
            if (Controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                listConditions.Add("将控制权切至DralaRaLab".GTR());
            }
            // The comparison uses the numeric order of the authority values. If no user name is
            // registered for the required level, no prompt is added even when the authority is too
            // low.
            if (Controller.UserAuthority.Authority < View.CurNodeAccessMode)
            {
                if (UserAuthority.UserNameDict.ContainsKey(View.CurNodeAccessMode))
                {
                    // The user name is put in with Replace rather than string.Format, so braces in
                    // the translated text are left alone.
                    listConditions.Add("登录至{0}".GTR().Replace("{0}", UserAuthority.UserNameDict[View.CurNodeAccessMode]));
                }
            }
            // When ConfirmRunMode(RUN_MODE_TEACH, false) returns true, the prompt to switch to
            // manual mode is added.
            if (Controller.ConfirmRunMode(M_RunMode.RUN_MODE_TEACH, false))
            {
                listConditions.Add("切至手动模式".GTR());
            }
            if (Controller.IsDebugging)
            {
                listConditions.Add("退出程序调试".GTR());
            }
            if (listConditions.Count < 1)
            {
                return;
            }

            // The message is a header followed by numbered lines. For example, two conditions give
            // "    1.A;\n    2.B;\n" after the header.
            StringBuilder strContent = new StringBuilder();
            int i = 0;
            strContent.Append("设置权限不足，请满足以下条件:\n".GTR());
            foreach (string s in listConditions)
            {
                i++;
                strContent.Append("    ");
                strContent.Append(i);
                strContent.Append(".");
                strContent.Append(s);
                strContent.Append(";\n");
            }
            View.PopupTipMessage(strContent.ToString());
        }

        /// <summary>
        /// 处理子界面，比如切换机器人时，界面的刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDealWithChildPage(object sender, EventArgs e)
        {
            // Only nodes whose panel already exists are handled. A node with a null Tag is
            // ignored, because there is nothing to refresh.
            ParameterNodeData nodeData = sender as ParameterNodeData;
            if (nodeData == null)
                return;
            if (nodeData.Tag == null)
            {
                return;
            }

            ParameterNodeType parameterNodeType = (ParameterNodeType)nodeData.ParameterType;
            switch (parameterNodeType)
            {
                case ParameterNodeType.EnvironmentalParametersSetting:
                    {
                        // The environmental panel is reset through its own interface, cast from
                        // the cached Tag.
                        var environmentalParameterView = nodeData.Tag as IEnvironmentalParameterView;
                        environmentalParameterView.ResetView();
                    }
                    break;
                case ParameterNodeType.RobotMaintenance:
                    {
                        // The maintenance refresh goes through the service locator rather than the
                        // cached panel. If no service is registered, nothing happens.
                        var maintenanceService = ServiceLocator.Instance().GetService<IMaintenanceService>();
                        if (maintenanceService != null)
                            maintenanceService.RefreshData();
                    }
                    break;

            }
        }
        //获取诊断界面传来的零点修复visble
        public bool getZeroRepairVisible()
        {
            // Returns false when the controller has no zero-repair object. Otherwise it returns
            // the object's own visibility answer.
            MZeroPointRepair ZeroPointRepair = MController.GetInstance().GetZeroPointRepair();
            if (ZeroPointRepair != null)
            {
                bool visible = ZeroPointRepair.MZeroPointRepairCanVisible();
                return visible;
            }
            return false;
        }
        /// <summary>
        /// 界面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Needs Controller to be set, so OnDataInit must have succeeded first. The controller
            // keeps this presenter as its parameter-settings view until destruction.
            AddShowRefresh(this);
            Controller.ParameterSettingsView = this;
        }
        /// <summary>
        /// 界面关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Unregisters first, then disposes and nulls the table and clears the back-reference.
            // After this, RefreshNodes has no table to clear.
            RemoveShowRefresh(this);
            if (ParameterNodes != null)
            {
                ParameterNodes.Dispose();
                ParameterNodes = null;
            }
            Controller.ParameterSettingsView = null;
        }

        #region 重新加载节点
        /// <summary>
        /// Rebuilds the rows in the existing table without calling View.InitTreeList again. All
        /// node IDs are regenerated and cached panels in the table are dropped.
        /// </summary>
        public void RefreshNodes()
        {
            InitParameterTree();
        }
        #endregion
        #region 选择指定节点
        /// <summary>
        /// 实例方法，聚焦到指定的节点
        /// </summary>
        /// <param name="nodeType"></param>
        public void FocusNode(uint nodeType)
        {
            // Forwards the node type to the view, which does the selection.
            View.FocusNode(nodeType);
        }
        #endregion
        #region 接口实现
        /// <summary>
        /// 当前聚焦到的节点
        /// </summary>
        public uint CurFocusedNode
        {
            // Reads the focused node type straight from the view. The presenter keeps no copy.
            get { return View.CurFocusedNode; }
        }
        /// <summary>
        /// 激活界面
        /// </summary>
        public void BringToTop()
        {
            // Forwards activation to the view.
            View.BringToTop();
        }
        /// <summary>
        /// 关闭界面
        /// </summary>
        public void Close()
        {
            // Forwards closing to the view. Disposing the table is left to OnViewDestroyed.
            View.Close();
        }
        #endregion
    }
}
