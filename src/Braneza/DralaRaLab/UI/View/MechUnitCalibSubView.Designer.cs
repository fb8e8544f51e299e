using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class MechUnitCalibSubView
    {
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Caption = new SyvaTia.Business.InoLabelControl();
            this.labelControl2 = new SyvaTia.Business.InoLabelControl();
            this.label_MechUnitName = new SyvaTia.Business.InoLabelControl();
            this.label_CurTool = new SyvaTia.Business.InoLabelControl();
            this.label_CurToolNum = new SyvaTia.Business.InoLabelControl();
            this.label_Axis = new SyvaTia.Business.InoLabelControl();
            this.label_AxisNum = new SyvaTia.Business.InoLabelControl();
            this.cmb_CalibMethod = new SyvaTia.Business.InoComboBoxEdit();
            this.labelControl10 = new SyvaTia.Business.InoLabelControl();
            this.labelControl11 = new SyvaTia.Business.InoLabelControl();
            this.labelControl12 = new SyvaTia.Business.InoLabelControl();
            this.text_XValue = new SyvaTia.Business.InoTextEdit();
            this.text_YValue = new SyvaTia.Business.InoTextEdit();
            this.text_ZValue = new SyvaTia.Business.InoTextEdit();
            this.groupControl1 = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel5 = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupControl2 = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel4 = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupControl_FixedReferencePoint = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl8 = new SyvaTia.Business.InoLabelControl();
            this.labelControl9 = new SyvaTia.Business.InoLabelControl();
            this.labelControl13 = new SyvaTia.Business.InoLabelControl();
            this.groupControl_CalibTempPoint = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.text_MH = new SyvaTia.Business.InoTextEdit();
            this.gridControl_TeachPoint = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridView_TeachPoint = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.text_LH = new SyvaTia.Business.InoTextEdit();
            this.label_MH = new SyvaTia.Business.InoLabelControl();
            this.memoEdit_CurPosition = new DevExpress.XtraEditors.MemoEdit();
            this.cmb_ExecuteMove = new SyvaTia.Business.InoComboBoxEdit();
            this.btn_ExecuteMove = new SyvaTia.Business.InoSimpleButton();
            this.label_LH = new SyvaTia.Business.InoLabelControl();
            this.text_RH = new SyvaTia.Business.InoTextEdit();
            this.label_RH = new SyvaTia.Business.InoLabelControl();
            this.btn_Modify = new SyvaTia.Business.InoSimpleButton();
            this.groupControl_CalibResult = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.memoEdit_CalibResult = new DevExpress.XtraEditors.MemoEdit();
            this.btn_Calib = new SyvaTia.Business.InoSimpleButton();
            this.memoEdit_Y = new DevExpress.XtraEditors.MemoEdit();
            this.btn_Apply = new SyvaTia.Business.InoSimpleButton();
            this.calibResult_X = new SyvaTia.Business.InoLabelControl();
            this.calibResult_Y = new SyvaTia.Business.InoLabelControl();
            this.memoEdit_Z = new DevExpress.XtraEditors.MemoEdit();
            this.calibResult_Z = new SyvaTia.Business.InoLabelControl();
            this.btn_Reture = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel7 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_CalibMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_XValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_YValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_ZValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_FixedReferencePoint)).BeginInit();
            this.groupControl_FixedReferencePoint.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CalibTempPoint)).BeginInit();
            this.groupControl_CalibTempPoint.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_MH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_TeachPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_TeachPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_LH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_CurPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_ExecuteMove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_RH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CalibResult)).BeginInit();
            this.groupControl_CalibResult.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_CalibResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Z.Properties)).BeginInit();
            this.inoTableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Caption.Location = new System.Drawing.Point(5, 10);
            this.label_Caption.Margin = new System.Windows.Forms.Padding(5);
            this.label_Caption.Name = "label_Caption";
            this.label_Caption.Size = new System.Drawing.Size(8, 14);
            this.label_Caption.TabIndex = 0;
            this.label_Caption.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("--");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 5);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("机械单元:");
            // 
            // label_MechUnitName
            // 
            this.label_MechUnitName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MechUnitName.Location = new System.Drawing.Point(67, 5);
            this.label_MechUnitName.Margin = new System.Windows.Forms.Padding(5);
            this.label_MechUnitName.Name = "label_MechUnitName";
            this.label_MechUnitName.Size = new System.Drawing.Size(8, 14);
            this.label_MechUnitName.TabIndex = 2;
            this.label_MechUnitName.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("--");
            // 
            // label_CurTool
            // 
            this.label_CurTool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_CurTool.Location = new System.Drawing.Point(85, 5);
            this.label_CurTool.Margin = new System.Windows.Forms.Padding(5);
            this.label_CurTool.Name = "label_CurTool";
            this.label_CurTool.Size = new System.Drawing.Size(52, 14);
            this.label_CurTool.TabIndex = 3;
            this.label_CurTool.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("当前工具:");
            // 
            // label_CurToolNum
            // 
            this.label_CurToolNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_CurToolNum.Location = new System.Drawing.Point(147, 5);
            this.label_CurToolNum.Margin = new System.Windows.Forms.Padding(5);
            this.label_CurToolNum.Name = "label_CurToolNum";
            this.label_CurToolNum.Size = new System.Drawing.Size(8, 14);
            this.label_CurToolNum.TabIndex = 4;
            this.label_CurToolNum.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("--");
            // 
            // label_Axis
            // 
            this.label_Axis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Axis.Location = new System.Drawing.Point(165, 5);
            this.label_Axis.Margin = new System.Windows.Forms.Padding(5);
            this.label_Axis.Name = "label_Axis";
            this.label_Axis.Size = new System.Drawing.Size(16, 14);
            this.label_Axis.TabIndex = 5;
            this.label_Axis.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("轴:");
            // 
            // label_AxisNum
            // 
            this.label_AxisNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_AxisNum.Location = new System.Drawing.Point(191, 5);
            this.label_AxisNum.Margin = new System.Windows.Forms.Padding(5);
            this.label_AxisNum.Name = "label_AxisNum";
            this.label_AxisNum.Size = new System.Drawing.Size(8, 14);
            this.label_AxisNum.TabIndex = 6;
            this.label_AxisNum.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("--");
            // 
            // cmb_CalibMethod
            // 
            this.cmb_CalibMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmb_CalibMethod.Location = new System.Drawing.Point(5, 5);
            this.cmb_CalibMethod.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_CalibMethod.Name = "cmb_CalibMethod";
            this.cmb_CalibMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_CalibMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_CalibMethod.Size = new System.Drawing.Size(163, 20);
            this.cmb_CalibMethod.TabIndex = 8;
            this.cmb_CalibMethod.SelectedIndexChanged += new System.EventHandler(this.cmb_CalibMethod_SelectedIndexChanged);
            this.cmb_CalibMethod.SelectedValueChanged += new System.EventHandler(this.SettingsChangedEvent);
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Location = new System.Drawing.Point(5, 8);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(7, 14);
            this.labelControl10.TabIndex = 10;
            this.labelControl10.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("X");
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Location = new System.Drawing.Point(142, 8);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(8, 14);
            this.labelControl11.TabIndex = 11;
            this.labelControl11.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("Y");
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Location = new System.Drawing.Point(280, 8);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(7, 14);
            this.labelControl12.TabIndex = 12;
            this.labelControl12.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("Z");
            // 
            // text_XValue
            // 
            this.text_XValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_XValue.EditValue = "0.000";
            this.text_XValue.Location = new System.Drawing.Point(22, 5);
            this.text_XValue.Margin = new System.Windows.Forms.Padding(5);
            this.text_XValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_XValue.Name = "text_XValue";
            this.text_XValue.Properties.BeepOnError = true;
            this.text_XValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_XValue.Properties.MaskSettings.Set("mask", "f3");
            this.text_XValue.Properties.MaskSettings.Set("valueType", typeof(double));
            this.text_XValue.Properties.UseMaskAsDisplayFormat = true;
            this.text_XValue.Size = new System.Drawing.Size(80, 20);
            this.text_XValue.TabIndex = 13;
            // 
            // text_YValue
            // 
            this.text_YValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_YValue.EditValue = "0.000";
            this.text_YValue.Location = new System.Drawing.Point(160, 5);
            this.text_YValue.Margin = new System.Windows.Forms.Padding(5);
            this.text_YValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_YValue.Name = "text_YValue";
            this.text_YValue.Properties.BeepOnError = true;
            this.text_YValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_YValue.Properties.MaskSettings.Set("mask", "f3");
            this.text_YValue.Properties.MaskSettings.Set("valueType", typeof(double));
            this.text_YValue.Properties.UseMaskAsDisplayFormat = true;
            this.text_YValue.Size = new System.Drawing.Size(80, 20);
            this.text_YValue.TabIndex = 14;
            // 
            // text_ZValue
            // 
            this.text_ZValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_ZValue.EditValue = "0.000";
            this.text_ZValue.Location = new System.Drawing.Point(297, 5);
            this.text_ZValue.Margin = new System.Windows.Forms.Padding(5);
            this.text_ZValue.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_ZValue.Name = "text_ZValue";
            this.text_ZValue.Properties.BeepOnError = true;
            this.text_ZValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_ZValue.Properties.MaskSettings.Set("mask", "f3");
            this.text_ZValue.Properties.MaskSettings.Set("valueType", typeof(double));
            this.text_ZValue.Properties.UseMaskAsDisplayFormat = true;
            this.text_ZValue.Size = new System.Drawing.Size(80, 20);
            this.text_ZValue.TabIndex = 15;
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel7.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel5);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 40);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(441, 59);
            this.groupControl1.TabIndex = 16;
            this.groupControl1.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("当前");
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.ColumnCount = 8;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.label_MechUnitName, 1, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.label_CurTool, 3, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.label_CurToolNum, 4, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.label_Axis, 5, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.label_AxisNum, 6, 0);
            this.inoTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 2;
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(427, 24);
            this.inoTableLayoutPanel5.TabIndex = 22;
            // 
            // groupControl2
            // 
            this.groupControl2.AutoSize = true;
            this.groupControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel7.SetColumnSpan(this.groupControl2, 2);
            this.groupControl2.Controls.Add(this.inoTableLayoutPanel4);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(5, 109);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl2.Size = new System.Drawing.Size(441, 65);
            this.groupControl2.TabIndex = 17;
            this.groupControl2.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("方法");
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 2;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.cmb_CalibMethod, 0, 0);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 2;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(427, 30);
            this.inoTableLayoutPanel4.TabIndex = 9;
            // 
            // groupControl_FixedReferencePoint
            // 
            this.groupControl_FixedReferencePoint.AutoSize = true;
            this.groupControl_FixedReferencePoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel7.SetColumnSpan(this.groupControl_FixedReferencePoint, 2);
            this.groupControl_FixedReferencePoint.Controls.Add(this.inoTableLayoutPanel3);
            this.groupControl_FixedReferencePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_FixedReferencePoint.Location = new System.Drawing.Point(5, 184);
            this.groupControl_FixedReferencePoint.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl_FixedReferencePoint.Name = "groupControl_FixedReferencePoint";
            this.groupControl_FixedReferencePoint.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl_FixedReferencePoint.Size = new System.Drawing.Size(441, 65);
            this.groupControl_FixedReferencePoint.TabIndex = 18;
            this.groupControl_FixedReferencePoint.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("世界坐标系下的固定参考点");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 10;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl10, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.text_XValue, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl8, 2, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl11, 4, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.text_YValue, 5, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl9, 6, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl12, 7, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.text_ZValue, 8, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl13, 9, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 2;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(427, 30);
            this.inoTableLayoutPanel3.TabIndex = 22;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(112, 8);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(20, 14);
            this.labelControl8.TabIndex = 16;
            this.labelControl8.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("mm");
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(250, 8);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(20, 14);
            this.labelControl9.TabIndex = 17;
            this.labelControl9.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("mm");
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(387, 8);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(20, 14);
            this.labelControl13.TabIndex = 18;
            this.labelControl13.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("mm");
            // 
            // groupControl_CalibTempPoint
            // 
            this.groupControl_CalibTempPoint.AutoSize = true;
            this.groupControl_CalibTempPoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel7.SetColumnSpan(this.groupControl_CalibTempPoint, 2);
            this.groupControl_CalibTempPoint.Controls.Add(this.inoTableLayoutPanel2);
            this.groupControl_CalibTempPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_CalibTempPoint.Location = new System.Drawing.Point(5, 259);
            this.groupControl_CalibTempPoint.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl_CalibTempPoint.Name = "groupControl_CalibTempPoint";
            this.groupControl_CalibTempPoint.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl_CalibTempPoint.Size = new System.Drawing.Size(441, 291);
            this.groupControl_CalibTempPoint.TabIndex = 19;
            this.groupControl_CalibTempPoint.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("标定中间点");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 5;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.text_MH, 2, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.gridControl_TeachPoint, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.text_LH, 2, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.label_MH, 1, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.memoEdit_CurPosition, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.cmb_ExecuteMove, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.btn_ExecuteMove, 3, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.label_LH, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.text_RH, 2, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.label_RH, 1, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.btn_Modify, 0, 6);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 8;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(427, 256);
            this.inoTableLayoutPanel2.TabIndex = 23;
            // 
            // text_MH
            // 
            this.text_MH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_MH.EditValue = "0";
            this.text_MH.Location = new System.Drawing.Point(122, 166);
            this.text_MH.Margin = new System.Windows.Forms.Padding(5);
            this.text_MH.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_MH.Name = "text_MH";
            this.text_MH.Properties.BeepOnError = true;
            this.text_MH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_MH.Properties.MaskSettings.Set("mask", "f3");
            this.text_MH.Properties.MaskSettings.Set("valueType", null);
            this.text_MH.Properties.UseMaskAsDisplayFormat = true;
            this.text_MH.Size = new System.Drawing.Size(70, 20);
            this.text_MH.TabIndex = 8;
            // 
            // gridControl_TeachPoint
            // 
            this.gridControl_TeachPoint.Location = new System.Drawing.Point(5, 5);
            this.gridControl_TeachPoint.MainView = this.gridView_TeachPoint;
            this.gridControl_TeachPoint.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl_TeachPoint.Name = "gridControl_TeachPoint";
            this.inoTableLayoutPanel2.SetRowSpan(this.gridControl_TeachPoint, 6);
            this.gridControl_TeachPoint.Size = new System.Drawing.Size(52, 22);
            this.gridControl_TeachPoint.TabIndex = 0;
            this.gridControl_TeachPoint.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_TeachPoint});
            // 
            // gridView_TeachPoint
            // 
            this.gridView_TeachPoint.GridControl = this.gridControl_TeachPoint;
            this.gridView_TeachPoint.Name = "gridView_TeachPoint";
            this.gridView_TeachPoint.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_TeachPoint.OptionsView.ShowGroupPanel = false;
            this.gridView_TeachPoint.OptionsView.ShowIndicator = false;
            this.gridView_TeachPoint.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView_TeachPoint.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_TeachPoint_FocusedRowChanged);
            // 
            // text_LH
            // 
            this.text_LH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_LH.EditValue = "0";
            this.text_LH.Location = new System.Drawing.Point(122, 136);
            this.text_LH.Margin = new System.Windows.Forms.Padding(5);
            this.text_LH.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_LH.Name = "text_LH";
            this.text_LH.Properties.BeepOnError = true;
            this.text_LH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_LH.Properties.MaskSettings.Set("mask", "f3");
            this.text_LH.Properties.MaskSettings.Set("valueType", null);
            this.text_LH.Properties.UseMaskAsDisplayFormat = true;
            this.text_LH.Size = new System.Drawing.Size(70, 20);
            this.text_LH.TabIndex = 7;
            // 
            // label_MH
            // 
            this.label_MH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MH.Location = new System.Drawing.Point(95, 169);
            this.label_MH.Margin = new System.Windows.Forms.Padding(5);
            this.label_MH.Name = "label_MH";
            this.label_MH.Size = new System.Drawing.Size(17, 14);
            this.label_MH.TabIndex = 5;
            this.label_MH.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("MH");
            // 
            // memoEdit_CurPosition
            // 
            this.inoTableLayoutPanel2.SetColumnSpan(this.memoEdit_CurPosition, 3);
            this.memoEdit_CurPosition.EditValue = "X:0.000 Y:0.000 Z:0.000\r\nA:0.000 B:0.000 C:0.000\r\n\r\nE1:0.000 E2:0.000 E3:0.000\r\nE4:0" +
    ".000 E5:0.000 E6:0.000";
            this.memoEdit_CurPosition.Location = new System.Drawing.Point(93, 3);
            this.memoEdit_CurPosition.Name = "memoEdit_CurPosition";
            this.memoEdit_CurPosition.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit_CurPosition.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_CurPosition.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_CurPosition.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_CurPosition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEdit_CurPosition.Properties.ReadOnly = true;
            this.memoEdit_CurPosition.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit_CurPosition.Size = new System.Drawing.Size(226, 90);
            this.memoEdit_CurPosition.TabIndex = 3;
            // 
            // cmb_ExecuteMove
            // 
            this.cmb_ExecuteMove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.cmb_ExecuteMove, 2);
            this.cmb_ExecuteMove.Location = new System.Drawing.Point(95, 103);
            this.cmb_ExecuteMove.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_ExecuteMove.Name = "cmb_ExecuteMove";
            this.cmb_ExecuteMove.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_ExecuteMove.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_ExecuteMove.Size = new System.Drawing.Size(100, 20);
            this.cmb_ExecuteMove.TabIndex = 1;
            this.cmb_ExecuteMove.SelectedIndexChanged += new System.EventHandler(this.cmb_ExecuteMove_SelectedIndexChanged);
            // 
            // btn_ExecuteMove
            // 
            this.btn_ExecuteMove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ExecuteMove.AutoSize = true;
            this.btn_ExecuteMove.Location = new System.Drawing.Point(205, 101);
            this.btn_ExecuteMove.Margin = new System.Windows.Forms.Padding(5);
            this.btn_ExecuteMove.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_ExecuteMove.Name = "btn_ExecuteMove";
            this.btn_ExecuteMove.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_ExecuteMove.Size = new System.Drawing.Size(80, 25);
            this.btn_ExecuteMove.TabIndex = 2;
            this.btn_ExecuteMove.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("执行运动");
            this.btn_ExecuteMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ExecuteMove_MouseDown);
            this.btn_ExecuteMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ExecuteMove_MouseUp);
            // 
            // label_LH
            // 
            this.label_LH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_LH.Location = new System.Drawing.Point(95, 139);
            this.label_LH.Margin = new System.Windows.Forms.Padding(5);
            this.label_LH.Name = "label_LH";
            this.label_LH.Size = new System.Drawing.Size(14, 14);
            this.label_LH.TabIndex = 4;
            this.label_LH.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("LH");
            // 
            // text_RH
            // 
            this.text_RH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_RH.EditValue = "0";
            this.text_RH.Location = new System.Drawing.Point(122, 196);
            this.text_RH.Margin = new System.Windows.Forms.Padding(5);
            this.text_RH.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_RH.Name = "text_RH";
            this.text_RH.Properties.BeepOnError = true;
            this.text_RH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_RH.Properties.MaskSettings.Set("mask", "f3");
            this.text_RH.Properties.MaskSettings.Set("valueType", null);
            this.text_RH.Properties.UseMaskAsDisplayFormat = true;
            this.text_RH.Size = new System.Drawing.Size(70, 20);
            this.text_RH.TabIndex = 9;
            // 
            // label_RH
            // 
            this.label_RH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_RH.Location = new System.Drawing.Point(95, 199);
            this.label_RH.Margin = new System.Windows.Forms.Padding(5);
            this.label_RH.Name = "label_RH";
            this.label_RH.Size = new System.Drawing.Size(15, 14);
            this.label_RH.TabIndex = 6;
            this.label_RH.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("RH");
            // 
            // btn_Modify
            // 
            this.btn_Modify.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Modify.AutoSize = true;
            this.btn_Modify.Location = new System.Drawing.Point(5, 226);
            this.btn_Modify.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Modify.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Modify.Name = "btn_Modify";
            this.btn_Modify.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Modify.Size = new System.Drawing.Size(80, 25);
            this.btn_Modify.TabIndex = 1;
            this.btn_Modify.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("修改位置");
            this.btn_Modify.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // groupControl_CalibResult
            // 
            this.groupControl_CalibResult.AutoSize = true;
            this.groupControl_CalibResult.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel7.SetColumnSpan(this.groupControl_CalibResult, 2);
            this.groupControl_CalibResult.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl_CalibResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_CalibResult.Location = new System.Drawing.Point(5, 560);
            this.groupControl_CalibResult.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl_CalibResult.Name = "groupControl_CalibResult";
            this.groupControl_CalibResult.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl_CalibResult.Size = new System.Drawing.Size(441, 231);
            this.groupControl_CalibResult.TabIndex = 20;
            this.groupControl_CalibResult.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("结果计算及应用");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.memoEdit_CalibResult, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.memoEdit_Y, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.calibResult_X, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.calibResult_Y, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.memoEdit_Z, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.calibResult_Z, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_Calib, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_Apply, 2, 4);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(427, 196);
            this.inoTableLayoutPanel1.TabIndex = 24;
            // 
            // memoEdit_CalibResult
            // 
            this.memoEdit_CalibResult.EditValue = "X:0.000 Y:0.000 Z:0.000\r\nA:0.000 B:0.000 C:0.000";
            this.memoEdit_CalibResult.Location = new System.Drawing.Point(33, 38);
            this.memoEdit_CalibResult.Name = "memoEdit_CalibResult";
            this.memoEdit_CalibResult.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit_CalibResult.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_CalibResult.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_CalibResult.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_CalibResult.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEdit_CalibResult.Properties.ReadOnly = true;
            this.memoEdit_CalibResult.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit_CalibResult.Size = new System.Drawing.Size(301, 36);
            this.memoEdit_CalibResult.TabIndex = 3;
            // 
            // btn_Calib
            // 
            this.btn_Calib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Calib.AutoSize = true;
            this.btn_Calib.Location = new System.Drawing.Point(342, 5);
            this.btn_Calib.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Calib.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Calib.Name = "btn_Calib";
            this.btn_Calib.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Calib.Size = new System.Drawing.Size(80, 25);
            this.btn_Calib.TabIndex = 0;
            this.btn_Calib.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("标定计算");
            this.btn_Calib.Click += new System.EventHandler(this.btn_Calib_Click);
            // 
            // memoEdit_Y
            // 
            this.memoEdit_Y.EditValue = "X:0.000 Y:0.000 Z:0.000\r\nA:0.000 B:0.000 C:0.000";
            this.memoEdit_Y.Location = new System.Drawing.Point(33, 80);
            this.memoEdit_Y.Name = "memoEdit_Y";
            this.memoEdit_Y.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit_Y.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_Y.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Y.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Y.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEdit_Y.Properties.ReadOnly = true;
            this.memoEdit_Y.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit_Y.Size = new System.Drawing.Size(301, 36);
            this.memoEdit_Y.TabIndex = 4;
            // 
            // btn_Apply
            // 
            this.btn_Apply.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Apply.AutoSize = true;
            this.btn_Apply.Location = new System.Drawing.Point(342, 166);
            this.btn_Apply.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Apply.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Apply.Size = new System.Drawing.Size(80, 25);
            this.btn_Apply.TabIndex = 2;
            this.btn_Apply.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("应用");
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // calibResult_X
            // 
            this.calibResult_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.calibResult_X.Location = new System.Drawing.Point(5, 49);
            this.calibResult_X.Margin = new System.Windows.Forms.Padding(5);
            this.calibResult_X.Name = "calibResult_X";
            this.calibResult_X.Size = new System.Drawing.Size(19, 14);
            this.calibResult_X.TabIndex = 6;
            this.calibResult_X.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("轴X");
            // 
            // calibResult_Y
            // 
            this.calibResult_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.calibResult_Y.Location = new System.Drawing.Point(5, 91);
            this.calibResult_Y.Margin = new System.Windows.Forms.Padding(5);
            this.calibResult_Y.Name = "calibResult_Y";
            this.calibResult_Y.Size = new System.Drawing.Size(20, 14);
            this.calibResult_Y.TabIndex = 7;
            this.calibResult_Y.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("轴Y");
            // 
            // memoEdit_Z
            // 
            this.memoEdit_Z.EditValue = "X:0.000 Y:0.000 Z:0.000\r\nA:0.000 B:0.000 C:0.000";
            this.memoEdit_Z.Location = new System.Drawing.Point(33, 122);
            this.memoEdit_Z.Name = "memoEdit_Z";
            this.memoEdit_Z.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit_Z.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_Z.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit_Z.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Z.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEdit_Z.Properties.ReadOnly = true;
            this.memoEdit_Z.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit_Z.Size = new System.Drawing.Size(301, 36);
            this.memoEdit_Z.TabIndex = 5;
            // 
            // calibResult_Z
            // 
            this.calibResult_Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.calibResult_Z.Location = new System.Drawing.Point(5, 133);
            this.calibResult_Z.Margin = new System.Windows.Forms.Padding(5);
            this.calibResult_Z.Name = "calibResult_Z";
            this.calibResult_Z.Size = new System.Drawing.Size(19, 14);
            this.calibResult_Z.TabIndex = 8;
            this.calibResult_Z.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("轴Z");
            // 
            // btn_Reture
            // 
            this.btn_Reture.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Reture.AutoSize = true;
            this.btn_Reture.Location = new System.Drawing.Point(366, 5);
            this.btn_Reture.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Reture.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Reture.Name = "btn_Reture";
            this.btn_Reture.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Reture.Size = new System.Drawing.Size(80, 25);
            this.btn_Reture.TabIndex = 21;
            this.btn_Reture.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("返回");
            this.btn_Reture.Click += new System.EventHandler(this.btn_Reture_Click);
            // 
            // inoTableLayoutPanel7
            // 
            this.inoTableLayoutPanel7.AutoScroll = true;
            this.inoTableLayoutPanel7.AutoSize = true;
            this.inoTableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel7.ColumnCount = 3;
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.Controls.Add(this.label_Caption, 0, 0);
            this.inoTableLayoutPanel7.Controls.Add(this.groupControl_CalibResult, 0, 5);
            this.inoTableLayoutPanel7.Controls.Add(this.btn_Reture, 1, 0);
            this.inoTableLayoutPanel7.Controls.Add(this.groupControl_CalibTempPoint, 0, 4);
            this.inoTableLayoutPanel7.Controls.Add(this.groupControl1, 0, 1);
            this.inoTableLayoutPanel7.Controls.Add(this.groupControl_FixedReferencePoint, 0, 3);
            this.inoTableLayoutPanel7.Controls.Add(this.groupControl2, 0, 2);
            this.inoTableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel7.Name = "inoTableLayoutPanel7";
            this.inoTableLayoutPanel7.RowCount = 7;
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.Size = new System.Drawing.Size(451, 796);
            this.inoTableLayoutPanel7.TabIndex = 24;
            // 
            // MechUnitCalibSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel7);
            this.DoubleBuffered = true;
            this.Name = "MechUnitCalibSubView";
            this.Size = new System.Drawing.Size(451, 796);
            ((System.ComponentModel.ISupportInitialize)(this.cmb_CalibMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_XValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_YValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_ZValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_FixedReferencePoint)).EndInit();
            this.groupControl_FixedReferencePoint.ResumeLayout(false);
            this.groupControl_FixedReferencePoint.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CalibTempPoint)).EndInit();
            this.groupControl_CalibTempPoint.ResumeLayout(false);
            this.groupControl_CalibTempPoint.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_MH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_TeachPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_TeachPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_LH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_CurPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_ExecuteMove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_RH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CalibResult)).EndInit();
            this.groupControl_CalibResult.ResumeLayout(false);
            this.groupControl_CalibResult.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_CalibResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Z.Properties)).EndInit();
            this.inoTableLayoutPanel7.ResumeLayout(false);
            this.inoTableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private InoLabelControl label_Caption;
        private InoLabelControl labelControl2;
        private InoLabelControl label_MechUnitName;
        private InoLabelControl label_CurTool;
        private InoLabelControl label_CurToolNum;
        private InoLabelControl label_Axis;
        private InoLabelControl label_AxisNum;
        private InoComboBoxEdit cmb_CalibMethod;
        private InoLabelControl labelControl10;
        private InoLabelControl labelControl11;
        private InoLabelControl labelControl12;
        private InoTextEdit text_XValue;
        private InoTextEdit text_YValue;
        private InoTextEdit text_ZValue;
        private InoGroupControl groupControl1;
        private InoGroupControl groupControl2;
        private InoGroupControl groupControl_FixedReferencePoint;
        private InoLabelControl labelControl13;
        private InoLabelControl labelControl9;
        private InoLabelControl labelControl8;
        private InoGroupControl groupControl_CalibTempPoint;
        private RenroRix gridControl_TeachPoint;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_TeachPoint;
        private InoSimpleButton btn_Modify;
        private DevExpress.XtraEditors.MemoEdit memoEdit_CurPosition;
        private InoSimpleButton btn_ExecuteMove;
        private InoComboBoxEdit cmb_ExecuteMove;
        private InoGroupControl groupControl_CalibResult;
        private InoSimpleButton btn_Calib;
        private InoSimpleButton btn_Reture;
        private DevExpress.XtraEditors.MemoEdit memoEdit_CalibResult;
        private InoTextEdit text_RH;
        private InoTextEdit text_MH;
        private InoTextEdit text_LH;
        private InoLabelControl label_RH;
        private InoLabelControl label_MH;
        private InoLabelControl label_LH;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel7;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        private InoTableLayoutPanel inoTableLayoutPanel5;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Y;
        private InoSimpleButton btn_Apply;
        private InoLabelControl calibResult_X;
        private InoLabelControl calibResult_Y;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Z;
        private InoLabelControl calibResult_Z;
    }
}
