using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    public class ToolSettingsCalibrationView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ToolSettingsCalibrationView()
        {
            InitializeComponent();
            gridPoints.isNeedCalParentHeight = false;
        }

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            panelCalib = new InoTableLayoutPanel();
            groupCalibResult = new InoGroupControl();
            inoTableLayoutPanel8 = new InoTableLayoutPanel();
            RPosBodyLabel = new RPosBodyLabel();
            btnCalibApply = new InoSimpleButton();
            btnCalibResultCount = new InoSimpleButton();
            groupCalibPoints = new InoGroupControl();
            inoTableLayoutPanel7 = new InoTableLayoutPanel();
            text_LH = new InoTextEdit();
            label_LH = new InoLabelControl();
            gridPoints = new RenroRix();
            gridViewPoints = new DevExpress.XtraGrid.Views.Grid.GridView();
            RPosLabel = new RPosAllLabel();
            combCalibPointMoveCmd = new InoComboBoxEdit();
            btnCalibPointMove = new InoSimpleButton();
            label_MH = new InoLabelControl();
            text_MH = new InoTextEdit();
            label_RH = new InoLabelControl();
            text_RH = new InoTextEdit();
            btnCalibPoint = new InoSimpleButton();
            labelToolCalib = new InoLabelControl();
            labelCalibMethodDesc = new InoLabelControl();
            labelCalibMethod = new InoLabelControl();
            combCalibMethod = new InoComboBoxEdit();
            labelCalibToolDesc = new InoLabelControl();
            labelCalibTool = new InoLabelControl();
            labelCurrentToolDesc = new InoLabelControl();
            labelCurrentToolId = new InoLabelControl();
            btnCalibCancel = new InoSimpleButton();
            panelCalib.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupCalibResult).BeginInit();
            groupCalibResult.SuspendLayout();
            inoTableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupCalibPoints).BeginInit();
            groupCalibPoints.SuspendLayout();
            inoTableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)text_LH.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridPoints).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewPoints).BeginInit();
            ((System.ComponentModel.ISupportInitialize)combCalibPointMoveCmd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)text_MH.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)text_RH.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)combCalibMethod.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelCalib
            // 
            panelCalib.AutoSize = true;
            panelCalib.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelCalib.ColumnCount = 5;
            panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // Columns widened for what spans them (the groups, the point and result labels, 执行运动): Mono's table layout
            // widens no column for a spanning control, so the groups were cut to the narrow columns.
            panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 470F));
            panelCalib.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            panelCalib.Controls.Add(groupCalibResult, 0, 6);
            panelCalib.Controls.Add(groupCalibPoints, 0, 5);
            panelCalib.Controls.Add(labelToolCalib, 0, 0);
            panelCalib.Controls.Add(labelCalibMethodDesc, 0, 4);
            panelCalib.Controls.Add(labelCalibMethod, 0, 3);
            panelCalib.Controls.Add(combCalibMethod, 1, 3);
            panelCalib.Controls.Add(labelCalibToolDesc, 0, 1);
            panelCalib.Controls.Add(labelCalibTool, 1, 1);
            panelCalib.Controls.Add(labelCurrentToolDesc, 0, 2);
            panelCalib.Controls.Add(labelCurrentToolId, 1, 2);
            panelCalib.Controls.Add(btnCalibCancel, 3, 0);
            panelCalib.Location = new System.Drawing.Point(0, 0);
            panelCalib.Margin = new System.Windows.Forms.Padding(0);
            panelCalib.Name = "panelCalib";
            panelCalib.RowCount = 9;
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelCalib.Size = new System.Drawing.Size(687, 468);
            panelCalib.TabIndex = 100;
            // 
            // groupCalibResult
            // 
            groupCalibResult.AutoSize = true;
            groupCalibResult.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelCalib.SetColumnSpan(groupCalibResult, 4);
            groupCalibResult.Controls.Add(inoTableLayoutPanel8);
            groupCalibResult.Dock = System.Windows.Forms.DockStyle.Fill;
            groupCalibResult.Location = new System.Drawing.Point(5, 367);
            groupCalibResult.Margin = new System.Windows.Forms.Padding(5);
            groupCalibResult.Name = "groupCalibResult";
            groupCalibResult.Padding = new System.Windows.Forms.Padding(5);
            groupCalibResult.Size = new System.Drawing.Size(677, 96);
            groupCalibResult.TabIndex = 1;
            groupCalibResult.Text = UITools.GTR("标定结果");
            // 
            // inoTableLayoutPanel8
            // 
            inoTableLayoutPanel8.AutoSize = true;
            inoTableLayoutPanel8.ColumnCount = 3;
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel8.Controls.Add(RPosBodyLabel, 0, 0);
            inoTableLayoutPanel8.Controls.Add(btnCalibApply, 0, 1);
            inoTableLayoutPanel8.Controls.Add(btnCalibResultCount, 1, 1);
            inoTableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            inoTableLayoutPanel8.Location = new System.Drawing.Point(7, 28);
            inoTableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            inoTableLayoutPanel8.Name = "inoTableLayoutPanel8";
            inoTableLayoutPanel8.RowCount = 3;
            inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel8.Size = new System.Drawing.Size(663, 61);
            inoTableLayoutPanel8.TabIndex = 105;
            // 
            // RPosBodyLabel
            // 
            inoTableLayoutPanel8.SetColumnSpan(RPosBodyLabel, 2);
            RPosBodyLabel.Location = new System.Drawing.Point(5, 5);
            RPosBodyLabel.Margin = new System.Windows.Forms.Padding(5);
            RPosBodyLabel.Name = "RPosBodyLabel";
            RPosBodyLabel.Size = new System.Drawing.Size(480, 16);
            RPosBodyLabel.TabIndex = 105;
            RPosBodyLabel.Text = UITools.GTR("X :0.000 Y :0.000 Z :0.000 A :0.000 B :0.000 C :0.000 ");
            // 
            // btnCalibApply
            // 
            btnCalibApply.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCalibApply.AutoSize = true;
            btnCalibApply.Location = new System.Drawing.Point(5, 31);
            btnCalibApply.Margin = new System.Windows.Forms.Padding(5);
            btnCalibApply.MinimumSize = new System.Drawing.Size(80, 25);
            btnCalibApply.Name = "btnCalibApply";
            btnCalibApply.Size = new System.Drawing.Size(80, 25);
            btnCalibApply.TabIndex = 0;
            btnCalibApply.Text = UITools.GTR("应用");
            // 
            // btnCalibResultCount
            // 
            btnCalibResultCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCalibResultCount.AutoSize = true;
            btnCalibResultCount.Location = new System.Drawing.Point(95, 31);
            btnCalibResultCount.Margin = new System.Windows.Forms.Padding(5);
            btnCalibResultCount.MinimumSize = new System.Drawing.Size(80, 25);
            btnCalibResultCount.Name = "btnCalibResultCount";
            btnCalibResultCount.Size = new System.Drawing.Size(80, 25);
            btnCalibResultCount.TabIndex = 94;
            btnCalibResultCount.Text = UITools.GTR("标定计算");
            // 
            // groupCalibPoints
            // 
            groupCalibPoints.AutoSize = true;
            groupCalibPoints.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelCalib.SetColumnSpan(groupCalibPoints, 4);
            groupCalibPoints.Controls.Add(inoTableLayoutPanel7);
            groupCalibPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            groupCalibPoints.Location = new System.Drawing.Point(5, 142);
            groupCalibPoints.Margin = new System.Windows.Forms.Padding(5);
            groupCalibPoints.Name = "groupCalibPoints";
            groupCalibPoints.Padding = new System.Windows.Forms.Padding(5);
            groupCalibPoints.Size = new System.Drawing.Size(677, 215);
            groupCalibPoints.TabIndex = 1;
            groupCalibPoints.Text = UITools.GTR("标定中间点");
            // 
            // inoTableLayoutPanel7
            // 
            inoTableLayoutPanel7.AutoSize = true;
            inoTableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel7.ColumnCount = 5;
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 383F));
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            inoTableLayoutPanel7.Controls.Add(text_LH, 2, 2);
            inoTableLayoutPanel7.Controls.Add(label_LH, 1, 2);
            inoTableLayoutPanel7.Controls.Add(gridPoints, 0, 0);
            inoTableLayoutPanel7.Controls.Add(RPosLabel, 1, 0);
            inoTableLayoutPanel7.Controls.Add(combCalibPointMoveCmd, 1, 1);
            inoTableLayoutPanel7.Controls.Add(btnCalibPointMove, 3, 1);
            inoTableLayoutPanel7.Controls.Add(label_MH, 1, 3);
            inoTableLayoutPanel7.Controls.Add(text_MH, 2, 3);
            inoTableLayoutPanel7.Controls.Add(label_RH, 1, 4);
            inoTableLayoutPanel7.Controls.Add(text_RH, 2, 4);
            inoTableLayoutPanel7.Controls.Add(btnCalibPoint, 0, 4);
            inoTableLayoutPanel7.Location = new System.Drawing.Point(7, 28);
            inoTableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            inoTableLayoutPanel7.Name = "inoTableLayoutPanel7";
            inoTableLayoutPanel7.RowCount = 6;
            inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            inoTableLayoutPanel7.Size = new System.Drawing.Size(665, 182);
            inoTableLayoutPanel7.TabIndex = 100;
            // 
            // text_LH
            // 
            text_LH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            text_LH.EditValue = "0.000";
            text_LH.Location = new System.Drawing.Point(207, 92);
            text_LH.Margin = new System.Windows.Forms.Padding(5);
            text_LH.MinimumSize = new System.Drawing.Size(70, 20);
            text_LH.Name = "text_LH";
            text_LH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            text_LH.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            text_LH.Properties.MaskSettings.Set("mask", "f3");
            text_LH.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            text_LH.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            text_LH.Properties.UseMaskAsDisplayFormat = true;
            text_LH.Size = new System.Drawing.Size(70, 20);
            text_LH.TabIndex = 98;
            // 
            // label_LH
            // 
            label_LH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_LH.Location = new System.Drawing.Point(180, 95);
            label_LH.Margin = new System.Windows.Forms.Padding(5);
            label_LH.Name = "label_LH";
            label_LH.Size = new System.Drawing.Size(14, 14);
            label_LH.TabIndex = 95;
            label_LH.Text = UITools.GTR("LH");
            // 
            // gridPoints
            // 
            gridPoints.Location = new System.Drawing.Point(5, 5);
            gridPoints.MainView = gridViewPoints;
            gridPoints.Margin = new System.Windows.Forms.Padding(5);
            gridPoints.Name = "gridPoints";
            inoTableLayoutPanel7.SetRowSpan(gridPoints, 4);
            gridPoints.Size = new System.Drawing.Size(165, 130);
            gridPoints.TabIndex = 94;
            gridPoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewPoints });
            // 
            // gridViewPoints
            // 
            gridViewPoints.GridControl = gridPoints;
            gridViewPoints.Name = "gridViewPoints";
            gridViewPoints.OptionsView.ShowGroupPanel = false;
            gridViewPoints.OptionsView.ShowIndicator = false;
            // 
            // RPosLabel
            // 
            inoTableLayoutPanel7.SetColumnSpan(RPosLabel, 3);
            RPosLabel.Location = new System.Drawing.Point(180, 5);
            RPosLabel.Margin = new System.Windows.Forms.Padding(5);
            RPosLabel.Name = "RPosLabel";
            RPosLabel.Size = new System.Drawing.Size(480, 42);
            RPosLabel.TabIndex = 101;
            // 
            // combCalibPointMoveCmd
            // 
            combCalibPointMoveCmd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            inoTableLayoutPanel7.SetColumnSpan(combCalibPointMoveCmd, 2);
            combCalibPointMoveCmd.Location = new System.Drawing.Point(180, 59);
            combCalibPointMoveCmd.Margin = new System.Windows.Forms.Padding(5);
            combCalibPointMoveCmd.Name = "combCalibPointMoveCmd";
            combCalibPointMoveCmd.Properties.AllowMouseWheel = false;
            combCalibPointMoveCmd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            combCalibPointMoveCmd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            combCalibPointMoveCmd.Size = new System.Drawing.Size(100, 20);
            combCalibPointMoveCmd.TabIndex = 4;
            // 
            // btnCalibPointMove
            // 
            btnCalibPointMove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCalibPointMove.AutoSize = true;
            inoTableLayoutPanel7.SetColumnSpan(btnCalibPointMove, 2);
            btnCalibPointMove.Location = new System.Drawing.Point(290, 57);
            btnCalibPointMove.Margin = new System.Windows.Forms.Padding(5);
            btnCalibPointMove.MinimumSize = new System.Drawing.Size(80, 25);
            btnCalibPointMove.Name = "btnCalibPointMove";
            btnCalibPointMove.Size = new System.Drawing.Size(80, 25);
            btnCalibPointMove.TabIndex = 4;
            btnCalibPointMove.Text = UITools.GTR("执行运动");
            // 
            // label_MH
            // 
            label_MH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_MH.Location = new System.Drawing.Point(180, 125);
            label_MH.Margin = new System.Windows.Forms.Padding(5);
            label_MH.Name = "label_MH";
            label_MH.Size = new System.Drawing.Size(17, 14);
            label_MH.TabIndex = 96;
            label_MH.Text = UITools.GTR("MH");
            // 
            // text_MH
            // 
            text_MH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            text_MH.EditValue = "0.000";
            text_MH.Location = new System.Drawing.Point(207, 122);
            text_MH.Margin = new System.Windows.Forms.Padding(5);
            text_MH.MinimumSize = new System.Drawing.Size(70, 20);
            text_MH.Name = "text_MH";
            text_MH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            text_MH.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            text_MH.Properties.MaskSettings.Set("mask", "f3");
            text_MH.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            text_MH.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            text_MH.Properties.UseMaskAsDisplayFormat = true;
            text_MH.Size = new System.Drawing.Size(70, 20);
            text_MH.TabIndex = 99;
            // 
            // label_RH
            // 
            label_RH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_RH.Location = new System.Drawing.Point(180, 157);
            label_RH.Margin = new System.Windows.Forms.Padding(5);
            label_RH.Name = "label_RH";
            label_RH.Size = new System.Drawing.Size(15, 14);
            label_RH.TabIndex = 97;
            label_RH.Text = UITools.GTR("RH");
            // 
            // text_RH
            // 
            text_RH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            text_RH.EditValue = "0.000";
            text_RH.Location = new System.Drawing.Point(207, 154);
            text_RH.Margin = new System.Windows.Forms.Padding(5);
            text_RH.MinimumSize = new System.Drawing.Size(70, 20);
            text_RH.Name = "text_RH";
            text_RH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            text_RH.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            text_RH.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            text_RH.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            text_RH.Properties.MaskSettings.Set("mask", "f3");
            text_RH.Properties.UseMaskAsDisplayFormat = true;
            text_RH.Size = new System.Drawing.Size(70, 20);
            text_RH.TabIndex = 100;
            // 
            // btnCalibPoint
            // 
            btnCalibPoint.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCalibPoint.AutoSize = true;
            btnCalibPoint.Location = new System.Drawing.Point(47, 152);
            btnCalibPoint.Margin = new System.Windows.Forms.Padding(5);
            btnCalibPoint.MinimumSize = new System.Drawing.Size(80, 25);
            btnCalibPoint.Name = "btnCalibPoint";
            btnCalibPoint.Size = new System.Drawing.Size(80, 25);
            btnCalibPoint.TabIndex = 93;
            btnCalibPoint.Text = UITools.GTR("修改位置");
            // 
            // labelToolCalib
            // 
            labelToolCalib.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelToolCalib.Location = new System.Drawing.Point(5, 10);
            labelToolCalib.Margin = new System.Windows.Forms.Padding(5);
            labelToolCalib.Name = "labelToolCalib";
            labelToolCalib.Size = new System.Drawing.Size(48, 14);
            labelToolCalib.TabIndex = 98;
            labelToolCalib.Text = UITools.GTR("工具标定");
            // 
            // labelCalibMethodDesc
            // 
            labelCalibMethodDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            panelCalib.SetColumnSpan(labelCalibMethodDesc, 4);
            labelCalibMethodDesc.Location = new System.Drawing.Point(5, 118);
            labelCalibMethodDesc.Margin = new System.Windows.Forms.Padding(5);
            labelCalibMethodDesc.Name = "labelCalibMethodDesc";
            labelCalibMethodDesc.Size = new System.Drawing.Size(24, 14);
            labelCalibMethodDesc.TabIndex = 95;
            labelCalibMethodDesc.Text = UITools.GTR("注:--");
            // 
            // labelCalibMethod
            // 
            labelCalibMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCalibMethod.Location = new System.Drawing.Point(5, 91);
            labelCalibMethod.Margin = new System.Windows.Forms.Padding(5);
            labelCalibMethod.Name = "labelCalibMethod";
            labelCalibMethod.Size = new System.Drawing.Size(48, 14);
            labelCalibMethod.TabIndex = 4;
            labelCalibMethod.Text = UITools.GTR("标定方法");
            // 
            // combCalibMethod
            // 
            combCalibMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            panelCalib.SetColumnSpan(combCalibMethod, 2);
            combCalibMethod.Location = new System.Drawing.Point(63, 88);
            combCalibMethod.Margin = new System.Windows.Forms.Padding(5);
            combCalibMethod.Name = "combCalibMethod";
            combCalibMethod.Properties.AllowMouseWheel = false;
            combCalibMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            combCalibMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            combCalibMethod.Size = new System.Drawing.Size(150, 20);
            combCalibMethod.TabIndex = 5;
            // 
            // labelCalibToolDesc
            // 
            labelCalibToolDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCalibToolDesc.Location = new System.Drawing.Point(5, 40);
            labelCalibToolDesc.Margin = new System.Windows.Forms.Padding(5);
            labelCalibToolDesc.Name = "labelCalibToolDesc";
            labelCalibToolDesc.Size = new System.Drawing.Size(48, 14);
            labelCalibToolDesc.TabIndex = 93;
            labelCalibToolDesc.Text = UITools.GTR("标定工具");
            // 
            // labelCalibTool
            // 
            labelCalibTool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCalibTool.Location = new System.Drawing.Point(63, 40);
            labelCalibTool.Margin = new System.Windows.Forms.Padding(5);
            labelCalibTool.Name = "labelCalibTool";
            labelCalibTool.Size = new System.Drawing.Size(31, 14);
            labelCalibTool.TabIndex = 94;
            labelCalibTool.Text = UITools.GTR("Tool1");
            // 
            // labelCurrentToolDesc
            // 
            labelCurrentToolDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCurrentToolDesc.Location = new System.Drawing.Point(5, 64);
            labelCurrentToolDesc.Margin = new System.Windows.Forms.Padding(5);
            labelCurrentToolDesc.Name = "labelCurrentToolDesc";
            labelCurrentToolDesc.Size = new System.Drawing.Size(48, 14);
            labelCurrentToolDesc.TabIndex = 96;
            labelCurrentToolDesc.Text = UITools.GTR("当前工具");
            // 
            // labelCurrentToolId
            // 
            labelCurrentToolId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelCurrentToolId.Location = new System.Drawing.Point(63, 64);
            labelCurrentToolId.Margin = new System.Windows.Forms.Padding(5);
            labelCurrentToolId.Name = "labelCurrentToolId";
            labelCurrentToolId.Size = new System.Drawing.Size(31, 14);
            labelCurrentToolId.TabIndex = 97;
            labelCurrentToolId.Text = UITools.GTR("Tool0");
            // 
            // btnCalibCancel
            // 
            btnCalibCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCalibCancel.AutoSize = true;
            btnCalibCancel.Location = new System.Drawing.Point(223, 5);
            btnCalibCancel.Margin = new System.Windows.Forms.Padding(5);
            btnCalibCancel.MinimumSize = new System.Drawing.Size(80, 25);
            btnCalibCancel.Name = "btnCalibCancel";
            btnCalibCancel.Size = new System.Drawing.Size(80, 25);
            btnCalibCancel.TabIndex = 1;
            btnCalibCancel.Text = UITools.GTR("返回");
            // 
            // ToolSettingsCalibrationView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(panelCalib);
            DoubleBuffered = true;
            Name = "ToolSettingsCalibrationView";
            Size = new System.Drawing.Size(687, 468);
            panelCalib.ResumeLayout(false);
            panelCalib.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupCalibResult).EndInit();
            groupCalibResult.ResumeLayout(false);
            groupCalibResult.PerformLayout();
            inoTableLayoutPanel8.ResumeLayout(false);
            inoTableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)groupCalibPoints).EndInit();
            groupCalibPoints.ResumeLayout(false);
            groupCalibPoints.PerformLayout();
            inoTableLayoutPanel7.ResumeLayout(false);
            inoTableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)text_LH.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridPoints).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewPoints).EndInit();
            ((System.ComponentModel.ISupportInitialize)combCalibPointMoveCmd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)text_MH.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)text_RH.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)combCalibMethod.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public SyvaTia.Business.InoTableLayoutPanel panelCalib;
        public SyvaTia.Business.InoGroupControl groupCalibResult;
        public SyvaTia.Business.InoGroupControl groupCalibPoints;
        public SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel7;
        public SyvaTia.Business.InoSimpleButton btnCalibPoint;
        public SyvaTia.Business.InoTextEdit text_RH;
        public SyvaTia.Business.InoComboBoxEdit combCalibPointMoveCmd;
        public SyvaTia.Business.InoLabelControl label_RH;
        public SyvaTia.Business.InoTextEdit text_MH;
        public SyvaTia.Business.InoTextEdit text_LH;
        public SyvaTia.Business.InoLabelControl label_MH;
        public SyvaTia.Business.InoLabelControl label_LH;
        public SyvaTia.Business.InoSimpleButton btnCalibPointMove;
        public Braneza.DralaRaLab.UI.View.RenroRix gridPoints;
        public  DevExpress.XtraGrid.Views.Grid.GridView gridViewPoints;
        public SyvaTia.Business.InoLabelControl labelToolCalib;
        public SyvaTia.Business.InoLabelControl labelCalibMethodDesc;
        public SyvaTia.Business.InoLabelControl labelCalibMethod;
        public SyvaTia.Business.InoComboBoxEdit combCalibMethod;
        public SyvaTia.Business.InoLabelControl labelCalibToolDesc;
        public SyvaTia.Business.InoLabelControl labelCalibTool;
        public SyvaTia.Business.InoLabelControl labelCurrentToolDesc;
        public SyvaTia.Business.InoLabelControl labelCurrentToolId;
        public SyvaTia.Business.InoSimpleButton btnCalibCancel;
        public RPosAllLabel RPosLabel;
        public SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel8;
        public RPosBodyLabel RPosBodyLabel;
        public SyvaTia.Business.InoSimpleButton btnCalibApply;
        public SyvaTia.Business.InoSimpleButton btnCalibResultCount;
    }
}
