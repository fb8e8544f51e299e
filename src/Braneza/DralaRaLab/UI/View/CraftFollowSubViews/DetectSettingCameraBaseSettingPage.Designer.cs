using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class DetectSettingCameraBaseSettingPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.inoFlowLayoutPanel2 = new InoFlowLayoutPanel();
            this.editIOHoldTime = new InoTextEdit();
            this.editPhotographDistance = new InoTextEdit();
            this.inoFlowLayoutPanel1 = new InoFlowLayoutPanel();
            this.labelIOHoldTimeDesc = new InoLabelControl();
            this.labelShotDistance = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.editTrigerDo = new InoTextEdit();
            this.editVisionCsNum = new InoTextEdit();
            this.comboCameraTriggerSignalType = new InoComboBoxEdit();
            this.labelControl6 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.comboCameraDataType = new InoComboBoxEdit();
            this.editObjRepeatRemoveLength = new InoTextEdit();
            this.labelControl3 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoFlowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editIOHoldTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPhotographDistance.Properties)).BeginInit();
            this.inoFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTrigerDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editVisionCsNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCameraTriggerSignalType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCameraDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editObjRepeatRemoveLength.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.inoFlowLayoutPanel2, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.inoFlowLayoutPanel1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.editTrigerDo, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.editVisionCsNum, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.comboCameraTriggerSignalType, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboCameraDataType, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.editObjRepeatRemoveLength, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 2, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(618, 90);
            this.inoTableLayoutPanel1.TabIndex = 17;
            // 
            // inoFlowLayoutPanel2
            // 
            this.inoFlowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoFlowLayoutPanel2.AutoSize = true;
            this.inoFlowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoFlowLayoutPanel2.Controls.Add(this.editIOHoldTime);
            this.inoFlowLayoutPanel2.Controls.Add(this.editPhotographDistance);
            this.inoFlowLayoutPanel2.Location = new System.Drawing.Point(212, 30);
            this.inoFlowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoFlowLayoutPanel2.Name = "inoFlowLayoutPanel2";
            this.inoFlowLayoutPanel2.Size = new System.Drawing.Size(180, 30);
            this.inoFlowLayoutPanel2.TabIndex = 18;
            // 
            // editIOHoldTime
            // 
            this.editIOHoldTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editIOHoldTime.EditValue = "20.000";
            this.editIOHoldTime.Location = new System.Drawing.Point(5, 5);
            this.editIOHoldTime.Margin = new System.Windows.Forms.Padding(5);
            this.editIOHoldTime.MinimumSize = new System.Drawing.Size(70, 20);
            this.editIOHoldTime.Name = "editIOHoldTime";
            this.editIOHoldTime.Properties.AutoHeight = false;
            this.editIOHoldTime.Properties.BeepOnError = true;
            this.editIOHoldTime.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editIOHoldTime.Properties.MaskSettings.Set("mask", "(([2-9][0-9]|\\d{3,})(\\.\\d{0,3})?)");
            this.editIOHoldTime.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editIOHoldTime.Properties.MaskSettings.Set("allowBlankInput", false);
            this.editIOHoldTime.Properties.MaskSettings.Set("isAutoComplete", true);
            this.editIOHoldTime.Properties.UseMaskAsDisplayFormat = true;
            this.editIOHoldTime.Size = new System.Drawing.Size(80, 20);
            this.editIOHoldTime.TabIndex = 16;
            this.editIOHoldTime.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // editPhotographDistance
            // 
            this.editPhotographDistance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPhotographDistance.EditValue = "0.000";
            this.editPhotographDistance.Location = new System.Drawing.Point(95, 5);
            this.editPhotographDistance.Margin = new System.Windows.Forms.Padding(5);
            this.editPhotographDistance.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPhotographDistance.Name = "editPhotographDistance";
            this.editPhotographDistance.Properties.AutoHeight = false;
            this.editPhotographDistance.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editPhotographDistance.Properties.MaskSettings.Set("mask", "(([0-9]|[1-9]\\d{1,})\\.\\d{0,3})");
            this.editPhotographDistance.Size = new System.Drawing.Size(80, 20);
            this.editPhotographDistance.TabIndex = 7;
            this.editPhotographDistance.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // inoFlowLayoutPanel1
            // 
            this.inoFlowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoFlowLayoutPanel1.AutoSize = true;
            this.inoFlowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoFlowLayoutPanel1.Controls.Add(this.labelIOHoldTimeDesc);
            this.inoFlowLayoutPanel1.Controls.Add(this.labelShotDistance);
            this.inoFlowLayoutPanel1.Location = new System.Drawing.Point(0, 33);
            this.inoFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoFlowLayoutPanel1.Name = "inoFlowLayoutPanel1";
            this.inoFlowLayoutPanel1.Size = new System.Drawing.Size(212, 24);
            this.inoFlowLayoutPanel1.TabIndex = 18;
            // 
            // labelIOHoldTimeDesc
            // 
            this.labelIOHoldTimeDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIOHoldTimeDesc.Location = new System.Drawing.Point(5, 5);
            this.labelIOHoldTimeDesc.Margin = new System.Windows.Forms.Padding(5);
            this.labelIOHoldTimeDesc.Name = "labelIOHoldTimeDesc";
            this.labelIOHoldTimeDesc.Size = new System.Drawing.Size(114, 14);
            this.labelIOHoldTimeDesc.TabIndex = 14;
            this.labelIOHoldTimeDesc.Text = UITools.GTR("DO电平保持时间(ms)");
            // 
            // labelShotDistance
            // 
            this.labelShotDistance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelShotDistance.Location = new System.Drawing.Point(129, 5);
            this.labelShotDistance.Margin = new System.Windows.Forms.Padding(5);
            this.labelShotDistance.Name = "labelShotDistance";
            this.labelShotDistance.Size = new System.Drawing.Size(78, 14);
            this.labelShotDistance.TabIndex = 1;
            this.labelShotDistance.Text = UITools.GTR("拍照间距(mm)");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(65, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("相机触发DO");
            // 
            // editTrigerDo
            // 
            this.editTrigerDo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editTrigerDo.EditValue = "null";
            this.editTrigerDo.Location = new System.Drawing.Point(217, 5);
            this.editTrigerDo.Margin = new System.Windows.Forms.Padding(5);
            this.editTrigerDo.MinimumSize = new System.Drawing.Size(70, 20);
            this.editTrigerDo.Name = "editTrigerDo";
            this.editTrigerDo.Properties.AutoHeight = false;
            this.editTrigerDo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editTrigerDo.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editTrigerDo.Properties.MaskSettings.Set("allowBlankInput", false);
            this.editTrigerDo.Properties.MaskSettings.Set("mask", "[0-9]|([1-9][0-9])|(1[0-1][0-9])|(12[0-7])|null");
            this.editTrigerDo.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editTrigerDo.Size = new System.Drawing.Size(80, 20);
            this.editTrigerDo.TabIndex = 6;
            this.editTrigerDo.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // editVisionCsNum
            // 
            this.editVisionCsNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editVisionCsNum.EditValue = "0";
            this.editVisionCsNum.Location = new System.Drawing.Point(533, 65);
            this.editVisionCsNum.Margin = new System.Windows.Forms.Padding(5);
            this.editVisionCsNum.MinimumSize = new System.Drawing.Size(70, 20);
            this.editVisionCsNum.Name = "editVisionCsNum";
            this.editVisionCsNum.Properties.AutoHeight = false;
            this.editVisionCsNum.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editVisionCsNum.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.editVisionCsNum.Properties.MaskSettings.Set("mask", "[0-9]|([1][0-5])");
            this.editVisionCsNum.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editVisionCsNum.Properties.MaskSettings.Set("allowBlankInput", false);
            this.editVisionCsNum.Properties.UseMaskAsDisplayFormat = true;
            this.editVisionCsNum.Size = new System.Drawing.Size(80, 20);
            this.editVisionCsNum.TabIndex = 9;
            this.editVisionCsNum.Visible = false;
            this.editVisionCsNum.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // comboCameraTriggerSignalType
            // 
            this.comboCameraTriggerSignalType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboCameraTriggerSignalType.Location = new System.Drawing.Point(217, 65);
            this.comboCameraTriggerSignalType.Margin = new System.Windows.Forms.Padding(5);
            this.comboCameraTriggerSignalType.Name = "comboCameraTriggerSignalType";
            this.comboCameraTriggerSignalType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCameraTriggerSignalType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboCameraTriggerSignalType.Size = new System.Drawing.Size(80, 20);
            this.comboCameraTriggerSignalType.TabIndex = 11;
            this.comboCameraTriggerSignalType.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(397, 68);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(84, 14);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = UITools.GTR("视觉坐标系编号");
            this.labelControl6.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(397, 8);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = UITools.GTR("相机数据类型");
            // 
            // comboCameraDataType
            // 
            this.comboCameraDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboCameraDataType.Location = new System.Drawing.Point(533, 5);
            this.comboCameraDataType.Margin = new System.Windows.Forms.Padding(5);
            this.comboCameraDataType.Name = "comboCameraDataType";
            this.comboCameraDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCameraDataType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboCameraDataType.Size = new System.Drawing.Size(80, 20);
            this.comboCameraDataType.TabIndex = 10;
            this.comboCameraDataType.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // editObjRepeatRemoveLength
            // 
            this.editObjRepeatRemoveLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editObjRepeatRemoveLength.EditValue = "0.000";
            this.editObjRepeatRemoveLength.Location = new System.Drawing.Point(533, 35);
            this.editObjRepeatRemoveLength.Margin = new System.Windows.Forms.Padding(5);
            this.editObjRepeatRemoveLength.MinimumSize = new System.Drawing.Size(70, 20);
            this.editObjRepeatRemoveLength.Name = "editObjRepeatRemoveLength";
            this.editObjRepeatRemoveLength.Properties.AutoHeight = false;
            this.editObjRepeatRemoveLength.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editObjRepeatRemoveLength.Properties.MaskSettings.Set("allowBlankInput", false);
            this.editObjRepeatRemoveLength.Properties.MaskSettings.Set("mask", "(([0-9]|[1-9]\\d{1,})(\\.\\d{0,3})?)");
            this.editObjRepeatRemoveLength.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editObjRepeatRemoveLength.Size = new System.Drawing.Size(80, 20);
            this.editObjRepeatRemoveLength.TabIndex = 8;
            this.editObjRepeatRemoveLength.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 68);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = UITools.GTR("相机触发信号");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(397, 38);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(126, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = UITools.GTR("重复检测判定距离(mm)");
            // 
            // DetectSettingCameraBaseSettingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "DetectSettingCameraBaseSettingPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(638, 110);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoFlowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editIOHoldTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPhotographDistance.Properties)).EndInit();
            this.inoFlowLayoutPanel1.ResumeLayout(false);
            this.inoFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTrigerDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editVisionCsNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCameraTriggerSignalType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCameraDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editObjRepeatRemoveLength.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl labelControl1;
        private InoLabelControl labelShotDistance;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl6;
        private InoTextEdit editTrigerDo;
        private InoTextEdit editPhotographDistance;
        private InoTextEdit editObjRepeatRemoveLength;
        private InoTextEdit editVisionCsNum;
        private InoComboBoxEdit comboCameraDataType;
        private InoComboBoxEdit comboCameraTriggerSignalType;
        private InoLabelControl labelIOHoldTimeDesc;
        private InoTextEdit editIOHoldTime;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoFlowLayoutPanel inoFlowLayoutPanel2;
        private InoFlowLayoutPanel inoFlowLayoutPanel1;
    }
}
