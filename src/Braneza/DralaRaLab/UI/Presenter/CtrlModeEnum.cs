using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Controller modes that homing switches between: the homing mode and back to teaching.
    /// </summary>
    public enum CtrlModeEnum
    {
        Character = M_RunMode.RUN_MODE_TEACH,
        Home = M_RunMode.RUN_MODE_HOMING
    }
}
