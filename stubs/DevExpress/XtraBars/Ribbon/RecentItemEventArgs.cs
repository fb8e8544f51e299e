// Stand-in for DevExpress.XtraBars.Ribbon.RecentItemEventArgs / RecentItemEventHandler (DevExpress WinForms): the
// recent item that was clicked.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public delegate void RecentItemEventHandler(object sender, RecentItemEventArgs e);

    public class RecentItemEventArgs : EventArgs
    {
        public RecentItemEventArgs(RecentItemBase item) { Item = item; }

        public RecentItemBase Item { get; }
    }
}
