using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ZeroPointCalibrateSubViewPre
    {
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.RadioButton radioStandardMode;
        private System.Windows.Forms.RadioButton radioHighPrecisionMode;
        private DevExpress.XtraEditors.LabelControl labelTool;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxTool;
        private DevExpress.XtraEditors.CheckEdit checkLoadRecord;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        /// <summary> 
        /// 必需的构造函数变量。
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
        /// 设计器支持所需的方法 - 不要与代码编辑器修改此
        /// 方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.radioStandardMode = new System.Windows.Forms.RadioButton();
            this.radioHighPrecisionMode = new System.Windows.Forms.RadioButton();
            this.labelTool = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxTool = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkLoadRecord = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLoadRecord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(352, 3);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(254, 394);
            this.pictureEdit1.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.CaptionImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.软件说明文档;
            this.groupControl2.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupControl2.Location = new System.Drawing.Point(3, 203);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(343, 194);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = DralaRaLab.UI.View.UITools.GTR("使用说明");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 1;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 2);
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(21, 55);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(306, 128);
            this.inoTableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.MaximumSize = new System.Drawing.Size(300, 100);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 36);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = DralaRaLab.UI.View.UITools.GTR("1.高精度模式需要获取工具号i的补偿值再进行校准（首次校准需要开启负载记录）");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(3, 65);
            this.labelControl2.MaximumSize = new System.Drawing.Size(300, 150);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(300, 60);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = DralaRaLab.UI.View.UITools.GTR("2.开启负载记录需保证空载下零点未丢失，否则请拆下负载后进行标准模式校准");
            // 
            // radioStandardMode
            // 
            this.radioStandardMode.AutoSize = true;
            this.radioStandardMode.Location = new System.Drawing.Point(3, 3);
            this.radioStandardMode.MinimumSize = new System.Drawing.Size(0, 30);
            this.radioStandardMode.Name = "radioStandardMode";
            this.radioStandardMode.Size = new System.Drawing.Size(89, 30);
            this.radioStandardMode.TabIndex = 1;
            this.radioStandardMode.TabStop = true;
            this.radioStandardMode.Text = DralaRaLab.UI.View.UITools.GTR("标准模式");
            this.radioStandardMode.UseVisualStyleBackColor = true;
            this.radioStandardMode.Click += new System.EventHandler(this.radioStandardMode_Click);
            // 
            // radioHighPrecisionMode
            // 
            this.radioHighPrecisionMode.AutoSize = true;
            this.radioHighPrecisionMode.Location = new System.Drawing.Point(3, 39);
            this.radioHighPrecisionMode.MinimumSize = new System.Drawing.Size(0, 30);
            this.radioHighPrecisionMode.Name = "radioHighPrecisionMode";
            this.radioHighPrecisionMode.Size = new System.Drawing.Size(104, 30);
            this.radioHighPrecisionMode.TabIndex = 2;
            this.radioHighPrecisionMode.TabStop = true;
            this.radioHighPrecisionMode.Text = DralaRaLab.UI.View.UITools.GTR("高精度模式");
            this.radioHighPrecisionMode.UseVisualStyleBackColor = true;
            this.radioHighPrecisionMode.Click += new System.EventHandler(this.radioHighPrecisionMode_Click);
            // 
            // labelTool
            // 
            this.labelTool.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTool.Appearance.Options.UseFont = true;
            this.labelTool.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelTool.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelTool.Location = new System.Drawing.Point(47, 85);
            this.labelTool.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelTool.Name = "labelTool";
            this.labelTool.Size = new System.Drawing.Size(60, 24);
            this.labelTool.TabIndex = 3;
            this.labelTool.Text = DralaRaLab.UI.View.UITools.GTR("工具号：");
            // 
            // comboBoxTool
            // 
            this.comboBoxTool.Location = new System.Drawing.Point(113, 85);
            this.comboBoxTool.Name = "comboBoxTool";
            this.comboBoxTool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxTool.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxTool.Size = new System.Drawing.Size(70, 24);
            this.comboBoxTool.TabIndex = 4;
            this.comboBoxTool.SelectedIndexChanged += new System.EventHandler(this.comboBoxTool_SelectedIndexChanged);
            // 
            // checkLoadRecord
            // 
            this.checkLoadRecord.AutoSizeInLayoutControl = true;
            this.checkLoadRecord.Location = new System.Drawing.Point(189, 85);
            this.checkLoadRecord.Name = "checkLoadRecord";
            this.checkLoadRecord.Properties.Caption = DralaRaLab.UI.View.UITools.GTR("负载记录");
            this.checkLoadRecord.Size = new System.Drawing.Size(94, 24);
            this.checkLoadRecord.TabIndex = 5;
            this.checkLoadRecord.CheckStateChanged += new System.EventHandler(this.checkLoadRecord_CheckStateChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.CaptionImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.AxisControlBig;
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(343, 194);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = DralaRaLab.UI.View.UITools.GTR("校准模式");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.checkLoadRecord, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTool, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelTool, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.radioHighPrecisionMode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioStandardMode, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 56);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(286, 112);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // ZeroPointCalibrateSubViewPre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.pictureEdit1);
            this.Name = "ZeroPointCalibrateSubViewPre";
            this.Size = new System.Drawing.Size(609, 400);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLoadRecord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
