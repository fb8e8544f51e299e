using DevExpress.XtraEditors;

namespace SyvaTia.Business
{
    /// <summary>
    /// A DevExpress combo box editor used for the IDE's choice fields.
    /// </summary>
    public class InoComboBoxEdit : ComboBoxEdit
    {
    }
}
