using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class InterferenceToolSetView_ToolBoxPanel
    {
        #region 变量
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 高度label
        /// </summary>
        InoLabelControl label3;

        /// <summary>
        /// 高度编辑值
        /// </summary>
        InoTextEdit textEdit_Height;

        /// <summary>
        /// 底面描述信息
        /// </summary>
        InoLabelControl labelControl1;

        /// <summary>
        /// 底面值选择
        /// </summary>
        InoComboBoxEdit comboBoxEdit_LocationMethod;

        /// <summary>
        /// 注意信息
        /// </summary>
        InoLabelControl labelControl2;

        /// <summary>
        /// P3 Z
        /// </summary>
        InoLabelControl label21;

        /// <summary>
        /// 3Z
        /// </summary>
        InoTextEdit textEdit_Point3_Z;

        /// <summary>
        /// 单位
        /// </summary>
        InoLabelControl label22;

        InoLabelControl label19;

        /// <summary>
        /// 3y
        /// </summary>
        InoTextEdit textEdit_Point3_Y;

        /// <summary>
        /// X轴
        /// </summary>
        InoLabelControl label17;

        /// <summary>
        /// 3x
        /// </summary>
        InoTextEdit textEdit_Point3_X;

        InoLabelControl label15;

        /// <summary>
        /// 2Z
        /// </summary>
        InoTextEdit textEdit_Point2_Z;

        InoLabelControl label13;

        /// <summary>
        /// 2y
        /// </summary>
        InoTextEdit textEdit_Point2_Y;

        InoLabelControl label11;

        /// <summary>
        /// 2x
        /// </summary>
        InoTextEdit textEdit_Point2_X;

        /// <summary>
        /// 取点2
        /// </summary>
        InoSimpleButton simpleButton_Point2;

        /// <summary>
        /// 取点3
        /// </summary>
        InoSimpleButton simpleButton_Point3;

        /// <summary>
        /// 1z
        /// </summary>
        InoLabelControl label_Point1_Z;

        /// <summary>
        /// 1Z
        /// </summary>
        InoTextEdit textEdit_Point1_Z;

        /// <summary>
        /// 0z
        /// </summary>
        InoLabelControl label_Point0_Z;

        /// <summary>
        /// 0Z
        /// </summary>
        InoTextEdit textEdit_Point0_Z;

        /// <summary>
        /// 1y
        /// </summary>
        InoLabelControl label_Point1_Y;

        /// <summary>
        /// 1Y
        /// </summary>
        InoTextEdit textEdit_Point1_Y;

        /// <summary>
        /// 0y
        /// </summary>
        InoLabelControl label_Point0_Y;

        /// <summary>
        /// 0Y
        /// </summary>
        InoTextEdit textEdit_Point0_Y;

        /// <summary>
        /// 0x
        /// </summary>
        InoLabelControl label_Point0_X;

        /// <summary>
        /// 0X
        /// </summary>
        InoTextEdit textEdit_Point0_X;

        /// <summary>
        /// 1x
        /// </summary>
        InoLabelControl label_Point1_X;

        /// <summary>
        /// 1X
        /// </summary>
        InoTextEdit textEdit_Point1_X;

        /// <summary>
        /// 取点0
        /// </summary>
        InoSimpleButton simpleButton_Point0;

        /// <summary>
        /// 取点1
        /// </summary>
        InoSimpleButton simpleButton_Point1;

        /// <summary>
        /// 本界面布局整体
        /// </summary>
        InoTableLayoutPanel flowtable;

        /// <summary>
        /// 单位label
        /// </summary>
        private InoLabelControl label4;

        private InoLabelControl label2;

        private InoLabelControl label1;

        private InoTableLayoutPanel point0Table;

        private InoTableLayoutPanel point1Table;

        private InoTableLayoutPanel point3Table;

        private InoTableLayoutPanel point2Table;

        private InoTableLayoutPanel tableHeight;

        private InoLabelControl inoLabelControl1;

        #endregion

        #region 函数
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new InoLabelControl();
            this.textEdit_Height = new InoTextEdit();
            this.labelControl1 = new InoLabelControl();
            this.comboBoxEdit_LocationMethod = new InoComboBoxEdit();
            this.labelControl2 = new InoLabelControl();
            this.label21 = new InoLabelControl();
            this.textEdit_Point3_Z = new InoTextEdit();
            this.label22 = new InoLabelControl();
            this.label19 = new InoLabelControl();
            this.textEdit_Point3_Y = new InoTextEdit();
            this.label17 = new InoLabelControl();
            this.textEdit_Point3_X = new InoTextEdit();
            this.label15 = new InoLabelControl();
            this.textEdit_Point2_Z = new InoTextEdit();
            this.label13 = new InoLabelControl();
            this.textEdit_Point2_Y = new InoTextEdit();
            this.label11 = new InoLabelControl();
            this.textEdit_Point2_X = new InoTextEdit();
            this.simpleButton_Point2 = new InoSimpleButton();
            this.simpleButton_Point3 = new InoSimpleButton();
            this.label_Point1_Z = new InoLabelControl();
            this.textEdit_Point1_Z = new InoTextEdit();
            this.label_Point0_Z = new InoLabelControl();
            this.textEdit_Point0_Z = new InoTextEdit();
            this.label_Point1_Y = new InoLabelControl();
            this.textEdit_Point1_Y = new InoTextEdit();
            this.label_Point0_Y = new InoLabelControl();
            this.textEdit_Point0_Y = new InoTextEdit();
            this.label_Point0_X = new InoLabelControl();
            this.textEdit_Point0_X = new InoTextEdit();
            this.label_Point1_X = new InoLabelControl();
            this.textEdit_Point1_X = new InoTextEdit();
            this.simpleButton_Point0 = new InoSimpleButton();
            this.simpleButton_Point1 = new InoSimpleButton();
            this.flowtable = new InoTableLayoutPanel();
            this.point3Table = new InoTableLayoutPanel();
            this.label4 = new InoLabelControl();
            this.point2Table = new InoTableLayoutPanel();
            this.label2 = new InoLabelControl();
            this.point1Table = new InoTableLayoutPanel();
            this.label1 = new InoLabelControl();
            this.point0Table = new InoTableLayoutPanel();
            this.tableHeight = new InoTableLayoutPanel();
            this.inoLabelControl1 = new InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LocationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_X.Properties)).BeginInit();
            this.flowtable.SuspendLayout();
            this.point3Table.SuspendLayout();
            this.point2Table.SuspendLayout();
            this.point1Table.SuspendLayout();
            this.point0Table.SuspendLayout();
            this.tableHeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.Location = new System.Drawing.Point(5, 8);
            this.label3.Margin = new System.Windows.Forms.Padding(5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = UITools.GTR("高度");
            // 
            // textEdit_Height
            // 
            this.textEdit_Height.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Height.Location = new System.Drawing.Point(39, 5);
            this.textEdit_Height.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Height.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Height.Name = "textEdit_Height";
            this.textEdit_Height.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Height.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("取点方式");
            // 
            // comboBoxEdit_LocationMethod
            // 
            this.comboBoxEdit_LocationMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowtable.SetColumnSpan(this.comboBoxEdit_LocationMethod, 4);
            this.comboBoxEdit_LocationMethod.Location = new System.Drawing.Point(63, 5);
            this.comboBoxEdit_LocationMethod.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxEdit_LocationMethod.MinimumSize = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_LocationMethod.Name = "comboBoxEdit_LocationMethod";
            this.comboBoxEdit_LocationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_LocationMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_LocationMethod.Size = new System.Drawing.Size(126, 20);
            this.comboBoxEdit_LocationMethod.TabIndex = 1;
            this.comboBoxEdit_LocationMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LocationMethod_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowtable.SetColumnSpan(this.labelControl2, 5);
            this.labelControl2.Location = new System.Drawing.Point(5, 35);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(240, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = UITools.GTR("注: 工具长方体包围盒为法兰坐标系下长方体");
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.Location = new System.Drawing.Point(200, 10);
            this.label21.Margin = new System.Windows.Forms.Padding(5);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(7, 14);
            this.label21.TabIndex = 0;
            this.label21.Text = UITools.GTR("Z");
            // 
            // textEdit_Point3_Z
            // 
            this.textEdit_Point3_Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point3_Z.Location = new System.Drawing.Point(217, 7);
            this.textEdit_Point3_Z.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point3_Z.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_Z.Name = "textEdit_Point3_Z";
            this.textEdit_Point3_Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_Z.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.Location = new System.Drawing.Point(297, 10);
            this.label22.Margin = new System.Windows.Forms.Padding(5);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 14);
            this.label22.TabIndex = 1;
            this.label22.Text = UITools.GTR("单位:mm");
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.Location = new System.Drawing.Point(102, 10);
            this.label19.Margin = new System.Windows.Forms.Padding(5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(8, 14);
            this.label19.TabIndex = 0;
            this.label19.Text = UITools.GTR("Y");
            // 
            // textEdit_Point3_Y
            // 
            this.textEdit_Point3_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point3_Y.Location = new System.Drawing.Point(120, 7);
            this.textEdit_Point3_Y.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point3_Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_Y.Name = "textEdit_Point3_Y";
            this.textEdit_Point3_Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_Y.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.Location = new System.Drawing.Point(5, 10);
            this.label17.Margin = new System.Windows.Forms.Padding(5);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(7, 14);
            this.label17.TabIndex = 0;
            this.label17.Text = UITools.GTR("X");
            // 
            // textEdit_Point3_X
            // 
            this.textEdit_Point3_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point3_X.Location = new System.Drawing.Point(22, 7);
            this.textEdit_Point3_X.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point3_X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_X.Name = "textEdit_Point3_X";
            this.textEdit_Point3_X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point3_X.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.Location = new System.Drawing.Point(200, 10);
            this.label15.Margin = new System.Windows.Forms.Padding(5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(7, 14);
            this.label15.TabIndex = 0;
            this.label15.Text = UITools.GTR("Z");
            // 
            // textEdit_Point2_Z
            // 
            this.textEdit_Point2_Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point2_Z.Location = new System.Drawing.Point(217, 7);
            this.textEdit_Point2_Z.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point2_Z.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_Z.Name = "textEdit_Point2_Z";
            this.textEdit_Point2_Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_Z.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.Location = new System.Drawing.Point(102, 10);
            this.label13.Margin = new System.Windows.Forms.Padding(5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(8, 14);
            this.label13.TabIndex = 0;
            this.label13.Text = UITools.GTR("Y");
            // 
            // textEdit_Point2_Y
            // 
            this.textEdit_Point2_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point2_Y.Location = new System.Drawing.Point(120, 7);
            this.textEdit_Point2_Y.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point2_Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_Y.Name = "textEdit_Point2_Y";
            this.textEdit_Point2_Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_Y.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.Location = new System.Drawing.Point(5, 10);
            this.label11.Margin = new System.Windows.Forms.Padding(5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(7, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = UITools.GTR("X");
            // 
            // textEdit_Point2_X
            // 
            this.textEdit_Point2_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point2_X.Location = new System.Drawing.Point(22, 7);
            this.textEdit_Point2_X.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point2_X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_X.Name = "textEdit_Point2_X";
            this.textEdit_Point2_X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point2_X.TabIndex = 0;
            // 
            // simpleButton_Point2
            // 
            this.simpleButton_Point2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButton_Point2.AutoSize = true;
            this.simpleButton_Point2.Location = new System.Drawing.Point(355, 5);
            this.simpleButton_Point2.Margin = new System.Windows.Forms.Padding(5);
            this.simpleButton_Point2.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleButton_Point2.Name = "simpleButton_Point2";
            this.simpleButton_Point2.Size = new System.Drawing.Size(80, 25);
            this.simpleButton_Point2.TabIndex = 7;
            this.simpleButton_Point2.Text = UITools.GTR("取点");
            this.simpleButton_Point2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_Point2_MouseClick);
            // 
            // simpleButton_Point3
            // 
            this.simpleButton_Point3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButton_Point3.AutoSize = true;
            this.simpleButton_Point3.Location = new System.Drawing.Point(355, 5);
            this.simpleButton_Point3.Margin = new System.Windows.Forms.Padding(5);
            this.simpleButton_Point3.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleButton_Point3.Name = "simpleButton_Point3";
            this.simpleButton_Point3.Size = new System.Drawing.Size(80, 25);
            this.simpleButton_Point3.TabIndex = 8;
            this.simpleButton_Point3.Text = UITools.GTR("取点");
            this.simpleButton_Point3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_Point3_MouseClick);
            // 
            // label_Point1_Z
            // 
            this.label_Point1_Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Point1_Z.Location = new System.Drawing.Point(200, 10);
            this.label_Point1_Z.Margin = new System.Windows.Forms.Padding(5);
            this.label_Point1_Z.Name = "label_Point1_Z";
            this.label_Point1_Z.Size = new System.Drawing.Size(7, 14);
            this.label_Point1_Z.TabIndex = 0;
            this.label_Point1_Z.Text = UITools.GTR("Z");
            // 
            // textEdit_Point1_Z
            // 
            this.textEdit_Point1_Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point1_Z.Location = new System.Drawing.Point(217, 7);
            this.textEdit_Point1_Z.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point1_Z.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_Z.Name = "textEdit_Point1_Z";
            this.textEdit_Point1_Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_Z.TabIndex = 0;
            // 
            // label_Point0_Z
            // 
            this.label_Point0_Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Point0_Z.Location = new System.Drawing.Point(200, 10);
            this.label_Point0_Z.Margin = new System.Windows.Forms.Padding(5);
            this.label_Point0_Z.Name = "label_Point0_Z";
            this.label_Point0_Z.Size = new System.Drawing.Size(7, 14);
            this.label_Point0_Z.TabIndex = 0;
            this.label_Point0_Z.Text = UITools.GTR("Z");
            // 
            // textEdit_Point0_Z
            // 
            this.textEdit_Point0_Z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point0_Z.Location = new System.Drawing.Point(217, 7);
            this.textEdit_Point0_Z.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point0_Z.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_Z.Name = "textEdit_Point0_Z";
            this.textEdit_Point0_Z.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_Z.TabIndex = 0;
            // 
            // label_Point1_Y
            // 
            this.label_Point1_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Point1_Y.Location = new System.Drawing.Point(102, 10);
            this.label_Point1_Y.Margin = new System.Windows.Forms.Padding(5);
            this.label_Point1_Y.Name = "label_Point1_Y";
            this.label_Point1_Y.Size = new System.Drawing.Size(8, 14);
            this.label_Point1_Y.TabIndex = 0;
            this.label_Point1_Y.Text = UITools.GTR("Y");
            // 
            // textEdit_Point1_Y
            // 
            this.textEdit_Point1_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point1_Y.Location = new System.Drawing.Point(120, 7);
            this.textEdit_Point1_Y.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point1_Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_Y.Name = "textEdit_Point1_Y";
            this.textEdit_Point1_Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_Y.TabIndex = 0;
            // 
            // label_Point0_Y
            // 
            this.label_Point0_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Point0_Y.Location = new System.Drawing.Point(102, 10);
            this.label_Point0_Y.Margin = new System.Windows.Forms.Padding(5);
            this.label_Point0_Y.Name = "label_Point0_Y";
            this.label_Point0_Y.Size = new System.Drawing.Size(8, 14);
            this.label_Point0_Y.TabIndex = 0;
            this.label_Point0_Y.Text = UITools.GTR("Y");
            // 
            // textEdit_Point0_Y
            // 
            this.textEdit_Point0_Y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point0_Y.Location = new System.Drawing.Point(120, 7);
            this.textEdit_Point0_Y.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point0_Y.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_Y.Name = "textEdit_Point0_Y";
            this.textEdit_Point0_Y.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_Y.TabIndex = 0;
            // 
            // label_Point0_X
            // 
            this.label_Point0_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Point0_X.Location = new System.Drawing.Point(5, 10);
            this.label_Point0_X.Margin = new System.Windows.Forms.Padding(5);
            this.label_Point0_X.Name = "label_Point0_X";
            this.label_Point0_X.Size = new System.Drawing.Size(7, 14);
            this.label_Point0_X.TabIndex = 0;
            this.label_Point0_X.Text = UITools.GTR("X");
            // 
            // textEdit_Point0_X
            // 
            this.textEdit_Point0_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point0_X.Location = new System.Drawing.Point(22, 7);
            this.textEdit_Point0_X.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point0_X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_X.Name = "textEdit_Point0_X";
            this.textEdit_Point0_X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point0_X.TabIndex = 0;
            // 
            // label_Point1_X
            // 
            this.label_Point1_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Point1_X.Location = new System.Drawing.Point(5, 10);
            this.label_Point1_X.Margin = new System.Windows.Forms.Padding(5);
            this.label_Point1_X.Name = "label_Point1_X";
            this.label_Point1_X.Size = new System.Drawing.Size(7, 14);
            this.label_Point1_X.TabIndex = 0;
            this.label_Point1_X.Text = UITools.GTR("X");
            // 
            // textEdit_Point1_X
            // 
            this.textEdit_Point1_X.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_Point1_X.Location = new System.Drawing.Point(22, 7);
            this.textEdit_Point1_X.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_Point1_X.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_X.Name = "textEdit_Point1_X";
            this.textEdit_Point1_X.Size = new System.Drawing.Size(70, 20);
            this.textEdit_Point1_X.TabIndex = 0;
            // 
            // simpleButton_Point0
            // 
            this.simpleButton_Point0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButton_Point0.AutoSize = true;
            this.simpleButton_Point0.Location = new System.Drawing.Point(355, 5);
            this.simpleButton_Point0.Margin = new System.Windows.Forms.Padding(5);
            this.simpleButton_Point0.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleButton_Point0.Name = "simpleButton_Point0";
            this.simpleButton_Point0.Size = new System.Drawing.Size(80, 25);
            this.simpleButton_Point0.TabIndex = 5;
            this.simpleButton_Point0.Text = UITools.GTR("取点");
            this.simpleButton_Point0.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_Point0_MouseClick);
            // 
            // simpleButton_Point1
            // 
            this.simpleButton_Point1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButton_Point1.AutoSize = true;
            this.simpleButton_Point1.Location = new System.Drawing.Point(355, 5);
            this.simpleButton_Point1.Margin = new System.Windows.Forms.Padding(5);
            this.simpleButton_Point1.MinimumSize = new System.Drawing.Size(80, 25);
            this.simpleButton_Point1.Name = "simpleButton_Point1";
            this.simpleButton_Point1.Size = new System.Drawing.Size(80, 25);
            this.simpleButton_Point1.TabIndex = 6;
            this.simpleButton_Point1.Text = UITools.GTR("取点");
            this.simpleButton_Point1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.simpleButton_Point1_MouseClick);
            // 
            // flowtable
            // 
            this.flowtable.AutoSize = true;
            this.flowtable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowtable.ColumnCount = 6;
            this.flowtable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.flowtable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.flowtable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.flowtable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.flowtable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.flowtable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.flowtable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.flowtable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.flowtable.Controls.Add(this.tableHeight, 0, 6);
            this.flowtable.Controls.Add(this.point3Table, 0, 5);
            this.flowtable.Controls.Add(this.point2Table, 0, 4);
            this.flowtable.Controls.Add(this.point1Table, 0, 3);
            this.flowtable.Controls.Add(this.labelControl1, 0, 0);
            this.flowtable.Controls.Add(this.point0Table, 0, 2);
            this.flowtable.Controls.Add(this.labelControl2, 0, 1);
            this.flowtable.Controls.Add(this.comboBoxEdit_LocationMethod, 1, 0);
            this.flowtable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowtable.Location = new System.Drawing.Point(10, 10);
            this.flowtable.Margin = new System.Windows.Forms.Padding(0);
            this.flowtable.Name = "flowtable";
            this.flowtable.RowCount = 8;
            this.flowtable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.flowtable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.flowtable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.flowtable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.flowtable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.flowtable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.flowtable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.flowtable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.flowtable.Size = new System.Drawing.Size(440, 224);
            this.flowtable.TabIndex = 15;
            // 
            // point3Table
            // 
            this.point3Table.AutoSize = true;
            this.point3Table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.point3Table.ColumnCount = 8;
            this.flowtable.SetColumnSpan(this.point3Table, 4);
            this.point3Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point3Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point3Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point3Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point3Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point3Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point3Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point3Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point3Table.Controls.Add(this.label17, 0, 0);
            this.point3Table.Controls.Add(this.textEdit_Point3_X, 1, 0);
            this.point3Table.Controls.Add(this.simpleButton_Point3, 7, 0);
            this.point3Table.Controls.Add(this.label4, 6, 0);
            this.point3Table.Controls.Add(this.label19, 2, 0);
            this.point3Table.Controls.Add(this.textEdit_Point3_Z, 5, 0);
            this.point3Table.Controls.Add(this.textEdit_Point3_Y, 3, 0);
            this.point3Table.Controls.Add(this.label21, 4, 0);
            this.point3Table.Location = new System.Drawing.Point(0, 159);
            this.point3Table.Margin = new System.Windows.Forms.Padding(0);
            this.point3Table.Name = "point3Table";
            this.point3Table.RowCount = 1;
            this.point3Table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.point3Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.point3Table.Size = new System.Drawing.Size(440, 35);
            this.point3Table.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.Location = new System.Drawing.Point(297, 10);
            this.label4.Margin = new System.Windows.Forms.Padding(5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 14);
            this.label4.TabIndex = 16;
            this.label4.Text = UITools.GTR("单位:mm");
            // 
            // point2Table
            // 
            this.point2Table.AutoSize = true;
            this.point2Table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.point2Table.ColumnCount = 8;
            this.flowtable.SetColumnSpan(this.point2Table, 4);
            this.point2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point2Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point2Table.Controls.Add(this.label11, 0, 0);
            this.point2Table.Controls.Add(this.textEdit_Point2_X, 1, 0);
            this.point2Table.Controls.Add(this.label13, 2, 0);
            this.point2Table.Controls.Add(this.label2, 6, 0);
            this.point2Table.Controls.Add(this.textEdit_Point2_Y, 3, 0);
            this.point2Table.Controls.Add(this.label15, 4, 0);
            this.point2Table.Controls.Add(this.textEdit_Point2_Z, 5, 0);
            this.point2Table.Controls.Add(this.simpleButton_Point2, 7, 0);
            this.point2Table.Location = new System.Drawing.Point(0, 124);
            this.point2Table.Margin = new System.Windows.Forms.Padding(0);
            this.point2Table.Name = "point2Table";
            this.point2Table.RowCount = 1;
            this.point2Table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.point2Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.point2Table.Size = new System.Drawing.Size(440, 35);
            this.point2Table.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.Location = new System.Drawing.Point(297, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 14);
            this.label2.TabIndex = 16;
            this.label2.Text = UITools.GTR("单位:mm");
            // 
            // point1Table
            // 
            this.point1Table.AutoSize = true;
            this.point1Table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.point1Table.ColumnCount = 8;
            this.flowtable.SetColumnSpan(this.point1Table, 4);
            this.point1Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point1Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point1Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point1Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point1Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point1Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point1Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point1Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point1Table.Controls.Add(this.label_Point1_X, 0, 0);
            this.point1Table.Controls.Add(this.textEdit_Point1_X, 1, 0);
            this.point1Table.Controls.Add(this.label_Point1_Y, 2, 0);
            this.point1Table.Controls.Add(this.textEdit_Point1_Y, 3, 0);
            this.point1Table.Controls.Add(this.label1, 6, 0);
            this.point1Table.Controls.Add(this.label_Point1_Z, 4, 0);
            this.point1Table.Controls.Add(this.textEdit_Point1_Z, 5, 0);
            this.point1Table.Controls.Add(this.simpleButton_Point1, 7, 0);
            this.point1Table.Location = new System.Drawing.Point(0, 89);
            this.point1Table.Margin = new System.Windows.Forms.Padding(0);
            this.point1Table.Name = "point1Table";
            this.point1Table.RowCount = 1;
            this.point1Table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.point1Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.point1Table.Size = new System.Drawing.Size(440, 35);
            this.point1Table.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.Location = new System.Drawing.Point(297, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 16;
            this.label1.Text = UITools.GTR("单位:mm");
            // 
            // point0Table
            // 
            this.point0Table.AutoSize = true;
            this.point0Table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.point0Table.ColumnCount = 8;
            this.flowtable.SetColumnSpan(this.point0Table, 4);
            this.point0Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point0Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point0Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point0Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point0Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point0Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point0Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point0Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.point0Table.Controls.Add(this.label_Point0_X, 0, 0);
            this.point0Table.Controls.Add(this.textEdit_Point0_X, 1, 0);
            this.point0Table.Controls.Add(this.label_Point0_Y, 2, 0);
            this.point0Table.Controls.Add(this.textEdit_Point0_Y, 3, 0);
            this.point0Table.Controls.Add(this.label_Point0_Z, 4, 0);
            this.point0Table.Controls.Add(this.label22, 6, 0);
            this.point0Table.Controls.Add(this.textEdit_Point0_Z, 5, 0);
            this.point0Table.Controls.Add(this.simpleButton_Point0, 7, 0);
            this.point0Table.Location = new System.Drawing.Point(0, 54);
            this.point0Table.Margin = new System.Windows.Forms.Padding(0);
            this.point0Table.Name = "point0Table";
            this.point0Table.RowCount = 1;
            this.point0Table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.point0Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.point0Table.Size = new System.Drawing.Size(440, 35);
            this.point0Table.TabIndex = 16;
            // 
            // tableHeight
            // 
            this.tableHeight.AutoSize = true;
            this.tableHeight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableHeight.ColumnCount = 3;
            this.flowtable.SetColumnSpan(this.tableHeight, 5);
            this.tableHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableHeight.Controls.Add(this.inoLabelControl1, 2, 0);
            this.tableHeight.Controls.Add(this.label3, 0, 0);
            this.tableHeight.Controls.Add(this.textEdit_Height, 1, 0);
            this.tableHeight.Location = new System.Drawing.Point(0, 194);
            this.tableHeight.Margin = new System.Windows.Forms.Padding(0);
            this.tableHeight.Name = "tableHeight";
            this.tableHeight.RowCount = 1;
            this.tableHeight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableHeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableHeight.Size = new System.Drawing.Size(172, 30);
            this.tableHeight.TabIndex = 16;
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl1.Location = new System.Drawing.Point(119, 8);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(48, 14);
            this.inoLabelControl1.TabIndex = 20;
            this.inoLabelControl1.Text = UITools.GTR("单位:mm");
            // 
            // InterferenceToolSetView_ToolBoxPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowtable);
            this.DoubleBuffered = true;
            this.Name = "InterferenceToolSetView_ToolBoxPanel";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(460, 244);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LocationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point3_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point2_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point0_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Point1_X.Properties)).EndInit();
            this.flowtable.ResumeLayout(false);
            this.flowtable.PerformLayout();
            this.point3Table.ResumeLayout(false);
            this.point3Table.PerformLayout();
            this.point2Table.ResumeLayout(false);
            this.point2Table.PerformLayout();
            this.point1Table.ResumeLayout(false);
            this.point1Table.PerformLayout();
            this.point0Table.ResumeLayout(false);
            this.point0Table.PerformLayout();
            this.tableHeight.ResumeLayout(false);
            this.tableHeight.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
