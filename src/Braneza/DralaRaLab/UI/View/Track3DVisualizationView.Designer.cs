using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class Track3DVisualizationView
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
            this.elementHost3D = new System.Windows.Forms.Integration.ElementHost();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelMaxInterval = new DevExpress.XtraEditors.LabelControl();
            this.textEndTime = new DevExpress.XtraEditors.TextEdit();
            this.labelPoint = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textNum = new DevExpress.XtraEditors.TextEdit();
            this.textStartTime = new DevExpress.XtraEditors.TextEdit();
            this.labelTime = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxStyle = new InoComboBoxEdit();
            this.simpleButton_Reset = new DevExpress.XtraEditors.SimpleButton();
            this.labelSample = new DevExpress.XtraEditors.LabelControl();
            this.gridControlTrack = new DevExpress.XtraGrid.GridControl();
            this.gridViewTrack = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton_Search = new DevExpress.XtraEditors.SimpleButton();
            this.textPara = new DevExpress.XtraEditors.TextEdit();
            this.textGroup = new DevExpress.XtraEditors.TextEdit();
            this.labelPara = new DevExpress.XtraEditors.LabelControl();
            this.labelGroup = new DevExpress.XtraEditors.LabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPara.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGroup.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // elementHost3D
            // 
            this.elementHost3D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost3D.Location = new System.Drawing.Point(339, 3);
            this.elementHost3D.MinimumSize = new System.Drawing.Size(500, 500);
            this.elementHost3D.Name = "elementHost3D";
            this.inoTableLayoutPanel1.SetRowSpan(this.elementHost3D, 2);
            this.elementHost3D.Size = new System.Drawing.Size(988, 803);
            this.elementHost3D.TabIndex = 10;
            this.elementHost3D.Text = UITools.GTR("elementHost3D");
            this.elementHost3D.Child = null;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelMaxInterval, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.textEndTime, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelPoint, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textNum, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textStartTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelTime, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxStyle, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton_Reset, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSample, 4, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(339, 812);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(988, 74);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelMaxInterval
            // 
            this.labelMaxInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMaxInterval.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelMaxInterval.Appearance.Options.UseForeColor = true;
            this.labelMaxInterval.Location = new System.Drawing.Point(262, 49);
            this.labelMaxInterval.Name = "labelMaxInterval";
            this.labelMaxInterval.Size = new System.Drawing.Size(70, 14);
            this.labelMaxInterval.TabIndex = 5;
            this.labelMaxInterval.Text = UITools.GTR("labelControl2");
            // 
            // textEndTime
            // 
            this.textEndTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEndTime.Location = new System.Drawing.Point(191, 46);
            this.textEndTime.Name = "textEndTime";
            this.textEndTime.Size = new System.Drawing.Size(65, 20);
            this.textEndTime.TabIndex = 2;
            // 
            // labelPoint
            // 
            this.labelPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPoint.Location = new System.Drawing.Point(3, 12);
            this.labelPoint.Name = "labelPoint";
            this.labelPoint.Size = new System.Drawing.Size(96, 14);
            this.labelPoint.TabIndex = 11;
            this.labelPoint.Text = UITools.GTR("当前显示最大点数");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(176, 49);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(9, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("~");
            // 
            // textNum
            // 
            this.textNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textNum.Location = new System.Drawing.Point(105, 9);
            this.textNum.Name = "textNum";
            this.textNum.Size = new System.Drawing.Size(65, 20);
            this.textNum.TabIndex = 9;
            // 
            // textStartTime
            // 
            this.textStartTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textStartTime.Location = new System.Drawing.Point(105, 46);
            this.textStartTime.Name = "textStartTime";
            this.textStartTime.Size = new System.Drawing.Size(65, 20);
            this.textStartTime.TabIndex = 0;
            // 
            // labelTime
            // 
            this.labelTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTime.Location = new System.Drawing.Point(3, 49);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(60, 14);
            this.labelTime.TabIndex = 12;
            this.labelTime.Text = UITools.GTR("显示时间段");
            // 
            // comboBoxStyle
            // 
            this.comboBoxStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxStyle.Location = new System.Drawing.Point(862, 5);
            this.comboBoxStyle.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxStyle.Name = "comboBoxStyle";
            this.comboBoxStyle.Properties.AutoHeight = false;
            this.comboBoxStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxStyle.Size = new System.Drawing.Size(121, 28);
            this.comboBoxStyle.TabIndex = 2;
            // 
            // simpleButton_Reset
            // 
            this.simpleButton_Reset.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Reset.AutoSize = true;
            this.simpleButton_Reset.AutoWidthInLayoutControl = true;
            this.simpleButton_Reset.Location = new System.Drawing.Point(905, 41);
            this.simpleButton_Reset.MinimumSize = new System.Drawing.Size(80, 30);
            this.simpleButton_Reset.Name = "simpleButton_Reset";
            this.simpleButton_Reset.Size = new System.Drawing.Size(80, 30);
            this.simpleButton_Reset.TabIndex = 0;
            this.simpleButton_Reset.Text = UITools.GTR("曲线还原");
            // 
            // labelSample
            // 
            this.labelSample.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelSample.Appearance.Options.UseForeColor = true;
            this.labelSample.Location = new System.Drawing.Point(262, 3);
            this.labelSample.Name = "labelSample";
            this.labelSample.Size = new System.Drawing.Size(0, 14);
            this.labelSample.TabIndex = 13;
            // 
            // gridControlTrack
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlTrack, 5);
            this.gridControlTrack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTrack.Location = new System.Drawing.Point(3, 39);
            this.gridControlTrack.MainView = this.gridViewTrack;
            this.gridControlTrack.Name = "gridControlTrack";
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControlTrack, 2);
            this.gridControlTrack.Size = new System.Drawing.Size(330, 847);
            this.gridControlTrack.TabIndex = 7;
            this.gridControlTrack.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTrack});
            // 
            // gridViewTrack
            // 
            this.gridViewTrack.GridControl = this.gridControlTrack;
            this.gridViewTrack.Name = "gridViewTrack";
            // 
            // simpleButton_Search
            // 
            this.simpleButton_Search.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simpleButton_Search.AutoSize = true;
            this.simpleButton_Search.AutoWidthInLayoutControl = true;
            this.simpleButton_Search.Location = new System.Drawing.Point(253, 3);
            this.simpleButton_Search.MinimumSize = new System.Drawing.Size(80, 30);
            this.simpleButton_Search.Name = "simpleButton_Search";
            this.simpleButton_Search.Size = new System.Drawing.Size(80, 30);
            this.simpleButton_Search.TabIndex = 4;
            this.simpleButton_Search.Text = UITools.GTR("查询");
            // 
            // textPara
            // 
            this.textPara.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textPara.Location = new System.Drawing.Point(161, 8);
            this.textPara.Name = "textPara";
            this.textPara.Size = new System.Drawing.Size(86, 20);
            this.textPara.TabIndex = 3;
            // 
            // textGroup
            // 
            this.textGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textGroup.Location = new System.Drawing.Point(33, 8);
            this.textGroup.Name = "textGroup";
            this.textGroup.Size = new System.Drawing.Size(80, 20);
            this.textGroup.TabIndex = 2;
            // 
            // labelPara
            // 
            this.labelPara.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPara.Location = new System.Drawing.Point(119, 11);
            this.labelPara.Name = "labelPara";
            this.labelPara.Size = new System.Drawing.Size(36, 14);
            this.labelPara.TabIndex = 1;
            this.labelPara.Text = UITools.GTR("参数名");
            // 
            // labelGroup
            // 
            this.labelGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGroup.Location = new System.Drawing.Point(3, 11);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(24, 14);
            this.labelGroup.TabIndex = 0;
            this.labelGroup.Text = UITools.GTR("组名");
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
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.Controls.Add(this.elementHost3D, 5, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlTrack, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.simpleButton_Search, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelGroup, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.textPara, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.textGroup, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelPara, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.tableLayoutPanel1, 5, 2);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(1330, 889);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // Track3DVisualizationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "Track3DVisualizationView";
            this.Size = new System.Drawing.Size(1330, 889);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPara.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGroup.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlTrack;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTrack;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Search;
        private DevExpress.XtraEditors.TextEdit textPara;
        private DevExpress.XtraEditors.TextEdit textGroup;
        private DevExpress.XtraEditors.LabelControl labelPara;
        private DevExpress.XtraEditors.LabelControl labelGroup;
        private DevExpress.XtraEditors.TextEdit textEndTime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textStartTime;
        private DevExpress.XtraEditors.LabelControl labelMaxInterval;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Reset;
        private DevExpress.XtraEditors.TextEdit textNum;
        private DevExpress.XtraEditors.LabelControl labelPoint;
        private InoComboBoxEdit comboBoxStyle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelTime;
        private System.Windows.Forms.Integration.ElementHost elementHost3D;
        private DevExpress.XtraEditors.LabelControl labelSample;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
