using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class BoundarySettingForCirclePage
    {
        private Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters.BoundarySettingForCirclePresenter _presenter;

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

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
            this.pictureEdit = new InoPictureEdit();
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.editUpBoundary = new InoTextEdit();
            this.editPickDownBoundary = new InoTextEdit();
            this.editDownBoundary = new InoTextEdit();
            this.labelControl4 = new InoLabelControl();
            this.editStopDistance = new InoTextEdit();
            this.btnGetUpBoundaryPoint = new InoSimpleButton();
            this.btnGetPickDownBoundaryPoint = new InoSimpleButton();
            this.btnGetDownBoundaryPoint = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUpBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPickDownBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDownBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStopDistance.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureEdit
            // 
            this.pictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(5, 5);
            this.pictureEdit.Margin = new System.Windows.Forms.Padding(5);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowFocused = false;
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.inoTableLayoutPanel1.SetRowSpan(this.pictureEdit, 5);
            this.pictureEdit.Size = new System.Drawing.Size(236, 231);
            this.pictureEdit.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.labelControl1.Location = new System.Drawing.Point(251, 10);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("工作上界(°)");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.labelControl2.Location = new System.Drawing.Point(251, 45);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = UITools.GTR("拾取下界(°)");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.labelControl3.Location = new System.Drawing.Point(251, 80);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(64, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = UITools.GTR("工作下界(°)");
            // 
            // editUpBoundary
            // 
            this.editUpBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.editUpBoundary.EditValue = "0.000";
            this.editUpBoundary.Location = new System.Drawing.Point(325, 7);
            this.editUpBoundary.Margin = new System.Windows.Forms.Padding(5);
            this.editUpBoundary.MinimumSize = new System.Drawing.Size(70, 20);
            this.editUpBoundary.Name = "editUpBoundary";
            this.editUpBoundary.Properties.AutoHeight = false;
            this.editUpBoundary.Properties.Mask.EditMask = "f3";
            this.editUpBoundary.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editUpBoundary.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editUpBoundary.Size = new System.Drawing.Size(81, 20);
            this.editUpBoundary.TabIndex = 4;
            this.editUpBoundary.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // editPickDownBoundary
            // 
            this.editPickDownBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.editPickDownBoundary.EditValue = "0.000";
            this.editPickDownBoundary.Location = new System.Drawing.Point(325, 42);
            this.editPickDownBoundary.Margin = new System.Windows.Forms.Padding(5);
            this.editPickDownBoundary.MinimumSize = new System.Drawing.Size(70, 20);
            this.editPickDownBoundary.Name = "editPickDownBoundary";
            this.editPickDownBoundary.Properties.AutoHeight = false;
            this.editPickDownBoundary.Properties.Mask.EditMask = "f3";
            this.editPickDownBoundary.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPickDownBoundary.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPickDownBoundary.Size = new System.Drawing.Size(81, 20);
            this.editPickDownBoundary.TabIndex = 5;
            this.editPickDownBoundary.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // editDownBoundary
            // 
            this.editDownBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.editDownBoundary.EditValue = "0.000";
            this.editDownBoundary.Location = new System.Drawing.Point(325, 77);
            this.editDownBoundary.Margin = new System.Windows.Forms.Padding(5);
            this.editDownBoundary.MinimumSize = new System.Drawing.Size(70, 20);
            this.editDownBoundary.Name = "editDownBoundary";
            this.editDownBoundary.Properties.AutoHeight = false;
            this.editDownBoundary.Properties.Mask.EditMask = "f3";
            this.editDownBoundary.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editDownBoundary.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editDownBoundary.Size = new System.Drawing.Size(81, 20);
            this.editDownBoundary.TabIndex = 6;
            this.editDownBoundary.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.labelControl4.Location = new System.Drawing.Point(251, 113);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = UITools.GTR("停止距离(°)");
            // 
            // editStopDistance
            // 
            this.editStopDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.editStopDistance.EditValue = "0.000";
            this.editStopDistance.Location = new System.Drawing.Point(325, 110);
            this.editStopDistance.Margin = new System.Windows.Forms.Padding(5);
            this.editStopDistance.MinimumSize = new System.Drawing.Size(70, 20);
            this.editStopDistance.Name = "editStopDistance";
            this.editStopDistance.Properties.AutoHeight = false;
            this.editStopDistance.Properties.Mask.EditMask = "f3";
            this.editStopDistance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editStopDistance.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editStopDistance.Size = new System.Drawing.Size(81, 20);
            this.editStopDistance.TabIndex = 8;
            this.editStopDistance.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // btnGetUpBoundaryPoint
            // 
            this.btnGetUpBoundaryPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.btnGetUpBoundaryPoint.AutoSize = true;
            this.btnGetUpBoundaryPoint.Location = new System.Drawing.Point(416, 5);
            this.btnGetUpBoundaryPoint.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetUpBoundaryPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetUpBoundaryPoint.Name = "btnGetUpBoundaryPoint";
            this.btnGetUpBoundaryPoint.Size = new System.Drawing.Size(80, 25);
            this.btnGetUpBoundaryPoint.TabIndex = 9;
            this.btnGetUpBoundaryPoint.Text = UITools.GTR("取当前点");
            this.btnGetUpBoundaryPoint.Click += new System.EventHandler(this.btnGetUpBoundaryPoint_Click);
            // 
            // btnGetPickDownBoundaryPoint
            // 
            this.btnGetPickDownBoundaryPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.btnGetPickDownBoundaryPoint.AutoSize = true;
            this.btnGetPickDownBoundaryPoint.Location = new System.Drawing.Point(416, 40);
            this.btnGetPickDownBoundaryPoint.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetPickDownBoundaryPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetPickDownBoundaryPoint.Name = "btnGetPickDownBoundaryPoint";
            this.btnGetPickDownBoundaryPoint.Size = new System.Drawing.Size(80, 25);
            this.btnGetPickDownBoundaryPoint.TabIndex = 10;
            this.btnGetPickDownBoundaryPoint.Text = UITools.GTR("取当前点");
            this.btnGetPickDownBoundaryPoint.Click += new System.EventHandler(this.btnGetPickDownBoundaryPoint_Click);
            // 
            // btnGetDownBoundaryPoint
            // 
            this.btnGetDownBoundaryPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.btnGetDownBoundaryPoint.AutoSize = true;
            this.btnGetDownBoundaryPoint.Location = new System.Drawing.Point(416, 75);
            this.btnGetDownBoundaryPoint.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetDownBoundaryPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetDownBoundaryPoint.Name = "btnGetDownBoundaryPoint";
            this.btnGetDownBoundaryPoint.Size = new System.Drawing.Size(80, 25);
            this.btnGetDownBoundaryPoint.TabIndex = 11;
            this.btnGetDownBoundaryPoint.Text = UITools.GTR("取当前点");
            this.btnGetDownBoundaryPoint.Click += new System.EventHandler(this.btnGetDownBoundaryPoint_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.editUpBoundary, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetUpBoundaryPoint, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.editPickDownBoundary, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.editStopDistance, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetDownBoundaryPoint, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetPickDownBoundaryPoint, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.editDownBoundary, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(501, 241);
            this.inoTableLayoutPanel1.TabIndex = 16;
            // 
            // BoundarySettingForCirclePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "BoundarySettingForCirclePage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(521, 261);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUpBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPickDownBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDownBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStopDistance.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoPictureEdit pictureEdit;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoTextEdit editUpBoundary;
        private InoTextEdit editPickDownBoundary;
        private InoTextEdit editDownBoundary;
        private InoLabelControl labelControl4;
        private InoTextEdit editStopDistance;
        private InoSimpleButton btnGetUpBoundaryPoint;
        private InoSimpleButton btnGetPickDownBoundaryPoint;
        private InoSimpleButton btnGetDownBoundaryPoint;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        string Braneza.DralaRaLab.UI.Presenter.IView.Name { get => this.Name; set => this.Name = value; }
    }
}
