/*
 * Declares an empty presenter class with no fields or methods.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class CreateControllerPresenter
    {
    }
}
