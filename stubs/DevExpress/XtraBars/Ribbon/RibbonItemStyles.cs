// Stand-in for DevExpress.XtraBars.Ribbon.RibbonItemStyles (DevExpress WinForms): the sizes a ribbon item may take.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
}
