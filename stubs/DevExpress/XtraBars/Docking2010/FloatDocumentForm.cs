// Stand-in for DevExpress.XtraBars.Docking2010.FloatDocumentForm (DevExpress WinForms): the window of a floating
// document. The document's control sits in a client panel (so control.Parent.Parent is this form).
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010
{
    public class FloatDocumentForm : Form
    {
        internal FloatDocumentForm(BaseDocument document)
        {
            Document = document;
            ClientPanel = new Panel { Dock = DockStyle.Fill };
            Controls.Add(ClientPanel);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
        }

        public BaseDocument Document { get; }

        internal Panel ClientPanel { get; }
    }
}
