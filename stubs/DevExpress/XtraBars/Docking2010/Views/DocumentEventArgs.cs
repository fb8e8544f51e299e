// Stand-in for DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs / DocumentEventHandler (DevExpress WinForms):
// the document an event is about.
using System;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document) { Document = document; }

        public BaseDocument Document { get; }
    }
}
