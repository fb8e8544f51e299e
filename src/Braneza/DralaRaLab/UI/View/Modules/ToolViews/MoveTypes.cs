using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View.Modules.ToolViews
{
    /// <summary>The jog kinds of the axis control panel, as its presenter's JogType numbers them.</summary>
    public enum MoveTypes
    {
        /// <summary>Continuous motion while a button is held.</summary>
        MC_JOG_CONTINUOUS = AxisControlPresenter.JogType.Normal,
        /// <summary>Inching: one step per press.</summary>
        MC_JOG_INCREMENTAL = AxisControlPresenter.JogType.Inching,
    }
}
