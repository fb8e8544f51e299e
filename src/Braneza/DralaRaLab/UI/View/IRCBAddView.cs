/*
 * Takes one model name from a text box and, on the confirm click, rejects it if it is empty or
 * already in the file that RobotFileHelper reads; otherwise it appends the name to that file. A
 * successful add shows a message, passes the name to the constructor's callback, then closes the
 * form.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// A dialog that adds a control cabinet model name to the shared list file, then reports the
    /// new name to the caller.
    /// </summary>
    public class IRCBAddView : XtraForm
    {
        /// <summary>
        /// Holds the caller's callback, which may be null; in that case a successful add only shows
        /// the message and closes the dialog.
        /// </summary>
        private System.Action<string> _updateIRCB = null;

        private InoLabelControl labelControl1;
        private InoSimpleButton btnConfirm;
        private InoTextEdit textEditIRCBName;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private IContainer components = null;

        public IRCBAddView(Action<string> updateIRCB)
        {
            // InitializeComponent must run first because initUI uses textEditIRCBName, which is
            // null until then.
            InitializeComponent();
            _updateIRCB = updateIRCB;
            initUI();
        }

        private void initUI()
        {
            this.Text = UITools.GTR("新增柜型");
            this.Icon = Resources.Logo;
            // The name is limited to 20 characters through UIHelper.
            UIHelper.LimitTextEditEnCharacters(textEditIRCBName, 20);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Trimming makes input of only spaces count as empty, and "  A1 " is checked and
            // stored as "A1".
            string userInputValue = textEditIRCBName.Text.Trim();
            if (string.IsNullOrEmpty(userInputValue))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("新增失败：控制柜型号不能为空！"), MessageBoxIcon.Information);
                return;
            }
            // If the read returns null, the duplicate check is skipped and the add still goes
            // ahead.
            var ircbModels = RobotFileHelper.ReadFileLineDatas(RobotParamCommonData.IRCBListFilePath);
            // The duplicate check is exact and case-sensitive, and it runs on the trimmed text.
            if (ircbModels != null && ircbModels.Contains(userInputValue))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("新增失败：此控制柜型号已经存在！"), MessageBoxIcon.Information);
                return;
            }
            // If the write fails, no message is shown and the dialog stays open.
            if (RobotFileHelper.AddIRCBNameToFile(userInputValue))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("新增成功"), MessageBoxIcon.Information);
                // The callback runs only after the file write succeeds.
                if (_updateIRCB != null)
                    _updateIRCB(userInputValue);
                // Close runs after the callback returns, so the caller gets the new name while the
                // dialog is still open.
                this.Close();
            }


        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.btnConfirm = new SyvaTia.Business.InoSimpleButton();
            this.textEditIRCBName = new SyvaTia.Business.InoTextEdit();
            this.evbevioTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIRCBName.Properties)).BeginInit();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = UITools.GTR("控制柜型号：");
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfirm.AutoSize = true;
            this.evbevioTableLayoutPanel1.SetColumnSpan(this.btnConfirm, 2);
            this.btnConfirm.Location = new System.Drawing.Point(143, 35);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 25);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = UITools.GTR("确定");
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // textEditIRCBName
            // 
            this.textEditIRCBName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditIRCBName.Location = new System.Drawing.Point(87, 5);
            this.textEditIRCBName.Margin = new System.Windows.Forms.Padding(5);
            this.textEditIRCBName.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditIRCBName.Name = "textEditIRCBName";
            this.textEditIRCBName.Size = new System.Drawing.Size(274, 20);
            this.textEditIRCBName.TabIndex = 7;
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.ColumnCount = 3;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.btnConfirm, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.textEditIRCBName, 1, 0);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 3;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(413, 110);
            this.evbevioTableLayoutPanel1.TabIndex = 8;
            // 
            // IRCBAddView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 130);
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "IRCBAddView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = UITools.GTR("IRCBAddView");
            ((System.ComponentModel.ISupportInitialize)(this.textEditIRCBName.Properties)).EndInit();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
