/*
 * Implements a wizard page that collects the settings for updating a robot controller over the
 * network and hands them to a NetPagePresenter. These settings are the controller IP, install or
 * update mode, whether to update the base system image, and robot configuration entered through
 * modal dialogs. The constructor wires the Start button's StartEvent to the presenter's OnStart,
 * and the presenter reads and writes the page through the INetPageView properties here. On each
 * activation the page first refreshes the IP and radio visibility, then calls the presenter.
 * PageCompleted marks the page finished and forwards the notice to WizardManager when one is
 * attached.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class NetPageView : BaseWizardPage, INetPageView, IWizardPage
    {
        private NetPagePresenter _presenter = null;
        private WizardNode _curNode = WizardNode.Null;
        private WizardNode _prevNode = WizardNode.Null;
        private WizardNode _nextNode = WizardNode.Null;


        public NetPageView(WizardNode node)
        {
            InitializeComponent();
            _presenter = new NetPagePresenter(this);
            StartEvent += _presenter.OnStart;
            _curNode = node;
            _robCfgView = new RobotTypeCfgView();
            _isInstallFinished = false;

            // SynchronizationContext.Current is read on the constructing thread and is null when
            // that thread has no context, so SyncContext only points at the UI thread if the page
            // is built there.
            SyncContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// ShowRcTypeCfgGroup runs before the presenter, so the IP text and radio states are
        /// already refreshed when _presenter.OnActivated is called.
        /// </summary>
        public override void OnActivated()
        {
            ShowRcTypeCfgGroup();

            _presenter.OnActivated();
        }

        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// Backed by the same flag that PageCompleted sets, so the wizard and the presenter share
        /// one completion state.
        /// </summary>
        public bool IsComplete
        {
            get { return _isInstallFinished; }
            set { _isInstallFinished = value; }
        }

        public bool CanReturn
        {
            get { return true; }
        }

        public WizardNode Node => _curNode;

        public WizardNode PrevNode
        {
            get { return _prevNode; }
            set { _prevNode = value; }
        }

        public WizardNode NextNode
        {
            get { return _nextNode; }
            set { _nextNode = value; }
        }

        public bool ManagerExist => WizardManager != null;
        public string RcIp
        {
            get { return rcIpText.Text; }
            set { rcIpText.Text = value; }
        }


        /// <summary>
        /// Any state other than autoCfgRadio checked reads as Manual; the setter assigns both
        /// radios explicitly, so exactly one ends up checked.
        /// </summary>
        public RobotCfgWay CfgWay
        {
            get { return autoCfgRadio.Checked == true ? RobotCfgWay.Auto : RobotCfgWay.Manual; }
            set
            {
                autoCfgRadio.Checked = value == RobotCfgWay.Auto;
                manualCfgRadio.Checked = value != RobotCfgWay.Auto;
            }
        }

        public void RefreshConfig()
        {
            _robCfgView.RefreshConfig();
        }

        /// <summary>
        /// Loops until the dialog is accepted with every enabled channel configured. Cancel returns
        /// false at once. If an enabled channel's firmware or platform equals StrChClosed, a Yes/No
        /// warning appears: No returns false, Yes re-shows the dialog with refreshed values.
        /// Example: Ch0 enabled, Ch0Pf closed, user answers Yes, so the loop repeats.
        /// </summary>
        public bool PopupRobotConfigView()
        {
            while (true)
            {
                if (this._robCfgView == null)
                {
                    this._robCfgView = new RobotTypeCfgView();
                }

                _robCfgView.RefreshConfig();
                var dr = XtraDialog.Show(_robCfgView, UITools.GTR("手动设定"), MessageBoxButtons.OKCancel);
                if (dr != DialogResult.OK)
                {
                    return false;
                }
                // Channel 0 is checked before channel 1, so only the first unconfigured channel
                // triggers a warning on each pass.
                if (_robCfgView.Ch0Enable)
                {
                    if (_robCfgView.Ch0Fw == RcInstallRules.StrChClosed || _robCfgView.Ch0Pf == RcInstallRules.StrChClosed)
                    {
                        var rd = DevMessageboxHelper.Show(UITools.GTR("未配置机型或柜型,是否继续配置？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (rd != DialogResult.Yes)
                        {
                            return false;
                        }
                        continue;
                    }
                }
                if (_robCfgView.Ch1Enable)
                {
                    if (_robCfgView.Ch1Fw == RcInstallRules.StrChClosed || _robCfgView.Ch1Pf == RcInstallRules.StrChClosed)
                    {
                        var rd = DevMessageboxHelper.Show(UITools.GTR("未配置机型或柜型,是否继续配置？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (rd != DialogResult.Yes)
                        {
                            return false;
                        }
                        continue;
                    }
                }
                break;
            }
            return true;
        }

        /// <summary>
        /// Pass-throughs to the shared RobotTypeCfgView, so values reflect the last dialog edit;
        /// only the Ch1 values can be written back.
        /// </summary>
        public bool Ch0Enable { get { return _robCfgView.Ch0Enable; } }
        public string Ch0Fw { get { return _robCfgView.Ch0Fw; } }
        public string Ch0Pf { get { return _robCfgView.Ch0Pf; } }
        public bool Ch1Enable { get { return _robCfgView.Ch1Enable; } }
        public string Ch1Fw { get { return _robCfgView.Ch1Fw; } set { _robCfgView.Ch1Fw = value; } }
        public string Ch1Pf { get { return _robCfgView.Ch1Pf; } set { _robCfgView.Ch1Pf = value; } }
        public bool IsUpdateBsp
        {
            get { return updateBspCheckEdit.Checked; }
            set { updateBspCheckEdit.Checked = value; }
        }

        /// <summary>
        /// Install wins when its radio is checked; otherwise, including when neither radio is
        /// checked, the result is Update.
        /// </summary>
        public RobotControllerInstallType InstallType
        {
            get
            {
                if (installRadio.Checked)
                {
                    return RobotControllerInstallType.Install;
                }
                else if (updateRadio.Checked)
                {
                    return RobotControllerInstallType.Update;
                }
                else
                {
                    return RobotControllerInstallType.Update;
                }
            }
            set
            {
                installRadio.Checked = value == RobotControllerInstallType.Install;
                updateRadio.Checked = value != RobotControllerInstallType.Install;
            }
        }


        /// <summary>
        /// The flag is set before the null check, so IsComplete becomes true even when no
        /// WizardManager is attached.
        /// </summary>
        public void PageCompleted()
        {
            _isInstallFinished = true;
            if (WizardManager == null)
            {
                return;
            }
            WizardManager.PageCompleted();
        }


        /// <summary>
        /// Raises StartEvent with null sender and arguments, so handlers must not rely on either.
        /// </summary>
        private void startBtn_Click(object sender, EventArgs e)
        {
            StartEvent?.Invoke(null, null);
        }

        private RobotTypeCfgView _robCfgView = null;
        private RobotFwView _robFwView = null;
        private bool _isInstallFinished = false;

        /// <summary>
        /// The robot type group is shown only in install mode and hidden again when update is
        /// chosen.
        /// </summary>
        private void installRadio_CheckedChanged(object sender, EventArgs e)
        {
            rcTypeCfgGroup.Visible = installRadio.Checked;
        }



        /// <summary>
        /// Same retry loop as PopupRobotConfigView, but it checks only channel 1 firmware against
        /// StrChClosed; the view is created on first call and reused afterwards.
        /// </summary>
        public bool PopupRobotFwView()
        {
            while (true)
            {
                if (this._robFwView == null)
                {
                    this._robFwView = new RobotFwView();
                }

                _robFwView.RefreshConfig();
                var dr = XtraDialog.Show(_robFwView, UITools.GTR("手动设定"), MessageBoxButtons.OKCancel);
                if (dr != DialogResult.OK)
                {
                    return false;
                }

                if (_robFwView.Ch1Enable)
                {
                    if (_robFwView.Ch1Fw == RcInstallRules.StrChClosed)
                    {
                        var rd = DevMessageboxHelper.Show(UITools.GTR("未配置机型软件,是否继续配置？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (rd != DialogResult.Yes)
                        {
                            return false;
                        }
                        continue;
                    }
                }
                break;
            }
            return true;
        }

        public string RobotSoftFw { get { return _robFwView.Ch1Fw; } set { _robFwView.Ch1Fw = value; } }

        /// <summary>
        /// The IP box is overwritten only when an active controller reports a non-empty IP;
        /// otherwise the current text stays. The package checks are tried in order, and if none
        /// matches, visibility and selection stay as they were.
        /// </summary>
        private void ShowRcTypeCfgGroup()
        {
            Controller ctrller = ControllerManager.GetActiveController();
            if (ctrller != null)
            {
                string ipString = ctrller.Ip();
                if (!string.IsNullOrEmpty(ipString))
                {
                    rcIpText.Text = ipString;
                }
            }

            // This branch makes both install and type configuration visible but keeps whichever
            // mode radio is already checked.
            if (PresenterHelper.IsSoftPackageWithPF())
            {
                installRadio.Visible = true;
                rcTypeCfgGroup.Visible = true;
            }
            else
            {
                // Here install is preselected, which via installRadio_CheckedChanged also shows
                // the type group; updateRadio is moved so it sits below the install option.
                if (PresenterHelper.IsNewPackageWithParam())
                {
                    installRadio.Visible = true;
                    rcTypeCfgGroup.Visible = true;
                    updateRadio.Location = new System.Drawing.Point(39, 49);
                    installRadio.Checked = true;
                }
                else if (PresenterHelper.IsNewPackageWithoutParam())
                {
                    // Install is hidden and update forced, and updateRadio moves up to take the
                    // freed row.
                    updateRadio.Location = new System.Drawing.Point(39, 25);
                    updateRadio.Checked = true;
                    installRadio.Visible = false;
                }
            }
        }

        /// <summary>
        /// Confirmation is asked only when the box is being checked and the presenter's
        /// IsUpdateBspConfig is false. Cancel unchecks it, which re-enters this handler with
        /// Checked false and therefore does nothing further.
        /// </summary>
        private void updateBspCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (updateBspCheckEdit.Checked == true)
            {
                if (_presenter.IsUpdateBspConfig == false)
                {
                    DialogResult result = XtraMessageBox.Show(UITools.GTR("此操作将会执行底层系统的安装或更新，一般情况下的\n刷机升级不推荐勾选，是否确认勾选？"), UITools.GTR("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Cancel)
                    {
                        updateBspCheckEdit.Checked = false;
                    }
                }
            }
        }
    }
}
