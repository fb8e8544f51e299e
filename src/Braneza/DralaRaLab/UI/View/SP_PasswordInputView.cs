/*
 * Modal dialog that asks for the functional-safety password, limited by a regex mask to at most
 * six digits and shown as asterisks. The button click, or Enter in the box, parses the text and
 * asks the safe-parameter settings manager to check it while a waiting form is shown. On a zero
 * return the dialog closes with DialogResult.OK; otherwise the label switches to an error message
 * and the dialog stays open for another try.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class SP_PasswordInputView : XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.ComponentModel.IContainer components = null;

        public SP_PasswordInputView()
        {
            InitializeComponent();
            TextEditInit();
        }

        private void TextEditInit()
        {
            this.textEdit1.Properties.Mask.EditMask = "[0-9]{0,6}";
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit1.Properties.MaxLength = 6;
            this.textEdit1.Properties.PasswordChar = '*';
            // Enter runs the same check as the button; the click handler reads neither argument,
            // so passing nulls is harmless.
            this.textEdit1.KeyDown +=delegate (object sender, KeyEventArgs arg) {
                if (arg.KeyCode == Keys.Return)
                {
                    simpleButton1_Click(null, null);
                }
            };
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Empty input returns without changing the label, so no error message appears.
            if (string.IsNullOrEmpty(this.textEdit1.Text)) return;
            uint password;
            // Six digits at most always fit a uint, e.g. "999999" parses to 999999.
            if (uint.TryParse(this.textEdit1.Text, out password))
            {
                FormsManage.CreateWaitingForm(DTOTools.GTR("验证功能安全密码"), DTOTools.GTR("正在验证功能安全密码中, 请稍后"));

                // The password is passed by ref; this code treats a return of 0 as a match and any
                // other value as a wrong password.
                int ret = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MCheckSafeParaPassword(ref password);
                // The waiting form is closed before the result is examined, so it is gone on both
                // outcomes.
                FormsManage.CloseWaitingForm();
                if (ret == 0)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    return;
                }
            }
            // Reached both when parsing fails and when the check returns non-zero.
            this.labelControl1.Text = DTOTools.GTR("密码错误, 请再次输入");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControl1
            //
            this.labelControl1.Location = new System.Drawing.Point(22, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(108, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("请输入安全认证密码");
            //
            // simpleButton1
            //
            this.simpleButton1.Location = new System.Drawing.Point(108, 113);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = UITools.GTR("确认");
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            //
            // textEdit1
            //
            this.textEdit1.Location = new System.Drawing.Point(22, 49);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(152, 20);
            this.textEdit1.TabIndex = 2;
            //
            // SP_PasswordInputView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 168);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.labelControl1);
            this.IconOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.编辑模式;
            this.Name = "SP_PasswordInputView";
            this.Text = UITools.GTR("输入密码");
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
