/*
 * Declares a wizard page that is given a list of USB disks and reports the chosen disk as a char.
 * It also reports the install type, channel 0 and 1 enable flags with their Fw and Pf choices, and
 * its window handle as an IntPtr.
 */
using Braneza.DralaRaLab.BLL.Update;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IUsbPageView : IWizardPage
    {
        List<string> UsbDiskList { set; }

        char UsbDiskName { get; }

        RobotControllerInstallType InstallType { get; }

        bool Ch0Enable { get; }

        string Ch0Fw { get; }

        string Ch0Pf { get; }

        bool Ch1Enable { get; }

        string Ch1Fw { get; }

        string Ch1Pf { get; }

        IntPtr ViewHandle { get; }
        void PageCompleted();
    }
}
