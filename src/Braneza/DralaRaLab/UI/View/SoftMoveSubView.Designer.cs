using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class SoftMoveSubView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panelBkground = new InoTableLayoutPanel();
            this.panelHead = new InoTableLayoutPanel();
            this.toggleSwitch1 = new DevExpress.XtraEditors.ToggleSwitch();
            this.comboxSoftMoveMode = new InoComboBoxEdit();
            this.labelSwitch = new InoLabelControl();
            this.labelSoftMovePara = new InoLabelControl();
            this.comboxSoftMoveParaIndex = new InoComboBoxEdit();
            this.labelSoftMoveMode = new InoLabelControl();
            this.panelDecare = new InoTableLayoutPanel();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelRefCoor = new InoLabelControl();
            this.groupRangeSet = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.labelActionZDirUnit = new InoLabelControl();
            this.labelActionRange = new InoLabelControl();
            this.labelActionYDirUnit = new InoLabelControl();
            this.labelRangeValue = new InoLabelControl();
            this.labelActionXDirUnit = new InoLabelControl();
            this.labelActionXDir = new InoLabelControl();
            this.EditActionZDir = new InoTextEdit();
            this.labelActionYDir = new InoLabelControl();
            this.EditActionYDir = new InoTextEdit();
            this.labelActionZDir = new InoLabelControl();
            this.EditActionXDir = new InoTextEdit();
            this.comboxRefCoor = new InoComboBoxEdit();
            this.groupDecareRatioSet = new InoGroupControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.ComboxRatioZRDir = new InoComboBoxEdit();
            this.labelSoftMoveDecareDir = new InoLabelControl();
            this.ComboxRatioYRDir = new InoComboBoxEdit();
            this.labelSoftMoveDecareRatio = new InoLabelControl();
            this.ComboxRatioXRDir = new InoComboBoxEdit();
            this.labelRatioXDir = new InoLabelControl();
            this.ComboxRatioZDir = new InoComboBoxEdit();
            this.labelRatioYDir = new InoLabelControl();
            this.ComboxRatioYDir = new InoComboBoxEdit();
            this.labelRatioZDir = new InoLabelControl();
            this.ComboxRatioXDir = new InoComboBoxEdit();
            this.labelRatioXRDir = new InoLabelControl();
            this.labelRatioZRDir = new InoLabelControl();
            this.labelRatioYRDir = new InoLabelControl();
            this.panelJoint = new InoGroupControl();
            this.inoTableLayoutPanel4 = new InoTableLayoutPanel();
            this.labelSoftMoveJointDir = new InoLabelControl();
            this.labelSoftMoveJointRatio = new InoLabelControl();
            this.labelJoint1 = new InoLabelControl();
            this.labelJoint2 = new InoLabelControl();
            this.ComboxRatioJoint3 = new InoComboBoxEdit();
            this.labelJoint3 = new InoLabelControl();
            this.ComboxRatioJoint2 = new InoComboBoxEdit();
            this.ComboxRatioJoint1 = new InoComboBoxEdit();
            this.labelJoint4 = new InoLabelControl();
            this.ComboxRatioJoint4 = new InoComboBoxEdit();
            this.labelJoint5 = new InoLabelControl();
            this.ComboxRatioJoint5 = new InoComboBoxEdit();
            this.labelJoint6 = new InoLabelControl();
            this.ComboxRatioJoint6 = new InoComboBoxEdit();
            this.panelBkground.SuspendLayout();
            this.panelHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxSoftMoveMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxSoftMoveParaIndex.Properties)).BeginInit();
            this.panelDecare.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupRangeSet)).BeginInit();
            this.groupRangeSet.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditActionZDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditActionYDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditActionXDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxRefCoor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDecareRatioSet)).BeginInit();
            this.groupDecareRatioSet.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioZRDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioYRDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioXRDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioZDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioYDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioXDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelJoint)).BeginInit();
            this.panelJoint.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint6.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBkground
            // 
            this.panelBkground.AutoSize = true;
            this.panelBkground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBkground.ColumnCount = 2;
            this.panelBkground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelBkground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelBkground.Controls.Add(this.panelHead, 0, 0);
            this.panelBkground.Controls.Add(this.panelDecare, 0, 1);
            this.panelBkground.Controls.Add(this.panelJoint, 0, 2);
            this.panelBkground.Location = new System.Drawing.Point(10, 10);
            this.panelBkground.Margin = new System.Windows.Forms.Padding(0);
            this.panelBkground.Name = "panelBkground";
            this.panelBkground.RowCount = 4;
            this.panelBkground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelBkground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelBkground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelBkground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelBkground.Size = new System.Drawing.Size(553, 528);
            this.panelBkground.TabIndex = 11;
            // 
            // panelHead
            // 
            this.panelHead.AutoSize = true;
            this.panelHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelHead.ColumnCount = 6;
            this.panelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelHead.Controls.Add(this.toggleSwitch1, 5, 0);
            this.panelHead.Controls.Add(this.comboxSoftMoveMode, 3, 0);
            this.panelHead.Controls.Add(this.labelSwitch, 4, 0);
            this.panelHead.Controls.Add(this.labelSoftMovePara, 0, 0);
            this.panelHead.Controls.Add(this.comboxSoftMoveParaIndex, 1, 0);
            this.panelHead.Controls.Add(this.labelSoftMoveMode, 2, 0);
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Margin = new System.Windows.Forms.Padding(0);
            this.panelHead.Name = "panelHead";
            this.panelHead.RowCount = 1;
            this.panelHead.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelHead.Size = new System.Drawing.Size(553, 30);
            this.panelHead.TabIndex = 10;
            // 
            // toggleSwitch1
            // 
            this.toggleSwitch1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.toggleSwitch1.Location = new System.Drawing.Point(457, 5);
            this.toggleSwitch1.Name = "toggleSwitch1";
            this.toggleSwitch1.Properties.AutoWidth = true;
            this.toggleSwitch1.Properties.OffText = UITools.GTR("未启用");
            this.toggleSwitch1.Properties.OnText = UITools.GTR("已启用");
            this.toggleSwitch1.Size = new System.Drawing.Size(93, 19);
            this.toggleSwitch1.TabIndex = 3;
            // 
            // comboxSoftMoveMode
            // 
            this.comboxSoftMoveMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboxSoftMoveMode.Location = new System.Drawing.Point(279, 5);
            this.comboxSoftMoveMode.Margin = new System.Windows.Forms.Padding(5);
            this.comboxSoftMoveMode.MinimumSize = new System.Drawing.Size(100, 21);
            this.comboxSoftMoveMode.Name = "comboxSoftMoveMode";
            this.comboxSoftMoveMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboxSoftMoveMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboxSoftMoveMode.Size = new System.Drawing.Size(100, 20);
            this.comboxSoftMoveMode.TabIndex = 5;
            this.comboxSoftMoveMode.SelectedIndexChanged += new System.EventHandler(this.comboxSoftMoveMode_SelectedIndexChanged);
            // 
            // labelSwitch
            // 
            this.labelSwitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSwitch.Location = new System.Drawing.Point(389, 8);
            this.labelSwitch.Margin = new System.Windows.Forms.Padding(5);
            this.labelSwitch.Name = "labelSwitch";
            this.labelSwitch.Size = new System.Drawing.Size(60, 14);
            this.labelSwitch.TabIndex = 2;
            this.labelSwitch.Text = UITools.GTR("启用开关：");
            // 
            // labelSoftMovePara
            // 
            this.labelSoftMovePara.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoftMovePara.Location = new System.Drawing.Point(5, 8);
            this.labelSoftMovePara.Margin = new System.Windows.Forms.Padding(5);
            this.labelSoftMovePara.Name = "labelSoftMovePara";
            this.labelSoftMovePara.Size = new System.Drawing.Size(72, 14);
            this.labelSoftMovePara.TabIndex = 0;
            this.labelSoftMovePara.Text = UITools.GTR("软浮动参数：");
            // 
            // comboxSoftMoveParaIndex
            // 
            this.comboxSoftMoveParaIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboxSoftMoveParaIndex.Location = new System.Drawing.Point(87, 5);
            this.comboxSoftMoveParaIndex.Margin = new System.Windows.Forms.Padding(5);
            this.comboxSoftMoveParaIndex.MinimumSize = new System.Drawing.Size(100, 21);
            this.comboxSoftMoveParaIndex.Name = "comboxSoftMoveParaIndex";
            this.comboxSoftMoveParaIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboxSoftMoveParaIndex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboxSoftMoveParaIndex.Size = new System.Drawing.Size(100, 20);
            this.comboxSoftMoveParaIndex.TabIndex = 4;
            this.comboxSoftMoveParaIndex.SelectedIndexChanged += new System.EventHandler(this.comboxSoftMoveParaIndex_SelectedIndexChanged);
            // 
            // labelSoftMoveMode
            // 
            this.labelSoftMoveMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoftMoveMode.Location = new System.Drawing.Point(197, 8);
            this.labelSoftMoveMode.Margin = new System.Windows.Forms.Padding(5);
            this.labelSoftMoveMode.Name = "labelSoftMoveMode";
            this.labelSoftMoveMode.Size = new System.Drawing.Size(72, 14);
            this.labelSoftMoveMode.TabIndex = 1;
            this.labelSoftMoveMode.Text = UITools.GTR("软浮动模式：");
            // 
            // panelDecare
            // 
            this.panelDecare.AutoSize = true;
            this.panelDecare.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDecare.ColumnCount = 2;
            this.panelDecare.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelDecare.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelDecare.Controls.Add(this.inoTableLayoutPanel1, 0, 0);
            this.panelDecare.Controls.Add(this.groupDecareRatioSet, 1, 0);
            this.panelDecare.Location = new System.Drawing.Point(0, 30);
            this.panelDecare.Margin = new System.Windows.Forms.Padding(0);
            this.panelDecare.Name = "panelDecare";
            this.panelDecare.RowCount = 1;
            this.panelDecare.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelDecare.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 249F));
            this.panelDecare.Size = new System.Drawing.Size(396, 249);
            this.panelDecare.TabIndex = 9;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelRefCoor, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.groupRangeSet, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboxRefCoor, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(192, 249);
            this.inoTableLayoutPanel1.TabIndex = 6;
            // 
            // labelRefCoor
            // 
            this.labelRefCoor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRefCoor.Location = new System.Drawing.Point(5, 8);
            this.labelRefCoor.Margin = new System.Windows.Forms.Padding(5);
            this.labelRefCoor.Name = "labelRefCoor";
            this.labelRefCoor.Size = new System.Drawing.Size(72, 14);
            this.labelRefCoor.TabIndex = 0;
            this.labelRefCoor.Text = UITools.GTR("参考坐标系：");
            // 
            // groupRangeSet
            // 
            this.groupRangeSet.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.groupRangeSet, 2);
            this.groupRangeSet.Controls.Add(this.inoTableLayoutPanel2);
            this.groupRangeSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRangeSet.Location = new System.Drawing.Point(5, 35);
            this.groupRangeSet.Margin = new System.Windows.Forms.Padding(5);
            this.groupRangeSet.Name = "groupRangeSet";
            this.groupRangeSet.Padding = new System.Windows.Forms.Padding(5);
            this.groupRangeSet.Size = new System.Drawing.Size(182, 209);
            this.groupRangeSet.TabIndex = 7;
            this.groupRangeSet.Text = UITools.GTR("范围设置");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 4;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelActionZDirUnit, 2, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelActionRange, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelActionYDirUnit, 2, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelRangeValue, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelActionXDirUnit, 2, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelActionXDir, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.EditActionZDir, 1, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelActionYDir, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.EditActionYDir, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelActionZDir, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.EditActionXDir, 1, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 5;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(168, 174);
            this.inoTableLayoutPanel2.TabIndex = 7;
            // 
            // labelActionZDirUnit
            // 
            this.labelActionZDirUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelActionZDirUnit.Location = new System.Drawing.Point(143, 92);
            this.labelActionZDirUnit.Margin = new System.Windows.Forms.Padding(5);
            this.labelActionZDirUnit.Name = "labelActionZDirUnit";
            this.labelActionZDirUnit.Size = new System.Drawing.Size(20, 14);
            this.labelActionZDirUnit.TabIndex = 4;
            this.labelActionZDirUnit.Text = UITools.GTR("mm");
            // 
            // labelActionRange
            // 
            this.labelActionRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelActionRange.Location = new System.Drawing.Point(5, 5);
            this.labelActionRange.Margin = new System.Windows.Forms.Padding(5);
            this.labelActionRange.Name = "labelActionRange";
            this.labelActionRange.Size = new System.Drawing.Size(48, 14);
            this.labelActionRange.TabIndex = 0;
            this.labelActionRange.Text = UITools.GTR("动作方向");
            // 
            // labelActionYDirUnit
            // 
            this.labelActionYDirUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelActionYDirUnit.Location = new System.Drawing.Point(143, 62);
            this.labelActionYDirUnit.Margin = new System.Windows.Forms.Padding(5);
            this.labelActionYDirUnit.Name = "labelActionYDirUnit";
            this.labelActionYDirUnit.Size = new System.Drawing.Size(20, 14);
            this.labelActionYDirUnit.TabIndex = 3;
            this.labelActionYDirUnit.Text = UITools.GTR("mm");
            // 
            // labelRangeValue
            // 
            this.labelRangeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRangeValue.Location = new System.Drawing.Point(63, 5);
            this.labelRangeValue.Margin = new System.Windows.Forms.Padding(5);
            this.labelRangeValue.Name = "labelRangeValue";
            this.labelRangeValue.Size = new System.Drawing.Size(36, 14);
            this.labelRangeValue.TabIndex = 0;
            this.labelRangeValue.Text = UITools.GTR("范围值");
            // 
            // labelActionXDirUnit
            // 
            this.labelActionXDirUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelActionXDirUnit.Location = new System.Drawing.Point(143, 32);
            this.labelActionXDirUnit.Margin = new System.Windows.Forms.Padding(5);
            this.labelActionXDirUnit.Name = "labelActionXDirUnit";
            this.labelActionXDirUnit.Size = new System.Drawing.Size(20, 14);
            this.labelActionXDirUnit.TabIndex = 2;
            this.labelActionXDirUnit.Text = UITools.GTR("mm");
            // 
            // labelActionXDir
            // 
            this.labelActionXDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelActionXDir.Location = new System.Drawing.Point(5, 32);
            this.labelActionXDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelActionXDir.Name = "labelActionXDir";
            this.labelActionXDir.Size = new System.Drawing.Size(31, 14);
            this.labelActionXDir.TabIndex = 0;
            this.labelActionXDir.Text = UITools.GTR("X方向");
            // 
            // EditActionZDir
            // 
            this.EditActionZDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.EditActionZDir.EditValue = "200";
            this.EditActionZDir.Location = new System.Drawing.Point(63, 89);
            this.EditActionZDir.Margin = new System.Windows.Forms.Padding(5);
            this.EditActionZDir.MinimumSize = new System.Drawing.Size(70, 20);
            this.EditActionZDir.Name = "EditActionZDir";
            this.EditActionZDir.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.EditActionZDir.Properties.MaskSettings.Set("mask", "d");
            this.EditActionZDir.Properties.UseMaskAsDisplayFormat = true;
            this.EditActionZDir.Size = new System.Drawing.Size(70, 20);
            this.EditActionZDir.TabIndex = 1;
            this.EditActionZDir.Validating += new System.ComponentModel.CancelEventHandler(this.EditActionDir_Validating);
            // 
            // labelActionYDir
            // 
            this.labelActionYDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelActionYDir.Location = new System.Drawing.Point(5, 62);
            this.labelActionYDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelActionYDir.Name = "labelActionYDir";
            this.labelActionYDir.Size = new System.Drawing.Size(32, 14);
            this.labelActionYDir.TabIndex = 0;
            this.labelActionYDir.Text = UITools.GTR("Y方向");
            // 
            // EditActionYDir
            // 
            this.EditActionYDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.EditActionYDir.EditValue = "200";
            this.EditActionYDir.Location = new System.Drawing.Point(63, 59);
            this.EditActionYDir.Margin = new System.Windows.Forms.Padding(5);
            this.EditActionYDir.MinimumSize = new System.Drawing.Size(70, 20);
            this.EditActionYDir.Name = "EditActionYDir";
            this.EditActionYDir.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.EditActionYDir.Properties.MaskSettings.Set("mask", "d");
            this.EditActionYDir.Properties.UseMaskAsDisplayFormat = true;
            this.EditActionYDir.Size = new System.Drawing.Size(70, 20);
            this.EditActionYDir.TabIndex = 1;
            this.EditActionYDir.Validating += new System.ComponentModel.CancelEventHandler(this.EditActionDir_Validating);
            // 
            // labelActionZDir
            // 
            this.labelActionZDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelActionZDir.Location = new System.Drawing.Point(5, 92);
            this.labelActionZDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelActionZDir.Name = "labelActionZDir";
            this.labelActionZDir.Size = new System.Drawing.Size(31, 14);
            this.labelActionZDir.TabIndex = 0;
            this.labelActionZDir.Text = UITools.GTR("Z方向");
            // 
            // EditActionXDir
            // 
            this.EditActionXDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.EditActionXDir.EditValue = "200";
            this.EditActionXDir.Location = new System.Drawing.Point(63, 29);
            this.EditActionXDir.Margin = new System.Windows.Forms.Padding(5);
            this.EditActionXDir.MinimumSize = new System.Drawing.Size(70, 20);
            this.EditActionXDir.Name = "EditActionXDir";
            this.EditActionXDir.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.EditActionXDir.Properties.MaskSettings.Set("mask", "d");
            this.EditActionXDir.Properties.UseMaskAsDisplayFormat = true;
            this.EditActionXDir.Size = new System.Drawing.Size(70, 20);
            this.EditActionXDir.TabIndex = 1;
            this.EditActionXDir.Validating += new System.ComponentModel.CancelEventHandler(this.EditActionDir_Validating);
            // 
            // comboxRefCoor
            // 
            this.comboxRefCoor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboxRefCoor.Location = new System.Drawing.Point(87, 5);
            this.comboxRefCoor.Margin = new System.Windows.Forms.Padding(5);
            this.comboxRefCoor.MinimumSize = new System.Drawing.Size(100, 21);
            this.comboxRefCoor.Name = "comboxRefCoor";
            this.comboxRefCoor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboxRefCoor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboxRefCoor.Size = new System.Drawing.Size(100, 20);
            this.comboxRefCoor.TabIndex = 6;
            // 
            // groupDecareRatioSet
            // 
            this.groupDecareRatioSet.AutoSize = true;
            this.groupDecareRatioSet.Controls.Add(this.inoTableLayoutPanel3);
            this.groupDecareRatioSet.Location = new System.Drawing.Point(197, 5);
            this.groupDecareRatioSet.Margin = new System.Windows.Forms.Padding(5);
            this.groupDecareRatioSet.Name = "groupDecareRatioSet";
            this.groupDecareRatioSet.Padding = new System.Windows.Forms.Padding(5);
            this.groupDecareRatioSet.Size = new System.Drawing.Size(194, 239);
            this.groupDecareRatioSet.TabIndex = 0;
            this.groupDecareRatioSet.Text = UITools.GTR("比率设置");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.ComboxRatioZRDir, 1, 6);
            this.inoTableLayoutPanel3.Controls.Add(this.labelSoftMoveDecareDir, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.ComboxRatioYRDir, 1, 5);
            this.inoTableLayoutPanel3.Controls.Add(this.labelSoftMoveDecareRatio, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.ComboxRatioXRDir, 1, 4);
            this.inoTableLayoutPanel3.Controls.Add(this.labelRatioXDir, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.ComboxRatioZDir, 1, 3);
            this.inoTableLayoutPanel3.Controls.Add(this.labelRatioYDir, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.ComboxRatioYDir, 1, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.labelRatioZDir, 0, 3);
            this.inoTableLayoutPanel3.Controls.Add(this.ComboxRatioXDir, 1, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.labelRatioXRDir, 0, 4);
            this.inoTableLayoutPanel3.Controls.Add(this.labelRatioZRDir, 0, 6);
            this.inoTableLayoutPanel3.Controls.Add(this.labelRatioYRDir, 0, 5);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 8;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(180, 204);
            this.inoTableLayoutPanel3.TabIndex = 8;
            // 
            // ComboxRatioZRDir
            // 
            this.ComboxRatioZRDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioZRDir.EditValue = "0%";
            this.ComboxRatioZRDir.Location = new System.Drawing.Point(75, 179);
            this.ComboxRatioZRDir.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioZRDir.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioZRDir.Name = "ComboxRatioZRDir";
            this.ComboxRatioZRDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioZRDir.Properties.Items.AddRange(new object[] {
            "0%",
            "100%"});
            this.ComboxRatioZRDir.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioZRDir.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioZRDir.TabIndex = 13;
            // 
            // labelSoftMoveDecareDir
            // 
            this.labelSoftMoveDecareDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoftMoveDecareDir.Location = new System.Drawing.Point(5, 5);
            this.labelSoftMoveDecareDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelSoftMoveDecareDir.Name = "labelSoftMoveDecareDir";
            this.labelSoftMoveDecareDir.Size = new System.Drawing.Size(60, 14);
            this.labelSoftMoveDecareDir.TabIndex = 0;
            this.labelSoftMoveDecareDir.Text = UITools.GTR("软浮动方向");
            // 
            // ComboxRatioYRDir
            // 
            this.ComboxRatioYRDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioYRDir.EditValue = "0%";
            this.ComboxRatioYRDir.Location = new System.Drawing.Point(75, 149);
            this.ComboxRatioYRDir.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioYRDir.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioYRDir.Name = "ComboxRatioYRDir";
            this.ComboxRatioYRDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioYRDir.Properties.Items.AddRange(new object[] {
            "0%",
            "100%"});
            this.ComboxRatioYRDir.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioYRDir.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioYRDir.TabIndex = 12;
            // 
            // labelSoftMoveDecareRatio
            // 
            this.labelSoftMoveDecareRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoftMoveDecareRatio.Location = new System.Drawing.Point(75, 5);
            this.labelSoftMoveDecareRatio.Margin = new System.Windows.Forms.Padding(5);
            this.labelSoftMoveDecareRatio.Name = "labelSoftMoveDecareRatio";
            this.labelSoftMoveDecareRatio.Size = new System.Drawing.Size(60, 14);
            this.labelSoftMoveDecareRatio.TabIndex = 7;
            this.labelSoftMoveDecareRatio.Text = UITools.GTR("软浮动比率");
            // 
            // ComboxRatioXRDir
            // 
            this.ComboxRatioXRDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioXRDir.EditValue = "0%";
            this.ComboxRatioXRDir.Location = new System.Drawing.Point(75, 119);
            this.ComboxRatioXRDir.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioXRDir.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioXRDir.Name = "ComboxRatioXRDir";
            this.ComboxRatioXRDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioXRDir.Properties.Items.AddRange(new object[] {
            "0%",
            "100%"});
            this.ComboxRatioXRDir.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioXRDir.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioXRDir.TabIndex = 11;
            // 
            // labelRatioXDir
            // 
            this.labelRatioXDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRatioXDir.Location = new System.Drawing.Point(5, 32);
            this.labelRatioXDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelRatioXDir.Name = "labelRatioXDir";
            this.labelRatioXDir.Size = new System.Drawing.Size(31, 14);
            this.labelRatioXDir.TabIndex = 1;
            this.labelRatioXDir.Text = UITools.GTR("X方向");
            // 
            // ComboxRatioZDir
            // 
            this.ComboxRatioZDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioZDir.EditValue = "0%";
            this.ComboxRatioZDir.Location = new System.Drawing.Point(75, 89);
            this.ComboxRatioZDir.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioZDir.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioZDir.Name = "ComboxRatioZDir";
            this.ComboxRatioZDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioZDir.Properties.Items.AddRange(new object[] {
            "0%",
            "100%"});
            this.ComboxRatioZDir.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioZDir.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioZDir.TabIndex = 10;
            // 
            // labelRatioYDir
            // 
            this.labelRatioYDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRatioYDir.Location = new System.Drawing.Point(5, 62);
            this.labelRatioYDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelRatioYDir.Name = "labelRatioYDir";
            this.labelRatioYDir.Size = new System.Drawing.Size(32, 14);
            this.labelRatioYDir.TabIndex = 2;
            this.labelRatioYDir.Text = UITools.GTR("Y方向");
            // 
            // ComboxRatioYDir
            // 
            this.ComboxRatioYDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioYDir.EditValue = "0%";
            this.ComboxRatioYDir.Location = new System.Drawing.Point(75, 59);
            this.ComboxRatioYDir.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioYDir.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioYDir.Name = "ComboxRatioYDir";
            this.ComboxRatioYDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioYDir.Properties.Items.AddRange(new object[] {
            "0%",
            "100%"});
            this.ComboxRatioYDir.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioYDir.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioYDir.TabIndex = 9;
            // 
            // labelRatioZDir
            // 
            this.labelRatioZDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRatioZDir.Location = new System.Drawing.Point(5, 92);
            this.labelRatioZDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelRatioZDir.Name = "labelRatioZDir";
            this.labelRatioZDir.Size = new System.Drawing.Size(31, 14);
            this.labelRatioZDir.TabIndex = 3;
            this.labelRatioZDir.Text = UITools.GTR("Z方向");
            // 
            // ComboxRatioXDir
            // 
            this.ComboxRatioXDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioXDir.EditValue = "0%";
            this.ComboxRatioXDir.Location = new System.Drawing.Point(75, 29);
            this.ComboxRatioXDir.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioXDir.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioXDir.Name = "ComboxRatioXDir";
            this.ComboxRatioXDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioXDir.Properties.Items.AddRange(new object[] {
            "0%",
            "100%"});
            this.ComboxRatioXDir.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioXDir.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioXDir.TabIndex = 8;
            // 
            // labelRatioXRDir
            // 
            this.labelRatioXRDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRatioXRDir.Location = new System.Drawing.Point(5, 122);
            this.labelRatioXRDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelRatioXRDir.Name = "labelRatioXRDir";
            this.labelRatioXRDir.Size = new System.Drawing.Size(31, 14);
            this.labelRatioXRDir.TabIndex = 4;
            this.labelRatioXRDir.Text = UITools.GTR("X旋转");
            // 
            // labelRatioZRDir
            // 
            this.labelRatioZRDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRatioZRDir.Location = new System.Drawing.Point(5, 182);
            this.labelRatioZRDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelRatioZRDir.Name = "labelRatioZRDir";
            this.labelRatioZRDir.Size = new System.Drawing.Size(31, 14);
            this.labelRatioZRDir.TabIndex = 6;
            this.labelRatioZRDir.Text = UITools.GTR("Z旋转");
            // 
            // labelRatioYRDir
            // 
            this.labelRatioYRDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRatioYRDir.Location = new System.Drawing.Point(5, 152);
            this.labelRatioYRDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelRatioYRDir.Name = "labelRatioYRDir";
            this.labelRatioYRDir.Size = new System.Drawing.Size(32, 14);
            this.labelRatioYRDir.TabIndex = 5;
            this.labelRatioYRDir.Text = UITools.GTR("Y旋转");
            // 
            // panelJoint
            // 
            this.panelJoint.AutoSize = true;
            this.panelJoint.Controls.Add(this.inoTableLayoutPanel4);
            this.panelJoint.Location = new System.Drawing.Point(5, 284);
            this.panelJoint.Margin = new System.Windows.Forms.Padding(5);
            this.panelJoint.Name = "panelJoint";
            this.panelJoint.Padding = new System.Windows.Forms.Padding(5);
            this.panelJoint.Size = new System.Drawing.Size(214, 239);
            this.panelJoint.TabIndex = 0;
            this.panelJoint.Text = UITools.GTR("比率设置");
            this.panelJoint.Visible = false;
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 6;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.labelSoftMoveJointDir, 0, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelSoftMoveJointRatio, 1, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelJoint1, 0, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelJoint2, 0, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.ComboxRatioJoint3, 1, 3);
            this.inoTableLayoutPanel4.Controls.Add(this.labelJoint3, 0, 3);
            this.inoTableLayoutPanel4.Controls.Add(this.ComboxRatioJoint2, 1, 2);
            this.inoTableLayoutPanel4.Controls.Add(this.ComboxRatioJoint1, 1, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelJoint4, 0, 4);
            this.inoTableLayoutPanel4.Controls.Add(this.ComboxRatioJoint4, 1, 4);
            this.inoTableLayoutPanel4.Controls.Add(this.labelJoint5, 0, 5);
            this.inoTableLayoutPanel4.Controls.Add(this.ComboxRatioJoint5, 1, 5);
            this.inoTableLayoutPanel4.Controls.Add(this.labelJoint6, 0, 6);
            this.inoTableLayoutPanel4.Controls.Add(this.ComboxRatioJoint6, 1, 6);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 8;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(200, 204);
            this.inoTableLayoutPanel4.TabIndex = 11;
            // 
            // labelSoftMoveJointDir
            // 
            this.labelSoftMoveJointDir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoftMoveJointDir.Location = new System.Drawing.Point(5, 5);
            this.labelSoftMoveJointDir.Margin = new System.Windows.Forms.Padding(5);
            this.labelSoftMoveJointDir.Name = "labelSoftMoveJointDir";
            this.labelSoftMoveJointDir.Size = new System.Drawing.Size(60, 14);
            this.labelSoftMoveJointDir.TabIndex = 0;
            this.labelSoftMoveJointDir.Text = UITools.GTR("软浮动关节");
            // 
            // labelSoftMoveJointRatio
            // 
            this.labelSoftMoveJointRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoftMoveJointRatio.Location = new System.Drawing.Point(75, 5);
            this.labelSoftMoveJointRatio.Margin = new System.Windows.Forms.Padding(5);
            this.labelSoftMoveJointRatio.Name = "labelSoftMoveJointRatio";
            this.labelSoftMoveJointRatio.Size = new System.Drawing.Size(60, 14);
            this.labelSoftMoveJointRatio.TabIndex = 7;
            this.labelSoftMoveJointRatio.Text = UITools.GTR("软浮动比率");
            // 
            // labelJoint1
            // 
            this.labelJoint1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJoint1.Location = new System.Drawing.Point(5, 32);
            this.labelJoint1.Margin = new System.Windows.Forms.Padding(5);
            this.labelJoint1.Name = "labelJoint1";
            this.labelJoint1.Size = new System.Drawing.Size(31, 14);
            this.labelJoint1.TabIndex = 1;
            this.labelJoint1.Text = UITools.GTR("关节1");
            // 
            // labelJoint2
            // 
            this.labelJoint2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJoint2.Location = new System.Drawing.Point(5, 62);
            this.labelJoint2.Margin = new System.Windows.Forms.Padding(5);
            this.labelJoint2.Name = "labelJoint2";
            this.labelJoint2.Size = new System.Drawing.Size(31, 14);
            this.labelJoint2.TabIndex = 2;
            this.labelJoint2.Text = UITools.GTR("关节2");
            // 
            // ComboxRatioJoint3
            // 
            this.ComboxRatioJoint3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioJoint3.EditValue = "0%";
            this.ComboxRatioJoint3.Location = new System.Drawing.Point(75, 89);
            this.ComboxRatioJoint3.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioJoint3.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioJoint3.Name = "ComboxRatioJoint3";
            this.ComboxRatioJoint3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioJoint3.Properties.Items.AddRange(new object[] {
            "0%",
            "1%",
            "25%",
            "50%",
            "75%",
            "100%"});
            this.ComboxRatioJoint3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioJoint3.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioJoint3.TabIndex = 10;
            // 
            // labelJoint3
            // 
            this.labelJoint3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJoint3.Location = new System.Drawing.Point(5, 92);
            this.labelJoint3.Margin = new System.Windows.Forms.Padding(5);
            this.labelJoint3.Name = "labelJoint3";
            this.labelJoint3.Size = new System.Drawing.Size(31, 14);
            this.labelJoint3.TabIndex = 3;
            this.labelJoint3.Text = UITools.GTR("关节3");
            // 
            // ComboxRatioJoint2
            // 
            this.ComboxRatioJoint2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioJoint2.EditValue = "0%";
            this.ComboxRatioJoint2.Location = new System.Drawing.Point(75, 59);
            this.ComboxRatioJoint2.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioJoint2.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioJoint2.Name = "ComboxRatioJoint2";
            this.ComboxRatioJoint2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioJoint2.Properties.Items.AddRange(new object[] {
            "0%",
            "1%",
            "25%",
            "50%",
            "75%",
            "100%"});
            this.ComboxRatioJoint2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioJoint2.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioJoint2.TabIndex = 9;
            // 
            // ComboxRatioJoint1
            // 
            this.ComboxRatioJoint1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioJoint1.EditValue = "0%";
            this.ComboxRatioJoint1.Location = new System.Drawing.Point(75, 29);
            this.ComboxRatioJoint1.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioJoint1.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioJoint1.Name = "ComboxRatioJoint1";
            this.ComboxRatioJoint1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioJoint1.Properties.Items.AddRange(new object[] {
            "0%",
            "1%",
            "25%",
            "50%",
            "75%",
            "100%"});
            this.ComboxRatioJoint1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioJoint1.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioJoint1.TabIndex = 8;
            // 
            // labelJoint4
            // 
            this.labelJoint4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJoint4.Location = new System.Drawing.Point(5, 122);
            this.labelJoint4.Margin = new System.Windows.Forms.Padding(5);
            this.labelJoint4.Name = "labelJoint4";
            this.labelJoint4.Size = new System.Drawing.Size(31, 14);
            this.labelJoint4.TabIndex = 4;
            this.labelJoint4.Text = UITools.GTR("关节4");
            // 
            // ComboxRatioJoint4
            // 
            this.ComboxRatioJoint4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioJoint4.EditValue = "0%";
            this.ComboxRatioJoint4.Location = new System.Drawing.Point(75, 119);
            this.ComboxRatioJoint4.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioJoint4.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioJoint4.Name = "ComboxRatioJoint4";
            this.ComboxRatioJoint4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioJoint4.Properties.Items.AddRange(new object[] {
            "0%",
            "1%",
            "25%",
            "50%",
            "75%",
            "100%"});
            this.ComboxRatioJoint4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioJoint4.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioJoint4.TabIndex = 11;
            // 
            // labelJoint5
            // 
            this.labelJoint5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJoint5.Location = new System.Drawing.Point(5, 152);
            this.labelJoint5.Margin = new System.Windows.Forms.Padding(5);
            this.labelJoint5.Name = "labelJoint5";
            this.labelJoint5.Size = new System.Drawing.Size(31, 14);
            this.labelJoint5.TabIndex = 5;
            this.labelJoint5.Text = UITools.GTR("关节5");
            // 
            // ComboxRatioJoint5
            // 
            this.ComboxRatioJoint5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioJoint5.EditValue = "0%";
            this.ComboxRatioJoint5.Location = new System.Drawing.Point(75, 149);
            this.ComboxRatioJoint5.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioJoint5.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioJoint5.Name = "ComboxRatioJoint5";
            this.ComboxRatioJoint5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioJoint5.Properties.Items.AddRange(new object[] {
            "0%",
            "1%",
            "25%",
            "50%",
            "75%",
            "100%"});
            this.ComboxRatioJoint5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioJoint5.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioJoint5.TabIndex = 12;
            // 
            // labelJoint6
            // 
            this.labelJoint6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelJoint6.Location = new System.Drawing.Point(5, 182);
            this.labelJoint6.Margin = new System.Windows.Forms.Padding(5);
            this.labelJoint6.Name = "labelJoint6";
            this.labelJoint6.Size = new System.Drawing.Size(31, 14);
            this.labelJoint6.TabIndex = 6;
            this.labelJoint6.Text = UITools.GTR("关节6");
            // 
            // ComboxRatioJoint6
            // 
            this.ComboxRatioJoint6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboxRatioJoint6.EditValue = "0%";
            this.ComboxRatioJoint6.Location = new System.Drawing.Point(75, 179);
            this.ComboxRatioJoint6.Margin = new System.Windows.Forms.Padding(5);
            this.ComboxRatioJoint6.MinimumSize = new System.Drawing.Size(100, 21);
            this.ComboxRatioJoint6.Name = "ComboxRatioJoint6";
            this.ComboxRatioJoint6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComboxRatioJoint6.Properties.Items.AddRange(new object[] {
            "0%",
            "1%",
            "25%",
            "50%",
            "75%",
            "100%"});
            this.ComboxRatioJoint6.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboxRatioJoint6.Size = new System.Drawing.Size(100, 20);
            this.ComboxRatioJoint6.TabIndex = 13;
            // 
            // SoftMoveSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelBkground);
            this.DoubleBuffered = true;
            this.Name = "SoftMoveSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(568, 543);
            this.panelBkground.ResumeLayout(false);
            this.panelBkground.PerformLayout();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxSoftMoveMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxSoftMoveParaIndex.Properties)).EndInit();
            this.panelDecare.ResumeLayout(false);
            this.panelDecare.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupRangeSet)).EndInit();
            this.groupRangeSet.ResumeLayout(false);
            this.groupRangeSet.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditActionZDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditActionYDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditActionXDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxRefCoor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDecareRatioSet)).EndInit();
            this.groupDecareRatioSet.ResumeLayout(false);
            this.groupDecareRatioSet.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioZRDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioYRDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioXRDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioZDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioYDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioXDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelJoint)).EndInit();
            this.panelJoint.ResumeLayout(false);
            this.panelJoint.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboxRatioJoint6.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private InoLabelControl labelSwitch;
        private InoLabelControl labelSoftMoveMode;
        private InoLabelControl labelSoftMovePara;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch1;
        private InoComboBoxEdit comboxSoftMoveParaIndex;
        private InoComboBoxEdit comboxSoftMoveMode;
        private InoComboBoxEdit comboxRefCoor;
        private InoLabelControl labelRefCoor;
        private InoGroupControl groupDecareRatioSet;
        private InoGroupControl groupRangeSet;
        private InoTextEdit EditActionZDir;
        private InoTextEdit EditActionYDir;
        private InoTextEdit EditActionXDir;
        private InoLabelControl labelRangeValue;
        private InoLabelControl labelActionZDir;
        private InoLabelControl labelActionYDir;
        private InoLabelControl labelActionXDir;
        private InoLabelControl labelActionRange;
        private InoComboBoxEdit ComboxRatioXDir;
        private InoLabelControl labelSoftMoveDecareRatio;
        private InoLabelControl labelRatioZRDir;
        private InoLabelControl labelRatioYRDir;
        private InoLabelControl labelRatioXRDir;
        private InoLabelControl labelRatioZDir;
        private InoLabelControl labelRatioYDir;
        private InoLabelControl labelRatioXDir;
        private InoLabelControl labelSoftMoveDecareDir;
        private InoGroupControl panelJoint;
        private InoComboBoxEdit ComboxRatioJoint1;
        private InoLabelControl labelSoftMoveJointRatio;
        private InoLabelControl labelJoint6;
        private InoLabelControl labelJoint5;
        private InoLabelControl labelJoint4;
        private InoLabelControl labelJoint3;
        private InoLabelControl labelJoint2;
        private InoLabelControl labelJoint1;
        private InoLabelControl labelSoftMoveJointDir;
        private InoComboBoxEdit ComboxRatioJoint6;
        private InoComboBoxEdit ComboxRatioJoint5;
        private InoComboBoxEdit ComboxRatioJoint4;
        private InoComboBoxEdit ComboxRatioJoint3;
        private InoComboBoxEdit ComboxRatioJoint2;
        private InoComboBoxEdit ComboxRatioZRDir;
        private InoComboBoxEdit ComboxRatioYRDir;
        private InoComboBoxEdit ComboxRatioXRDir;
        private InoComboBoxEdit ComboxRatioZDir;
        private InoComboBoxEdit ComboxRatioYDir;
        private InoLabelControl labelActionZDirUnit;
        private InoLabelControl labelActionYDirUnit;
        private InoLabelControl labelActionXDirUnit;
        private InoTableLayoutPanel panelDecare;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel panelHead;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        private InoTableLayoutPanel panelBkground;
    }
}
