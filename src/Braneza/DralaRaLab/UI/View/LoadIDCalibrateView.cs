/*
 * A WinForms page that sets up two joint-space calibration points, each with a six-joint editor, a
 * move-to button and a take-current-point button, plus start and back buttons. InitializeComponent
 * creates every control and places it in one five-column, seven-row table inside an auto-sizing
 * group. The constructor then gives both editors their per-joint control names. Visible texts pass
 * through UITools.GTR. The controls are public fields, and this class attaches no handlers to
 * them.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 负载辨识校准向导页面：
    /// </summary>
    public class LoadIDCalibrateView : XtraUserControl
    {
        /// <summary>
        /// Wizard page for two joint-space calibration points. Each J1J6Edit gets its six per-joint
        /// control names built here, after InitializeComponent has created the editors.
        /// </summary>
        public LoadIDCalibrateView()
        {
            // This must run first, because txtP1 and txtP2 stay null until InitializeComponent
            // creates them.
            InitializeComponent();
            // One buffer is reused for both editors, so SetName must consume the names before the
            // second loop overwrites them. Example: index 0 gives "txtP1"+JNameSimple[0], then
            // "txtP2"+JNameSimple[0].
            string[] nameJ = new string[6];
            // The bound 6 assumes JNameSimple holds at least six entries, one per joint J1 to J6.
            for (int i = 0; i < 6; i++)
                nameJ[i] = "txtP1" + PosEditMsg.JNameSimple[i];
            txtP1.SetName(nameJ);
            for (int i = 0; i < 6; i++)
                nameJ[i] = "txtP2" + PosEditMsg.JNameSimple[i];
            txtP2.SetName(nameJ);
        }

        #region 控件Windows窗体设计器生成的代码
        /// <summary>
        /// Hosts tableLayoutPanel7, which holds every other control. It is docked Fill and keeps a
        /// minimum width of 560.
        /// </summary>
        public InoGroupControl groupIDTrajectorySet;
        public InoTableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// Sits at column 1, row 5, beside btnPage2GoBack at column 2.
        /// </summary>
        public InoSimpleButton btnIDCalibStart;
        public InoSimpleButton btnGetCurJP2;
        public InoSimpleButton btnPage2GoBack;
        public InoLabelControl labelPage2Tips;
        public InoLabelControl labelPage2P1;
        public InoSimpleButton btnIDGoToCalibP1;
        /// <summary>
        /// Occupies column 1, row 1, spanning two columns and two rows. txtP2 takes the same spans
        /// from row 3.
        /// </summary>
        public J1J6Edit txtP1;
        public J1J6Edit txtP2;
        public InoLabelControl labelPage2P2;
        public InoSimpleButton btnIDGoToCalibP2;
        public InoSimpleButton btnGetCurJP1;
        
        /// <summary> 必需的设计器变量。</summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupIDTrajectorySet = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutPanel7 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelPage2Tips = new SyvaTia.Business.InoLabelControl();
            this.labelPage2P1 = new SyvaTia.Business.InoLabelControl();
            this.btnIDCalibStart = new SyvaTia.Business.InoSimpleButton();
            this.txtP2 = new Braneza.DralaRaLab.UI.View.J1J6Edit();
            this.labelPage2P2 = new SyvaTia.Business.InoLabelControl();
            this.btnGetCurJP2 = new SyvaTia.Business.InoSimpleButton();
            this.btnIDGoToCalibP2 = new SyvaTia.Business.InoSimpleButton();
            this.btnGetCurJP1 = new SyvaTia.Business.InoSimpleButton();
            this.btnPage2GoBack = new SyvaTia.Business.InoSimpleButton();
            this.txtP1 = new Braneza.DralaRaLab.UI.View.J1J6Edit();
            this.btnIDGoToCalibP1 = new SyvaTia.Business.InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDTrajectorySet)).BeginInit();
            this.groupIDTrajectorySet.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupIDTrajectorySet
            // 
            this.groupIDTrajectorySet.AutoSize = true;
            this.groupIDTrajectorySet.Controls.Add(this.tableLayoutPanel7);
            this.groupIDTrajectorySet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupIDTrajectorySet.Location = new System.Drawing.Point(0, 0);
            this.groupIDTrajectorySet.Margin = new System.Windows.Forms.Padding(5);
            this.groupIDTrajectorySet.MinimumSize = new System.Drawing.Size(560, 0);
            this.groupIDTrajectorySet.Name = "groupIDTrajectorySet";
            this.groupIDTrajectorySet.Padding = new System.Windows.Forms.Padding(5);
            this.groupIDTrajectorySet.Size = new System.Drawing.Size(681, 246);
            this.groupIDTrajectorySet.TabIndex = 1;
            this.groupIDTrajectorySet.Text = UITools.GTR("校准轨迹设置");
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 5;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.Controls.Add(this.labelPage2Tips, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelPage2P1, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.btnIDCalibStart, 1, 5);
            this.tableLayoutPanel7.Controls.Add(this.txtP2, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelPage2P2, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.btnGetCurJP2, 3, 4);
            this.tableLayoutPanel7.Controls.Add(this.btnIDGoToCalibP2, 3, 3);
            this.tableLayoutPanel7.Controls.Add(this.btnGetCurJP1, 3, 2);
            this.tableLayoutPanel7.Controls.Add(this.btnPage2GoBack, 2, 5);
            this.tableLayoutPanel7.Controls.Add(this.txtP1, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.btnIDGoToCalibP1, 3, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(7, 26);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 7;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.Size = new System.Drawing.Size(667, 213);
            this.tableLayoutPanel7.TabIndex = 23;
            // 
            // labelPage2Tips
            // 
            this.labelPage2Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel7.SetColumnSpan(this.labelPage2Tips, 5);
            this.labelPage2Tips.Location = new System.Drawing.Point(5, 5);
            this.labelPage2Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage2Tips.Name = "labelPage2Tips";
            this.labelPage2Tips.Size = new System.Drawing.Size(263, 28);
            this.labelPage2Tips.TabIndex = 31;
            this.labelPage2Tips.Text = UITools.GTR("※提示：1、请确保设置的轨迹在安装负载后可达;\r\n            2、校准点1和校准点2的J1-J4需相同。");
            // 
            // labelPage2P1
            // 
            this.labelPage2P1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage2P1.Location = new System.Drawing.Point(5, 66);
            this.labelPage2P1.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage2P1.Name = "labelPage2P1";
            this.tableLayoutPanel7.SetRowSpan(this.labelPage2P1, 2);
            this.labelPage2P1.Size = new System.Drawing.Size(62, 14);
            this.labelPage2P1.TabIndex = 1;
            this.labelPage2P1.Text = UITools.GTR("校准点P1：");
            // 
            // btnIDCalibStart
            // 
            this.btnIDCalibStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDCalibStart.AutoSize = true;
            this.btnIDCalibStart.Location = new System.Drawing.Point(77, 183);
            this.btnIDCalibStart.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDCalibStart.MinimumSize = new System.Drawing.Size(86, 25);
            this.btnIDCalibStart.Name = "btnIDCalibStart";
            this.btnIDCalibStart.Size = new System.Drawing.Size(86, 25);
            this.btnIDCalibStart.TabIndex = 30;
            this.btnIDCalibStart.Text = UITools.GTR("开始空载校准");
            // 
            // txtP2
            // 
            this.txtP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel7.SetColumnSpan(this.txtP2, 2);
            this.txtP2.Location = new System.Drawing.Point(77, 118);
            this.txtP2.Margin = new System.Windows.Forms.Padding(5);
            this.txtP2.Name = "txtP2";
            this.tableLayoutPanel7.SetRowSpan(this.txtP2, 2);
            this.txtP2.Size = new System.Drawing.Size(495, 49);
            this.txtP2.TabIndex = 35;
            this.txtP2.Text = UITools.GTR("j1J6Edit1");
            // 
            // labelPage2P2
            // 
            this.labelPage2P2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage2P2.Location = new System.Drawing.Point(5, 136);
            this.labelPage2P2.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage2P2.Name = "labelPage2P2";
            this.tableLayoutPanel7.SetRowSpan(this.labelPage2P2, 2);
            this.labelPage2P2.Size = new System.Drawing.Size(62, 14);
            this.labelPage2P2.TabIndex = 36;
            this.labelPage2P2.Text = UITools.GTR("校准点P2：");
            // 
            // btnGetCurJP2
            // 
            this.btnGetCurJP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetCurJP2.AutoSize = true;
            this.btnGetCurJP2.Location = new System.Drawing.Point(582, 148);
            this.btnGetCurJP2.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetCurJP2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetCurJP2.Name = "btnGetCurJP2";
            this.btnGetCurJP2.Size = new System.Drawing.Size(80, 25);
            this.btnGetCurJP2.TabIndex = 28;
            this.btnGetCurJP2.Text = UITools.GTR("取当前点");
            // 
            // btnIDGoToCalibP2
            // 
            this.btnIDGoToCalibP2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDGoToCalibP2.AutoSize = true;
            this.btnIDGoToCalibP2.Location = new System.Drawing.Point(582, 113);
            this.btnIDGoToCalibP2.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDGoToCalibP2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDGoToCalibP2.Name = "btnIDGoToCalibP2";
            this.btnIDGoToCalibP2.Size = new System.Drawing.Size(80, 25);
            this.btnIDGoToCalibP2.TabIndex = 37;
            this.btnIDGoToCalibP2.Text = UITools.GTR("运动到P2");
            // 
            // btnGetCurJP1
            // 
            this.btnGetCurJP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetCurJP1.AutoSize = true;
            this.btnGetCurJP1.Location = new System.Drawing.Point(582, 78);
            this.btnGetCurJP1.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetCurJP1.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetCurJP1.Name = "btnGetCurJP1";
            this.btnGetCurJP1.Size = new System.Drawing.Size(80, 25);
            this.btnGetCurJP1.TabIndex = 38;
            this.btnGetCurJP1.Text = UITools.GTR("取当前点");
            // 
            // btnPage2GoBack
            // 
            this.btnPage2GoBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPage2GoBack.AutoSize = true;
            this.btnPage2GoBack.Location = new System.Drawing.Point(173, 183);
            this.btnPage2GoBack.Margin = new System.Windows.Forms.Padding(5);
            this.btnPage2GoBack.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPage2GoBack.Name = "btnPage2GoBack";
            this.btnPage2GoBack.Size = new System.Drawing.Size(80, 25);
            this.btnPage2GoBack.TabIndex = 29;
            this.btnPage2GoBack.Text = UITools.GTR("返回");
            // 
            // txtP1
            // 
            this.txtP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel7.SetColumnSpan(this.txtP1, 2);
            this.txtP1.Location = new System.Drawing.Point(77, 48);
            this.txtP1.Margin = new System.Windows.Forms.Padding(5);
            this.txtP1.Name = "txtP1";
            this.tableLayoutPanel7.SetRowSpan(this.txtP1, 2);
            this.txtP1.Size = new System.Drawing.Size(495, 49);
            this.txtP1.TabIndex = 34;
            this.txtP1.Text = UITools.GTR("j1J6Edit1");
            // 
            // btnIDGoToCalibP1
            // 
            this.btnIDGoToCalibP1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDGoToCalibP1.AutoSize = true;
            this.btnIDGoToCalibP1.Location = new System.Drawing.Point(582, 43);
            this.btnIDGoToCalibP1.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDGoToCalibP1.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDGoToCalibP1.Name = "btnIDGoToCalibP1";
            this.btnIDGoToCalibP1.Size = new System.Drawing.Size(80, 25);
            this.btnIDGoToCalibP1.TabIndex = 32;
            this.btnIDGoToCalibP1.Text = UITools.GTR("运动到P1");
            // 
            // LoadIDCalibrateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupIDTrajectorySet);
            this.DoubleBuffered = true;
            this.Name = "LoadIDCalibrateView";
            this.Size = new System.Drawing.Size(681, 246);
            ((System.ComponentModel.ISupportInitialize)(this.groupIDTrajectorySet)).EndInit();
            this.groupIDTrajectorySet.ResumeLayout(false);
            this.groupIDTrajectorySet.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, so the
            // null check is needed before Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs whether or not disposing is true, so the base control cleans up in both
            // cases.
            base.Dispose(disposing);
        }

        #endregion

    }
}
