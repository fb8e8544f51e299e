using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class LoadIDidentifyV4R24C3View
    {
        /// <summary> 
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoLabelSpeedTips = new SyvaTia.Business.InoLabelControl();
            this.labelPage6Tips = new SyvaTia.Business.InoLabelControl();
            this.inoBtnUseLastValue = new SyvaTia.Business.InoSimpleButton();
            this.inoBtnUseRecommendValue = new SyvaTia.Business.InoSimpleButton();
            this.groupIDidentify = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutPanel12 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelPage6EndC3 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl4 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelTraj2 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelControl2 = new SyvaTia.Business.InoLabelControl();
            this.labelPage6StartC3 = new SyvaTia.Business.InoLabelControl();
            this.labelIDidentifyTrajectory = new SyvaTia.Business.InoLabelControl();
            this.inoLabelTraj1 = new SyvaTia.Business.InoLabelControl();
            this.inoLabelTraj3 = new SyvaTia.Business.InoLabelControl();
            this.j1J6EditEndC3 = new Braneza.DralaRaLab.UI.View.J1J6Edit();
            this.j1J6EditStartC3 = new Braneza.DralaRaLab.UI.View.J1J6Edit();
            this.inoLabelTraj23Speed = new SyvaTia.Business.InoCheckBox();
            this.inoEditTraj23Speed = new SyvaTia.Business.InoTextEdit();
            this.inoBtnGetCurC3 = new SyvaTia.Business.InoSimpleButton();
            this.inoBtnLastTraj = new SyvaTia.Business.InoSimpleButton();
            this.inoBtnNextTraj = new SyvaTia.Business.InoSimpleButton();
            this.btnIDGotoStartC3 = new SyvaTia.Business.InoSimpleButton();
            this.btnIDGotoEndC3 = new SyvaTia.Business.InoSimpleButton();
            this.btnIDidentifyStartC3 = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDidentify)).BeginInit();
            this.groupIDidentify.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoEditTraj23Speed.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelSpeedTips, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelPage6Tips, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.inoBtnUseLastValue, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.inoBtnUseRecommendValue, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.groupIDidentify, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnIDidentifyStartC3, 2, 3);
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(682, 319);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // inoLabelSpeedTips
            // 
            this.inoLabelSpeedTips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelSpeedTips, 2);
            this.inoLabelSpeedTips.Location = new System.Drawing.Point(5, 294);
            this.inoLabelSpeedTips.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelSpeedTips.Name = "inoLabelSpeedTips";
            this.inoLabelSpeedTips.Size = new System.Drawing.Size(312, 14);
            this.inoLabelSpeedTips.TabIndex = 77;
            this.inoLabelSpeedTips.Text = UITools.GTR("※辨识过程中，若出现转矩超限报警，可适当调低轨迹速度");
            // 
            // labelPage6Tips
            // 
            this.labelPage6Tips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelPage6Tips, 2);
            this.labelPage6Tips.Location = new System.Drawing.Point(5, 5);
            this.labelPage6Tips.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage6Tips.MaximumSize = new System.Drawing.Size(520, 0);
            this.labelPage6Tips.Name = "labelPage6Tips";
            this.labelPage6Tips.Size = new System.Drawing.Size(409, 14);
            this.labelPage6Tips.TabIndex = 0;
            this.labelPage6Tips.Text = UITools.GTR("将对工具 ToolX 所夹持的负载 LoadX 进行负载辨识，LoadX 的质量为 X kg。");
            // 
            // inoBtnUseLastValue
            // 
            this.inoBtnUseLastValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.inoBtnUseLastValue.AutoSize = true;
            this.inoBtnUseLastValue.Location = new System.Drawing.Point(5, 29);
            this.inoBtnUseLastValue.Margin = new System.Windows.Forms.Padding(5);
            this.inoBtnUseLastValue.MinimumSize = new System.Drawing.Size(140, 25);
            this.inoBtnUseLastValue.Name = "inoBtnUseLastValue";
            this.inoBtnUseLastValue.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.inoBtnUseLastValue.Size = new System.Drawing.Size(140, 25);
            this.inoBtnUseLastValue.TabIndex = 71;
            this.inoBtnUseLastValue.Text = UITools.GTR("所有轨迹使用上次值");
            // 
            // inoBtnUseRecommendValue
            // 
            this.inoBtnUseRecommendValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoBtnUseRecommendValue.AutoSize = true;
            this.inoBtnUseRecommendValue.Location = new System.Drawing.Point(155, 29);
            this.inoBtnUseRecommendValue.Margin = new System.Windows.Forms.Padding(5);
            this.inoBtnUseRecommendValue.MinimumSize = new System.Drawing.Size(140, 25);
            this.inoBtnUseRecommendValue.Name = "inoBtnUseRecommendValue";
            this.inoBtnUseRecommendValue.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.inoBtnUseRecommendValue.Size = new System.Drawing.Size(140, 25);
            this.inoBtnUseRecommendValue.TabIndex = 72;
            this.inoBtnUseRecommendValue.Text = UITools.GTR("所有轨迹使用推荐值");
            // 
            // groupIDidentify
            // 
            this.groupIDidentify.AutoSize = true;
            this.groupIDidentify.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.SetColumnSpan(this.groupIDidentify, 3);
            this.groupIDidentify.Controls.Add(this.tableLayoutPanel12);
            this.groupIDidentify.Location = new System.Drawing.Point(5, 64);
            this.groupIDidentify.Margin = new System.Windows.Forms.Padding(5);
            this.groupIDidentify.MinimumSize = new System.Drawing.Size(560, 0);
            this.groupIDidentify.Name = "groupIDidentify";
            this.groupIDidentify.Padding = new System.Windows.Forms.Padding(5);
            this.groupIDidentify.Size = new System.Drawing.Size(672, 215);
            this.groupIDidentify.TabIndex = 1;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.ColumnCount = 10;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // Columns 6 and 7 keep the designed widths of the custom-speed check box and box (117 and 100 with their margins):
            // Mono's table layout widens no column for the J1..J6 boxes spanning columns 1-8, so with the two hidden (轨迹1, 2)
            // the columns fell to 0 and the boxes were cut to their J1, J4.
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel12.Controls.Add(this.labelPage6EndC3, 0, 5);
            this.tableLayoutPanel12.Controls.Add(this.inoLabelControl4, 4, 2);
            this.tableLayoutPanel12.Controls.Add(this.inoLabelTraj2, 3, 2);
            this.tableLayoutPanel12.Controls.Add(this.inoLabelControl2, 2, 2);
            this.tableLayoutPanel12.Controls.Add(this.labelPage6StartC3, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.labelIDidentifyTrajectory, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.inoLabelTraj1, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.inoLabelTraj3, 5, 2);
            this.tableLayoutPanel12.Controls.Add(this.j1J6EditEndC3, 1, 5);
            this.tableLayoutPanel12.Controls.Add(this.j1J6EditStartC3, 1, 3);
            this.tableLayoutPanel12.Controls.Add(this.inoLabelTraj23Speed, 6, 2);
            this.tableLayoutPanel12.Controls.Add(this.inoEditTraj23Speed, 7, 2);
            this.tableLayoutPanel12.Controls.Add(this.inoBtnGetCurC3, 9, 3);
            this.tableLayoutPanel12.Controls.Add(this.inoBtnLastTraj, 8, 2);
            this.tableLayoutPanel12.Controls.Add(this.inoBtnNextTraj, 9, 2);
            this.tableLayoutPanel12.Controls.Add(this.btnIDGotoStartC3, 9, 4);
            this.tableLayoutPanel12.Controls.Add(this.btnIDGotoEndC3, 9, 5);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(7, 28);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 7;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.Size = new System.Drawing.Size(658, 180);
            this.tableLayoutPanel12.TabIndex = 23;
            // 
            // labelPage6EndC3
            // 
            this.labelPage6EndC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage6EndC3.Location = new System.Drawing.Point(5, 145);
            this.labelPage6EndC3.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage6EndC3.Name = "labelPage6EndC3";
            this.labelPage6EndC3.Size = new System.Drawing.Size(52, 14);
            this.labelPage6EndC3.TabIndex = 43;
            this.labelPage6EndC3.Text = UITools.GTR("轨迹终点:");
            // 
            // inoLabelControl4
            // 
            this.inoLabelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl4.Location = new System.Drawing.Point(172, 10);
            this.inoLabelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl4.Name = "inoLabelControl4";
            this.inoLabelControl4.Size = new System.Drawing.Size(13, 14);
            this.inoLabelControl4.TabIndex = 62;
            this.inoLabelControl4.Text = UITools.GTR("->");
            // 
            // inoLabelTraj2
            // 
            this.inoLabelTraj2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelTraj2.Location = new System.Drawing.Point(131, 10);
            this.inoLabelTraj2.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelTraj2.Name = "inoLabelTraj2";
            this.inoLabelTraj2.Size = new System.Drawing.Size(31, 14);
            this.inoLabelTraj2.TabIndex = 61;
            this.inoLabelTraj2.Text = UITools.GTR("轨迹2");
            // 
            // inoLabelControl2
            // 
            this.inoLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl2.Location = new System.Drawing.Point(108, 10);
            this.inoLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new System.Drawing.Size(13, 14);
            this.inoLabelControl2.TabIndex = 60;
            this.inoLabelControl2.Text = UITools.GTR("->");
            // 
            // labelPage6StartC3
            // 
            this.labelPage6StartC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPage6StartC3.Location = new System.Drawing.Point(5, 55);
            this.labelPage6StartC3.Margin = new System.Windows.Forms.Padding(5);
            this.labelPage6StartC3.Name = "labelPage6StartC3";
            this.labelPage6StartC3.Size = new System.Drawing.Size(52, 14);
            this.labelPage6StartC3.TabIndex = 30;
            this.labelPage6StartC3.Text = UITools.GTR("轨迹起点:");
            // 
            // labelIDidentifyTrajectory
            // 
            this.labelIDidentifyTrajectory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIDidentifyTrajectory.Location = new System.Drawing.Point(5, 10);
            this.labelIDidentifyTrajectory.Margin = new System.Windows.Forms.Padding(5);
            this.labelIDidentifyTrajectory.Name = "labelIDidentifyTrajectory";
            this.labelIDidentifyTrajectory.Size = new System.Drawing.Size(52, 14);
            this.labelIDidentifyTrajectory.TabIndex = 1;
            this.labelIDidentifyTrajectory.Text = UITools.GTR("辨识轨迹:");
            // 
            // inoLabelTraj1
            // 
            this.inoLabelTraj1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelTraj1.Location = new System.Drawing.Point(67, 10);
            this.inoLabelTraj1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelTraj1.Name = "inoLabelTraj1";
            this.inoLabelTraj1.Size = new System.Drawing.Size(31, 14);
            this.inoLabelTraj1.TabIndex = 59;
            this.inoLabelTraj1.Text = UITools.GTR("轨迹1");
            // 
            // inoLabelTraj3
            // 
            this.inoLabelTraj3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelTraj3.Location = new System.Drawing.Point(195, 10);
            this.inoLabelTraj3.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelTraj3.Name = "inoLabelTraj3";
            this.inoLabelTraj3.Size = new System.Drawing.Size(31, 14);
            this.inoLabelTraj3.TabIndex = 63;
            this.inoLabelTraj3.Text = UITools.GTR("轨迹3");
            // 
            // j1J6EditEndC3
            // 
            this.tableLayoutPanel12.SetColumnSpan(this.j1J6EditEndC3, 8);
            this.j1J6EditEndC3.Location = new System.Drawing.Point(65, 128);
            this.j1J6EditEndC3.Name = "j1J6EditEndC3";
            this.j1J6EditEndC3.Size = new System.Drawing.Size(495, 49);
            this.j1J6EditEndC3.TabIndex = 74;
            this.j1J6EditEndC3.Text = UITools.GTR("j1J6EditEndC3");
            // 
            // j1J6EditStartC3
            // 
            this.tableLayoutPanel12.SetColumnSpan(this.j1J6EditStartC3, 8);
            this.j1J6EditStartC3.Location = new System.Drawing.Point(65, 38);
            this.j1J6EditStartC3.Name = "j1J6EditStartC3";
            this.j1J6EditStartC3.Size = new System.Drawing.Size(495, 49);
            this.j1J6EditStartC3.TabIndex = 73;
            this.j1J6EditStartC3.Text = UITools.GTR("j1J6EditStartC3");
            // 
            // inoLabelTraj23Speed
            // 
            this.inoLabelTraj23Speed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.inoLabelTraj23Speed.AutoSize = true;
            this.inoLabelTraj23Speed.Location = new System.Drawing.Point(236, 8);
            this.inoLabelTraj23Speed.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelTraj23Speed.Name = "inoLabelTraj23Speed";
            this.inoLabelTraj23Speed.Size = new System.Drawing.Size(117, 18);
            this.inoLabelTraj23Speed.TabIndex = 75;
            this.inoLabelTraj23Speed.Text = UITools.GTR("自定义轨迹3速度");
            this.inoLabelTraj23Speed.UseVisualStyleBackColor = true;
            // 
            // inoEditTraj23Speed
            // 
            this.inoEditTraj23Speed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoEditTraj23Speed.EditValue = 100D;
            this.inoEditTraj23Speed.Enabled = false;
            this.inoEditTraj23Speed.Location = new System.Drawing.Point(363, 7);
            this.inoEditTraj23Speed.Margin = new System.Windows.Forms.Padding(5);
            this.inoEditTraj23Speed.MinimumSize = new System.Drawing.Size(70, 20);
            this.inoEditTraj23Speed.Name = "inoEditTraj23Speed";
            this.inoEditTraj23Speed.Properties.AutoHeight = false;
            this.inoEditTraj23Speed.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.inoEditTraj23Speed.Properties.MaskSettings.Set("mask", "f");
            this.inoEditTraj23Speed.Size = new System.Drawing.Size(100, 20);
            this.inoEditTraj23Speed.TabIndex = 76;
            // 
            // inoBtnGetCurC3
            // 
            this.inoBtnGetCurC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoBtnGetCurC3.AutoSize = true;
            this.inoBtnGetCurC3.Location = new System.Drawing.Point(568, 50);
            this.inoBtnGetCurC3.Margin = new System.Windows.Forms.Padding(5);
            this.inoBtnGetCurC3.MinimumSize = new System.Drawing.Size(85, 25);
            this.inoBtnGetCurC3.Name = "inoBtnGetCurC3";
            this.inoBtnGetCurC3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.inoBtnGetCurC3.Size = new System.Drawing.Size(85, 25);
            this.inoBtnGetCurC3.TabIndex = 67;
            this.inoBtnGetCurC3.Text = UITools.GTR("取当前点");
            // 
            // inoBtnLastTraj
            // 
            this.inoBtnLastTraj.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.inoBtnLastTraj.AutoSize = true;
            this.inoBtnLastTraj.Location = new System.Drawing.Point(473, 5);
            this.inoBtnLastTraj.Margin = new System.Windows.Forms.Padding(5);
            this.inoBtnLastTraj.MinimumSize = new System.Drawing.Size(85, 25);
            this.inoBtnLastTraj.Name = "inoBtnLastTraj";
            this.inoBtnLastTraj.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.inoBtnLastTraj.Size = new System.Drawing.Size(85, 25);
            this.inoBtnLastTraj.TabIndex = 64;
            this.inoBtnLastTraj.Text = UITools.GTR("上一轨迹");
            // 
            // inoBtnNextTraj
            // 
            this.inoBtnNextTraj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoBtnNextTraj.AutoSize = true;
            this.inoBtnNextTraj.Location = new System.Drawing.Point(568, 5);
            this.inoBtnNextTraj.Margin = new System.Windows.Forms.Padding(5);
            this.inoBtnNextTraj.MinimumSize = new System.Drawing.Size(85, 25);
            this.inoBtnNextTraj.Name = "inoBtnNextTraj";
            this.inoBtnNextTraj.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.inoBtnNextTraj.Size = new System.Drawing.Size(85, 25);
            this.inoBtnNextTraj.TabIndex = 65;
            this.inoBtnNextTraj.Text = UITools.GTR("下一轨迹");
            // 
            // btnIDGotoStartC3
            // 
            this.btnIDGotoStartC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDGotoStartC3.AutoSize = true;
            this.btnIDGotoStartC3.Location = new System.Drawing.Point(568, 95);
            this.btnIDGotoStartC3.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDGotoStartC3.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDGotoStartC3.Name = "btnIDGotoStartC3";
            this.btnIDGotoStartC3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnIDGotoStartC3.Size = new System.Drawing.Size(85, 25);
            this.btnIDGotoStartC3.TabIndex = 57;
            this.btnIDGotoStartC3.Text = UITools.GTR("运动到起点");
            // 
            // btnIDGotoEndC3
            // 
            this.btnIDGotoEndC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIDGotoEndC3.AutoSize = true;
            this.btnIDGotoEndC3.Location = new System.Drawing.Point(568, 140);
            this.btnIDGotoEndC3.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDGotoEndC3.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnIDGotoEndC3.Name = "btnIDGotoEndC3";
            this.btnIDGotoEndC3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnIDGotoEndC3.Size = new System.Drawing.Size(85, 25);
            this.btnIDGotoEndC3.TabIndex = 58;
            this.btnIDGotoEndC3.Text = UITools.GTR("运动到终点");
            // 
            // btnIDidentifyStartC3
            // 
            this.btnIDidentifyStartC3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnIDidentifyStartC3.AutoSize = true;
            this.btnIDidentifyStartC3.Location = new System.Drawing.Point(592, 289);
            this.btnIDidentifyStartC3.Margin = new System.Windows.Forms.Padding(5);
            this.btnIDidentifyStartC3.MinimumSize = new System.Drawing.Size(85, 25);
            this.btnIDidentifyStartC3.Name = "btnIDidentifyStartC3";
            this.btnIDidentifyStartC3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnIDidentifyStartC3.Size = new System.Drawing.Size(85, 25);
            this.btnIDidentifyStartC3.TabIndex = 56;
            this.btnIDidentifyStartC3.Text = UITools.GTR("开始辨识");
            // 
            // LoadIDidentifyV4R24C3View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "LoadIDidentifyV4R24C3View";
            this.Size = new System.Drawing.Size(682, 319);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIDidentify)).EndInit();
            this.groupIDidentify.ResumeLayout(false);
            this.groupIDidentify.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inoEditTraj23Speed.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public InoGroupControl groupIDidentify;
        public InoTableLayoutPanel tableLayoutPanel12;
        public InoLabelControl labelPage6Tips;
        public InoLabelControl labelIDidentifyTrajectory;
        public InoLabelControl labelPage6StartC3;
        public InoLabelControl inoLabelTraj1;
        public InoLabelControl inoLabelControl2;
        public InoLabelControl inoLabelTraj2;
        public InoSimpleButton inoBtnUseRecommendValue;
        public InoSimpleButton inoBtnUseLastValue;
        public J1J6Edit j1J6EditStartC3;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        public InoSimpleButton btnIDidentifyStartC3;
        public InoSimpleButton inoBtnNextTraj;
        public InoLabelControl inoLabelControl4;
        public InoSimpleButton inoBtnGetCurC3;
        public InoLabelControl inoLabelTraj3;
        public InoSimpleButton inoBtnLastTraj;
        public InoLabelControl labelPage6EndC3;
        public InoSimpleButton btnIDGotoStartC3;
        public InoSimpleButton btnIDGotoEndC3;
        public J1J6Edit j1J6EditEndC3;
        public InoCheckBox inoLabelTraj23Speed;
        public InoTextEdit inoEditTraj23Speed;
        public InoLabelControl inoLabelSpeedTips;
    }
}
