using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class CPUConfigurationForm : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing)
		{
			if( disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing);
		}

		#region CPU模块信息编辑应用-WINDOWS 窗体设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPUConfigurationForm));
            this.CAN_GROUP = new System.Windows.Forms.GroupBox();
            this.DEVICENET_MASTER_CHECK = new System.Windows.Forms.CheckBox();
            this.CANOPEN_MASTER_CHECK = new System.Windows.Forms.CheckBox();
            this.ECAT_GROUP = new System.Windows.Forms.GroupBox();
            this.ECAT_MASTER_CHECK = new System.Windows.Forms.CheckBox();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.EIP_GROUP = new System.Windows.Forms.GroupBox();
            this.EIP_MASTER_CHECK = new System.Windows.Forms.CheckBox();
            this.CAN_GROUP.SuspendLayout();
            this.ECAT_GROUP.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.EIP_GROUP.SuspendLayout();
            this.SuspendLayout();
            // 
            // CAN_GROUP
            // 
            this.CAN_GROUP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CAN_GROUP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CAN_GROUP.BackgroundImage")));
            this.CAN_GROUP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CAN_GROUP.Controls.Add(this.DEVICENET_MASTER_CHECK);
            this.CAN_GROUP.Controls.Add(this.CANOPEN_MASTER_CHECK);
            this.CAN_GROUP.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CAN_GROUP.Location = new System.Drawing.Point(3, 3);
            this.CAN_GROUP.Name = "CAN_GROUP";
            this.CAN_GROUP.Size = new System.Drawing.Size(317, 97);
            this.CAN_GROUP.TabIndex = 0;
            this.CAN_GROUP.TabStop = false;
            this.CAN_GROUP.Text = UITools.GTR("  CAN");
            // 
            // DEVICENET_MASTER_CHECK
            // 
            this.DEVICENET_MASTER_CHECK.AutoSize = true;
            this.DEVICENET_MASTER_CHECK.Font = new System.Drawing.Font("SimSun-ExtB", 10.5F);
            this.DEVICENET_MASTER_CHECK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DEVICENET_MASTER_CHECK.Location = new System.Drawing.Point(59, 59);
            this.DEVICENET_MASTER_CHECK.Name = "DEVICENET_MASTER_CHECK";
            this.DEVICENET_MASTER_CHECK.Size = new System.Drawing.Size(124, 18);
            this.DEVICENET_MASTER_CHECK.TabIndex = 4;
            this.DEVICENET_MASTER_CHECK.Text = UITools.GTR("DeviceNet 主站");
            this.DEVICENET_MASTER_CHECK.UseVisualStyleBackColor = true;
            this.DEVICENET_MASTER_CHECK.CheckedChanged += new System.EventHandler(this.DEVICENET_MASTER_CHECK_CheckedChanged);
            this.DEVICENET_MASTER_CHECK.Click += new System.EventHandler(this.DEVICENET_MASTER_CHECK_Click);
            // 
            // CANOPEN_MASTER_CHECK
            // 
            this.CANOPEN_MASTER_CHECK.AutoSize = true;
            this.CANOPEN_MASTER_CHECK.Font = new System.Drawing.Font("SimSun-ExtB", 10.5F);
            this.CANOPEN_MASTER_CHECK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CANOPEN_MASTER_CHECK.Location = new System.Drawing.Point(59, 26);
            this.CANOPEN_MASTER_CHECK.Name = "CANOPEN_MASTER_CHECK";
            this.CANOPEN_MASTER_CHECK.Size = new System.Drawing.Size(110, 18);
            this.CANOPEN_MASTER_CHECK.TabIndex = 3;
            this.CANOPEN_MASTER_CHECK.Text = UITools.GTR("CANopen 主站");
            this.CANOPEN_MASTER_CHECK.UseVisualStyleBackColor = true;
            this.CANOPEN_MASTER_CHECK.CheckedChanged += new System.EventHandler(this.CANOPEN_MASTER_CHECK_CheckedChanged);
            this.CANOPEN_MASTER_CHECK.Click += new System.EventHandler(this.CANOPEN_MASTER_CHECK_Click);
            // 
            // ECAT_GROUP
            // 
            this.ECAT_GROUP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ECAT_GROUP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ECAT_GROUP.BackgroundImage")));
            this.ECAT_GROUP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ECAT_GROUP.Controls.Add(this.ECAT_MASTER_CHECK);
            this.ECAT_GROUP.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ECAT_GROUP.Location = new System.Drawing.Point(3, 106);
            this.ECAT_GROUP.Name = "ECAT_GROUP";
            this.ECAT_GROUP.Size = new System.Drawing.Size(317, 67);
            this.ECAT_GROUP.TabIndex = 1;
            this.ECAT_GROUP.TabStop = false;
            this.ECAT_GROUP.Text = UITools.GTR("  EtherCAT");
            // 
            // ECAT_MASTER_CHECK
            // 
            this.ECAT_MASTER_CHECK.AutoSize = true;
            this.ECAT_MASTER_CHECK.Font = new System.Drawing.Font("SimSun-ExtB", 10.5F);
            this.ECAT_MASTER_CHECK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ECAT_MASTER_CHECK.Location = new System.Drawing.Point(59, 26);
            this.ECAT_MASTER_CHECK.Name = "ECAT_MASTER_CHECK";
            this.ECAT_MASTER_CHECK.Size = new System.Drawing.Size(117, 18);
            this.ECAT_MASTER_CHECK.TabIndex = 5;
            this.ECAT_MASTER_CHECK.Text = UITools.GTR("EtherCAT 主站");
            this.ECAT_MASTER_CHECK.UseVisualStyleBackColor = true;
            this.ECAT_MASTER_CHECK.CheckedChanged += new System.EventHandler(this.ECAT_MASTER_CHECK_CheckedChanged);
            this.ECAT_MASTER_CHECK.Click += new System.EventHandler(this.ECAT_MASTER_CHECK_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.EIP_GROUP, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.CAN_GROUP, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.ECAT_GROUP, 0, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(323, 249);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // EIP_GROUP
            // 
            this.EIP_GROUP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.EIP_GROUP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EIP_GROUP.BackgroundImage")));
            this.EIP_GROUP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.EIP_GROUP.Controls.Add(this.EIP_MASTER_CHECK);
            this.EIP_GROUP.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EIP_GROUP.Location = new System.Drawing.Point(3, 179);
            this.EIP_GROUP.Name = "EIP_GROUP";
            this.EIP_GROUP.Size = new System.Drawing.Size(317, 67);
            this.EIP_GROUP.TabIndex = 2;
            this.EIP_GROUP.TabStop = false;
            this.EIP_GROUP.Text = UITools.GTR("  EthernetIP");
            // 
            // EIP_MASTER_CHECK
            // 
            this.EIP_MASTER_CHECK.AutoSize = true;
            this.EIP_MASTER_CHECK.Font = new System.Drawing.Font("SimSun-ExtB", 10.5F);
            this.EIP_MASTER_CHECK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.EIP_MASTER_CHECK.Location = new System.Drawing.Point(59, 26);
            this.EIP_MASTER_CHECK.Name = "EIP_MASTER_CHECK";
            this.EIP_MASTER_CHECK.Size = new System.Drawing.Size(131, 18);
            this.EIP_MASTER_CHECK.TabIndex = 5;
            this.EIP_MASTER_CHECK.Text = UITools.GTR("EtherNet/IP 主站");
            this.EIP_MASTER_CHECK.UseVisualStyleBackColor = true;
            this.EIP_MASTER_CHECK.Click += new System.EventHandler(this.EIP_MASTER_CHECK_Click);
            // 
            // CPUConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "CPUConfigurationForm";
            this.Size = new System.Drawing.Size(323, 249);
            this.CAN_GROUP.ResumeLayout(false);
            this.CAN_GROUP.PerformLayout();
            this.ECAT_GROUP.ResumeLayout(false);
            this.ECAT_GROUP.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.EIP_GROUP.ResumeLayout(false);
            this.EIP_GROUP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		
		public System.Windows.Forms.CheckBox CANOPEN_MASTER_CHECK;
		public System.Windows.Forms.CheckBox DEVICENET_MASTER_CHECK;
		public System.Windows.Forms.CheckBox ECAT_MASTER_CHECK;
		private System.Windows.Forms.GroupBox CAN_GROUP;
		private System.Windows.Forms.GroupBox ECAT_GROUP;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        public System.Windows.Forms.CheckBox EIP_MASTER_CHECK;
        private System.Windows.Forms.GroupBox EIP_GROUP;
    }
}
