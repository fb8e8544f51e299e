/*
 * Wraps a single on/off toggle for servo verification, converting between its IsOn state and
 * ServoVerifySwitchSts in both directions.
 */
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ServoVerifySubView : UserControl
    {
        public ServoVerifySubView()
        {
            InitializeComponent();
        }

        public Presenter.ServoVerifySwitchSts GetTypeSelection()
        {
            // Reads the toggle as it stands now; there is no unknown state here.
            var switchSts = servoVerifySwitch.IsOn?Presenter.ServoVerifySwitchSts.On: Presenter.ServoVerifySwitchSts.Off;

            return switchSts;
        }

        public void SetType(Presenter.ServoVerifySwitchSts switchSts)
        {
            // Values other than On or Off leave the toggle unchanged.
            switch (switchSts)
            {
                case Presenter.ServoVerifySwitchSts.Off:
                    servoVerifySwitch.IsOn = false;
                    break;
                case Presenter.ServoVerifySwitchSts.On:
                    servoVerifySwitch.IsOn = true;
                    break;
            }
        }

    }
}
