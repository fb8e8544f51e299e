/*
 * Carries a joint's axis index and brake state with a brake-change notification.
 */
using System;

namespace Braneza.DralaRaLab.UI.View;

public class BrakeStateChangedEventArgs : EventArgs
{
    public int AxisIndex { get; set; }

    public int State { get; set; }
}
