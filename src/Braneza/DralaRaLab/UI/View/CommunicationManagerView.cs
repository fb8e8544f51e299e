/*
 * Hosts two sub-views, one for server settings and one for client settings, and shows whichever
 * matches the selected radio button inside panelShow. The constructor builds a
 * CommunicationManagerPresenter through an MVVMContext and wires its handlers. It then raises
 * OnViewLoadEvent and clicks the radio that SelectTypeInfo reports. A user's radio click switches
 * mode only if the controller passes CheckPermission and, when the presenter reports live
 * connections, the user confirms; otherwise the radio is put back to the mode held in
 * IsSeverSelect. Port, address and focused-row members forward to the sub-view that applies.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CommunicationManagerView : XtraUserControl, ICommunicationManagerView
    {
        /// <summary>
        /// Both sub-views are created once and swapped in and out of panelShow; Controls.Clear does
        /// not dispose them, so they are disposed explicitly in the Disposed handler.
        /// </summary>
        private readonly CommMgrServerView _serverView = new CommMgrServerView {Dock = DockStyle.Fill};

        private readonly CommMgrClientView _clientView = new CommMgrClientView {Dock = DockStyle.Fill};

        private MVVMContext _mvvmContext;

        /// <summary>
        /// Order matters: the MVVM context must exist before DoDataBind fetches the presenter, and
        /// OnViewLoadEvent must be subscribed before LoadCommunicationState raises it. IsLoadFocus
        /// is set just before that first load, so the programmatic radio click it triggers only
        /// syncs the panel and does not ask to switch modes.
        /// </summary>
        public CommunicationManagerView(DocumentInfo param)
        {
            // Tag must hold a Controller; a non-null Tag of another type makes this cast throw.
            Controller = (Controller) param.Tag;
            InitializeComponent();

            InitMvvmContext();

            DoDataBind();

            InitView(param);

            DoAfterDisposed();

            IsLoadFocus = true;

            LoadCommunicationState();
        }


        #region Properties

        public IPresenter<IView> Presenter { get; private set; }

        private CommunicationManagerPresenter _presenter;
        public Controller Controller { set; get; }

        public event EventHandler OnViewLoadEvent;

        #endregion

        #region Public Funcs

        public void InitMvvmContext()
        {
            // The context constructs the presenter itself, passing this view as the constructor
            // argument.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(CommunicationManagerPresenter)
            };
        }

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<CommunicationManagerPresenter>();
            Presenter = _presenter;

            OnViewLoadEvent += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
            radioServer.CheckedChanged += _presenter.OnChangeShowView;

            // 子界面事件绑定及权限控制
            _serverView.BindEvent(_presenter);
            _clientView.BindEvent(_presenter);
            // GetListControl runs before the AddRange calls so that each sub-view's
            // ListControlItem is already filled when it is copied into this view's list.
            _serverView.GetListControl();
            _clientView.GetListControl();
            ListControlItem.AddRange(_serverView.ListControlItem);
            ListControlItem.AddRange(_clientView.ListControlItem);
        }

        /// <summary>
        /// Every collected item is refreshed against the given controller. Refresh types 4 and 8
        /// also re-run LoadCommunicationState, which raises OnViewLoadEvent again and re-clicks the
        /// radio for the current SelectTypeInfo.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            foreach (var item in ListControlItem)
            {
                item.RefreshShow(controller, false);
            }

            if (refreshType == 4u || refreshType == 8u)
            {
                LoadCommunicationState();
            }
        }

        #endregion

        #region Private Funcs

        public void DoAfterDisposed()
        {
            HandleDestroyed += (sender, e) =>
            {
            };

            // The sub-view not currently in panelShow is not a child control, so it would not be
            // disposed along with this control. Errors during disposal are logged rather than
            // thrown.
            Disposed += (sender, args) =>
            {
                try
                {
                    // 释放容器控件
                    _serverView.Dispose();
                    _clientView.Dispose();

                    // 释放数据绑定
                    _mvvmContext.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception exception)
                {
                    Logger.LogException(exception);
                }
            };
        }

        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
        }

        public void InitControls()
        {
            // Both sub-views receive the presenter's same table before their own InitControls
            // runs.
            _serverView.BindDt(_presenter.Dt);
            _clientView.BindDt(_presenter.Dt);
            _serverView.InitControls();
            _clientView.InitControls();
        }

        /// <summary>
        /// This method, SetFocusRowIndex and FocusDataRow route to the sub-view matching
        /// radioServer.Checked, not to whichever sub-view is in panelShow.
        /// </summary>
        public void SetLoseFocus()
        {
            if (IsServerViewSelected) _serverView.SetLoseFocus();
            else _clientView.SetLoseFocus();
        }

        public void SetFocusRowIndex(int index)
        {
            if (IsServerViewSelected) _serverView.SetFocusRow(index);
            else _clientView.SetFocusRow(index);
        }

        /// <summary>
        /// The getter reads only radioServer.Checked. The setter empties panelShow, docks the
        /// chosen sub-view into it, then sets radioServer.Checked; setting false unchecks the
        /// server radio without itself checking the client radio.
        /// </summary>
        public bool IsServerViewSelected
        {
            get { return radioServer.Checked; }
            set
            {
                panelShow.Controls.Clear();
                if (value)
                {
                    panelShow.Controls.Add(_serverView);
                    _serverView.Dock = DockStyle.Fill;
                }
                else
                {
                    panelShow.Controls.Add(_clientView);
                    _clientView.Dock = DockStyle.Fill;
                }

                radioServer.Checked = value;
            }
        }

        /// <summary>
        /// The mode last committed, kept apart from the radio state. The click handlers use it to
        /// ignore a click on the current mode, and SetSelect uses it to put the radio back after a
        /// refused or cancelled switch.
        /// </summary>
        public bool IsSeverSelect { get; set; }

        /// <summary>
        /// These forward to the sub-views: ServerPort to the server view, and the remote address
        /// and both client-side ports to the client view.
        /// </summary>
        public int ServerPort
        {
            get { return _serverView.ServerPort; }
            set { _serverView.ServerPort = value; }
        }

        public string RemoteServerIp
        {
            get { return _clientView.RemoteServerIp; }
            set { _clientView.RemoteServerIp = value; }
        }

        public int RemoteServerPort
        {
            get { return _clientView.RemoteServerPort; }
            set { _clientView.RemoteServerPort = value; }
        }

        public int ClientPort
        {
            get { return _clientView.ClientPort; }
            set { _clientView.ClientPort = value; }
        }

        public DataRow FocusDataRow => IsServerViewSelected ? _serverView.FocusDataRow : _clientView.FocusDataRow;

        #endregion

        /// <summary>
        /// True from construction until the first radio click, which SetStatus treats as a
        /// load-time sync rather than a user request.
        /// </summary>
        private bool IsLoadFocus { get; set; }
        public readonly System.Collections.Generic.List<ControlItemShowStrategy> ListControlItem = new System.Collections.Generic.List<ControlItemShowStrategy>();

        private void CommunicationManagerView_Load(object sender, EventArgs e)
        {
            
        }

        public void LoadCommunicationState()
        {
            // The handlers run first, so SelectTypeInfo is read after anything they set. A value
            // of 0 commits client mode and clicks the client radio, 1 commits server mode and
            // clicks the server radio, and any other value changes nothing here.
            EventTrigger.TriggerEvent(OnViewLoadEvent, null, null);

            if (SelectTypeInfo == 0)
            {
                IsSeverSelect = false;
                radioClient.PerformClick();
            }

            if (SelectTypeInfo == 1)
            {
                IsSeverSelect = true;
                radioServer.PerformClick();
            }
        }

        private void CommunicationManagerView_ClientSizeChanged(object sender, EventArgs e)
        {
            
        }

        private void radioClient_Click(object sender, EventArgs e)
        {
            // The first click after construction only syncs the panel. Later clicks act only when
            // this radio has focus, so a PerformClick from a later LoadCommunicationState does
            // nothing in this handler.
            if (IsLoadFocus)
            {
                SetStatus();
            }
            else if (radioClient.Focused)
            {
                if(!IsSeverSelect) return;
                if(!CheckPermission()) return;

                // If the user declines, the radio is restored to the committed mode and nothing is
                // opened.
                if (!IsChangeMode(UITools.GTR("请确认是否切换至客户端模式，若确认切换，将关闭服务器，且当前服务器模式下的所有连接将被断开")))
                {
                    SetSelect();
                    return;
                }

                radioClient.Focus();
                // The panel is swapped and client mode recorded only after the presenter opens the
                // client.
                _presenter.OpenClient();
                IsServerViewSelected = radioServer.Checked;
                IsSeverSelect = false;
            }
        }

        private void radioServer_Click(object sender, EventArgs e)
        {
            if (IsLoadFocus)
            {
                SetStatus();
            }
            else if (radioServer.Focused)
            {
                // A click on the already-committed server mode is ignored. A click without focus
                // goes to the else branch, which restores the radio to the committed mode.
                if (IsSeverSelect) return;
                if (!CheckPermission()) return;

                if (!IsChangeMode(UITools.GTR("请确认是否切换至服务器模式，若确认切换，当前客户端模式下的所有连接将被断开")))
                {
                    SetSelect();
                    return;
                }

                radioServer.Focus();
                _presenter.OpenServer();
                IsServerViewSelected = radioServer.Checked;
                IsSeverSelect = true;
            }
            else
            {
                SetSelect();
            }
        }

        private bool IsChangeMode(string msg)
        {
            // The confirmation appears only when the presenter reports connections; with none, or
            // when the user answers Yes, the switch goes ahead.
            if (_presenter.HaveConnectedNet())
            {
                if (DialogResult.No ==
                    XtraMessageBox.Show(msg, UITools.GTR("提示"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, which logs a translated message
        /// and restores the radio. They fail on: controller not connected, RunMode of 2, user
        /// authority below USER_MANAGE, or a nonzero control authority.
        /// </summary>
        private bool CheckPermission()
        {
            if (!Controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("控制器未连接情况下，无法进行切换");
                SetSelect();
                return false;
            }
            if (Controller.RunMode() == 2)
            {
                Logger.PrintTranslatedMessage("自动模式下，无法进行切换");
                SetSelect();
                return false;
            }
            if (Controller.UserAuthority.Authority < MelraLia.M_EUSER_MODE.USER_MANAGE)
            {
                Logger.PrintTranslatedMessage("当前用户权限下，无法进行切换");
                SetSelect();
                return false;
            }
            if ((uint)Controller.CtrlAuthority.Authority != 0)
            {
                Logger.PrintTranslatedMessage("当前控制权下，无法进行切换");
                SetSelect();
                return false;
            }
            return true;
        }

        private void SetSelect()
        {
            if (IsSeverSelect)
            {
                radioServer.Checked = true;
            }
            else
            {
                radioClient.Checked = true;
            }
        }

        private void SetStatus()
        {
            IsLoadFocus = false;
            IsServerViewSelected = radioServer.Checked;
        }

        /// <summary>
        /// The getter returns 1 for server, 0 for client, and 1 when neither radio is checked. The
        /// setter handles only 0 and 1, swapping the panel before checking the radio; any other
        /// value is ignored.
        /// </summary>
        public int SelectTypeInfo
        {
            get
            {
                if (radioServer.Checked) return 1;
                if (radioClient.Checked) return 0;
                return 1;
            }
            set
            {
                if (value == 0)
                {
                    IsServerViewSelected = false;
                    radioClient.Checked = true;
                }

                if (value == 1)
                {
                    IsServerViewSelected = true;
                    radioServer.Checked = true;
                }
            }
        }

        public int CurrentServerPort { get; set; }
    }
}
