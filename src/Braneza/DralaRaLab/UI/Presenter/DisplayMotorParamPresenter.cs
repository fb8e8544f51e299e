/*
 * Declares an empty presenter class; nothing here runs or stores data.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Config;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class DisplayMotorParamPresenter
    {
    }
}
