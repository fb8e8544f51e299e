namespace Braneza.DralaRaLab.UI.View.Modules.ToolViews
{
    /// <summary>Texts of the tool views' operation log.</summary>
    public static class ToolViewResource
    {
        /// <summary>Appended to a pressed button's text.</summary>
        public static string AxisControl_BtnPressMsg
        {
            get { return ":  " + UITools.BtnStateDic[BtnState.Press]; }
        }

        /// <summary>Appended to a released button's text.</summary>
        public static string AxisControl_BtnReleaseMsg
        {
            get { return ":  " + UITools.BtnStateDic[BtnState.Release]; }
        }
    }
}
