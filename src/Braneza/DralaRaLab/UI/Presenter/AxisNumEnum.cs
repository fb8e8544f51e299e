namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The joints that automatic homing offers; the names are the texts of the joint list, the
    /// values index the presenter's three success flags (J1 and J2 also their zero slots).
    /// </summary>
    public enum AxisNumEnum : short
    {
        J1 = 0,
        J2 = 1,
        J3J4 = 2
    }
}
