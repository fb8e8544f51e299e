// Stand-in for DevExpress.XtraTab.TabPageCancelEventArgs / TabPageCancelEventHandler (DevExpress WinForms): a page
// about to be selected; Cancel keeps the current page.
using System.ComponentModel;

namespace DevExpress.XtraTab
{
    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    public class TabPageCancelEventArgs : CancelEventArgs
    {
        public TabPageCancelEventArgs(XtraTabPage page, int pageIndex, bool cancel) : base(cancel)
        {
            Page = page;
            PageIndex = pageIndex;
        }

        public XtraTabPage Page { get; }
        public int PageIndex { get; }
    }
}
