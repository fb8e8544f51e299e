using System.Windows.Forms;

namespace SyvaTia.Business
{
    /// <summary>
    /// A check box used for the IDE's on/off options.
    /// </summary>
    public class InoCheckBox : CheckBox
    {
    }
}
