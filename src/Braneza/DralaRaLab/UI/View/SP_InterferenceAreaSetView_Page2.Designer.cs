namespace Braneza.DralaRaLab.UI.View
{
    partial class SP_InterferenceAreaSetView_Page2
    {
        private System.ComponentModel.IContainer components = null;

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
            label1 = new System.Windows.Forms.Label();
            nexPageButton = new DevExpress.XtraEditors.SimpleButton();
            returnButton = new DevExpress.XtraEditors.SimpleButton();
            labelCaption = new DevExpress.XtraEditors.LabelControl();
            textEdit_CP2Z = new DevExpress.XtraEditors.TextEdit();
            labelControl_CP2Z = new DevExpress.XtraEditors.LabelControl();
            textEdit_CP2Y = new DevExpress.XtraEditors.TextEdit();
            textEdit_CP2X = new DevExpress.XtraEditors.TextEdit();
            labelControl_CP2Y = new DevExpress.XtraEditors.LabelControl();
            labelControl_CP2X = new DevExpress.XtraEditors.LabelControl();
            textEdit_CP1Z = new DevExpress.XtraEditors.TextEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            textEdit_CP1Y = new DevExpress.XtraEditors.TextEdit();
            textEdit_CP1X = new DevExpress.XtraEditors.TextEdit();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            simpleButton_CurPosition2 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_CurPosition1 = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit_LocateMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            labelControl_WobjIndex = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            label2 = new System.Windows.Forms.Label();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl21 = new DevExpress.XtraEditors.LabelControl();
            textEdit_UX = new DevExpress.XtraEditors.TextEdit();
            labelControl22 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl23 = new DevExpress.XtraEditors.LabelControl();
            textEdit_UY = new DevExpress.XtraEditors.TextEdit();
            labelControl24 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl25 = new DevExpress.XtraEditors.LabelControl();
            textEdit_UZ = new DevExpress.XtraEditors.TextEdit();
            labelControl26 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl27 = new DevExpress.XtraEditors.LabelControl();
            textEdit_UA = new DevExpress.XtraEditors.TextEdit();
            labelControl28 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl29 = new DevExpress.XtraEditors.LabelControl();
            textEdit_UB = new DevExpress.XtraEditors.TextEdit();
            labelControl30 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl31 = new DevExpress.XtraEditors.LabelControl();
            textEdit_UC = new DevExpress.XtraEditors.TextEdit();
            labelControl32 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl33 = new DevExpress.XtraEditors.LabelControl();
            textEdit_OX = new DevExpress.XtraEditors.TextEdit();
            labelControl34 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl35 = new DevExpress.XtraEditors.LabelControl();
            textEdit_OY = new DevExpress.XtraEditors.TextEdit();
            labelControl36 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl37 = new DevExpress.XtraEditors.LabelControl();
            textEdit_OZ = new DevExpress.XtraEditors.TextEdit();
            labelControl38 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel20 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl39 = new DevExpress.XtraEditors.LabelControl();
            textEdit_OA = new DevExpress.XtraEditors.TextEdit();
            labelControl40 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel21 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl41 = new DevExpress.XtraEditors.LabelControl();
            textEdit_OB = new DevExpress.XtraEditors.TextEdit();
            labelControl42 = new DevExpress.XtraEditors.LabelControl();
            flowLayoutPanel22 = new System.Windows.Forms.FlowLayoutPanel();
            labelControl43 = new DevExpress.XtraEditors.LabelControl();
            textEdit_OC = new DevExpress.XtraEditors.TextEdit();
            labelControl44 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit_Coord = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP2Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP2Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP2X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP1Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP1Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP1X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_LocateMethod.Properties)).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            flowLayoutPanel5.SuspendLayout();
            flowLayoutPanel6.SuspendLayout();
            flowLayoutPanel7.SuspendLayout();
            flowLayoutPanel8.SuspendLayout();
            flowLayoutPanel9.SuspendLayout();
            flowLayoutPanel10.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UX.Properties)).BeginInit();
            flowLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UY.Properties)).BeginInit();
            flowLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UZ.Properties)).BeginInit();
            flowLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UA.Properties)).BeginInit();
            flowLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UB.Properties)).BeginInit();
            flowLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UC.Properties)).BeginInit();
            flowLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OX.Properties)).BeginInit();
            flowLayoutPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OY.Properties)).BeginInit();
            flowLayoutPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OZ.Properties)).BeginInit();
            flowLayoutPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OA.Properties)).BeginInit();
            flowLayoutPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OB.Properties)).BeginInit();
            flowLayoutPanel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEdit_Coord.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label1.Location = new System.Drawing.Point(16, 45);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(570, 2);
            label1.TabIndex = 18;
            // 
            // nexPageButton
            // 
            nexPageButton.Location = new System.Drawing.Point(511, 13);
            nexPageButton.Name = "nexPageButton";
            nexPageButton.Size = new System.Drawing.Size(75, 23);
            nexPageButton.TabIndex = 45;
            nexPageButton.Text = UITools.GTR("完成并保存");
            nexPageButton.Click += new System.EventHandler(nexPageButton_Click);
            // 
            // returnButton
            // 
            returnButton.Location = new System.Drawing.Point(433, 13);
            returnButton.Name = "returnButton";
            returnButton.Size = new System.Drawing.Size(75, 23);
            returnButton.TabIndex = 44;
            returnButton.Text = UITools.GTR("上一步");
            returnButton.Click += new System.EventHandler(returnButton_Click);
            // 
            // labelCaption
            // 
            labelCaption.Location = new System.Drawing.Point(45, 3);
            labelCaption.Name = "labelCaption";
            labelCaption.Size = new System.Drawing.Size(7, 14);
            labelCaption.TabIndex = 43;
            labelCaption.Text = UITools.GTR("0");
            // 
            // textEdit_CP2Z
            // 
            textEdit_CP2Z.Location = new System.Drawing.Point(16, 3);
            textEdit_CP2Z.Name = "textEdit_CP2Z";
            textEdit_CP2Z.Size = new System.Drawing.Size(62, 20);
            textEdit_CP2Z.TabIndex = 63;
            // 
            // labelControl_CP2Z
            // 
            labelControl_CP2Z.Location = new System.Drawing.Point(3, 6);
            labelControl_CP2Z.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl_CP2Z.Name = "labelControl_CP2Z";
            labelControl_CP2Z.Size = new System.Drawing.Size(7, 14);
            labelControl_CP2Z.TabIndex = 62;
            labelControl_CP2Z.Text = UITools.GTR("Z");
            // 
            // textEdit_CP2Y
            // 
            textEdit_CP2Y.Location = new System.Drawing.Point(17, 3);
            textEdit_CP2Y.Name = "textEdit_CP2Y";
            textEdit_CP2Y.Size = new System.Drawing.Size(62, 20);
            textEdit_CP2Y.TabIndex = 61;
            // 
            // textEdit_CP2X
            // 
            textEdit_CP2X.Location = new System.Drawing.Point(16, 3);
            textEdit_CP2X.Name = "textEdit_CP2X";
            textEdit_CP2X.Size = new System.Drawing.Size(62, 20);
            textEdit_CP2X.TabIndex = 60;
            // 
            // labelControl_CP2Y
            // 
            labelControl_CP2Y.Location = new System.Drawing.Point(3, 6);
            labelControl_CP2Y.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl_CP2Y.Name = "labelControl_CP2Y";
            labelControl_CP2Y.Size = new System.Drawing.Size(8, 14);
            labelControl_CP2Y.TabIndex = 59;
            labelControl_CP2Y.Text = UITools.GTR("Y");
            // 
            // labelControl_CP2X
            // 
            labelControl_CP2X.Location = new System.Drawing.Point(3, 6);
            labelControl_CP2X.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl_CP2X.Name = "labelControl_CP2X";
            labelControl_CP2X.Size = new System.Drawing.Size(7, 14);
            labelControl_CP2X.TabIndex = 58;
            labelControl_CP2X.Text = UITools.GTR("X");
            // 
            // textEdit_CP1Z
            // 
            textEdit_CP1Z.Location = new System.Drawing.Point(16, 3);
            textEdit_CP1Z.Name = "textEdit_CP1Z";
            textEdit_CP1Z.Size = new System.Drawing.Size(62, 20);
            textEdit_CP1Z.TabIndex = 57;
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(3, 6);
            labelControl13.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(7, 14);
            labelControl13.TabIndex = 56;
            labelControl13.Text = UITools.GTR("Z");
            // 
            // textEdit_CP1Y
            // 
            textEdit_CP1Y.Location = new System.Drawing.Point(17, 3);
            textEdit_CP1Y.Name = "textEdit_CP1Y";
            textEdit_CP1Y.Size = new System.Drawing.Size(62, 20);
            textEdit_CP1Y.TabIndex = 55;
            // 
            // textEdit_CP1X
            // 
            textEdit_CP1X.Location = new System.Drawing.Point(16, 3);
            textEdit_CP1X.Name = "textEdit_CP1X";
            textEdit_CP1X.Size = new System.Drawing.Size(62, 20);
            textEdit_CP1X.TabIndex = 54;
            // 
            // labelControl12
            // 
            labelControl12.Location = new System.Drawing.Point(3, 6);
            labelControl12.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(8, 14);
            labelControl12.TabIndex = 53;
            labelControl12.Text = UITools.GTR("Y");
            // 
            // labelControl11
            // 
            labelControl11.Location = new System.Drawing.Point(3, 6);
            labelControl11.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(7, 14);
            labelControl11.TabIndex = 52;
            labelControl11.Text = UITools.GTR("X");
            // 
            // simpleButton_CurPosition2
            // 
            simpleButton_CurPosition2.Location = new System.Drawing.Point(3, 41);
            simpleButton_CurPosition2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            simpleButton_CurPosition2.Name = "simpleButton_CurPosition2";
            simpleButton_CurPosition2.Size = new System.Drawing.Size(59, 23);
            simpleButton_CurPosition2.TabIndex = 51;
            simpleButton_CurPosition2.Text = UITools.GTR("取点2");
            simpleButton_CurPosition2.MouseClick += new System.Windows.Forms.MouseEventHandler(simpleButton_CurPosition2_MouseClick);
            // 
            // simpleButton_CurPosition1
            // 
            simpleButton_CurPosition1.Location = new System.Drawing.Point(3, 6);
            simpleButton_CurPosition1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            simpleButton_CurPosition1.Name = "simpleButton_CurPosition1";
            simpleButton_CurPosition1.Size = new System.Drawing.Size(59, 23);
            simpleButton_CurPosition1.TabIndex = 50;
            simpleButton_CurPosition1.Text = UITools.GTR("取点1");
            simpleButton_CurPosition1.MouseClick += new System.Windows.Forms.MouseEventHandler(simpleButton_CurPosition1_MouseClick);
            // 
            // comboBoxEdit_LocateMethod
            // 
            comboBoxEdit_LocateMethod.EditValue = "对角点";
            comboBoxEdit_LocateMethod.Location = new System.Drawing.Point(51, 0);
            comboBoxEdit_LocateMethod.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            comboBoxEdit_LocateMethod.Name = "comboBoxEdit_LocateMethod";
            comboBoxEdit_LocateMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_LocateMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_LocateMethod.ShowToolTips = false;
            comboBoxEdit_LocateMethod.Size = new System.Drawing.Size(151, 20);
            comboBoxEdit_LocateMethod.TabIndex = 49;
            comboBoxEdit_LocateMethod.SelectedIndexChanged += new System.EventHandler(comboBoxEdit_LocateMethod_SelectedIndexChanged);
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(0, 3);
            labelControl10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(48, 14);
            labelControl10.TabIndex = 48;
            labelControl10.Text = UITools.GTR("设定方式");
            // 
            // labelControl_WobjIndex
            // 
            labelControl_WobjIndex.Location = new System.Drawing.Point(70, 3);
            labelControl_WobjIndex.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            labelControl_WobjIndex.Name = "labelControl_WobjIndex";
            labelControl_WobjIndex.Size = new System.Drawing.Size(7, 14);
            labelControl_WobjIndex.TabIndex = 47;
            labelControl_WobjIndex.Text = UITools.GTR("0");
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(3, 3);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(24, 14);
            labelControl9.TabIndex = 46;
            labelControl9.Text = UITools.GTR("工件");
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(84, 6);
            labelControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(20, 14);
            labelControl1.TabIndex = 64;
            labelControl1.Text = UITools.GTR("mm");
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(84, 6);
            labelControl2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(20, 14);
            labelControl2.TabIndex = 65;
            labelControl2.Text = UITools.GTR("mm");
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(85, 6);
            labelControl3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(20, 14);
            labelControl3.TabIndex = 66;
            labelControl3.Text = UITools.GTR("mm");
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(85, 6);
            labelControl4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(20, 14);
            labelControl4.TabIndex = 67;
            labelControl4.Text = UITools.GTR("mm");
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(84, 6);
            labelControl5.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(20, 14);
            labelControl5.TabIndex = 68;
            labelControl5.Text = UITools.GTR("mm");
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(84, 6);
            labelControl6.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(20, 14);
            labelControl6.TabIndex = 69;
            labelControl6.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(labelControl9);
            flowLayoutPanel1.Controls.Add(labelControl7);
            flowLayoutPanel1.Controls.Add(labelControl_WobjIndex);
            flowLayoutPanel1.Controls.Add(labelControl8);
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(88, 20);
            flowLayoutPanel1.TabIndex = 71;
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(33, 3);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(34, 14);
            labelControl7.TabIndex = 72;
            labelControl7.Text = UITools.GTR("Wobj[");
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(80, 3);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(5, 14);
            labelControl8.TabIndex = 73;
            labelControl8.Text = UITools.GTR("]");
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.AutoSize = true;
            flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel2.Controls.Add(labelControl14);
            flowLayoutPanel2.Controls.Add(labelCaption);
            flowLayoutPanel2.Controls.Add(labelControl15);
            flowLayoutPanel2.Location = new System.Drawing.Point(20, 16);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(85, 20);
            flowLayoutPanel2.TabIndex = 74;
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(3, 3);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(36, 14);
            labelControl14.TabIndex = 46;
            labelControl14.Text = UITools.GTR("干涉区");
            // 
            // labelControl15
            // 
            labelControl15.Location = new System.Drawing.Point(58, 3);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(24, 14);
            labelControl15.TabIndex = 72;
            labelControl15.Text = UITools.GTR("设置");
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.AutoSize = true;
            flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel3.Controls.Add(labelControl10);
            flowLayoutPanel3.Controls.Add(comboBoxEdit_LocateMethod);
            flowLayoutPanel3.Location = new System.Drawing.Point(153, 3);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(202, 20);
            flowLayoutPanel3.TabIndex = 75;
            // 
            // flowLayoutPanel4
            // 
            flowLayoutPanel4.AutoSize = true;
            flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel4.Controls.Add(flowLayoutPanel1);
            flowLayoutPanel4.Controls.Add(labelControl16);
            flowLayoutPanel4.Controls.Add(flowLayoutPanel3);
            flowLayoutPanel4.Location = new System.Drawing.Point(16, 66);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Size = new System.Drawing.Size(358, 26);
            flowLayoutPanel4.TabIndex = 76;
            // 
            // labelControl16
            // 
            labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl16.Location = new System.Drawing.Point(97, 6);
            labelControl16.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(50, 14);
            labelControl16.TabIndex = 73;
            // 
            // flowLayoutPanel5
            // 
            flowLayoutPanel5.AutoSize = true;
            flowLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel5.Controls.Add(labelControl_CP2X);
            flowLayoutPanel5.Controls.Add(textEdit_CP2X);
            flowLayoutPanel5.Controls.Add(labelControl2);
            flowLayoutPanel5.Location = new System.Drawing.Point(68, 38);
            flowLayoutPanel5.Name = "flowLayoutPanel5";
            flowLayoutPanel5.Size = new System.Drawing.Size(107, 26);
            flowLayoutPanel5.TabIndex = 77;
            // 
            // flowLayoutPanel6
            // 
            flowLayoutPanel6.AutoSize = true;
            flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel6.Controls.Add(labelControl11);
            flowLayoutPanel6.Controls.Add(textEdit_CP1X);
            flowLayoutPanel6.Controls.Add(labelControl1);
            flowLayoutPanel6.Location = new System.Drawing.Point(68, 3);
            flowLayoutPanel6.Name = "flowLayoutPanel6";
            flowLayoutPanel6.Size = new System.Drawing.Size(107, 26);
            flowLayoutPanel6.TabIndex = 78;
            // 
            // flowLayoutPanel7
            // 
            flowLayoutPanel7.AutoSize = true;
            flowLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel7.Controls.Add(labelControl12);
            flowLayoutPanel7.Controls.Add(textEdit_CP1Y);
            flowLayoutPanel7.Controls.Add(labelControl4);
            flowLayoutPanel7.Location = new System.Drawing.Point(183, 3);
            flowLayoutPanel7.Name = "flowLayoutPanel7";
            flowLayoutPanel7.Size = new System.Drawing.Size(108, 26);
            flowLayoutPanel7.TabIndex = 78;
            // 
            // flowLayoutPanel8
            // 
            flowLayoutPanel8.AutoSize = true;
            flowLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel8.Controls.Add(labelControl13);
            flowLayoutPanel8.Controls.Add(textEdit_CP1Z);
            flowLayoutPanel8.Controls.Add(labelControl6);
            flowLayoutPanel8.Location = new System.Drawing.Point(298, 3);
            flowLayoutPanel8.Name = "flowLayoutPanel8";
            flowLayoutPanel8.Size = new System.Drawing.Size(107, 26);
            flowLayoutPanel8.TabIndex = 78;
            // 
            // flowLayoutPanel9
            // 
            flowLayoutPanel9.AutoSize = true;
            flowLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel9.Controls.Add(labelControl_CP2Y);
            flowLayoutPanel9.Controls.Add(textEdit_CP2Y);
            flowLayoutPanel9.Controls.Add(labelControl3);
            flowLayoutPanel9.Location = new System.Drawing.Point(183, 38);
            flowLayoutPanel9.Name = "flowLayoutPanel9";
            flowLayoutPanel9.Size = new System.Drawing.Size(108, 26);
            flowLayoutPanel9.TabIndex = 78;
            // 
            // flowLayoutPanel10
            // 
            flowLayoutPanel10.AutoSize = true;
            flowLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel10.Controls.Add(labelControl_CP2Z);
            flowLayoutPanel10.Controls.Add(textEdit_CP2Z);
            flowLayoutPanel10.Controls.Add(labelControl5);
            flowLayoutPanel10.Location = new System.Drawing.Point(298, 38);
            flowLayoutPanel10.Name = "flowLayoutPanel10";
            flowLayoutPanel10.Size = new System.Drawing.Size(107, 26);
            flowLayoutPanel10.TabIndex = 78;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.96639F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.01121F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.01121F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.01121F));
            tableLayoutPanel1.Controls.Add(simpleButton_CurPosition1, 0, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel10, 3, 1);
            tableLayoutPanel1.Controls.Add(simpleButton_CurPosition2, 0, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel8, 3, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel9, 2, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel6, 1, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel5, 1, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel7, 2, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(16, 98);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(413, 71);
            tableLayoutPanel1.TabIndex = 79;
            // 
            // labelControl17
            // 
            labelControl17.Location = new System.Drawing.Point(16, 175);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(200, 14);
            labelControl17.TabIndex = 80;
            labelControl17.Text = UITools.GTR("注: 空间区域为工件坐标系下的长方体");
            // 
            // label2
            // 
            label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label2.Location = new System.Drawing.Point(16, 198);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(570, 2);
            label2.TabIndex = 81;
            // 
            // labelControl19
            // 
            labelControl19.Location = new System.Drawing.Point(16, 211);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(171, 14);
            labelControl19.TabIndex = 82;
            labelControl19.Text = UITools.GTR("取点参数：用户坐标系(UFrame)");
            // 
            // labelControl20
            // 
            labelControl20.Location = new System.Drawing.Point(16, 289);
            labelControl20.Name = "labelControl20";
            labelControl20.Size = new System.Drawing.Size(172, 14);
            labelControl20.TabIndex = 83;
            labelControl20.Text = UITools.GTR("取点参数：工件坐标系(OFrame)");
            // 
            // flowLayoutPanel11
            // 
            flowLayoutPanel11.AutoSize = true;
            flowLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel11.Controls.Add(labelControl21);
            flowLayoutPanel11.Controls.Add(textEdit_UX);
            flowLayoutPanel11.Controls.Add(labelControl22);
            flowLayoutPanel11.Location = new System.Drawing.Point(21, 231);
            flowLayoutPanel11.Name = "flowLayoutPanel11";
            flowLayoutPanel11.Size = new System.Drawing.Size(107, 26);
            flowLayoutPanel11.TabIndex = 79;
            // 
            // labelControl21
            // 
            labelControl21.Location = new System.Drawing.Point(3, 6);
            labelControl21.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl21.Name = "labelControl21";
            labelControl21.Size = new System.Drawing.Size(7, 14);
            labelControl21.TabIndex = 62;
            labelControl21.Text = UITools.GTR("X");
            // 
            // textEdit_UX
            // 
            textEdit_UX.Enabled = false;
            textEdit_UX.Location = new System.Drawing.Point(16, 3);
            textEdit_UX.Name = "textEdit_UX";
            textEdit_UX.Size = new System.Drawing.Size(62, 20);
            textEdit_UX.TabIndex = 63;
            // 
            // labelControl22
            // 
            labelControl22.Location = new System.Drawing.Point(84, 6);
            labelControl22.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl22.Name = "labelControl22";
            labelControl22.Size = new System.Drawing.Size(20, 14);
            labelControl22.TabIndex = 68;
            labelControl22.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel12
            // 
            flowLayoutPanel12.AutoSize = true;
            flowLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel12.Controls.Add(labelControl23);
            flowLayoutPanel12.Controls.Add(textEdit_UY);
            flowLayoutPanel12.Controls.Add(labelControl24);
            flowLayoutPanel12.Location = new System.Drawing.Point(131, 231);
            flowLayoutPanel12.Name = "flowLayoutPanel12";
            flowLayoutPanel12.Size = new System.Drawing.Size(108, 26);
            flowLayoutPanel12.TabIndex = 80;
            // 
            // labelControl23
            // 
            labelControl23.Location = new System.Drawing.Point(3, 6);
            labelControl23.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl23.Name = "labelControl23";
            labelControl23.Size = new System.Drawing.Size(8, 14);
            labelControl23.TabIndex = 62;
            labelControl23.Text = UITools.GTR("Y");
            // 
            // textEdit_UY
            // 
            textEdit_UY.Enabled = false;
            textEdit_UY.Location = new System.Drawing.Point(17, 3);
            textEdit_UY.Name = "textEdit_UY";
            textEdit_UY.Size = new System.Drawing.Size(62, 20);
            textEdit_UY.TabIndex = 63;
            // 
            // labelControl24
            // 
            labelControl24.Location = new System.Drawing.Point(85, 6);
            labelControl24.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl24.Name = "labelControl24";
            labelControl24.Size = new System.Drawing.Size(20, 14);
            labelControl24.TabIndex = 68;
            labelControl24.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel13
            // 
            flowLayoutPanel13.AutoSize = true;
            flowLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel13.Controls.Add(labelControl25);
            flowLayoutPanel13.Controls.Add(textEdit_UZ);
            flowLayoutPanel13.Controls.Add(labelControl26);
            flowLayoutPanel13.Location = new System.Drawing.Point(242, 231);
            flowLayoutPanel13.Name = "flowLayoutPanel13";
            flowLayoutPanel13.Size = new System.Drawing.Size(107, 26);
            flowLayoutPanel13.TabIndex = 81;
            // 
            // labelControl25
            // 
            labelControl25.Location = new System.Drawing.Point(3, 6);
            labelControl25.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl25.Name = "labelControl25";
            labelControl25.Size = new System.Drawing.Size(7, 14);
            labelControl25.TabIndex = 62;
            labelControl25.Text = UITools.GTR("Z");
            // 
            // textEdit_UZ
            // 
            textEdit_UZ.Enabled = false;
            textEdit_UZ.Location = new System.Drawing.Point(16, 3);
            textEdit_UZ.Name = "textEdit_UZ";
            textEdit_UZ.Size = new System.Drawing.Size(62, 20);
            textEdit_UZ.TabIndex = 63;
            // 
            // labelControl26
            // 
            labelControl26.Location = new System.Drawing.Point(84, 6);
            labelControl26.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl26.Name = "labelControl26";
            labelControl26.Size = new System.Drawing.Size(20, 14);
            labelControl26.TabIndex = 68;
            labelControl26.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel14
            // 
            flowLayoutPanel14.AutoSize = true;
            flowLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel14.Controls.Add(labelControl27);
            flowLayoutPanel14.Controls.Add(textEdit_UA);
            flowLayoutPanel14.Controls.Add(labelControl28);
            flowLayoutPanel14.Location = new System.Drawing.Point(21, 260);
            flowLayoutPanel14.Name = "flowLayoutPanel14";
            flowLayoutPanel14.Size = new System.Drawing.Size(94, 26);
            flowLayoutPanel14.TabIndex = 82;
            // 
            // labelControl27
            // 
            labelControl27.Location = new System.Drawing.Point(3, 6);
            labelControl27.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl27.Name = "labelControl27";
            labelControl27.Size = new System.Drawing.Size(8, 14);
            labelControl27.TabIndex = 62;
            labelControl27.Text = UITools.GTR("A");
            // 
            // textEdit_UA
            // 
            textEdit_UA.Enabled = false;
            textEdit_UA.Location = new System.Drawing.Point(17, 3);
            textEdit_UA.Name = "textEdit_UA";
            textEdit_UA.Size = new System.Drawing.Size(62, 20);
            textEdit_UA.TabIndex = 63;
            // 
            // labelControl28
            // 
            labelControl28.Location = new System.Drawing.Point(85, 6);
            labelControl28.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl28.Name = "labelControl28";
            labelControl28.Size = new System.Drawing.Size(6, 14);
            labelControl28.TabIndex = 68;
            labelControl28.Text = UITools.GTR("°");
            // 
            // flowLayoutPanel15
            // 
            flowLayoutPanel15.AutoSize = true;
            flowLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel15.Controls.Add(labelControl29);
            flowLayoutPanel15.Controls.Add(textEdit_UB);
            flowLayoutPanel15.Controls.Add(labelControl30);
            flowLayoutPanel15.Location = new System.Drawing.Point(131, 260);
            flowLayoutPanel15.Name = "flowLayoutPanel15";
            flowLayoutPanel15.Size = new System.Drawing.Size(93, 26);
            flowLayoutPanel15.TabIndex = 83;
            // 
            // labelControl29
            // 
            labelControl29.Location = new System.Drawing.Point(3, 6);
            labelControl29.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl29.Name = "labelControl29";
            labelControl29.Size = new System.Drawing.Size(7, 14);
            labelControl29.TabIndex = 62;
            labelControl29.Text = UITools.GTR("B");
            // 
            // textEdit_UB
            // 
            textEdit_UB.Enabled = false;
            textEdit_UB.Location = new System.Drawing.Point(16, 3);
            textEdit_UB.Name = "textEdit_UB";
            textEdit_UB.Size = new System.Drawing.Size(62, 20);
            textEdit_UB.TabIndex = 63;
            // 
            // labelControl30
            // 
            labelControl30.Location = new System.Drawing.Point(84, 6);
            labelControl30.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl30.Name = "labelControl30";
            labelControl30.Size = new System.Drawing.Size(6, 14);
            labelControl30.TabIndex = 68;
            labelControl30.Text = UITools.GTR("°");
            // 
            // flowLayoutPanel16
            // 
            flowLayoutPanel16.AutoSize = true;
            flowLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel16.Controls.Add(labelControl31);
            flowLayoutPanel16.Controls.Add(textEdit_UC);
            flowLayoutPanel16.Controls.Add(labelControl32);
            flowLayoutPanel16.Location = new System.Drawing.Point(242, 260);
            flowLayoutPanel16.Name = "flowLayoutPanel16";
            flowLayoutPanel16.Size = new System.Drawing.Size(93, 26);
            flowLayoutPanel16.TabIndex = 84;
            // 
            // labelControl31
            // 
            labelControl31.Location = new System.Drawing.Point(3, 6);
            labelControl31.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl31.Name = "labelControl31";
            labelControl31.Size = new System.Drawing.Size(7, 14);
            labelControl31.TabIndex = 62;
            labelControl31.Text = UITools.GTR("C");
            // 
            // textEdit_UC
            // 
            textEdit_UC.Enabled = false;
            textEdit_UC.Location = new System.Drawing.Point(16, 3);
            textEdit_UC.Name = "textEdit_UC";
            textEdit_UC.Size = new System.Drawing.Size(62, 20);
            textEdit_UC.TabIndex = 63;
            // 
            // labelControl32
            // 
            labelControl32.Location = new System.Drawing.Point(84, 6);
            labelControl32.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl32.Name = "labelControl32";
            labelControl32.Size = new System.Drawing.Size(6, 14);
            labelControl32.TabIndex = 68;
            labelControl32.Text = UITools.GTR("°");
            // 
            // flowLayoutPanel17
            // 
            flowLayoutPanel17.AutoSize = true;
            flowLayoutPanel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel17.Controls.Add(labelControl33);
            flowLayoutPanel17.Controls.Add(textEdit_OX);
            flowLayoutPanel17.Controls.Add(labelControl34);
            flowLayoutPanel17.Location = new System.Drawing.Point(20, 309);
            flowLayoutPanel17.Name = "flowLayoutPanel17";
            flowLayoutPanel17.Size = new System.Drawing.Size(107, 26);
            flowLayoutPanel17.TabIndex = 80;
            // 
            // labelControl33
            // 
            labelControl33.Location = new System.Drawing.Point(3, 6);
            labelControl33.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl33.Name = "labelControl33";
            labelControl33.Size = new System.Drawing.Size(7, 14);
            labelControl33.TabIndex = 62;
            labelControl33.Text = UITools.GTR("X");
            // 
            // textEdit_OX
            // 
            textEdit_OX.Enabled = false;
            textEdit_OX.Location = new System.Drawing.Point(16, 3);
            textEdit_OX.Name = "textEdit_OX";
            textEdit_OX.Size = new System.Drawing.Size(62, 20);
            textEdit_OX.TabIndex = 63;
            // 
            // labelControl34
            // 
            labelControl34.Location = new System.Drawing.Point(84, 6);
            labelControl34.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl34.Name = "labelControl34";
            labelControl34.Size = new System.Drawing.Size(20, 14);
            labelControl34.TabIndex = 68;
            labelControl34.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel18
            // 
            flowLayoutPanel18.AutoSize = true;
            flowLayoutPanel18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel18.Controls.Add(labelControl35);
            flowLayoutPanel18.Controls.Add(textEdit_OY);
            flowLayoutPanel18.Controls.Add(labelControl36);
            flowLayoutPanel18.Location = new System.Drawing.Point(130, 309);
            flowLayoutPanel18.Name = "flowLayoutPanel18";
            flowLayoutPanel18.Size = new System.Drawing.Size(108, 26);
            flowLayoutPanel18.TabIndex = 81;
            // 
            // labelControl35
            // 
            labelControl35.Location = new System.Drawing.Point(3, 6);
            labelControl35.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl35.Name = "labelControl35";
            labelControl35.Size = new System.Drawing.Size(8, 14);
            labelControl35.TabIndex = 62;
            labelControl35.Text = UITools.GTR("Y");
            // 
            // textEdit_OY
            // 
            textEdit_OY.Enabled = false;
            textEdit_OY.Location = new System.Drawing.Point(17, 3);
            textEdit_OY.Name = "textEdit_OY";
            textEdit_OY.Size = new System.Drawing.Size(62, 20);
            textEdit_OY.TabIndex = 63;
            // 
            // labelControl36
            // 
            labelControl36.Location = new System.Drawing.Point(85, 6);
            labelControl36.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl36.Name = "labelControl36";
            labelControl36.Size = new System.Drawing.Size(20, 14);
            labelControl36.TabIndex = 68;
            labelControl36.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel19
            // 
            flowLayoutPanel19.AutoSize = true;
            flowLayoutPanel19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel19.Controls.Add(labelControl37);
            flowLayoutPanel19.Controls.Add(textEdit_OZ);
            flowLayoutPanel19.Controls.Add(labelControl38);
            flowLayoutPanel19.Location = new System.Drawing.Point(242, 309);
            flowLayoutPanel19.Name = "flowLayoutPanel19";
            flowLayoutPanel19.Size = new System.Drawing.Size(107, 26);
            flowLayoutPanel19.TabIndex = 82;
            // 
            // labelControl37
            // 
            labelControl37.Location = new System.Drawing.Point(3, 6);
            labelControl37.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl37.Name = "labelControl37";
            labelControl37.Size = new System.Drawing.Size(7, 14);
            labelControl37.TabIndex = 62;
            labelControl37.Text = UITools.GTR("Z");
            // 
            // textEdit_OZ
            // 
            textEdit_OZ.Enabled = false;
            textEdit_OZ.Location = new System.Drawing.Point(16, 3);
            textEdit_OZ.Name = "textEdit_OZ";
            textEdit_OZ.Size = new System.Drawing.Size(62, 20);
            textEdit_OZ.TabIndex = 63;
            // 
            // labelControl38
            // 
            labelControl38.Location = new System.Drawing.Point(84, 6);
            labelControl38.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl38.Name = "labelControl38";
            labelControl38.Size = new System.Drawing.Size(20, 14);
            labelControl38.TabIndex = 68;
            labelControl38.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel20
            // 
            flowLayoutPanel20.AutoSize = true;
            flowLayoutPanel20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel20.Controls.Add(labelControl39);
            flowLayoutPanel20.Controls.Add(textEdit_OA);
            flowLayoutPanel20.Controls.Add(labelControl40);
            flowLayoutPanel20.Location = new System.Drawing.Point(20, 338);
            flowLayoutPanel20.Name = "flowLayoutPanel20";
            flowLayoutPanel20.Size = new System.Drawing.Size(94, 26);
            flowLayoutPanel20.TabIndex = 83;
            // 
            // labelControl39
            // 
            labelControl39.Location = new System.Drawing.Point(3, 6);
            labelControl39.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl39.Name = "labelControl39";
            labelControl39.Size = new System.Drawing.Size(8, 14);
            labelControl39.TabIndex = 62;
            labelControl39.Text = UITools.GTR("A");
            // 
            // textEdit_OA
            // 
            textEdit_OA.Enabled = false;
            textEdit_OA.Location = new System.Drawing.Point(17, 3);
            textEdit_OA.Name = "textEdit_OA";
            textEdit_OA.Size = new System.Drawing.Size(62, 20);
            textEdit_OA.TabIndex = 63;
            // 
            // labelControl40
            // 
            labelControl40.Location = new System.Drawing.Point(85, 6);
            labelControl40.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl40.Name = "labelControl40";
            labelControl40.Size = new System.Drawing.Size(6, 14);
            labelControl40.TabIndex = 68;
            labelControl40.Text = UITools.GTR("°");
            // 
            // flowLayoutPanel21
            // 
            flowLayoutPanel21.AutoSize = true;
            flowLayoutPanel21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel21.Controls.Add(labelControl41);
            flowLayoutPanel21.Controls.Add(textEdit_OB);
            flowLayoutPanel21.Controls.Add(labelControl42);
            flowLayoutPanel21.Location = new System.Drawing.Point(131, 338);
            flowLayoutPanel21.Name = "flowLayoutPanel21";
            flowLayoutPanel21.Size = new System.Drawing.Size(93, 26);
            flowLayoutPanel21.TabIndex = 84;
            // 
            // labelControl41
            // 
            labelControl41.Location = new System.Drawing.Point(3, 6);
            labelControl41.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl41.Name = "labelControl41";
            labelControl41.Size = new System.Drawing.Size(7, 14);
            labelControl41.TabIndex = 62;
            labelControl41.Text = UITools.GTR("B");
            // 
            // textEdit_OB
            // 
            textEdit_OB.Enabled = false;
            textEdit_OB.Location = new System.Drawing.Point(16, 3);
            textEdit_OB.Name = "textEdit_OB";
            textEdit_OB.Size = new System.Drawing.Size(62, 20);
            textEdit_OB.TabIndex = 63;
            // 
            // labelControl42
            // 
            labelControl42.Location = new System.Drawing.Point(84, 6);
            labelControl42.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl42.Name = "labelControl42";
            labelControl42.Size = new System.Drawing.Size(6, 14);
            labelControl42.TabIndex = 68;
            labelControl42.Text = UITools.GTR("°");
            // 
            // flowLayoutPanel22
            // 
            flowLayoutPanel22.AutoSize = true;
            flowLayoutPanel22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel22.Controls.Add(labelControl43);
            flowLayoutPanel22.Controls.Add(textEdit_OC);
            flowLayoutPanel22.Controls.Add(labelControl44);
            flowLayoutPanel22.Location = new System.Drawing.Point(242, 338);
            flowLayoutPanel22.Name = "flowLayoutPanel22";
            flowLayoutPanel22.Size = new System.Drawing.Size(93, 26);
            flowLayoutPanel22.TabIndex = 85;
            // 
            // labelControl43
            // 
            labelControl43.Location = new System.Drawing.Point(3, 6);
            labelControl43.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl43.Name = "labelControl43";
            labelControl43.Size = new System.Drawing.Size(7, 14);
            labelControl43.TabIndex = 62;
            labelControl43.Text = UITools.GTR("C");
            // 
            // textEdit_OC
            // 
            textEdit_OC.Enabled = false;
            textEdit_OC.Location = new System.Drawing.Point(16, 3);
            textEdit_OC.Name = "textEdit_OC";
            textEdit_OC.Size = new System.Drawing.Size(62, 20);
            textEdit_OC.TabIndex = 63;
            // 
            // labelControl44
            // 
            labelControl44.Location = new System.Drawing.Point(84, 6);
            labelControl44.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControl44.Name = "labelControl44";
            labelControl44.Size = new System.Drawing.Size(6, 14);
            labelControl44.TabIndex = 68;
            labelControl44.Text = UITools.GTR("°");
            // 
            // pictureEdit_Coord
            // 
            pictureEdit_Coord.Location = new System.Drawing.Point(436, 50);
            pictureEdit_Coord.Name = "pictureEdit_Coord";
            pictureEdit_Coord.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit_Coord.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pictureEdit_Coord.Size = new System.Drawing.Size(150, 120);
            pictureEdit_Coord.TabIndex = 86;
            // 
            // SP_InterferenceAreaSetView_Page2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(pictureEdit_Coord);
            this.Controls.Add(labelControl20);
            this.Controls.Add(labelControl19);
            this.Controls.Add(label2);
            this.Controls.Add(flowLayoutPanel22);
            this.Controls.Add(flowLayoutPanel21);
            this.Controls.Add(flowLayoutPanel20);
            this.Controls.Add(flowLayoutPanel19);
            this.Controls.Add(flowLayoutPanel18);
            this.Controls.Add(flowLayoutPanel17);
            this.Controls.Add(flowLayoutPanel16);
            this.Controls.Add(flowLayoutPanel15);
            this.Controls.Add(flowLayoutPanel14);
            this.Controls.Add(flowLayoutPanel13);
            this.Controls.Add(flowLayoutPanel12);
            this.Controls.Add(flowLayoutPanel11);
            this.Controls.Add(labelControl17);
            this.Controls.Add(tableLayoutPanel1);
            this.Controls.Add(flowLayoutPanel4);
            this.Controls.Add(flowLayoutPanel2);
            this.Controls.Add(nexPageButton);
            this.Controls.Add(returnButton);
            this.Controls.Add(label1);
            this.Name = "SP_InterferenceAreaSetView_Page2";
            this.Size = new System.Drawing.Size(602, 431);
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP2Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP2Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP2X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP1Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP1Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_CP1X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_LocateMethod.Properties)).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            flowLayoutPanel4.ResumeLayout(false);
            flowLayoutPanel4.PerformLayout();
            flowLayoutPanel5.ResumeLayout(false);
            flowLayoutPanel5.PerformLayout();
            flowLayoutPanel6.ResumeLayout(false);
            flowLayoutPanel6.PerformLayout();
            flowLayoutPanel7.ResumeLayout(false);
            flowLayoutPanel7.PerformLayout();
            flowLayoutPanel8.ResumeLayout(false);
            flowLayoutPanel8.PerformLayout();
            flowLayoutPanel9.ResumeLayout(false);
            flowLayoutPanel9.PerformLayout();
            flowLayoutPanel10.ResumeLayout(false);
            flowLayoutPanel10.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel11.ResumeLayout(false);
            flowLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UX.Properties)).EndInit();
            flowLayoutPanel12.ResumeLayout(false);
            flowLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UY.Properties)).EndInit();
            flowLayoutPanel13.ResumeLayout(false);
            flowLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UZ.Properties)).EndInit();
            flowLayoutPanel14.ResumeLayout(false);
            flowLayoutPanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UA.Properties)).EndInit();
            flowLayoutPanel15.ResumeLayout(false);
            flowLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UB.Properties)).EndInit();
            flowLayoutPanel16.ResumeLayout(false);
            flowLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_UC.Properties)).EndInit();
            flowLayoutPanel17.ResumeLayout(false);
            flowLayoutPanel17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OX.Properties)).EndInit();
            flowLayoutPanel18.ResumeLayout(false);
            flowLayoutPanel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OY.Properties)).EndInit();
            flowLayoutPanel19.ResumeLayout(false);
            flowLayoutPanel19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OZ.Properties)).EndInit();
            flowLayoutPanel20.ResumeLayout(false);
            flowLayoutPanel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OA.Properties)).EndInit();
            flowLayoutPanel21.ResumeLayout(false);
            flowLayoutPanel21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OB.Properties)).EndInit();
            flowLayoutPanel22.ResumeLayout(false);
            flowLayoutPanel22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_OC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEdit_Coord.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton nexPageButton;
        private DevExpress.XtraEditors.SimpleButton returnButton;
        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraEditors.TextEdit textEdit_CP2Z;
        private DevExpress.XtraEditors.LabelControl labelControl_CP2Z;
        private DevExpress.XtraEditors.TextEdit textEdit_CP2Y;
        private DevExpress.XtraEditors.TextEdit textEdit_CP2X;
        private DevExpress.XtraEditors.LabelControl labelControl_CP2Y;
        private DevExpress.XtraEditors.LabelControl labelControl_CP2X;
        private DevExpress.XtraEditors.TextEdit textEdit_CP1Z;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEdit_CP1Y;
        private DevExpress.XtraEditors.TextEdit textEdit_CP1X;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CurPosition2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CurPosition1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LocateMethod;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl_WobjIndex;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit textEdit_UX;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit textEdit_UY;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit textEdit_UZ;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.TextEdit textEdit_UA;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit textEdit_UB;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit textEdit_UC;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel17;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.TextEdit textEdit_OX;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.TextEdit textEdit_OY;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel19;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.TextEdit textEdit_OZ;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel20;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit textEdit_OA;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel21;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.TextEdit textEdit_OB;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel22;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.TextEdit textEdit_OC;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Coord;
    }
}
