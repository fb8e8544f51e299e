/*
 * Holds one file header: type, version, robot name, system version, time and the check fields, all
 * reset by Initialize.
 */
namespace MelraLia;

public class MFileInfo
{
    public string FileType;
    public ushort MajVersion;
    public ushort MinVersion;
    public string SystemVersion;
    public string RobotName;
    public string Time;
    public bool CheckFlag;
    public uint CheckCode;
    public bool CheckResult;

    public MFileInfo()
    {
        this.Initialize();
    }

    public void Initialize()
    {
        this.MajVersion = 0;
        this.MinVersion = 0;
        // CheckFlag starts true, and every other field starts at zero, false or an empty string.
        this.CheckFlag = true;
        this.CheckCode = 0U;
        this.CheckResult = false;
        this.FileType = "";
        this.SystemVersion = "";
        this.RobotName = "";
        this.Time = "";
    }
}
