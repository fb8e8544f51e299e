namespace Braneza.DralaRaLab.UI.View {
    partial class MaintSettingsView {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintSettingsView));
            this.labTips1 = new DevExpress.XtraEditors.LabelControl();
            this.gridInitAttr = new DevExpress.XtraGrid.GridControl();
            this.gridViewInitAttr = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnInitAttr = new DevExpress.XtraEditors.SimpleButton();
            this.labTips2 = new DevExpress.XtraEditors.LabelControl();
            this.labTips3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridInitAttr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInitAttr)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTips1
            // 
            this.labTips1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTips1.Appearance.Options.UseFont = true;
            this.labTips1.Location = new System.Drawing.Point(18, 13);
            this.labTips1.Name = "labTips1";
            this.labTips1.Size = new System.Drawing.Size(52, 14);
            this.labTips1.TabIndex = 0;
            this.labTips1.Text = UITools.GTR("组件类型");
            // 
            // gridInitAttr
            // 
            this.gridInitAttr.Location = new System.Drawing.Point(18, 13);
            this.gridInitAttr.MainView = this.gridViewInitAttr;
            this.gridInitAttr.Name = "gridInitAttr";
            this.gridInitAttr.Size = new System.Drawing.Size(660, 200);
            this.gridInitAttr.TabIndex = 1;
            this.gridInitAttr.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewInitAttr});
            this.gridInitAttr.Visible = false;
            this.gridInitAttr.EditorKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridInitAttr_EditorKeyPress);
            // 
            // gridViewInitAttr
            // 
            this.gridViewInitAttr.GridControl = this.gridInitAttr;
            this.gridViewInitAttr.Name = "gridViewInitAttr";
            this.gridViewInitAttr.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewInitAttr_ValidatingEditor);
            this.gridViewInitAttr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridViewInitAttr_KeyPress);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnConfirm);
            this.flowLayoutPanel1.Controls.Add(this.btnInitAttr);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(18, 220);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(660, 36);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(566, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(30, 3, 30, 3);
            this.btnCancel.Size = new System.Drawing.Size(91, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = UITools.GTR("取消");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.AutoSize = true;
            this.btnConfirm.Location = new System.Drawing.Point(469, 3);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Padding = new System.Windows.Forms.Padding(30, 3, 30, 3);
            this.btnConfirm.Size = new System.Drawing.Size(91, 28);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = UITools.GTR("确认");
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnInitAttr
            // 
            this.btnInitAttr.AutoSize = true;
            this.btnInitAttr.Location = new System.Drawing.Point(324, 3);
            this.btnInitAttr.Name = "btnInitAttr";
            this.btnInitAttr.Padding = new System.Windows.Forms.Padding(30, 3, 30, 3);
            this.btnInitAttr.Size = new System.Drawing.Size(139, 28);
            this.btnInitAttr.TabIndex = 2;
            this.btnInitAttr.Text = UITools.GTR("修改初始属性");
            this.btnInitAttr.Visible = false;
            this.btnInitAttr.Click += new System.EventHandler(this.btnInitAttr_Click);
            // 
            // labTips2
            // 
            this.labTips2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTips2.Appearance.Options.UseFont = true;
            this.labTips2.Location = new System.Drawing.Point(18, 54);
            this.labTips2.Name = "labTips2";
            this.labTips2.Size = new System.Drawing.Size(26, 14);
            this.labTips2.TabIndex = 3;
            this.labTips2.Text = UITools.GTR("提示");
            // 
            // labTips3
            // 
            this.labTips3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTips3.Appearance.Options.UseFont = true;
            this.labTips3.Location = new System.Drawing.Point(18, 77);
            this.labTips3.Name = "labTips3";
            this.labTips3.Size = new System.Drawing.Size(48, 14);
            this.labTips3.TabIndex = 4;
            this.labTips3.Text = UITools.GTR("提示内容");
            // 
            // MaintSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 268);
            this.Controls.Add(this.labTips3);
            this.Controls.Add(this.labTips2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.gridInitAttr);
            this.Controls.Add(this.labTips1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MaintSettingsView.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaintSettingsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UITools.GTR("维护设置");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MaintSettingsView_FormClosed);
            this.Load += new System.EventHandler(this.MaintSettingsView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridInitAttr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInitAttr)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labTips1;
        private DevExpress.XtraGrid.GridControl gridInitAttr;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInitAttr;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnInitAttr;
        private DevExpress.XtraEditors.LabelControl labTips2;
        private DevExpress.XtraEditors.LabelControl labTips3;
    }
}
