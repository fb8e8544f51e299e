namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The diagnosis switch sent as M_DiagnoseConfig.nEnable.
    /// </summary>
    public enum eDiagnoseCmd
    {
        DIAGNOSE_END = 0,
        DIAGNOSE_START = 1,
    }

    /// <summary>
    /// Index of a diagnosis object in the view's selection array (I/O, logical data, run status).
    /// </summary>
    public enum eDiagnoseObject
    {
        DIAGNOSE_IO = 0,
        DIAGNOSE_LOGICALDATA = 1,
        DIAGNOSE_SYSRUNSTATUS = 2,
    }

    /// <summary>
    /// Where the diagnosis result goes: the controller's USB drive or a folder on the PC.
    /// </summary>
    public enum eExportDest
    {
        EXPORT_USB = 0,
        EXPORT_FILE = 1,
    }
}
