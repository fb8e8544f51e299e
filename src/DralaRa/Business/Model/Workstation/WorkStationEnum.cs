/*
 * Enumerations for log type, log level, log source, user status and search source. Each one starts
 * at 1, so the default value 0 matches no named member.
 */
namespace DralaRa.Business.Model.Workstation
{
    public enum LogType
    {
        Common = 1,
        User = 2,
        Alarm = 3
    }
    public enum LogLevel
    {
        Info = 1,
        Warn = 2,
        Error = 3
    }
    public enum LogSource
    {
        Controller = 1,//控制器
        PC = 2,//IRobot
        Teach = 3//示教器
    }
    public enum UserStatus
    {
        Enabled = 1,
        Disabled = 2
    }
    public enum SearchSource
    {
        ProgramFile = 1,
        ProgramPoint = 2,
        GlobalRobotPoint =3,
        GlobalJointPoint =4,
        Label =5,
        CustomAlarm = 6
    }
}
