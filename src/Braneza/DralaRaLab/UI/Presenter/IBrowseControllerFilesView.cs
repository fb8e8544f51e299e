/*
 * Contract for a dialog that browses files on a controller. The presenter clears list items and
 * adds them with an image index, updates the directory text, and sets the chosen file name.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IBrowseControllerFilesView : IView
    {
        string RcPathCode { get; set; }
        string FileExt { get; set; }

        void UpdataDirInfo(string dirInfoStr);
        void CloseView();
        void ListItemClear();
        void ListItemAdd(string itemName, int picIndex);
        void SetResultFileName(string fileName);
    }
}
