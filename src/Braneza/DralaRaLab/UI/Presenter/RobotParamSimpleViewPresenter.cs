/*
 * Declares a presenter class with no fields, methods or state.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Config;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotParamSimpleViewPresenter
    {
    }
}
