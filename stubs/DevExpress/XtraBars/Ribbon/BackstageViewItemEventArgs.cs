// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs / BackstageViewItemEventHandler (DevExpress
// WinForms): the backstage item that was clicked.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public class BackstageViewItemEventArgs : EventArgs
    {
        public BackstageViewItemEventArgs(BackstageViewItem item) { Item = item; }

        public BackstageViewItem Item { get; }
    }
}
