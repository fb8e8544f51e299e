namespace Braneza.DralaRaLab.UI.View
{
    partial class AxisControlView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel8 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel9 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel10 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel tickLabel11 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            this.btn_DecAxis6 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DecAxis4 = new DevExpress.XtraEditors.SimpleButton();
            this.label_Axis1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Axis5 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Axis1 = new DevExpress.XtraEditors.TextEdit();
            this.label_Axis5 = new DevExpress.XtraEditors.LabelControl();
            this.label_Axis2 = new DevExpress.XtraEditors.LabelControl();
            this.btn_IncAxis1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_IncAxis2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_IncAxis3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DecAxis5 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DecAxis1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DecAxis2 = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Axis6 = new DevExpress.XtraEditors.TextEdit();
            this.label_Axis6 = new DevExpress.XtraEditors.LabelControl();
            this.btn_IncAxis6 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DecAxis3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_IncAxis4 = new DevExpress.XtraEditors.SimpleButton();
            this.group_MoveType = new DevExpress.XtraEditors.GroupControl();
            this.radio_Jog = new System.Windows.Forms.RadioButton();
            this.radio_Move = new System.Windows.Forms.RadioButton();
            this.group_Manual = new DevExpress.XtraEditors.GroupControl();
            this.btn_IncAxis5 = new DevExpress.XtraEditors.SimpleButton();
            this.group_Coord = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_CsType = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_UserNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_TooLNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_UserNo = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_ToolNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBox_CsType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBar_Speed = new DevExpress.XtraEditors.TrackBarControl();
            this.textEdit_Axis4 = new DevExpress.XtraEditors.TextEdit();
            this.group_ParamSet = new DevExpress.XtraEditors.GroupControl();
            this.labelG1_3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_SpeedJogGrade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_SpeedJogGrade = new DevExpress.XtraEditors.LabelControl();
            this.label_PositionDist = new DevExpress.XtraEditors.LabelControl();
            this.label_JointDist = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_JointDist = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PoseDist = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PostionDist = new DevExpress.XtraEditors.TextEdit();
            this.label_PoseDist = new DevExpress.XtraEditors.LabelControl();
            this.label_Axis3 = new DevExpress.XtraEditors.LabelControl();
            this.group_SpeedSet = new DevExpress.XtraEditors.GroupControl();
            this.VelRangeLabel = new DevExpress.XtraEditors.LabelControl();
            this.edit_speed = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_CurPos = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Axis2 = new DevExpress.XtraEditors.TextEdit();
            this.label_Axis4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Axis3 = new DevExpress.XtraEditors.TextEdit();
            this.groupControlMotion = new DevExpress.XtraEditors.GroupControl();
            this.btnAutoMakeSure = new DevExpress.XtraEditors.SimpleButton();
            this.btnBackToZero = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.group_BrakeRelieve = new DevExpress.XtraEditors.GroupControl();
            this.switch_BrakeRelieve = new DevExpress.XtraEditors.ToggleSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_MoveType)).BeginInit();
            this.group_MoveType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_Manual)).BeginInit();
            this.group_Manual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_Coord)).BeginInit();
            this.group_Coord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_UserNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ToolNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Speed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_ParamSet)).BeginInit();
            this.group_ParamSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_SpeedJogGrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_JointDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PoseDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PostionDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_SpeedSet)).BeginInit();
            this.group_SpeedSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_speed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CurPos)).BeginInit();
            this.groupControl_CurPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMotion)).BeginInit();
            this.groupControlMotion.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_BrakeRelieve)).BeginInit();
            this.group_BrakeRelieve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switch_BrakeRelieve.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_DecAxis6
            // 
            this.btn_DecAxis6.Location = new System.Drawing.Point(401, 76);
            this.btn_DecAxis6.Name = "btn_DecAxis6";
            this.btn_DecAxis6.Size = new System.Drawing.Size(43, 44);
            this.btn_DecAxis6.TabIndex = 48;
            this.btn_DecAxis6.Text = UITools.GTR("-J6");
            // 
            // btn_DecAxis4
            // 
            this.btn_DecAxis4.Location = new System.Drawing.Point(247, 76);
            this.btn_DecAxis4.Name = "btn_DecAxis4";
            this.btn_DecAxis4.Size = new System.Drawing.Size(43, 44);
            this.btn_DecAxis4.TabIndex = 46;
            this.btn_DecAxis4.Text = UITools.GTR("-J4");
            // 
            // label_Axis1
            // 
            this.label_Axis1.Location = new System.Drawing.Point(8, 27);
            this.label_Axis1.Name = "label_Axis1";
            this.label_Axis1.Size = new System.Drawing.Size(32, 14);
            this.label_Axis1.TabIndex = 18;
            this.label_Axis1.Text = UITools.GTR("J1 (°)");
            // 
            // textEdit_Axis5
            // 
            this.textEdit_Axis5.Location = new System.Drawing.Point(201, 50);
            this.textEdit_Axis5.Name = "textEdit_Axis5";
            this.textEdit_Axis5.Properties.DisplayFormat.FormatString = "#0.0000";
            this.textEdit_Axis5.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Axis5.Properties.ReadOnly = true;
            this.textEdit_Axis5.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Axis5.TabIndex = 25;
            // 
            // textEdit_Axis1
            // 
            this.textEdit_Axis1.Location = new System.Drawing.Point(46, 24);
            this.textEdit_Axis1.Name = "textEdit_Axis1";
            this.textEdit_Axis1.Properties.DisplayFormat.FormatString = "#0.0000";
            this.textEdit_Axis1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Axis1.Properties.ReadOnly = true;
            this.textEdit_Axis1.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Axis1.TabIndex = 18;
            // 
            // label_Axis5
            // 
            this.label_Axis5.Location = new System.Drawing.Point(163, 53);
            this.label_Axis5.Name = "label_Axis5";
            this.label_Axis5.Size = new System.Drawing.Size(32, 14);
            this.label_Axis5.TabIndex = 26;
            this.label_Axis5.Text = UITools.GTR("J5 (°)");
            // 
            // label_Axis2
            // 
            this.label_Axis2.Location = new System.Drawing.Point(163, 27);
            this.label_Axis2.Name = "label_Axis2";
            this.label_Axis2.Size = new System.Drawing.Size(32, 14);
            this.label_Axis2.TabIndex = 20;
            this.label_Axis2.Text = UITools.GTR("J2 (°)");
            // 
            // btn_IncAxis1
            // 
            this.btn_IncAxis1.Location = new System.Drawing.Point(16, 26);
            this.btn_IncAxis1.Name = "btn_IncAxis1";
            this.btn_IncAxis1.Size = new System.Drawing.Size(43, 44);
            this.btn_IncAxis1.TabIndex = 37;
            this.btn_IncAxis1.Text = UITools.GTR("+J1");
            // 
            // btn_IncAxis2
            // 
            this.btn_IncAxis2.Location = new System.Drawing.Point(93, 26);
            this.btn_IncAxis2.Name = "btn_IncAxis2";
            this.btn_IncAxis2.Size = new System.Drawing.Size(43, 44);
            this.btn_IncAxis2.TabIndex = 38;
            this.btn_IncAxis2.Text = UITools.GTR("+J2");
            // 
            // btn_IncAxis3
            // 
            this.btn_IncAxis3.Location = new System.Drawing.Point(170, 26);
            this.btn_IncAxis3.Name = "btn_IncAxis3";
            this.btn_IncAxis3.Size = new System.Drawing.Size(43, 44);
            this.btn_IncAxis3.TabIndex = 39;
            this.btn_IncAxis3.Text = UITools.GTR("+J3");
            // 
            // btn_DecAxis5
            // 
            this.btn_DecAxis5.Location = new System.Drawing.Point(324, 76);
            this.btn_DecAxis5.Name = "btn_DecAxis5";
            this.btn_DecAxis5.Size = new System.Drawing.Size(43, 44);
            this.btn_DecAxis5.TabIndex = 47;
            this.btn_DecAxis5.Text = UITools.GTR("-J5");
            // 
            // btn_DecAxis1
            // 
            this.btn_DecAxis1.Location = new System.Drawing.Point(16, 76);
            this.btn_DecAxis1.Name = "btn_DecAxis1";
            this.btn_DecAxis1.Size = new System.Drawing.Size(43, 44);
            this.btn_DecAxis1.TabIndex = 40;
            this.btn_DecAxis1.Text = UITools.GTR("-J1");
            // 
            // btn_DecAxis2
            // 
            this.btn_DecAxis2.Location = new System.Drawing.Point(93, 76);
            this.btn_DecAxis2.Name = "btn_DecAxis2";
            this.btn_DecAxis2.Size = new System.Drawing.Size(43, 44);
            this.btn_DecAxis2.TabIndex = 41;
            this.btn_DecAxis2.Text = UITools.GTR("-J2");
            // 
            // textEdit_Axis6
            // 
            this.textEdit_Axis6.Location = new System.Drawing.Point(360, 49);
            this.textEdit_Axis6.Name = "textEdit_Axis6";
            this.textEdit_Axis6.Properties.DisplayFormat.FormatString = "#0.0000";
            this.textEdit_Axis6.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Axis6.Properties.ReadOnly = true;
            this.textEdit_Axis6.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Axis6.TabIndex = 27;
            // 
            // label_Axis6
            // 
            this.label_Axis6.Location = new System.Drawing.Point(322, 52);
            this.label_Axis6.Name = "label_Axis6";
            this.label_Axis6.Size = new System.Drawing.Size(32, 14);
            this.label_Axis6.TabIndex = 28;
            this.label_Axis6.Text = UITools.GTR("J6 (°)");
            // 
            // btn_IncAxis6
            // 
            this.btn_IncAxis6.Location = new System.Drawing.Point(401, 26);
            this.btn_IncAxis6.Name = "btn_IncAxis6";
            this.btn_IncAxis6.Size = new System.Drawing.Size(43, 44);
            this.btn_IncAxis6.TabIndex = 45;
            this.btn_IncAxis6.Text = UITools.GTR("+J6");
            // 
            // btn_DecAxis3
            // 
            this.btn_DecAxis3.Location = new System.Drawing.Point(170, 76);
            this.btn_DecAxis3.Name = "btn_DecAxis3";
            this.btn_DecAxis3.Size = new System.Drawing.Size(43, 44);
            this.btn_DecAxis3.TabIndex = 42;
            this.btn_DecAxis3.Text = UITools.GTR("-J3");
            // 
            // btn_IncAxis4
            // 
            this.btn_IncAxis4.Location = new System.Drawing.Point(247, 26);
            this.btn_IncAxis4.Name = "btn_IncAxis4";
            this.btn_IncAxis4.Size = new System.Drawing.Size(43, 44);
            this.btn_IncAxis4.TabIndex = 43;
            this.btn_IncAxis4.Text = UITools.GTR("+J4");
            // 
            // group_MoveType
            // 
            this.group_MoveType.Controls.Add(this.radio_Jog);
            this.group_MoveType.Controls.Add(this.radio_Move);
            this.group_MoveType.Location = new System.Drawing.Point(3, 266);
            this.group_MoveType.Name = "group_MoveType";
            this.group_MoveType.Size = new System.Drawing.Size(462, 48);
            this.group_MoveType.TabIndex = 58;
            this.group_MoveType.Text = UITools.GTR("运动类型");
            this.group_MoveType.Click += new System.EventHandler(this.BlankPlace_Click);
            // 
            // radio_Jog
            // 
            this.radio_Jog.AutoSize = true;
            this.radio_Jog.BackColor = System.Drawing.Color.Transparent;
            this.radio_Jog.Location = new System.Drawing.Point(258, 24);
            this.radio_Jog.Name = "radio_Jog";
            this.radio_Jog.Size = new System.Drawing.Size(49, 18);
            this.radio_Jog.TabIndex = 55;
            this.radio_Jog.Text = UITools.GTR("寸动");
            this.radio_Jog.UseVisualStyleBackColor = false;
            this.radio_Jog.Click += new System.EventHandler(this.OnMoveTypeChanged);
            // 
            // radio_Move
            // 
            this.radio_Move.AutoSize = true;
            this.radio_Move.BackColor = System.Drawing.Color.Transparent;
            this.radio_Move.Checked = true;
            this.radio_Move.Location = new System.Drawing.Point(67, 24);
            this.radio_Move.Name = "radio_Move";
            this.radio_Move.Size = new System.Drawing.Size(73, 18);
            this.radio_Move.TabIndex = 54;
            this.radio_Move.TabStop = true;
            this.radio_Move.Text = UITools.GTR("持续运动");
            this.radio_Move.UseVisualStyleBackColor = false;
            this.radio_Move.Click += new System.EventHandler(this.OnMoveTypeChanged);
            // 
            // group_Manual
            // 
            this.group_Manual.Controls.Add(this.btn_IncAxis1);
            this.group_Manual.Controls.Add(this.btn_IncAxis2);
            this.group_Manual.Controls.Add(this.btn_DecAxis6);
            this.group_Manual.Controls.Add(this.btn_IncAxis3);
            this.group_Manual.Controls.Add(this.btn_DecAxis5);
            this.group_Manual.Controls.Add(this.btn_DecAxis1);
            this.group_Manual.Controls.Add(this.btn_DecAxis4);
            this.group_Manual.Controls.Add(this.btn_DecAxis2);
            this.group_Manual.Controls.Add(this.btn_IncAxis6);
            this.group_Manual.Controls.Add(this.btn_DecAxis3);
            this.group_Manual.Controls.Add(this.btn_IncAxis5);
            this.group_Manual.Controls.Add(this.btn_IncAxis4);
            this.group_Manual.Location = new System.Drawing.Point(3, 138);
            this.group_Manual.Name = "group_Manual";
            this.group_Manual.Size = new System.Drawing.Size(462, 126);
            this.group_Manual.TabIndex = 57;
            this.group_Manual.Text = UITools.GTR("轴运动控制");
            this.group_Manual.Click += new System.EventHandler(this.BlankPlace_Click);
            // 
            // btn_IncAxis5
            // 
            this.btn_IncAxis5.Location = new System.Drawing.Point(324, 26);
            this.btn_IncAxis5.Name = "btn_IncAxis5";
            this.btn_IncAxis5.Size = new System.Drawing.Size(43, 44);
            this.btn_IncAxis5.TabIndex = 44;
            this.btn_IncAxis5.Text = UITools.GTR("+J5");
            // 
            // group_Coord
            // 
            this.group_Coord.Controls.Add(this.labelControl_CsType);
            this.group_Coord.Controls.Add(this.comboBox_UserNo);
            this.group_Coord.Controls.Add(this.labelControl_TooLNo);
            this.group_Coord.Controls.Add(this.labelControl_UserNo);
            this.group_Coord.Controls.Add(this.comboBox_ToolNo);
            this.group_Coord.Controls.Add(this.comboBox_CsType);
            this.group_Coord.Location = new System.Drawing.Point(3, 3);
            this.group_Coord.Name = "group_Coord";
            this.group_Coord.Size = new System.Drawing.Size(462, 52);
            this.group_Coord.TabIndex = 56;
            this.group_Coord.Text = UITools.GTR("坐标系");
            this.group_Coord.Click += new System.EventHandler(this.BlankPlace_Click);
            // 
            // labelControl_CsType
            // 
            this.labelControl_CsType.Location = new System.Drawing.Point(23, 28);
            this.labelControl_CsType.Name = "labelControl_CsType";
            this.labelControl_CsType.Size = new System.Drawing.Size(36, 14);
            this.labelControl_CsType.TabIndex = 19;
            this.labelControl_CsType.Text = UITools.GTR("坐标系");
            // 
            // comboBox_UserNo
            // 
            this.comboBox_UserNo.EditValue = "0";
            this.comboBox_UserNo.Location = new System.Drawing.Point(378, 25);
            this.comboBox_UserNo.Name = "comboBox_UserNo";
            this.comboBox_UserNo.Properties.AllowFocused = false;
            this.comboBox_UserNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_UserNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_UserNo.Size = new System.Drawing.Size(61, 20);
            this.comboBox_UserNo.TabIndex = 21;
            this.comboBox_UserNo.EditValueChanged += new System.EventHandler(this.comboBox_UserNo_EditValueChanged);
            this.comboBox_UserNo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.toolOrUserCombo_EditValueChanging);
            // 
            // labelControl_TooLNo
            // 
            this.labelControl_TooLNo.Location = new System.Drawing.Point(177, 28);
            this.labelControl_TooLNo.Name = "labelControl_TooLNo";
            this.labelControl_TooLNo.Size = new System.Drawing.Size(36, 14);
            this.labelControl_TooLNo.TabIndex = 22;
            this.labelControl_TooLNo.Text = UITools.GTR("工具号");
            // 
            // labelControl_UserNo
            // 
            this.labelControl_UserNo.Location = new System.Drawing.Point(336, 28);
            this.labelControl_UserNo.Name = "labelControl_UserNo";
            this.labelControl_UserNo.Size = new System.Drawing.Size(36, 14);
            this.labelControl_UserNo.TabIndex = 20;
            this.labelControl_UserNo.Text = UITools.GTR("用户号");
            // 
            // comboBox_ToolNo
            // 
            this.comboBox_ToolNo.EditValue = "0";
            this.comboBox_ToolNo.Location = new System.Drawing.Point(219, 25);
            this.comboBox_ToolNo.Name = "comboBox_ToolNo";
            this.comboBox_ToolNo.Properties.AllowFocused = false;
            this.comboBox_ToolNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_ToolNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_ToolNo.Size = new System.Drawing.Size(61, 20);
            this.comboBox_ToolNo.TabIndex = 23;
            this.comboBox_ToolNo.EditValueChanged += new System.EventHandler(this.comboBox_ToolNo_EditValueChanged);
            this.comboBox_ToolNo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.toolOrUserCombo_EditValueChanging);
            // 
            // comboBox_CsType
            // 
            this.comboBox_CsType.EditValue = "关节";
            this.comboBox_CsType.Location = new System.Drawing.Point(63, 25);
            this.comboBox_CsType.Name = "comboBox_CsType";
            this.comboBox_CsType.Properties.AllowFocused = false;
            this.comboBox_CsType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_CsType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_CsType.Size = new System.Drawing.Size(65, 20);
            this.comboBox_CsType.TabIndex = 18;
            this.comboBox_CsType.EditValueChanged += new System.EventHandler(this.comboBox_CsType_EditValueChanged);
            // 
            // trackBar_Speed
            // 
            this.trackBar_Speed.EditValue = 5;
            this.trackBar_Speed.Location = new System.Drawing.Point(8, 36);
            this.trackBar_Speed.Name = "trackBar_Speed";
            this.trackBar_Speed.Properties.AllowMouseWheel = false;
            this.trackBar_Speed.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBar_Speed.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tickLabel1.Label = "0";
            tickLabel2.Label = "10";
            tickLabel2.Value = 10;
            tickLabel3.Label = "20";
            tickLabel3.Value = 20;
            tickLabel4.Label = "30";
            tickLabel4.Value = 30;
            tickLabel5.Label = "40";
            tickLabel5.Value = 40;
            tickLabel6.Label = "50";
            tickLabel6.Value = 50;
            tickLabel7.Label = "60";
            tickLabel7.Value = 60;
            tickLabel8.Label = "70";
            tickLabel8.Value = 70;
            tickLabel9.Label = "80";
            tickLabel9.Value = 80;
            tickLabel10.Label = "90";
            tickLabel10.Value = 90;
            tickLabel11.Label = "100";
            tickLabel11.Value = 100;
            this.trackBar_Speed.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            tickLabel1,
            tickLabel2,
            tickLabel3,
            tickLabel4,
            tickLabel5,
            tickLabel6,
            tickLabel7,
            tickLabel8,
            tickLabel9,
            tickLabel10,
            tickLabel11});
            this.trackBar_Speed.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Default;
            this.trackBar_Speed.Properties.Maximum = 100;
            this.trackBar_Speed.Properties.Minimum = 1;
            this.trackBar_Speed.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Speed.Size = new System.Drawing.Size(352, 45);
            this.trackBar_Speed.TabIndex = 52;
            this.trackBar_Speed.Value = 5;
            this.trackBar_Speed.EditValueChanged += new System.EventHandler(this.trackBar_Speed_EditValueChanged_1);
            this.trackBar_Speed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_Speed_MouseUp);
            // 
            // textEdit_Axis4
            // 
            this.textEdit_Axis4.Location = new System.Drawing.Point(46, 50);
            this.textEdit_Axis4.Name = "textEdit_Axis4";
            this.textEdit_Axis4.Properties.DisplayFormat.FormatString = "#0.0000";
            this.textEdit_Axis4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Axis4.Properties.ReadOnly = true;
            this.textEdit_Axis4.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Axis4.TabIndex = 23;
            // 
            // group_ParamSet
            // 
            this.group_ParamSet.Controls.Add(this.labelG1_3);
            this.group_ParamSet.Controls.Add(this.comboBox_SpeedJogGrade);
            this.group_ParamSet.Controls.Add(this.labelControl_SpeedJogGrade);
            this.group_ParamSet.Controls.Add(this.label_PositionDist);
            this.group_ParamSet.Controls.Add(this.label_JointDist);
            this.group_ParamSet.Controls.Add(this.textEdit_JointDist);
            this.group_ParamSet.Controls.Add(this.textEdit_PoseDist);
            this.group_ParamSet.Controls.Add(this.textEdit_PostionDist);
            this.group_ParamSet.Controls.Add(this.label_PoseDist);
            this.group_ParamSet.Location = new System.Drawing.Point(3, 542);
            this.group_ParamSet.Name = "group_ParamSet";
            this.group_ParamSet.Size = new System.Drawing.Size(462, 78);
            this.group_ParamSet.TabIndex = 54;
            this.group_ParamSet.Text = UITools.GTR("参数设置");
            this.group_ParamSet.Click += new System.EventHandler(this.BlankPlace_Click);
            // 
            // labelG1_3
            // 
            this.labelG1_3.Location = new System.Drawing.Point(157, 29);
            this.labelG1_3.Name = "labelG1_3";
            this.labelG1_3.Size = new System.Drawing.Size(14, 14);
            this.labelG1_3.TabIndex = 36;
            this.labelG1_3.Text = UITools.GTR("**");
            // 
            // comboBox_SpeedJogGrade
            // 
            this.comboBox_SpeedJogGrade.EditValue = "G1";
            this.comboBox_SpeedJogGrade.Location = new System.Drawing.Point(94, 25);
            this.comboBox_SpeedJogGrade.Name = "comboBox_SpeedJogGrade";
            this.comboBox_SpeedJogGrade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_SpeedJogGrade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_SpeedJogGrade.Size = new System.Drawing.Size(53, 20);
            this.comboBox_SpeedJogGrade.TabIndex = 35;
            this.comboBox_SpeedJogGrade.EditValueChanged += new System.EventHandler(this.comboBox_SpeedJogGrade_EditValueChanged);
            // 
            // labelControl_SpeedJogGrade
            // 
            this.labelControl_SpeedJogGrade.Location = new System.Drawing.Point(60, 28);
            this.labelControl_SpeedJogGrade.Name = "labelControl_SpeedJogGrade";
            this.labelControl_SpeedJogGrade.Size = new System.Drawing.Size(24, 14);
            this.labelControl_SpeedJogGrade.TabIndex = 34;
            this.labelControl_SpeedJogGrade.Text = UITools.GTR("寸动");
            // 
            // label_PositionDist
            // 
            this.label_PositionDist.Location = new System.Drawing.Point(157, 54);
            this.label_PositionDist.Name = "label_PositionDist";
            this.label_PositionDist.Size = new System.Drawing.Size(78, 14);
            this.label_PositionDist.TabIndex = 30;
            this.label_PositionDist.Text = UITools.GTR("位置步长(mm)");
            // 
            // label_JointDist
            // 
            this.label_JointDist.Location = new System.Drawing.Point(20, 54);
            this.label_JointDist.Name = "label_JointDist";
            this.label_JointDist.Size = new System.Drawing.Size(64, 14);
            this.label_JointDist.TabIndex = 28;
            this.label_JointDist.Text = UITools.GTR("关节步长(°)");
            // 
            // textEdit_JointDist
            // 
            this.textEdit_JointDist.EditValue = "0.01";
            this.textEdit_JointDist.Location = new System.Drawing.Point(94, 51);
            this.textEdit_JointDist.Name = "textEdit_JointDist";
            this.textEdit_JointDist.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            this.textEdit_JointDist.Properties.Mask.BeepOnError = true;
            this.textEdit_JointDist.Properties.Mask.EditMask = "(0\\.[1-9]\\d)|(0\\.\\d[1-9])|([1-9]\\.\\d\\d)|(10\\.00)";
            this.textEdit_JointDist.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_JointDist.Properties.Mask.PlaceHolder = '0';
            this.textEdit_JointDist.Properties.Mask.SaveLiteral = false;
            this.textEdit_JointDist.Properties.Mask.ShowPlaceHolders = false;
            this.textEdit_JointDist.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_JointDist.Size = new System.Drawing.Size(53, 20);
            this.textEdit_JointDist.TabIndex = 29;
            this.textEdit_JointDist.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
            this.textEdit_JointDist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEdit_JointDist.Leave += new System.EventHandler(this.editJointJogParameter_Leave);
            // 
            // textEdit_PoseDist
            // 
            this.textEdit_PoseDist.EditValue = "0.01";
            this.textEdit_PoseDist.Location = new System.Drawing.Point(382, 51);
            this.textEdit_PoseDist.Name = "textEdit_PoseDist";
            this.textEdit_PoseDist.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            this.textEdit_PoseDist.Properties.Mask.EditMask = "(0\\.[1-9]\\d)|(0\\.\\d[1-9])|([1-9]\\.\\d\\d)|(10\\.00)";
            this.textEdit_PoseDist.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_PoseDist.Properties.Mask.PlaceHolder = '0';
            this.textEdit_PoseDist.Properties.Mask.ShowPlaceHolders = false;
            this.textEdit_PoseDist.Size = new System.Drawing.Size(53, 20);
            this.textEdit_PoseDist.TabIndex = 33;
            this.textEdit_PoseDist.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
            this.textEdit_PoseDist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEdit_PoseDist.Leave += new System.EventHandler(this.editJointJogParameter_Leave);
            // 
            // textEdit_PostionDist
            // 
            this.textEdit_PostionDist.EditValue = "0.01";
            this.textEdit_PostionDist.Location = new System.Drawing.Point(249, 51);
            this.textEdit_PostionDist.Name = "textEdit_PostionDist";
            this.textEdit_PostionDist.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            this.textEdit_PostionDist.Properties.Mask.EditMask = "(0\\.[1-9]\\d)|(0\\.\\d[1-9])|([1-9]\\.\\d\\d)|(10\\.00)";
            this.textEdit_PostionDist.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_PostionDist.Properties.Mask.PlaceHolder = '0';
            this.textEdit_PostionDist.Properties.Mask.ShowPlaceHolders = false;
            this.textEdit_PostionDist.Size = new System.Drawing.Size(53, 20);
            this.textEdit_PostionDist.TabIndex = 31;
            this.textEdit_PostionDist.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
            this.textEdit_PostionDist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEdit_PostionDist.Leave += new System.EventHandler(this.editJointJogParameter_Leave);
            // 
            // label_PoseDist
            // 
            this.label_PoseDist.Location = new System.Drawing.Point(308, 54);
            this.label_PoseDist.Name = "label_PoseDist";
            this.label_PoseDist.Size = new System.Drawing.Size(64, 14);
            this.label_PoseDist.TabIndex = 32;
            this.label_PoseDist.Text = UITools.GTR("姿态步长(°)");
            // 
            // label_Axis3
            // 
            this.label_Axis3.Location = new System.Drawing.Point(322, 27);
            this.label_Axis3.Name = "label_Axis3";
            this.label_Axis3.Size = new System.Drawing.Size(32, 14);
            this.label_Axis3.TabIndex = 22;
            this.label_Axis3.Text = UITools.GTR("J3 (°)");
            // 
            // group_SpeedSet
            // 
            this.group_SpeedSet.Controls.Add(this.VelRangeLabel);
            this.group_SpeedSet.Controls.Add(this.edit_speed);
            this.group_SpeedSet.Controls.Add(this.trackBar_Speed);
            this.group_SpeedSet.Location = new System.Drawing.Point(3, 316);
            this.group_SpeedSet.Name = "group_SpeedSet";
            this.group_SpeedSet.Size = new System.Drawing.Size(462, 78);
            this.group_SpeedSet.TabIndex = 59;
            this.group_SpeedSet.Text = UITools.GTR("速度设置");
            this.group_SpeedSet.Click += new System.EventHandler(this.BlankPlace_Click);
            // 
            // VelRangeLabel
            // 
            this.VelRangeLabel.Location = new System.Drawing.Point(398, 39);
            this.VelRangeLabel.Name = "VelRangeLabel";
            this.VelRangeLabel.Size = new System.Drawing.Size(59, 14);
            this.VelRangeLabel.TabIndex = 55;
            this.VelRangeLabel.Text = UITools.GTR("(1~100%)");
            // 
            // edit_speed
            // 
            this.edit_speed.EditValue = "5";
            this.edit_speed.Location = new System.Drawing.Point(366, 36);
            this.edit_speed.Name = "edit_speed";
            this.edit_speed.Properties.Mask.EditMask = "([1][0][0])|([1-9][0-9])|([1-9])";
            this.edit_speed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_speed.Size = new System.Drawing.Size(29, 20);
            this.edit_speed.TabIndex = 54;
            this.edit_speed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // groupControl_CurPos
            // 
            this.groupControl_CurPos.Controls.Add(this.textEdit_Axis6);
            this.groupControl_CurPos.Controls.Add(this.label_Axis6);
            this.groupControl_CurPos.Controls.Add(this.label_Axis1);
            this.groupControl_CurPos.Controls.Add(this.textEdit_Axis5);
            this.groupControl_CurPos.Controls.Add(this.textEdit_Axis1);
            this.groupControl_CurPos.Controls.Add(this.label_Axis5);
            this.groupControl_CurPos.Controls.Add(this.label_Axis2);
            this.groupControl_CurPos.Controls.Add(this.textEdit_Axis4);
            this.groupControl_CurPos.Controls.Add(this.textEdit_Axis2);
            this.groupControl_CurPos.Controls.Add(this.label_Axis4);
            this.groupControl_CurPos.Controls.Add(this.label_Axis3);
            this.groupControl_CurPos.Controls.Add(this.textEdit_Axis3);
            this.groupControl_CurPos.Location = new System.Drawing.Point(3, 57);
            this.groupControl_CurPos.Name = "groupControl_CurPos";
            this.groupControl_CurPos.Size = new System.Drawing.Size(462, 79);
            this.groupControl_CurPos.TabIndex = 55;
            this.groupControl_CurPos.Text = UITools.GTR("当前位置");
            this.groupControl_CurPos.Click += new System.EventHandler(this.BlankPlace_Click);
            // 
            // textEdit_Axis2
            // 
            this.textEdit_Axis2.Location = new System.Drawing.Point(201, 24);
            this.textEdit_Axis2.Name = "textEdit_Axis2";
            this.textEdit_Axis2.Properties.DisplayFormat.FormatString = "#0.0000";
            this.textEdit_Axis2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Axis2.Properties.ReadOnly = true;
            this.textEdit_Axis2.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Axis2.TabIndex = 19;
            // 
            // label_Axis4
            // 
            this.label_Axis4.Location = new System.Drawing.Point(7, 53);
            this.label_Axis4.Name = "label_Axis4";
            this.label_Axis4.Size = new System.Drawing.Size(32, 14);
            this.label_Axis4.TabIndex = 24;
            this.label_Axis4.Text = UITools.GTR("J4 (°)");
            // 
            // textEdit_Axis3
            // 
            this.textEdit_Axis3.Location = new System.Drawing.Point(360, 24);
            this.textEdit_Axis3.Name = "textEdit_Axis3";
            this.textEdit_Axis3.Properties.DisplayFormat.FormatString = "#0.0000";
            this.textEdit_Axis3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit_Axis3.Properties.ReadOnly = true;
            this.textEdit_Axis3.Size = new System.Drawing.Size(81, 20);
            this.textEdit_Axis3.TabIndex = 21;
            // 
            // groupControlMotion
            // 
            this.groupControlMotion.Controls.Add(this.btnAutoMakeSure);
            this.groupControlMotion.Controls.Add(this.btnBackToZero);
            this.groupControlMotion.Location = new System.Drawing.Point(3, 397);
            this.groupControlMotion.Name = "groupControlMotion";
            this.groupControlMotion.Size = new System.Drawing.Size(462, 76);
            this.groupControlMotion.TabIndex = 60;
            this.groupControlMotion.Text = UITools.GTR("运动设置");
            // 
            // btnAutoMakeSure
            // 
            this.btnAutoMakeSure.Location = new System.Drawing.Point(275, 26);
            this.btnAutoMakeSure.Name = "btnAutoMakeSure";
            this.btnAutoMakeSure.Size = new System.Drawing.Size(98, 38);
            this.btnAutoMakeSure.TabIndex = 8;
            this.btnAutoMakeSure.Text = UITools.GTR("姿态校正");
            this.btnAutoMakeSure.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAutoMakeSure_MouseDown);
            this.btnAutoMakeSure.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAutoMakeSure_MouseUp);
            // 
            // btnBackToZero
            // 
            this.btnBackToZero.Location = new System.Drawing.Point(87, 26);
            this.btnBackToZero.Name = "btnBackToZero";
            this.btnBackToZero.Size = new System.Drawing.Size(98, 38);
            this.btnBackToZero.TabIndex = 7;
            this.btnBackToZero.Text = UITools.GTR("回零");
            this.btnBackToZero.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBackToZero_MouseDown);
            this.btnBackToZero.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBackToZero_MouseUp);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.group_BrakeRelieve);
            this.xtraScrollableControl1.Controls.Add(this.group_Coord);
            this.xtraScrollableControl1.Controls.Add(this.groupControlMotion);
            this.xtraScrollableControl1.Controls.Add(this.groupControl_CurPos);
            this.xtraScrollableControl1.Controls.Add(this.group_MoveType);
            this.xtraScrollableControl1.Controls.Add(this.group_SpeedSet);
            this.xtraScrollableControl1.Controls.Add(this.group_Manual);
            this.xtraScrollableControl1.Controls.Add(this.group_ParamSet);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(480, 635);
            this.xtraScrollableControl1.TabIndex = 61;
            // 
            // group_BrakeRelieve
            // 
            this.group_BrakeRelieve.Controls.Add(this.switch_BrakeRelieve);
            this.group_BrakeRelieve.Location = new System.Drawing.Point(3, 476);
            this.group_BrakeRelieve.Name = "group_BrakeRelieve";
            this.group_BrakeRelieve.Size = new System.Drawing.Size(462, 62);
            this.group_BrakeRelieve.TabIndex = 61;
            this.group_BrakeRelieve.Text = UITools.GTR("动态制动(下使能有效)");
            // 
            // switch_BrakeRelieve
            // 
            this.switch_BrakeRelieve.Location = new System.Drawing.Point(87, 28);
            this.switch_BrakeRelieve.Name = "switch_BrakeRelieve";
            this.switch_BrakeRelieve.Properties.OffText = UITools.GTR("关闭");
            this.switch_BrakeRelieve.Properties.OnText = UITools.GTR("打开");
            this.switch_BrakeRelieve.Size = new System.Drawing.Size(126, 25);
            this.switch_BrakeRelieve.TabIndex = 0;
            this.switch_BrakeRelieve.Toggled += new System.EventHandler(this.switch_BrakeRelieve_Toggled);
            // 
            // AxisControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "AxisControlView";
            this.Size = new System.Drawing.Size(480, 635);
            this.Click += new System.EventHandler(this.BlankPlace_Click);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_MoveType)).EndInit();
            this.group_MoveType.ResumeLayout(false);
            this.group_MoveType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_Manual)).EndInit();
            this.group_Manual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.group_Coord)).EndInit();
            this.group_Coord.ResumeLayout(false);
            this.group_Coord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_UserNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ToolNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Speed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_ParamSet)).EndInit();
            this.group_ParamSet.ResumeLayout(false);
            this.group_ParamSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_SpeedJogGrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_JointDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PoseDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PostionDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_SpeedSet)).EndInit();
            this.group_SpeedSet.ResumeLayout(false);
            this.group_SpeedSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_speed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_CurPos)).EndInit();
            this.groupControl_CurPos.ResumeLayout(false);
            this.groupControl_CurPos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Axis3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMotion)).EndInit();
            this.groupControlMotion.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.group_BrakeRelieve)).EndInit();
            this.group_BrakeRelieve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.switch_BrakeRelieve.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btn_DecAxis6;
        private DevExpress.XtraEditors.SimpleButton btn_DecAxis4;
        private DevExpress.XtraEditors.LabelControl label_Axis1;
        private DevExpress.XtraEditors.TextEdit textEdit_Axis5;
        private DevExpress.XtraEditors.TextEdit textEdit_Axis1;
        private DevExpress.XtraEditors.LabelControl label_Axis5;
        private DevExpress.XtraEditors.LabelControl label_Axis2;
        private DevExpress.XtraEditors.SimpleButton btn_IncAxis1;
        private DevExpress.XtraEditors.SimpleButton btn_IncAxis2;
        private DevExpress.XtraEditors.SimpleButton btn_IncAxis3;
        private DevExpress.XtraEditors.SimpleButton btn_DecAxis5;
        private DevExpress.XtraEditors.SimpleButton btn_DecAxis1;
        private DevExpress.XtraEditors.SimpleButton btn_DecAxis2;
        private DevExpress.XtraEditors.TextEdit textEdit_Axis6;
        private DevExpress.XtraEditors.LabelControl label_Axis6;
        private DevExpress.XtraEditors.SimpleButton btn_IncAxis6;
        private DevExpress.XtraEditors.SimpleButton btn_DecAxis3;
        private DevExpress.XtraEditors.SimpleButton btn_IncAxis4;
        private DevExpress.XtraEditors.GroupControl group_MoveType;
        private System.Windows.Forms.RadioButton radio_Jog;
        private System.Windows.Forms.RadioButton radio_Move;
        private DevExpress.XtraEditors.GroupControl group_Manual;
        private DevExpress.XtraEditors.SimpleButton btn_IncAxis5;
        private DevExpress.XtraEditors.GroupControl group_Coord;
        private DevExpress.XtraEditors.LabelControl labelControl_CsType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_UserNo;
        private DevExpress.XtraEditors.LabelControl labelControl_TooLNo;
        private DevExpress.XtraEditors.LabelControl labelControl_UserNo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_ToolNo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_CsType;
        public DevExpress.XtraEditors.TrackBarControl trackBar_Speed;
        private DevExpress.XtraEditors.TextEdit textEdit_Axis4;
        private DevExpress.XtraEditors.GroupControl group_ParamSet;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_SpeedJogGrade;
        private DevExpress.XtraEditors.LabelControl labelControl_SpeedJogGrade;
        private DevExpress.XtraEditors.LabelControl label_PositionDist;
        private DevExpress.XtraEditors.LabelControl label_JointDist;
        private DevExpress.XtraEditors.TextEdit textEdit_JointDist;
        private DevExpress.XtraEditors.TextEdit textEdit_PoseDist;
        private DevExpress.XtraEditors.TextEdit textEdit_PostionDist;
        private DevExpress.XtraEditors.LabelControl label_PoseDist;
        private DevExpress.XtraEditors.LabelControl label_Axis3;
        private DevExpress.XtraEditors.GroupControl group_SpeedSet;
        private DevExpress.XtraEditors.GroupControl groupControl_CurPos;
        private DevExpress.XtraEditors.TextEdit textEdit_Axis2;
        private DevExpress.XtraEditors.LabelControl label_Axis4;
        private DevExpress.XtraEditors.TextEdit textEdit_Axis3;
        private DevExpress.XtraEditors.TextEdit edit_speed;
        private DevExpress.XtraEditors.GroupControl groupControlMotion;
        public DevExpress.XtraEditors.SimpleButton btnBackToZero;
        public DevExpress.XtraEditors.SimpleButton btnAutoMakeSure;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.LabelControl VelRangeLabel;
        private DevExpress.XtraEditors.LabelControl labelG1_3;
        private DevExpress.XtraEditors.GroupControl group_BrakeRelieve;
        private DevExpress.XtraEditors.ToggleSwitch switch_BrakeRelieve;
    }
}
