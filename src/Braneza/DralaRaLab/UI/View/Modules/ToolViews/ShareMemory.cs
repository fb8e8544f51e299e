using MelraLia;

namespace Braneza.DralaRaLab.UI.View.Modules.ToolViews
{
    /// <summary>The controller's run modes as the axis control panel compares them with Controller.RunMode().</summary>
    public static class ShareMemory
    {
        public enum ERobotRunMode
        {
            /// <summary>Manual (teach) mode: jogging and homing are allowed.</summary>
            EN_MANUAL = M_RunMode.RUN_MODE_TEACH,
            /// <summary>Automatic (playback) mode: the panel is read-only.</summary>
            EN_ENGINEERING = M_RunMode.RUN_MODE_REAPPEAR,
        }
    }
}
