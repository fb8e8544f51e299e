/*
 * A login panel: the user picks a user mode from a combo filled from UserAuthority.UserDict, types
 * a password of up to six digits and logs in or out, or opens one of two sub-panels to change the
 * password or recover the old one. The constructor runs in a fixed order: build the controls,
 * create the MVVM context, resolve the UserLoginPresenter and hook its handlers to the public
 * delegate fields, copy the DocumentInfo values, then fill the combo. Button clicks and Enter
 * raise those delegates through EventTrigger with no data. Handlers read input back through the
 * string properties, and ShowOldPassword, UpdateUserLoginState and CloseFrame are public for
 * callers to use. The static RobotParamCommonData.IsOffineFactoryOn flag overrides mode selection,
 * button states and logout throughout.
 */
using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
	public partial class UserLoginView : XtraUserControl, Braneza.DralaRaLab.UI.Presenter.IUserLoginView, Braneza.DralaRaLab.UI.Presenter.IView
	{
		/// <summary>
		/// These are public delegate fields, not events, so any holder of the view can invoke or
		/// reassign them; DoDataBind adds the presenter's handlers to each of the six.
		/// </summary>
		public EventHandler ViewLoadEvent;

		public EventHandler ViewDestroyedEvent;

		public EventHandler LoginEvent;

		public EventHandler LogoutEvent;

		public EventHandler ModifyPasswordEvent;

		public EventHandler FindOldPasswordEvent;

		/// <summary>
		/// Owns the presenter instance; it is disposed by the handler that DoAfterDisposed
		/// registers on Disposed.
		/// </summary>
		private MVVMContext _mvvmContext;

		private UserLoginPresenter _presenter;

		/// <summary>
		/// This check box and checkEditFindOldPwd act as a pair of exclusive toggles, each opening
		/// its own sub-panel.
		/// </summary>
		private InoCheckEdit checkEditPwModify;

		private PanelControl pwModifyPanel;

		private InoSimpleButton btnConfirmModify;

		private InoTextEdit editConfirm;

		private InoTextEdit editNewPw;

		private InoTextEdit editOldPw;

		private InoLabelControl labelConfirmOldPwd;

		private InoLabelControl labelNewPwd;

		private InoLabelControl labelOldPwdInModifyPwd;

		private InoLabelControl labelTipsInModifyPwd;

		private InoSimpleButton btnLogout;

		private InoSimpleButton btnLogin;

		private InoTextEdit editPassword;

		private InoLabelControl labelPassword;

		private InoLabelControl labelUserType;

		private InoComboBoxEdit comboUserType;

		private InoSimpleButton btnFindOldPassword;

		private InoLabelControl labelBackupPwd;

		private InoLabelControl labelShowOldPassword;

		private InoTextEdit editBackupPassword;

		private InoLabelControl labelTitleModeifyPwd;

		private InoLabelControl labelTitleFindOldPwd;

		private PanelControl pwdFindPanel;

		private InoLabelControl labelTipsInFindPwd;

		private InoLabelControl labelTitleLogin;

		private PanelControl panelControl2;

		private InoCheckEdit checkEditFindOldPwd;

		private InoLabelControl labelOldPwdInFinPwd;

		private InoTableLayoutPanel inoTableLayoutPanel1;

		private InoTableLayoutPanel inoTableLayoutPanel2;

		private InoTableLayoutPanel inoTableLayoutPanel3;

		private InoTableLayoutPanel inoTableLayoutPanel4;

		private readonly Size _maxSize = new Size(435, 485);

		private readonly Size _minSize = new Size(435, 250);

		private IContainer components;

		/// <summary>
		/// Holds the same instance as _presenter, typed as the interface; it is set only in
		/// DoDataBind.
		/// </summary>
		public IPresenter<IView> Presenter { get; private set; }

		public Controller Controller { get; set; }

		public M_EUSER_MODE UserSelected
		{
			get
			{
				if (comboUserType == null)
				{
					// Reached only before InitializeComponent has created the combo.
					return M_EUSER_MODE.USER_CUSTOMER;
				}
				// Throws if the combo text is not a key of UserDict; InitControls fills the combo
				// only from those keys and disables free typing to keep this lookup valid.
				return UserAuthority.UserDict[comboUserType.Text];
			}
			set
			{
				// While factory offline mode is on, the requested value is ignored and the combo
				// is forced to the offline factory mode name.
				if (RobotParamCommonData.IsOffineFactoryOn)
				{
					comboUserType.Text = UserAuthority.UserNameDict[M_EUSER_MODE.USER_FACTORY];
				}
				else
				{
					comboUserType.Text = UserAuthority.UserNameDict[value];
				}
			}
		}

		public string UserMode
		{
			get
			{
				if (comboUserType == null)
				{
					return "";
				}
				return comboUserType.Text;
			}
			set
			{
				comboUserType.Text = value;
			}
		}

		public string PassWord
		{
			get
			{
				// The null checks in these getters return an empty string only before the controls
				// exist; the setters have no such check and throw then.
				if (editPassword == null)
				{
					return "";
				}
				return editPassword.Text;
			}
			set
			{
				editPassword.Text = value;
			}
		}

		public string OldPassWord
		{
			get
			{
				if (editOldPw == null)
				{
					return "";
				}
				return editOldPw.Text;
			}
			set
			{
				editOldPw.Text = value;
			}
		}

		public string NewPassWord
		{
			get
			{
				if (editNewPw == null)
				{
					return "";
				}
				return editNewPw.Text;
			}
			set
			{
				editNewPw.Text = value;
			}
		}

		/// <summary>
		/// Unlike the other password boxes, this editor has no digit mask, only the '*' password
		/// character.
		/// </summary>
		public string backupPassword
		{
			get
			{
				if (editBackupPassword == null)
				{
					return "";
				}
				return editBackupPassword.Text;
			}
			set
			{
				editBackupPassword.Text = value;
			}
		}

		public string ValidPassWord
		{
			get
			{
				if (editConfirm == null)
				{
					return "";
				}
				return editConfirm.Text;
			}
			set
			{
				editConfirm.Text = value;
			}
		}

		/// <summary>
		/// An explicit interface implementation that routes IView.Name to the control's own Name,
		/// which ViewParam sets from the DocumentInfo.
		/// </summary>
		string Braneza.DralaRaLab.UI.Presenter.IView.Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}

		public UserLoginView(DocumentInfo param)
		{
			InitializeComponent();
			InitMvvmContext();
			DoDataBind();
			ViewParam(param);
			// Must follow DoDataBind: selecting the first combo item here runs
			// comboUserType_EditValueChanged, which calls UpdateUserLoginState and needs
			// _presenter set to update the buttons.
			InitControls();
			RefreshUI();
			// Registers disposal of the MVVM context when the control is disposed.
			DoAfterDisposed();
		}

		private void ViewParam(DocumentInfo param)
		{
			base.Name = param.Name;
			base.Text = param.Text;
			// Controller stays null when param.Tag is not a Controller.
			Controller = (param.Tag as Controller);
		}

		public void InitMvvmContext()
		{
			_mvvmContext = new MVVMContext
			{
				ViewModelConstructorParameter = this,
				ViewModelType = typeof(UserLoginPresenter)
			};
		}

		public void DoDataBind()
		{
		    // The context builds the presenter with this view as its constructor argument, as set
		    // in InitMvvmContext, so InitMvvmContext must run first.
		    _presenter = _mvvmContext.GetViewModel<UserLoginPresenter>();
		    Presenter = _presenter;
		    ViewLoadEvent += _presenter.OnViewLoad;
		    ViewDestroyedEvent += _presenter.OnViewDestroyed;
		    LoginEvent += _presenter.OnLogin;
		    LogoutEvent += _presenter.OnLogout;
		    ModifyPasswordEvent += _presenter.OnModifyPassword;
		    FindOldPasswordEvent += _presenter.OnFindOldPassword;
		}

		public void RefreshUI()
		{
		}

		public void ComponentAlignCenterInWidth(Control widget)
		{
			// Centers horizontally; a widget wider than its parent is pinned to x 0. Example:
			// parent 435, widget 75 gives x 180.
			int num = (widget.Parent.Width - widget.Width) / 2;
			// Only X changes. Integer division drops an odd pixel, for example parent 436 and
			// widget 75 gives 361 / 2 = 180.
			widget.Location = new Point((num < 0) ? 0 : num, widget.Location.Y);
		}

		private void UserLoginView_HandleDestroyed(object sender, EventArgs e)
		{
			// Lets the presenter detach once the window handle is gone.
			EventTrigger.TriggerEvent(ViewDestroyedEvent, null, null);
		}

		public void ViewShowRefresh(object controller, uint refreshType)
		{
		}

		public void DoAfterDisposed()
		{
			this.Disposed += delegate
			{
				if (_mvvmContext != null)
				{
					_mvvmContext.Dispose();
				}
				// With the field cleared, a second run of the handler skips Dispose.
				_mvvmContext = null;
			};
		}

		private void InitControls()
		{
			// Items are added in the dictionary's enumeration order, so index 0 below is the first
			// key it yields.
			foreach (string key in UserAuthority.UserDict.Keys)
			{
				comboUserType.Properties.Items.Add(key);
			}
			// Selecting index 0 raises EditValueChanged, so the password box, check boxes and
			// button states are set before the view is shown.
			comboUserType.SelectedIndex = 0;
			// Typing is disabled so the text always stays a UserDict key; UserSelected,
			// UpdateUserLoginState and the KeyDown handler index UserDict by it.
			comboUserType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// Both sub-panels start hidden until one of the check boxes opens it.
			pwModifyPanel.Visible = false;
			pwdFindPanel.Visible = false;
		}

		public void UpdateUserLoginState()
		{
			// In factory offline mode the presenter is not consulted: login stays enabled, and
			// logout is enabled only while the combo shows the offline factory mode name.
			if (RobotParamCommonData.IsOffineFactoryOn)
			{
				if (comboUserType.Text == UserAuthority.UserNameDict[M_EUSER_MODE.USER_FACTORY])
				{
					btnLogin.Enabled = true;
					btnLogout.Enabled = true;
					return;
				}
				btnLogin.Enabled = true;
				btnLogout.Enabled = false;
				return;
			}
			else
			{
				// Without a presenter the buttons keep their current enabled state.
				if (_presenter == null)
				{
					return;
				}
				// Current built-in user mode with that same mode selected: neither login nor
				// logout is offered. Checked before the general match below, which would otherwise
				// enable logout for it.
				if (_presenter.CurUser == M_EUSER_MODE.USER_CUSTOMER && _presenter.CurUser == UserAuthority.UserDict[comboUserType.Text])
				{
					btnLogin.Enabled = false;
					btnLogout.Enabled = false;
					return;
				}
				if (_presenter.CurUser == UserAuthority.UserDict[comboUserType.Text])
				{
					btnLogin.Enabled = false;
					btnLogout.Enabled = true;
					return;
				}
				// Any other selected mode can only log in.
				btnLogin.Enabled = true;
				btnLogout.Enabled = false;
				return;
			}
		}

		private void UserLoginView_Load(object sender, EventArgs e)
		{
			((XtraForm)base.Parent).FormBorderStyle = FormBorderStyle.FixedSingle;
			EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
			// Both sub-panels are placed at the same spot; they are shown one at a time.
			pwdFindPanel.Location = pwModifyPanel.Location;
		}

		private void checkEditPwModify_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkEditPwModify.Checked)
			{
				// Unchecking the other box re-enters its handler; that handler then sees this box
				// checked and leaves both panels as set here.
				checkEditFindOldPwd.Checked = false;
				pwdFindPanel.Visible = false;
				pwModifyPanel.Visible = true;
				// Opening either sub-panel clears both panels' fields so no typed or recovered
				// password stays on screen.
				labelShowOldPassword.Text = "";
				editBackupPassword.Text = "";
				editOldPw.Text = "";
				editNewPw.Text = "";
				editConfirm.Text = "";
			}
			// Panels hide only when neither box is checked, so unchecking one as a side effect
			// never hides the other's panel.
			if (!checkEditPwModify.Checked && !checkEditFindOldPwd.Checked)
			{
				pwModifyPanel.Visible = false;
				pwdFindPanel.Visible = false;
			}
		}

		/// <summary>
		/// Mirrors checkEditPwModify_CheckStateChanged with the roles swapped; the same re-entry
		/// and field-clearing rules apply.
		/// </summary>
		private void checkEditFindOldPwd_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkEditFindOldPwd.Checked)
			{
				checkEditPwModify.Checked = false;
				pwModifyPanel.Visible = false;
				pwdFindPanel.Visible = true;
				editOldPw.Text = "";
				editNewPw.Text = "";
				editConfirm.Text = "";
				labelShowOldPassword.Text = "";
				editBackupPassword.Text = "";
			}
			if (!checkEditPwModify.Checked && !checkEditFindOldPwd.Checked)
			{
				pwModifyPanel.Visible = false;
				pwdFindPanel.Visible = false;
			}
		}

		private void comboUserType_EditValueChanged(object sender, EventArgs e)
		{
			// Any mode change clears the typed password and the recovered old password, so nothing
			// entered for one mode is carried over to another.
			editPassword.Text = "";
			if (RobotParamCommonData.IsOffineFactoryOn)
			{
				// In factory offline mode only password change is disabled; the find-old-password
				// check box keeps its state.
				checkEditPwModify.Enabled = false;
			}
			else
			{
				switch (UserAuthority.UserDict[comboUserType.Text])
				{
				// The built-in mode and the offline factory mode cannot change or recover a
				// password, so both sub-panels are unchecked and locked.
				case M_EUSER_MODE.USER_CUSTOMER:
					checkEditPwModify.Checked = false;
					checkEditPwModify.Enabled = false;
					checkEditFindOldPwd.Checked = false;
					checkEditFindOldPwd.Enabled = false;
					break;
				case M_EUSER_MODE.USER_FACTORY:
					checkEditPwModify.Checked = false;
					checkEditPwModify.Enabled = false;
					checkEditFindOldPwd.Checked = false;
					checkEditFindOldPwd.Enabled = false;
					break;
				default:
					checkEditPwModify.Enabled = true;
					checkEditFindOldPwd.Enabled = true;
					break;
				}
			}
			// These fields are cleared on every mode change, whether or not factory offline mode
			// is on.
			labelShowOldPassword.Text = "";
			editBackupPassword.Text = "";
			// Runs last, so the button states reflect the check boxes and combo text already set
			// above.
			UpdateUserLoginState();
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			// The delegate carries neither sender nor data, so handlers must take the mode and
			// password from the view's properties.
			EventTrigger.TriggerEvent(LoginEvent, null, null);
		}

		/// <summary>
		/// Does nothing when UIHelper.FindRobotParam returns no view.
		/// </summary>
		public void SetRobotLibButtonVisible(bool visible)
		{
			RobotParamView robotParamView = UIHelper.FindRobotParam();
			if (robotParamView != null)
			{
				robotParamView.SetRobotLibVisible(visible);
			}
		}

		private void btnLogout_Click(object sender, EventArgs e)
		{
			if (RobotParamCommonData.IsOffineFactoryOn)
			{
				// Logging out of factory offline mode turns that mode off and hides the robot
				// library button before the logout event goes to the presenter.
				RobotParamCommonData.IsOffineFactoryOn = false;
				SetRobotLibButtonVisible(false);
			}
			// The logout event is raised in both modes, after the offline flag has been cleared.
			EventTrigger.TriggerEvent(LogoutEvent, null, null);
		}

		private void btnConfirmModify_Click(object sender, EventArgs e)
		{
			EventTrigger.TriggerEvent(ModifyPasswordEvent, null, null);
		}

		public void CloseFrame()
		{
			// A null parent gives null here and nothing is closed; a parent that is not an
			// XtraForm makes the cast throw.
			XtraForm xtraForm = (XtraForm)base.Parent;
			if (xtraForm != null)
			{
				xtraForm.Close();
			}
		}

		private void editPassword_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter logs in only when the selected mode differs from the current user, matching
			// the disabled login button. Assumes _presenter is set; a null presenter throws here.
			if (e.KeyCode == Keys.Return && _presenter.CurUser != UserAuthority.UserDict[comboUserType.Text])
			{
				EventTrigger.TriggerEvent(LoginEvent, null, null);
			}
		}

		private void btnFindOldPassword_Click(object sender, EventArgs e)
		{
			EventTrigger.TriggerEvent(FindOldPasswordEvent, null, null);
		}

		/// <summary>
		/// The label lives in the find panel and is blanked whenever either sub-panel opens or the
		/// mode changes.
		/// </summary>
		public void ShowOldPassword(string oldPassword)
		{
			labelShowOldPassword.Text = oldPassword;
		}

		protected override void Dispose(bool disposing)
		{
			// The base call disposes child controls, and the Disposed handler from DoAfterDisposed
			// then releases the MVVM context.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds an outer auto-sizing table whose first three rows hold the login panel, the
		/// change-password panel and the find-password panel; UserLoginView_Load later moves the
		/// find panel onto the change panel's spot. The login, old, new and confirm password
		/// editors use a regular-expression mask of zero to six digits and show '*'. All visible
		/// captions pass through UITools.GTR.
		/// </summary>
		private void InitializeComponent()
		{
			this.inoTableLayoutPanel4 = new SyvaTia.Business.InoTableLayoutPanel();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
			this.btnLogout = new SyvaTia.Business.InoSimpleButton();
			this.labelTitleLogin = new SyvaTia.Business.InoLabelControl();
			this.comboUserType = new SyvaTia.Business.InoComboBoxEdit();
			this.labelPassword = new SyvaTia.Business.InoLabelControl();
			this.checkEditFindOldPwd = new SyvaTia.Business.InoCheckEdit();
			this.editPassword = new SyvaTia.Business.InoTextEdit();
			this.checkEditPwModify = new SyvaTia.Business.InoCheckEdit();
			this.labelUserType = new SyvaTia.Business.InoLabelControl();
			this.btnLogin = new SyvaTia.Business.InoSimpleButton();
			this.pwdFindPanel = new DevExpress.XtraEditors.PanelControl();
			this.inoTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
			this.labelOldPwdInFinPwd = new SyvaTia.Business.InoLabelControl();
			this.labelBackupPwd = new SyvaTia.Business.InoLabelControl();
			this.btnFindOldPassword = new SyvaTia.Business.InoSimpleButton();
			this.labelTipsInFindPwd = new SyvaTia.Business.InoLabelControl();
			this.labelShowOldPassword = new SyvaTia.Business.InoLabelControl();
			this.editBackupPassword = new SyvaTia.Business.InoTextEdit();
			this.labelTitleFindOldPwd = new SyvaTia.Business.InoLabelControl();
			this.pwModifyPanel = new DevExpress.XtraEditors.PanelControl();
			this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
			this.labelConfirmOldPwd = new SyvaTia.Business.InoLabelControl();
			this.labelNewPwd = new SyvaTia.Business.InoLabelControl();
			this.labelOldPwdInModifyPwd = new SyvaTia.Business.InoLabelControl();
			this.btnConfirmModify = new SyvaTia.Business.InoSimpleButton();
			this.labelTipsInModifyPwd = new SyvaTia.Business.InoLabelControl();
			this.editConfirm = new SyvaTia.Business.InoTextEdit();
			this.labelTitleModeifyPwd = new SyvaTia.Business.InoLabelControl();
			this.editNewPw = new SyvaTia.Business.InoTextEdit();
			this.editOldPw = new SyvaTia.Business.InoTextEdit();
			this.inoTableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.inoTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUserType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFindOldPwd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditPwModify.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pwdFindPanel)).BeginInit();
			this.pwdFindPanel.SuspendLayout();
			this.inoTableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editBackupPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pwModifyPanel)).BeginInit();
			this.pwModifyPanel.SuspendLayout();
			this.inoTableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editConfirm.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editNewPw.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editOldPw.Properties)).BeginInit();
			base.SuspendLayout();
			this.inoTableLayoutPanel4.AutoSize = true;
			this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.inoTableLayoutPanel4.ColumnCount = 2;
			this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel4.Controls.Add(this.panelControl2, 0, 0);
			this.inoTableLayoutPanel4.Controls.Add(this.pwdFindPanel, 0, 2);
			this.inoTableLayoutPanel4.Controls.Add(this.pwModifyPanel, 0, 1);
			this.inoTableLayoutPanel4.Location = new System.Drawing.Point(5, 5);
			this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
			this.inoTableLayoutPanel4.RowCount = 4;
			this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel4.Size = new System.Drawing.Size(381, 647);
			this.inoTableLayoutPanel4.TabIndex = 24;
			this.panelControl2.Controls.Add(this.inoTableLayoutPanel1);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl2.Location = new System.Drawing.Point(3, 3);
			this.panelControl2.MinimumSize = new System.Drawing.Size(375, 200);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Padding = new System.Windows.Forms.Padding(5);
			this.panelControl2.Size = new System.Drawing.Size(375, 200);
			this.panelControl2.TabIndex = 23;
			this.inoTableLayoutPanel1.AutoSize = true;
			this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.inoTableLayoutPanel1.ColumnCount = 8;
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel1.Controls.Add(this.btnLogout, 4, 7);
			this.inoTableLayoutPanel1.Controls.Add(this.labelTitleLogin, 1, 1);
			this.inoTableLayoutPanel1.Controls.Add(this.comboUserType, 3, 4);
			this.inoTableLayoutPanel1.Controls.Add(this.labelPassword, 1, 5);
			this.inoTableLayoutPanel1.Controls.Add(this.checkEditFindOldPwd, 5, 6);
			this.inoTableLayoutPanel1.Controls.Add(this.editPassword, 3, 5);
			this.inoTableLayoutPanel1.Controls.Add(this.checkEditPwModify, 5, 5);
			this.inoTableLayoutPanel1.Controls.Add(this.labelUserType, 1, 4);
			this.inoTableLayoutPanel1.Controls.Add(this.btnLogin, 2, 7);
			this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 7);
			this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
			this.inoTableLayoutPanel1.RowCount = 9;
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel1.Size = new System.Drawing.Size(361, 186);
			this.inoTableLayoutPanel1.TabIndex = 24;
			this.btnLogout.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnLogout.AutoSize = true;
			this.inoTableLayoutPanel1.SetColumnSpan(this.btnLogout, 2);
			this.btnLogout.Location = new System.Drawing.Point(174, 151);
			this.btnLogout.Margin = new System.Windows.Forms.Padding(5);
			this.btnLogout.MinimumSize = new System.Drawing.Size(75, 19);
			this.btnLogout.Name = "btnLogout";
			this.btnLogout.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.btnLogout.Size = new System.Drawing.Size(75, 22);
			this.btnLogout.TabIndex = 14;
			this.btnLogout.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("注销");
			this.btnLogout.Click += new System.EventHandler(btnLogout_Click);
			this.labelTitleLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelTitleLogin.Appearance.Font = new System.Drawing.Font("宋体", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitleLogin.Appearance.Options.UseFont = true;
			this.inoTableLayoutPanel1.SetColumnSpan(this.labelTitleLogin, 5);
			this.labelTitleLogin.Location = new System.Drawing.Point(140, 13);
			this.labelTitleLogin.Margin = new System.Windows.Forms.Padding(5);
			this.labelTitleLogin.Name = "labelTitleLogin";
			this.labelTitleLogin.Size = new System.Drawing.Size(40, 19);
			this.labelTitleLogin.TabIndex = 22;
			this.labelTitleLogin.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("登录");
			this.inoTableLayoutPanel1.SetColumnSpan(this.comboUserType, 2);
			this.comboUserType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboUserType.Location = new System.Drawing.Point(103, 62);
			this.comboUserType.Margin = new System.Windows.Forms.Padding(5);
			this.comboUserType.MinimumSize = new System.Drawing.Size(132, 20);
			this.comboUserType.Name = "comboUserType";
			this.comboUserType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboUserType.Size = new System.Drawing.Size(132, 20);
			this.comboUserType.TabIndex = 9;
			this.comboUserType.EditValueChanged += new System.EventHandler(this.comboUserType_EditValueChanged);
			this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoTableLayoutPanel1.SetColumnSpan(this.labelPassword, 2);
			this.labelPassword.Location = new System.Drawing.Point(45, 95);
			this.labelPassword.Margin = new System.Windows.Forms.Padding(5);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(24, 14);
			this.labelPassword.TabIndex = 11;
			this.labelPassword.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("密码");
			this.checkEditFindOldPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoTableLayoutPanel1.SetColumnSpan(this.checkEditFindOldPwd, 2);
			this.checkEditFindOldPwd.Location = new System.Drawing.Point(245, 122);
			this.checkEditFindOldPwd.Margin = new System.Windows.Forms.Padding(5);
			this.checkEditFindOldPwd.Name = "checkEditFindOldPwd";
			this.checkEditFindOldPwd.Properties.AutoWidth = true;
			this.checkEditFindOldPwd.Properties.Caption = Braneza.DralaRaLab.UI.View.UITools.GTR("找回密码");
			this.checkEditFindOldPwd.Size = new System.Drawing.Size(70, 19);
			this.checkEditFindOldPwd.TabIndex = 23;
			this.checkEditFindOldPwd.CheckStateChanged += new System.EventHandler(this.checkEditFindOldPwd_CheckStateChanged);
			this.inoTableLayoutPanel1.SetColumnSpan(this.editPassword, 2);
			this.editPassword.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editPassword.Location = new System.Drawing.Point(103, 92);
			this.editPassword.Margin = new System.Windows.Forms.Padding(5);
			this.editPassword.MinimumSize = new System.Drawing.Size(132, 20);
			this.editPassword.Name = "editPassword";
			this.editPassword.Properties.MaskSettings.Set("MaskManagerType", typeof(RegExpMaskManager));
			this.editPassword.Properties.MaskSettings.Set("allowBlankInput", true);
			this.editPassword.Properties.MaskSettings.Set("mask", "[0-9]{0,6}");
			this.editPassword.Properties.MaxLength = 6;
			this.editPassword.Properties.PasswordChar = '*';
			this.editPassword.Size = new System.Drawing.Size(132, 20);
			this.editPassword.TabIndex = 12;
			this.editPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editPassword_KeyDown);
			this.checkEditPwModify.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoTableLayoutPanel1.SetColumnSpan(this.checkEditPwModify, 2);
			this.checkEditPwModify.Location = new System.Drawing.Point(245, 92);
			this.checkEditPwModify.Margin = new System.Windows.Forms.Padding(5);
			this.checkEditPwModify.Name = "checkEditPwModify";
			this.checkEditPwModify.Properties.AutoWidth = true;
			this.checkEditPwModify.Properties.Caption = Braneza.DralaRaLab.UI.View.UITools.GTR("修改密码");
			this.checkEditPwModify.Size = new System.Drawing.Size(70, 19);
			this.checkEditPwModify.TabIndex = 16;
			this.checkEditPwModify.CheckStateChanged += new System.EventHandler(this.checkEditPwModify_CheckStateChanged);
			this.labelUserType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.inoTableLayoutPanel1.SetColumnSpan(this.labelUserType, 2);
			this.labelUserType.Location = new System.Drawing.Point(45, 65);
			this.labelUserType.Margin = new System.Windows.Forms.Padding(5);
			this.labelUserType.Name = "labelUserType";
			this.labelUserType.Size = new System.Drawing.Size(48, 14);
			this.labelUserType.TabIndex = 10;
			this.labelUserType.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("用户模式");
			this.btnLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnLogin.AutoSize = true;
			this.inoTableLayoutPanel1.SetColumnSpan(this.btnLogin, 2);
			this.btnLogin.Location = new System.Drawing.Point(65, 151);
			this.btnLogin.Margin = new System.Windows.Forms.Padding(5);
			this.btnLogin.MinimumSize = new System.Drawing.Size(75, 19);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.btnLogin.Size = new System.Drawing.Size(75, 22);
			this.btnLogin.TabIndex = 13;
			this.btnLogin.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("登录");
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			this.pwdFindPanel.Controls.Add(this.inoTableLayoutPanel3);
			this.pwdFindPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pwdFindPanel.Location = new System.Drawing.Point(3, 444);
			this.pwdFindPanel.MinimumSize = new System.Drawing.Size(375, 200);
			this.pwdFindPanel.Name = "pwdFindPanel";
			this.pwdFindPanel.Padding = new System.Windows.Forms.Padding(5);
			this.pwdFindPanel.Size = new System.Drawing.Size(375, 200);
			this.pwdFindPanel.TabIndex = 21;
			this.inoTableLayoutPanel3.AutoSize = true;
			this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.inoTableLayoutPanel3.ColumnCount = 4;
			this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel3.Controls.Add(this.labelOldPwdInFinPwd, 1, 4);
			this.inoTableLayoutPanel3.Controls.Add(this.labelBackupPwd, 1, 3);
			this.inoTableLayoutPanel3.Controls.Add(this.btnFindOldPassword, 1, 5);
			this.inoTableLayoutPanel3.Controls.Add(this.labelTipsInFindPwd, 1, 2);
			this.inoTableLayoutPanel3.Controls.Add(this.labelShowOldPassword, 2, 4);
			this.inoTableLayoutPanel3.Controls.Add(this.editBackupPassword, 2, 3);
			this.inoTableLayoutPanel3.Controls.Add(this.labelTitleFindOldPwd, 1, 1);
			this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 7);
			this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
			this.inoTableLayoutPanel3.RowCount = 7;
			this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel3.Size = new System.Drawing.Size(361, 186);
			this.inoTableLayoutPanel3.TabIndex = 24;
			this.labelOldPwdInFinPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelOldPwdInFinPwd.Location = new System.Drawing.Point(98, 121);
			this.labelOldPwdInFinPwd.Margin = new System.Windows.Forms.Padding(5);
			this.labelOldPwdInFinPwd.Name = "labelOldPwdInFinPwd";
			this.labelOldPwdInFinPwd.Size = new System.Drawing.Size(36, 14);
			this.labelOldPwdInFinPwd.TabIndex = 21;
			this.labelOldPwdInFinPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("旧密码");
			this.labelBackupPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelBackupPwd.Location = new System.Drawing.Point(98, 92);
			this.labelBackupPwd.Margin = new System.Windows.Forms.Padding(5);
			this.labelBackupPwd.Name = "labelBackupPwd";
			this.labelBackupPwd.Size = new System.Drawing.Size(48, 14);
			this.labelBackupPwd.TabIndex = 9;
			this.labelBackupPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("备用密码");
			this.btnFindOldPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnFindOldPassword.AutoSize = true;
			this.inoTableLayoutPanel3.SetColumnSpan(this.btnFindOldPassword, 2);
			this.btnFindOldPassword.Location = new System.Drawing.Point(142, 148);
			this.btnFindOldPassword.Margin = new System.Windows.Forms.Padding(5);
			this.btnFindOldPassword.MinimumSize = new System.Drawing.Size(75, 19);
			this.btnFindOldPassword.Name = "btnFindOldPassword";
			this.btnFindOldPassword.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.btnFindOldPassword.Size = new System.Drawing.Size(75, 22);
			this.btnFindOldPassword.TabIndex = 8;
			this.btnFindOldPassword.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("查询");
			this.btnFindOldPassword.Click += new System.EventHandler(this.btnFindOldPassword_Click);
			this.labelTipsInFindPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelTipsInFindPwd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.inoTableLayoutPanel3.SetColumnSpan(this.labelTipsInFindPwd, 2);
			this.labelTipsInFindPwd.Location = new System.Drawing.Point(108, 60);
			this.labelTipsInFindPwd.Margin = new System.Windows.Forms.Padding(15, 20, 15, 10);
			this.labelTipsInFindPwd.Name = "labelTipsInFindPwd";
			this.labelTipsInFindPwd.Size = new System.Drawing.Size(144, 14);
			this.labelTipsInFindPwd.TabIndex = 20;
			this.labelTipsInFindPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("请输入厂商提供的备用密码");
			this.labelShowOldPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelShowOldPassword.Appearance.BackColor = System.Drawing.Color.Silver;
			this.labelShowOldPassword.Appearance.Options.UseBackColor = true;
			this.labelShowOldPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelShowOldPassword.Location = new System.Drawing.Point(156, 119);
			this.labelShowOldPassword.Margin = new System.Windows.Forms.Padding(5);
			this.labelShowOldPassword.Name = "labelShowOldPassword";
			this.labelShowOldPassword.Size = new System.Drawing.Size(90, 19);
			this.labelShowOldPassword.TabIndex = 17;
			this.editBackupPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.editBackupPassword.Location = new System.Drawing.Point(156, 89);
			this.editBackupPassword.Margin = new System.Windows.Forms.Padding(5);
			this.editBackupPassword.MinimumSize = new System.Drawing.Size(70, 20);
			this.editBackupPassword.Name = "editBackupPassword";
			this.editBackupPassword.Properties.PasswordChar = '*';
			this.editBackupPassword.Size = new System.Drawing.Size(92, 20);
			this.editBackupPassword.TabIndex = 18;
			this.labelTitleFindOldPwd.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelTitleFindOldPwd.Appearance.Font = new System.Drawing.Font("宋体", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitleFindOldPwd.Appearance.Options.UseFont = true;
			this.inoTableLayoutPanel3.SetColumnSpan(this.labelTitleFindOldPwd, 2);
			this.labelTitleFindOldPwd.Location = new System.Drawing.Point(140, 16);
			this.labelTitleFindOldPwd.Margin = new System.Windows.Forms.Padding(5);
			this.labelTitleFindOldPwd.Name = "labelTitleFindOldPwd";
			this.labelTitleFindOldPwd.Size = new System.Drawing.Size(80, 19);
			this.labelTitleFindOldPwd.TabIndex = 20;
			this.labelTitleFindOldPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("找回密码");
			this.pwModifyPanel.AutoSize = true;
			this.pwModifyPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pwModifyPanel.Controls.Add(this.inoTableLayoutPanel2);
			this.pwModifyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pwModifyPanel.Location = new System.Drawing.Point(3, 209);
			this.pwModifyPanel.MinimumSize = new System.Drawing.Size(375, 200);
			this.pwModifyPanel.Name = "pwModifyPanel";
			this.pwModifyPanel.Padding = new System.Windows.Forms.Padding(5);
			this.pwModifyPanel.Size = new System.Drawing.Size(375, 229);
			this.pwModifyPanel.TabIndex = 15;
			this.inoTableLayoutPanel2.AutoSize = true;
			this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.inoTableLayoutPanel2.ColumnCount = 4;
			this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel2.Controls.Add(this.labelConfirmOldPwd, 1, 6);
			this.inoTableLayoutPanel2.Controls.Add(this.labelNewPwd, 1, 5);
			this.inoTableLayoutPanel2.Controls.Add(this.labelOldPwdInModifyPwd, 1, 4);
			this.inoTableLayoutPanel2.Controls.Add(this.btnConfirmModify, 1, 7);
			this.inoTableLayoutPanel2.Controls.Add(this.labelTipsInModifyPwd, 1, 3);
			this.inoTableLayoutPanel2.Controls.Add(this.editConfirm, 2, 6);
			this.inoTableLayoutPanel2.Controls.Add(this.labelTitleModeifyPwd, 1, 2);
			this.inoTableLayoutPanel2.Controls.Add(this.editNewPw, 2, 5);
			this.inoTableLayoutPanel2.Controls.Add(this.editOldPw, 2, 4);
			this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 7);
			this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
			this.inoTableLayoutPanel2.RowCount = 9;
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.inoTableLayoutPanel2.Size = new System.Drawing.Size(361, 215);
			this.inoTableLayoutPanel2.TabIndex = 24;
			this.labelConfirmOldPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelConfirmOldPwd.Location = new System.Drawing.Point(83, 161);
			this.labelConfirmOldPwd.Margin = new System.Windows.Forms.Padding(5);
			this.labelConfirmOldPwd.Name = "labelConfirmOldPwd";
			this.labelConfirmOldPwd.Size = new System.Drawing.Size(48, 14);
			this.labelConfirmOldPwd.TabIndex = 3;
			this.labelConfirmOldPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("确认密码");
			this.labelNewPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelNewPwd.Location = new System.Drawing.Point(83, 131);
			this.labelNewPwd.Margin = new System.Windows.Forms.Padding(5);
			this.labelNewPwd.Name = "labelNewPwd";
			this.labelNewPwd.Size = new System.Drawing.Size(36, 14);
			this.labelNewPwd.TabIndex = 2;
			this.labelNewPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("新密码");
			this.labelOldPwdInModifyPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelOldPwdInModifyPwd.Location = new System.Drawing.Point(83, 101);
			this.labelOldPwdInModifyPwd.Margin = new System.Windows.Forms.Padding(5);
			this.labelOldPwdInModifyPwd.Name = "labelOldPwdInModifyPwd";
			this.labelOldPwdInModifyPwd.Size = new System.Drawing.Size(36, 14);
			this.labelOldPwdInModifyPwd.TabIndex = 1;
			this.labelOldPwdInModifyPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("旧密码");
			this.btnConfirmModify.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnConfirmModify.AutoSize = true;
			this.inoTableLayoutPanel2.SetColumnSpan(this.btnConfirmModify, 2);
			this.btnConfirmModify.Location = new System.Drawing.Point(142, 188);
			this.btnConfirmModify.Margin = new System.Windows.Forms.Padding(5);
			this.btnConfirmModify.MinimumSize = new System.Drawing.Size(75, 19);
			this.btnConfirmModify.Name = "btnConfirmModify";
			this.btnConfirmModify.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.btnConfirmModify.Size = new System.Drawing.Size(75, 22);
			this.btnConfirmModify.TabIndex = 7;
			this.btnConfirmModify.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("确认修改");
			this.btnConfirmModify.Click += new System.EventHandler(this.btnConfirmModify_Click);
			this.labelTipsInModifyPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelTipsInModifyPwd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.inoTableLayoutPanel2.SetColumnSpan(this.labelTipsInModifyPwd, 2);
			this.labelTipsInModifyPwd.Location = new System.Drawing.Point(93, 69);
			this.labelTipsInModifyPwd.Margin = new System.Windows.Forms.Padding(15, 20, 15, 10);
			this.labelTipsInModifyPwd.Name = "labelTipsInModifyPwd";
			this.labelTipsInModifyPwd.Size = new System.Drawing.Size(174, 14);
			this.labelTipsInModifyPwd.TabIndex = 0;
			this.labelTipsInModifyPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("请输入6位数字密码");
			this.editConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.editConfirm.Location = new System.Drawing.Point(141, 158);
			this.editConfirm.Margin = new System.Windows.Forms.Padding(5);
			this.editConfirm.MinimumSize = new System.Drawing.Size(70, 20);
			this.editConfirm.Name = "editConfirm";
			this.editConfirm.Properties.MaskSettings.Set("MaskManagerType", typeof(RegExpMaskManager));
			this.editConfirm.Properties.MaskSettings.Set("allowBlankInput", true);
			this.editConfirm.Properties.MaskSettings.Set("mask", "[0-9]{0,6}");
			this.editConfirm.Properties.PasswordChar = '*';
			this.editConfirm.Size = new System.Drawing.Size(90, 20);
			this.editConfirm.TabIndex = 6;
			this.labelTitleModeifyPwd.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelTitleModeifyPwd.Appearance.Font = new System.Drawing.Font("宋体", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitleModeifyPwd.Appearance.Options.UseFont = true;
			this.inoTableLayoutPanel2.SetColumnSpan(this.labelTitleModeifyPwd, 2);
			this.labelTitleModeifyPwd.Location = new System.Drawing.Point(140, 25);
			this.labelTitleModeifyPwd.Margin = new System.Windows.Forms.Padding(5);
			this.labelTitleModeifyPwd.Name = "labelTitleModeifyPwd";
			this.labelTitleModeifyPwd.Size = new System.Drawing.Size(80, 19);
			this.labelTitleModeifyPwd.TabIndex = 19;
			this.labelTitleModeifyPwd.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("修改密码");
			this.editNewPw.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.editNewPw.Location = new System.Drawing.Point(141, 128);
			this.editNewPw.Margin = new System.Windows.Forms.Padding(5);
			this.editNewPw.MinimumSize = new System.Drawing.Size(70, 20);
			this.editNewPw.Name = "editNewPw";
			this.editNewPw.Properties.MaskSettings.Set("MaskManagerType", typeof(RegExpMaskManager));
			this.editNewPw.Properties.MaskSettings.Set("allowBlankInput", true);
			this.editNewPw.Properties.MaskSettings.Set("mask", "[0-9]{0,6}");
			this.editNewPw.Properties.PasswordChar = '*';
			this.editNewPw.Size = new System.Drawing.Size(90, 20);
			this.editNewPw.TabIndex = 5;
			this.editOldPw.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.editOldPw.Location = new System.Drawing.Point(141, 98);
			this.editOldPw.Margin = new System.Windows.Forms.Padding(5);
			this.editOldPw.MinimumSize = new System.Drawing.Size(70, 20);
			this.editOldPw.Name = "editOldPw";
			this.editOldPw.Properties.MaskSettings.Set("MaskManagerType", typeof(RegExpMaskManager));
			this.editOldPw.Properties.MaskSettings.Set("allowBlankInput", true);
			this.editOldPw.Properties.MaskSettings.Set("mask", "[0-9]{0,6}");
			this.editOldPw.Properties.PasswordChar = '*';
			this.editOldPw.Size = new System.Drawing.Size(90, 20);
			this.editOldPw.TabIndex = 4;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.inoTableLayoutPanel4);
			this.DoubleBuffered = true;
			base.Name = "UserLoginView";
			base.Padding = new System.Windows.Forms.Padding(5);
			base.Size = new System.Drawing.Size(391, 657);
			base.Load += new System.EventHandler(this.UserLoginView_Load);
			this.inoTableLayoutPanel4.ResumeLayout(false);
			this.inoTableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			this.inoTableLayoutPanel1.ResumeLayout(false);
			this.inoTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUserType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFindOldPwd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditPwModify.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pwdFindPanel)).EndInit();
			this.pwdFindPanel.ResumeLayout(false);
			this.pwdFindPanel.PerformLayout();
			this.inoTableLayoutPanel3.ResumeLayout(false);
			this.inoTableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.editBackupPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pwModifyPanel)).EndInit();
			this.pwModifyPanel.ResumeLayout(false);
			this.pwModifyPanel.PerformLayout();
			this.inoTableLayoutPanel2.ResumeLayout(false);
			this.inoTableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.editConfirm.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editNewPw.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editOldPw.Properties)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
