/*
 * Lets the user pick how the debug start button releases, hold-to-run or click-to-latch, with two
 * radio buttons, and shows the current mode in a label; GetTypeSelection reads the radios into a
 * DebugButtonMode and SetMode writes one back.
 */
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SetDebugButtonModeSubView : UserControl
    {
        public SetDebugButtonModeSubView()
        {
            InitializeComponent();
        }

        public Presenter.DebugButtonMode GetTypeSelection()
        {
            var debugButtonMode = Presenter.DebugButtonMode.UNKOWN;

            // Hold is tested first; when neither radio is checked the result is UNKOWN.
            if (ModeHoldRadio.Checked)
            {
                debugButtonMode = Presenter.DebugButtonMode.HOLD;
            }
            else if (ModeClickRadio.Checked)
            {
                debugButtonMode = Presenter.DebugButtonMode.CLICK;
            }
            else
            {
                debugButtonMode = Presenter.DebugButtonMode.UNKOWN;
            }

            return debugButtonMode;
        }

        public void SetMode(Presenter.DebugButtonMode debugButtonMode)
        {
            switch (debugButtonMode)
            {
                case Presenter.DebugButtonMode.HOLD:
                    ModeHoldRadio.Checked = true;
                    // The label copies the radio's own text, so the current mode reads exactly as
                    // the chosen option.
                    curDebugButtonModeLabel.Text = ModeHoldRadio.Text;
                    break;
                case Presenter.DebugButtonMode.CLICK:
                    ModeClickRadio.Checked = true;
                    curDebugButtonModeLabel.Text = ModeClickRadio.Text;
                    break;
                // UNKOWN and any unlisted value both clear the radios and show the localized
                // unknown text, the same as the designer's initial label.
                case Presenter.DebugButtonMode.UNKOWN:
                    ModeHoldRadio.Checked = false;
                    ModeClickRadio.Checked = false;
                    curDebugButtonModeLabel.Text = UITools.GTR("未知");
                    break;
                default:
                    ModeHoldRadio.Checked = false;
                    ModeClickRadio.Checked = false;
                    curDebugButtonModeLabel.Text = UITools.GTR("未知");
                    break;
            }
        }
    }
}
