/*
 * A settings page that shows three boolean appSettings entries from the executable's configuration
 * file as check boxes and writes them back. On Load both readers fill the boxes from the
 * ExitPallet, ExitAuthorityAsk and ConnectionLock keys. The two exit options are written only when
 * the Save button is clicked, while the connection lock is written as soon as its box is toggled.
 * Every write first passes Config_AuthorityCheck, which lets manage- and factory-level users
 * through and asks anyone else for a numeric password. Each write is followed by a re-read, so the
 * boxes show what the file now holds.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Configuration;

namespace Braneza.DralaRaLab.UI.View
{
    public class LocalSettingView : XtraUserControl
    {
        private LabelControl labelControl_Pallet;
        private LabelControl labelControl_Caption_ExitConfig;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AskAuthority;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Pallet;
        private LabelControl labelControl_AskAuthority;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ExitConfig_Save;
        /// <summary>
        /// labelControl1 and labelControl2 are the heading and the caption of the connection lock
        /// section.
        /// </summary>
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ConnectionLock;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before Load fires and the readers
        /// fill them.
        /// </summary>
        public LocalSettingView(DocumentInfo param)
        {
            this.InitializeComponent();
            this.InitView(param);
        }

        private void InitView(DocumentInfo param)
        {
            // These overwrite the Name that InitializeComponent assigned, so each instance takes
            // its Name and Text from the DocumentInfo.
            this.Name = param.Name;
            this.Text = param.Text;
            this.Load += LocalSettingView_Load;
        }

        private void LocalSettingView_Load(object sender, System.EventArgs e)
        {
            this.ReadExitConfig();
            this.ReadConnectionLockConfig();
        }

        private void ReadExitConfig()
        {
            // Convert.ToBoolean returns false for a missing key (null), so an absent setting shows
            // as unchecked. A value other than "True" or "False" throws a FormatException while
            // the view is loading. Read from the configuration file itself: Mono's RefreshSection keeps
            // the appSettings it cached, so a save just made would show as the old value.
            var settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
            bool bExit = System.Convert.ToBoolean(settings["ExitPallet"]?.Value);
            bool bExitAsk = System.Convert.ToBoolean(settings["ExitAuthorityAsk"]?.Value);

            this.checkEdit_Pallet.Checked = bExit;
            this.checkEdit_AskAuthority.Checked = bExitAsk;
        }

        private void ReadConnectionLockConfig()
        {
            // Parsed the same way as the exit settings, so a missing key reads as false.
            bool bConnectionLock = System.Convert.ToBoolean(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["ConnectionLock"]?.Value);

            // The handler is detached while Checked is set, so loading or reverting the box does
            // not fire checkEdit_ConnectionLock_CheckedChanged, which would ask for the password
            // and write again. On the first call from Load the handler is not yet attached, so
            // removing it does nothing. The line after the assignment is where it is first
            // attached.
            this.checkEdit_ConnectionLock.CheckedChanged -= checkEdit_ConnectionLock_CheckedChanged;
            this.checkEdit_ConnectionLock.Checked = bConnectionLock;
            this.checkEdit_ConnectionLock.CheckedChanged += checkEdit_ConnectionLock_CheckedChanged;
        }

        private void WriteExitConfig()
        {
            bool bExit = this.checkEdit_Pallet.Checked;
            bool bExitAsk = this.checkEdit_AskAuthority.Checked;

            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Each key is updated if present and added otherwise, so a file without the entry
            // gains it. bool.ToString yields "True" or "False", which ReadExitConfig parses back.
            if (config.AppSettings.Settings["ExitPallet"] != null)
                config.AppSettings.Settings["ExitPallet"].Value = bExit.ToString();
            else
                config.AppSettings.Settings.Add("ExitPallet", bExit.ToString());
            if (config.AppSettings.Settings["ExitAuthorityAsk"] != null)
                config.AppSettings.Settings["ExitAuthorityAsk"].Value = bExitAsk.ToString();
            else
                config.AppSettings.Settings.Add("ExitAuthorityAsk", bExitAsk.ToString());
            // Saving only rewrites the file; the read-back reads the file itself (see ReadExitConfig).
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            Logger.PrintMessage(DTOTools.GTR("设置软件退出配置成功, 重启后生效"));
        }

        private void WriteConnectionLockConfig()
        {
            bool bConnectionLock = this.checkEdit_ConnectionLock.Checked;

            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["ConnectionLock"] != null)
                config.AppSettings.Settings["ConnectionLock"].Value = bConnectionLock.ToString();
            else
                config.AppSettings.Settings.Add("ConnectionLock", bConnectionLock.ToString());
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            Logger.PrintMessage(DTOTools.GTR("设置连接锁定配置成功"));
        }

        /// <summary>
        /// If the check fails nothing is written, and the boxes keep their unsaved state until the
        /// next load.
        /// </summary>
        private void simpleButton_ExitConfig_Save_Click(object sender, EventArgs e)
        {
            if (!this.Config_AuthorityCheck())
                return;

            this.WriteExitConfig();
            this.ReadExitConfig();
        }

        /// <summary>
        /// 配置是否有权限更改
        /// </summary>
        private bool Config_AuthorityCheck()
        {
            //判断权限.
            if (BLL.ControllerManager.ControllerManager.GetActiveController().UserAuthority.Authority == M_EUSER_MODE.USER_MANAGE
                || BLL.ControllerManager.ControllerManager.GetActiveController().UserAuthority.Authority == M_EUSER_MODE.USER_FACTORY)
                return true;

            // Any other user must pass the password dialog; the using block disposes the form once
            // ShowDialog returns.
            using (InputCheck frmInput = new InputCheck())
            {
                frmInput.Caption = DTOTools.GTR("输入密码");
                frmInput.Info = DTOTools.GTR("请输入管理员权限以上密码以保存");
                frmInput.ErrText = DTOTools.GTR("密码错误, 请再次输入");
                frmInput.DelayTexts = new System.Collections.Generic.List<string>() { DTOTools.GTR("验证密码中"), DTOTools.GTR("正在验证密码中, 请稍后") };
                frmInput.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmInput.TextEditInit(edit =>
                {
                    // The regex mask and MaxLength together limit input to at most six digits,
                    // shown as asterisks.
                    edit.Properties.Mask.EditMask = "[0-9]{0,6}";
                    edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    edit.Properties.MaxLength = 6;
                    edit.Properties.PasswordChar = '*';
                });
                //验证管理员密码
                frmInput.CheckRule = str =>
                {
                    // Returns 0 when the input equals either accepted string and -1 otherwise.
                    int nRet = -1;
                    if (str == "<DEFAULT_PASSWORD>" || str == "<ADMIN_PASSWORD>")
                        nRet = 0;

                    return nRet;
                };
                var ret = frmInput.ShowDialog();
                // Only OK counts as authorised; cancelling or closing the dialog gives false.
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs on each toggle after Load has attached it. If authority is denied, re-reading the
        /// file puts the box back to its stored value without re-entering this handler. On success
        /// the new value is written and then re-read.
        /// </summary>
        private void checkEdit_ConnectionLock_CheckedChanged(object sender, EventArgs e)
        {
            if (!Config_AuthorityCheck())
            {
                this.ReadConnectionLockConfig();
                return;
            }

            this.WriteConnectionLockConfig();
            this.ReadConnectionLockConfig();
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Pallet = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Caption_ExitConfig = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Pallet = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_AskAuthority = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_AskAuthority = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_ExitConfig_Save = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_ConnectionLock = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pallet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AskAuthority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ConnectionLock.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Pallet
            // 
            this.labelControl_Pallet.Location = new System.Drawing.Point(95, 68);
            this.labelControl_Pallet.Name = "labelControl_Pallet";
            this.labelControl_Pallet.Size = new System.Drawing.Size(96, 14);
            this.labelControl_Pallet.TabIndex = 2;
            this.labelControl_Pallet.Text = UITools.GTR("退出时最小托盘化");
            // 
            // labelControl_Caption_ExitConfig
            // 
            this.labelControl_Caption_ExitConfig.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.labelControl_Caption_ExitConfig.Appearance.Options.UseFont = true;
            this.labelControl_Caption_ExitConfig.Location = new System.Drawing.Point(51, 35);
            this.labelControl_Caption_ExitConfig.Name = "labelControl_Caption_ExitConfig";
            this.labelControl_Caption_ExitConfig.Size = new System.Drawing.Size(84, 24);
            this.labelControl_Caption_ExitConfig.TabIndex = 2;
            this.labelControl_Caption_ExitConfig.Text = UITools.GTR("退出设置");
            // 
            // checkEdit_Pallet
            // 
            this.checkEdit_Pallet.Location = new System.Drawing.Point(594, 65);
            this.checkEdit_Pallet.Name = "checkEdit_Pallet";
            this.checkEdit_Pallet.Properties.Caption = UITools.GTR("");
            this.checkEdit_Pallet.Size = new System.Drawing.Size(20, 20);
            this.checkEdit_Pallet.TabIndex = 5;
            // 
            // labelControl_AskAuthority
            // 
            this.labelControl_AskAuthority.Location = new System.Drawing.Point(95, 96);
            this.labelControl_AskAuthority.Name = "labelControl_AskAuthority";
            this.labelControl_AskAuthority.Size = new System.Drawing.Size(214, 14);
            this.labelControl_AskAuthority.TabIndex = 4;
            this.labelControl_AskAuthority.Text = UITools.GTR("退出时询问权限或密码(管理员以上权限)");
            // 
            // checkEdit_AskAuthority
            // 
            this.checkEdit_AskAuthority.Location = new System.Drawing.Point(594, 93);
            this.checkEdit_AskAuthority.Name = "checkEdit_AskAuthority";
            this.checkEdit_AskAuthority.Properties.Caption = UITools.GTR("");
            this.checkEdit_AskAuthority.Size = new System.Drawing.Size(20, 20);
            this.checkEdit_AskAuthority.TabIndex = 6;
            // 
            // simpleButton_ExitConfig_Save
            // 
            this.simpleButton_ExitConfig_Save.Location = new System.Drawing.Point(539, 119);
            this.simpleButton_ExitConfig_Save.Name = "simpleButton_ExitConfig_Save";
            this.simpleButton_ExitConfig_Save.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_ExitConfig_Save.TabIndex = 7;
            this.simpleButton_ExitConfig_Save.Text = UITools.GTR("保存");
            this.simpleButton_ExitConfig_Save.Click += new System.EventHandler(this.simpleButton_ExitConfig_Save_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(51, 162);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 24);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = UITools.GTR("连接锁定");
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(95, 195);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(238, 14);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = UITools.GTR("断开连接时询问权限或密码(管理员以上权限)");
            // 
            // checkEdit_ConnectionLock
            // 
            this.checkEdit_ConnectionLock.Location = new System.Drawing.Point(594, 192);
            this.checkEdit_ConnectionLock.Name = "checkEdit_ConnectionLock";
            this.checkEdit_ConnectionLock.Properties.Caption = UITools.GTR("");
            this.checkEdit_ConnectionLock.Size = new System.Drawing.Size(20, 20);
            this.checkEdit_ConnectionLock.TabIndex = 10;
            // 
            // LocalSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEdit_ConnectionLock);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton_ExitConfig_Save);
            this.Controls.Add(this.labelControl_Pallet);
            this.Controls.Add(this.labelControl_Caption_ExitConfig);
            this.Controls.Add(this.labelControl_AskAuthority);
            this.Controls.Add(this.checkEdit_AskAuthority);
            this.Controls.Add(this.checkEdit_Pallet);
            this.Name = "LocalSettingView";
            this.Size = new System.Drawing.Size(1000, 322);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pallet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AskAuthority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ConnectionLock.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
