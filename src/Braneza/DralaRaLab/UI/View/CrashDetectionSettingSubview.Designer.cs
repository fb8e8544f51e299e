using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class CrashDetectionSettingSubview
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
            this.teachGridControl = new RenroRix();
            this.teachGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabControl1 = new InoXtraTabControl();
            this.teachTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labTrigActTeach = new InoLabelControl();
            this.cbeTrigActTeach = new InoComboBoxEdit();
            this.labelReBackDist = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.editRebackDist = new InoTextEdit();
            this.labelControl3 = new InoLabelControl();
            this.reappearTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.reappearGridControl = new RenroRix();
            this.reappearGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labTrigActRepeat = new InoLabelControl();
            this.cbeTrigActRepeat = new InoComboBoxEdit();
            this.checkEditExSignal = new InoCheckEdit();
            this.labelDetecLevel = new DevExpress.XtraEditors.LabelControl();
            this.editRebackDist1 = new InoTextEdit();
            this.labelControl2 = new InoLabelControl();
            this.staticDetecTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.staticDetecComb = new InoComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teachGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teachGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.teachTabPage.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigActTeach.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRebackDist.Properties)).BeginInit();
            this.reappearTabPage.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reappearGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reappearGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigActRepeat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSignal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRebackDist1.Properties)).BeginInit();
            this.staticDetecTabPage.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticDetecComb.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teachGridControl
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.teachGridControl, 3);
            this.teachGridControl.Location = new System.Drawing.Point(5, 5);
            this.teachGridControl.MainView = this.teachGridView;
            this.teachGridControl.Margin = new System.Windows.Forms.Padding(5);
            this.teachGridControl.Name = "teachGridControl";
            this.teachGridControl.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.teachGridControl.Size = new System.Drawing.Size(307, 165);
            this.teachGridControl.TabIndex = 0;
            this.teachGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.teachGridView});
            // 
            // teachGridView
            // 
            this.teachGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.teachGridView.GridControl = this.teachGridControl;
            this.teachGridView.Name = "teachGridView";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.teachTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(550, 350);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.teachTabPage,
            this.reappearTabPage,
            this.staticDetecTabPage});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // teachTabPage
            // 
            this.teachTabPage.Controls.Add(this.inoTableLayoutPanel1);
            this.teachTabPage.Name = "teachTabPage";
            this.teachTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.teachTabPage.Size = new System.Drawing.Size(548, 324);
            this.teachTabPage.Text = UITools.GTR("手动模式");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.teachGridControl, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labTrigActTeach, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.cbeTrigActTeach, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelReBackDist, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.editRebackDist, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 2, 2);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(538, 314);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // labTrigActTeach
            // 
            this.labTrigActTeach.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labTrigActTeach.Location = new System.Drawing.Point(5, 183);
            this.labTrigActTeach.Margin = new System.Windows.Forms.Padding(5);
            this.labTrigActTeach.Name = "labTrigActTeach";
            this.labTrigActTeach.Size = new System.Drawing.Size(48, 14);
            this.labTrigActTeach.TabIndex = 2;
            this.labTrigActTeach.Text = UITools.GTR("触发动作");
            // 
            // cbeTrigActTeach
            // 
            this.cbeTrigActTeach.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbeTrigActTeach.Location = new System.Drawing.Point(63, 180);
            this.cbeTrigActTeach.Margin = new System.Windows.Forms.Padding(5);
            this.cbeTrigActTeach.Name = "cbeTrigActTeach";
            this.cbeTrigActTeach.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTrigActTeach.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeTrigActTeach.Size = new System.Drawing.Size(100, 20);
            this.cbeTrigActTeach.TabIndex = 1;
            this.cbeTrigActTeach.SelectedIndexChanged += new System.EventHandler(this.cbeTrigActTeach_SelectedIndexChanged);
            // 
            // labelReBackDist
            // 
            this.labelReBackDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelReBackDist.Location = new System.Drawing.Point(5, 213);
            this.labelReBackDist.Margin = new System.Windows.Forms.Padding(5);
            this.labelReBackDist.Name = "labelReBackDist";
            this.labelReBackDist.Size = new System.Drawing.Size(48, 14);
            this.labelReBackDist.TabIndex = 5;
            this.labelReBackDist.Text = UITools.GTR("回退距离");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 243);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = UITools.GTR("回退距离");
            // 
            // editRebackDist
            // 
            this.editRebackDist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editRebackDist.EditValue = "5";
            this.editRebackDist.Location = new System.Drawing.Point(63, 210);
            this.editRebackDist.Margin = new System.Windows.Forms.Padding(5);
            this.editRebackDist.MinimumSize = new System.Drawing.Size(70, 20);
            this.editRebackDist.Name = "editRebackDist";
            this.editRebackDist.Properties.BeepOnError = true;
            this.editRebackDist.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editRebackDist.Properties.MaskSettings.Set("mask", "[5-9]|[1-9]\\d|100");
            this.editRebackDist.Properties.UseMaskAsDisplayFormat = true;
            this.editRebackDist.Size = new System.Drawing.Size(100, 20);
            this.editRebackDist.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(173, 213);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(20, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = UITools.GTR("mm");
            // 
            // reappearTabPage
            // 
            this.reappearTabPage.Controls.Add(this.inoTableLayoutPanel2);
            this.reappearTabPage.Name = "reappearTabPage";
            this.reappearTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.reappearTabPage.Size = new System.Drawing.Size(548, 324);
            this.reappearTabPage.Text = UITools.GTR("自动模式");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 4;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.reappearGridControl, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labTrigActRepeat, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.cbeTrigActRepeat, 1, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.checkEditExSignal, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.editRebackDist1, 1, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl2, 2, 3);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 5;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(538, 314);
            this.inoTableLayoutPanel2.TabIndex = 4;
            // 
            // reappearGridControl
            // 
            this.inoTableLayoutPanel2.SetColumnSpan(this.reappearGridControl, 3);
            this.reappearGridControl.Location = new System.Drawing.Point(5, 5);
            this.reappearGridControl.MainView = this.reappearGridView;
            this.reappearGridControl.Margin = new System.Windows.Forms.Padding(5);
            this.reappearGridControl.Name = "reappearGridControl";
            this.reappearGridControl.OffsetRowHeightBeacuseOfUIDelegate = 0;
            this.reappearGridControl.Size = new System.Drawing.Size(307, 165);
            this.reappearGridControl.TabIndex = 1;
            this.reappearGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.reappearGridView});
            // 
            // reappearGridView
            // 
            this.reappearGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.reappearGridView.GridControl = this.reappearGridControl;
            this.reappearGridView.Name = "reappearGridView";
            // 
            // labTrigActRepeat
            // 
            this.labTrigActRepeat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labTrigActRepeat.Location = new System.Drawing.Point(5, 213);
            this.labTrigActRepeat.Margin = new System.Windows.Forms.Padding(5);
            this.labTrigActRepeat.Name = "labTrigActRepeat";
            this.labTrigActRepeat.Size = new System.Drawing.Size(48, 14);
            this.labTrigActRepeat.TabIndex = 2;
            this.labTrigActRepeat.Text = UITools.GTR("触发动作");
            // 
            // cbeTrigActRepeat
            // 
            this.cbeTrigActRepeat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbeTrigActRepeat.Location = new System.Drawing.Point(63, 210);
            this.cbeTrigActRepeat.Margin = new System.Windows.Forms.Padding(5);
            this.cbeTrigActRepeat.Name = "cbeTrigActRepeat";
            this.cbeTrigActRepeat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTrigActRepeat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeTrigActRepeat.Size = new System.Drawing.Size(100, 20);
            this.cbeTrigActRepeat.TabIndex = 3;
            this.cbeTrigActRepeat.SelectedIndexChanged += new System.EventHandler(this.cbeTrigActRepeat_SelectedIndexChanged);
            // 
            // checkEditExSignal
            // 
            this.checkEditExSignal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.checkEditExSignal, 2);
            this.checkEditExSignal.Location = new System.Drawing.Point(5, 180);
            this.checkEditExSignal.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditExSignal.Name = "checkEditExSignal";
            this.checkEditExSignal.Properties.AutoWidth = true;
            this.checkEditExSignal.Properties.Caption = UITools.GTR("I/O触发碰撞检测");
            this.checkEditExSignal.Size = new System.Drawing.Size(108, 20);
            this.checkEditExSignal.TabIndex = 8;
            // 
            // labelDetecLevel
            // 
            this.labelDetecLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDetecLevel.Location = new System.Drawing.Point(5, 5);
            this.labelDetecLevel.Margin = new System.Windows.Forms.Padding(5);
            this.labelDetecLevel.Name = "labelDetecLevel";
            this.labelDetecLevel.Size = new System.Drawing.Size(80, 21);
            this.labelDetecLevel.TabIndex = 2;
            this.labelDetecLevel.Text = UITools.GTR("碰撞等级");
            // 
            // editRebackDist1
            // 
            this.editRebackDist1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editRebackDist1.EditValue = "5";
            this.editRebackDist1.Location = new System.Drawing.Point(63, 240);
            this.editRebackDist1.Margin = new System.Windows.Forms.Padding(5);
            this.editRebackDist1.MinimumSize = new System.Drawing.Size(70, 20);
            this.editRebackDist1.Name = "editRebackDist1";
            this.editRebackDist1.Properties.BeepOnError = true;
            this.editRebackDist1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editRebackDist1.Properties.MaskSettings.Set("mask", "[5-9]|[1-9]\\d|100");
            this.editRebackDist1.Properties.UseMaskAsDisplayFormat = true;
            this.editRebackDist1.Size = new System.Drawing.Size(100, 20);
            this.editRebackDist1.TabIndex = 10;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(173, 243);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(20, 14);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = UITools.GTR("mm");
            // 
            // staticDetecTabPage
            // 
            this.staticDetecTabPage.Controls.Add(this.inoTableLayoutPanel3);
            this.staticDetecTabPage.Name = "staticDetecTabPage";
            this.staticDetecTabPage.Size = new System.Drawing.Size(548, 324);
            this.staticDetecTabPage.Text = UITools.GTR("静态碰检");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 2;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.1801F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.8199F));
            this.inoTableLayoutPanel3.Controls.Add(this.labelDetecLevel, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.staticDetecComb, 1, 0);
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(125, 109);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 2;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(214, 62);
            this.inoTableLayoutPanel3.TabIndex = 0;
            // 
            // staticDetecComb
            // 
            this.staticDetecComb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.staticDetecComb.Location = new System.Drawing.Point(95, 5);
            this.staticDetecComb.Margin = new System.Windows.Forms.Padding(5);
            this.staticDetecComb.MinimumSize = new System.Drawing.Size(114, 21);
            this.staticDetecComb.Name = "staticDetecComb";
            this.staticDetecComb.Properties.AutoHeight = false;
            this.staticDetecComb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.staticDetecComb.Properties.Items.AddRange(new object[] {
            "低等",
            "中等",
            "高等"});
            this.staticDetecComb.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.staticDetecComb.Size = new System.Drawing.Size(114, 21);
            this.staticDetecComb.TabIndex = 1;
            this.staticDetecComb.SelectedIndexChanged += new System.EventHandler(this.staticDetecComb_SelectedIndexChanged);
            this.staticDetecComb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.staticDetecComb_MouseDown);
            // 
            // CrashDetectionSettingSubview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.xtraTabControl1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(550, 350);
            this.Name = "CrashDetectionSettingSubview";
            this.Size = new System.Drawing.Size(550, 350);
            this.HandleDestroyed += new System.EventHandler(this.CrashDetectionSettingSubview_Destory);
            ((System.ComponentModel.ISupportInitialize)(this.teachGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teachGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.teachTabPage.ResumeLayout(false);
            this.teachTabPage.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigActTeach.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRebackDist.Properties)).EndInit();
            this.reappearTabPage.ResumeLayout(false);
            this.reappearTabPage.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reappearGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reappearGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigActRepeat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExSignal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRebackDist1.Properties)).EndInit();
            this.staticDetecTabPage.ResumeLayout(false);
            this.staticDetecTabPage.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticDetecComb.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RenroRix teachGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView teachGridView;
        private InoXtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage teachTabPage;
        private DevExpress.XtraTab.XtraTabPage reappearTabPage;
        private RenroRix reappearGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView reappearGridView;
        private InoLabelControl labTrigActTeach;
        private InoComboBoxEdit cbeTrigActTeach;
        private InoComboBoxEdit cbeTrigActRepeat;
        private InoLabelControl labTrigActRepeat;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private DevExpress.XtraTab.XtraTabPage staticDetecTabPage;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoComboBoxEdit staticDetecComb;
        private InoLabelControl labelReBackDist;
        private InoTextEdit editRebackDist;
        private InoLabelControl labelControl3;
        private InoCheckEdit checkEditExSignal;
        private DevExpress.XtraEditors.LabelControl labelDetecLevel;
        private InoTextEdit editRebackDist1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl1;
    }
}
