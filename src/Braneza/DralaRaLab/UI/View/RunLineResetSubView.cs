/*
 * Shows the run-line reset strategy as two radio buttons plus a label naming the current mode, and
 * converts between MRunLineResetMode and which button is checked. The Mode setter checks a button
 * and copies its caption into the current-mode label. The getter reads back whichever button is
 * checked. InitControlItems registers both buttons in ListControlItem and reads Controller at call
 * time, so Controller should be set first.
 */
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RunLineResetSubView : UserControl
    {
        /// <summary>
        /// 模式。
        /// </summary>
        public MRunLineResetMode Mode
        {
            get
            {
                // radioReset is tested first, so YES wins if both were ever checked.
                if (radioReset.Checked)
                {
                    return MRunLineResetMode.YES;
                }

                if (radioUnreset.Checked)
                {
                    return MRunLineResetMode.NO;
                }

                // Neither button checked, such as after an UNKNOWN set, reads back as UNKNOWN.
                return MRunLineResetMode.UNKNOWN;
            }

            set
            {
                switch (value)
                {
                    case MRunLineResetMode.YES:
                        radioReset.Checked = true;
                        labelCurMode.Text = radioReset.Text;
                        break;
                    case MRunLineResetMode.NO:
                        radioUnreset.Checked = true;
                        labelCurMode.Text = radioUnreset.Text;
                        break;
                    case MRunLineResetMode.UNKNOWN:
                    // Any value outside YES and NO also clears both buttons, so the getter then
                    // returns UNKNOWN.
                    default:
                        radioReset.Checked = false;
                        radioUnreset.Checked = false;
                        labelCurMode.Text = "未知";
                        break;
                }
            }
        }


        /// <summary>
        /// 初始化功能项。
        /// </summary>
        public void InitControlItems()
        {
            // Both buttons get identical conditions: manage user mode, control authority held, not
            // debugging and not in repeat mode.
            ListControlItem.Add(new ControlItemShowStrategy(radioReset, Controller, ControlItemShowStrategy.Type.Enble)
            { UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE, CtrlAuthority = true, Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(radioUnreset, Controller, ControlItemShowStrategy.Type.Enble)
            { UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE, CtrlAuthority = true, Debugging = false, RepeatMode = false });
        }
    }
}
