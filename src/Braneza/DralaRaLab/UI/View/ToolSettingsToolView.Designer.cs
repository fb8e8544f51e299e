namespace Braneza.DralaRaLab.UI.View
{
    public class ToolSettingsToolView : DevExpress.XtraEditors.XtraUserControl
    {
        public SyvaTia.Business.InoTableLayoutPanel panelTool;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public SyvaTia.Business.InoGroupControl groupTLoad;
        public SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
        public SyvaTia.Business.InoPictureEdit picTLoad;
        public SyvaTia.Business.InoLabelControl labelControl4;
        public SyvaTia.Business.InoLabelControl labelControl5;
        public SyvaTia.Business.InoLabelControl labelControl7;
        public SyvaTia.Business.InoLabelControl labelControl6;
        public SyvaTia.Business.InoSimpleButton btnIdentifyFuntion;
        public SyvaTia.Business.InoTextEdit txtTLoadMass;
        public SyvaTia.Business.InoGroupControl groupRobHold;
        public SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel3;
        public DevExpress.XtraEditors.ToggleSwitch switchRobHold;
        public SyvaTia.Business.InoLabelControl labelRobHold;
        public SyvaTia.Business.InoGroupControl groupTFrame;
        public SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel2;
        public SyvaTia.Business.InoPictureEdit picTFrame;
        public SyvaTia.Business.InoSimpleButton btnClear;
        public SyvaTia.Business.InoTextEdit txtDescription;
        public SyvaTia.Business.InoSimpleButton btnCalibrate;
        public SyvaTia.Business.InoLabelControl labelTool;
        public SyvaTia.Business.InoComboBoxEdit combTool;
        public XYZABCEdit txtTFrame;
        public LoadEdit ToolLoadEdit;

        public ToolSettingsToolView()
        {
            InitializeComponent();
            string[] names = new string[6];
            for (int i = 0; i < 6; i++)
            {
                names[i] = "txtTFrame" + PosEditMsg.RNameSimple[i];
            }
            this.txtTFrame.SetName(names);
            names = new string[9];
            for (int i = 0; i < 9; i++)
            {
                names[i] = "txtTLoad" + PosEditMsg.LoadNameSimple[i];
            }
            this.ToolLoadEdit.SetName(names);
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
            this.panelTool = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupTLoad = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.picTLoad = new SyvaTia.Business.InoPictureEdit();
            this.labelControl5 = new SyvaTia.Business.InoLabelControl();
            this.labelControl7 = new SyvaTia.Business.InoLabelControl();
            this.labelControl6 = new SyvaTia.Business.InoLabelControl();
            this.txtTLoadMass = new SyvaTia.Business.InoTextEdit();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.btnIdentifyFuntion = new SyvaTia.Business.InoSimpleButton();
            this.ToolLoadEdit = new Braneza.DralaRaLab.UI.View.LoadEdit();
            this.groupRobHold = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.switchRobHold = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelRobHold = new SyvaTia.Business.InoLabelControl();
            this.groupTFrame = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.picTFrame = new SyvaTia.Business.InoPictureEdit();
            this.txtTFrame = new Braneza.DralaRaLab.UI.View.XYZABCEdit();
            this.btnClear = new SyvaTia.Business.InoSimpleButton();
            this.txtDescription = new SyvaTia.Business.InoTextEdit();
            this.btnCalibrate = new SyvaTia.Business.InoSimpleButton();
            this.labelTool = new SyvaTia.Business.InoLabelControl();
            this.combTool = new SyvaTia.Business.InoComboBoxEdit();
            this.panelTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.groupTLoad).BeginInit();
            this.groupTLoad.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTLoadMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupRobHold).BeginInit();
            this.groupRobHold.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchRobHold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupTFrame).BeginInit();
            this.groupTFrame.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTFrame.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combTool.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTool
            // 
            this.panelTool.AutoSize = true;
            this.panelTool.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTool.ColumnCount = 7;
            this.panelTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelTool.Controls.Add(this.groupTLoad, 0, 3);
            this.panelTool.Controls.Add(this.groupRobHold, 0, 1);
            this.panelTool.Controls.Add(this.groupTFrame, 0, 2);
            this.panelTool.Controls.Add(this.btnClear, 4, 0);
            this.panelTool.Controls.Add(this.txtDescription, 2, 0);
            this.panelTool.Controls.Add(this.btnCalibrate, 3, 0);
            this.panelTool.Controls.Add(this.labelTool, 0, 0);
            this.panelTool.Controls.Add(this.combTool, 1, 0);
            this.panelTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTool.Location = new System.Drawing.Point(0, 0);
            this.panelTool.Margin = new System.Windows.Forms.Padding(0);
            this.panelTool.Name = "panelTool";
            this.panelTool.RowCount = 5;
            this.panelTool.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTool.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTool.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTool.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTool.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelTool.Size = new System.Drawing.Size(791, 517);
            this.panelTool.TabIndex = 9;
            // 
            // groupTLoad
            // 
            this.groupTLoad.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupTLoad.AppearanceCaption.Options.UseFont = true;
            this.groupTLoad.AutoSize = true;
            this.groupTLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTool.SetColumnSpan(this.groupTLoad, 6);
            this.groupTLoad.Controls.Add(this.inoTableLayoutPanel1);
            this.groupTLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupTLoad.Location = new System.Drawing.Point(5, 318);
            this.groupTLoad.Margin = new System.Windows.Forms.Padding(5);
            this.groupTLoad.Name = "groupTLoad";
            this.groupTLoad.Padding = new System.Windows.Forms.Padding(5);
            this.groupTLoad.Size = new System.Drawing.Size(781, 194);
            this.groupTLoad.TabIndex = 3;
            this.groupTLoad.Text = UITools.GTR("工具负载(TLoad)");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.picTLoad, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.txtTLoadMass, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnIdentifyFuntion, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.ToolLoadEdit, 1, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(767, 161);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // picTLoad
            // 
            this.picTLoad.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picTLoad.Cursor = System.Windows.Forms.Cursors.Default;
            this.picTLoad.Location = new System.Drawing.Point(568, 5);
            this.picTLoad.Margin = new System.Windows.Forms.Padding(5);
            this.picTLoad.Name = "picTLoad";
            this.picTLoad.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picTLoad.Properties.Appearance.Options.UseBorderColor = true;
            this.picTLoad.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picTLoad.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picTLoad.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.inoTableLayoutPanel1.SetRowSpan(this.picTLoad, 5);
            this.picTLoad.Size = new System.Drawing.Size(194, 151);
            this.picTLoad.TabIndex = 36;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(5, 41);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 14);
            this.labelControl5.TabIndex = 76;
            this.labelControl5.Text = UITools.GTR("质心位置");
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(5, 92);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 14);
            this.labelControl7.TabIndex = 78;
            this.labelControl7.Text = UITools.GTR("负载惯量");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(5, 66);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 14);
            this.labelControl6.TabIndex = 77;
            this.labelControl6.Text = UITools.GTR("质心姿态");
            // 
            // txtTLoadMass
            // 
            this.txtTLoadMass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTLoadMass.EditValue = "0.000";
            this.txtTLoadMass.Location = new System.Drawing.Point(67, 7);
            this.txtTLoadMass.Margin = new System.Windows.Forms.Padding(5);
            this.txtTLoadMass.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtTLoadMass.Name = "txtTLoadMass";
            this.txtTLoadMass.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtTLoadMass.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.txtTLoadMass.Properties.MaskSettings.Set("mask", "f3");
            this.txtTLoadMass.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.txtTLoadMass.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.txtTLoadMass.Properties.UseMaskAsDisplayFormat = true;
            this.txtTLoadMass.Size = new System.Drawing.Size(70, 20);
            this.txtTLoadMass.TabIndex = 36;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(5, 10);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(51, 14);
            this.labelControl4.TabIndex = 75;
            this.labelControl4.Text = UITools.GTR("质量(kg)");
            // 
            // btnIdentifyFuntion
            // 
            this.btnIdentifyFuntion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIdentifyFuntion.AutoSize = true;
            this.btnIdentifyFuntion.Location = new System.Drawing.Point(147, 5);
            this.btnIdentifyFuntion.Margin = new System.Windows.Forms.Padding(5);
            this.btnIdentifyFuntion.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIdentifyFuntion.Name = "btnIdentifyFuntion";
            this.btnIdentifyFuntion.Size = new System.Drawing.Size(80, 25);
            this.btnIdentifyFuntion.TabIndex = 79;
            this.btnIdentifyFuntion.Text = UITools.GTR("负载辨识");
            // 
            // ToolLoadEdit
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.ToolLoadEdit, 2);
            this.ToolLoadEdit.Location = new System.Drawing.Point(65, 38);
            this.ToolLoadEdit.Name = "ToolLoadEdit";
            this.inoTableLayoutPanel1.SetRowSpan(this.ToolLoadEdit, 3);
            this.ToolLoadEdit.Size = new System.Drawing.Size(495, 72);
            this.ToolLoadEdit.TabIndex = 83;
            this.ToolLoadEdit.Text = UITools.GTR("loadEdit1");
            // 
            // groupRobHold
            // 
            this.groupRobHold.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupRobHold.AppearanceCaption.Options.UseFont = true;
            this.groupRobHold.AutoSize = true;
            this.groupRobHold.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTool.SetColumnSpan(this.groupRobHold, 6);
            this.groupRobHold.Controls.Add(this.inoTableLayoutPanel3);
            this.groupRobHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRobHold.Location = new System.Drawing.Point(5, 40);
            this.groupRobHold.Margin = new System.Windows.Forms.Padding(5);
            this.groupRobHold.Name = "groupRobHold";
            this.groupRobHold.Padding = new System.Windows.Forms.Padding(5);
            this.groupRobHold.Size = new System.Drawing.Size(781, 64);
            this.groupRobHold.TabIndex = 1;
            this.groupRobHold.Text = UITools.GTR("是否工具夹持(RobHold)");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.switchRobHold, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labelRobHold, 0, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 2;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(767, 31);
            this.inoTableLayoutPanel3.TabIndex = 8;
            // 
            // switchRobHold
            // 
            this.switchRobHold.EditValue = true;
            this.switchRobHold.Location = new System.Drawing.Point(58, 3);
            this.switchRobHold.Name = "switchRobHold";
            this.switchRobHold.Properties.AutoWidth = true;
            this.switchRobHold.Properties.OffText = UITools.GTR("False");
            this.switchRobHold.Properties.OnText = UITools.GTR("True");
            this.switchRobHold.Size = new System.Drawing.Size(103, 25);
            this.switchRobHold.TabIndex = 3;
            // 
            // labelRobHold
            // 
            this.labelRobHold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRobHold.Location = new System.Drawing.Point(5, 8);
            this.labelRobHold.Margin = new System.Windows.Forms.Padding(5);
            this.labelRobHold.Name = "labelRobHold";
            this.labelRobHold.Size = new System.Drawing.Size(45, 14);
            this.labelRobHold.TabIndex = 0;
            this.labelRobHold.Text = UITools.GTR("RobHold");
            // 
            // groupTFrame
            // 
            this.groupTFrame.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupTFrame.AppearanceCaption.Options.UseFont = true;
            this.groupTFrame.AutoSize = true;
            this.groupTFrame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTool.SetColumnSpan(this.groupTFrame, 6);
            this.groupTFrame.Controls.Add(this.inoTableLayoutPanel2);
            this.groupTFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupTFrame.Location = new System.Drawing.Point(5, 114);
            this.groupTFrame.Margin = new System.Windows.Forms.Padding(5);
            this.groupTFrame.Name = "groupTFrame";
            this.groupTFrame.Padding = new System.Windows.Forms.Padding(5);
            this.groupTFrame.Size = new System.Drawing.Size(781, 194);
            this.groupTFrame.TabIndex = 2;
            this.groupTFrame.Text = UITools.GTR("工具坐标系(TFrame)");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Controls.Add(this.picTFrame, 2, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.txtTFrame, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(767, 161);
            this.inoTableLayoutPanel2.TabIndex = 8;
            // 
            // picTFrame
            // 
            this.picTFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picTFrame.Cursor = System.Windows.Forms.Cursors.Default;
            this.picTFrame.Location = new System.Drawing.Point(506, 5);
            this.picTFrame.Margin = new System.Windows.Forms.Padding(5);
            this.picTFrame.Name = "picTFrame";
            this.picTFrame.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picTFrame.Properties.Appearance.Options.UseBorderColor = true;
            this.picTFrame.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picTFrame.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picTFrame.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.inoTableLayoutPanel2.SetRowSpan(this.picTFrame, 3);
            this.picTFrame.Size = new System.Drawing.Size(194, 151);
            this.picTFrame.TabIndex = 35;
            // 
            // txtTFrame
            // 
            this.txtTFrame.Location = new System.Drawing.Point(3, 23);
            this.txtTFrame.Name = "txtTFrame";
            this.txtTFrame.Size = new System.Drawing.Size(495, 49);
            this.txtTFrame.TabIndex = 36;
            this.txtTFrame.Text = UITools.GTR("xyzabcEdit1");
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.AutoSize = true;
            this.btnClear.Location = new System.Drawing.Point(453, 5);
            this.btnClear.Margin = new System.Windows.Forms.Padding(5);
            this.btnClear.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 25);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = UITools.GTR("重置");
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(193, 7);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(5);
            this.txtDescription.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.UseMaskAsDisplayFormat = true;
            this.txtDescription.Size = new System.Drawing.Size(160, 20);
            this.txtDescription.TabIndex = 37;
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibrate.AutoSize = true;
            this.btnCalibrate.Location = new System.Drawing.Point(363, 5);
            this.btnCalibrate.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibrate.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(80, 25);
            this.btnCalibrate.TabIndex = 2;
            this.btnCalibrate.Text = UITools.GTR("标定");
            // 
            // labelTool
            // 
            this.labelTool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTool.Location = new System.Drawing.Point(5, 10);
            this.labelTool.Margin = new System.Windows.Forms.Padding(5);
            this.labelTool.Name = "labelTool";
            this.labelTool.Size = new System.Drawing.Size(48, 14);
            this.labelTool.TabIndex = 0;
            this.labelTool.Text = UITools.GTR("当前编辑");
            // 
            // combTool
            // 
            this.combTool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combTool.Location = new System.Drawing.Point(63, 7);
            this.combTool.Margin = new System.Windows.Forms.Padding(5);
            this.combTool.Name = "combTool";
            this.combTool.Properties.AllowMouseWheel = false;
            this.combTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.combTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.combTool.Size = new System.Drawing.Size(120, 20);
            this.combTool.TabIndex = 1;
            // 
            // ToolSettingsToolView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelTool);
            this.DoubleBuffered = true;
            this.Name = "ToolSettingsToolView";
            this.Size = new System.Drawing.Size(791, 517);
            this.panelTool.ResumeLayout(false);
            this.panelTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTLoad)).EndInit();
            this.groupTLoad.ResumeLayout(false);
            this.groupTLoad.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTLoadMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRobHold)).EndInit();
            this.groupRobHold.ResumeLayout(false);
            this.groupRobHold.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchRobHold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTFrame)).EndInit();
            this.groupTFrame.ResumeLayout(false);
            this.groupTFrame.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTFrame.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combTool.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
