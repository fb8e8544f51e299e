namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The load identification pages of LoadSettingsSubView that show the no-load calibration and
    /// the identification while they run and when they end. They are the tool identification's
    /// pages (same controls); the finish page names its result controls for the load.
    /// </summary>
    public class LoadIDCalibOngoningView : IDCalibOngoningView
    {
    }

    public class LoadIDCalibFinishView : IDCalibFinishView
    {
    }

    public class LoadIDidentifyOngoingView : IDidentifyOngoingView
    {
    }

    public class LoadIDidentifyFinishView : IDidentifyFinishView
    {
        /// <summary>
        /// The identified load's centre of gravity, orientation and inertia.
        /// </summary>
        public LoadEdit loadIdResEdit => IDResult;

        /// <summary>
        /// Names the load that the result is for.
        /// </summary>
        public SyvaTia.Business.InoLabelControl labelIDCurLoadNum => labelIDCurToolNum;
    }
}
