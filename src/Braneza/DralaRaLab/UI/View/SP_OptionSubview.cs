/*
 * Shows three hardware version strings in a table and holds reset, export and import buttons that
 * pass their clicks to the parent view's PresenterSpe. The constructor builds the controls, stores
 * the parent view, then hides the buttons and their row labels. Callers must invoke
 * UpdateDataToView to fill the version labels. It reads them through the MController singleton,
 * and until a successful read they show placeholder text.
 */
namespace Braneza.DralaRaLab.UI.View
{
    using MelraLia;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 参数配置-功能安全分页
    /// </summary>
    public class SP_OptionSubview : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parent view whose PresenterSpe receives every button action; it is assigned once in the
        /// constructor and not replaced.
        /// </summary>
        private SP_OptionView Baseview;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl_SystemVer;
        private DevExpress.XtraEditors.LabelControl labelControl_MoniVer;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl_CommuVer;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SP_OptionSubview(SP_OptionView baseview)
        {
            this.InitializeComponent();
            // Baseview must be non-null for the button handlers, which dereference its
            // PresenterSpe.
            this.Baseview = baseview;
            // Runs after InitializeComponent because it sets Visible on controls that only exist
            // once the designer code has created them.
            this.initView();

        }

        /// <summary>
        /// Hides the reset, export and import buttons and their row labels, so their click handlers
        /// are unreachable from the UI while this stays in place.
        /// </summary>
        public void initView()
        {
            this.labelControl1.Visible = false;
            this.labelControl7.Visible = false;
            this.simpleButton1.Visible = false;
            this.simpleButton2.Visible = false;
            this.simpleButton3.Visible = false;
        }


        /// <summary>
        /// 更新数据视图
        /// </summary>
        public void UpdateDataToView()
        {
            // Start empty and are filled through the ref arguments; their contents are used only
            // when the call returns zero.
            string strSysVer = string.Empty;
            string strMonVer = string.Empty;
            string strCommuVer = string.Empty;
            // A nonzero return code means the read failed; the three strings are only applied on
            // zero, so the labels keep their previous text (initially "***") after a failure.
            var iRtn = MController.GetInstance().GetSafeParaSettingMgr().MGetSafeHardVer(ref strSysVer, ref strMonVer, ref strCommuVer);
            // 获取功能安全版本信息失败
            if (iRtn != 0)
            {
                // On failure nothing is shown to the user beyond the log entry; the version labels
                // are left untouched.
                DralaRaLab.BLL.Log.Logger.PrintError(DralaRaLab.DTO.Core.DTOTools.GTR("获取功能安全版本信息失败"));
            }
            else
            {
                // Each label takes its own ref output in order: system, monitoring, then
                // communication version.
                this.labelControl_SystemVer.Text = strSysVer;
                this.labelControl_MoniVer.Text = strMonVer;
                this.labelControl_CommuVer.Text = strCommuVer;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent; the presenter call's outcome is not checked or shown here.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.Baseview.PresenterSpe.SafeParaReset();
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Export and import sit in the same row as buttons 3 and 2, each calling the matching
            // presenter method.
            this.Baseview.PresenterSpe.SafeParaExport();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Baseview.PresenterSpe.SafeParaImport();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are disposed by the
            // base class.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a nine-column, auto-sized table. Captions sit in column 0 and version values in
        /// column 3 for rows 0 to 2, with buttons in rows 3 and 4. The space-only labels in columns
        /// 1 and 4 widen those columns. The control's padding of 140 by 100 offsets the table from
        /// its top-left corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_SystemVer = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_MoniVer = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CommuVer = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(139, 63);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(83, 23);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = UITools.GTR("初始化");
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(3, 66);
            this.labelControl1.Margin = new Padding(3, 6, 3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(108, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("功能安全参数初始化");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 9;
            for (int col = 0; col < 9; col++)
            {
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            }
            this.tableLayoutPanel1.Controls.Add(this.simpleButton1, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl_SystemVer, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl_MoniVer, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl_CommuVer, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton3, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton2, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(140, 100);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            for (int row = 0; row < 6; row++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            }
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(375, 118);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(117, 3);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(16, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = UITools.GTR("    ");
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(3, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(72, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = UITools.GTR("系统软件版本");
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(3, 43);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(48, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = UITools.GTR("通讯版本");
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(3, 23);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(72, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = UITools.GTR("监控软件版本");
            // 
            // labelControl_SystemVer
            // 
            this.labelControl_SystemVer.Location = new Point(139, 3);
            this.labelControl_SystemVer.Name = "labelControl_SystemVer";
            this.labelControl_SystemVer.Size = new Size(21, 14);
            this.labelControl_SystemVer.TabIndex = 4;
            this.labelControl_SystemVer.Text = UITools.GTR("***");
            // 
            // labelControl_MoniVer
            // 
            this.labelControl_MoniVer.Location = new Point(139, 23);
            this.labelControl_MoniVer.Name = "labelControl_MoniVer";
            this.labelControl_MoniVer.Size = new Size(21, 14);
            this.labelControl_MoniVer.TabIndex = 4;
            this.labelControl_MoniVer.Text = UITools.GTR("***");
            // 
            // labelControl_CommuVer
            // 
            this.labelControl_CommuVer.Location = new Point(139, 43);
            this.labelControl_CommuVer.Name = "labelControl_CommuVer";
            this.labelControl_CommuVer.Size = new Size(21, 14);
            this.labelControl_CommuVer.TabIndex = 6;
            this.labelControl_CommuVer.Text = UITools.GTR("***");
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(228, 3);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(144, 14);
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = UITools.GTR("                                    ");
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new Point(139, 92);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(83, 23);
            this.simpleButton3.TabIndex = 9;
            this.simpleButton3.Text = UITools.GTR("导出");
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new Point(228, 92);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(83, 23);
            this.simpleButton2.TabIndex = 8;
            this.simpleButton2.Text = UITools.GTR("导入");
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new Point(3, 95);
            this.labelControl7.Margin = new Padding(3, 6, 3, 3);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(72, 14);
            this.labelControl7.TabIndex = 10;
            this.labelControl7.Text = UITools.GTR("功能安全配置");
            // 
            // SP_OptionSubview
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SP_OptionSubview";
            this.Padding = new Padding(140, 100, 5, 5);
            this.Size = new Size(520, 223);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
