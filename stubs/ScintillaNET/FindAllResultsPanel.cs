// Stand-in for ScintillaNET.FindReplaceDialog (the find/replace add-on of ScintillaNET): its
// "find all" results panel, which the IDE's find results view (031 FindResultsView) declares as a
// field. The namespace ScintillaNET.FindReplaceDialog is only imported (031 FrameMain.2.cs).
using System.Windows.Forms;

namespace ScintillaNET_FindReplaceDialog.FindAllResults
{
    /// <summary>Panel that lists the results of a "find all".</summary>
    public class FindAllResultsPanel : UserControl
    {
    }
}

namespace ScintillaNET.FindReplaceDialog
{
    /// <summary>Holds the namespace that FrameMain imports.</summary>
    internal static class NamespaceHolder
    {
    }
}
