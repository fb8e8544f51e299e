using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// The IDE's own open/save file dialog (browses the local disk or the controller).
    /// </summary>
    public partial interface IInoFileDlg : System.IDisposable
    {
        string Caption { set; }
        string DefaultDirectory { set; }
        IList<string> FileFilters { set; }
        string EditMask { set; }
        bool FolderOnly { set; }
        string ButtonOpenText { set; }
        string Info { set; }
        string EditBoxLabelName { get; set; }
        string FileName { get; set; }
        List<string> FileNameList { get; }
        string CurDiertory { get; }
        DialogResult ShowDialog();
    }

    /// <summary>
    /// The password input dialog.
    /// </summary>
    public interface IInputCheckDlg
    {
    }
}
