
namespace Braneza.DralaRaLab.UI.View
{
    partial class PluginManagerView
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

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvPluginData = new System.Windows.Forms.DataGridView();
            this.IsSelecte = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PluginName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsAvailable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnPluginUnInstall = new System.Windows.Forms.Button();
            this.btnPluginInstall = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPluginData)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvPluginData);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnUpdate);
            this.splitContainer1.Panel2.Controls.Add(this.btnPluginUnInstall);
            this.splitContainer1.Panel2.Controls.Add(this.btnPluginInstall);
            this.splitContainer1.Size = new System.Drawing.Size(547, 375);
            this.splitContainer1.SplitterDistance = 349;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgvPluginData
            // 
            this.dgvPluginData.AllowUserToDeleteRows = false;
            this.dgvPluginData.BackgroundColor = System.Drawing.Color.White;
            this.dgvPluginData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPluginData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPluginData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsSelecte,
            this.PluginName,
            this.Version,
            this.Description,
            this.IsAvailable});
            this.dgvPluginData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPluginData.Location = new System.Drawing.Point(0, 0);
            this.dgvPluginData.MultiSelect = false;
            this.dgvPluginData.Name = "dgvPluginData";
            this.dgvPluginData.RowTemplate.Height = 23;
            this.dgvPluginData.Size = new System.Drawing.Size(547, 349);
            this.dgvPluginData.TabIndex = 0;
            this.dgvPluginData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPluginData_CellContentClick);
            this.dgvPluginData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPluginData_CellDoubleClick);
            this.dgvPluginData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvPluginData_RowPostPaint);
            // 
            // IsSelecte
            // 
            this.IsSelecte.DataPropertyName = "IsSelecte";
            this.IsSelecte.HeaderText = UITools.GTR("选择");
            this.IsSelecte.Name = "IsSelecte";
            this.IsSelecte.ReadOnly = true;
            // 
            // PluginName
            // 
            this.PluginName.DataPropertyName = "Name";
            this.PluginName.HeaderText = UITools.GTR("名称");
            this.PluginName.Name = "PluginName";
            this.PluginName.ReadOnly = true;
            // 
            // Version
            // 
            this.Version.DataPropertyName = "Version";
            this.Version.HeaderText = UITools.GTR("版本");
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = UITools.GTR("说明");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Width = 200;
            // 
            // IsAvailable
            // 
            this.IsAvailable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IsAvailable.DataPropertyName = "IsAvailable";
            this.IsAvailable.HeaderText = UITools.GTR("状态");
            this.IsAvailable.Name = "IsAvailable";
            this.IsAvailable.ReadOnly = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(123, 2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(85, 23);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = UITools.GTR("升级");
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnPluginUnInstall
            // 
            this.btnPluginUnInstall.Location = new System.Drawing.Point(230, 2);
            this.btnPluginUnInstall.Name = "btnPluginUnInstall";
            this.btnPluginUnInstall.Size = new System.Drawing.Size(85, 23);
            this.btnPluginUnInstall.TabIndex = 1;
            this.btnPluginUnInstall.Text = UITools.GTR("卸载");
            this.btnPluginUnInstall.UseVisualStyleBackColor = true;
            this.btnPluginUnInstall.Click += new System.EventHandler(this.btnPluginUnInstall_Click);
            // 
            // btnPluginInstall
            // 
            this.btnPluginInstall.Location = new System.Drawing.Point(16, 2);
            this.btnPluginInstall.Name = "btnPluginInstall";
            this.btnPluginInstall.Size = new System.Drawing.Size(85, 23);
            this.btnPluginInstall.TabIndex = 0;
            this.btnPluginInstall.Text = UITools.GTR("安装");
            this.btnPluginInstall.UseVisualStyleBackColor = true;
            this.btnPluginInstall.Click += new System.EventHandler(this.btnPluginInstall_Click);
            // 
            // PluginManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PluginManagerView";
            this.Size = new System.Drawing.Size(547, 375);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPluginData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnPluginUnInstall;
        private System.Windows.Forms.Button btnPluginInstall;
        private System.Windows.Forms.DataGridView dgvPluginData;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsSelecte;
        private System.Windows.Forms.DataGridViewTextBoxColumn PluginName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsAvailable;
    }
}
