namespace Braneza.DralaRaLab.BLL.Core
{
    public partial interface IInoFileDlg
    {
        /// <summary>
        /// Shows the dialog without waiting for it to close.
        /// </summary>
        void Show();
    }
}
