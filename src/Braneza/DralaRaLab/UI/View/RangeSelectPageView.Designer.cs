using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class RangeSelectPageView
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel_Whole = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel_Rc = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl2 = new SyvaTia.Business.InoLabelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel_Servo = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl3 = new SyvaTia.Business.InoLabelControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.inoTableLayoutPanel_VerPack = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.inoTableLayoutPanel5 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoLabelControl3 = new SyvaTia.Business.InoLabelControl();
            this.inoTableLayoutPanel_SafeHardware = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoLabelControl_SafeHardware = new SyvaTia.Business.InoLabelControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.inoLabelControl1 = new SyvaTia.Business.InoLabelControl();
            this.inoTableLayoutPanel1_FPGA = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoLabelControl2_FPGA = new SyvaTia.Business.InoLabelControl();
            this.panel1.SuspendLayout();
            this.inoTableLayoutPanel_Whole.SuspendLayout();
            this.panel2.SuspendLayout();
            this.inoTableLayoutPanel_Rc.SuspendLayout();
            this.panel3.SuspendLayout();
            this.inoTableLayoutPanel_Servo.SuspendLayout();
            this.panel4.SuspendLayout();
            this.inoTableLayoutPanel_VerPack.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            this.inoTableLayoutPanel_SafeHardware.SuspendLayout();
            this.inoTableLayoutPanel1_FPGA.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel1.Controls.Add(this.inoTableLayoutPanel_Whole);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(201, 70);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(182, 88);
            this.panel1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.panel1, "依次升级伺服模块和控制器模块");
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // inoTableLayoutPanel_Whole
            // 
            this.inoTableLayoutPanel_Whole.AutoSize = true;
            this.inoTableLayoutPanel_Whole.ColumnCount = 1;
            this.inoTableLayoutPanel_Whole.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_Whole.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel_Whole.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel_Whole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel_Whole.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel_Whole.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel_Whole.MinimumSize = new System.Drawing.Size(182, 88);
            this.inoTableLayoutPanel_Whole.Name = "inoTableLayoutPanel_Whole";
            this.inoTableLayoutPanel_Whole.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel_Whole.RowCount = 1;
            this.inoTableLayoutPanel_Whole.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_Whole.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.inoTableLayoutPanel_Whole.Size = new System.Drawing.Size(182, 88);
            this.inoTableLayoutPanel_Whole.TabIndex = 17;
            this.inoTableLayoutPanel_Whole.Click += new System.EventHandler(this.inoTableLayoutPanel_Whole_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(64, 27);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 33);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("整机");
            this.labelControl1.UseMnemonic = false;
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel2.Controls.Add(this.inoTableLayoutPanel_Rc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(406, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(263, 88);
            this.panel2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.panel2, "仅升级控制器模块");
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // inoTableLayoutPanel_Rc
            // 
            this.inoTableLayoutPanel_Rc.AutoSize = true;
            this.inoTableLayoutPanel_Rc.ColumnCount = 1;
            this.inoTableLayoutPanel_Rc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_Rc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel_Rc.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel_Rc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel_Rc.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel_Rc.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel_Rc.MinimumSize = new System.Drawing.Size(166, 88);
            this.inoTableLayoutPanel_Rc.Name = "inoTableLayoutPanel_Rc";
            this.inoTableLayoutPanel_Rc.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel_Rc.RowCount = 1;
            this.inoTableLayoutPanel_Rc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_Rc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.inoTableLayoutPanel_Rc.Size = new System.Drawing.Size(263, 88);
            this.inoTableLayoutPanel_Rc.TabIndex = 18;
            this.inoTableLayoutPanel_Rc.Click += new System.EventHandler(this.inoTableLayoutPanel_Rc_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(64, 27);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(135, 33);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = UITools.GTR("控制器模块");
            this.labelControl2.UseMnemonic = false;
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel3.Controls.Add(this.inoTableLayoutPanel_Servo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(201, 194);
            this.panel3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(182, 88);
            this.panel3.TabIndex = 0;
            this.toolTip1.SetToolTip(this.panel3, "仅升级驱动器模块");
            this.panel3.Click += new System.EventHandler(this.panel3_Click);
            // 
            // inoTableLayoutPanel_Servo
            // 
            this.inoTableLayoutPanel_Servo.AutoSize = true;
            this.inoTableLayoutPanel_Servo.ColumnCount = 1;
            this.inoTableLayoutPanel_Servo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_Servo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel_Servo.Controls.Add(this.labelControl3, 0, 0);
            this.inoTableLayoutPanel_Servo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel_Servo.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel_Servo.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel_Servo.MinimumSize = new System.Drawing.Size(182, 88);
            this.inoTableLayoutPanel_Servo.Name = "inoTableLayoutPanel_Servo";
            this.inoTableLayoutPanel_Servo.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel_Servo.RowCount = 1;
            this.inoTableLayoutPanel_Servo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_Servo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.inoTableLayoutPanel_Servo.Size = new System.Drawing.Size(182, 88);
            this.inoTableLayoutPanel_Servo.TabIndex = 19;
            this.inoTableLayoutPanel_Servo.Click += new System.EventHandler(this.inoTableLayoutPanel_Servo_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(37, 27);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(108, 33);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = UITools.GTR("伺服模块");
            this.labelControl3.UseMnemonic = false;
            this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click);
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel4.Controls.Add(this.inoTableLayoutPanel_VerPack);
            this.panel4.Location = new System.Drawing.Point(406, 194);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(263, 88);
            this.panel4.TabIndex = 1;
            this.toolTip1.SetToolTip(this.panel4, "仅升级驱动器模块");
            this.panel4.Click += new System.EventHandler(this.panel4_Click);
            // 
            // inoTableLayoutPanel_VerPack
            // 
            this.inoTableLayoutPanel_VerPack.AutoSize = true;
            this.inoTableLayoutPanel_VerPack.ColumnCount = 1;
            this.inoTableLayoutPanel_VerPack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_VerPack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel_VerPack.Controls.Add(this.labelControl4, 0, 0);
            this.inoTableLayoutPanel_VerPack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel_VerPack.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel_VerPack.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel_VerPack.MinimumSize = new System.Drawing.Size(166, 88);
            this.inoTableLayoutPanel_VerPack.Name = "inoTableLayoutPanel_VerPack";
            this.inoTableLayoutPanel_VerPack.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel_VerPack.RowCount = 1;
            this.inoTableLayoutPanel_VerPack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_VerPack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.inoTableLayoutPanel_VerPack.Size = new System.Drawing.Size(263, 88);
            this.inoTableLayoutPanel_VerPack.TabIndex = 20;
            this.inoTableLayoutPanel_VerPack.Click += new System.EventHandler(this.inoTableLayoutPanel_VerPack_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(10, 27);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(243, 33);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = UITools.GTR("生成指定机型版本包");
            this.labelControl4.UseMnemonic = false;
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel5.ColumnCount = 6;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.Controls.Add(this.panel1, 2, 2);
            this.inoTableLayoutPanel5.Controls.Add(this.panel2, 4, 2);
            this.inoTableLayoutPanel5.Controls.Add(this.inoLabelControl3, 1, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.panel3, 2, 4);
            this.inoTableLayoutPanel5.Controls.Add(this.panel5, 0, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.inoLabelControl1, 1, 8);
            this.inoTableLayoutPanel5.Controls.Add(this.panel4, 4, 4);
            this.inoTableLayoutPanel5.Controls.Add(this.inoTableLayoutPanel1_FPGA, 2, 6);
            this.inoTableLayoutPanel5.Controls.Add(this.inoTableLayoutPanel_SafeHardware, 4, 6);
            this.inoTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 11;
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(672, 505);
            this.inoTableLayoutPanel5.TabIndex = 15;
            // 
            // inoLabelControl3
            // 
            this.inoLabelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl3.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel5.SetColumnSpan(this.inoLabelControl3, 5);
            this.inoLabelControl3.Location = new System.Drawing.Point(186, 5);
            this.inoLabelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl3.Name = "inoLabelControl3";
            this.inoLabelControl3.Size = new System.Drawing.Size(161, 27);
            this.inoLabelControl3.TabIndex = 13;
            this.inoLabelControl3.Text = UITools.GTR("选择更新范围：");
            // 
            // inoTableLayoutPanel_SafeHardware
            // 
            this.inoTableLayoutPanel_SafeHardware.AutoSize = true;
            this.inoTableLayoutPanel_SafeHardware.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.inoTableLayoutPanel_SafeHardware.ColumnCount = 1;
            this.inoTableLayoutPanel_SafeHardware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_SafeHardware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel_SafeHardware.Controls.Add(this.inoLabelControl_SafeHardware, 0, 0);
            this.inoTableLayoutPanel_SafeHardware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel_SafeHardware.Location = new System.Drawing.Point(403, 315);
            this.inoTableLayoutPanel_SafeHardware.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel_SafeHardware.MinimumSize = new System.Drawing.Size(182, 88);
            this.inoTableLayoutPanel_SafeHardware.Name = "inoTableLayoutPanel_SafeHardware";
            this.inoTableLayoutPanel_SafeHardware.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel_SafeHardware.RowCount = 1;
            this.inoTableLayoutPanel_SafeHardware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel_SafeHardware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.inoTableLayoutPanel_SafeHardware.Size = new System.Drawing.Size(269, 88);
            this.inoTableLayoutPanel_SafeHardware.TabIndex = 20;
            this.inoTableLayoutPanel_SafeHardware.Click += new System.EventHandler(this.inoTableLayoutPanel_SafeHardware_Click);
            // 
            // inoLabelControl_SafeHardware
            // 
            this.inoLabelControl_SafeHardware.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.inoLabelControl_SafeHardware.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.inoLabelControl_SafeHardware.Appearance.ForeColor = System.Drawing.Color.White;
            this.inoLabelControl_SafeHardware.Appearance.Options.UseFont = true;
            this.inoLabelControl_SafeHardware.Appearance.Options.UseForeColor = true;
            this.inoLabelControl_SafeHardware.Location = new System.Drawing.Point(53, 27);
            this.inoLabelControl_SafeHardware.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl_SafeHardware.Name = "inoLabelControl_SafeHardware";
            this.inoLabelControl_SafeHardware.Size = new System.Drawing.Size(162, 33);
            this.inoLabelControl_SafeHardware.TabIndex = 0;
            this.inoLabelControl_SafeHardware.Text = UITools.GTR("功能安全模块");
            this.inoLabelControl_SafeHardware.UseMnemonic = false;
            this.inoLabelControl_SafeHardware.Click += new System.EventHandler(this.inoLabelControl_SafeHardware_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.MinimumSize = new System.Drawing.Size(175, 499);
            this.panel5.Name = "panel5";
            this.inoTableLayoutPanel5.SetRowSpan(this.panel5, 9);
            this.panel5.Size = new System.Drawing.Size(175, 499);
            this.panel5.TabIndex = 17;
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel5.SetColumnSpan(this.inoLabelControl1, 5);
            this.inoLabelControl1.Location = new System.Drawing.Point(186, 486);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(156, 14);
            this.inoLabelControl1.TabIndex = 14;
            this.inoLabelControl1.Text = UITools.GTR("选择更新范围以便进入下一步");
            this.inoLabelControl1.UseMnemonic = false;
            // 
            // inoTableLayoutPanel1_FPGA
            // 
            this.inoTableLayoutPanel1_FPGA.AutoSize = true;
            this.inoTableLayoutPanel1_FPGA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(146)))), ((int)(((byte)(30)))));
            this.inoTableLayoutPanel1_FPGA.ColumnCount = 1;
            this.inoTableLayoutPanel1_FPGA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1_FPGA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1_FPGA.Controls.Add(this.inoLabelControl2_FPGA, 0, 0);
            this.inoTableLayoutPanel1_FPGA.Dock = System.Windows.Forms.DockStyle.Top;
            this.inoTableLayoutPanel1_FPGA.Location = new System.Drawing.Point(201, 315);
            this.inoTableLayoutPanel1_FPGA.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1_FPGA.MinimumSize = new System.Drawing.Size(166, 88);
            this.inoTableLayoutPanel1_FPGA.Name = "inoTableLayoutPanel1_FPGA";
            this.inoTableLayoutPanel1_FPGA.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel1_FPGA.RowCount = 1;
            this.inoTableLayoutPanel1_FPGA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1_FPGA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.inoTableLayoutPanel1_FPGA.Size = new System.Drawing.Size(182, 88);
            this.inoTableLayoutPanel1_FPGA.TabIndex = 21;
            this.inoTableLayoutPanel1_FPGA.Click += new System.EventHandler(this.inoTableLayoutPanel_FPGA_Click);
            // 
            // inoLabelControl2_FPGA
            // 
            this.inoLabelControl2_FPGA.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.inoLabelControl2_FPGA.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.inoLabelControl2_FPGA.Appearance.ForeColor = System.Drawing.Color.White;
            this.inoLabelControl2_FPGA.Appearance.Options.UseFont = true;
            this.inoLabelControl2_FPGA.Appearance.Options.UseForeColor = true;
            this.inoLabelControl2_FPGA.Location = new System.Drawing.Point(32, 27);
            this.inoLabelControl2_FPGA.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl2_FPGA.Name = "inoLabelControl2_FPGA";
            this.inoLabelControl2_FPGA.Size = new System.Drawing.Size(117, 33);
            this.inoLabelControl2_FPGA.TabIndex = 0;
            this.inoLabelControl2_FPGA.Text = UITools.GTR("FPGA模块");
            this.inoLabelControl2_FPGA.UseMnemonic = false;
            this.inoLabelControl2_FPGA.Click += new System.EventHandler(this.inoLabelControl_FPGA_Click);
            // 
            // RangeSelectPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel5);
            this.DoubleBuffered = true;
            this.Name = "RangeSelectPageView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(682, 515);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.inoTableLayoutPanel_Whole.ResumeLayout(false);
            this.inoTableLayoutPanel_Whole.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.inoTableLayoutPanel_Rc.ResumeLayout(false);
            this.inoTableLayoutPanel_Rc.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.inoTableLayoutPanel_Servo.ResumeLayout(false);
            this.inoTableLayoutPanel_Servo.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.inoTableLayoutPanel_VerPack.ResumeLayout(false);
            this.inoTableLayoutPanel_VerPack.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            this.inoTableLayoutPanel_SafeHardware.ResumeLayout(false);
            this.inoTableLayoutPanel_SafeHardware.PerformLayout();
            this.inoTableLayoutPanel1_FPGA.ResumeLayout(false);
            this.inoTableLayoutPanel1_FPGA.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl1;
        private System.Windows.Forms.Panel panel3;
        private InoLabelControl labelControl3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel4;
        private InoLabelControl labelControl4;
        private InoTableLayoutPanel inoTableLayoutPanel_Whole;
        private InoTableLayoutPanel inoTableLayoutPanel_VerPack;
        private InoTableLayoutPanel inoTableLayoutPanel_Servo;
        private InoTableLayoutPanel inoTableLayoutPanel_Rc;
        private InoLabelControl inoLabelControl3;
        private InoTableLayoutPanel inoTableLayoutPanel5;
        private InoLabelControl inoLabelControl1;
        private System.Windows.Forms.Panel panel5;
        private InoTableLayoutPanel inoTableLayoutPanel_SafeHardware;
        private InoLabelControl inoLabelControl_SafeHardware;
        private InoTableLayoutPanel inoTableLayoutPanel1_FPGA;
        private InoLabelControl inoLabelControl2_FPGA;
    }
}
