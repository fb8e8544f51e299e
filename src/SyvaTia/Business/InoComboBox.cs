using System.Windows.Forms;

namespace SyvaTia.Business
{
    /// <summary>
    /// A combo box used for the IDE's choice fields.
    /// </summary>
    public class InoComboBox : ComboBox
    {
    }
}
