/*
 * Declares an empty presenter class with no members or behavior.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.Data;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotParamServoUploadViewPresenter
    {
    }
}
