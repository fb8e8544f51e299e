/*
 * A password dialog that unlocks on a match with the AdminPassword application setting. The Enter
 * key in the password field and the login button both call Login. On a match, Login closes the
 * form with DialogResult OK. Otherwise it shows a message and leaves the form open for another
 * try. The cancel button closes the form with DialogResult Cancel.
 */
#region Imports
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyvaTia.Business;
#endregion
namespace Braneza.DralaRaLab.UI.View
{
    public class RobotParamUserLoginView : XtraForm
    {
        #region Fields
        /// <summary>
        /// Despite its name, this button cancels the dialog rather than logging anything out.
        /// </summary>
        private InoSimpleButton btnLogout;
        private InoSimpleButton btnLogin;
        private InoTextEdit editPassword;
        private InoLabelControl labelPassword;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private IContainer components = null;
        #endregion

        #region Construct
        public RobotParamUserLoginView()
        {
            InitializeComponent();
            InitUI();
        }

        private void InitUI()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Icon = Properties.Resources.Logo;
            this.Text = UITools.GTR("管理员登录");
        }
        #endregion

        #region Property

        public string PassWord
        {
            get
            {
                // Returns an empty string rather than null when the editor is absent, so the
                // comparison in Login never sees null.
                if (editPassword == null) return "";
                return editPassword.Text;
            }
            // Writes are dropped silently while the editor is absent, matching the getter's
            // empty-string fallback.
            set
            {
                if (editPassword != null) editPassword.Text = value;
            }
        }
        #endregion

        #region Event

        private void btnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void Login()
        {
            // The field's regex mask and MaxLength of 6 mean only up to six digits reach this
            // comparison; a blank entry gives an empty string and takes the error branch. The
            // password is the AdminPassword setting, so a missing setting refuses every entry.
            if (PassWord == System.Configuration.ConfigurationManager.AppSettings["AdminPassword"])
            {
                // Setting DialogResult before Close lets a caller using ShowDialog read OK as the
                // unlock signal.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                Presenter.CommFunClass.ShowDialogOK(UITools.GTR("密码有误，请重新输入"), MessageBoxIcon.Asterisk);
                // Focus goes back to the field so the user can retype without clicking.
                editPassword.Focus();
            }
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            // Cancel is reported explicitly so the caller treats this as not unlocked.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Enter runs the same check as the login button, so the button never needs to be clicked.
        /// </summary>
        private void editPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Login();
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer components are released only on explicit disposal, before the base form
        /// releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label and field sit in row 1 and the buttons in row 3, with a 10-pixel gap row
        /// between them. The outer percentage rows (58.82353 + 41.17647 = 100) and columns (30 +
        /// 70) absorb the spare space around that block.
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.editPassword = new InoTextEdit();
            this.labelPassword = new InoLabelControl();
            this.btnLogout = new InoSimpleButton();
            this.btnLogin = new InoSimpleButton();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.editPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.inoTableLayoutPanel1.Controls.Add(this.editPassword, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelPassword, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnLogout, 3, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnLogin, 2, 3);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new Point(20, 20);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 58.82353F));
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 41.17647F));
            this.inoTableLayoutPanel1.Size = new Size(335, 109);
            this.inoTableLayoutPanel1.TabIndex = 15;
            // 
            // editPassword
            // 
            this.editPassword.Anchor = AnchorStyles.Left;
            this.editPassword.Location = new Point(69, 24);
            this.editPassword.Margin = new Padding(5);
            this.editPassword.MinimumSize = new Size(70, 20);
            this.editPassword.Name = "editPassword";
            this.editPassword.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editPassword.Properties.MaskSettings.Set("allowBlankInput", true);
            this.editPassword.Properties.MaskSettings.Set("mask", "[0-9]{0,6}");
            this.editPassword.Properties.MaxLength = 6;
            this.editPassword.Properties.PasswordChar = '*';
            this.editPassword.Size = new Size(100, 20);
            this.editPassword.TabIndex = 12;
            this.editPassword.KeyDown += new KeyEventHandler(this.editPassword_KeyDown);
            // 
            // labelPassword
            // 
            this.labelPassword.Anchor = AnchorStyles.Right;
            this.labelPassword.Location = new Point(35, 27);
            this.labelPassword.Margin = new Padding(5);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(24, 14);
            this.labelPassword.TabIndex = 11;
            this.labelPassword.Text = UITools.GTR("密码");
            // 
            // btnLogout
            // 
            this.btnLogout.Anchor = AnchorStyles.Left;
            this.btnLogout.AutoSize = true;
            this.btnLogout.Location = new Point(179, 64);
            this.btnLogout.Margin = new Padding(5);
            this.btnLogout.MinimumSize = new Size(80, 25);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new Size(80, 25);
            this.btnLogout.TabIndex = 14;
            this.btnLogout.Text = UITools.GTR("取消");
            this.btnLogout.Click += new EventHandler(this.btnLogout_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = AnchorStyles.Left;
            this.btnLogin.AutoSize = true;
            this.btnLogin.Location = new Point(69, 64);
            this.btnLogin.Margin = new Padding(5);
            this.btnLogin.MinimumSize = new Size(80, 25);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(80, 25);
            this.btnLogin.TabIndex = 13;
            this.btnLogin.Text = UITools.GTR("登录");
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // RobotParamUserLoginView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(375, 149);
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "RobotParamUserLoginView";
            this.Padding = new Padding(20);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.editPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
