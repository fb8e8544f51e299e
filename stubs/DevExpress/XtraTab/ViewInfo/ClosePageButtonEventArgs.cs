// Stand-in for DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs (DevExpress WinForms): the page whose close
// button was clicked (passed as the EventArgs of XtraTabControl.CloseButtonClick).
using System;

namespace DevExpress.XtraTab.ViewInfo
{
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage page) { Page = page; }

        public XtraTabPage Page { get; }
    }
}
