/*
 * Declares an empty presenter class that holds no state and runs nothing.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Config;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotParamTwoArrayViewPresenter
    {
    }
}
