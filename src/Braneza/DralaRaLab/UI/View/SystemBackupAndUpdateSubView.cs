/*
 * Builds a panel of seven buttons, each with a description label beside it, for backing up and
 * loading the controller configuration, updating the system, restoring factory settings,
 * formatting the storage card and loading point files; the downgrade row is hidden. After
 * construction the caller hands over a Controller through GetController and then calls
 * GetListControl, which registers one ControlItemShowStrategy per button with the user mode that
 * button needs. BindData then routes each button's Click to the matching presenter handler. The
 * view does none of the work itself; every action runs in those handlers.
 */
using DevExpress.XtraTreeList;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class SystemBackupAndUpdateSubView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Each button is 150 by 40 with a 5 px margin, so rows sit 50 px apart (y = 5, 55, 105 and
        /// so on). The labels start at x = 165, which is the 150 button width plus its 5 px right
        /// margin, plus the label's own 5 px left margin, plus the panel's 5 px padding.
        /// </summary>
        public InoSimpleButton btnBackupConfigFile;
        public InoSimpleButton btnLoadConfigFile;
        public InoSimpleButton btnSystemUpdate;
        public InoSimpleButton btnRestore;
        public InoSimpleButton btnSdCardReform;
        /// <summary>
        /// The labels are private because only InitializeComponent places them; no other member of
        /// this class touches them afterwards.
        /// </summary>
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl6;
        public InoSimpleButton btnLoadPtsFile;
        public InoSimpleButton btnSystemDegrade;
        private InoLabelControl labelControl7;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        private System.ComponentModel.IContainer components = null;

        public SystemBackupAndUpdateSubView()
        {
            // The appearance calls need the buttons that InitializeComponent creates, so they have
            // to come after it.
            InitializeComponent();

            SetSimpleButtonAppearance(btnBackupConfigFile);
            SetSimpleButtonAppearance(btnLoadConfigFile);
            SetSimpleButtonAppearance(btnSystemUpdate);
            // The hidden downgrade button is styled as well, so it matches the other buttons if it
            // is ever made visible.
            SetSimpleButtonAppearance(btnSystemDegrade);
            SetSimpleButtonAppearance(btnRestore);
            SetSimpleButtonAppearance(btnSdCardReform);
            SetSimpleButtonAppearance(btnLoadPtsFile);

        }

        /// <summary>
        /// 控制器获取
        /// </summary>
        /// <param name="Control"></param>
        public void GetController(Controller Control)
        {
            // Only the reference is stored, the same as setting the Controller property.
            // Reassigning it later does not change the controller already passed to strategies
            // that GetListControl built earlier.
            Controller = Control;
        }

        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 事件管理事项
        /// </summary>
        public ControlItemShowStrategy ControlItemShowStrategyObj { get; set; }

        /// <summary>
        /// 控件管理集合
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        public void GetListControl()
        {
            // Each entry ties one button to the controller held at call time, so call
            // GetController first; a null Controller here is stored as is. Calling this twice adds
            // every button a second time, since the list is never cleared. The user level differs:
            // backup, config load, point file load and downgrade take maintenance mode, while
            // upgrade, factory restore and card format take administrator mode.
            ListControlItem.Add(new ControlItemShowStrategy(btnBackupConfigFile, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_EDIT, CtrlAuthority = true, Debugging = false, RepeatMode = false });
            // Across all seven entries only UserMode varies: every entry uses Type.Enble, with
            // CtrlAuthority true and Debugging and RepeatMode false.
            ListControlItem.Add(new ControlItemShowStrategy(btnLoadConfigFile, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_EDIT, CtrlAuthority = true, Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(btnSystemUpdate, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE, CtrlAuthority = true, Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(btnRestore, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE, CtrlAuthority = true, Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(btnSdCardReform, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE, CtrlAuthority = true, Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(btnLoadPtsFile, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_EDIT, CtrlAuthority = true, Debugging = false, RepeatMode = false });
            // The downgrade button still gets an enable rule even though InitializeComponent hides
            // it; whether it shows again depends on code outside this class.
            ListControlItem.Add(new ControlItemShowStrategy(btnSystemDegrade, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_EDIT, CtrlAuthority = true, Debugging = false, RepeatMode = false });

        }

        /// <summary>
        /// Applied to every button after InitializeComponent, so these colours override whatever
        /// the designer set. Focus is turned off so a button shows no focus rectangle after it is
        /// clicked.
        /// </summary>
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            // With the vertical gradient, BackColor is drawn at the top and BackColor2 at the
            // bottom. The normal face therefore runs from white (255,255,255) down to a light
            // grey-blue (228,234,240), with blue text (0,140,207).
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // Every pressed colour is darker than its normal counterpart; the text, for example,
            // drops from (0,140,207) to (0,100,150), so a click shows as a visibly darker face.
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            // The pressed colours take effect only with these Use flags set; without them the skin
            // colours are drawn.
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // With focus disallowed, clicking does not move keyboard focus onto these buttons, and
            // Tab navigation passes over them despite their TabIndex values.
            button.AllowFocus = false;
        }

        /// <summary>
        /// The presenter must not be null, because reading a handler from a null instance throws
        /// before any subscription is made.
        /// </summary>
        public void BindData(SystemBackupAndUpdatePresenter presenter)
        {
            // Handlers are added with +=, so each further call to BindData with the same presenter
            // makes one click run its handler once more.
            this.btnBackupConfigFile.Click += presenter.OnBackupConfigFileClick;
            this.btnLoadConfigFile.Click += presenter.OnLoadConfigFileClick;
            this.btnSystemUpdate.Click += presenter.OnSystemUpdateClick;
            this.btnSystemDegrade.Click += presenter.OnSystemDegradeClick;
            this.btnRestore.Click += presenter.OnRestoreClick;
            this.btnSdCardReform.Click += presenter.OnSdCardReform;
            this.btnLoadPtsFile.Click += presenter.OnLoadPtsFile;
        }

        /// <summary>
        /// Only the designer components container is disposed here; the controller and the strategy
        /// list are left to whoever owns them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, and only the base class
            // cleans up. The components container is disposed only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases, so the child controls added to Controls are
            // released through the control hierarchy.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table is given 8 rows but only rows 0 to 6 hold controls, the seventh of them
        /// hidden. Each button sits in column 0 with its description label in column 1 of the same
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBackupConfigFile = new InoSimpleButton();
            this.btnLoadConfigFile = new InoSimpleButton();
            this.btnSystemUpdate = new InoSimpleButton();
            this.btnRestore = new InoSimpleButton();
            this.btnSdCardReform = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.labelControl6 = new InoLabelControl();
            this.btnLoadPtsFile = new InoSimpleButton();
            this.btnSystemDegrade = new InoSimpleButton();
            this.labelControl7 = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBackupConfigFile
            // 
            this.btnBackupConfigFile.AutoSize = true;
            this.btnBackupConfigFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBackupConfigFile.Location = new System.Drawing.Point(5, 5);
            this.btnBackupConfigFile.Margin = new System.Windows.Forms.Padding(5);
            this.btnBackupConfigFile.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnBackupConfigFile.Name = "btnBackupConfigFile";
            this.btnBackupConfigFile.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnBackupConfigFile.Size = new System.Drawing.Size(150, 40);
            this.btnBackupConfigFile.TabIndex = 0;
            this.btnBackupConfigFile.Text = UITools.GTR("配置文件备份");
            // 
            // btnLoadConfigFile
            // 
            this.btnLoadConfigFile.AutoSize = true;
            this.btnLoadConfigFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadConfigFile.Location = new System.Drawing.Point(5, 55);
            this.btnLoadConfigFile.Margin = new System.Windows.Forms.Padding(5);
            this.btnLoadConfigFile.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnLoadConfigFile.Name = "btnLoadConfigFile";
            this.btnLoadConfigFile.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnLoadConfigFile.Size = new System.Drawing.Size(150, 40);
            this.btnLoadConfigFile.TabIndex = 1;
            this.btnLoadConfigFile.Text = UITools.GTR("配置文件加载");
            // 
            // btnSystemUpdate
            // 
            this.btnSystemUpdate.AutoSize = true;
            this.btnSystemUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSystemUpdate.Location = new System.Drawing.Point(5, 105);
            this.btnSystemUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.btnSystemUpdate.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnSystemUpdate.Name = "btnSystemUpdate";
            this.btnSystemUpdate.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSystemUpdate.Size = new System.Drawing.Size(150, 40);
            this.btnSystemUpdate.TabIndex = 2;
            this.btnSystemUpdate.Text = UITools.GTR("系统升级");
            // 
            // btnRestore
            // 
            this.btnRestore.AutoSize = true;
            this.btnRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestore.Location = new System.Drawing.Point(5, 155);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(5);
            this.btnRestore.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnRestore.Size = new System.Drawing.Size(150, 40);
            this.btnRestore.TabIndex = 3;
            this.btnRestore.Text = UITools.GTR("恢复出厂设置");
            // 
            // btnSdCardReform
            // 
            this.btnSdCardReform.AutoSize = true;
            this.btnSdCardReform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSdCardReform.Location = new System.Drawing.Point(5, 205);
            this.btnSdCardReform.Margin = new System.Windows.Forms.Padding(5);
            this.btnSdCardReform.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnSdCardReform.Name = "btnSdCardReform";
            this.btnSdCardReform.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSdCardReform.Size = new System.Drawing.Size(150, 40);
            this.btnSdCardReform.TabIndex = 4;
            this.btnSdCardReform.Text = UITools.GTR("存储卡格式化");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(165, 18);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(132, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = UITools.GTR("备份配置文件到本地磁盘");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(165, 68);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(192, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = UITools.GTR("从本地磁盘将配置文件加载到控制器");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(165, 118);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(180, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = UITools.GTR("从本地磁盘选择文件进行系统升级");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(165, 168);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(156, 14);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = UITools.GTR("将控制器恢复到出厂时的设置");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(165, 218);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(264, 14);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = UITools.GTR("将存储卡进行格式化，会删除存储卡中的所有文件");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(165, 268);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(120, 14);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = UITools.GTR("将点文件加载至控制器");
            // 
            // btnLoadPtsFile
            // 
            this.btnLoadPtsFile.AutoSize = true;
            this.btnLoadPtsFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadPtsFile.Location = new System.Drawing.Point(5, 255);
            this.btnLoadPtsFile.Margin = new System.Windows.Forms.Padding(5);
            this.btnLoadPtsFile.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnLoadPtsFile.Name = "btnLoadPtsFile";
            this.btnLoadPtsFile.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnLoadPtsFile.Size = new System.Drawing.Size(150, 40);
            this.btnLoadPtsFile.TabIndex = 10;
            this.btnLoadPtsFile.Text = UITools.GTR("加载点文件");
            // 
            // btnSystemDegrade
            // 
            this.btnSystemDegrade.AutoSize = true;
            this.btnSystemDegrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSystemDegrade.Location = new System.Drawing.Point(5, 305);
            this.btnSystemDegrade.Margin = new System.Windows.Forms.Padding(5);
            this.btnSystemDegrade.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnSystemDegrade.Name = "btnSystemDegrade";
            this.btnSystemDegrade.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSystemDegrade.Size = new System.Drawing.Size(150, 40);
            this.btnSystemDegrade.TabIndex = 12;
            this.btnSystemDegrade.Text = UITools.GTR("系统降级（已隐藏）");
            this.btnSystemDegrade.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(165, 318);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(171, 14);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = UITools.GTR("将系统降级为S03.21（已隐藏）");
            this.labelControl7.Visible = false;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnBackupConfigFile, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 1, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.btnLoadConfigFile, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSystemDegrade, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSystemUpdate, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnRestore, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnLoadPtsFile, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSdCardReform, 0, 4);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 8;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(434, 350);
            this.inoTableLayoutPanel1.TabIndex = 14;
            // 
            // SystemBackupAndUpdateSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "SystemBackupAndUpdateSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(444, 360);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
