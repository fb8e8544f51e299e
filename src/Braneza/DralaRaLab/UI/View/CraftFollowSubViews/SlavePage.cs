/*
 * A DevExpress user control that serves as the view for the slave page, with SlavePagePresenter as
 * its presenter. The constructor builds the controls, creates an MVVM context whose view model is
 * a SlavePagePresenter given this view as its constructor argument, and subscribes presenter
 * handlers to the view's events. Control events such as Leave, Click, EditValueChanged and Load
 * are turned into those events through EventTrigger.TriggerEvent. The presenter writes state back
 * through the public setters and SetBtnConnAndDisconnText. On Disposed the presenter's bindings
 * are released and the context is disposed and set to null.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class SlavePage : DevExpress.XtraEditors.XtraUserControl, ISlavePage
    {
        #region Property
        #region IPresenter<IView> Presenter

        //The presenter from IPresenter<IView>
        private SlavePagePresenter _presenter;


        //<summary>
        //Implements IPresenter<IView> Presenter
        //</summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                // This getter goes through the context on every call rather than returning
                // _presenter. It needs _mvvmContext to be non-null, which holds after
                // InitMvvmContext and until the Disposed handler clears it.
                return _mvvmContext.GetViewModel<SlavePagePresenter>();
            }
        }

        /// <summary>
        /// MVVM context
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        #endregion
        #endregion

        #region Init public function
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter = this means SlavePagePresenter is constructed with
            // this view as its argument.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SlavePagePresenter)
            };
        }

        public void DoDataBind()
        {
            // The presenter is cached so that the constructor can set Controller and ParentView on
            // it, and so that the Disposed handler can still reach it after the context is nulled.
            _presenter = _mvvmContext.GetViewModel<SlavePagePresenter>();

            ViewLoadEvent += _presenter.OnViewLoad;
            InitShowPageEvent += _presenter.InitShowPage;
            MasterIPSetChanged += _presenter.OnMasterIPSetChanged;
            CurSlaveIDSetChanged += _presenter.OnCurSlaveIDSetChanged;
            ConnectEvent += _presenter.ConnectToMaster;
            DisconnectEvent += _presenter.DisconnectToMaster;
            SettingsChangedEvent += _presenter.OnSettingsChanged;
            RefreshData += _presenter.OnRefreshData;
            SaveDataEvent += _presenter.OnSaveData;
        }

        /// <summary>
        /// Both arguments are ignored; any refresh request only re-applies the authority-based
        /// enabled states.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }

        public void DoAfterDisposed()
        {
            // Cleanup is deferred to the Disposed event. It unbinds the presenter first, then
            // disposes the context. Nulling the context afterwards makes later Presenter reads
            // fail instead of using a disposed context.
            Disposed += (sender, args) =>
            {
                _presenter.DisconnectEventBind();
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        #region View service
        public event EventHandler ViewLoadEvent;
        public event EventHandler BackToMainPageEvent;
        public event EventHandler InitShowPageEvent;
        public event EventHandler MasterIPSetChanged;
        public event EventHandler CurSlaveIDSetChanged;
        public event EventHandler ConnectEvent;
        public event EventHandler DisconnectEvent;
        public event EventHandler SettingsChangedEvent;
        public event EventHandler RefreshData;
        public event EventHandler SaveDataEvent;

        public void SetImage(string fileName)
        {
            // Image.FromFile reads from disk and throws if the file is missing or is not a valid
            // image.
            pictureEdit.Image = Image.FromFile(fileName);
        }

        public void InitShowPage()
        {
            EventTrigger.TriggerEvent(this.InitShowPageEvent, null, EventArgs.Empty);
        }
        #endregion

        #region Control Deal
        /// <summary>
        /// The order matters. InitializeComponent must create masterIP and curSlaveID before
        /// handlers attach to them. DoDataBind must run before _presenter.Controller is set,
        /// because _presenter is null until then. A controller that is not a Controller becomes
        /// null through the as cast.
        /// </summary>
        public SlavePage(object controller, ICraftFollowView parentView)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            this.Load += new System.EventHandler(OnViewLoad);
            this.masterIP.Leave += OnMasterIPEdit_Leave;
            this.curSlaveID.Leave += OnCurSlaveIDEdit_Leave;
            this.masterIP.KeyUp += OnEdit_KeyUp;
            this.curSlaveID.KeyUp += OnEdit_KeyUp;

            this._presenter.Controller = controller as Controller;
            this._presenter.ParentView = parentView;
            DoAfterDisposed();
        }

        /// <summary>
        /// These values are compared with SlavePagePresenter.ConnectState. Setters below treat 0 as
        /// disconnected and any other value, 1 or 2, as connected.
        /// </summary>
        public enum ConnStates
        {
            Disconnected = 0,//未连接
            Connected = 1,//已连接
            ConnectedAgain = 2,//重新连接
        }

        ///<summary>
        ///语言刷新
        ///</summary>
        private void language()
        {
            // The format string takes index 0, so the title is rebuilt with conveyor 0 whatever
            // page is shown.
            this.slaveTitleLabel.Text = string.Format(UITools.GTR("传送带{0}：从控"), 0);
            this.masterIPLabel.Text = UITools.GTR("主控设备IP地址");
            this.slaveIPLabel.Text = UITools.GTR("从控设备IP地址");
            this.deviceIndexLabel.Text = UITools.GTR("成员索引");
            this.connStateLabel.Text = UITools.GTR("连接状态");
            this.curSlaveConnStatus.Text = UITools.GTR("未连接");
            this.btnConnectAndDisconnect.Text = UITools.GTR("连接");
            this.btnSave.Text = UITools.GTR("保存");
            this.btnBack.Text = UITools.GTR("返回");
        }
        private bool _haveAuthority = false;
        /// <summary>
        /// The IP and ID editors are re-enabled from authority only while disconnected; when
        /// connected they keep their previous Enabled state. The connect and save buttons always
        /// follow authority.
        /// </summary>
        private void RefreshControlShow()
        {
            _haveAuthority = _presenter.Authority;
            if (SlavePagePresenter.ConnectState == (int)(ConnStates.Disconnected))//未连接
            {
                this.masterIP.Enabled = _haveAuthority;
                this.curSlaveID.Enabled = _haveAuthority;
            }
            this.btnConnectAndDisconnect.Enabled = _haveAuthority;
            this.btnSave.Enabled = _haveAuthority;
        }

        private void OnViewLoad(object sender, EventArgs e)
        {
            // The event is raised before RefreshControlShow so that state set by the presenter's
            // OnViewLoad is seen when the enabled states are computed.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }
        private void OnMasterIPEdit_Leave(object sender, System.EventArgs e)
        {
            EventTrigger.TriggerEvent(this.MasterIPSetChanged, null, EventArgs.Empty);

        }

        private void OnCurSlaveIDEdit_Leave(object sender, System.EventArgs e)
        {
            EventTrigger.TriggerEvent(this.CurSlaveIDSetChanged, null, EventArgs.Empty);

        }

        private void OnEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in either editor moves focus to masterIPLabel. If the editor loses
            // focus, its Leave handler raises the matching SetChanged event, so Enter commits the
            // value like tabbing away does.
            if (e.KeyCode == Keys.Return)
            {
                masterIPLabel.Focus();
            }
        }
        public void PageEnter()
        {
            EventTrigger.TriggerEvent(this.RefreshData, null, EventArgs.Empty);
        }

        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            // Two flags are packed into one array: index 0 is isForce and index 1 is
            // isInquireSave. The array goes where the other triggers pass null.
            bool[] isSave = new bool[2];
            isSave[0] = isForce;
            isSave[1] = isInquireSave;
            EventTrigger.TriggerEvent(this.SaveDataEvent, isSave, EventArgs.Empty);
        }

        private void btnBackClicked(object sender, System.EventArgs e)
        {
            EventTrigger.TriggerEvent(this.BackToMainPageEvent, null, EventArgs.Empty);
        }

        private void btnConnAndDisconnClicked(object sender, System.EventArgs e)
        {
            // The action is chosen by comparing the button caption with the localized strings.
            // These must match the texts SetBtnConnAndDisconnText assigns; a caption matching
            // neither does nothing.
            if (this.btnConnectAndDisconnect.Text == UITools.GTR("连接"))
            {
                EventTrigger.TriggerEvent(this.ConnectEvent, null, EventArgs.Empty);
            }
            else if (this.btnConnectAndDisconnect.Text == UITools.GTR("断开"))
            {
                EventTrigger.TriggerEvent(this.DisconnectEvent, null, EventArgs.Empty);
            }

        }

        public void SetBtnConnAndDisconnText(int curConnState)
        {
            // 0 shows the connect caption. Any other state, for example 2 for reconnecting, shows
            // the disconnect caption.
            if(curConnState == 0)
            {
                this.btnConnectAndDisconnect.Text = UITools.GTR("连接");
            }
            else
            {
                this.btnConnectAndDisconnect.Text = UITools.GTR("断开");
            }
        }

        /// <summary>
        /// Only the two editors are switched; the buttons are left to RefreshControlShow.
        /// </summary>
        public void ChangeControlAuthority(bool authority)
        {
            this.masterIP.Enabled = authority;
            this.curSlaveID.Enabled = authority;
        }

        private void btnSaveClicked(object sender, System.EventArgs e)
        {
            PageDataSave(false, false);
        }

        private void OnSettingsChanged(object sender, System.EventArgs e)
        {
            EventTrigger.TriggerEvent(this.SettingsChangedEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// This has an event-handler signature so it can be subscribed directly. It raises the same
        /// DisconnectEvent as the button's disconnect branch.
        /// </summary>
        public void DisConnectToMaster(object sender, System.EventArgs e)
        {
            EventTrigger.TriggerEvent(this.DisconnectEvent, null, EventArgs.Empty);
        }

        public string TitleInfo
        {
            set
            {
                this.slaveTitleLabel.Text = value;
            }
        }

        public string MasterIP
        {
            get
            {
                return this.masterIP.Text;
            }
            set
            {
                this.masterIP.Text = value;
            }
        }

        public string CurSlaveIPAndPort
        {
            set
            {
                this.curSlaveIPAndPort.Text = value;
            }
        }

        public int CurSlaveID
        {
            get
            {
                // The designer mask admits an optional minus sign and one digit from 2 to 5, so
                // "-3" gives -3. Text that is not a number makes Convert.ToInt16 throw.
                return Convert.ToInt16(this.curSlaveID.Text);
            }
            set
            {
                this.curSlaveID.Text = value.ToString();
            }
        }

        public int CurSlaveConnStatus
        {
            set
            {
                // 0 shows the not-connected text; every other value shows connected,
                // ConnectedAgain included.
                if(value == 0)
                {
                    this.curSlaveConnStatus.Text = UITools.GTR("未连接");
                }
                else
                {
                    this.curSlaveConnStatus.Text = UITools.GTR("已连接");
                }
            }
        }

        #endregion
    }
}
