/*
 * Declares a two-channel selection that does not extend IView. For channels 0 and 1 it takes Fw
 * and Pf option lists write-only, returns the chosen Fw and Pf read-only, and keeps an enable flag
 * read-write.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRobotTypeCfgView
    {
        bool Ch0Enable { get; set; }

        bool Ch1Enable { get; set; }

        List<string> Ch0FwList { set; }

        List<string> Ch0PfList { set; }

        List<string> Ch1FwList { set; }

        List<string> Ch1PfList { set; }

        string Ch0Fw { get; }

        string Ch0Pf { get; }

        string Ch1Fw { get; }

        string Ch1Pf { get; }
    }
}
