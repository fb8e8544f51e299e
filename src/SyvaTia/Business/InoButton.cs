using System.Windows.Forms;

namespace SyvaTia.Business
{
    /// <summary>
    /// A push button used for the IDE's command buttons.
    /// </summary>
    public class InoButton : Button
    {
    }
}
