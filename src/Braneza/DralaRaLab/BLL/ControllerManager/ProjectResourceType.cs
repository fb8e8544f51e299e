namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The kinds of project labels, as bits of the "contain" mask that LabelSettings.SaveData and
    /// RcProject.UpdateLabelToInterpreter take (7 = all of them).
    /// </summary>
    public static class ProjectResourceType
    {
        /// <summary>I/O descriptions (the I/O, AD and DA labels).</summary>
        public const uint IoDescription = 1u;

        /// <summary>Labels of the B/R/D variables.</summary>
        public const uint VariableLabel = 2u;

        /// <summary>Labels of the global positions (P.pts).</summary>
        public const uint GlobalPosition = 4u;
    }
}
