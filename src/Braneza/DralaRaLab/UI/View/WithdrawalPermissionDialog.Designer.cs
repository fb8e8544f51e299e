using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Data.Mask.Internal;
using DevExpress.XtraEditors.Mask;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 撤销权限
    /// </summary>
    public class WithdrawalPermissionDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 登录事件
        /// </summary>
        public EventHandler LoginEvent;
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        public EventHandler ViewLoadEvent;

        private InoSimpleButton btnLogin;
        private InoTextEdit editPassword;
        private InoLabelControl labelPassword;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="title">窗体标题</param>
        /// <param name="obj">工作站对象</param>
        public WithdrawalPermissionDialog(string title, object obj)        
        {
            InitializeComponent();
            this.Text = title;
            this.Controller = obj as  BLL.ControllerManager.Controller;
        }
       
        private void ViewParam(DTO.Core.DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
            Controller = param.Tag as  BLL.ControllerManager.Controller;
        }

        /// <summary>
        /// 工作站
        /// </summary>
        private  BLL.ControllerManager.Controller Controller { get; set; }
        /// <summary>
        /// 用户模式
        /// </summary>
        private MelraLia.M_EUSER_MODE UserMode
        {
            get
            {
                if (this.Text == UITools.GTR("厂家权限"))
                    return MelraLia.M_EUSER_MODE.USER_FACTORY;
                else if (this.Text == UITools.GTR("管理员权限"))
                    return MelraLia.M_EUSER_MODE.USER_MANAGE;
                return MelraLia.M_EUSER_MODE.USER_FACTORY;
            }
        }
        /// <summary>
        /// 密码
        /// </summary>
        private string PassWord
        {
            get
            {
                if (this.editPassword == null)
                    return "";
                else
                    return this.editPassword.Text;
            }
        }
        /// <summary>
        /// "登录"按钮点击时执行的代码
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {           
            WithdrawalPermission();
        }
        /// <summary>
        /// 密码文本框按下键盘式执行的代码
        /// </summary>
        private void editPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode== Keys.Return)
            {                
                  WithdrawalPermission();
            }
        }

        /// <summary>
        /// 撤销权限
        /// </summary>
        public void WithdrawalPermission()
        {
            bool IsClosed = Controller.UserAuthority.WithdrawalPermission(this.UserMode, this.PassWord);
            if (!IsClosed)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("密码错误，请再次输入"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.editPassword.Text = "";
                this.editPassword.Focus();
            }
            else
                this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WithdrawalPermissionDialog));
            this.btnLogin = new InoSimpleButton();
            this.editPassword = new InoTextEdit();
            this.labelPassword = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.editPassword.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLogin.AutoSize = true;
            this.btnLogin.Location = new System.Drawing.Point(141, 87);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(5);
            this.btnLogin.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(80, 25);
            this.btnLogin.TabIndex = 13;
            this.btnLogin.Text = UITools.GTR("登录");
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // editPassword
            // 
            this.editPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.editPassword, 2);
            this.editPassword.Location = new System.Drawing.Point(141, 37);
            this.editPassword.Margin = new System.Windows.Forms.Padding(5);
            this.editPassword.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPassword.Name = "editPassword";
            this.editPassword.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editPassword.Properties.MaskSettings.Set("allowBlankInput", true);
            this.editPassword.Properties.MaskSettings.Set("mask", "[0-9]{0,6}");
            this.editPassword.Properties.MaxLength = 6;
            this.editPassword.Properties.PasswordChar = '*';
            this.editPassword.Size = new System.Drawing.Size(100, 20);
            this.editPassword.TabIndex = 12;
            this.editPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editPassword_KeyDown);
            // 
            // labelPassword
            // 
            this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPassword.Location = new System.Drawing.Point(107, 40);
            this.labelPassword.Margin = new System.Windows.Forms.Padding(5);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(24, 14);
            this.labelPassword.TabIndex = 11;
            this.labelPassword.Text = UITools.GTR("密码");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.Controls.Add(this.labelPassword, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnLogin, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.editPassword, 2, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(348, 149);
            this.inoTableLayoutPanel1.TabIndex = 14;
            // 
            // WithdrawalPermissionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(348, 149);
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("WithdrawalPermissionDialog.IconOptions.Icon")));
            this.MinimumSize = new System.Drawing.Size(350, 180);
            this.Name = "WithdrawalPermissionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.editPassword.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
