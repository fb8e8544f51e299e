namespace Braneza.DralaRaLab.UI.View
{
    partial class WarmUpMachineSubView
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl3 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl14 = new SyvaTia.Business.InoLabelControl();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.labelControl13 = new SyvaTia.Business.InoLabelControl();
            this.labelControl5 = new SyvaTia.Business.InoLabelControl();
            this.labelControl11 = new SyvaTia.Business.InoLabelControl();
            this.labelControl6 = new SyvaTia.Business.InoLabelControl();
            this.spinEditIntervalTime = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditTime = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditInitSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl2 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelControl2 = new SyvaTia.Business.InoLabelControl();
            this.spinEditThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditJ1 = new SyvaTia.Business.InoCheckEdit();
            this.checkEditJ2 = new SyvaTia.Business.InoCheckEdit();
            this.labelControl3 = new SyvaTia.Business.InoLabelControl();
            this.checkEditJ6 = new SyvaTia.Business.InoCheckEdit();
            this.checkEditJ3 = new SyvaTia.Business.InoCheckEdit();
            this.checkEditJ5 = new SyvaTia.Business.InoCheckEdit();
            this.checkEditJ4 = new SyvaTia.Business.InoCheckEdit();
            this.labelControl12 = new SyvaTia.Business.InoLabelControl();
            this.labelControl7 = new SyvaTia.Business.InoLabelControl();
            this.groupControl1 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.cmbMode = new SyvaTia.Business.InoComboBoxEdit();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.evbevioTableLayoutPanel4 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.evbevioTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIntervalTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInitSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.evbevioTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode.Properties)).BeginInit();
            this.evbevioTableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.AutoSize = true;
            this.groupControl3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl3.Controls.Add(this.evbevioTableLayoutPanel2);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(5, 211);
            this.groupControl3.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl3.Size = new System.Drawing.Size(330, 113);
            this.groupControl3.TabIndex = 6;
            this.groupControl3.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("3 - 机器人热机参数");
            // 
            // evbevioTableLayoutPanel2
            // 
            this.evbevioTableLayoutPanel2.AutoSize = true;
            this.evbevioTableLayoutPanel2.ColumnCount = 4;
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl14, 2, 2);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl4, 0, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl13, 2, 1);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl5, 0, 1);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl11, 2, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.labelControl6, 0, 2);
            this.evbevioTableLayoutPanel2.Controls.Add(this.spinEditIntervalTime, 1, 2);
            this.evbevioTableLayoutPanel2.Controls.Add(this.spinEditTime, 1, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.spinEditInitSpeed, 1, 1);
            this.evbevioTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel2.Name = "evbevioTableLayoutPanel2";
            this.evbevioTableLayoutPanel2.RowCount = 4;
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.Size = new System.Drawing.Size(316, 78);
            this.evbevioTableLayoutPanel2.TabIndex = 2;
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl14.Location = new System.Drawing.Point(246, 58);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(47, 14);
            this.labelControl14.TabIndex = 16;
            this.labelControl14.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("(1~240)");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 6);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(77, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("热机时间(min)");
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(246, 32);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(54, 14);
            this.labelControl13.TabIndex = 15;
            this.labelControl13.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("(10~100)");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(5, 32);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(94, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("热机初始速度(%)");
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Location = new System.Drawing.Point(246, 6);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(40, 14);
            this.labelControl11.TabIndex = 13;
            this.labelControl11.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("(1~60)");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(5, 58);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(125, 14);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("重新热机间隔时间(min)");
            // 
            // spinEditIntervalTime
            // 
            this.spinEditIntervalTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditIntervalTime.Location = new System.Drawing.Point(138, 55);
            this.spinEditIntervalTime.Name = "spinEditIntervalTime";
            this.spinEditIntervalTime.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditIntervalTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditIntervalTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditIntervalTime.Size = new System.Drawing.Size(100, 20);
            this.spinEditIntervalTime.TabIndex = 11;
            // 
            // spinEditTime
            // 
            this.spinEditTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTime.Location = new System.Drawing.Point(138, 3);
            this.spinEditTime.Name = "spinEditTime";
            this.spinEditTime.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTime.Size = new System.Drawing.Size(100, 20);
            this.spinEditTime.TabIndex = 11;
            // 
            // spinEditInitSpeed
            // 
            this.spinEditInitSpeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditInitSpeed.Location = new System.Drawing.Point(138, 29);
            this.spinEditInitSpeed.Name = "spinEditInitSpeed";
            this.spinEditInitSpeed.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditInitSpeed.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditInitSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditInitSpeed.Size = new System.Drawing.Size(100, 20);
            this.spinEditInitSpeed.TabIndex = 11;
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.AutoSize = true;
            this.groupControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl2.Controls.Add(this.evbevioTableLayoutPanel3);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(5, 80);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl2.Size = new System.Drawing.Size(330, 121);
            this.groupControl2.TabIndex = 5;
            this.groupControl2.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("2 - 轴热机参数");
            // 
            // evbevioTableLayoutPanel3
            // 
            this.evbevioTableLayoutPanel3.AutoSize = true;
            this.evbevioTableLayoutPanel3.ColumnCount = 6;
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelControl2, 0, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.spinEditThreshold, 1, 2);
            this.evbevioTableLayoutPanel3.Controls.Add(this.checkEditJ1, 1, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.checkEditJ2, 2, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelControl3, 0, 2);
            this.evbevioTableLayoutPanel3.Controls.Add(this.checkEditJ6, 3, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.checkEditJ3, 3, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.checkEditJ5, 2, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.checkEditJ4, 1, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.labelControl12, 4, 2);
            this.evbevioTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel3.Name = "evbevioTableLayoutPanel3";
            this.evbevioTableLayoutPanel3.RowCount = 4;
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.Size = new System.Drawing.Size(316, 86);
            this.evbevioTableLayoutPanel3.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 8);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("轴号");
            // 
            // spinEditThreshold
            // 
            this.evbevioTableLayoutPanel3.SetColumnSpan(this.spinEditThreshold, 3);
            this.spinEditThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditThreshold.Location = new System.Drawing.Point(95, 63);
            this.spinEditThreshold.Name = "spinEditThreshold";
            this.spinEditThreshold.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditThreshold.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditThreshold.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spinEditThreshold.Size = new System.Drawing.Size(100, 20);
            this.spinEditThreshold.TabIndex = 11;
            // 
            // checkEditJ1
            // 
            this.checkEditJ1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkEditJ1.EditValue = true;
            this.checkEditJ1.Location = new System.Drawing.Point(97, 5);
            this.checkEditJ1.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditJ1.Name = "checkEditJ1";
            this.checkEditJ1.Properties.Caption = Braneza.DralaRaLab.UI.View.UITools.GTR("J1");
            this.checkEditJ1.Size = new System.Drawing.Size(33, 20);
            this.checkEditJ1.TabIndex = 3;
            // 
            // checkEditJ2
            // 
            this.checkEditJ2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkEditJ2.EditValue = true;
            this.checkEditJ2.Location = new System.Drawing.Point(140, 5);
            this.checkEditJ2.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditJ2.Name = "checkEditJ2";
            this.checkEditJ2.Properties.Caption = Braneza.DralaRaLab.UI.View.UITools.GTR("J2");
            this.checkEditJ2.Size = new System.Drawing.Size(33, 20);
            this.checkEditJ2.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 66);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(82, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("轴温度阈值(℃)");
            // 
            // checkEditJ6
            // 
            this.checkEditJ6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkEditJ6.EditValue = true;
            this.checkEditJ6.Location = new System.Drawing.Point(183, 35);
            this.checkEditJ6.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditJ6.Name = "checkEditJ6";
            this.checkEditJ6.Properties.Caption = Braneza.DralaRaLab.UI.View.UITools.GTR("J6");
            this.checkEditJ6.Size = new System.Drawing.Size(33, 20);
            this.checkEditJ6.TabIndex = 8;
            // 
            // checkEditJ3
            // 
            this.checkEditJ3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkEditJ3.EditValue = true;
            this.checkEditJ3.Location = new System.Drawing.Point(183, 5);
            this.checkEditJ3.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditJ3.Name = "checkEditJ3";
            this.checkEditJ3.Properties.Caption = Braneza.DralaRaLab.UI.View.UITools.GTR("J3");
            this.checkEditJ3.Size = new System.Drawing.Size(33, 20);
            this.checkEditJ3.TabIndex = 5;
            // 
            // checkEditJ5
            // 
            this.checkEditJ5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkEditJ5.EditValue = true;
            this.checkEditJ5.Location = new System.Drawing.Point(140, 35);
            this.checkEditJ5.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditJ5.Name = "checkEditJ5";
            this.checkEditJ5.Properties.Caption = Braneza.DralaRaLab.UI.View.UITools.GTR("J5");
            this.checkEditJ5.Size = new System.Drawing.Size(33, 20);
            this.checkEditJ5.TabIndex = 7;
            // 
            // checkEditJ4
            // 
            this.checkEditJ4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkEditJ4.EditValue = true;
            this.checkEditJ4.Location = new System.Drawing.Point(97, 35);
            this.checkEditJ4.Margin = new System.Windows.Forms.Padding(5);
            this.checkEditJ4.Name = "checkEditJ4";
            this.checkEditJ4.Properties.Caption = Braneza.DralaRaLab.UI.View.UITools.GTR("J4");
            this.checkEditJ4.Size = new System.Drawing.Size(33, 20);
            this.checkEditJ4.TabIndex = 6;
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Location = new System.Drawing.Point(226, 66);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(47, 14);
            this.labelControl12.TabIndex = 14;
            this.labelControl12.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("(0~100)");
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(316, 61);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(0, 14);
            this.labelControl7.TabIndex = 10;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.evbevioTableLayoutPanel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(330, 65);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("1 - 热机策略");
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.ColumnCount = 3;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.Controls.Add(this.cmbMode, 1, 0);
            this.evbevioTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 2;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(316, 30);
            this.evbevioTableLayoutPanel1.TabIndex = 1;
            // 
            // cmbMode
            // 
            this.cmbMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbMode.Location = new System.Drawing.Point(63, 5);
            this.cmbMode.Margin = new System.Windows.Forms.Padding(5);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMode.Size = new System.Drawing.Size(156, 20);
            this.cmbMode.TabIndex = 1;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("热机策略");
            // 
            // evbevioTableLayoutPanel4
            // 
            this.evbevioTableLayoutPanel4.AutoSize = true;
            this.evbevioTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel4.ColumnCount = 2;
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel4.Controls.Add(this.groupControl1, 0, 0);
            this.evbevioTableLayoutPanel4.Controls.Add(this.groupControl3, 0, 2);
            this.evbevioTableLayoutPanel4.Controls.Add(this.groupControl2, 0, 1);
            this.evbevioTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel4.Location = new System.Drawing.Point(5, 5);
            this.evbevioTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel4.Name = "evbevioTableLayoutPanel4";
            this.evbevioTableLayoutPanel4.RowCount = 4;
            this.evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel4.Size = new System.Drawing.Size(340, 329);
            this.evbevioTableLayoutPanel4.TabIndex = 7;
            // 
            // WarmUpMachineSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel4);
            this.DoubleBuffered = true;
            this.Name = "WarmUpMachineSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(350, 339);
            this.Load += new System.EventHandler(this.WarmUpMachineSubView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.evbevioTableLayoutPanel2.ResumeLayout(false);
            this.evbevioTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIntervalTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInitSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.evbevioTableLayoutPanel3.ResumeLayout(false);
            this.evbevioTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJ4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode.Properties)).EndInit();
            this.evbevioTableLayoutPanel4.ResumeLayout(false);
            this.evbevioTableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private SyvaTia.Business.InoGroupControl groupControl3;
        private SyvaTia.Business.InoGroupControl groupControl2;
        private SyvaTia.Business.InoGroupControl groupControl1;
        private SyvaTia.Business.InoLabelControl labelControl6;
        private SyvaTia.Business.InoLabelControl labelControl5;
        private SyvaTia.Business.InoLabelControl labelControl4;
        private SyvaTia.Business.InoLabelControl labelControl3;
        private SyvaTia.Business.InoLabelControl labelControl2;
        private SyvaTia.Business.InoLabelControl labelControl1;
        private SyvaTia.Business.InoCheckEdit checkEditJ6;
        private SyvaTia.Business.InoCheckEdit checkEditJ5;
        private SyvaTia.Business.InoCheckEdit checkEditJ4;
        private SyvaTia.Business.InoCheckEdit checkEditJ3;
        private SyvaTia.Business.InoCheckEdit checkEditJ2;
        private SyvaTia.Business.InoCheckEdit checkEditJ1;
        private SyvaTia.Business.InoComboBoxEdit cmbMode;
        private SyvaTia.Business.InoLabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit spinEditIntervalTime;
        private DevExpress.XtraEditors.SpinEdit spinEditInitSpeed;
        private DevExpress.XtraEditors.SpinEdit spinEditTime;
        private DevExpress.XtraEditors.SpinEdit spinEditThreshold;
        private SyvaTia.Business.InoLabelControl labelControl11;
        private SyvaTia.Business.InoLabelControl labelControl14;
        private SyvaTia.Business.InoLabelControl labelControl13;
        private SyvaTia.Business.InoLabelControl labelControl12;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel2;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel3;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel1;
        private SyvaTia.Business.InoTableLayoutPanel evbevioTableLayoutPanel4;
    }
}
