using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    public class RobotModelView : XtraUserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PictureEdit pictureEdit;

        public RobotModelView()
        {
            InitializeComponent();
        }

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
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.labelRobotName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEdit
            // 
            this.pictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit.Location = new System.Drawing.Point(0, 36);
            this.pictureEdit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.ReadOnly = true;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.ShowMenu = false;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit.Size = new System.Drawing.Size(210, 287);
            this.pictureEdit.TabIndex = 0;
            // 
            // labelRobotName
            // 
            this.labelRobotName.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRobotName.Appearance.Options.UseFont = true;
            this.labelRobotName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelRobotName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelRobotName.Location = new System.Drawing.Point(0, 0);
            this.labelRobotName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.labelRobotName.Name = "labelRobotName";
            this.labelRobotName.Size = new System.Drawing.Size(210, 34);
            this.labelRobotName.TabIndex = 1;
            this.labelRobotName.Text = UITools.GTR("   \r\n ");
            // 
            // RobotModelView
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelRobotName);
            this.Controls.Add(this.pictureEdit);
            this.Name = "RobotModelView";
            this.Size = new System.Drawing.Size(210, 323);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public LabelControl labelRobotName;
    }
}
