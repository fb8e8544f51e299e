namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Result of the presenters' load and refresh steps: RET_OK (0) is success, any other value an
    /// error code.
    /// </summary>
    public enum ERROR_CODE
    {
        RET_OK = 0,
    }
}
