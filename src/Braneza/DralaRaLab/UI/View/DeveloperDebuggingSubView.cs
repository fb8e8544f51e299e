/*
 * A WinForms user control holding two toggle switches, one for the cabinet axis-count option and
 * one for the system black-box (OS diagnosis) option, with a getter and setter pair for each that
 * maps the switch to 0 or 1. Both setters turn the switch on only for 1 and off for anything else.
 * The constructor stores the given base view.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class DeveloperDebuggingSubView : UserControl
    {
        private DeveloperDebuggingView _baseView;

        public DeveloperDebuggingSubView(DeveloperDebuggingView baseView = null)
        {
            InitializeComponent();
            _baseView = baseView;
        }

        /// <summary>
        /// On gives 1, off gives 0.
        /// </summary>
        public int GetAxisNumNoDiffernceToggle()
        {
            return toggleSwitch_AxisNumNoDifference.IsOn ? 1 : 0;
        }

        /// <summary>
        /// Only 1 turns the switch on; 0 or any other value such as 2 turns it off. The return
        /// value is 0 in every case.
        /// </summary>
        public int SetAxisNumNoDiffernceToggle(int toggleSwitchStatus)
        {
            if (toggleSwitchStatus == 0)
            {
                toggleSwitch_AxisNumNoDifference.IsOn = false;
            }
            else if (toggleSwitchStatus == 1)
            {
                toggleSwitch_AxisNumNoDifference.IsOn = true;
            }
            else
            {
                toggleSwitch_AxisNumNoDifference.IsOn = false;
            }
            return 0;
        }

        /// <summary>
        /// Same 0/1 mapping as the axis toggle, returned as sbyte.
        /// </summary>
        public sbyte GetOSDiagnosisToggle()
        {
            return (sbyte)(toggleSwitch_SysErrorCatch.IsOn ? 1 : 0);
        }

        /// <summary>
        /// As with the axis toggle, a value such as -1 turns the switch off.
        /// </summary>
        public void SetOSDiagnosisToggle(sbyte toggleSwitchStatus)
        {
            if (toggleSwitchStatus == 0)
            {
                toggleSwitch_SysErrorCatch.IsOn = false;
            }
            else if (toggleSwitchStatus == 1)
            {
                toggleSwitch_SysErrorCatch.IsOn = true;
            }
            else
            {
                toggleSwitch_SysErrorCatch.IsOn = false;
            }
        }
    }
}
