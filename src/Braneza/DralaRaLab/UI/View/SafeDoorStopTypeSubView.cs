/*
 * Lets the user pick one of four safe-door stop types with radio buttons, and shows the currently
 * applied type in a separate label. SetType pushes a value in by checking the matching radio and
 * rewriting the label. GetTypeSelection reads back whichever radio is checked, and GetCurTypeLabel
 * returns the label text. The label changes only through SetType, so it can differ from a choice
 * the user has clicked but not yet applied.
 */
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 安全门触发停机方式
    /// </summary>
    public partial class SafeDoorStopTypeSubView : UserControl
    {

        public SafeDoorStopTypeSubView()
        {
            InitializeComponent();

            // The trajectory radio is visible only when CheckVRCVersion accepts the controller
            // version against 4024 and 4. When hidden, it can still be checked by SetType and
            // reported by GetTypeSelection.
            var version = FileHelper.GetControllerVersion("");
            version =  FileHelper.GetVRCVersion(version, true);
            var state = FileHelper.CheckVRCVersion(version, 4024, 4);
            Type1TrajRadio.Visible = state;
        }

        /// <summary>
        /// 获取停机方式
        /// </summary>
        /// <returns></returns>
        public SafeDoorTrigedStopType GetTypeSelection()
        {
            // The checks run in a fixed order and the first checked radio wins. All four radios
            // share one panel, so normally at most one is checked. When none is checked, the
            // result is Unknown.
            SafeDoorTrigedStopType type = SafeDoorTrigedStopType.Unknown;
            if (Type0Radio.Checked)
            {
                type = SafeDoorTrigedStopType.Type0;
            }
            else if (Type1JointRadio.Checked)
            {
                type = SafeDoorTrigedStopType.Type1Joint;
            }
            else if (Type1TrajRadio.Checked)
            {
                type = SafeDoorTrigedStopType.Type1Traj;
            }
            else if (Type2Radio.Checked)
            {
                type = SafeDoorTrigedStopType.Type2;
            }
            else
            {
                type = SafeDoorTrigedStopType.Unknown;
            }
            return type;
        }

        /// <summary>
        /// 设置安全门停机方式
        /// </summary>
        /// <param name="trigType"></param>
        public void SetType(SafeDoorTrigedStopType trigType)
        {
            switch (trigType)
            {
                case SafeDoorTrigedStopType.Type0:
                    Type0Radio.Checked = true;
                    this.curSafedoorTrigStopTypeLabel.Text = SafeDoorStopTypeString.Type0;
                    break;
                case SafeDoorTrigedStopType.Type1Joint:
                    Type1JointRadio.Checked = true;
                    this.curSafedoorTrigStopTypeLabel.Text = SafeDoorStopTypeString.Type1Joint;
                    break;
                case SafeDoorTrigedStopType.Type1Traj:
                    this.Type1TrajRadio.Checked = true;
                    this.curSafedoorTrigStopTypeLabel.Text = SafeDoorStopTypeString.Type1Traj;
                    break;
                case SafeDoorTrigedStopType.Type2:
                    Type2Radio.Checked = true;
                    this.curSafedoorTrigStopTypeLabel.Text = SafeDoorStopTypeString.Type2;
                    break;
                default:
                    // Clearing all four radios makes a later GetTypeSelection return Unknown. The
                    // label gets the same text the designer sets initially.
                    Type0Radio.Checked = false;
                    Type1JointRadio.Checked = false;
                    Type1TrajRadio.Checked = false;
                    Type2Radio.Checked = false;
                    this.curSafedoorTrigStopTypeLabel.Text = UITools.GTR("未知");
                    break;
            }
        }

        public string GetCurTypeLabel()
        {
            return this.curSafedoorTrigStopTypeLabel.Text;
        }
    }
}
