/*
 * Declares a presenter class with no members; its imports are not used by any code here.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Config;
using DevExpress.Utils;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Log;
using Newtonsoft.Json.Linq;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotParamServoViewPresenter
    {
    }
}
