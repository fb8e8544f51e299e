// Stand-in for DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs / DocumentCancelEventHandler (DevExpress
// WinForms): a document about to close; Cancel keeps it open.
using System.ComponentModel;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);

    public class DocumentCancelEventArgs : CancelEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document) { Document = document; }

        public BaseDocument Document { get; }
    }
}
