using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class BasicPointTeachPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabPane = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPage1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.flowLayoutPanel4 = new InoFlowLayoutPanel();
            this.btnPosition1 = new InoSimpleButton();
            this.labelDescription1 = new InoLabelControl();
            this.editPosition1J6 = new InoTextEdit();
            this.labelControl7 = new InoLabelControl();
            this.editPosition1J4 = new InoTextEdit();
            this.labelControl5 = new InoLabelControl();
            this.editPosition1J5 = new InoTextEdit();
            this.labelControl2 = new InoLabelControl();
            this.editPosition1J3 = new InoTextEdit();
            this.labelControl4 = new InoLabelControl();
            this.editPosition1J2 = new InoTextEdit();
            this.labelControl3 = new InoLabelControl();
            this.editPosition1J1 = new InoTextEdit();
            this.labelControl1 = new InoLabelControl();
            this.tabNavigationPage2 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.flowLayoutPanel3 = new InoFlowLayoutPanel();
            this.btnPosition2 = new InoSimpleButton();
            this.labelDescription2 = new InoLabelControl();
            this.editPosition2J6 = new InoTextEdit();
            this.labelControl8 = new InoLabelControl();
            this.editPosition2J4 = new InoTextEdit();
            this.labelControl9 = new InoLabelControl();
            this.editPosition2J5 = new InoTextEdit();
            this.labelControl10 = new InoLabelControl();
            this.editPosition2J3 = new InoTextEdit();
            this.labelControl11 = new InoLabelControl();
            this.editPosition2J2 = new InoTextEdit();
            this.labelControl12 = new InoLabelControl();
            this.editPosition2J1 = new InoTextEdit();
            this.labelControl13 = new InoLabelControl();
            this.tabNavigationPage3 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.flowLayoutPanel2 = new InoFlowLayoutPanel();
            this.btnPosition3 = new InoSimpleButton();
            this.labelDescription3 = new InoLabelControl();
            this.editPosition3J6 = new InoTextEdit();
            this.labelControl14 = new InoLabelControl();
            this.editPosition3J4 = new InoTextEdit();
            this.labelControl15 = new InoLabelControl();
            this.editPosition3J5 = new InoTextEdit();
            this.labelControl16 = new InoLabelControl();
            this.editPosition3J3 = new InoTextEdit();
            this.labelControl17 = new InoLabelControl();
            this.editPosition3J2 = new InoTextEdit();
            this.labelControl18 = new InoLabelControl();
            this.editPosition3J1 = new InoTextEdit();
            this.labelControl19 = new InoLabelControl();
            this.radioButtonTool = new InoRadioButton();
            this.radioButtonCamera = new InoRadioButton();
            this.labelControl6 = new InoLabelControl();
            this.comboBoxWobjNo = new InoComboBoxEdit();
            this.panelUserControl = new System.Windows.Forms.Panel();
            this.labelControl21 = new InoLabelControl();
            this.tableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl20 = new InoLabelControl();
            this.flowLayoutPanel1 = new InoFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane)).BeginInit();
            this.tabPane.SuspendLayout();
            this.tabNavigationPage1.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J1.Properties)).BeginInit();
            this.tabNavigationPage2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J1.Properties)).BeginInit();
            this.tabNavigationPage3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWobjNo.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPane
            // 
            this.tabPane.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.tabPane.Appearance.Options.UseBorderColor = true;
            this.tableLayoutPanel1.SetColumnSpan(this.tabPane, 2);
            this.tabPane.Controls.Add(this.tabNavigationPage1);
            this.tabPane.Controls.Add(this.tabNavigationPage2);
            this.tabPane.Controls.Add(this.tabNavigationPage3);
            this.tabPane.Location = new System.Drawing.Point(5, 33);
            this.tabPane.Margin = new System.Windows.Forms.Padding(5);
            this.tabPane.Name = "tabPane";
            this.tabPane.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPage1,
            this.tabNavigationPage2,
            this.tabNavigationPage3});
            this.tabPane.RegularSize = new System.Drawing.Size(527, 204);
            this.tabPane.SelectedPage = this.tabNavigationPage1;
            this.tabPane.Size = new System.Drawing.Size(527, 204);
            this.tabPane.TabIndex = 1;
            this.tabPane.Text = UITools.GTR("基准点一");
            // 
            // tabNavigationPage1
            // 
            this.tabNavigationPage1.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.tabNavigationPage1.Appearance.Options.UseBorderColor = true;
            this.tabNavigationPage1.Caption = UITools.GTR("基准点一");
            this.tabNavigationPage1.Controls.Add(this.flowLayoutPanel4);
            this.tabNavigationPage1.Controls.Add(this.editPosition1J6);
            this.tabNavigationPage1.Controls.Add(this.labelControl7);
            this.tabNavigationPage1.Controls.Add(this.editPosition1J4);
            this.tabNavigationPage1.Controls.Add(this.labelControl5);
            this.tabNavigationPage1.Controls.Add(this.editPosition1J5);
            this.tabNavigationPage1.Controls.Add(this.labelControl2);
            this.tabNavigationPage1.Controls.Add(this.editPosition1J3);
            this.tabNavigationPage1.Controls.Add(this.labelControl4);
            this.tabNavigationPage1.Controls.Add(this.editPosition1J2);
            this.tabNavigationPage1.Controls.Add(this.labelControl3);
            this.tabNavigationPage1.Controls.Add(this.editPosition1J1);
            this.tabNavigationPage1.Controls.Add(this.labelControl1);
            this.tabNavigationPage1.Name = "tabNavigationPage1";
            this.tabNavigationPage1.Properties.AppearanceCaption.BorderColor = System.Drawing.Color.Silver;
            this.tabNavigationPage1.Properties.AppearanceCaption.Options.UseBorderColor = true;
            this.tabNavigationPage1.Size = new System.Drawing.Size(527, 171);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.btnPosition1);
            this.flowLayoutPanel4.Controls.Add(this.labelDescription1);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(40, 121);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(272, 40);
            this.flowLayoutPanel4.TabIndex = 6;
            // 
            // btnPosition1
            // 
            this.btnPosition1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPosition1.AutoSize = true;
            this.btnPosition1.Location = new System.Drawing.Point(5, 5);
            this.btnPosition1.Margin = new System.Windows.Forms.Padding(5);
            this.btnPosition1.MinimumSize = new System.Drawing.Size(100, 30);
            this.btnPosition1.Name = "btnPosition1";
            this.btnPosition1.Size = new System.Drawing.Size(100, 30);
            this.btnPosition1.TabIndex = 69;
            this.btnPosition1.Text = UITools.GTR("取当前点");
            this.btnPosition1.Click += new System.EventHandler(this.btnGetPosition1_Click);
            // 
            // labelDescription1
            // 
            this.labelDescription1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDescription1.Location = new System.Drawing.Point(115, 13);
            this.labelDescription1.Margin = new System.Windows.Forms.Padding(5);
            this.labelDescription1.Name = "labelDescription1";
            this.labelDescription1.Size = new System.Drawing.Size(152, 14);
            this.labelDescription1.TabIndex = 70;
            this.labelDescription1.Text = UITools.GTR("说明: 以末端工具标定基准点");
            // 
            // editPosition1J6
            // 
            this.editPosition1J6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition1J6.EditValue = "0";
            this.editPosition1J6.Location = new System.Drawing.Point(408, 83);
            this.editPosition1J6.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition1J6.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition1J6.Name = "editPosition1J6";
            this.editPosition1J6.Properties.Mask.EditMask = "f3";
            this.editPosition1J6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition1J6.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition1J6.Size = new System.Drawing.Size(70, 20);
            this.editPosition1J6.TabIndex = 68;
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(373, 87);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 14);
            this.labelControl7.TabIndex = 67;
            this.labelControl7.Text = UITools.GTR("J6：");
            // 
            // editPosition1J4
            // 
            this.editPosition1J4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition1J4.EditValue = "0";
            this.editPosition1J4.Location = new System.Drawing.Point(75, 83);
            this.editPosition1J4.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition1J4.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition1J4.Name = "editPosition1J4";
            this.editPosition1J4.Properties.Mask.EditMask = "f3";
            this.editPosition1J4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition1J4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition1J4.Size = new System.Drawing.Size(70, 20);
            this.editPosition1J4.TabIndex = 66;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(40, 87);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 14);
            this.labelControl5.TabIndex = 65;
            this.labelControl5.Text = UITools.GTR("J4：");
            // 
            // editPosition1J5
            // 
            this.editPosition1J5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition1J5.EditValue = "0";
            this.editPosition1J5.Location = new System.Drawing.Point(245, 83);
            this.editPosition1J5.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition1J5.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition1J5.Name = "editPosition1J5";
            this.editPosition1J5.Properties.Mask.EditMask = "f3";
            this.editPosition1J5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition1J5.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition1J5.Size = new System.Drawing.Size(70, 20);
            this.editPosition1J5.TabIndex = 64;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(210, 87);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 63;
            this.labelControl2.Text = UITools.GTR("J5：");
            // 
            // editPosition1J3
            // 
            this.editPosition1J3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition1J3.EditValue = "0";
            this.editPosition1J3.Location = new System.Drawing.Point(408, 39);
            this.editPosition1J3.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition1J3.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition1J3.Name = "editPosition1J3";
            this.editPosition1J3.Properties.Mask.EditMask = "f3";
            this.editPosition1J3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition1J3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition1J3.Size = new System.Drawing.Size(70, 20);
            this.editPosition1J3.TabIndex = 62;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(373, 43);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(24, 14);
            this.labelControl4.TabIndex = 61;
            this.labelControl4.Text = UITools.GTR("J3：");
            // 
            // editPosition1J2
            // 
            this.editPosition1J2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition1J2.EditValue = "0";
            this.editPosition1J2.Location = new System.Drawing.Point(245, 39);
            this.editPosition1J2.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition1J2.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition1J2.Name = "editPosition1J2";
            this.editPosition1J2.Properties.Mask.EditMask = "f3";
            this.editPosition1J2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition1J2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition1J2.Size = new System.Drawing.Size(70, 20);
            this.editPosition1J2.TabIndex = 60;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(210, 43);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 14);
            this.labelControl3.TabIndex = 59;
            this.labelControl3.Text = UITools.GTR("J2：");
            // 
            // editPosition1J1
            // 
            this.editPosition1J1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition1J1.EditValue = "0";
            this.editPosition1J1.Location = new System.Drawing.Point(75, 39);
            this.editPosition1J1.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition1J1.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition1J1.Name = "editPosition1J1";
            this.editPosition1J1.Properties.Mask.EditMask = "f3";
            this.editPosition1J1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition1J1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition1J1.Size = new System.Drawing.Size(70, 20);
            this.editPosition1J1.TabIndex = 58;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(40, 43);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 56;
            this.labelControl1.Text = UITools.GTR("J1：");
            // 
            // tabNavigationPage2
            // 
            this.tabNavigationPage2.Caption = UITools.GTR("基准点二");
            this.tabNavigationPage2.Controls.Add(this.flowLayoutPanel3);
            this.tabNavigationPage2.Controls.Add(this.editPosition2J6);
            this.tabNavigationPage2.Controls.Add(this.labelControl8);
            this.tabNavigationPage2.Controls.Add(this.editPosition2J4);
            this.tabNavigationPage2.Controls.Add(this.labelControl9);
            this.tabNavigationPage2.Controls.Add(this.editPosition2J5);
            this.tabNavigationPage2.Controls.Add(this.labelControl10);
            this.tabNavigationPage2.Controls.Add(this.editPosition2J3);
            this.tabNavigationPage2.Controls.Add(this.labelControl11);
            this.tabNavigationPage2.Controls.Add(this.editPosition2J2);
            this.tabNavigationPage2.Controls.Add(this.labelControl12);
            this.tabNavigationPage2.Controls.Add(this.editPosition2J1);
            this.tabNavigationPage2.Controls.Add(this.labelControl13);
            this.tabNavigationPage2.Name = "tabNavigationPage2";
            this.tabNavigationPage2.Size = new System.Drawing.Size(527, 171);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.btnPosition2);
            this.flowLayoutPanel3.Controls.Add(this.labelDescription2);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(40, 120);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(272, 40);
            this.flowLayoutPanel3.TabIndex = 6;
            // 
            // btnPosition2
            // 
            this.btnPosition2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPosition2.AutoSize = true;
            this.btnPosition2.Location = new System.Drawing.Point(5, 5);
            this.btnPosition2.Margin = new System.Windows.Forms.Padding(5);
            this.btnPosition2.MinimumSize = new System.Drawing.Size(100, 30);
            this.btnPosition2.Name = "btnPosition2";
            this.btnPosition2.Size = new System.Drawing.Size(100, 30);
            this.btnPosition2.TabIndex = 82;
            this.btnPosition2.Text = UITools.GTR("取当前点");
            this.btnPosition2.Click += new System.EventHandler(this.btnGetPosition2_Click);
            // 
            // labelDescription2
            // 
            this.labelDescription2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDescription2.Location = new System.Drawing.Point(115, 13);
            this.labelDescription2.Margin = new System.Windows.Forms.Padding(5);
            this.labelDescription2.Name = "labelDescription2";
            this.labelDescription2.Size = new System.Drawing.Size(152, 14);
            this.labelDescription2.TabIndex = 83;
            this.labelDescription2.Text = UITools.GTR("说明: 以末端工具标定基准点");
            // 
            // editPosition2J6
            // 
            this.editPosition2J6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition2J6.EditValue = "0";
            this.editPosition2J6.Location = new System.Drawing.Point(408, 83);
            this.editPosition2J6.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition2J6.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition2J6.Name = "editPosition2J6";
            this.editPosition2J6.Properties.Mask.EditMask = "f3";
            this.editPosition2J6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition2J6.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition2J6.Size = new System.Drawing.Size(70, 20);
            this.editPosition2J6.TabIndex = 81;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(373, 87);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(24, 14);
            this.labelControl8.TabIndex = 80;
            this.labelControl8.Text = UITools.GTR("J6：");
            // 
            // editPosition2J4
            // 
            this.editPosition2J4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition2J4.EditValue = "0";
            this.editPosition2J4.Location = new System.Drawing.Point(75, 83);
            this.editPosition2J4.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition2J4.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition2J4.Name = "editPosition2J4";
            this.editPosition2J4.Properties.Mask.EditMask = "f3";
            this.editPosition2J4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition2J4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition2J4.Size = new System.Drawing.Size(70, 20);
            this.editPosition2J4.TabIndex = 79;
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(40, 87);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(24, 14);
            this.labelControl9.TabIndex = 78;
            this.labelControl9.Text = UITools.GTR("J4：");
            // 
            // editPosition2J5
            // 
            this.editPosition2J5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition2J5.EditValue = "0";
            this.editPosition2J5.Location = new System.Drawing.Point(245, 83);
            this.editPosition2J5.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition2J5.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition2J5.Name = "editPosition2J5";
            this.editPosition2J5.Properties.Mask.EditMask = "f3";
            this.editPosition2J5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition2J5.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition2J5.Size = new System.Drawing.Size(70, 20);
            this.editPosition2J5.TabIndex = 77;
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Location = new System.Drawing.Point(210, 87);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(24, 14);
            this.labelControl10.TabIndex = 76;
            this.labelControl10.Text = UITools.GTR("J5：");
            // 
            // editPosition2J3
            // 
            this.editPosition2J3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition2J3.EditValue = "0";
            this.editPosition2J3.Location = new System.Drawing.Point(408, 39);
            this.editPosition2J3.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition2J3.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition2J3.Name = "editPosition2J3";
            this.editPosition2J3.Properties.Mask.EditMask = "f3";
            this.editPosition2J3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition2J3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition2J3.Size = new System.Drawing.Size(70, 20);
            this.editPosition2J3.TabIndex = 75;
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Location = new System.Drawing.Point(373, 43);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 14);
            this.labelControl11.TabIndex = 74;
            this.labelControl11.Text = UITools.GTR("J3：");
            // 
            // editPosition2J2
            // 
            this.editPosition2J2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition2J2.EditValue = "0";
            this.editPosition2J2.Location = new System.Drawing.Point(245, 39);
            this.editPosition2J2.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition2J2.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition2J2.Name = "editPosition2J2";
            this.editPosition2J2.Properties.Mask.EditMask = "f3";
            this.editPosition2J2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition2J2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition2J2.Size = new System.Drawing.Size(70, 20);
            this.editPosition2J2.TabIndex = 73;
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Location = new System.Drawing.Point(210, 43);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(24, 14);
            this.labelControl12.TabIndex = 72;
            this.labelControl12.Text = UITools.GTR("J2：");
            // 
            // editPosition2J1
            // 
            this.editPosition2J1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition2J1.EditValue = "0";
            this.editPosition2J1.Location = new System.Drawing.Point(75, 39);
            this.editPosition2J1.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition2J1.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition2J1.Name = "editPosition2J1";
            this.editPosition2J1.Properties.Mask.EditMask = "f3";
            this.editPosition2J1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition2J1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition2J1.Size = new System.Drawing.Size(70, 20);
            this.editPosition2J1.TabIndex = 71;
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(40, 43);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(24, 14);
            this.labelControl13.TabIndex = 70;
            this.labelControl13.Text = UITools.GTR("J1：");
            // 
            // tabNavigationPage3
            // 
            this.tabNavigationPage3.Caption = UITools.GTR("基准点三");
            this.tabNavigationPage3.Controls.Add(this.flowLayoutPanel2);
            this.tabNavigationPage3.Controls.Add(this.editPosition3J6);
            this.tabNavigationPage3.Controls.Add(this.labelControl14);
            this.tabNavigationPage3.Controls.Add(this.editPosition3J4);
            this.tabNavigationPage3.Controls.Add(this.labelControl15);
            this.tabNavigationPage3.Controls.Add(this.editPosition3J5);
            this.tabNavigationPage3.Controls.Add(this.labelControl16);
            this.tabNavigationPage3.Controls.Add(this.editPosition3J3);
            this.tabNavigationPage3.Controls.Add(this.labelControl17);
            this.tabNavigationPage3.Controls.Add(this.editPosition3J2);
            this.tabNavigationPage3.Controls.Add(this.labelControl18);
            this.tabNavigationPage3.Controls.Add(this.editPosition3J1);
            this.tabNavigationPage3.Controls.Add(this.labelControl19);
            this.tabNavigationPage3.Name = "tabNavigationPage3";
            this.tabNavigationPage3.Size = new System.Drawing.Size(527, 171);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.btnPosition3);
            this.flowLayoutPanel2.Controls.Add(this.labelDescription3);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(40, 119);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(272, 40);
            this.flowLayoutPanel2.TabIndex = 6;
            // 
            // btnPosition3
            // 
            this.btnPosition3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPosition3.AutoSize = true;
            this.btnPosition3.Location = new System.Drawing.Point(5, 5);
            this.btnPosition3.Margin = new System.Windows.Forms.Padding(5);
            this.btnPosition3.MinimumSize = new System.Drawing.Size(100, 30);
            this.btnPosition3.Name = "btnPosition3";
            this.btnPosition3.Size = new System.Drawing.Size(100, 30);
            this.btnPosition3.TabIndex = 82;
            this.btnPosition3.Text = UITools.GTR("取当前点");
            this.btnPosition3.Click += new System.EventHandler(this.btnGetPosition3_Click);
            // 
            // labelDescription3
            // 
            this.labelDescription3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDescription3.Location = new System.Drawing.Point(115, 13);
            this.labelDescription3.Margin = new System.Windows.Forms.Padding(5);
            this.labelDescription3.Name = "labelDescription3";
            this.labelDescription3.Size = new System.Drawing.Size(152, 14);
            this.labelDescription3.TabIndex = 84;
            this.labelDescription3.Text = UITools.GTR("说明: 以末端工具标定基准点");
            // 
            // editPosition3J6
            // 
            this.editPosition3J6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition3J6.EditValue = "0";
            this.editPosition3J6.Location = new System.Drawing.Point(408, 83);
            this.editPosition3J6.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition3J6.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition3J6.Name = "editPosition3J6";
            this.editPosition3J6.Properties.Mask.EditMask = "f3";
            this.editPosition3J6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition3J6.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition3J6.Size = new System.Drawing.Size(70, 20);
            this.editPosition3J6.TabIndex = 81;
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl14.Location = new System.Drawing.Point(373, 87);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(24, 14);
            this.labelControl14.TabIndex = 80;
            this.labelControl14.Text = UITools.GTR("J6：");
            // 
            // editPosition3J4
            // 
            this.editPosition3J4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition3J4.EditValue = "0";
            this.editPosition3J4.Location = new System.Drawing.Point(75, 83);
            this.editPosition3J4.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition3J4.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition3J4.Name = "editPosition3J4";
            this.editPosition3J4.Properties.Mask.EditMask = "f3";
            this.editPosition3J4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition3J4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition3J4.Size = new System.Drawing.Size(70, 20);
            this.editPosition3J4.TabIndex = 79;
            // 
            // labelControl15
            // 
            this.labelControl15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl15.Location = new System.Drawing.Point(40, 87);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(24, 14);
            this.labelControl15.TabIndex = 78;
            this.labelControl15.Text = UITools.GTR("J4：");
            // 
            // editPosition3J5
            // 
            this.editPosition3J5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition3J5.EditValue = "0";
            this.editPosition3J5.Location = new System.Drawing.Point(245, 83);
            this.editPosition3J5.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition3J5.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition3J5.Name = "editPosition3J5";
            this.editPosition3J5.Properties.Mask.EditMask = "f3";
            this.editPosition3J5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition3J5.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition3J5.Size = new System.Drawing.Size(70, 20);
            this.editPosition3J5.TabIndex = 77;
            // 
            // labelControl16
            // 
            this.labelControl16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl16.Location = new System.Drawing.Point(210, 87);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(24, 14);
            this.labelControl16.TabIndex = 76;
            this.labelControl16.Text = UITools.GTR("J5：");
            // 
            // editPosition3J3
            // 
            this.editPosition3J3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition3J3.EditValue = "0";
            this.editPosition3J3.Location = new System.Drawing.Point(408, 39);
            this.editPosition3J3.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition3J3.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition3J3.Name = "editPosition3J3";
            this.editPosition3J3.Properties.Mask.EditMask = "f3";
            this.editPosition3J3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition3J3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition3J3.Size = new System.Drawing.Size(70, 20);
            this.editPosition3J3.TabIndex = 75;
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl17.Location = new System.Drawing.Point(373, 43);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(24, 14);
            this.labelControl17.TabIndex = 74;
            this.labelControl17.Text = UITools.GTR("J3：");
            // 
            // editPosition3J2
            // 
            this.editPosition3J2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition3J2.EditValue = "0";
            this.editPosition3J2.Location = new System.Drawing.Point(245, 39);
            this.editPosition3J2.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition3J2.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition3J2.Name = "editPosition3J2";
            this.editPosition3J2.Properties.Mask.EditMask = "f3";
            this.editPosition3J2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition3J2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition3J2.Size = new System.Drawing.Size(70, 20);
            this.editPosition3J2.TabIndex = 73;
            // 
            // labelControl18
            // 
            this.labelControl18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl18.Location = new System.Drawing.Point(210, 43);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(24, 14);
            this.labelControl18.TabIndex = 72;
            this.labelControl18.Text = UITools.GTR("J2：");
            // 
            // editPosition3J1
            // 
            this.editPosition3J1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editPosition3J1.EditValue = "0";
            this.editPosition3J1.Location = new System.Drawing.Point(75, 39);
            this.editPosition3J1.Margin = new System.Windows.Forms.Padding(5);
            this.editPosition3J1.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPosition3J1.Name = "editPosition3J1";
            this.editPosition3J1.Properties.Mask.EditMask = "f3";
            this.editPosition3J1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPosition3J1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPosition3J1.Size = new System.Drawing.Size(70, 20);
            this.editPosition3J1.TabIndex = 71;
            // 
            // labelControl19
            // 
            this.labelControl19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl19.Location = new System.Drawing.Point(40, 43);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(24, 14);
            this.labelControl19.TabIndex = 70;
            this.labelControl19.Text = UITools.GTR("J1：");
            // 
            // radioButtonTool
            // 
            this.radioButtonTool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonTool.AutoSize = true;
            this.radioButtonTool.Location = new System.Drawing.Point(5, 5);
            this.radioButtonTool.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonTool.Name = "radioButtonTool";
            this.radioButtonTool.Size = new System.Drawing.Size(133, 18);
            this.radioButtonTool.TabIndex = 0;
            this.radioButtonTool.TabStop = true;
            this.radioButtonTool.Text = UITools.GTR("末端工具标定基准点");
            this.radioButtonTool.UseVisualStyleBackColor = true;
            // 
            // radioButtonCamera
            // 
            this.radioButtonCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonCamera.AutoSize = true;
            this.radioButtonCamera.Location = new System.Drawing.Point(148, 5);
            this.radioButtonCamera.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonCamera.Name = "radioButtonCamera";
            this.radioButtonCamera.Size = new System.Drawing.Size(157, 18);
            this.radioButtonCamera.TabIndex = 1;
            this.radioButtonCamera.TabStop = true;
            this.radioButtonCamera.Text = UITools.GTR("相机视野中心标定基准点");
            this.radioButtonCamera.UseVisualStyleBackColor = true;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(5, 250);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(144, 14);
            this.labelControl6.TabIndex = 58;
            this.labelControl6.Text = UITools.GTR("选择关联的工件坐标系号：");
            // 
            // comboBoxWobjNo
            // 
            this.comboBoxWobjNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxWobjNo.EditValue = "工件";
            this.comboBoxWobjNo.Location = new System.Drawing.Point(159, 247);
            this.comboBoxWobjNo.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxWobjNo.Name = "comboBoxWobjNo";
            this.comboBoxWobjNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxWobjNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxWobjNo.Size = new System.Drawing.Size(98, 20);
            this.comboBoxWobjNo.TabIndex = 59;
            // 
            // panelUserControl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panelUserControl, 2);
            this.panelUserControl.Location = new System.Drawing.Point(3, 299);
            this.panelUserControl.MinimumSize = new System.Drawing.Size(531, 50);
            this.panelUserControl.Name = "panelUserControl";
            this.panelUserControl.Size = new System.Drawing.Size(531, 50);
            this.panelUserControl.TabIndex = 1;
            // 
            // labelControl21
            // 
            this.labelControl21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl21.Location = new System.Drawing.Point(5, 7);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(40, 14);
            this.labelControl21.TabIndex = 4;
            this.labelControl21.Text = UITools.GTR("基准点:");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelControl20, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tabPane, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelUserControl, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxWobjNo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl21, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(537, 352);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // labelControl20
            // 
            this.labelControl20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl20, 2);
            this.labelControl20.Location = new System.Drawing.Point(5, 277);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(389, 14);
            this.labelControl20.TabIndex = 61;
            this.labelControl20.Text = UITools.GTR("注意：关联工件坐标系号只使用UFrame参数，请正确设置选中的工件参数");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.radioButtonTool);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonCamera);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(154, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(310, 28);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // BasicPointTeachPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "BasicPointTeachPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(557, 372);
            ((System.ComponentModel.ISupportInitialize)(this.tabPane)).EndInit();
            this.tabPane.ResumeLayout(false);
            this.tabNavigationPage1.ResumeLayout(false);
            this.tabNavigationPage1.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition1J1.Properties)).EndInit();
            this.tabNavigationPage2.ResumeLayout(false);
            this.tabNavigationPage2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition2J1.Properties)).EndInit();
            this.tabNavigationPage3.ResumeLayout(false);
            this.tabNavigationPage3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition3J1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWobjNo.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Navigation.TabPane tabPane;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage1;
        private InoSimpleButton btnPosition1;
        private InoTextEdit editPosition1J6;
        private InoLabelControl labelControl7;
        private InoTextEdit editPosition1J4;
        private InoLabelControl labelControl5;
        private InoTextEdit editPosition1J5;
        private InoLabelControl labelControl2;
        private InoTextEdit editPosition1J3;
        private InoLabelControl labelControl4;
        private InoTextEdit editPosition1J2;
        private InoLabelControl labelControl3;
        private InoTextEdit editPosition1J1;
        private InoLabelControl labelControl1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage2;
        private InoSimpleButton btnPosition2;
        private InoTextEdit editPosition2J6;
        private InoLabelControl labelControl8;
        private InoTextEdit editPosition2J4;
        private InoLabelControl labelControl9;
        private InoTextEdit editPosition2J5;
        private InoLabelControl labelControl10;
        private InoTextEdit editPosition2J3;
        private InoLabelControl labelControl11;
        private InoTextEdit editPosition2J2;
        private InoLabelControl labelControl12;
        private InoTextEdit editPosition2J1;
        private InoLabelControl labelControl13;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage3;
        private InoSimpleButton btnPosition3;
        private InoTextEdit editPosition3J6;
        private InoLabelControl labelControl14;
        private InoTextEdit editPosition3J4;
        private InoLabelControl labelControl15;
        private InoTextEdit editPosition3J5;
        private InoLabelControl labelControl16;
        private InoTextEdit editPosition3J3;
        private InoLabelControl labelControl17;
        private InoTextEdit editPosition3J2;
        private InoLabelControl labelControl18;
        private InoTextEdit editPosition3J1;
        private InoLabelControl labelControl19;
        private InoRadioButton radioButtonTool;
        private InoRadioButton radioButtonCamera;
        private InoLabelControl labelControl6;
        private InoComboBoxEdit comboBoxWobjNo;
        private System.Windows.Forms.Panel panelUserControl;
        private InoLabelControl labelDescription1;
        private InoLabelControl labelDescription2;
        private InoLabelControl labelDescription3;
        private InoLabelControl labelControl21;
        private InoTableLayoutPanel tableLayoutPanel1;
        private InoFlowLayoutPanel flowLayoutPanel1;
        private InoFlowLayoutPanel flowLayoutPanel4;
        private InoFlowLayoutPanel flowLayoutPanel3;
        private InoFlowLayoutPanel flowLayoutPanel2;
        private InoLabelControl labelControl20;
    }
}
