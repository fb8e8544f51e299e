using System.Windows.Forms;

namespace SyvaTia.Business
{
    /// <summary>
    /// A radio button used for the IDE's exclusive choices.
    /// </summary>
    public class InoRadioButton : RadioButton
    {
    }
}
