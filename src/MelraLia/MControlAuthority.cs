namespace MelraLia
{
    /// <summary>
    /// 控制权限相关的远程IO设置（远程IO子模式、停止使能、运行行复位模式）。
    /// </summary>
    public partial class MControlAuthority
    {
    }
}
