/*
 * Declares a wizard page whose RcIp, configuration way and install type are read-write. Channel 0
 * enable, Fw and Pf are read-only, while channel 1 Fw and Pf are writable and its enable flag is
 * read-only. Both popups return a bool, and SyncContext gives the page's SynchronizationContext.
 */
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface INetPageView : IWizardPage
    {
        string RcIp { get; set; }

        RobotCfgWay CfgWay { get; set; }

        bool PopupRobotConfigView();

        RobotControllerInstallType InstallType { get; set; }

        bool Ch0Enable { get; }

        string Ch0Fw { get; }

        string Ch0Pf { get; }

        bool Ch1Enable { get; }

        string Ch1Fw { get; set; }

        string Ch1Pf { get; set; }

        void PageCompleted();

        System.Threading.SynchronizationContext SyncContext { get;}

        void RefreshConfig();

        bool PopupRobotFwView();

        string RobotSoftFw { get; set; }

        bool IsUpdateBsp { get; set; }
    }
}
