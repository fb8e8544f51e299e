using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class InterferenceAreaSetView_Page2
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
            this.nexPageButton = new InoSimpleButton();
            this.labelCaption = new InoLabelControl();
            this.textEdit_CP2Z = new InoTextEdit();
            this.labelControl_CP2Z = new InoLabelControl();
            this.textEdit_CP2Y = new InoTextEdit();
            this.textEdit_CP2X = new InoTextEdit();
            this.labelControl_CP2Y = new InoLabelControl();
            this.labelControl_CP2X = new InoLabelControl();
            this.textEdit_CP1Z = new InoTextEdit();
            this.labelControl13 = new InoLabelControl();
            this.textEdit_CP1Y = new InoTextEdit();
            this.textEdit_CP1X = new InoTextEdit();
            this.labelControl12 = new InoLabelControl();
            this.labelControl11 = new InoLabelControl();
            this.simpleButton_CurPosition2 = new InoSimpleButton();
            this.simpleButton_CurPosition1 = new InoSimpleButton();
            this.comboBoxEdit_LocateMethod = new InoComboBoxEdit();
            this.labelControl10 = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.labelControl6 = new InoLabelControl();
            this.flowLayoutPanel2 = new InoFlowLayoutPanel();
            this.labelControl17 = new InoLabelControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.pictureEdit_Coord = new InoPictureEdit();
            this.labelControl43 = new InoLabelControl();
            this.textEdit_OC = new InoTextEdit();
            this.labelControl44 = new InoLabelControl();
            this.labelControl41 = new InoLabelControl();
            this.textEdit_OB = new InoTextEdit();
            this.labelControl42 = new InoLabelControl();
            this.labelControl39 = new InoLabelControl();
            this.textEdit_OA = new InoTextEdit();
            this.labelControl40 = new InoLabelControl();
            this.labelControl37 = new InoLabelControl();
            this.textEdit_OZ = new InoTextEdit();
            this.labelControl38 = new InoLabelControl();
            this.labelControl35 = new InoLabelControl();
            this.textEdit_OY = new InoTextEdit();
            this.labelControl36 = new InoLabelControl();
            this.labelControl33 = new InoLabelControl();
            this.textEdit_OX = new InoTextEdit();
            this.labelControl34 = new InoLabelControl();
            this.labelControl31 = new InoLabelControl();
            this.textEdit_UC = new InoTextEdit();
            this.labelControl32 = new InoLabelControl();
            this.labelControl29 = new InoLabelControl();
            this.textEdit_UB = new InoTextEdit();
            this.labelControl30 = new InoLabelControl();
            this.labelControl27 = new InoLabelControl();
            this.textEdit_UA = new InoTextEdit();
            this.labelControl28 = new InoLabelControl();
            this.labelControl25 = new InoLabelControl();
            this.textEdit_UZ = new InoTextEdit();
            this.labelControl26 = new InoLabelControl();
            this.labelControl23 = new InoLabelControl();
            this.textEdit_UY = new InoTextEdit();
            this.labelControl24 = new InoLabelControl();
            this.labelControl21 = new InoLabelControl();
            this.textEdit_UX = new InoTextEdit();
            this.labelControl22 = new InoLabelControl();
            this.inoGroupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel4 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel5 = new InoTableLayoutPanel();
            this.inoGroupControl2 = new InoGroupControl();
            this.GroupWobjIndex = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.returnButton = new InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP2Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP2Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP2X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP1Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP1Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP1X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LocateMethod.Properties)).BeginInit();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Coord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).BeginInit();
            this.inoGroupControl1.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl2)).BeginInit();
            this.inoGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupWobjIndex)).BeginInit();
            this.GroupWobjIndex.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nexPageButton
            // 
            this.nexPageButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nexPageButton.AutoSize = true;
            this.nexPageButton.Location = new System.Drawing.Point(476, 5);
            this.nexPageButton.Margin = new System.Windows.Forms.Padding(5);
            this.nexPageButton.MinimumSize = new System.Drawing.Size(80, 25);
            this.nexPageButton.Name = "nexPageButton";
            this.nexPageButton.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.nexPageButton.Size = new System.Drawing.Size(85, 25);
            this.nexPageButton.TabIndex = 45;
            this.nexPageButton.Text = UITools.GTR("完成并保存");
            this.nexPageButton.Click += new System.EventHandler(this.nexPageButton_Click);
            // 
            // labelCaption
            // 
            this.labelCaption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCaption.Location = new System.Drawing.Point(5, 10);
            this.labelCaption.Margin = new System.Windows.Forms.Padding(5);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(67, 14);
            this.labelCaption.TabIndex = 43;
            this.labelCaption.Text = UITools.GTR("干涉区0设置");
            // 
            // textEdit_CP2Z
            // 
            this.textEdit_CP2Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_CP2Z.Location = new System.Drawing.Point(277, 72);
            this.textEdit_CP2Z.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_CP2Z.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_CP2Z.Name = "textEdit_CP2Z";
            this.textEdit_CP2Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_CP2Z.TabIndex = 63;
            // 
            // labelControl_CP2Z
            // 
            this.labelControl_CP2Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_CP2Z.Location = new System.Drawing.Point(260, 75);
            this.labelControl_CP2Z.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl_CP2Z.Name = "labelControl_CP2Z";
            this.labelControl_CP2Z.Size = new System.Drawing.Size(7, 14);
            this.labelControl_CP2Z.TabIndex = 62;
            this.labelControl_CP2Z.Text = UITools.GTR("Z");
            // 
            // textEdit_CP2Y
            // 
            this.textEdit_CP2Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_CP2Y.Location = new System.Drawing.Point(150, 72);
            this.textEdit_CP2Y.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_CP2Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_CP2Y.Name = "textEdit_CP2Y";
            this.textEdit_CP2Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_CP2Y.TabIndex = 61;
            // 
            // textEdit_CP2X
            // 
            this.textEdit_CP2X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_CP2X.Location = new System.Drawing.Point(22, 72);
            this.textEdit_CP2X.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_CP2X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_CP2X.Name = "textEdit_CP2X";
            this.textEdit_CP2X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_CP2X.TabIndex = 60;
            // 
            // labelControl_CP2Y
            // 
            this.labelControl_CP2Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_CP2Y.Location = new System.Drawing.Point(132, 75);
            this.labelControl_CP2Y.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl_CP2Y.Name = "labelControl_CP2Y";
            this.labelControl_CP2Y.Size = new System.Drawing.Size(8, 14);
            this.labelControl_CP2Y.TabIndex = 59;
            this.labelControl_CP2Y.Text = UITools.GTR("Y");
            // 
            // labelControl_CP2X
            // 
            this.labelControl_CP2X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_CP2X.Location = new System.Drawing.Point(5, 75);
            this.labelControl_CP2X.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl_CP2X.Name = "labelControl_CP2X";
            this.labelControl_CP2X.Size = new System.Drawing.Size(7, 14);
            this.labelControl_CP2X.TabIndex = 58;
            this.labelControl_CP2X.Text = UITools.GTR("X");
            // 
            // textEdit_CP1Z
            // 
            this.textEdit_CP1Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_CP1Z.Location = new System.Drawing.Point(277, 37);
            this.textEdit_CP1Z.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_CP1Z.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_CP1Z.Name = "textEdit_CP1Z";
            this.textEdit_CP1Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_CP1Z.TabIndex = 57;
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(260, 40);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(7, 14);
            this.labelControl13.TabIndex = 56;
            this.labelControl13.Text = UITools.GTR("Z");
            // 
            // textEdit_CP1Y
            // 
            this.textEdit_CP1Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_CP1Y.Location = new System.Drawing.Point(150, 37);
            this.textEdit_CP1Y.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_CP1Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_CP1Y.Name = "textEdit_CP1Y";
            this.textEdit_CP1Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_CP1Y.TabIndex = 55;
            // 
            // textEdit_CP1X
            // 
            this.textEdit_CP1X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_CP1X.Location = new System.Drawing.Point(22, 37);
            this.textEdit_CP1X.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_CP1X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_CP1X.Name = "textEdit_CP1X";
            this.textEdit_CP1X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_CP1X.TabIndex = 54;
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Location = new System.Drawing.Point(132, 40);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(8, 14);
            this.labelControl12.TabIndex = 53;
            this.labelControl12.Text = UITools.GTR("Y");
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Location = new System.Drawing.Point(5, 40);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(7, 14);
            this.labelControl11.TabIndex = 52;
            this.labelControl11.Text = UITools.GTR("X");
            // 
            // simpleButton_CurPosition2
            // 
            this.simpleButton_CurPosition2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButton_CurPosition2.AutoSize = true;
            this.simpleButton_CurPosition2.Location = new System.Drawing.Point(387, 70);
            this.simpleButton_CurPosition2.Margin = new System.Windows.Forms.Padding(5);
            this.simpleButton_CurPosition2.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleButton_CurPosition2.Name = "simpleButton_CurPosition2";
            this.simpleButton_CurPosition2.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.simpleButton_CurPosition2.Size = new System.Drawing.Size(80, 25);
            this.simpleButton_CurPosition2.TabIndex = 51;
            this.simpleButton_CurPosition2.Text = UITools.GTR("取点2");
            this.simpleButton_CurPosition2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_CurPosition2_MouseClick);
            // 
            // simpleButton_CurPosition1
            // 
            this.simpleButton_CurPosition1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButton_CurPosition1.AutoSize = true;
            this.simpleButton_CurPosition1.Location = new System.Drawing.Point(387, 35);
            this.simpleButton_CurPosition1.Margin = new System.Windows.Forms.Padding(5);
            this.simpleButton_CurPosition1.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleButton_CurPosition1.Name = "simpleButton_CurPosition1";
            this.simpleButton_CurPosition1.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.simpleButton_CurPosition1.Size = new System.Drawing.Size(80, 25);
            this.simpleButton_CurPosition1.TabIndex = 50;
            this.simpleButton_CurPosition1.Text = UITools.GTR("取点1");
            this.simpleButton_CurPosition1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_CurPosition1_MouseClick);
            // 
            // comboBoxEdit_LocateMethod
            // 
            this.comboBoxEdit_LocateMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.comboBoxEdit_LocateMethod, 5);
            this.comboBoxEdit_LocateMethod.Location = new System.Drawing.Point(150, 5);
            this.comboBoxEdit_LocateMethod.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxEdit_LocateMethod.MinimumSize = new System.Drawing.Size(115, 21);
            this.comboBoxEdit_LocateMethod.Name = "comboBoxEdit_LocateMethod";
            this.comboBoxEdit_LocateMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_LocateMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_LocateMethod.ShowToolTips = false;
            this.comboBoxEdit_LocateMethod.Size = new System.Drawing.Size(115, 20);
            this.comboBoxEdit_LocateMethod.TabIndex = 49;
            this.comboBoxEdit_LocateMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LocateMethod_SelectedIndexChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.labelControl10, 4);
            this.labelControl10.Location = new System.Drawing.Point(5, 8);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(48, 14);
            this.labelControl10.TabIndex = 48;
            this.labelControl10.Text = UITools.GTR("设定方式");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(102, 40);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(20, 14);
            this.labelControl1.TabIndex = 64;
            this.labelControl1.Text = UITools.GTR("mm");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(102, 75);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(20, 14);
            this.labelControl2.TabIndex = 65;
            this.labelControl2.Text = UITools.GTR("mm");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(230, 75);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(20, 14);
            this.labelControl3.TabIndex = 66;
            this.labelControl3.Text = UITools.GTR("mm");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(230, 40);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(20, 14);
            this.labelControl4.TabIndex = 67;
            this.labelControl4.Text = UITools.GTR("mm");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(357, 75);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(20, 14);
            this.labelControl5.TabIndex = 68;
            this.labelControl5.Text = UITools.GTR("mm");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(357, 40);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(20, 14);
            this.labelControl6.TabIndex = 69;
            this.labelControl6.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(30, 26);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(0, 0);
            this.flowLayoutPanel2.TabIndex = 74;
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.labelControl17, 9);
            this.labelControl17.Location = new System.Drawing.Point(5, 105);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(200, 14);
            this.labelControl17.TabIndex = 80;
            this.labelControl17.Text = UITools.GTR("注: 空间区域为工件坐标系下的长方体");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 11;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.simpleButton_CurPosition2, 9, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.textEdit_CP2Y, 4, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl17, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl5, 8, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.textEdit_CP2Z, 7, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl_CP2Z, 6, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl3, 5, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.pictureEdit_Coord, 10, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl_CP2Y, 3, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl2, 2, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.textEdit_CP2X, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl_CP2X, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl11, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.comboBoxEdit_LocateMethod, 4, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.textEdit_CP1X, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 2, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.simpleButton_CurPosition1, 9, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl12, 3, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.textEdit_CP1Y, 4, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl4, 5, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl13, 6, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.textEdit_CP1Z, 7, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl6, 8, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl10, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 5;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(632, 140);
            this.inoTableLayoutPanel2.TabIndex = 82;
            // 
            // pictureEdit_Coord
            // 
            this.pictureEdit_Coord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureEdit_Coord.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit_Coord.Location = new System.Drawing.Point(477, 10);
            this.pictureEdit_Coord.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit_Coord.Name = "pictureEdit_Coord";
            this.pictureEdit_Coord.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit_Coord.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.inoTableLayoutPanel2.SetRowSpan(this.pictureEdit_Coord, 5);
            this.pictureEdit_Coord.Size = new System.Drawing.Size(150, 120);
            this.pictureEdit_Coord.TabIndex = 105;
            // 
            // labelControl43
            // 
            this.labelControl43.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl43.Location = new System.Drawing.Point(261, 38);
            this.labelControl43.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(7, 14);
            this.labelControl43.TabIndex = 62;
            this.labelControl43.Text = UITools.GTR("C");
            // 
            // textEdit_OC
            // 
            this.textEdit_OC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_OC.Enabled = false;
            this.textEdit_OC.Location = new System.Drawing.Point(278, 35);
            this.textEdit_OC.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_OC.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_OC.Name = "textEdit_OC";
            this.textEdit_OC.Size = new System.Drawing.Size(70, 20);
            this.textEdit_OC.TabIndex = 63;
            // 
            // labelControl44
            // 
            this.labelControl44.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl44.Location = new System.Drawing.Point(358, 38);
            this.labelControl44.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(6, 14);
            this.labelControl44.TabIndex = 68;
            this.labelControl44.Text = UITools.GTR("°");
            // 
            // labelControl41
            // 
            this.labelControl41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl41.Location = new System.Drawing.Point(133, 38);
            this.labelControl41.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(7, 14);
            this.labelControl41.TabIndex = 62;
            this.labelControl41.Text = UITools.GTR("B");
            // 
            // textEdit_OB
            // 
            this.textEdit_OB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_OB.Enabled = false;
            this.textEdit_OB.Location = new System.Drawing.Point(151, 35);
            this.textEdit_OB.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_OB.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_OB.Name = "textEdit_OB";
            this.textEdit_OB.Size = new System.Drawing.Size(70, 20);
            this.textEdit_OB.TabIndex = 63;
            // 
            // labelControl42
            // 
            this.labelControl42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl42.Location = new System.Drawing.Point(231, 38);
            this.labelControl42.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(6, 14);
            this.labelControl42.TabIndex = 68;
            this.labelControl42.Text = UITools.GTR("°");
            // 
            // labelControl39
            // 
            this.labelControl39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl39.Location = new System.Drawing.Point(5, 38);
            this.labelControl39.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(8, 14);
            this.labelControl39.TabIndex = 62;
            this.labelControl39.Text = UITools.GTR("A");
            // 
            // textEdit_OA
            // 
            this.textEdit_OA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_OA.Enabled = false;
            this.textEdit_OA.Location = new System.Drawing.Point(23, 35);
            this.textEdit_OA.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_OA.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_OA.Name = "textEdit_OA";
            this.textEdit_OA.Size = new System.Drawing.Size(70, 20);
            this.textEdit_OA.TabIndex = 63;
            // 
            // labelControl40
            // 
            this.labelControl40.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl40.Location = new System.Drawing.Point(103, 38);
            this.labelControl40.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(6, 14);
            this.labelControl40.TabIndex = 68;
            this.labelControl40.Text = UITools.GTR("°");
            // 
            // labelControl37
            // 
            this.labelControl37.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl37.Location = new System.Drawing.Point(261, 8);
            this.labelControl37.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(7, 14);
            this.labelControl37.TabIndex = 62;
            this.labelControl37.Text = UITools.GTR("Z");
            // 
            // textEdit_OZ
            // 
            this.textEdit_OZ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_OZ.Enabled = false;
            this.textEdit_OZ.Location = new System.Drawing.Point(278, 5);
            this.textEdit_OZ.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_OZ.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_OZ.Name = "textEdit_OZ";
            this.textEdit_OZ.Size = new System.Drawing.Size(70, 20);
            this.textEdit_OZ.TabIndex = 63;
            // 
            // labelControl38
            // 
            this.labelControl38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl38.Location = new System.Drawing.Point(358, 8);
            this.labelControl38.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(20, 14);
            this.labelControl38.TabIndex = 68;
            this.labelControl38.Text = UITools.GTR("mm");
            // 
            // labelControl35
            // 
            this.labelControl35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl35.Location = new System.Drawing.Point(133, 8);
            this.labelControl35.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(8, 14);
            this.labelControl35.TabIndex = 62;
            this.labelControl35.Text = UITools.GTR("Y");
            // 
            // textEdit_OY
            // 
            this.textEdit_OY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_OY.Enabled = false;
            this.textEdit_OY.Location = new System.Drawing.Point(151, 5);
            this.textEdit_OY.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_OY.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_OY.Name = "textEdit_OY";
            this.textEdit_OY.Size = new System.Drawing.Size(70, 20);
            this.textEdit_OY.TabIndex = 63;
            // 
            // labelControl36
            // 
            this.labelControl36.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl36.Location = new System.Drawing.Point(231, 8);
            this.labelControl36.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(20, 14);
            this.labelControl36.TabIndex = 68;
            this.labelControl36.Text = UITools.GTR("mm");
            // 
            // labelControl33
            // 
            this.labelControl33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl33.Location = new System.Drawing.Point(5, 8);
            this.labelControl33.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(7, 14);
            this.labelControl33.TabIndex = 62;
            this.labelControl33.Text = UITools.GTR("X");
            // 
            // textEdit_OX
            // 
            this.textEdit_OX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_OX.Enabled = false;
            this.textEdit_OX.Location = new System.Drawing.Point(23, 5);
            this.textEdit_OX.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_OX.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_OX.Name = "textEdit_OX";
            this.textEdit_OX.Size = new System.Drawing.Size(70, 20);
            this.textEdit_OX.TabIndex = 63;
            // 
            // labelControl34
            // 
            this.labelControl34.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl34.Location = new System.Drawing.Point(103, 8);
            this.labelControl34.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(20, 14);
            this.labelControl34.TabIndex = 68;
            this.labelControl34.Text = UITools.GTR("mm");
            // 
            // labelControl31
            // 
            this.labelControl31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl31.Location = new System.Drawing.Point(261, 38);
            this.labelControl31.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(7, 14);
            this.labelControl31.TabIndex = 62;
            this.labelControl31.Text = UITools.GTR("C");
            // 
            // textEdit_UC
            // 
            this.textEdit_UC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_UC.Enabled = false;
            this.textEdit_UC.Location = new System.Drawing.Point(278, 35);
            this.textEdit_UC.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_UC.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_UC.Name = "textEdit_UC";
            this.textEdit_UC.Size = new System.Drawing.Size(70, 20);
            this.textEdit_UC.TabIndex = 63;
            // 
            // labelControl32
            // 
            this.labelControl32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl32.Location = new System.Drawing.Point(358, 38);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(6, 14);
            this.labelControl32.TabIndex = 68;
            this.labelControl32.Text = UITools.GTR("°");
            // 
            // labelControl29
            // 
            this.labelControl29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl29.Location = new System.Drawing.Point(133, 38);
            this.labelControl29.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(7, 14);
            this.labelControl29.TabIndex = 62;
            this.labelControl29.Text = UITools.GTR("B");
            // 
            // textEdit_UB
            // 
            this.textEdit_UB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_UB.Enabled = false;
            this.textEdit_UB.Location = new System.Drawing.Point(151, 35);
            this.textEdit_UB.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_UB.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_UB.Name = "textEdit_UB";
            this.textEdit_UB.Size = new System.Drawing.Size(70, 20);
            this.textEdit_UB.TabIndex = 63;
            // 
            // labelControl30
            // 
            this.labelControl30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl30.Location = new System.Drawing.Point(231, 38);
            this.labelControl30.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(6, 14);
            this.labelControl30.TabIndex = 68;
            this.labelControl30.Text = UITools.GTR("°");
            // 
            // labelControl27
            // 
            this.labelControl27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl27.Location = new System.Drawing.Point(5, 38);
            this.labelControl27.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(8, 14);
            this.labelControl27.TabIndex = 62;
            this.labelControl27.Text = UITools.GTR("A");
            // 
            // textEdit_UA
            // 
            this.textEdit_UA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_UA.Enabled = false;
            this.textEdit_UA.Location = new System.Drawing.Point(23, 35);
            this.textEdit_UA.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_UA.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_UA.Name = "textEdit_UA";
            this.textEdit_UA.Size = new System.Drawing.Size(70, 20);
            this.textEdit_UA.TabIndex = 63;
            // 
            // labelControl28
            // 
            this.labelControl28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl28.Location = new System.Drawing.Point(103, 38);
            this.labelControl28.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(6, 14);
            this.labelControl28.TabIndex = 68;
            this.labelControl28.Text = UITools.GTR("°");
            // 
            // labelControl25
            // 
            this.labelControl25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl25.Location = new System.Drawing.Point(261, 8);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(7, 14);
            this.labelControl25.TabIndex = 62;
            this.labelControl25.Text = UITools.GTR("Z");
            // 
            // textEdit_UZ
            // 
            this.textEdit_UZ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_UZ.Enabled = false;
            this.textEdit_UZ.Location = new System.Drawing.Point(278, 5);
            this.textEdit_UZ.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_UZ.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_UZ.Name = "textEdit_UZ";
            this.textEdit_UZ.Size = new System.Drawing.Size(70, 20);
            this.textEdit_UZ.TabIndex = 63;
            // 
            // labelControl26
            // 
            this.labelControl26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl26.Location = new System.Drawing.Point(358, 8);
            this.labelControl26.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(20, 14);
            this.labelControl26.TabIndex = 68;
            this.labelControl26.Text = UITools.GTR("mm");
            // 
            // labelControl23
            // 
            this.labelControl23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl23.Location = new System.Drawing.Point(133, 8);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(8, 14);
            this.labelControl23.TabIndex = 62;
            this.labelControl23.Text = UITools.GTR("Y");
            // 
            // textEdit_UY
            // 
            this.textEdit_UY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_UY.Enabled = false;
            this.textEdit_UY.Location = new System.Drawing.Point(151, 5);
            this.textEdit_UY.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_UY.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_UY.Name = "textEdit_UY";
            this.textEdit_UY.Size = new System.Drawing.Size(70, 20);
            this.textEdit_UY.TabIndex = 63;
            // 
            // labelControl24
            // 
            this.labelControl24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl24.Location = new System.Drawing.Point(231, 8);
            this.labelControl24.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(20, 14);
            this.labelControl24.TabIndex = 68;
            this.labelControl24.Text = UITools.GTR("mm");
            // 
            // labelControl21
            // 
            this.labelControl21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl21.Location = new System.Drawing.Point(5, 8);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(7, 14);
            this.labelControl21.TabIndex = 62;
            this.labelControl21.Text = UITools.GTR("X");
            // 
            // textEdit_UX
            // 
            this.textEdit_UX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_UX.Enabled = false;
            this.textEdit_UX.Location = new System.Drawing.Point(23, 5);
            this.textEdit_UX.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_UX.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_UX.Name = "textEdit_UX";
            this.textEdit_UX.Size = new System.Drawing.Size(70, 20);
            this.textEdit_UX.TabIndex = 63;
            // 
            // labelControl22
            // 
            this.labelControl22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl22.Location = new System.Drawing.Point(103, 8);
            this.labelControl22.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(20, 14);
            this.labelControl22.TabIndex = 68;
            this.labelControl22.Text = UITools.GTR("mm");
            // 
            // inoGroupControl1
            // 
            this.inoGroupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl1.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl1.AutoSize = true;
            this.inoGroupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoGroupControl1, 5);
            this.inoGroupControl1.Controls.Add(this.inoTableLayoutPanel4);
            this.inoGroupControl1.Location = new System.Drawing.Point(5, 225);
            this.inoGroupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.Name = "inoGroupControl1";
            this.inoGroupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.inoGroupControl1.Size = new System.Drawing.Size(397, 95);
            this.inoGroupControl1.TabIndex = 101;
            this.inoGroupControl1.Text = UITools.GTR("取点参数：用户坐标系(UFrame)");
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 9;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl32, 8, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.textEdit_UC, 7, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl31, 6, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl30, 5, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.textEdit_UB, 4, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl29, 3, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl28, 2, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.textEdit_UA, 1, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl27, 0, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl22, 2, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.textEdit_UZ, 7, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.textEdit_UY, 4, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.textEdit_UX, 1, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl21, 0, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl24, 5, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl23, 3, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl25, 6, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelControl26, 8, 0);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 2;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(383, 60);
            this.inoTableLayoutPanel4.TabIndex = 102;
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel5.ColumnCount = 9;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl44, 8, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.textEdit_OC, 7, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl43, 6, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl42, 5, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.textEdit_OB, 4, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl41, 3, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl40, 2, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.textEdit_OA, 1, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl39, 0, 1);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl38, 8, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.textEdit_OZ, 7, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl37, 6, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl34, 2, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.textEdit_OX, 1, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl33, 0, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl36, 5, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.labelControl35, 3, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.textEdit_OY, 4, 0);
            this.inoTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 2;
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(383, 60);
            this.inoTableLayoutPanel5.TabIndex = 103;
            // 
            // inoGroupControl2
            // 
            this.inoGroupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.inoGroupControl2.AppearanceCaption.Options.UseFont = true;
            this.inoGroupControl2.AutoSize = true;
            this.inoGroupControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoGroupControl2, 5);
            this.inoGroupControl2.Controls.Add(this.inoTableLayoutPanel5);
            this.inoGroupControl2.Location = new System.Drawing.Point(5, 330);
            this.inoGroupControl2.Margin = new System.Windows.Forms.Padding(5);
            this.inoGroupControl2.Name = "inoGroupControl2";
            this.inoGroupControl2.Padding = new System.Windows.Forms.Padding(5);
            this.inoGroupControl2.Size = new System.Drawing.Size(397, 95);
            this.inoGroupControl2.TabIndex = 104;
            this.inoGroupControl2.Text = UITools.GTR("取点参数：工件坐标系(OFrame)");
            // 
            // GroupWobjIndex
            // 
            this.GroupWobjIndex.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.GroupWobjIndex.AppearanceCaption.Options.UseFont = true;
            this.GroupWobjIndex.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.GroupWobjIndex, 5);
            this.GroupWobjIndex.Controls.Add(this.inoTableLayoutPanel2);
            this.GroupWobjIndex.Location = new System.Drawing.Point(5, 40);
            this.GroupWobjIndex.Margin = new System.Windows.Forms.Padding(5);
            this.GroupWobjIndex.Name = "GroupWobjIndex";
            this.GroupWobjIndex.Padding = new System.Windows.Forms.Padding(5);
            this.GroupWobjIndex.Size = new System.Drawing.Size(646, 175);
            this.GroupWobjIndex.TabIndex = 106;
            this.GroupWobjIndex.Text = UITools.GTR("工件:Wobj[0]");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelCaption, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.inoGroupControl2, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.inoGroupControl1, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.GroupWobjIndex, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.returnButton, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.nexPageButton, 3, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(656, 430);
            this.inoTableLayoutPanel1.TabIndex = 107;
            // 
            // returnButton
            // 
            this.returnButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.returnButton.AutoSize = true;
            this.returnButton.Location = new System.Drawing.Point(571, 5);
            this.returnButton.Margin = new System.Windows.Forms.Padding(5);
            this.returnButton.MinimumSize = new System.Drawing.Size(80, 25);
            this.returnButton.Name = "returnButton";
            this.returnButton.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.returnButton.Size = new System.Drawing.Size(80, 25);
            this.returnButton.TabIndex = 44;
            this.returnButton.Text = UITools.GTR("上一步");
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // InterferenceAreaSetView_Page2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "InterferenceAreaSetView_Page2";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(666, 440);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP2Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP2Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP2X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP1Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP1Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CP1X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LocateMethod.Properties)).EndInit();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Coord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl1)).EndInit();
            this.inoGroupControl1.ResumeLayout(false);
            this.inoGroupControl1.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoGroupControl2)).EndInit();
            this.inoGroupControl2.ResumeLayout(false);
            this.inoGroupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupWobjIndex)).EndInit();
            this.GroupWobjIndex.ResumeLayout(false);
            this.GroupWobjIndex.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoSimpleButton nexPageButton;
        private InoLabelControl labelCaption;
        private InoTextEdit textEdit_CP2Z;
        private InoLabelControl labelControl_CP2Z;
        private InoTextEdit textEdit_CP2Y;
        private InoTextEdit textEdit_CP2X;
        private InoLabelControl labelControl_CP2Y;
        private InoLabelControl labelControl_CP2X;
        private InoTextEdit textEdit_CP1Z;
        private InoLabelControl labelControl13;
        private InoTextEdit textEdit_CP1Y;
        private InoTextEdit textEdit_CP1X;
        private InoLabelControl labelControl12;
        private InoLabelControl labelControl11;
        private InoSimpleButton simpleButton_CurPosition2;
        private InoSimpleButton simpleButton_CurPosition1;
        private InoComboBoxEdit comboBoxEdit_LocateMethod;
        private InoLabelControl labelControl10;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl6;
        private InoFlowLayoutPanel flowLayoutPanel2;
        private InoLabelControl labelControl17;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoPictureEdit pictureEdit_Coord;
        private InoLabelControl labelControl43;
        private InoTextEdit textEdit_OC;
        private InoLabelControl labelControl44;
        private InoLabelControl labelControl41;
        private InoTextEdit textEdit_OB;
        private InoLabelControl labelControl42;
        private InoLabelControl labelControl39;
        private InoTextEdit textEdit_OA;
        private InoLabelControl labelControl40;
        private InoLabelControl labelControl37;
        private InoTextEdit textEdit_OZ;
        private InoLabelControl labelControl38;
        private InoLabelControl labelControl35;
        private InoTextEdit textEdit_OY;
        private InoLabelControl labelControl36;
        private InoLabelControl labelControl33;
        private InoTextEdit textEdit_OX;
        private InoLabelControl labelControl34;
        private InoLabelControl labelControl31;
        private InoTextEdit textEdit_UC;
        private InoLabelControl labelControl32;
        private InoLabelControl labelControl29;
        private InoTextEdit textEdit_UB;
        private InoLabelControl labelControl30;
        private InoLabelControl labelControl27;
        private InoTextEdit textEdit_UA;
        private InoLabelControl labelControl28;
        private InoLabelControl labelControl25;
        private InoTextEdit textEdit_UZ;
        private InoLabelControl labelControl26;
        private InoLabelControl labelControl23;
        private InoTextEdit textEdit_UY;
        private InoLabelControl labelControl24;
        private InoLabelControl labelControl21;
        private InoTextEdit textEdit_UX;
        private InoLabelControl labelControl22;
        private InoGroupControl inoGroupControl1;
        private InoTableLayoutPanel inoTableLayoutPanel4;
        private InoTableLayoutPanel inoTableLayoutPanel5;
        private InoGroupControl inoGroupControl2;
        private InoGroupControl GroupWobjIndex;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoSimpleButton returnButton;
    }
}
