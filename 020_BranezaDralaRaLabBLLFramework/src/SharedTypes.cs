using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Controller state shown by the state view; each refresh sets the field it is about.
    /// </summary>
    public class RobotControllerState
    {
        public bool Communication { get; set; }
        public int RunMode { get; set; }
        public bool Enable { get; set; }
        public bool EmergencyStop { get; set; }
        public bool ErrorStop { get; set; }
        public bool Warning { get; set; }
    }

    /// <summary>
    /// A rename: from SourceName to DestName.
    /// </summary>
    public class Rename
    {
        public string SourceName { get; set; }
        public string DestName { get; set; }
    }
}

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// The IDE's own open/save file dialog (browses the local disk or the controller).
    /// </summary>
    public interface IInoFileDlg : System.IDisposable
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
