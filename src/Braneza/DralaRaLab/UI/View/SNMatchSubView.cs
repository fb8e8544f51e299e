/*
 * Shows a match on/off toggle plus a reset button with a progress bar, and acts as the passive
 * view for SNMatchPresenter. User actions leave through two private events that SetPresenter wires
 * to presenter handlers: a button click raises ResetSnEvent, and each timer tick raises
 * ReadResetProgressEvent so the presenter can poll progress. The presenter pushes state back
 * through SetSwitch and SetProgress, and starts or stops polling with EnableResetProgressRefresh.
 * SetPresenter has to run before GetListControl, which reads the presenter's Controller.
 */
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SNMatchSubView : UserControl
    {
        private SNMatchPresenter _presenter;

        /// <summary>
        /// Polls reset progress every 100 ms while enabled; it starts disabled, so nothing is
        /// polled until EnableResetProgressRefresh(true).
        /// </summary>
        private Timer _refreshTimer;

        private event EventHandler ResetSnEvent;
        private event EventHandler ReadResetProgressEvent;


        /// <summary>
        /// Filled by GetListControl and never cleared, so each call appends the same buttons and
        /// strategy items again.
        /// </summary>
        public System.Collections.Generic.List<Control> ListControlButton = new System.Collections.Generic.List<Control>();
        public System.Collections.Generic.List<ControlItemShowStrategy> ListControlItem = new System.Collections.Generic.List<ControlItemShowStrategy>();

        public SNMatchSubView()
        {
            InitializeComponent();

            IntialTimer();
        }

        public void GetListControl()
        {
            // Walks the whole control tree, so buttons nested inside the layout panel, such as the
            // reset button, are found too.
            GetListControlButton(this);
            foreach (var control in ListControlButton)
            {
                // Each button gets an enable-type strategy bound to the presenter's Controller, so
                // _presenter must already be set.
                ControlItemShowStrategy item = new ControlItemShowStrategy(control,
                    _presenter.Controller, ControlItemShowStrategy.Type.Enble);
                item.UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE;
                item.CtrlAuthority = true;
                item.Debugging = false;
                item.RepeatMode = false;
                ListControlItem.Add(item);
            }
        }

        public void GetListControlButton(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is DevExpress.XtraEditors.SimpleButton)
                {
                    ListControlButton.Add(c);
                }
                // Recursion is depth-first into any control with children, not only panels.
                if (c.Controls.Count > 0)
                {
                    GetListControlButton(c);
                }
            }


        }

        private void IntialTimer()
        {
            _refreshTimer = new Timer();
            _refreshTimer.Interval = 100;
            _refreshTimer.Enabled = false;
            _refreshTimer.Tick += OnTimerTick;
            // Unhooks and releases the timer when the view is disposed, so no tick fires into a
            // disposed view.
            Disposed += (s, e) => { _refreshTimer.Tick -= OnTimerTick; _refreshTimer.Dispose(); };
        }

        public void SetPresenter(SNMatchPresenter presenter)
        {
            _presenter = presenter;

            ResetSnEvent += _presenter.OnResetSn;
            ReadResetProgressEvent += _presenter.OnRefreshResetProgress;
        }

        public Presenter.MatchSwitch GetSwitchSelection()
        {
            return snMatchSwitch.IsOn ? Presenter.MatchSwitch.On : Presenter.MatchSwitch.Off;
        }

        public void SetSwitch(Presenter.MatchSwitch switchSts)
        {
            // Any value other than On or Off leaves the toggle as it is.
            switch (switchSts)
            {
                case Presenter.MatchSwitch.On:
                    snMatchSwitch.IsOn = true;
                    break;
                case Presenter.MatchSwitch.Off:
                    snMatchSwitch.IsOn = false;
                    break;
            }
        }

        public void EnableResetProgressRefresh(bool enable)
        {
            _refreshTimer.Enabled = enable;
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ReadResetProgressEvent, sender, e);
        }

        /// <summary>
        /// Progress is coarse: Initial 0, Ing 50, Finished 100; any other status shows 0.
        /// </summary>
        public void SetProgress(Presenter.ResetSts sts)
        {
            switch (sts)
            {
                case Presenter.ResetSts.Initial:
                    ResetSnProgressBar.EditValue = 0;
                    break;
                case Presenter.ResetSts.Ing:
                    ResetSnProgressBar.EditValue = 50;
                    break;
                case Presenter.ResetSts.Finished:
                    ResetSnProgressBar.EditValue = 100;
                    break;
                default:
                    ResetSnProgressBar.EditValue = 0;
                    break;
            }
        }

        private void ResetSnCodeBtn_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ResetSnEvent, sender, e);
        }
    }
}
