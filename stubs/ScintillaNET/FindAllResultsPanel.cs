// Stand-in for ScintillaNET.FindReplaceDialog (the find/replace add-on of ScintillaNET): its
// "find all" results panel, which the IDE's find results view (FindResultsView) declares as a
// field.
using System.Windows.Forms;

namespace ScintillaNET_FindReplaceDialog.FindAllResults
{
    /// <summary>Panel that lists the results of a "find all".</summary>
    public class FindAllResultsPanel : UserControl
    {
    }
}
