// Stand-in for DevExpress.XtraBars.Docking.ActivePanelChangedEventArgs / ActivePanelChangedEventHandler (DevExpress
// WinForms): the dock panel that became active and the one before it.
using System;

namespace DevExpress.XtraBars.Docking
{
    public delegate void ActivePanelChangedEventHandler(object sender, ActivePanelChangedEventArgs e);

    public class ActivePanelChangedEventArgs : EventArgs
    {
        public ActivePanelChangedEventArgs(DockPanel panel, DockPanel oldPanel)
        {
            Panel = panel;
            OldPanel = oldPanel;
        }

        public DockPanel Panel { get; }
        public DockPanel OldPanel { get; }
    }
}
