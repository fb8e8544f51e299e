namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>
    /// The controller's run mode values as the IDE compares Controller.RunMode() with them (the
    /// M_RunMode numbers): the teach mode.
    /// </summary>
    public enum MControllerSafeMode
    {
        Teach = MelraLia.M_RunMode.RUN_MODE_TEACH,
    }

    /// <summary>
    /// The run mode in which the tasks run on their own (playback, M_RunMode.RUN_MODE_REAPPEAR).
    /// </summary>
    public static class TRobotMode
    {
        public const int TaskMode = (int)MelraLia.M_RunMode.RUN_MODE_REAPPEAR;
    }
}
