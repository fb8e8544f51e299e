/*
 * A user control that offers a single channel firmware picker, which a presenter fills and reads
 * through the view interface. The constructor builds the controls, enables the combo, creates the
 * presenter with this view, then subscribes the presenter to RefreshEvent. RefreshConfig raises
 * that event so the presenter can reload the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotFwView : UserControl, IRobotFwView
    {
        private RobotFwPresenter _presenter;
        public RobotFwView()
        {
            this.InitializeComponent();
            this.InitialControls();

            // Must precede DataBind, which subscribes a method of _presenter.
            this._presenter = new RobotFwPresenter(this);
            
            this.DataBind();
        }
        private void InitialControls()
        {
            this.Ch1Enable = true;
        }
        private void DataBind()
        {
            this.RefreshEvent += this._presenter.OnRefreshConfig;
        }

        public event EventHandler RefreshEvent;
        public void RefreshConfig()
        {
            // Raised without a null check; the constructor's subscription supplies a handler.
            this.RefreshEvent(null, null);
        }
        public bool Ch1Enable
        {
            // Reports true whatever the combo's Enabled state is.
            get { return true; }
            set
            {
                this.ch1FwCombo.Enabled = value;
            }
        }
        public List<string> Ch1FwList
        {
            set
            {
                this.ch1FwCombo.Properties.Items.Clear();
                foreach(var item in value)
                {
                    this.ch1FwCombo.Properties.Items.Add(item);
                }
                // With no selected index, Ch1Fw returns the closed marker until an item is picked.
                this.ch1FwCombo.SelectedIndex = -1;
                this.ch1FwCombo.EditValue = RcInstallRules.StrChClosed;
            }
        }
        public string Ch1Fw
        {
            get
            {
                // Index -1 means nothing is chosen, so the closed marker is returned instead of an
                // item.
                if (this.ch1FwCombo.SelectedIndex < 0)
                {
                    return RcInstallRules.StrChClosed;
                }
                return this.ch1FwCombo.SelectedItem.ToString() ;
            }
            set
            {
                this.ch1FwCombo.SelectedItem = value;
            }
        }

        private void ch1FwCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
    }
}
