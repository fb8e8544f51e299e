// Stand-in for DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventArgs / PopupMenuShowingEventHandler
// (DevExpress WinForms): the context menu of a document tab, before it opens; handlers may change its items.
using System.ComponentModel;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : CancelEventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, BaseDocument document)
        {
            Menu = menu;
            Document = document;
        }

        public DXPopupMenu Menu { get; }
        public BaseDocument Document { get; }
    }
}
