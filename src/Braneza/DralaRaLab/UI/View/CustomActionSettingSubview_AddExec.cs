/*
 * A fixed dialog that takes one output I/O index and an On/Off value, then appends them as a new
 * execution step to the presenter's temporary custom action. It reaches the presenter and the
 * shared edit settings through the base view borrowed from the parent detail view. On confirm, the
 * item is built, then checked against the presenter's index rule, then checked for a duplicate
 * index among existing steps. If it passes, it is numbered and added, the presenter's table is
 * reloaded and the parent grid is refreshed before closing. A failure shows a translated message
 * and leaves the dialog open.
 */
using System;
using System.ComponentModel;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public class CustomActionSettingSubview_AddExec : DevExpress.XtraEditors.XtraForm
    {
        private CustomActionSettingView _baseView;
        private CustomActionSettingSubview_Detail _parentView;
        /// <summary>
        /// Rebuilt on every confirm click, so a rejected attempt never enters the presenter's list.
        /// </summary>
        private MelraLia.M_CustomActionExecItem _execuItem;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_0;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_0;
        private DevExpress.XtraEditors.LabelControl labelControl_Attention;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Confirm;
        private System.ComponentModel.IContainer components = null;

        public CustomActionSettingSubview_AddExec(CustomActionSettingSubview_Detail parentView)
        {
            InitializeComponent();

            _parentView = parentView;
            // Taken from the parent, so the parent must already have its Baseview set before this
            // dialog is built.
            _baseView = parentView.Baseview;

            TextEditInit();
        }

        private void TextEditInit()
        {
            // The base view applies a numeric mask with the integer format "D", so the text should
            // hold only whole numbers.
            _baseView.SetTextEditAttrs(this.textEdit_0, DevExpress.XtraEditors.Mask.MaskType.Numeric, "D");
            // Starting at 0 gives the confirm parse a value even if the user never types.
            this.textEdit_0.Text = "0";
            // Wired here rather than in InitializeComponent because the handler lives on the
            // presenter, which is only reachable once _baseView is set.
            this.textEdit_0.Validating += new System.ComponentModel.CancelEventHandler(_baseView.PresenterSpe.TextEdit_Validating_IONum);
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButton_Confirm_Click(object sender, EventArgs e)
        {
            _execuItem = new MelraLia.M_CustomActionExecItem();
            // Convert.ToInt32 throws on text that is not an integer; the numeric "D" mask and the
            // Validating handler set up in TextEditInit are what keep the text parseable.
            _execuItem.IoNum = Convert.ToInt32(this.textEdit_0.Text);
            // Stored as 1 for On and 0 for Off; the toggle starts On.
            _execuItem.IoVal = this.toggleSwitch_0.IsOn ? 1 : 0;

            // A false result shows the message and falls through without closing.
            if (!_baseView.PresenterSpe.IOInputRule(_execuItem.IoNum))
                DevMessageboxHelper.ShowDialogOKTranslated("安全I/O动作-新增判断条件失败，错误的I/O索引", System.Windows.Forms.MessageBoxIcon.Asterisk);
            else
            {
                // Duplicate check runs only after the range check passes, so a bad number reports
                // the index error first. Returning here leaves the dialog open for correction.
                for (int i = 0; i < _baseView.PresenterSpe.CustomActionTmp.ExecItems.Count; i++)
                {
                    // Only IoNum is compared, so Out[5] = Off is rejected when Out[5] = On already
                    // exists.
                    if(_execuItem.IoNum == _baseView.PresenterSpe.CustomActionTmp.ExecItems[i].IoNum)
                    {
                        DevMessageboxHelper.ShowDialogOKTranslated("安全I/O动作-新增执行动作失败，重复的I/O索引", System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Numbered from the presenter's ExecDt row count, not from ExecItems.Count; both
                // must stay in step or numbers repeat or skip. With three rows shown, the new step
                // gets number 4.
                _execuItem.ItemNo = _baseView.PresenterSpe.ExecDt.Rows.Count + 1; //执行序号，从1开始
                // Add goes to CustomActionTmp before LoadData_ExecDt rebuilds ExecDt, and the
                // parent grid is refreshed after that, so it shows the new row.
                _baseView.PresenterSpe.CustomActionTmp.ExecItems.Add(_execuItem);
                _baseView.PresenterSpe.LoadData_ExecDt();

                _parentView.UpdateDataTo_GridView_Exec();
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if one was created, before the form's
            // own disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The toggle's EditValue of true gives the default On, and only the
        /// confirm button has a Click handler attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_0 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_0 = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl_Attention = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Confirm = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_0.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(87, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(26, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("Out[");
            // 
            // textEdit_0
            // 
            this.textEdit_0.Location = new System.Drawing.Point(117, 23);
            this.textEdit_0.Name = "textEdit_0";
            this.textEdit_0.Size = new System.Drawing.Size(60, 20);
            this.textEdit_0.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(183, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(22, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("] = ");
            // 
            // toggleSwitch_0
            // 
            this.toggleSwitch_0.EditValue = true;
            this.toggleSwitch_0.Location = new System.Drawing.Point(211, 24);
            this.toggleSwitch_0.Name = "toggleSwitch_0";
            this.toggleSwitch_0.Properties.OffText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("Off");
            this.toggleSwitch_0.Properties.OnText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("On");
            this.toggleSwitch_0.Size = new System.Drawing.Size(101, 19);
            this.toggleSwitch_0.TabIndex = 3;
            // 
            // labelControl_Attention
            // 
            this.labelControl_Attention.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Attention.Location = new System.Drawing.Point(87, 60);
            this.labelControl_Attention.MinimumSize = new System.Drawing.Size(201, 14);
            this.labelControl_Attention.Name = "labelControl_Attention";
            this.labelControl_Attention.Size = new System.Drawing.Size(201, 14);
            this.labelControl_Attention.TabIndex = 4;
            this.labelControl_Attention.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("注: 请确保新增的I/O未被其他功能占用");
            // 
            // simpleButton_Confirm
            // 
            this.simpleButton_Confirm.AutoSize = true;
            this.simpleButton_Confirm.Location = new System.Drawing.Point(144, 99);
            this.simpleButton_Confirm.MinimumSize = new System.Drawing.Size(89, 23);
            this.simpleButton_Confirm.Name = "simpleButton_Confirm";
            this.simpleButton_Confirm.Size = new System.Drawing.Size(89, 23);
            this.simpleButton_Confirm.TabIndex = 5;
            this.simpleButton_Confirm.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("确认");
            this.simpleButton_Confirm.Click += new System.EventHandler(this.simpleButton_Confirm_Click);
            // 
            // CustomActionSettingSubview_AddExec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 150);
            this.Controls.Add(this.simpleButton_Confirm);
            this.Controls.Add(this.labelControl_Attention);
            this.Controls.Add(this.toggleSwitch_0);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit_0);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.CompleteTypeVar;
            this.MaximizeBox = false;
            this.Name = "CustomActionSettingSubview_AddExec";
            this.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("新增执行动作");
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_0.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
