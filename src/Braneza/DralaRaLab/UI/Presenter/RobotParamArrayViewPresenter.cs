/*
 * Declares RobotParamArrayViewPresenter, a public class in the presenter namespace with no base
 * type, fields or methods.
 */
using DevExpress.Data.Filtering;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotParamArrayViewPresenter
    {
    }
}
