namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The return codes of the data-item bus (Command) and the controller calls: 0 on success.
    /// </summary>
    public static class GlobalErrorTranslator
    {
        public const int CommonRetCodeSuccess = 0;
        public const int CommonRetCodeFail = -1;
    }
}
