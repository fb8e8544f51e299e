using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ServoVerifySubView : UserControl
    {
        public ServoVerifySubView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps the toggle to the presenter status; the switch has only two states, so this never
        /// yields anything but Open or Close.
        /// </summary>
        public Presenter.ServoVerifySwitchSts GetTypeSelection()
        {
            var switchSts = servoVerifySwitch.IsOn?Presenter.ServoVerifySwitchSts.Open: Presenter.ServoVerifySwitchSts.Close;

            return switchSts;
        }

        /// <summary>
        /// Values other than Close and Open leave the toggle unchanged.
        /// </summary>
        public void SetType(Presenter.ServoVerifySwitchSts switchSts)
        {
            switch (switchSts)
            {
                case Presenter.ServoVerifySwitchSts.Close:
                    servoVerifySwitch.IsOn = false;
                    break;
                case Presenter.ServoVerifySwitchSts.Open:
                    servoVerifySwitch.IsOn = true;
                    break;
            }
        }

    }
}
