using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class AxisControlViewV22
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabAxisControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageBasic = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageBasicTablayout = new InoTableLayoutPanel();
            this.groupMovePoint = new DevExpress.XtraEditors.GroupControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.combMoveType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labMoveType = new DevExpress.XtraEditors.LabelControl();
            this.combPoint = new DevExpress.XtraEditors.ComboBoxEdit();
            this.flowLayoutPanel15 = new global::System.Windows.Forms.FlowLayoutPanel();
            this.labJumpLH = new DevExpress.XtraEditors.LabelControl();
            this.txtJumpLH = new DevExpress.XtraEditors.TextEdit();
            this.labJumpMH = new DevExpress.XtraEditors.LabelControl();
            this.txtJumpMH = new DevExpress.XtraEditors.TextEdit();
            this.labJumpRH = new DevExpress.XtraEditors.LabelControl();
            this.txtJumpRH = new DevExpress.XtraEditors.TextEdit();
            this.labPoint = new DevExpress.XtraEditors.LabelControl();
            this.combPointFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labPointFile = new DevExpress.XtraEditors.LabelControl();
            this.btnMovePoint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetPoint = new DevExpress.XtraEditors.SimpleButton();
            this.groupUnit = new DevExpress.XtraEditors.GroupControl();
            this.inoTableLayoutPanel10 = new InoTableLayoutPanel();
            this.panRobot = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel9 = new InoTableLayoutPanel();
            this.panRobotImage = new DevExpress.XtraEditors.PanelControl();
            this.combRobotLoad = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labRobotName = new DevExpress.XtraEditors.LabelControl();
            this.combRobotWobj = new DevExpress.XtraEditors.ComboBoxEdit();
            this.combRobotCoord = new DevExpress.XtraEditors.ComboBoxEdit();
            this.combRobotTool = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panEx1 = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel5 = new InoTableLayoutPanel();
            this.panEx1Image = new DevExpress.XtraEditors.PanelControl();
            this.combEx1Coord = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labEx1Name = new DevExpress.XtraEditors.LabelControl();
            this.panEx4 = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel8 = new InoTableLayoutPanel();
            this.combEx4Coord = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labEx4Name = new DevExpress.XtraEditors.LabelControl();
            this.panEx4Image = new DevExpress.XtraEditors.PanelControl();
            this.panEx2 = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel6 = new InoTableLayoutPanel();
            this.panEx2Image = new DevExpress.XtraEditors.PanelControl();
            this.combEx2Coord = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labEx2Name = new DevExpress.XtraEditors.LabelControl();
            this.panEx3 = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel7 = new InoTableLayoutPanel();
            this.combEx3Coord = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labEx3Name = new DevExpress.XtraEditors.LabelControl();
            this.panEx3Image = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel11 = new InoTableLayoutPanel();
            this.switchCooperate = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelCoordinate = new DevExpress.XtraEditors.LabelControl();
            this.btnIndAxisReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnPoseCorrect = new DevExpress.XtraEditors.SimpleButton();
            this.switchDynamicBrake = new DevExpress.XtraEditors.ToggleSwitch();
            this.labDynamicBrake = new DevExpress.XtraEditors.LabelControl();
            this.switchSingAreaHandle = new DevExpress.XtraEditors.ToggleSwitch();
            this.labSingAreaHandle = new DevExpress.XtraEditors.LabelControl();
            this.switchMechLock = new DevExpress.XtraEditors.ToggleSwitch();
            this.labMechLock = new DevExpress.XtraEditors.LabelControl();
            this.btnGoHome = new DevExpress.XtraEditors.SimpleButton();
            this.groupSpeed = new DevExpress.XtraEditors.GroupControl();
            this.labSpeed = new DevExpress.XtraEditors.LabelControl();
            this.txtSpeed = new DevExpress.XtraEditors.TextEdit();
            this.tbcSpeed = new DevExpress.XtraEditors.TrackBarControl();
            this.groupMoveMode = new DevExpress.XtraEditors.GroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.txtPoseStepSize = new DevExpress.XtraEditors.TextEdit();
            this.labPoseStepSize = new DevExpress.XtraEditors.LabelControl();
            this.txtPositionStepSize = new DevExpress.XtraEditors.TextEdit();
            this.labPositionStepSize = new DevExpress.XtraEditors.LabelControl();
            this.labJointStepSize = new DevExpress.XtraEditors.LabelControl();
            this.btnStepSizeSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtJointStepSize = new DevExpress.XtraEditors.TextEdit();
            this.flowLayoutPanel16 = new global::System.Windows.Forms.FlowLayoutPanel();
            this.rbMoveContinue = new global::System.Windows.Forms.RadioButton();
            this.rbMoveStepG1 = new global::System.Windows.Forms.RadioButton();
            this.rbMoveStepG2 = new global::System.Windows.Forms.RadioButton();
            this.rbMoveStepG3 = new global::System.Windows.Forms.RadioButton();
            this.rbMoveStepU = new global::System.Windows.Forms.RadioButton();
            this.groupAxis = new DevExpress.XtraEditors.GroupControl();
            this.btnAxis6Inc = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis2Inc = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis5Inc = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis4Inc = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis3Inc = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis6Dec = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis5Dec = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis4Dec = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis3Dec = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis2Dec = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis1Inc = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis1Dec = new DevExpress.XtraEditors.SimpleButton();
            this.groupPosition = new DevExpress.XtraEditors.GroupControl();
            this.inoTableLayoutPanel4 = new InoTableLayoutPanel();
            this.labPosition = new DevExpress.XtraEditors.LabelControl();
            this.combPosFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.splashScreenMgr_Waiting = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::Braneza.DralaRaLab.UI.View.FrameWaiting), true, true, typeof(global::System.Windows.Forms.UserControl));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabAxisControl)).BeginInit();
            this.tabAxisControl.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.tabPageBasicTablayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupMovePoint)).BeginInit();
            this.groupMovePoint.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combMoveType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combPoint.Properties)).BeginInit();
            this.flowLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJumpLH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJumpMH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJumpRH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combPointFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUnit)).BeginInit();
            this.groupUnit.SuspendLayout();
            this.inoTableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panRobot)).BeginInit();
            this.panRobot.SuspendLayout();
            this.inoTableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panRobotImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combRobotLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combRobotWobj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combRobotCoord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combRobotTool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx1)).BeginInit();
            this.panEx1.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panEx1Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combEx1Coord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx4)).BeginInit();
            this.panEx4.SuspendLayout();
            this.inoTableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combEx4Coord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx4Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx2)).BeginInit();
            this.panEx2.SuspendLayout();
            this.inoTableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panEx2Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combEx2Coord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx3)).BeginInit();
            this.panEx3.SuspendLayout();
            this.inoTableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combEx3Coord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx3Image)).BeginInit();
            this.inoTableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchCooperate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchDynamicBrake.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchSingAreaHandle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchMechLock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpeed)).BeginInit();
            this.groupSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMoveMode)).BeginInit();
            this.groupMoveMode.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoseStepSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPositionStepSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJointStepSize.Properties)).BeginInit();
            this.flowLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAxis)).BeginInit();
            this.groupAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPosition)).BeginInit();
            this.groupPosition.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combPosFormat.Properties)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAxisControl
            // 
            this.tabAxisControl.Location = new System.Drawing.Point(3, 3);
            this.tabAxisControl.Name = "tabAxisControl";
            this.tabAxisControl.SelectedTabPage = this.tabPageBasic;
            this.tabAxisControl.Size = new System.Drawing.Size(973, 734);
            this.tabAxisControl.TabIndex = 0;
            this.tabAxisControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageBasic});
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Controls.Add(this.tabPageBasicTablayout);
            this.tabPageBasic.Margin = new global::System.Windows.Forms.Padding(0);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Size = new System.Drawing.Size(971, 708);
            this.tabPageBasic.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("基本");
            // 
            // tabPageBasicTablayout
            // 
            this.tabPageBasicTablayout.AutoSize = true;
            this.tabPageBasicTablayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tabPageBasicTablayout.ColumnCount = 4;
            this.tabPageBasicTablayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.tabPageBasicTablayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.tabPageBasicTablayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.tabPageBasicTablayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.tabPageBasicTablayout.Controls.Add(this.groupMovePoint, 0, 3);
            this.tabPageBasicTablayout.Controls.Add(this.groupUnit, 0, 1);
            this.tabPageBasicTablayout.Controls.Add(this.groupSpeed, 0, 0);
            this.tabPageBasicTablayout.Controls.Add(this.groupMoveMode, 0, 2);
            this.tabPageBasicTablayout.Controls.Add(this.groupAxis, 1, 1);
            this.tabPageBasicTablayout.Controls.Add(this.groupPosition, 2, 1);
            this.tabPageBasicTablayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tabPageBasicTablayout.Location = new System.Drawing.Point(0, 0);
            this.tabPageBasicTablayout.Margin = new global::System.Windows.Forms.Padding(0);
            this.tabPageBasicTablayout.Name = "tabPageBasicTablayout";
            this.tabPageBasicTablayout.RowCount = 5;
            this.tabPageBasicTablayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tabPageBasicTablayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tabPageBasicTablayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tabPageBasicTablayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tabPageBasicTablayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tabPageBasicTablayout.Size = new System.Drawing.Size(971, 708);
            this.tabPageBasicTablayout.TabIndex = 2;
            // 
            // groupMovePoint
            // 
            this.groupMovePoint.AppearanceCaption.Options.UseFont = true;
            this.groupMovePoint.AutoSize = true;
            this.tabPageBasicTablayout.SetColumnSpan(this.groupMovePoint, 3);
            this.groupMovePoint.Controls.Add(this.inoTableLayoutPanel3);
            this.groupMovePoint.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupMovePoint.Location = new System.Drawing.Point(5, 549);
            this.groupMovePoint.Margin = new global::System.Windows.Forms.Padding(5);
            this.groupMovePoint.Name = "groupMovePoint";
            this.groupMovePoint.Padding = new global::System.Windows.Forms.Padding(5);
            this.groupMovePoint.Size = new System.Drawing.Size(763, 95);
            this.groupMovePoint.TabIndex = 13;
            this.groupMovePoint.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("运动到点");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 9;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.combMoveType, 5, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labMoveType, 4, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.combPoint, 3, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.flowLayoutPanel15, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.labPoint, 2, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.combPointFile, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.labPointFile, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.btnMovePoint, 7, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.btnSetPoint, 7, 1);
            this.inoTableLayoutPanel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel3.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 3;
            this.inoTableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(749, 60);
            this.inoTableLayoutPanel3.TabIndex = 13;
            // 
            // combMoveType
            // 
            this.combMoveType.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.combMoveType.Location = new System.Drawing.Point(431, 4);
            this.combMoveType.MinimumSize = new System.Drawing.Size(60, 0);
            this.combMoveType.Name = "combMoveType";
            this.combMoveType.Properties.AllowMouseWheel = false;
            this.combMoveType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combMoveType.Properties.Items.AddRange(new object[] {
            "Movj",
            "Movl",
            "Jump"});
            this.combMoveType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combMoveType.Size = new System.Drawing.Size(85, 20);
            this.combMoveType.TabIndex = 15;
            this.combMoveType.SelectedIndexChanged += new global::System.EventHandler(this.combMoveType_SelectedIndexChanged);
            // 
            // labMoveType
            // 
            this.labMoveType.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labMoveType.Location = new System.Drawing.Point(377, 7);
            this.labMoveType.MinimumSize = new System.Drawing.Size(0, 14);
            this.labMoveType.Name = "labMoveType";
            this.labMoveType.Size = new System.Drawing.Size(48, 14);
            this.labMoveType.TabIndex = 16;
            this.labMoveType.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("运动类型");
            // 
            // combPoint
            // 
            this.combPoint.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.combPoint.Location = new System.Drawing.Point(221, 4);
            this.combPoint.MinimumSize = new System.Drawing.Size(150, 0);
            this.combPoint.Name = "combPoint";
            this.combPoint.Properties.AllowMouseWheel = false;
            this.combPoint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combPoint.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combPoint.Size = new System.Drawing.Size(150, 20);
            this.combPoint.TabIndex = 13;
            this.combPoint.SelectedIndexChanged += new global::System.EventHandler(this.combPoint_SelectedIndexChanged);
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel15.AutoSize = true;
            this.inoTableLayoutPanel3.SetColumnSpan(this.flowLayoutPanel15, 4);
            this.flowLayoutPanel15.Controls.Add(this.labJumpLH);
            this.flowLayoutPanel15.Controls.Add(this.txtJumpLH);
            this.flowLayoutPanel15.Controls.Add(this.labJumpMH);
            this.flowLayoutPanel15.Controls.Add(this.txtJumpMH);
            this.flowLayoutPanel15.Controls.Add(this.labJumpRH);
            this.flowLayoutPanel15.Controls.Add(this.txtJumpRH);
            this.flowLayoutPanel15.Location = new System.Drawing.Point(3, 31);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(292, 26);
            this.flowLayoutPanel15.TabIndex = 12;
            // 
            // labJumpLH
            // 
            this.labJumpLH.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labJumpLH.Location = new System.Drawing.Point(3, 4);
            this.labJumpLH.MinimumSize = new System.Drawing.Size(0, 18);
            this.labJumpLH.Name = "labJumpLH";
            this.labJumpLH.Size = new System.Drawing.Size(14, 18);
            this.labJumpLH.TabIndex = 10;
            this.labJumpLH.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("LH");
            this.labJumpLH.Visible = false;
            // 
            // txtJumpLH
            // 
            this.txtJumpLH.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.txtJumpLH.EditValue = "0";
            this.txtJumpLH.Location = new System.Drawing.Point(23, 3);
            this.txtJumpLH.MinimumSize = new System.Drawing.Size(70, 0);
            this.txtJumpLH.Name = "txtJumpLH";
            this.txtJumpLH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtJumpLH.Properties.MaskSettings.Set("placeholder", '\0');
            this.txtJumpLH.Properties.MaskSettings.Set("mask", "((([1-9]{1}\\d{0,2})|([1]{1}\\d{3})|(0{1}))(\\.\\d{1,3})?)|((2{1}0{3})(\\.0{1,3})?)");
            this.txtJumpLH.Properties.MaskSettings.Set("ignoreMaskBlank", false);
            this.txtJumpLH.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtJumpLH.Size = new System.Drawing.Size(70, 20);
            this.txtJumpLH.TabIndex = 9;
            this.txtJumpLH.Visible = false;
            this.txtJumpLH.Leave += new global::System.EventHandler(this.txtJumpLH_Leave);
            // 
            // labJumpMH
            // 
            this.labJumpMH.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labJumpMH.Location = new System.Drawing.Point(99, 4);
            this.labJumpMH.MinimumSize = new System.Drawing.Size(0, 18);
            this.labJumpMH.Name = "labJumpMH";
            this.labJumpMH.Size = new System.Drawing.Size(17, 18);
            this.labJumpMH.TabIndex = 18;
            this.labJumpMH.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("MH");
            this.labJumpMH.Visible = false;
            // 
            // txtJumpMH
            // 
            this.txtJumpMH.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.txtJumpMH.EditValue = "0";
            this.txtJumpMH.Location = new System.Drawing.Point(122, 3);
            this.txtJumpMH.MinimumSize = new System.Drawing.Size(70, 0);
            this.txtJumpMH.Name = "txtJumpMH";
            this.txtJumpMH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtJumpMH.Properties.MaskSettings.Set("mask", "-?(((([1-9]{1}\\d{0,2})|([1]{1}\\d{3})|(0{1}))(\\.\\d{1,3})?)|((2{1}0{3})(\\.0{1,3})?))");
            this.txtJumpMH.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtJumpMH.Properties.MaskSettings.Set("placeholder", '\0');
            this.txtJumpMH.Size = new System.Drawing.Size(70, 20);
            this.txtJumpMH.TabIndex = 17;
            this.txtJumpMH.Visible = false;
            this.txtJumpMH.Leave += new global::System.EventHandler(this.txtJumpMH_Leave);
            // 
            // labJumpRH
            // 
            this.labJumpRH.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labJumpRH.Location = new System.Drawing.Point(198, 4);
            this.labJumpRH.MinimumSize = new System.Drawing.Size(0, 18);
            this.labJumpRH.Name = "labJumpRH";
            this.labJumpRH.Size = new System.Drawing.Size(15, 18);
            this.labJumpRH.TabIndex = 20;
            this.labJumpRH.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("RH");
            this.labJumpRH.Visible = false;
            // 
            // txtJumpRH
            // 
            this.txtJumpRH.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.txtJumpRH.EditValue = "0";
            this.txtJumpRH.Location = new System.Drawing.Point(219, 3);
            this.txtJumpRH.MinimumSize = new System.Drawing.Size(70, 0);
            this.txtJumpRH.Name = "txtJumpRH";
            this.txtJumpRH.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtJumpRH.Properties.MaskSettings.Set("mask", "((([1-9]{1}\\d{0,2})|([1]{1}\\d{3})|(0{1}))(\\.\\d{1,3})?)|((2{1}0{3})(\\.0{1,3})?)");
            this.txtJumpRH.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtJumpRH.Properties.MaskSettings.Set("placeholder", '\0');
            this.txtJumpRH.Size = new System.Drawing.Size(70, 20);
            this.txtJumpRH.TabIndex = 19;
            this.txtJumpRH.Visible = false;
            this.txtJumpRH.Leave += new global::System.EventHandler(this.txtJumpRH_Leave);
            // 
            // labPoint
            // 
            this.labPoint.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labPoint.Location = new System.Drawing.Point(203, 7);
            this.labPoint.MinimumSize = new System.Drawing.Size(0, 14);
            this.labPoint.Name = "labPoint";
            this.labPoint.Size = new System.Drawing.Size(12, 14);
            this.labPoint.TabIndex = 14;
            this.labPoint.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("点");
            // 
            // combPointFile
            // 
            this.combPointFile.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.combPointFile.Location = new System.Drawing.Point(45, 4);
            this.combPointFile.MinimumSize = new System.Drawing.Size(150, 0);
            this.combPointFile.Name = "combPointFile";
            this.combPointFile.Properties.AllowMouseWheel = false;
            this.combPointFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combPointFile.Properties.Items.AddRange(new object[] {
            "P.pts",
            "JP.pts"});
            this.combPointFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combPointFile.Size = new System.Drawing.Size(152, 20);
            this.combPointFile.TabIndex = 2;
            this.combPointFile.SelectedIndexChanged += new global::System.EventHandler(this.combPointFile_SelectedIndexChanged);
            this.combPointFile.BeforePopup += new global::System.EventHandler(this.combPointFile_BeforePopup);
            // 
            // labPointFile
            // 
            this.labPointFile.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labPointFile.Location = new System.Drawing.Point(3, 7);
            this.labPointFile.MinimumSize = new System.Drawing.Size(0, 14);
            this.labPointFile.Name = "labPointFile";
            this.labPointFile.Size = new System.Drawing.Size(36, 14);
            this.labPointFile.TabIndex = 9;
            this.labPointFile.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("点文件");
            // 
            // btnMovePoint
            // 
            this.btnMovePoint.AutoSize = true;
            this.btnMovePoint.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnMovePoint.Location = new System.Drawing.Point(522, 3);
            this.btnMovePoint.MinimumSize = new System.Drawing.Size(75, 0);
            this.btnMovePoint.Name = "btnMovePoint";
            this.btnMovePoint.Size = new System.Drawing.Size(75, 22);
            this.btnMovePoint.TabIndex = 10;
            this.btnMovePoint.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("运动到点");
            this.btnMovePoint.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.btnMovePoint_MouseDown);
            this.btnMovePoint.MouseLeave += new global::System.EventHandler(this.btnMovePoint_MouseLeave);
            this.btnMovePoint.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.btnMovePoint_MouseUp);
            // 
            // btnSetPoint
            // 
            this.btnSetPoint.AutoSize = true;
            this.btnSetPoint.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnSetPoint.Location = new System.Drawing.Point(522, 31);
            this.btnSetPoint.MinimumSize = new System.Drawing.Size(75, 0);
            this.btnSetPoint.Name = "btnSetPoint";
            this.btnSetPoint.Size = new System.Drawing.Size(75, 26);
            this.btnSetPoint.TabIndex = 9;
            this.btnSetPoint.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("取当前点");
            this.btnSetPoint.Click += new global::System.EventHandler(this.btnSetPoint_Click);
            // 
            // groupUnit
            // 
            this.groupUnit.AppearanceCaption.Options.UseFont = true;
            this.groupUnit.AutoSize = true;
            this.groupUnit.Controls.Add(this.inoTableLayoutPanel10);
            this.groupUnit.Location = new System.Drawing.Point(5, 75);
            this.groupUnit.Margin = new global::System.Windows.Forms.Padding(5);
            this.groupUnit.Name = "groupUnit";
            this.groupUnit.Padding = new global::System.Windows.Forms.Padding(5);
            this.groupUnit.Size = new System.Drawing.Size(409, 362);
            this.groupUnit.TabIndex = 8;
            this.groupUnit.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("机械单元");
            // 
            // inoTableLayoutPanel10
            // 
            this.inoTableLayoutPanel10.AutoSize = true;
            this.inoTableLayoutPanel10.ColumnCount = 3;
            this.inoTableLayoutPanel10.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel10.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel10.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel10.Controls.Add(this.panRobot, 0, 0);
            this.inoTableLayoutPanel10.Controls.Add(this.panEx1, 1, 0);
            this.inoTableLayoutPanel10.Controls.Add(this.panEx4, 2, 1);
            this.inoTableLayoutPanel10.Controls.Add(this.panEx2, 2, 0);
            this.inoTableLayoutPanel10.Controls.Add(this.panEx3, 1, 1);
            this.inoTableLayoutPanel10.Controls.Add(this.inoTableLayoutPanel11, 0, 2);
            this.inoTableLayoutPanel10.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel10.Margin = new global::System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel10.Name = "inoTableLayoutPanel10";
            this.inoTableLayoutPanel10.RowCount = 3;
            this.inoTableLayoutPanel10.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel10.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel10.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel10.Size = new System.Drawing.Size(392, 326);
            this.inoTableLayoutPanel10.TabIndex = 23;
            // 
            // panRobot
            // 
            this.panRobot.Appearance.Options.UseBorderColor = true;
            this.panRobot.AutoSize = true;
            this.panRobot.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panRobot.Controls.Add(this.inoTableLayoutPanel9);
            this.panRobot.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panRobot.Location = new System.Drawing.Point(3, 3);
            this.panRobot.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panRobot.Name = "panRobot";
            this.inoTableLayoutPanel10.SetRowSpan(this.panRobot, 2);
            this.panRobot.Size = new System.Drawing.Size(118, 205);
            this.panRobot.TabIndex = 9;
            this.panRobot.Click += new global::System.EventHandler(this.panRobot_Click);
            // 
            // inoTableLayoutPanel9
            // 
            this.inoTableLayoutPanel9.AutoSize = true;
            this.inoTableLayoutPanel9.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel9.ColumnCount = 2;
            this.inoTableLayoutPanel9.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel9.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel9.Controls.Add(this.panRobotImage, 0, 0);
            this.inoTableLayoutPanel9.Controls.Add(this.combRobotLoad, 0, 5);
            this.inoTableLayoutPanel9.Controls.Add(this.labRobotName, 0, 1);
            this.inoTableLayoutPanel9.Controls.Add(this.combRobotWobj, 0, 4);
            this.inoTableLayoutPanel9.Controls.Add(this.combRobotCoord, 0, 2);
            this.inoTableLayoutPanel9.Controls.Add(this.combRobotTool, 0, 3);
            this.inoTableLayoutPanel9.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel9.Location = new System.Drawing.Point(2, 2);
            this.inoTableLayoutPanel9.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel9.Name = "inoTableLayoutPanel9";
            this.inoTableLayoutPanel9.RowCount = 7;
            this.inoTableLayoutPanel9.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel9.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel9.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel9.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel9.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel9.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel9.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel9.Size = new System.Drawing.Size(114, 201);
            this.inoTableLayoutPanel9.TabIndex = 23;
            this.inoTableLayoutPanel9.Click += new global::System.EventHandler(this.inoTableLayoutPanel9_Click);
            // 
            // panRobotImage
            // 
            this.panRobotImage.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.panRobotImage.Appearance.Options.UseImage = true;
            this.panRobotImage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panRobotImage.ContentImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.mechunit_robot;
            this.panRobotImage.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panRobotImage.Location = new System.Drawing.Point(0, 0);
            this.panRobotImage.Margin = new global::System.Windows.Forms.Padding(0);
            this.panRobotImage.Name = "panRobotImage";
            this.panRobotImage.Size = new System.Drawing.Size(114, 32);
            this.panRobotImage.TabIndex = 10;
            this.panRobotImage.Click += new global::System.EventHandler(this.panRobotImage_Click);
            // 
            // combRobotLoad
            // 
            this.combRobotLoad.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.combRobotLoad.Location = new System.Drawing.Point(3, 174);
            this.combRobotLoad.Margin = new global::System.Windows.Forms.Padding(3, 7, 3, 7);
            this.combRobotLoad.Name = "combRobotLoad";
            this.combRobotLoad.Properties.AllowMouseWheel = false;
            this.combRobotLoad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combRobotLoad.Properties.ReadOnly = true;
            this.combRobotLoad.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combRobotLoad.Size = new System.Drawing.Size(108, 20);
            this.combRobotLoad.TabIndex = 4;
            this.combRobotLoad.SelectedIndexChanged += new global::System.EventHandler(this.combRobotLoad_SelectedIndexChanged);
            // 
            // labRobotName
            // 
            this.labRobotName.Appearance.Options.UseTextOptions = true;
            this.labRobotName.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.labRobotName.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
            this.labRobotName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labRobotName.Location = new System.Drawing.Point(3, 32);
            this.labRobotName.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labRobotName.Name = "labRobotName";
            this.labRobotName.Size = new System.Drawing.Size(108, 30);
            this.labRobotName.TabIndex = 11;
            this.labRobotName.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("Robot");
            this.labRobotName.UseMnemonic = false;
            this.labRobotName.Click += new global::System.EventHandler(this.labRobotName_Click);
            // 
            // combRobotWobj
            // 
            this.combRobotWobj.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.combRobotWobj.Location = new System.Drawing.Point(3, 140);
            this.combRobotWobj.Margin = new global::System.Windows.Forms.Padding(3, 7, 3, 7);
            this.combRobotWobj.Name = "combRobotWobj";
            this.combRobotWobj.Properties.AllowMouseWheel = false;
            this.combRobotWobj.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combRobotWobj.Properties.ReadOnly = true;
            this.combRobotWobj.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combRobotWobj.Size = new System.Drawing.Size(108, 20);
            this.combRobotWobj.TabIndex = 3;
            this.combRobotWobj.SelectedIndexChanged += new global::System.EventHandler(this.combRobotWobj_SelectedIndexChanged);
            // 
            // combRobotCoord
            // 
            this.combRobotCoord.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.combRobotCoord.Location = new System.Drawing.Point(3, 72);
            this.combRobotCoord.Margin = new global::System.Windows.Forms.Padding(3, 7, 3, 7);
            this.combRobotCoord.Name = "combRobotCoord";
            this.combRobotCoord.Properties.AllowMouseWheel = false;
            this.combRobotCoord.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combRobotCoord.Properties.ReadOnly = true;
            this.combRobotCoord.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combRobotCoord.Size = new System.Drawing.Size(108, 20);
            this.combRobotCoord.TabIndex = 1;
            this.combRobotCoord.SelectedIndexChanged += new global::System.EventHandler(this.combRobotCoord_SelectedIndexChanged);
            // 
            // combRobotTool
            // 
            this.combRobotTool.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.combRobotTool.Location = new System.Drawing.Point(3, 106);
            this.combRobotTool.Margin = new global::System.Windows.Forms.Padding(3, 7, 3, 7);
            this.combRobotTool.Name = "combRobotTool";
            this.combRobotTool.Properties.AllowMouseWheel = false;
            this.combRobotTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combRobotTool.Properties.ReadOnly = true;
            this.combRobotTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combRobotTool.Size = new System.Drawing.Size(108, 20);
            this.combRobotTool.TabIndex = 2;
            this.combRobotTool.SelectedIndexChanged += new global::System.EventHandler(this.combRobotTool_SelectedIndexChanged);
            // 
            // panEx1
            // 
            this.panEx1.Appearance.Options.UseBorderColor = true;
            this.panEx1.AutoSize = true;
            this.panEx1.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panEx1.ContentImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
            this.panEx1.Controls.Add(this.inoTableLayoutPanel5);
            this.panEx1.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panEx1.Location = new System.Drawing.Point(127, 3);
            this.panEx1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panEx1.Name = "panEx1";
            this.panEx1.Size = new System.Drawing.Size(120, 97);
            this.panEx1.TabIndex = 11;
            this.panEx1.Visible = false;
            this.panEx1.Click += new global::System.EventHandler(this.panEx1_Click);
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel5.ColumnCount = 2;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel5.Controls.Add(this.panEx1Image, 0, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.combEx1Coord, 0, 2);
            this.inoTableLayoutPanel5.Controls.Add(this.labEx1Name, 0, 1);
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(2, 2);
            this.inoTableLayoutPanel5.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 4;
            this.inoTableLayoutPanel5.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(114, 91);
            this.inoTableLayoutPanel5.TabIndex = 23;
            // 
            // panEx1Image
            // 
            this.panEx1Image.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.panEx1Image.Appearance.Options.UseImage = true;
            this.panEx1Image.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panEx1Image.ContentImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.mechunit_single_axis;
            this.panEx1Image.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panEx1Image.Location = new System.Drawing.Point(0, 0);
            this.panEx1Image.Margin = new global::System.Windows.Forms.Padding(0);
            this.panEx1Image.Name = "panEx1Image";
            this.panEx1Image.Size = new System.Drawing.Size(114, 32);
            this.panEx1Image.TabIndex = 23;
            this.panEx1Image.Visible = false;
            this.panEx1Image.Click += new global::System.EventHandler(this.panEx1Image_Click);
            // 
            // combEx1Coord
            // 
            this.combEx1Coord.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.combEx1Coord.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.combEx1Coord.Location = new System.Drawing.Point(3, 68);
            this.combEx1Coord.Name = "combEx1Coord";
            this.combEx1Coord.Properties.AllowMouseWheel = false;
            this.combEx1Coord.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combEx1Coord.Properties.ReadOnly = true;
            this.combEx1Coord.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combEx1Coord.Size = new System.Drawing.Size(108, 20);
            this.combEx1Coord.TabIndex = 1;
            // 
            // labEx1Name
            // 
            this.labEx1Name.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.labEx1Name.Appearance.Options.UseTextOptions = true;
            this.labEx1Name.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.labEx1Name.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
            this.labEx1Name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labEx1Name.Location = new System.Drawing.Point(3, 32);
            this.labEx1Name.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labEx1Name.Name = "labEx1Name";
            this.labEx1Name.Size = new System.Drawing.Size(108, 30);
            this.labEx1Name.TabIndex = 12;
            this.labEx1Name.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("External1");
            this.labEx1Name.UseMnemonic = false;
            this.labEx1Name.Click += new global::System.EventHandler(this.labEx1Name_Click);
            // 
            // panEx4
            // 
            this.panEx4.Appearance.Options.UseBorderColor = true;
            this.panEx4.AutoSize = true;
            this.panEx4.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panEx4.ContentImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
            this.panEx4.Controls.Add(this.inoTableLayoutPanel8);
            this.panEx4.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panEx4.Location = new System.Drawing.Point(253, 106);
            this.panEx4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panEx4.Name = "panEx4";
            this.panEx4.Size = new System.Drawing.Size(118, 95);
            this.panEx4.TabIndex = 14;
            this.panEx4.Visible = false;
            this.panEx4.Click += new global::System.EventHandler(this.panEx4_Click);
            // 
            // inoTableLayoutPanel8
            // 
            this.inoTableLayoutPanel8.AutoSize = true;
            this.inoTableLayoutPanel8.ColumnCount = 2;
            this.inoTableLayoutPanel8.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel8.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel8.Controls.Add(this.combEx4Coord, 0, 2);
            this.inoTableLayoutPanel8.Controls.Add(this.labEx4Name, 0, 1);
            this.inoTableLayoutPanel8.Controls.Add(this.panEx4Image, 0, 0);
            this.inoTableLayoutPanel8.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel8.Location = new System.Drawing.Point(2, 2);
            this.inoTableLayoutPanel8.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel8.Name = "inoTableLayoutPanel8";
            this.inoTableLayoutPanel8.RowCount = 4;
            this.inoTableLayoutPanel8.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel8.Size = new System.Drawing.Size(114, 91);
            this.inoTableLayoutPanel8.TabIndex = 26;
            // 
            // combEx4Coord
            // 
            this.combEx4Coord.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.combEx4Coord.Location = new System.Drawing.Point(3, 68);
            this.combEx4Coord.Name = "combEx4Coord";
            this.combEx4Coord.Properties.AllowMouseWheel = false;
            this.combEx4Coord.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combEx4Coord.Properties.ReadOnly = true;
            this.combEx4Coord.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combEx4Coord.Size = new System.Drawing.Size(108, 20);
            this.combEx4Coord.TabIndex = 0;
            // 
            // labEx4Name
            // 
            this.labEx4Name.Appearance.Options.UseTextOptions = true;
            this.labEx4Name.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.labEx4Name.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
            this.labEx4Name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labEx4Name.Location = new System.Drawing.Point(3, 32);
            this.labEx4Name.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labEx4Name.Name = "labEx4Name";
            this.labEx4Name.Size = new System.Drawing.Size(108, 30);
            this.labEx4Name.TabIndex = 13;
            this.labEx4Name.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("External4");
            this.labEx4Name.UseMnemonic = false;
            this.labEx4Name.Click += new global::System.EventHandler(this.labEx4Name_Click);
            // 
            // panEx4Image
            // 
            this.panEx4Image.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.panEx4Image.Appearance.Options.UseImage = true;
            this.panEx4Image.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panEx4Image.ContentImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.mechunit_multi_axis_3;
            this.panEx4Image.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panEx4Image.Location = new System.Drawing.Point(0, 0);
            this.panEx4Image.Margin = new global::System.Windows.Forms.Padding(0);
            this.panEx4Image.Name = "panEx4Image";
            this.panEx4Image.Size = new System.Drawing.Size(114, 32);
            this.panEx4Image.TabIndex = 25;
            this.panEx4Image.Visible = false;
            this.panEx4Image.Click += new global::System.EventHandler(this.panEx4Image_Click);
            // 
            // panEx2
            // 
            this.panEx2.Appearance.Options.UseBorderColor = true;
            this.panEx2.AutoSize = true;
            this.panEx2.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panEx2.ContentImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
            this.panEx2.Controls.Add(this.inoTableLayoutPanel6);
            this.panEx2.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panEx2.Location = new System.Drawing.Point(253, 3);
            this.panEx2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panEx2.Name = "panEx2";
            this.panEx2.Size = new System.Drawing.Size(120, 97);
            this.panEx2.TabIndex = 12;
            this.panEx2.Visible = false;
            this.panEx2.Click += new global::System.EventHandler(this.panEx2_Click);
            // 
            // inoTableLayoutPanel6
            // 
            this.inoTableLayoutPanel6.AutoSize = true;
            this.inoTableLayoutPanel6.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel6.ColumnCount = 3;
            this.inoTableLayoutPanel6.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel6.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel6.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel6.Controls.Add(this.panEx2Image, 1, 0);
            this.inoTableLayoutPanel6.Controls.Add(this.combEx2Coord, 1, 2);
            this.inoTableLayoutPanel6.Controls.Add(this.labEx2Name, 1, 1);
            this.inoTableLayoutPanel6.Location = new System.Drawing.Point(2, 2);
            this.inoTableLayoutPanel6.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel6.Name = "inoTableLayoutPanel6";
            this.inoTableLayoutPanel6.RowCount = 4;
            this.inoTableLayoutPanel6.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel6.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel6.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel6.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel6.Size = new System.Drawing.Size(114, 91);
            this.inoTableLayoutPanel6.TabIndex = 23;
            // 
            // panEx2Image
            // 
            this.panEx2Image.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.panEx2Image.Appearance.Options.UseImage = true;
            this.panEx2Image.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panEx2Image.ContentImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.mechunit_multi_axis_3;
            this.panEx2Image.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panEx2Image.Location = new System.Drawing.Point(0, 0);
            this.panEx2Image.Margin = new global::System.Windows.Forms.Padding(0);
            this.panEx2Image.Name = "panEx2Image";
            this.panEx2Image.Size = new System.Drawing.Size(114, 32);
            this.panEx2Image.TabIndex = 24;
            this.panEx2Image.Visible = false;
            this.panEx2Image.Click += new global::System.EventHandler(this.panEx2Image_Click);
            // 
            // combEx2Coord
            // 
            this.combEx2Coord.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.combEx2Coord.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.combEx2Coord.Location = new System.Drawing.Point(3, 68);
            this.combEx2Coord.Name = "combEx2Coord";
            this.combEx2Coord.Properties.AllowMouseWheel = false;
            this.combEx2Coord.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combEx2Coord.Properties.ReadOnly = true;
            this.combEx2Coord.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combEx2Coord.Size = new System.Drawing.Size(108, 20);
            this.combEx2Coord.TabIndex = 0;
            // 
            // labEx2Name
            // 
            this.labEx2Name.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.labEx2Name.Appearance.Options.UseTextOptions = true;
            this.labEx2Name.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.labEx2Name.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
            this.labEx2Name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labEx2Name.Location = new System.Drawing.Point(3, 32);
            this.labEx2Name.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labEx2Name.Name = "labEx2Name";
            this.labEx2Name.Size = new System.Drawing.Size(108, 30);
            this.labEx2Name.TabIndex = 13;
            this.labEx2Name.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("External2");
            this.labEx2Name.UseMnemonic = false;
            this.labEx2Name.Click += new global::System.EventHandler(this.labEx2Name_Click);
            // 
            // panEx3
            // 
            this.panEx3.Appearance.Options.UseBorderColor = true;
            this.panEx3.AutoSize = true;
            this.panEx3.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panEx3.ContentImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
            this.panEx3.Controls.Add(this.inoTableLayoutPanel7);
            this.panEx3.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panEx3.Location = new System.Drawing.Point(127, 106);
            this.panEx3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panEx3.Name = "panEx3";
            this.panEx3.Size = new System.Drawing.Size(120, 97);
            this.panEx3.TabIndex = 13;
            this.panEx3.Visible = false;
            this.panEx3.Click += new global::System.EventHandler(this.panEx3_Click);
            // 
            // inoTableLayoutPanel7
            // 
            this.inoTableLayoutPanel7.AutoSize = true;
            this.inoTableLayoutPanel7.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel7.ColumnCount = 2;
            this.inoTableLayoutPanel7.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel7.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel7.Controls.Add(this.combEx3Coord, 0, 2);
            this.inoTableLayoutPanel7.Controls.Add(this.labEx3Name, 0, 1);
            this.inoTableLayoutPanel7.Controls.Add(this.panEx3Image, 0, 0);
            this.inoTableLayoutPanel7.Location = new System.Drawing.Point(2, 2);
            this.inoTableLayoutPanel7.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel7.Name = "inoTableLayoutPanel7";
            this.inoTableLayoutPanel7.RowCount = 4;
            this.inoTableLayoutPanel7.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel7.Size = new System.Drawing.Size(114, 91);
            this.inoTableLayoutPanel7.TabIndex = 27;
            // 
            // combEx3Coord
            // 
            this.combEx3Coord.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.combEx3Coord.Location = new System.Drawing.Point(3, 68);
            this.combEx3Coord.Name = "combEx3Coord";
            this.combEx3Coord.Properties.AllowMouseWheel = false;
            this.combEx3Coord.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combEx3Coord.Properties.ReadOnly = true;
            this.combEx3Coord.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combEx3Coord.Size = new System.Drawing.Size(108, 20);
            this.combEx3Coord.TabIndex = 1;
            // 
            // labEx3Name
            // 
            this.labEx3Name.Appearance.Options.UseTextOptions = true;
            this.labEx3Name.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.labEx3Name.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
            this.labEx3Name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labEx3Name.Location = new System.Drawing.Point(3, 32);
            this.labEx3Name.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labEx3Name.Name = "labEx3Name";
            this.labEx3Name.Size = new System.Drawing.Size(108, 30);
            this.labEx3Name.TabIndex = 12;
            this.labEx3Name.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("External3");
            this.labEx3Name.UseMnemonic = false;
            this.labEx3Name.Click += new global::System.EventHandler(this.labEx3Name_Click);
            // 
            // panEx3Image
            // 
            this.panEx3Image.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.panEx3Image.Appearance.Options.UseImage = true;
            this.panEx3Image.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panEx3Image.ContentImage = global::Braneza.DralaRaLab.UI.View.Properties.Resources.mechunit_single_axis;
            this.panEx3Image.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.panEx3Image.Location = new System.Drawing.Point(0, 0);
            this.panEx3Image.Margin = new global::System.Windows.Forms.Padding(0);
            this.panEx3Image.Name = "panEx3Image";
            this.panEx3Image.Size = new System.Drawing.Size(114, 32);
            this.panEx3Image.TabIndex = 26;
            this.panEx3Image.Visible = false;
            this.panEx3Image.Click += new global::System.EventHandler(this.panEx3Image_Click);
            // 
            // inoTableLayoutPanel11
            // 
            this.inoTableLayoutPanel11.AutoSize = true;
            this.inoTableLayoutPanel11.ColumnCount = 5;
            this.inoTableLayoutPanel10.SetColumnSpan(this.inoTableLayoutPanel11, 3);
            this.inoTableLayoutPanel11.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel11.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel11.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel11.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel11.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel11.Controls.Add(this.switchCooperate, 3, 1);
            this.inoTableLayoutPanel11.Controls.Add(this.labelCoordinate, 2, 1);
            this.inoTableLayoutPanel11.Controls.Add(this.btnIndAxisReset, 2, 2);
            this.inoTableLayoutPanel11.Controls.Add(this.btnPoseCorrect, 0, 2);
            this.inoTableLayoutPanel11.Controls.Add(this.switchDynamicBrake, 1, 1);
            this.inoTableLayoutPanel11.Controls.Add(this.labDynamicBrake, 0, 1);
            this.inoTableLayoutPanel11.Controls.Add(this.switchSingAreaHandle, 3, 0);
            this.inoTableLayoutPanel11.Controls.Add(this.labSingAreaHandle, 2, 0);
            this.inoTableLayoutPanel11.Controls.Add(this.switchMechLock, 1, 0);
            this.inoTableLayoutPanel11.Controls.Add(this.labMechLock, 0, 0);
            this.inoTableLayoutPanel11.Controls.Add(this.btnGoHome, 1, 2);
            this.inoTableLayoutPanel11.Location = new System.Drawing.Point(0, 211);
            this.inoTableLayoutPanel11.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel11.Name = "inoTableLayoutPanel11";
            this.inoTableLayoutPanel11.RowCount = 3;
            this.inoTableLayoutPanel11.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel11.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel11.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel11.Size = new System.Drawing.Size(352, 90);
            this.inoTableLayoutPanel11.TabIndex = 23;
            // 
            // switchCooperate
            // 
            this.switchCooperate.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.switchCooperate.Location = new System.Drawing.Point(266, 34);
            this.switchCooperate.Margin = new global::System.Windows.Forms.Padding(5);
            this.switchCooperate.MinimumSize = new System.Drawing.Size(0, 23);
            this.switchCooperate.Name = "switchCooperate";
            this.switchCooperate.Properties.AutoWidth = true;
            this.switchCooperate.Properties.OffText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("关闭");
            this.switchCooperate.Properties.OnText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("打开");
            this.switchCooperate.Size = new System.Drawing.Size(81, 19);
            this.switchCooperate.TabIndex = 13;
            this.switchCooperate.Visible = false;
            this.switchCooperate.Toggled += new global::System.EventHandler(this.switchCooperate_Toggled);
            // 
            // labelCoordinate
            // 
            this.labelCoordinate.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.labelCoordinate.Appearance.Options.UseTextOptions = true;
            this.labelCoordinate.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.labelCoordinate.Location = new System.Drawing.Point(193, 34);
            this.labelCoordinate.Margin = new global::System.Windows.Forms.Padding(5);
            this.labelCoordinate.MinimumSize = new System.Drawing.Size(50, 18);
            this.labelCoordinate.Name = "labelCoordinate";
            this.labelCoordinate.Size = new System.Drawing.Size(50, 18);
            this.labelCoordinate.TabIndex = 14;
            this.labelCoordinate.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("协调");
            this.labelCoordinate.Visible = false;
            // 
            // btnIndAxisReset
            // 
            this.btnIndAxisReset.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.btnIndAxisReset.AutoSize = true;
            this.btnIndAxisReset.Location = new System.Drawing.Point(181, 63);
            this.btnIndAxisReset.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnIndAxisReset.MinimumSize = new System.Drawing.Size(75, 0);
            this.btnIndAxisReset.Name = "btnIndAxisReset";
            this.btnIndAxisReset.Size = new System.Drawing.Size(75, 22);
            this.btnIndAxisReset.TabIndex = 15;
            this.btnIndAxisReset.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("独立轴复位");
            this.btnIndAxisReset.Click += new global::System.EventHandler(this.btnIndAxisReset_Click);
            // 
            // btnPoseCorrect
            // 
            this.btnPoseCorrect.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.btnPoseCorrect.AutoSize = true;
            this.btnPoseCorrect.Location = new System.Drawing.Point(5, 63);
            this.btnPoseCorrect.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnPoseCorrect.MinimumSize = new System.Drawing.Size(75, 0);
            this.btnPoseCorrect.Name = "btnPoseCorrect";
            this.btnPoseCorrect.Size = new System.Drawing.Size(75, 22);
            this.btnPoseCorrect.TabIndex = 7;
            this.btnPoseCorrect.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("姿态校准");
            this.btnPoseCorrect.Visible = false;
            this.btnPoseCorrect.Click += new global::System.EventHandler(this.btnPoseCorrect_Click);
            // 
            // switchDynamicBrake
            // 
            this.switchDynamicBrake.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.switchDynamicBrake.EditValue = true;
            this.switchDynamicBrake.Location = new System.Drawing.Point(90, 34);
            this.switchDynamicBrake.Margin = new global::System.Windows.Forms.Padding(5);
            this.switchDynamicBrake.MinimumSize = new System.Drawing.Size(0, 23);
            this.switchDynamicBrake.Name = "switchDynamicBrake";
            this.switchDynamicBrake.Properties.AutoWidth = true;
            this.switchDynamicBrake.Properties.OffText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("关闭");
            this.switchDynamicBrake.Properties.OnText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("打开");
            this.switchDynamicBrake.Size = new System.Drawing.Size(81, 19);
            this.switchDynamicBrake.TabIndex = 5;
            this.switchDynamicBrake.Visible = false;
            this.switchDynamicBrake.Toggled += new global::System.EventHandler(this.switchDynamicBrake_Toggled);
            // 
            // labDynamicBrake
            // 
            this.labDynamicBrake.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.labDynamicBrake.Location = new System.Drawing.Point(17, 34);
            this.labDynamicBrake.Margin = new global::System.Windows.Forms.Padding(5);
            this.labDynamicBrake.MinimumSize = new System.Drawing.Size(50, 18);
            this.labDynamicBrake.Name = "labDynamicBrake";
            this.labDynamicBrake.Size = new System.Drawing.Size(50, 18);
            this.labDynamicBrake.TabIndex = 6;
            this.labDynamicBrake.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("动态制动");
            this.labDynamicBrake.Visible = false;
            // 
            // switchSingAreaHandle
            // 
            this.switchSingAreaHandle.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.switchSingAreaHandle.Location = new System.Drawing.Point(266, 5);
            this.switchSingAreaHandle.Margin = new global::System.Windows.Forms.Padding(5);
            this.switchSingAreaHandle.MinimumSize = new System.Drawing.Size(0, 23);
            this.switchSingAreaHandle.Name = "switchSingAreaHandle";
            this.switchSingAreaHandle.Properties.AutoWidth = true;
            this.switchSingAreaHandle.Properties.OffText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("关闭");
            this.switchSingAreaHandle.Properties.OnText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("打开");
            this.switchSingAreaHandle.Size = new System.Drawing.Size(81, 19);
            this.switchSingAreaHandle.TabIndex = 15;
            this.switchSingAreaHandle.Visible = false;
            this.switchSingAreaHandle.Toggled += new global::System.EventHandler(this.switchSingAreaHandle_Toggled);
            // 
            // labSingAreaHandle
            // 
            this.labSingAreaHandle.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.labSingAreaHandle.Location = new System.Drawing.Point(193, 5);
            this.labSingAreaHandle.Margin = new global::System.Windows.Forms.Padding(5);
            this.labSingAreaHandle.MinimumSize = new System.Drawing.Size(50, 18);
            this.labSingAreaHandle.Name = "labSingAreaHandle";
            this.labSingAreaHandle.Size = new System.Drawing.Size(50, 18);
            this.labSingAreaHandle.TabIndex = 16;
            this.labSingAreaHandle.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("奇异穿越");
            this.labSingAreaHandle.Visible = false;
            // 
            // switchMechLock
            // 
            this.switchMechLock.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.switchMechLock.Location = new System.Drawing.Point(90, 5);
            this.switchMechLock.Margin = new global::System.Windows.Forms.Padding(5);
            this.switchMechLock.MinimumSize = new System.Drawing.Size(0, 23);
            this.switchMechLock.Name = "switchMechLock";
            this.switchMechLock.Properties.AutoWidth = true;
            this.switchMechLock.Properties.OffText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("关闭");
            this.switchMechLock.Properties.OnText = global::Braneza.DralaRaLab.UI.View.UITools.GTR("打开");
            this.switchMechLock.Size = new System.Drawing.Size(81, 19);
            this.switchMechLock.TabIndex = 3;
            this.switchMechLock.Toggled += new global::System.EventHandler(this.switchMechLock_Toggled);
            // 
            // labMechLock
            // 
            this.labMechLock.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.labMechLock.Location = new System.Drawing.Point(17, 5);
            this.labMechLock.Margin = new global::System.Windows.Forms.Padding(5);
            this.labMechLock.MinimumSize = new System.Drawing.Size(50, 18);
            this.labMechLock.Name = "labMechLock";
            this.labMechLock.Size = new System.Drawing.Size(50, 18);
            this.labMechLock.TabIndex = 4;
            this.labMechLock.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("机械锁定");
            // 
            // btnGoHome
            // 
            this.btnGoHome.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            this.btnGoHome.AutoSize = true;
            this.btnGoHome.Location = new System.Drawing.Point(93, 63);
            this.btnGoHome.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnGoHome.MinimumSize = new System.Drawing.Size(75, 0);
            this.btnGoHome.Name = "btnGoHome";
            this.btnGoHome.Size = new System.Drawing.Size(75, 22);
            this.btnGoHome.TabIndex = 8;
            this.btnGoHome.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("回零");
            this.btnGoHome.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.btnGoHome_MouseDown);
            this.btnGoHome.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.btnGoHome_MouseUp);
            // 
            // groupSpeed
            // 
            this.groupSpeed.AppearanceCaption.Options.UseFont = true;
            this.tabPageBasicTablayout.SetColumnSpan(this.groupSpeed, 3);
            this.groupSpeed.Controls.Add(this.labSpeed);
            this.groupSpeed.Controls.Add(this.txtSpeed);
            this.groupSpeed.Controls.Add(this.tbcSpeed);
            this.groupSpeed.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupSpeed.Location = new System.Drawing.Point(5, 5);
            this.groupSpeed.Margin = new global::System.Windows.Forms.Padding(5);
            this.groupSpeed.Name = "groupSpeed";
            this.groupSpeed.Padding = new global::System.Windows.Forms.Padding(5);
            this.groupSpeed.Size = new System.Drawing.Size(763, 60);
            this.groupSpeed.TabIndex = 7;
            this.groupSpeed.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("速度设置");
            // 
            // labSpeed
            // 
            this.labSpeed.Location = new System.Drawing.Point(672, 25);
            this.labSpeed.Margin = new global::System.Windows.Forms.Padding(5);
            this.labSpeed.Name = "labSpeed";
            this.labSpeed.Size = new System.Drawing.Size(59, 14);
            this.labSpeed.TabIndex = 2;
            this.labSpeed.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("(1~100%)");
            // 
            // txtSpeed
            // 
            this.txtSpeed.EditValue = "50";
            this.txtSpeed.Location = new System.Drawing.Point(597, 22);
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtSpeed.Properties.MaskSettings.Set("mask", "([1][0][0])|([1-9][0-9])|([1-9])");
            this.txtSpeed.Properties.MaskSettings.Set("allowBlankInput", false);
            this.txtSpeed.Properties.MaskSettings.Set("placeholder", '\0');
            this.txtSpeed.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtSpeed.Size = new System.Drawing.Size(55, 20);
            this.txtSpeed.TabIndex = 1;
            this.txtSpeed.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.txtSpeed_KeyDown);
            this.txtSpeed.Leave += new global::System.EventHandler(this.txtSpeed_Leave);
            // 
            // tbcSpeed
            // 
            this.tbcSpeed.EditValue = 50;
            this.tbcSpeed.Location = new System.Drawing.Point(6, 25);
            this.tbcSpeed.Name = "tbcSpeed";
            this.tbcSpeed.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.tbcSpeed.Properties.LabelAppearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.tbcSpeed.Properties.Maximum = 100;
            this.tbcSpeed.Properties.Minimum = 1;
            this.tbcSpeed.Properties.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.tbcSpeed.Properties.EditValueChanged += new global::System.EventHandler(this.tbcSpeed_Properties_EditValueChanged);
            this.tbcSpeed.Size = new System.Drawing.Size(585, 45);
            this.tbcSpeed.TabIndex = 0;
            this.tbcSpeed.Value = 50;
            this.tbcSpeed.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.tbcSpeed_MouseDown);
            this.tbcSpeed.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.tbcSpeed_MouseUp);
            // 
            // groupMoveMode
            // 
            this.groupMoveMode.AppearanceCaption.Options.UseFont = true;
            this.groupMoveMode.AutoSize = true;
            this.tabPageBasicTablayout.SetColumnSpan(this.groupMoveMode, 3);
            this.groupMoveMode.Controls.Add(this.inoTableLayoutPanel2);
            this.groupMoveMode.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupMoveMode.Location = new System.Drawing.Point(5, 447);
            this.groupMoveMode.Margin = new global::System.Windows.Forms.Padding(5);
            this.groupMoveMode.Name = "groupMoveMode";
            this.groupMoveMode.Padding = new global::System.Windows.Forms.Padding(5);
            this.groupMoveMode.Size = new System.Drawing.Size(763, 92);
            this.groupMoveMode.TabIndex = 9;
            this.groupMoveMode.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("运动模式");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 8;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.txtPoseStepSize, 5, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labPoseStepSize, 4, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.txtPositionStepSize, 3, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labPositionStepSize, 2, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labJointStepSize, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.btnStepSizeSave, 6, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.txtJointStepSize, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.flowLayoutPanel16, 0, 0);
            this.inoTableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel2.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(749, 57);
            this.inoTableLayoutPanel2.TabIndex = 11;
            // 
            // txtPoseStepSize
            // 
            this.txtPoseStepSize.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.txtPoseStepSize.Location = new System.Drawing.Point(401, 30);
            this.txtPoseStepSize.Margin = new global::System.Windows.Forms.Padding(5);
            this.txtPoseStepSize.MinimumSize = new System.Drawing.Size(0, 23);
            this.txtPoseStepSize.Name = "txtPoseStepSize";
            this.txtPoseStepSize.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtPoseStepSize.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.txtPoseStepSize.Properties.MaskSettings.Set("mask", "(0\\.[1-9]\\d\\d)|(0\\.\\d[1-9]\\d)|([1-9]\\.\\d\\d\\d)|(10\\.000)");
            this.txtPoseStepSize.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtPoseStepSize.Properties.MaskSettings.Set("placeholder", '0');
            this.txtPoseStepSize.Properties.ReadOnly = true;
            this.txtPoseStepSize.Size = new System.Drawing.Size(70, 23);
            this.txtPoseStepSize.TabIndex = 7;
            this.txtPoseStepSize.Visible = false;
            this.txtPoseStepSize.EditValueChanged += new global::System.EventHandler(this.txtPoseStepSize_EditValueChanged);
            this.txtPoseStepSize.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.txtPoseStepSize_KeyDown);
            this.txtPoseStepSize.Leave += new global::System.EventHandler(this.txtPoseStepSize_Leave);
            // 
            // labPoseStepSize
            // 
            this.labPoseStepSize.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labPoseStepSize.Location = new System.Drawing.Point(327, 29);
            this.labPoseStepSize.Margin = new global::System.Windows.Forms.Padding(5);
            this.labPoseStepSize.MinimumSize = new System.Drawing.Size(0, 23);
            this.labPoseStepSize.Name = "labPoseStepSize";
            this.labPoseStepSize.Size = new System.Drawing.Size(64, 23);
            this.labPoseStepSize.TabIndex = 8;
            this.labPoseStepSize.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("姿态步长(°)");
            this.labPoseStepSize.Visible = false;
            // 
            // txtPositionStepSize
            // 
            this.txtPositionStepSize.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.txtPositionStepSize.Location = new System.Drawing.Point(247, 30);
            this.txtPositionStepSize.Margin = new global::System.Windows.Forms.Padding(5);
            this.txtPositionStepSize.MinimumSize = new System.Drawing.Size(0, 23);
            this.txtPositionStepSize.Name = "txtPositionStepSize";
            this.txtPositionStepSize.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtPositionStepSize.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.txtPositionStepSize.Properties.MaskSettings.Set("mask", "(0\\.[1-9]\\d\\d)|(0\\.\\d[1-9]\\d)|([1-9]\\.\\d\\d\\d)|(10\\.000)");
            this.txtPositionStepSize.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtPositionStepSize.Properties.MaskSettings.Set("placeholder", '0');
            this.txtPositionStepSize.Properties.ReadOnly = true;
            this.txtPositionStepSize.Size = new System.Drawing.Size(70, 23);
            this.txtPositionStepSize.TabIndex = 5;
            this.txtPositionStepSize.Visible = false;
            this.txtPositionStepSize.EditValueChanged += new global::System.EventHandler(this.txtPositionStepSize_EditValueChanged);
            this.txtPositionStepSize.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.txtPositionStepSize_KeyDown);
            this.txtPositionStepSize.Leave += new global::System.EventHandler(this.txtPositionStepSize_Leave);
            // 
            // labPositionStepSize
            // 
            this.labPositionStepSize.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labPositionStepSize.Location = new System.Drawing.Point(159, 29);
            this.labPositionStepSize.Margin = new global::System.Windows.Forms.Padding(5);
            this.labPositionStepSize.MinimumSize = new System.Drawing.Size(0, 23);
            this.labPositionStepSize.Name = "labPositionStepSize";
            this.labPositionStepSize.Size = new System.Drawing.Size(78, 23);
            this.labPositionStepSize.TabIndex = 6;
            this.labPositionStepSize.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("位置步长(mm)");
            this.labPositionStepSize.Visible = false;
            // 
            // labJointStepSize
            // 
            this.labJointStepSize.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labJointStepSize.Location = new System.Drawing.Point(5, 29);
            this.labJointStepSize.Margin = new global::System.Windows.Forms.Padding(5);
            this.labJointStepSize.MinimumSize = new System.Drawing.Size(0, 23);
            this.labJointStepSize.Name = "labJointStepSize";
            this.labJointStepSize.Size = new System.Drawing.Size(64, 23);
            this.labJointStepSize.TabIndex = 3;
            this.labJointStepSize.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("关节步长(°)");
            this.labJointStepSize.Visible = false;
            // 
            // btnStepSizeSave
            // 
            this.btnStepSizeSave.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.btnStepSizeSave.AutoSize = true;
            this.btnStepSizeSave.Location = new System.Drawing.Point(481, 29);
            this.btnStepSizeSave.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnStepSizeSave.MinimumSize = new System.Drawing.Size(80, 20);
            this.btnStepSizeSave.Name = "btnStepSizeSave";
            this.btnStepSizeSave.Size = new System.Drawing.Size(80, 22);
            this.btnStepSizeSave.TabIndex = 9;
            this.btnStepSizeSave.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("保存");
            this.btnStepSizeSave.Visible = false;
            this.btnStepSizeSave.Click += new global::System.EventHandler(this.btnStepSizeSave_Click);
            // 
            // txtJointStepSize
            // 
            this.txtJointStepSize.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.txtJointStepSize.Location = new System.Drawing.Point(79, 30);
            this.txtJointStepSize.Margin = new global::System.Windows.Forms.Padding(5);
            this.txtJointStepSize.MinimumSize = new System.Drawing.Size(0, 23);
            this.txtJointStepSize.Name = "txtJointStepSize";
            this.txtJointStepSize.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtJointStepSize.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.txtJointStepSize.Properties.MaskSettings.Set("mask", "(0\\.[1-9]\\d\\d)|(0\\.\\d[1-9]\\d)|([1-9]\\.\\d\\d\\d)|(10\\.000)");
            this.txtJointStepSize.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtJointStepSize.Properties.MaskSettings.Set("placeholder", '0');
            this.txtJointStepSize.Properties.ReadOnly = true;
            this.txtJointStepSize.Properties.UseMaskAsDisplayFormat = true;
            this.txtJointStepSize.Size = new System.Drawing.Size(70, 23);
            this.txtJointStepSize.TabIndex = 3;
            this.txtJointStepSize.Visible = false;
            this.txtJointStepSize.EditValueChanged += new global::System.EventHandler(this.txtJointStepSize_EditValueChanged);
            this.txtJointStepSize.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.txtJointStepSize_KeyDown);
            this.txtJointStepSize.Leave += new global::System.EventHandler(this.txtJointStepSize_Leave);
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel16.AutoSize = true;
            this.flowLayoutPanel16.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel16, 7);
            this.flowLayoutPanel16.Controls.Add(this.rbMoveContinue);
            this.flowLayoutPanel16.Controls.Add(this.rbMoveStepG1);
            this.flowLayoutPanel16.Controls.Add(this.rbMoveStepG2);
            this.flowLayoutPanel16.Controls.Add(this.rbMoveStepG3);
            this.flowLayoutPanel16.Controls.Add(this.rbMoveStepU);
            this.flowLayoutPanel16.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel16.Margin = new global::System.Windows.Forms.Padding(0);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(392, 24);
            this.flowLayoutPanel16.TabIndex = 22;
            // 
            // rbMoveContinue
            // 
            this.rbMoveContinue.AutoSize = true;
            this.rbMoveContinue.Checked = true;
            this.rbMoveContinue.Location = new System.Drawing.Point(3, 3);
            this.rbMoveContinue.Name = "rbMoveContinue";
            this.rbMoveContinue.Size = new System.Drawing.Size(73, 18);
            this.rbMoveContinue.TabIndex = 0;
            this.rbMoveContinue.TabStop = true;
            this.rbMoveContinue.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("持续运动");
            this.rbMoveContinue.UseVisualStyleBackColor = true;
            this.rbMoveContinue.Click += new global::System.EventHandler(this.rbMoveContinue_Click);
            // 
            // rbMoveStepG1
            // 
            this.rbMoveStepG1.AutoSize = true;
            this.rbMoveStepG1.Location = new System.Drawing.Point(82, 3);
            this.rbMoveStepG1.Name = "rbMoveStepG1";
            this.rbMoveStepG1.Size = new System.Drawing.Size(74, 18);
            this.rbMoveStepG1.TabIndex = 2;
            this.rbMoveStepG1.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("寸动(G1)");
            this.rbMoveStepG1.UseVisualStyleBackColor = true;
            this.rbMoveStepG1.Click += new global::System.EventHandler(this.rbMoveStepG1_Click);
            // 
            // rbMoveStepG2
            // 
            this.rbMoveStepG2.AutoSize = true;
            this.rbMoveStepG2.Location = new System.Drawing.Point(162, 3);
            this.rbMoveStepG2.Name = "rbMoveStepG2";
            this.rbMoveStepG2.Size = new System.Drawing.Size(74, 18);
            this.rbMoveStepG2.TabIndex = 3;
            this.rbMoveStepG2.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("寸动(G2)");
            this.rbMoveStepG2.UseVisualStyleBackColor = true;
            this.rbMoveStepG2.Click += new global::System.EventHandler(this.rbMoveStepG2_Click);
            // 
            // rbMoveStepG3
            // 
            this.rbMoveStepG3.AutoSize = true;
            this.rbMoveStepG3.Location = new System.Drawing.Point(242, 3);
            this.rbMoveStepG3.Name = "rbMoveStepG3";
            this.rbMoveStepG3.Size = new System.Drawing.Size(74, 18);
            this.rbMoveStepG3.TabIndex = 1;
            this.rbMoveStepG3.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("寸动(G3)");
            this.rbMoveStepG3.UseVisualStyleBackColor = true;
            this.rbMoveStepG3.Click += new global::System.EventHandler(this.rbMoveStepG3_Click);
            // 
            // rbMoveStepU
            // 
            this.rbMoveStepU.AutoSize = true;
            this.rbMoveStepU.Location = new System.Drawing.Point(322, 3);
            this.rbMoveStepU.Name = "rbMoveStepU";
            this.rbMoveStepU.Size = new System.Drawing.Size(67, 18);
            this.rbMoveStepU.TabIndex = 4;
            this.rbMoveStepU.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("寸动(U)");
            this.rbMoveStepU.UseVisualStyleBackColor = true;
            this.rbMoveStepU.Click += new global::System.EventHandler(this.rbMoveStepU_Click);
            // 
            // groupAxis
            // 
            this.groupAxis.AppearanceCaption.Options.UseFont = true;
            this.groupAxis.AutoSize = true;
            this.groupAxis.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupAxis.Controls.Add(this.btnAxis6Inc);
            this.groupAxis.Controls.Add(this.btnAxis2Inc);
            this.groupAxis.Controls.Add(this.btnAxis5Inc);
            this.groupAxis.Controls.Add(this.btnAxis4Inc);
            this.groupAxis.Controls.Add(this.btnAxis3Inc);
            this.groupAxis.Controls.Add(this.btnAxis6Dec);
            this.groupAxis.Controls.Add(this.btnAxis5Dec);
            this.groupAxis.Controls.Add(this.btnAxis4Dec);
            this.groupAxis.Controls.Add(this.btnAxis3Dec);
            this.groupAxis.Controls.Add(this.btnAxis2Dec);
            this.groupAxis.Controls.Add(this.btnAxis1Inc);
            this.groupAxis.Controls.Add(this.btnAxis1Dec);
            this.groupAxis.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupAxis.Location = new System.Drawing.Point(424, 75);
            this.groupAxis.Margin = new global::System.Windows.Forms.Padding(5);
            this.groupAxis.MinimumSize = new System.Drawing.Size(185, 0);
            this.groupAxis.Name = "groupAxis";
            this.groupAxis.Padding = new global::System.Windows.Forms.Padding(5);
            this.groupAxis.Size = new System.Drawing.Size(185, 362);
            this.groupAxis.TabIndex = 12;
            this.groupAxis.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("轴运动控制");
            // 
            // btnAxis6Inc
            // 
            this.btnAxis6Inc.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis6Inc.Appearance.Options.UseFont = true;
            this.btnAxis6Inc.Location = new System.Drawing.Point(97, 224);
            this.btnAxis6Inc.Name = "btnAxis6Inc";
            this.btnAxis6Inc.Size = new System.Drawing.Size(80, 28);
            this.btnAxis6Inc.TabIndex = 11;
            this.btnAxis6Inc.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J6+");
            this.btnAxis6Inc.Visible = false;
            // 
            // btnAxis2Inc
            // 
            this.btnAxis2Inc.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis2Inc.Appearance.Options.UseFont = true;
            this.btnAxis2Inc.Location = new System.Drawing.Point(97, 80);
            this.btnAxis2Inc.Name = "btnAxis2Inc";
            this.btnAxis2Inc.Size = new System.Drawing.Size(80, 28);
            this.btnAxis2Inc.TabIndex = 10;
            this.btnAxis2Inc.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J2+");
            this.btnAxis2Inc.Visible = false;
            // 
            // btnAxis5Inc
            // 
            this.btnAxis5Inc.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis5Inc.Appearance.Options.UseFont = true;
            this.btnAxis5Inc.Location = new System.Drawing.Point(97, 188);
            this.btnAxis5Inc.Name = "btnAxis5Inc";
            this.btnAxis5Inc.Size = new System.Drawing.Size(80, 28);
            this.btnAxis5Inc.TabIndex = 9;
            this.btnAxis5Inc.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J5+");
            this.btnAxis5Inc.Visible = false;
            // 
            // btnAxis4Inc
            // 
            this.btnAxis4Inc.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis4Inc.Appearance.Options.UseFont = true;
            this.btnAxis4Inc.Location = new System.Drawing.Point(97, 152);
            this.btnAxis4Inc.Name = "btnAxis4Inc";
            this.btnAxis4Inc.Size = new System.Drawing.Size(80, 28);
            this.btnAxis4Inc.TabIndex = 8;
            this.btnAxis4Inc.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J4+");
            this.btnAxis4Inc.Visible = false;
            // 
            // btnAxis3Inc
            // 
            this.btnAxis3Inc.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis3Inc.Appearance.Options.UseFont = true;
            this.btnAxis3Inc.Location = new System.Drawing.Point(97, 116);
            this.btnAxis3Inc.Name = "btnAxis3Inc";
            this.btnAxis3Inc.Size = new System.Drawing.Size(80, 28);
            this.btnAxis3Inc.TabIndex = 7;
            this.btnAxis3Inc.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J3+");
            this.btnAxis3Inc.Visible = false;
            // 
            // btnAxis6Dec
            // 
            this.btnAxis6Dec.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis6Dec.Appearance.Options.UseFont = true;
            this.btnAxis6Dec.Location = new System.Drawing.Point(11, 224);
            this.btnAxis6Dec.Name = "btnAxis6Dec";
            this.btnAxis6Dec.Size = new System.Drawing.Size(80, 28);
            this.btnAxis6Dec.TabIndex = 6;
            this.btnAxis6Dec.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J6-");
            this.btnAxis6Dec.Visible = false;
            // 
            // btnAxis5Dec
            // 
            this.btnAxis5Dec.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis5Dec.Appearance.Options.UseFont = true;
            this.btnAxis5Dec.Location = new System.Drawing.Point(11, 188);
            this.btnAxis5Dec.Name = "btnAxis5Dec";
            this.btnAxis5Dec.Size = new System.Drawing.Size(80, 28);
            this.btnAxis5Dec.TabIndex = 5;
            this.btnAxis5Dec.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J5-");
            this.btnAxis5Dec.Visible = false;
            // 
            // btnAxis4Dec
            // 
            this.btnAxis4Dec.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis4Dec.Appearance.Options.UseFont = true;
            this.btnAxis4Dec.Location = new System.Drawing.Point(11, 152);
            this.btnAxis4Dec.Name = "btnAxis4Dec";
            this.btnAxis4Dec.Size = new System.Drawing.Size(80, 28);
            this.btnAxis4Dec.TabIndex = 4;
            this.btnAxis4Dec.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J4-");
            this.btnAxis4Dec.Visible = false;
            // 
            // btnAxis3Dec
            // 
            this.btnAxis3Dec.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis3Dec.Appearance.Options.UseFont = true;
            this.btnAxis3Dec.Location = new System.Drawing.Point(11, 116);
            this.btnAxis3Dec.Name = "btnAxis3Dec";
            this.btnAxis3Dec.Size = new System.Drawing.Size(80, 28);
            this.btnAxis3Dec.TabIndex = 3;
            this.btnAxis3Dec.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J3-");
            this.btnAxis3Dec.Visible = false;
            // 
            // btnAxis2Dec
            // 
            this.btnAxis2Dec.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis2Dec.Appearance.Options.UseFont = true;
            this.btnAxis2Dec.Location = new System.Drawing.Point(11, 80);
            this.btnAxis2Dec.Name = "btnAxis2Dec";
            this.btnAxis2Dec.Size = new System.Drawing.Size(80, 28);
            this.btnAxis2Dec.TabIndex = 2;
            this.btnAxis2Dec.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J2-");
            this.btnAxis2Dec.Visible = false;
            // 
            // btnAxis1Inc
            // 
            this.btnAxis1Inc.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis1Inc.Appearance.Options.UseFont = true;
            this.btnAxis1Inc.Location = new System.Drawing.Point(97, 44);
            this.btnAxis1Inc.Name = "btnAxis1Inc";
            this.btnAxis1Inc.Size = new System.Drawing.Size(80, 28);
            this.btnAxis1Inc.TabIndex = 1;
            this.btnAxis1Inc.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J1+");
            this.btnAxis1Inc.Visible = false;
            // 
            // btnAxis1Dec
            // 
            this.btnAxis1Dec.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
            this.btnAxis1Dec.Appearance.Options.UseFont = true;
            this.btnAxis1Dec.Location = new System.Drawing.Point(11, 44);
            this.btnAxis1Dec.Name = "btnAxis1Dec";
            this.btnAxis1Dec.Size = new System.Drawing.Size(80, 28);
            this.btnAxis1Dec.TabIndex = 0;
            this.btnAxis1Dec.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J1-");
            this.btnAxis1Dec.Visible = false;
            // 
            // groupPosition
            // 
            this.groupPosition.AppearanceCaption.Options.UseFont = true;
            this.groupPosition.AutoSize = true;
            this.groupPosition.Controls.Add(this.inoTableLayoutPanel4);
            this.groupPosition.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupPosition.Location = new System.Drawing.Point(619, 75);
            this.groupPosition.Margin = new global::System.Windows.Forms.Padding(5);
            this.groupPosition.Name = "groupPosition";
            this.groupPosition.Padding = new global::System.Windows.Forms.Padding(5);
            this.groupPosition.Size = new System.Drawing.Size(149, 362);
            this.groupPosition.TabIndex = 11;
            this.groupPosition.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("当前位置");
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 2;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.labPosition, 0, 1);
            this.inoTableLayoutPanel4.Controls.Add(this.combPosFormat, 0, 0);
            this.inoTableLayoutPanel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel4.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 3;
            this.inoTableLayoutPanel4.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(135, 327);
            this.inoTableLayoutPanel4.TabIndex = 1;
            // 
            // labPosition
            // 
            this.labPosition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labPosition.Location = new System.Drawing.Point(5, 35);
            this.labPosition.Margin = new global::System.Windows.Forms.Padding(5);
            this.labPosition.MaximumSize = new System.Drawing.Size(125, 0);
            this.labPosition.Name = "labPosition";
            this.labPosition.Size = new System.Drawing.Size(125, 154);
            this.labPosition.TabIndex = 9;
            this.labPosition.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J1:0.000 \r\n\r\nJ2:0.000  \r\n\r\nJ3:0.000 \r\n\r\nJ4:0.000 \r\n\r\nJ5:0.000  \r\n\r\nJ6:0.000");
            // 
            // combPosFormat
            // 
            this.combPosFormat.Location = new System.Drawing.Point(5, 5);
            this.combPosFormat.Margin = new global::System.Windows.Forms.Padding(5);
            this.combPosFormat.Name = "combPosFormat";
            this.combPosFormat.Properties.AllowMouseWheel = false;
            this.combPosFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combPosFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combPosFormat.Size = new System.Drawing.Size(125, 20);
            this.combPosFormat.TabIndex = 21;
            this.combPosFormat.Click += new global::System.EventHandler(this.combPosFormat_Click);
            // 
            // splashScreenMgr_Waiting
            // 
            this.splashScreenMgr_Waiting.ClosingDelay = 500;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.tabAxisControl);
            this.xtraScrollableControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(979, 739);
            this.xtraScrollableControl1.TabIndex = 2;
            // 
            // AxisControlViewV22
            // 
            this.Appearance.BackColor = global::System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "AxisControlViewV22";
            this.Size = new System.Drawing.Size(979, 739);
            ((System.ComponentModel.ISupportInitialize)(this.tabAxisControl)).EndInit();
            this.tabAxisControl.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.tabPageBasic.PerformLayout();
            this.tabPageBasicTablayout.ResumeLayout(false);
            this.tabPageBasicTablayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupMovePoint)).EndInit();
            this.groupMovePoint.ResumeLayout(false);
            this.groupMovePoint.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combMoveType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combPoint.Properties)).EndInit();
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJumpLH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJumpMH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJumpRH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combPointFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUnit)).EndInit();
            this.groupUnit.ResumeLayout(false);
            this.groupUnit.PerformLayout();
            this.inoTableLayoutPanel10.ResumeLayout(false);
            this.inoTableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panRobot)).EndInit();
            this.panRobot.ResumeLayout(false);
            this.panRobot.PerformLayout();
            this.inoTableLayoutPanel9.ResumeLayout(false);
            this.inoTableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panRobotImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combRobotLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combRobotWobj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combRobotCoord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combRobotTool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx1)).EndInit();
            this.panEx1.ResumeLayout(false);
            this.panEx1.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panEx1Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combEx1Coord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx4)).EndInit();
            this.panEx4.ResumeLayout(false);
            this.panEx4.PerformLayout();
            this.inoTableLayoutPanel8.ResumeLayout(false);
            this.inoTableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combEx4Coord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx4Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx2)).EndInit();
            this.panEx2.ResumeLayout(false);
            this.panEx2.PerformLayout();
            this.inoTableLayoutPanel6.ResumeLayout(false);
            this.inoTableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panEx2Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combEx2Coord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx3)).EndInit();
            this.panEx3.ResumeLayout(false);
            this.panEx3.PerformLayout();
            this.inoTableLayoutPanel7.ResumeLayout(false);
            this.inoTableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combEx3Coord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEx3Image)).EndInit();
            this.inoTableLayoutPanel11.ResumeLayout(false);
            this.inoTableLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchCooperate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchDynamicBrake.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchSingAreaHandle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchMechLock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpeed)).EndInit();
            this.groupSpeed.ResumeLayout(false);
            this.groupSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMoveMode)).EndInit();
            this.groupMoveMode.ResumeLayout(false);
            this.groupMoveMode.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoseStepSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPositionStepSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJointStepSize.Properties)).EndInit();
            this.flowLayoutPanel16.ResumeLayout(false);
            this.flowLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAxis)).EndInit();
            this.groupAxis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPosition)).EndInit();
            this.groupPosition.ResumeLayout(false);
            this.groupPosition.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combPosFormat.Properties)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
