/*
 * Declares a presenter class with no members, so it holds no state and runs nothing.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ControllerBehaviorMemberPresenter
    {
    }
}
