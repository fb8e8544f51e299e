namespace Braneza.DralaRaLab.UI.View.Properties
{
    /// <summary>
    /// The images and icons of the views, looked up by name in the assembly's resources
    /// (Properties/Resources.resx); a name the resources do not hold gives null.
    /// </summary>
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Braneza.DralaRaLab.UI.View.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Bitmap AD标签 => (System.Drawing.Bitmap)ResourceManager.GetObject("AD标签", Culture);
        internal static System.Drawing.Bitmap AD监控 => (System.Drawing.Bitmap)ResourceManager.GetObject("AD监控", Culture);
        internal static System.Drawing.Bitmap AxisControl => (System.Drawing.Bitmap)ResourceManager.GetObject("AxisControl", Culture);
        internal static System.Drawing.Bitmap AxisControlBig => (System.Drawing.Bitmap)ResourceManager.GetObject("AxisControlBig", Culture);
        internal static System.Drawing.Bitmap BRD标签 => (System.Drawing.Bitmap)ResourceManager.GetObject("BRD标签", Culture);
        internal static System.Drawing.Bitmap Boot => (System.Drawing.Bitmap)ResourceManager.GetObject("Boot", Culture);
        internal static System.Drawing.Bitmap Breakpoint => (System.Drawing.Bitmap)ResourceManager.GetObject("Breakpoint", Culture);
        internal static System.Drawing.Bitmap BreakpointDisable => (System.Drawing.Bitmap)ResourceManager.GetObject("BreakpointDisable", Culture);
        internal static System.Drawing.Bitmap Close => (System.Drawing.Bitmap)ResourceManager.GetObject("Close", Culture);
        internal static System.Drawing.Bitmap CommunicateManage => (System.Drawing.Bitmap)ResourceManager.GetObject("CommunicateManage", Culture);
        internal static System.Drawing.Bitmap CommunicateManageBig => (System.Drawing.Bitmap)ResourceManager.GetObject("CommunicateManageBig", Culture);
        internal static System.Drawing.Bitmap CompleteTypeFun => (System.Drawing.Bitmap)ResourceManager.GetObject("CompleteTypeFun", Culture);
        internal static System.Drawing.Bitmap CompleteTypeKeyword => (System.Drawing.Bitmap)ResourceManager.GetObject("CompleteTypeKeyword", Culture);
        internal static System.Drawing.Bitmap CompleteTypeLabel => (System.Drawing.Bitmap)ResourceManager.GetObject("CompleteTypeLabel", Culture);
        internal static System.Drawing.Bitmap CompleteTypeMebFun => (System.Drawing.Bitmap)ResourceManager.GetObject("CompleteTypeMebFun", Culture);
        internal static System.Drawing.Bitmap CompleteTypeMebVar => (System.Drawing.Bitmap)ResourceManager.GetObject("CompleteTypeMebVar", Culture);
        internal static System.Drawing.Bitmap CompleteTypeMechunit => (System.Drawing.Bitmap)ResourceManager.GetObject("CompleteTypeMechunit", Culture);
        internal static System.Drawing.Bitmap CompleteTypeVar => (System.Drawing.Bitmap)ResourceManager.GetObject("CompleteTypeVar", Culture);
        internal static System.Drawing.Bitmap ControllerBig => (System.Drawing.Bitmap)ResourceManager.GetObject("ControllerBig", Culture);
        internal static System.Drawing.Bitmap CoordParam => (System.Drawing.Bitmap)ResourceManager.GetObject("CoordParam", Culture);
        internal static System.Drawing.Bitmap CraftFollowMonitor => (System.Drawing.Bitmap)ResourceManager.GetObject("CraftFollowMonitor", Culture);
        internal static System.Drawing.Bitmap CurrentLine => (System.Drawing.Bitmap)ResourceManager.GetObject("CurrentLine", Culture);
        internal static System.Drawing.Bitmap DeviceConnectState => (System.Drawing.Bitmap)ResourceManager.GetObject("DeviceConnectState", Culture);
        internal static System.Drawing.Bitmap Download => (System.Drawing.Bitmap)ResourceManager.GetObject("Download", Culture);
        internal static System.Drawing.Bitmap EmergencyStopOff => (System.Drawing.Bitmap)ResourceManager.GetObject("EmergencyStopOff", Culture);
        internal static System.Drawing.Bitmap EmergencyStopOn => (System.Drawing.Bitmap)ResourceManager.GetObject("EmergencyStopOn", Culture);
        internal static System.Drawing.Bitmap GlobalPosition => (System.Drawing.Bitmap)ResourceManager.GetObject("GlobalPosition", Culture);
        internal static System.Drawing.Bitmap GlobalPositionLabel => (System.Drawing.Bitmap)ResourceManager.GetObject("GlobalPositionLabel", Culture);
        internal static System.Drawing.Bitmap GluingTech => (System.Drawing.Bitmap)ResourceManager.GetObject("GluingTech", Culture);
        internal static System.Drawing.Bitmap IOLabel => (System.Drawing.Bitmap)ResourceManager.GetObject("IOLabel", Culture);
        internal static System.Drawing.Bitmap IOMonitor => (System.Drawing.Bitmap)ResourceManager.GetObject("IOMonitor", Culture);
        internal static System.Drawing.Bitmap Label => (System.Drawing.Bitmap)ResourceManager.GetObject("Label", Culture);
        internal static System.Drawing.Bitmap LockScrewTech => (System.Drawing.Bitmap)ResourceManager.GetObject("LockScrewTech", Culture);
        internal static System.Drawing.Icon Logo => (System.Drawing.Icon)ResourceManager.GetObject("Logo", Culture);
        internal static System.Drawing.Bitmap MacroCommand => (System.Drawing.Bitmap)ResourceManager.GetObject("MacroCommand", Culture);
        internal static System.Drawing.Bitmap ModeRun => (System.Drawing.Bitmap)ResourceManager.GetObject("ModeRun", Culture);
        internal static System.Drawing.Bitmap ModeTeach => (System.Drawing.Bitmap)ResourceManager.GetObject("ModeTeach", Culture);
        internal static System.Drawing.Bitmap Monitor => (System.Drawing.Bitmap)ResourceManager.GetObject("Monitor", Culture);
        internal static System.Drawing.Bitmap MonitorBig => (System.Drawing.Bitmap)ResourceManager.GetObject("MonitorBig", Culture);
        internal static System.Drawing.Bitmap Offline => (System.Drawing.Bitmap)ResourceManager.GetObject("Offline", Culture);
        internal static System.Drawing.Bitmap Online => (System.Drawing.Bitmap)ResourceManager.GetObject("Online", Culture);
        internal static System.Drawing.Bitmap Other => (System.Drawing.Bitmap)ResourceManager.GetObject("Other", Culture);
        internal static System.Drawing.Bitmap PalletTech => (System.Drawing.Bitmap)ResourceManager.GetObject("PalletTech", Culture);
        internal static System.Drawing.Bitmap ParamSet => (System.Drawing.Bitmap)ResourceManager.GetObject("ParamSet", Culture);
        internal static System.Drawing.Bitmap Paste => (System.Drawing.Bitmap)ResourceManager.GetObject("Paste", Culture);
        internal static System.Drawing.Bitmap PluginManager => (System.Drawing.Bitmap)ResourceManager.GetObject("PluginManager", Culture);
        internal static System.Drawing.Icon Port => (System.Drawing.Icon)ResourceManager.GetObject("Port", Culture);
        internal static System.Drawing.Bitmap Positions => (System.Drawing.Bitmap)ResourceManager.GetObject("Positions", Culture);
        internal static System.Drawing.Bitmap ProgramFile => (System.Drawing.Bitmap)ResourceManager.GetObject("ProgramFile", Culture);
        internal static System.Drawing.Bitmap ProgramFolder => (System.Drawing.Bitmap)ResourceManager.GetObject("ProgramFolder", Culture);
        internal static System.Drawing.Bitmap ProgramManage => (System.Drawing.Bitmap)ResourceManager.GetObject("ProgramManage", Culture);
        internal static System.Drawing.Bitmap ProgramManageBig => (System.Drawing.Bitmap)ResourceManager.GetObject("ProgramManageBig", Culture);
        internal static System.Drawing.Bitmap Project => (System.Drawing.Bitmap)ResourceManager.GetObject("Project", Culture);
        internal static System.Drawing.Bitmap Reserved => (System.Drawing.Bitmap)ResourceManager.GetObject("Reserved", Culture);
        internal static System.Drawing.Bitmap Resource => (System.Drawing.Bitmap)ResourceManager.GetObject("Resource", Culture);
        internal static System.Drawing.Bitmap RobotController => (System.Drawing.Bitmap)ResourceManager.GetObject("RobotController", Culture);
        internal static System.Drawing.Bitmap RotDev_1Axis => (System.Drawing.Bitmap)ResourceManager.GetObject("RotDev_1Axis", Culture);
        internal static System.Drawing.Bitmap RotDev_2Axis => (System.Drawing.Bitmap)ResourceManager.GetObject("RotDev_2Axis", Culture);
        internal static System.Drawing.Bitmap RunLineMark => (System.Drawing.Bitmap)ResourceManager.GetObject("RunLineMark", Culture);
        internal static System.Drawing.Bitmap Save => (System.Drawing.Bitmap)ResourceManager.GetObject("Save", Culture);
        internal static System.Drawing.Bitmap ScopeUnworking => (System.Drawing.Bitmap)ResourceManager.GetObject("ScopeUnworking", Culture);
        internal static System.Drawing.Bitmap ScopeUnworkingBig => (System.Drawing.Bitmap)ResourceManager.GetObject("ScopeUnworkingBig", Culture);
        internal static System.Drawing.Bitmap ScopeWorking => (System.Drawing.Bitmap)ResourceManager.GetObject("ScopeWorking", Culture);
        internal static System.Drawing.Bitmap ScopeWorkingBig => (System.Drawing.Bitmap)ResourceManager.GetObject("ScopeWorkingBig", Culture);
        internal static System.Drawing.Bitmap ServoStateMonitor => (System.Drawing.Bitmap)ResourceManager.GetObject("ServoStateMonitor", Culture);
        internal static System.Drawing.Bitmap Simulator => (System.Drawing.Bitmap)ResourceManager.GetObject("Simulator", Culture);
        internal static System.Drawing.Bitmap SimulatorBig => (System.Drawing.Bitmap)ResourceManager.GetObject("SimulatorBig", Culture);
        internal static System.Drawing.Bitmap StateDisable => (System.Drawing.Bitmap)ResourceManager.GetObject("StateDisable", Culture);
        internal static System.Drawing.Bitmap StateEnable => (System.Drawing.Bitmap)ResourceManager.GetObject("StateEnable", Culture);
        internal static System.Drawing.Bitmap StateErrorStop => (System.Drawing.Bitmap)ResourceManager.GetObject("StateErrorStop", Culture);
        internal static System.Drawing.Bitmap StateNormal => (System.Drawing.Bitmap)ResourceManager.GetObject("StateNormal", Culture);
        internal static System.Drawing.Bitmap StateWarning => (System.Drawing.Bitmap)ResourceManager.GetObject("StateWarning", Culture);
        internal static System.Drawing.Bitmap StatusGreen => (System.Drawing.Bitmap)ResourceManager.GetObject("StatusGreen", Culture);
        internal static System.Drawing.Bitmap StatusRed => (System.Drawing.Bitmap)ResourceManager.GetObject("StatusRed", Culture);
        internal static System.Drawing.Bitmap Task => (System.Drawing.Bitmap)ResourceManager.GetObject("Task", Culture);
        internal static System.Drawing.Bitmap TaskManage => (System.Drawing.Bitmap)ResourceManager.GetObject("TaskManage", Culture);
        internal static System.Drawing.Bitmap TaskManageBig => (System.Drawing.Bitmap)ResourceManager.GetObject("TaskManageBig", Culture);
        internal static System.Drawing.Bitmap Tasks => (System.Drawing.Bitmap)ResourceManager.GetObject("Tasks", Culture);
        internal static System.Drawing.Bitmap TasksBackToStart => (System.Drawing.Bitmap)ResourceManager.GetObject("TasksBackToStart", Culture);
        internal static System.Drawing.Bitmap TechniqueManage => (System.Drawing.Bitmap)ResourceManager.GetObject("TechniqueManage", Culture);
        internal static System.Drawing.Bitmap ToolParam => (System.Drawing.Bitmap)ResourceManager.GetObject("ToolParam", Culture);
        internal static System.Drawing.Bitmap Tools => (System.Drawing.Bitmap)ResourceManager.GetObject("Tools", Culture);
        internal static System.Drawing.Bitmap Track => (System.Drawing.Bitmap)ResourceManager.GetObject("Track", Culture);
        internal static System.Drawing.Bitmap TrackXYZ => (System.Drawing.Bitmap)ResourceManager.GetObject("TrackXYZ", Culture);
        internal static System.Drawing.Bitmap TrackXZ => (System.Drawing.Bitmap)ResourceManager.GetObject("TrackXZ", Culture);
        internal static System.Drawing.Bitmap TrackYZ => (System.Drawing.Bitmap)ResourceManager.GetObject("TrackYZ", Culture);
        internal static System.Drawing.Bitmap TreeDevNode => (System.Drawing.Bitmap)ResourceManager.GetObject("TreeDevNode", Culture);
        internal static System.Drawing.Bitmap VisionTech => (System.Drawing.Bitmap)ResourceManager.GetObject("VisionTech", Culture);
        internal static System.Drawing.Bitmap WarningLabel => (System.Drawing.Bitmap)ResourceManager.GetObject("WarningLabel", Culture);
        internal static System.Drawing.Bitmap WorkpieceParam => (System.Drawing.Bitmap)ResourceManager.GetObject("WorkpieceParam", Culture);
        internal static System.Drawing.Bitmap Workstation => (System.Drawing.Bitmap)ResourceManager.GetObject("Workstation", Culture);
        internal static System.Drawing.Bitmap WorkstationBig => (System.Drawing.Bitmap)ResourceManager.GetObject("WorkstationBig", Culture);
        internal static System.Drawing.Bitmap folder => (System.Drawing.Bitmap)ResourceManager.GetObject("folder", Culture);
        internal static System.Drawing.Bitmap left_arrow => (System.Drawing.Bitmap)ResourceManager.GetObject("left_arrow", Culture);
        internal static System.Drawing.Bitmap mechunit_multi_axis_3 => (System.Drawing.Bitmap)ResourceManager.GetObject("mechunit_multi_axis_3", Culture);
        internal static System.Drawing.Bitmap mechunit_robot => (System.Drawing.Bitmap)ResourceManager.GetObject("mechunit_robot", Culture);
        internal static System.Drawing.Bitmap mechunit_single_axis => (System.Drawing.Bitmap)ResourceManager.GetObject("mechunit_single_axis", Culture);
        internal static System.Drawing.Bitmap right_arrow => (System.Drawing.Bitmap)ResourceManager.GetObject("right_arrow", Culture);
        internal static System.Drawing.Icon smallDevice => (System.Drawing.Icon)ResourceManager.GetObject("smallDevice", Culture);
        internal static System.Drawing.Bitmap up_arrow => (System.Drawing.Bitmap)ResourceManager.GetObject("up_arrow", Culture);
        internal static System.Drawing.Bitmap 世界坐标系 => (System.Drawing.Bitmap)ResourceManager.GetObject("世界坐标系", Culture);
        internal static System.Drawing.Bitmap 伺服烧录 => (System.Drawing.Bitmap)ResourceManager.GetObject("伺服烧录", Culture);
        internal static System.Drawing.Bitmap 伺服烧录Big => (System.Drawing.Bitmap)ResourceManager.GetObject("伺服烧录Big", Culture);
        internal static System.Drawing.Bitmap 保存工程 => (System.Drawing.Bitmap)ResourceManager.GetObject("保存工程", Culture);
        internal static System.Drawing.Bitmap 保存工程_白Big => (System.Drawing.Bitmap)ResourceManager.GetObject("保存工程_白Big", Culture);
        internal static System.Drawing.Bitmap 保存文件 => (System.Drawing.Bitmap)ResourceManager.GetObject("保存文件", Culture);
        internal static System.Drawing.Bitmap 保存文件Big => (System.Drawing.Bitmap)ResourceManager.GetObject("保存文件Big", Culture);
        internal static System.Drawing.Bitmap 停止 => (System.Drawing.Bitmap)ResourceManager.GetObject("停止", Culture);
        internal static System.Drawing.Bitmap 全局变量 => (System.Drawing.Bitmap)ResourceManager.GetObject("全局变量", Culture);
        internal static System.Drawing.Bitmap 公共程序 => (System.Drawing.Bitmap)ResourceManager.GetObject("公共程序", Culture);
        internal static System.Drawing.Bitmap 关于_白Big => (System.Drawing.Bitmap)ResourceManager.GetObject("关于_白Big", Culture);
        internal static System.Drawing.Bitmap 删除所有断点 => (System.Drawing.Bitmap)ResourceManager.GetObject("删除所有断点", Culture);
        internal static System.Drawing.Bitmap 删除所有断点Big => (System.Drawing.Bitmap)ResourceManager.GetObject("删除所有断点Big", Culture);
        internal static System.Drawing.Bitmap 刷新 => (System.Drawing.Bitmap)ResourceManager.GetObject("刷新", Culture);
        internal static System.Drawing.Bitmap 厂家模式 => (System.Drawing.Bitmap)ResourceManager.GetObject("厂家模式", Culture);
        internal static System.Drawing.Bitmap 历史报警 => (System.Drawing.Bitmap)ResourceManager.GetObject("历史报警", Culture);
        internal static System.Drawing.Bitmap 取消注释 => (System.Drawing.Bitmap)ResourceManager.GetObject("取消注释", Culture);
        internal static System.Drawing.Bitmap 同步到本地 => (System.Drawing.Bitmap)ResourceManager.GetObject("同步到本地", Culture);
        internal static System.Drawing.Bitmap 同步到本地Big => (System.Drawing.Bitmap)ResourceManager.GetObject("同步到本地Big", Culture);
        internal static System.Drawing.Bitmap 启动 => (System.Drawing.Bitmap)ResourceManager.GetObject("启动", Culture);
        internal static System.Drawing.Bitmap 启用所有断点 => (System.Drawing.Bitmap)ResourceManager.GetObject("启用所有断点", Culture);
        internal static System.Drawing.Bitmap 启用所有断点Big => (System.Drawing.Bitmap)ResourceManager.GetObject("启用所有断点Big", Culture);
        internal static System.Drawing.Bitmap 坐标系参数Big => (System.Drawing.Bitmap)ResourceManager.GetObject("坐标系参数Big", Culture);
        internal static System.Drawing.Bitmap 基坐标系 => (System.Drawing.Bitmap)ResourceManager.GetObject("基坐标系", Culture);
        internal static System.Drawing.Bitmap 多任务入口 => (System.Drawing.Bitmap)ResourceManager.GetObject("多任务入口", Culture);
        internal static System.Drawing.Bitmap 导入_白Big => (System.Drawing.Bitmap)ResourceManager.GetObject("导入_白Big", Culture);
        internal static System.Drawing.Bitmap 工件参数Big => (System.Drawing.Bitmap)ResourceManager.GetObject("工件参数Big", Culture);
        internal static System.Drawing.Bitmap 工具参数Big => (System.Drawing.Bitmap)ResourceManager.GetObject("工具参数Big", Culture);
        internal static System.Drawing.Bitmap 工况监控 => (System.Drawing.Bitmap)ResourceManager.GetObject("工况监控", Culture);
        internal static System.Drawing.Bitmap 工程另存为 => (System.Drawing.Bitmap)ResourceManager.GetObject("工程另存为", Culture);
        internal static System.Drawing.Bitmap 工程另存为_白Big => (System.Drawing.Bitmap)ResourceManager.GetObject("工程另存为_白Big", Culture);
        internal static System.Drawing.Bitmap 打开工程 => (System.Drawing.Bitmap)ResourceManager.GetObject("打开工程", Culture);
        internal static System.Drawing.Bitmap 打开工程Big => (System.Drawing.Bitmap)ResourceManager.GetObject("打开工程Big", Culture);
        internal static System.Drawing.Bitmap 打开工程_白Big => (System.Drawing.Bitmap)ResourceManager.GetObject("打开工程_白Big", Culture);
        internal static System.Drawing.Bitmap 打开程序文件 => (System.Drawing.Bitmap)ResourceManager.GetObject("打开程序文件", Culture);
        internal static System.Drawing.Bitmap 打开程序文件Big => (System.Drawing.Bitmap)ResourceManager.GetObject("打开程序文件Big", Culture);
        internal static System.Drawing.Bitmap 控制面板 => (System.Drawing.Bitmap)ResourceManager.GetObject("控制面板", Culture);
        internal static System.Drawing.Bitmap 撤销 => (System.Drawing.Bitmap)ResourceManager.GetObject("撤销", Culture);
        internal static System.Drawing.Bitmap 操作日志 => (System.Drawing.Bitmap)ResourceManager.GetObject("操作日志", Culture);
        internal static System.Drawing.Bitmap 新建工程Big => (System.Drawing.Bitmap)ResourceManager.GetObject("新建工程Big", Culture);
        internal static System.Drawing.Bitmap 新建工程_白Big => (System.Drawing.Bitmap)ResourceManager.GetObject("新建工程_白Big", Culture);
        internal static System.Drawing.Bitmap 新建程序文件 => (System.Drawing.Bitmap)ResourceManager.GetObject("新建程序文件", Culture);
        internal static System.Drawing.Bitmap 新建程序文件Big => (System.Drawing.Bitmap)ResourceManager.GetObject("新建程序文件Big", Culture);
        internal static System.Drawing.Bitmap 无权限 => (System.Drawing.Bitmap)ResourceManager.GetObject("无权限", Culture);
        internal static System.Drawing.Bitmap 替换 => (System.Drawing.Bitmap)ResourceManager.GetObject("替换", Culture);
        internal static System.Drawing.Bitmap 最近打开工程Big => (System.Drawing.Bitmap)ResourceManager.GetObject("最近打开工程Big", Culture);
        internal static System.Drawing.Bitmap 有权限 => (System.Drawing.Bitmap)ResourceManager.GetObject("有权限", Culture);
        internal static System.Drawing.Bitmap 机器人工作站 => (System.Drawing.Bitmap)ResourceManager.GetObject("机器人工作站", Culture);
        internal static System.Drawing.Bitmap 机器人软件更新 => (System.Drawing.Bitmap)ResourceManager.GetObject("机器人软件更新", Culture);
        internal static System.Drawing.Bitmap 机器人软件更新Big => (System.Drawing.Bitmap)ResourceManager.GetObject("机器人软件更新Big", Culture);
        internal static System.Drawing.Bitmap 机型数据管理 => (System.Drawing.Bitmap)ResourceManager.GetObject("机型数据管理", Culture);
        internal static System.Drawing.Bitmap 机型数据管理Big => (System.Drawing.Bitmap)ResourceManager.GetObject("机型数据管理Big", Culture);
        internal static System.Drawing.Bitmap 查找 => (System.Drawing.Bitmap)ResourceManager.GetObject("查找", Culture);
        internal static System.Drawing.Bitmap 查找结果 => (System.Drawing.Bitmap)ResourceManager.GetObject("查找结果", Culture);
        internal static System.Drawing.Bitmap 格式化 => (System.Drawing.Bitmap)ResourceManager.GetObject("格式化", Culture);
        internal static System.Drawing.Bitmap 注释 => (System.Drawing.Bitmap)ResourceManager.GetObject("注释", Culture);
        internal static System.Drawing.Bitmap 清除 => (System.Drawing.Bitmap)ResourceManager.GetObject("清除", Culture);
        internal static System.Drawing.Bitmap 清除Big => (System.Drawing.Bitmap)ResourceManager.GetObject("清除Big", Culture);
        internal static System.Drawing.Bitmap 用户参数 => (System.Drawing.Bitmap)ResourceManager.GetObject("用户参数", Culture);
        internal static System.Drawing.Bitmap 禁用所有断点 => (System.Drawing.Bitmap)ResourceManager.GetObject("禁用所有断点", Culture);
        internal static System.Drawing.Bitmap 禁用所有断点Big => (System.Drawing.Bitmap)ResourceManager.GetObject("禁用所有断点Big", Culture);
        internal static System.Drawing.Bitmap 管理员模式 => (System.Drawing.Bitmap)ResourceManager.GetObject("管理员模式", Culture);
        internal static System.Drawing.Bitmap 编译Big => (System.Drawing.Bitmap)ResourceManager.GetObject("编译Big", Culture);
        internal static System.Drawing.Bitmap 编辑模式 => (System.Drawing.Bitmap)ResourceManager.GetObject("编辑模式", Culture);
        internal static System.Drawing.Bitmap 起始页 => (System.Drawing.Bitmap)ResourceManager.GetObject("起始页", Culture);
        internal static System.Drawing.Bitmap 跟随工艺 => (System.Drawing.Bitmap)ResourceManager.GetObject("跟随工艺", Culture);
        internal static System.Drawing.Bitmap 软件说明文档 => (System.Drawing.Bitmap)ResourceManager.GetObject("软件说明文档", Culture);
        internal static System.Drawing.Bitmap 输出 => (System.Drawing.Bitmap)ResourceManager.GetObject("输出", Culture);
        internal static System.Drawing.Bitmap 退出_白Big => (System.Drawing.Bitmap)ResourceManager.GetObject("退出_白Big", Culture);
        internal static System.Drawing.Bitmap 选择 => (System.Drawing.Bitmap)ResourceManager.GetObject("选择", Culture);
        internal static System.Drawing.Bitmap 重做 => (System.Drawing.Bitmap)ResourceManager.GetObject("重做", Culture);
        internal static System.Drawing.Bitmap 默认机器人轴数设置 => (System.Drawing.Bitmap)ResourceManager.GetObject("默认机器人轴数设置", Culture);
    }
}
