namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// The main window's waiting box, used by the data items during long operations (saving).
    /// </summary>
    public interface IPopupMsgDlg
    {
        void ShowFrameWaiting(string caption, string description = "");
        void CloseFrameWaiting();
    }
}
