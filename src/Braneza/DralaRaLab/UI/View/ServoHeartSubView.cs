/*
 * Binds a single on/off switch to a presenter's ushort flag, where 1 means on and any other value
 * means off. Presenter must be assigned before the switch is toggled or refreshed.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using Braneza.DralaRaLab.UI.Presenter;
using System;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ServoHeartSubView : DevExpress.XtraEditors.XtraUserControl
    {
        public ServoHeartPresenter Presenter;

        public ServoHeartSubView()
        {
            InitializeComponent();
            this.ServoHeartSwitch.Toggled += new EventHandler(this.toggleSwitch_TorqueProtection_Toggled);
        }

        public void ViewShowRefresh()
        {
            this.ServoHeartSwitch.IsOn = ((Presenter.ToggleIsOn == 1) ? true : false);
        }

        private void toggleSwitch_TorqueProtection_Toggled(object sender, EventArgs e)
        {
            // Each toggle writes 1 or 0 straight back to the presenter.
            Presenter.ToggleIsOn = (ushort)((this.ServoHeartSwitch.IsOn) ? 1 : 0);
        }
    }
}
