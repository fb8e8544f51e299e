using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    /// <summary>
    /// A DevExpress text editor used for the IDE's input fields.
    /// </summary>
    public class InoTextEdit : TextEdit
    {
    }
}
