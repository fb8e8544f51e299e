/*
 * Represents one robot on a controller and hands out parameter objects for it. RobotCollect keeps
 * the robots of one controller keyed by name and tracks which one is current. Getters that pass
 * RobotType build a new object on every call, so they see the type set by the latest
 * RefreshRobotTypeName. The managers that take only the Controller are created once and cached in
 * private fields. RobotCollect's constructor seeds a default robot from IdeConfig.Data, and
 * RefreshRobotTypeName copies that same configuration into both the robot and its Controller.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.ControllerManager.Parameters.AxisParameter;
using Braneza.DralaRaLab.BLL.Interpreter;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class Robot
    {
        public Robot(Controller controller, string robotName, MelraLia.M_RBTTYPE_E robotType)
        {
            Controller = controller;
            RobotName = robotName;
            RobotType = robotType;
        }

        #region 机器人参数

        public Controller Controller { get; set; }
        public string RobotName { get; set; }
        public MelraLia.M_RBTTYPE_E RobotType { get; set; }

        #region 结构参数

        /// <summary>
        /// 获取机器人结构参数
        /// </summary>
        /// <returns>机器人结构参数</returns>
        public StructuralParameter GetStructuralParameter()
        {
            // A fresh StructuralParameter is built on each call with the RobotType current at that
            // moment; callers holding an older instance keep the old type, and the same holds for
            // every other getter here that passes RobotType.
            var structuralParameter = new StructuralParameter(Controller, RobotType);
            return structuralParameter;
        }
        #endregion

        /// <summary>
        /// Reloads type, name and axis count from IdeConfig.Data and mirrors the name and axis
        /// count onto the shared Controller. RobotName changes here without touching the key under
        /// which RobotCollect stored this robot, so GetRobot still finds it by the name it was
        /// added with.
        /// </summary>
        public void RefreshRobotTypeName()
        {
            // The configured type is cast straight to the enum, and C# keeps a value outside the
            // enum's members without error.
            RobotType = (MelraLia.M_RBTTYPE_E)Config.IdeConfig.Data.RobotType;
            RobotName = IdeConfig.Data.RobotName;
            Controller.RobotName = RobotName;
            Controller.AxisCount = IdeConfig.Data.AxisCount;
        }

        /// <summary>
        /// Asks the controller for AXIS_NUM and falls back to 4 when the query fails or reports 0
        /// or 3. For example, a reply of 6 gives 6, a reply of 3 gives 4, and a negative return
        /// code gives 4 whatever value holds.
        /// </summary>
        private int GetAxisNumber()
        {
            int iAxisNumber = 4;
            {
                object value = new object();

                // GetData fills value by reference; the code treats any negative return code as
                // failure and otherwise trusts value.
                int nRet = global::Braneza.DralaRaLab.BLL.Core.Command.GetData(Controller.PathCode,
                    (UInt32)PARAMETER.AXIS_NUM, ref value, null);

                if (nRet < 0)
                {
                    iAxisNumber = 4;
                }
                else
                {
                    // The unboxing casts need value to hold a boxed int after a successful call;
                    // any other type throws InvalidCastException out of this method.
                    if ((int)value == 0 || (int)value == 3)
                    {
                        iAxisNumber = 4;
                    }
                    else
                    {
                        iAxisNumber = (int)value;
                    }
                }

            }

            return iAxisNumber;
        }

        #region 工具参数

        /// <summary>
        /// 获取工具参数
        /// </summary>
        /// <returns>工具参数</returns>
        public ToolLoadParam GeToolLoadParam()
        {
            return new ToolLoadParam(Controller, RobotType);
        }
        #endregion

        #region 对象载荷
        /// <summary>
        /// 获取对象参数
        /// </summary>
        /// <returns>对象参数</returns>
        public ObjectLoadParam GetObjectLoadParam()
        {
            return new ObjectLoadParam(Controller, RobotType);
        }

        #endregion

        #region 机械臂载荷
        /// <summary>
        /// 获取机械臂载荷参数
        /// </summary>
        /// <returns>机械臂载荷</returns>
        public ArmLoadParam GetArmLoadParam()
        {
            return new ArmLoadParam(Controller, RobotType);
        }
        #endregion

        #region 减速比

        /// <summary>
        /// 获取减速比
        /// </summary>
        /// <returns>减速比</returns>
        public ReductionRatioParam GetReductionRatioParam()
        {
            return new ReductionRatioParam(Controller, RobotType);
        }
        #endregion

        #region 联轴器参数
        /// <summary>
        /// 获取联轴器参数
        /// </summary>
        /// <returns>联轴器参数</returns>
        public CouplingParameter GetCouplingParameter()
        {
            return new CouplingParameter(Controller, RobotType);
        }

        #endregion

        #region 内部补偿
        /// <summary>
        /// 获取内部补偿
        /// </summary>
        /// <returns>内部补偿</returns>
        public InternalCompensation GetInternalCompensation()
        {
            return new InternalCompensation(Controller, RobotType);
        }

        #endregion

        #region 示教参数
        /// <summary>
        /// 获取示教参数
        /// </summary>
        /// <returns>示教参数</returns>
        public TeachParameter GetTeachParameter()
        {
            return new TeachParameter(Controller, RobotType);
        }

        #endregion

        #region 运行参数

        /// <summary>
        /// 获取运行参数
        /// </summary>
        /// <returns>运行参数</returns>
        public RunParameter GetRunParameter()
        {
            return new RunParameter(Controller, RobotType);
        }

        #endregion

        #region 轴参数

        /// <summary>
        /// 获取轴参数
        /// </summary>
        /// <returns>轴参数</returns>
        public Parameters.AxisParameter.AxisParameter GetAxisParameter()
        {
            return new Parameters.AxisParameter.AxisParameter(Controller, RobotType);
        }

        #endregion

        #region 绝对零点参数
        /// <summary>
        /// 获取绝对零点参数
        /// </summary>
        /// <returns>绝对零点参数</returns>
        public AbsZeroPointParam GetAbsZeroPointParam()
        {
            return new AbsZeroPointParam(Controller, RobotType);
        }

        #endregion

        #region 工作原点参数

        /// <summary>
        /// 获取工作原点参数
        /// </summary>
        /// <returns>工作原点参数</returns>
        public WorkOriginParam GetWorkOriginParam()
        {
            return new WorkOriginParam(Controller, RobotType);
        }

        #endregion

        #region 轴限位参数

        /// <summary>
        /// 获取轴限位参数
        /// </summary>
        /// <returns>轴限位参数</returns>
        public AxisLimitParameter GetAxisLimitParameter()
        {
            return new AxisLimitParameter(Controller, RobotType);
        }

        #endregion

        #region 全局区域定义和全局干涉区域定义管理

        /// <summary>
        /// Created on the first call to GetInterferenceRegionParam and returned thereafter, even if
        /// Controller is later reassigned; the other controller-only managers below follow the same
        /// create-once pattern and ignore RobotType.
        /// </summary>
        private InterferenceRegionParam _interferenceRegionParam;

        /// <summary>
        /// 获取 定义管理
        /// </summary>
        /// <returns>干涉管理参数</returns>
        public InterferenceRegionParam GetInterferenceRegionParam()
        {
            return _interferenceRegionParam ??
                   (_interferenceRegionParam = new InterferenceRegionParam(Controller));
        }

        #endregion

        #region 不常用设置

        /// <summary>
        /// 获取不常用设置
        /// </summary>
        /// <returns>不常用设置</returns>
        public UserSettingsParameter GetUserSettingsParameter()
        {
            return new UserSettingsParameter(Controller, RobotType);
        }
        #endregion

        #region 用户告警定义参数managers
        private UserDefineAlarmsParam _userDefineAlarmsParam;

        /// <summary>
        /// 获取 定义管理
        /// </summary>
        /// <returns>用户告警定义管理</returns>
        public UserDefineAlarmsParam GetUserDefineAlarmsParam()
        {
            return _userDefineAlarmsParam ?? (_userDefineAlarmsParam = new UserDefineAlarmsParam(Controller));
        }
        #endregion

        #region IO
        private IoSettingsParam _ioSettingsParam;

        public IoSettingsParam GetIoSettingsParam()
        {
            return _ioSettingsParam ?? (_ioSettingsParam = new IoSettingsParam(Controller));
        }
        #endregion

        #region 总线地址分配
        private FieldBusAddrAssignManager _busAddrAssignMgr;

        public FieldBusAddrAssignManager GetFieldBusAddrAssignManager()
        {
            return _busAddrAssignMgr ?? (_busAddrAssignMgr = new FieldBusAddrAssignManager(Controller));
        }
        #endregion

        #region 总线开关
        private FieldBusSwitchManager _busSwitchMgr;
        public FieldBusSwitchManager GetFieldBusSwitchManager()
        {
            return _busSwitchMgr ?? (_busSwitchMgr = new FieldBusSwitchManager(Controller));
        }
        #endregion

        #region 总线网络配置

        private FieldBusNwCfg _fieldbusCfg;
        public FieldBusNwCfg GetFieldBusNwCfg()
        {
            return _fieldbusCfg ?? (_fieldbusCfg = new FieldBusNwCfg(Controller));
        }

        #endregion

        #region 机器人参数管理
        private RobotParamCfg _robotParamCfg;
        /// <summary>
        /// 获取机器人参数管理
        /// </summary>
        public RobotParamCfg GetRobotParamManager()
        {
            return _robotParamCfg ?? (_robotParamCfg = new RobotParamCfg(Controller));
        }
        #endregion
        #endregion
    }


    /// <summary>
    /// Keeps the robots of one controller in a dictionary keyed by RobotName and tracks the
    /// selected one; a robot can only become current after it has been added.
    /// </summary>
    public class RobotCollect
    {
        /// <summary>
        /// Order matters: the default robot is added before CurrentRobot is set, because the setter
        /// ignores robots not in the dictionary. The interpreter is then given the configured axis
        /// count and name, and RefreshRobotTypeName pushes the same configuration onto the
        /// Controller.
        /// </summary>
        public RobotCollect(Controller controller)
        {
            Controller = controller;
            _robots = new Dictionary<string, Robot>();
            var defaultRobot = new Robot(controller, IdeConfig.Data.RobotName, (MelraLia.M_RBTTYPE_E)IdeConfig.Data.RobotType);
            AddRobot(defaultRobot);
            CurrentRobot = defaultRobot;
            RcInterpreter.MSetRobotNameForLab(IdeConfig.Data.AxisCount, IdeConfig.Data.RobotName);
            defaultRobot.RefreshRobotTypeName();
        }


        /// <summary>
        /// CurrentRobot is never null after construction, because the constructor sets it and the
        /// setter rejects anything not stored, so this check only guards against that invariant
        /// changing.
        /// </summary>
        public void RefreshCurrentRobotTypeName()
        {
            if (CurrentRobot != null)
                CurrentRobot.RefreshRobotTypeName();
        }
        private readonly IDictionary<string, Robot> _robots;
        private Robot _currentRobot;
        public Robot CurrentRobot
        {
            get => _currentRobot;
            set
            {
                // Values not in the collection, including null, are ignored without error and the
                // current robot stays unchanged, so read CurrentRobot back if the switch must have
                // happened.
                if (_robots.Values.Contains(value))
                {
                    _currentRobot = value;
                }
            }
        }

        public Controller Controller { get; set; }
        /// <summary>
        /// A second robot with an already used name is rejected with false and the first one stays
        /// in place; a null robot throws NullReferenceException, and a null RobotName makes the
        /// dictionary throw ArgumentNullException.
        /// </summary>
        public bool AddRobot(Robot robot)
        {
            if (_robots.ContainsKey(robot.RobotName))
            {
                return false;
            }

            _robots[robot.RobotName] = robot;
            return true;
        }

        /// <summary>
        /// Returns null for an unknown name instead of throwing; the lookup uses the dictionary's
        /// default case-sensitive string comparison.
        /// </summary>
        public Robot GetRobot(string robotName)
        {
            if (!_robots.ContainsKey(robotName))
            {
                return null;
            }
            return _robots[robotName];
        }
    }
}
