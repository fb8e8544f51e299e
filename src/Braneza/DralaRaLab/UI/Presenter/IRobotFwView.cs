/*
 * Declares a firmware choice that does not extend IView: the channel 1 list is write-only and the
 * chosen Fw is read-only.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRobotFwView
    {
        bool Ch1Enable { get; set; }

        List<string> Ch1FwList { set; }

        string Ch1Fw { get; }

    }
}
