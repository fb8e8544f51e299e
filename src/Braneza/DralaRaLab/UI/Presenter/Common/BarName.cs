namespace Braneza.DralaRaLab.UI.Presenter.Common
{
    /// <summary>
    /// Names of the main window's ribbon items that presenters show or hide by name.
    /// </summary>
    public enum BarName
    {
        ribbonPageDebugOther,
    }
}
