namespace Braneza.DralaRaLab.UI.View.Properties
{
    /// <summary>
    /// The images and icons of the views, looked up by name in the assembly's resources
    /// (Properties/Resources.resx); an image the resources do not hold is an empty 16x16 one (image
    /// lists and buttons take no null), an icon they do not hold is null (but Port, which the field-bus
    /// device tree puts in an image list: an empty 16x16 one).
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

        private static System.Drawing.Bitmap GetBitmap(string name)
        {
            return (System.Drawing.Bitmap)ResourceManager.GetObject(name, Culture) ?? new System.Drawing.Bitmap(16, 16);
        }

        internal static System.Drawing.Bitmap AD标签 => GetBitmap("AD标签");
        internal static System.Drawing.Bitmap AD监控 => GetBitmap("AD监控");
        internal static System.Drawing.Bitmap AxisControl => GetBitmap("AxisControl");
        internal static System.Drawing.Bitmap AxisControlBig => GetBitmap("AxisControlBig");
        internal static System.Drawing.Bitmap BRD标签 => GetBitmap("BRD标签");
        internal static System.Drawing.Bitmap Boot => GetBitmap("Boot");
        internal static System.Drawing.Bitmap Breakpoint => GetBitmap("Breakpoint");
        internal static System.Drawing.Bitmap BreakpointDisable => GetBitmap("BreakpointDisable");
        internal static System.Drawing.Bitmap Close => GetBitmap("Close");
        internal static System.Drawing.Bitmap CommunicateManage => GetBitmap("CommunicateManage");
        internal static System.Drawing.Bitmap CommunicateManageBig => GetBitmap("CommunicateManageBig");
        internal static System.Drawing.Bitmap CompleteTypeFun => GetBitmap("CompleteTypeFun");
        internal static System.Drawing.Bitmap CompleteTypeKeyword => GetBitmap("CompleteTypeKeyword");
        internal static System.Drawing.Bitmap CompleteTypeLabel => GetBitmap("CompleteTypeLabel");
        internal static System.Drawing.Bitmap CompleteTypeMebFun => GetBitmap("CompleteTypeMebFun");
        internal static System.Drawing.Bitmap CompleteTypeMebVar => GetBitmap("CompleteTypeMebVar");
        internal static System.Drawing.Bitmap CompleteTypeMechunit => GetBitmap("CompleteTypeMechunit");
        internal static System.Drawing.Bitmap CompleteTypeVar => GetBitmap("CompleteTypeVar");
        internal static System.Drawing.Bitmap ControllerBig => GetBitmap("ControllerBig");
        internal static System.Drawing.Bitmap CoordParam => GetBitmap("CoordParam");
        internal static System.Drawing.Bitmap CraftFollowMonitor => GetBitmap("CraftFollowMonitor");
        internal static System.Drawing.Bitmap CurrentLine => GetBitmap("CurrentLine");
        internal static System.Drawing.Bitmap DeviceConnectState => GetBitmap("DeviceConnectState");
        internal static System.Drawing.Bitmap Download => GetBitmap("Download");
        internal static System.Drawing.Bitmap EmergencyStopOff => GetBitmap("EmergencyStopOff");
        internal static System.Drawing.Bitmap EmergencyStopOn => GetBitmap("EmergencyStopOn");
        internal static System.Drawing.Bitmap GlobalPosition => GetBitmap("GlobalPosition");
        internal static System.Drawing.Bitmap GlobalPositionLabel => GetBitmap("GlobalPositionLabel");
        internal static System.Drawing.Bitmap GluingTech => GetBitmap("GluingTech");
        internal static System.Drawing.Bitmap IOLabel => GetBitmap("IOLabel");
        internal static System.Drawing.Bitmap IOMonitor => GetBitmap("IOMonitor");
        internal static System.Drawing.Bitmap Label => GetBitmap("Label");
        internal static System.Drawing.Bitmap LockScrewTech => GetBitmap("LockScrewTech");
        internal static System.Drawing.Icon Logo => (System.Drawing.Icon)ResourceManager.GetObject("Logo", Culture);
        internal static System.Drawing.Bitmap MacroCommand => GetBitmap("MacroCommand");
        internal static System.Drawing.Bitmap ModeRun => GetBitmap("ModeRun");
        internal static System.Drawing.Bitmap ModeTeach => GetBitmap("ModeTeach");
        internal static System.Drawing.Bitmap Monitor => GetBitmap("Monitor");
        internal static System.Drawing.Bitmap MonitorBig => GetBitmap("MonitorBig");
        internal static System.Drawing.Bitmap Offline => GetBitmap("Offline");
        internal static System.Drawing.Bitmap Online => GetBitmap("Online");
        internal static System.Drawing.Bitmap Other => GetBitmap("Other");
        internal static System.Drawing.Bitmap PalletTech => GetBitmap("PalletTech");
        internal static System.Drawing.Bitmap ParamSet => GetBitmap("ParamSet");
        internal static System.Drawing.Bitmap Paste => GetBitmap("Paste");
        internal static System.Drawing.Bitmap PluginManager => GetBitmap("PluginManager");
        internal static System.Drawing.Icon Port => (System.Drawing.Icon)ResourceManager.GetObject("Port", Culture) ?? System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(16, 16).GetHicon());
        internal static System.Drawing.Bitmap Positions => GetBitmap("Positions");
        internal static System.Drawing.Bitmap ProgramFile => GetBitmap("ProgramFile");
        internal static System.Drawing.Bitmap ProgramFolder => GetBitmap("ProgramFolder");
        internal static System.Drawing.Bitmap ProgramManage => GetBitmap("ProgramManage");
        internal static System.Drawing.Bitmap ProgramManageBig => GetBitmap("ProgramManageBig");
        internal static System.Drawing.Bitmap Project => GetBitmap("Project");
        internal static System.Drawing.Bitmap Reserved => GetBitmap("Reserved");
        internal static System.Drawing.Bitmap Resource => GetBitmap("Resource");
        internal static System.Drawing.Bitmap RobotController => GetBitmap("RobotController");
        internal static System.Drawing.Bitmap RotDev_1Axis => GetBitmap("RotDev_1Axis");
        internal static System.Drawing.Bitmap RotDev_2Axis => GetBitmap("RotDev_2Axis");
        internal static System.Drawing.Bitmap RunLineMark => GetBitmap("RunLineMark");
        internal static System.Drawing.Bitmap Save => GetBitmap("Save");
        internal static System.Drawing.Bitmap ScopeUnworking => GetBitmap("ScopeUnworking");
        internal static System.Drawing.Bitmap ScopeUnworkingBig => GetBitmap("ScopeUnworkingBig");
        internal static System.Drawing.Bitmap ScopeWorking => GetBitmap("ScopeWorking");
        internal static System.Drawing.Bitmap ScopeWorkingBig => GetBitmap("ScopeWorkingBig");
        internal static System.Drawing.Bitmap ServoStateMonitor => GetBitmap("ServoStateMonitor");
        internal static System.Drawing.Bitmap Simulator => GetBitmap("Simulator");
        internal static System.Drawing.Bitmap SimulatorBig => GetBitmap("SimulatorBig");
        internal static System.Drawing.Bitmap StateDisable => GetBitmap("StateDisable");
        internal static System.Drawing.Bitmap StateEnable => GetBitmap("StateEnable");
        internal static System.Drawing.Bitmap StateErrorStop => GetBitmap("StateErrorStop");
        internal static System.Drawing.Bitmap StateNormal => GetBitmap("StateNormal");
        internal static System.Drawing.Bitmap StateWarning => GetBitmap("StateWarning");
        internal static System.Drawing.Bitmap StatusGreen => GetBitmap("StatusGreen");
        internal static System.Drawing.Bitmap StatusRed => GetBitmap("StatusRed");
        internal static System.Drawing.Bitmap Task => GetBitmap("Task");
        internal static System.Drawing.Bitmap TaskManage => GetBitmap("TaskManage");
        internal static System.Drawing.Bitmap TaskManageBig => GetBitmap("TaskManageBig");
        internal static System.Drawing.Bitmap Tasks => GetBitmap("Tasks");
        internal static System.Drawing.Bitmap TasksBackToStart => GetBitmap("TasksBackToStart");
        internal static System.Drawing.Bitmap TechniqueManage => GetBitmap("TechniqueManage");
        internal static System.Drawing.Bitmap ToolParam => GetBitmap("ToolParam");
        internal static System.Drawing.Bitmap Tools => GetBitmap("Tools");
        internal static System.Drawing.Bitmap Track => GetBitmap("Track");
        internal static System.Drawing.Bitmap TrackXYZ => GetBitmap("TrackXYZ");
        internal static System.Drawing.Bitmap TrackXZ => GetBitmap("TrackXZ");
        internal static System.Drawing.Bitmap TrackYZ => GetBitmap("TrackYZ");
        internal static System.Drawing.Bitmap TreeDevNode => GetBitmap("TreeDevNode");
        internal static System.Drawing.Bitmap VisionTech => GetBitmap("VisionTech");
        internal static System.Drawing.Bitmap WarningLabel => GetBitmap("WarningLabel");
        internal static System.Drawing.Bitmap WorkpieceParam => GetBitmap("WorkpieceParam");
        internal static System.Drawing.Bitmap Workstation => GetBitmap("Workstation");
        internal static System.Drawing.Bitmap WorkstationBig => GetBitmap("WorkstationBig");
        internal static System.Drawing.Bitmap folder => GetBitmap("folder");
        internal static System.Drawing.Bitmap left_arrow => GetBitmap("left_arrow");
        internal static System.Drawing.Bitmap mechunit_multi_axis_3 => GetBitmap("mechunit_multi_axis_3");
        internal static System.Drawing.Bitmap mechunit_robot => GetBitmap("mechunit_robot");
        internal static System.Drawing.Bitmap mechunit_single_axis => GetBitmap("mechunit_single_axis");
        internal static System.Drawing.Bitmap right_arrow => GetBitmap("right_arrow");
        internal static System.Drawing.Icon smallDevice => (System.Drawing.Icon)ResourceManager.GetObject("smallDevice", Culture);
        internal static System.Drawing.Bitmap up_arrow => GetBitmap("up_arrow");
        internal static System.Drawing.Bitmap 世界坐标系 => GetBitmap("世界坐标系");
        internal static System.Drawing.Bitmap 伺服烧录 => GetBitmap("伺服烧录");
        internal static System.Drawing.Bitmap 伺服烧录Big => GetBitmap("伺服烧录Big");
        internal static System.Drawing.Bitmap 保存工程 => GetBitmap("保存工程");
        internal static System.Drawing.Bitmap 保存工程_白Big => GetBitmap("保存工程_白Big");
        internal static System.Drawing.Bitmap 保存文件 => GetBitmap("保存文件");
        internal static System.Drawing.Bitmap 保存文件Big => GetBitmap("保存文件Big");
        internal static System.Drawing.Bitmap 停止 => GetBitmap("停止");
        internal static System.Drawing.Bitmap 全局变量 => GetBitmap("全局变量");
        internal static System.Drawing.Bitmap 公共程序 => GetBitmap("公共程序");
        internal static System.Drawing.Bitmap 关于_白Big => GetBitmap("关于_白Big");
        internal static System.Drawing.Bitmap 删除所有断点 => GetBitmap("删除所有断点");
        internal static System.Drawing.Bitmap 删除所有断点Big => GetBitmap("删除所有断点Big");
        internal static System.Drawing.Bitmap 刷新 => GetBitmap("刷新");
        internal static System.Drawing.Bitmap 厂家模式 => GetBitmap("厂家模式");
        internal static System.Drawing.Bitmap 历史报警 => GetBitmap("历史报警");
        internal static System.Drawing.Bitmap 取消注释 => GetBitmap("取消注释");
        internal static System.Drawing.Bitmap 同步到本地 => GetBitmap("同步到本地");
        internal static System.Drawing.Bitmap 同步到本地Big => GetBitmap("同步到本地Big");
        internal static System.Drawing.Bitmap 启动 => GetBitmap("启动");
        internal static System.Drawing.Bitmap 启用所有断点 => GetBitmap("启用所有断点");
        internal static System.Drawing.Bitmap 启用所有断点Big => GetBitmap("启用所有断点Big");
        internal static System.Drawing.Bitmap 坐标系参数Big => GetBitmap("坐标系参数Big");
        internal static System.Drawing.Bitmap 基坐标系 => GetBitmap("基坐标系");
        internal static System.Drawing.Bitmap 多任务入口 => GetBitmap("多任务入口");
        internal static System.Drawing.Bitmap 导入_白Big => GetBitmap("导入_白Big");
        internal static System.Drawing.Bitmap 工件参数Big => GetBitmap("工件参数Big");
        internal static System.Drawing.Bitmap 工具参数Big => GetBitmap("工具参数Big");
        internal static System.Drawing.Bitmap 工况监控 => GetBitmap("工况监控");
        internal static System.Drawing.Bitmap 工程另存为 => GetBitmap("工程另存为");
        internal static System.Drawing.Bitmap 工程另存为_白Big => GetBitmap("工程另存为_白Big");
        internal static System.Drawing.Bitmap 打开工程 => GetBitmap("打开工程");
        internal static System.Drawing.Bitmap 打开工程Big => GetBitmap("打开工程Big");
        internal static System.Drawing.Bitmap 打开工程_白Big => GetBitmap("打开工程_白Big");
        internal static System.Drawing.Bitmap 打开程序文件 => GetBitmap("打开程序文件");
        internal static System.Drawing.Bitmap 打开程序文件Big => GetBitmap("打开程序文件Big");
        internal static System.Drawing.Bitmap 控制面板 => GetBitmap("控制面板");
        internal static System.Drawing.Bitmap 撤销 => GetBitmap("撤销");
        internal static System.Drawing.Bitmap 操作日志 => GetBitmap("操作日志");
        internal static System.Drawing.Bitmap 新建工程Big => GetBitmap("新建工程Big");
        internal static System.Drawing.Bitmap 新建工程_白Big => GetBitmap("新建工程_白Big");
        internal static System.Drawing.Bitmap 新建程序文件 => GetBitmap("新建程序文件");
        internal static System.Drawing.Bitmap 新建程序文件Big => GetBitmap("新建程序文件Big");
        internal static System.Drawing.Bitmap 无权限 => GetBitmap("无权限");
        internal static System.Drawing.Bitmap 替换 => GetBitmap("替换");
        internal static System.Drawing.Bitmap 最近打开工程Big => GetBitmap("最近打开工程Big");
        internal static System.Drawing.Bitmap 有权限 => GetBitmap("有权限");
        internal static System.Drawing.Bitmap 机器人工作站 => GetBitmap("机器人工作站");
        internal static System.Drawing.Bitmap 机器人软件更新 => GetBitmap("机器人软件更新");
        internal static System.Drawing.Bitmap 机器人软件更新Big => GetBitmap("机器人软件更新Big");
        internal static System.Drawing.Bitmap 机型数据管理 => GetBitmap("机型数据管理");
        internal static System.Drawing.Bitmap 机型数据管理Big => GetBitmap("机型数据管理Big");
        internal static System.Drawing.Bitmap 查找 => GetBitmap("查找");
        internal static System.Drawing.Bitmap 查找结果 => GetBitmap("查找结果");
        internal static System.Drawing.Bitmap 格式化 => GetBitmap("格式化");
        internal static System.Drawing.Bitmap 注释 => GetBitmap("注释");
        internal static System.Drawing.Bitmap 清除 => GetBitmap("清除");
        internal static System.Drawing.Bitmap 清除Big => GetBitmap("清除Big");
        internal static System.Drawing.Bitmap 用户参数 => GetBitmap("用户参数");
        internal static System.Drawing.Bitmap 禁用所有断点 => GetBitmap("禁用所有断点");
        internal static System.Drawing.Bitmap 禁用所有断点Big => GetBitmap("禁用所有断点Big");
        internal static System.Drawing.Bitmap 管理员模式 => GetBitmap("管理员模式");
        internal static System.Drawing.Bitmap 编译Big => GetBitmap("编译Big");
        internal static System.Drawing.Bitmap 编辑模式 => GetBitmap("编辑模式");
        internal static System.Drawing.Bitmap 起始页 => GetBitmap("起始页");
        internal static System.Drawing.Bitmap 跟随工艺 => GetBitmap("跟随工艺");
        internal static System.Drawing.Bitmap 软件说明文档 => GetBitmap("软件说明文档");
        internal static System.Drawing.Bitmap 输出 => GetBitmap("输出");
        internal static System.Drawing.Bitmap 退出_白Big => GetBitmap("退出_白Big");
        internal static System.Drawing.Bitmap 选择 => GetBitmap("选择");
        internal static System.Drawing.Bitmap 重做 => GetBitmap("重做");
        internal static System.Drawing.Bitmap 默认机器人轴数设置 => GetBitmap("默认机器人轴数设置");
    }
}
