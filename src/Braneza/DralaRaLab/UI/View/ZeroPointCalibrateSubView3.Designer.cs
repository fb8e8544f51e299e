using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ZeroPointCalibrateSubView3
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStep1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStep2 = new DevExpress.XtraEditors.LabelControl();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelCurrentValue = new DevExpress.XtraEditors.LabelControl();
            this.labelCalibrateValue = new DevExpress.XtraEditors.LabelControl();
            this.labelAxis = new DevExpress.XtraEditors.LabelControl();
            this.labelJ4 = new DevExpress.XtraEditors.LabelControl();
            this.labelJ6 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCalValJ6 = new DevExpress.XtraEditors.LabelControl();
            this.labelCalValJ5 = new DevExpress.XtraEditors.LabelControl();
            this.labelJ5 = new DevExpress.XtraEditors.LabelControl();
            this.labelCalValJ4 = new DevExpress.XtraEditors.LabelControl();
            this.checkJ6 = new DevExpress.XtraEditors.CheckEdit();
            this.labelCalValJ3 = new DevExpress.XtraEditors.LabelControl();
            this.checkJ5 = new DevExpress.XtraEditors.CheckEdit();
            this.labelCalValJ2 = new DevExpress.XtraEditors.LabelControl();
            this.labelCalValJ1 = new DevExpress.XtraEditors.LabelControl();
            this.checkAll = new DevExpress.XtraEditors.CheckEdit();
            this.labelCurValJ6 = new DevExpress.XtraEditors.LabelControl();
            this.checkJ1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelCurValJ5 = new DevExpress.XtraEditors.LabelControl();
            this.labelCurValJ4 = new DevExpress.XtraEditors.LabelControl();
            this.checkJ2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelCurValJ3 = new DevExpress.XtraEditors.LabelControl();
            this.labelJ3 = new DevExpress.XtraEditors.LabelControl();
            this.labelCurValJ2 = new DevExpress.XtraEditors.LabelControl();
            this.checkJ3 = new DevExpress.XtraEditors.CheckEdit();
            this.labelCurValJ1 = new DevExpress.XtraEditors.LabelControl();
            this.labelJ2 = new DevExpress.XtraEditors.LabelControl();
            this.labelStatusJ6 = new DevExpress.XtraEditors.LabelControl();
            this.checkJ4 = new DevExpress.XtraEditors.CheckEdit();
            this.labelStatusJ5 = new DevExpress.XtraEditors.LabelControl();
            this.LabelJ1 = new DevExpress.XtraEditors.LabelControl();
            this.labelStatusJ4 = new DevExpress.XtraEditors.LabelControl();
            this.labelStatusJ3 = new DevExpress.XtraEditors.LabelControl();
            this.labelStatusJ2 = new DevExpress.XtraEditors.LabelControl();
            this.labelStatusJ1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDowelCheck = new SyvaTia.Business.InoSimpleButton();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelCalibrateMode = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2.SuspendLayout();
            this.checkJ6.Properties.BeginInit();
            this.checkJ5.Properties.BeginInit();
            this.checkAll.Properties.BeginInit();
            this.checkJ1.Properties.BeginInit();
            this.checkJ2.Properties.BeginInit();
            this.checkJ3.Properties.BeginInit();
            this.checkJ4.Properties.BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.pictureEdit1.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(3, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(126, 24);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = UITools.GTR("三、零点校准");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Location = new System.Drawing.Point(34, 498);
            this.labelControl2.MinimumSize = new System.Drawing.Size(550, 40);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(550, 40);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = UITools.GTR("注意：零点校准完成后请检查所有关节定位销是否已拆卸");
            // 
            // labelControlStep1
            // 
            this.labelControlStep1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlStep1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControlStep1.Appearance.Options.UseFont = true;
            this.labelControlStep1.Appearance.Options.UseForeColor = true;
            this.labelControlStep1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlStep1.Enabled = false;
            this.labelControlStep1.Location = new System.Drawing.Point(34, 63);
            this.labelControlStep1.Name = "labelControlStep1";
            this.labelControlStep1.Size = new System.Drawing.Size(124, 23);
            this.labelControlStep1.TabIndex = 5;
            this.labelControlStep1.Text = UITools.GTR("1、选中校准轴");
            // 
            // labelControlStep2
            // 
            this.labelControlStep2.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlStep2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControlStep2.Appearance.Options.UseFont = true;
            this.labelControlStep2.Appearance.Options.UseForeColor = true;
            this.labelControlStep2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlStep2.Enabled = false;
            this.labelControlStep2.Location = new System.Drawing.Point(3, 3);
            this.labelControlStep2.MinimumSize = new System.Drawing.Size(120, 40);
            this.labelControlStep2.Name = "labelControlStep2";
            this.labelControlStep2.Size = new System.Drawing.Size(120, 40);
            this.labelControlStep2.TabIndex = 6;
            this.labelControlStep2.Text = UITools.GTR("2、校准操作");
            // 
            // btnStart
            // 
            this.btnStart.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnStart.Appearance.Options.UseFont = true;
            this.btnStart.AutoSize = true;
            this.btnStart.AutoWidthInLayoutControl = true;
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStart.Location = new System.Drawing.Point(129, 3);
            this.btnStart.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(150, 40);
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = UITools.GTR("启动校准");
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnStop.Appearance.Options.UseFont = true;
            this.btnStop.AutoSize = true;
            this.btnStop.AutoWidthInLayoutControl = true;
            this.btnStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStop.Location = new System.Drawing.Point(285, 3);
            this.btnStop.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(150, 40);
            this.btnStop.TabIndex = 8;
            this.btnStop.Text = UITools.GTR("停止校准");
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl3.Enabled = false;
            this.labelControl3.Location = new System.Drawing.Point(3, 49);
            this.labelControl3.MinimumSize = new System.Drawing.Size(120, 40);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(120, 40);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = UITools.GTR("3、参数设置");
            // 
            // btnApply
            // 
            this.btnApply.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnApply.Appearance.Options.UseFont = true;
            this.btnApply.AutoSize = true;
            this.btnApply.AutoWidthInLayoutControl = true;
            this.btnApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApply.Location = new System.Drawing.Point(129, 49);
            this.btnApply.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(150, 40);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = UITools.GTR("应用校准值");
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnReset.Appearance.Options.UseFont = true;
            this.btnReset.AutoSize = true;
            this.btnReset.AutoWidthInLayoutControl = true;
            this.btnReset.Location = new System.Drawing.Point(683, 440);
            this.btnReset.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(150, 40);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = UITools.GTR("参数重置");
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Location = new System.Drawing.Point(81, 110);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 0);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // labelStatus
            // 
            this.labelStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Appearance.Options.UseFont = true;
            this.labelStatus.Appearance.Options.UseTextOptions = true;
            this.labelStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStatus.Location = new System.Drawing.Point(138, 5);
            this.labelStatus.MinimumSize = new System.Drawing.Size(105, 30);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(105, 30);
            this.labelStatus.TabIndex = 15;
            this.labelStatus.Text = UITools.GTR("状态");
            // 
            // labelCurrentValue
            // 
            this.labelCurrentValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentValue.Appearance.Options.UseFont = true;
            this.labelCurrentValue.Appearance.Options.UseTextOptions = true;
            this.labelCurrentValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCurrentValue.Location = new System.Drawing.Point(251, 5);
            this.labelCurrentValue.MinimumSize = new System.Drawing.Size(150, 30);
            this.labelCurrentValue.Name = "labelCurrentValue";
            this.labelCurrentValue.Size = new System.Drawing.Size(150, 30);
            this.labelCurrentValue.TabIndex = 35;
            this.labelCurrentValue.Text = UITools.GTR("当前值");
            // 
            // labelCalibrateValue
            // 
            this.labelCalibrateValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalibrateValue.Appearance.Options.UseFont = true;
            this.labelCalibrateValue.Appearance.Options.UseTextOptions = true;
            this.labelCalibrateValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCalibrateValue.Location = new System.Drawing.Point(409, 5);
            this.labelCalibrateValue.MinimumSize = new System.Drawing.Size(150, 30);
            this.labelCalibrateValue.Name = "labelCalibrateValue";
            this.labelCalibrateValue.Size = new System.Drawing.Size(150, 30);
            this.labelCalibrateValue.TabIndex = 36;
            this.labelCalibrateValue.Text = UITools.GTR("校准值");
            // 
            // labelAxis
            // 
            this.labelAxis.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAxis.Appearance.Options.UseFont = true;
            this.labelAxis.Appearance.Options.UseTextOptions = true;
            this.labelAxis.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelAxis.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelAxis.Location = new System.Drawing.Point(33, 5);
            this.labelAxis.MinimumSize = new System.Drawing.Size(97, 30);
            this.labelAxis.Name = "labelAxis";
            this.labelAxis.Size = new System.Drawing.Size(97, 30);
            this.labelAxis.TabIndex = 14;
            this.labelAxis.Text = UITools.GTR("轴");
            // 
            // labelJ4
            // 
            this.labelJ4.Appearance.Options.UseTextOptions = true;
            this.labelJ4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelJ4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelJ4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelJ4.Location = new System.Drawing.Point(33, 158);
            this.labelJ4.MinimumSize = new System.Drawing.Size(97, 30);
            this.labelJ4.Name = "labelJ4";
            this.labelJ4.Size = new System.Drawing.Size(97, 30);
            this.labelJ4.TabIndex = 38;
            this.labelJ4.Text = UITools.GTR("J4");
            // 
            // labelJ6
            // 
            this.labelJ6.Appearance.Options.UseTextOptions = true;
            this.labelJ6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelJ6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelJ6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelJ6.Location = new System.Drawing.Point(33, 234);
            this.labelJ6.MinimumSize = new System.Drawing.Size(97, 30);
            this.labelJ6.Name = "labelJ6";
            this.labelJ6.Size = new System.Drawing.Size(97, 30);
            this.labelJ6.TabIndex = 40;
            this.labelJ6.Text = UITools.GTR("J6");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.labelCalValJ6, 4, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelCalibrateValue, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelCalValJ5, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelJ5, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelCalValJ4, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.checkJ6, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelCalValJ3, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkJ5, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelCalValJ2, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelJ6, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelCalValJ1, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkAll, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelCurValJ6, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.checkJ1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelCurValJ5, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelJ4, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelCurValJ4, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.checkJ2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelCurValJ3, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelJ3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelCurValJ2, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.checkJ3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelCurValJ1, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelJ2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelStatusJ6, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.checkJ4, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelStatusJ5, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.LabelJ1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelStatusJ4, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelAxis, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelStatusJ3, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelStatus, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelStatusJ2, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelCurrentValue, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelStatusJ1, 2, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(34, 92);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(564, 269);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // labelCalValJ6
            // 
            this.labelCalValJ6.Appearance.Options.UseTextOptions = true;
            this.labelCalValJ6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCalValJ6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCalValJ6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCalValJ6.Location = new System.Drawing.Point(409, 234);
            this.labelCalValJ6.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCalValJ6.Name = "labelCalValJ6";
            this.labelCalValJ6.Size = new System.Drawing.Size(150, 30);
            this.labelCalValJ6.TabIndex = 34;
            this.labelCalValJ6.Text = UITools.GTR("-");
            // 
            // labelCalValJ5
            // 
            this.labelCalValJ5.Appearance.Options.UseTextOptions = true;
            this.labelCalValJ5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCalValJ5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCalValJ5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCalValJ5.Location = new System.Drawing.Point(409, 196);
            this.labelCalValJ5.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCalValJ5.Name = "labelCalValJ5";
            this.labelCalValJ5.Size = new System.Drawing.Size(150, 30);
            this.labelCalValJ5.TabIndex = 33;
            this.labelCalValJ5.Text = UITools.GTR("-");
            // 
            // labelJ5
            // 
            this.labelJ5.Appearance.Options.UseTextOptions = true;
            this.labelJ5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelJ5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelJ5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelJ5.Location = new System.Drawing.Point(33, 196);
            this.labelJ5.MinimumSize = new System.Drawing.Size(97, 30);
            this.labelJ5.Name = "labelJ5";
            this.labelJ5.Size = new System.Drawing.Size(97, 30);
            this.labelJ5.TabIndex = 41;
            this.labelJ5.Text = UITools.GTR("J5");
            // 
            // labelCalValJ4
            // 
            this.labelCalValJ4.Appearance.Options.UseTextOptions = true;
            this.labelCalValJ4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCalValJ4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCalValJ4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCalValJ4.Location = new System.Drawing.Point(409, 158);
            this.labelCalValJ4.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCalValJ4.Name = "labelCalValJ4";
            this.labelCalValJ4.Size = new System.Drawing.Size(150, 30);
            this.labelCalValJ4.TabIndex = 32;
            this.labelCalValJ4.Text = UITools.GTR("-");
            // 
            // checkJ6
            // 
            this.checkJ6.AutoSizeInLayoutControl = true;
            this.checkJ6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkJ6.Location = new System.Drawing.Point(5, 234);
            this.checkJ6.MaximumSize = new System.Drawing.Size(20, 30);
            this.checkJ6.MinimumSize = new System.Drawing.Size(20, 30);
            this.checkJ6.Name = "checkJ6";
            this.checkJ6.Properties.Caption = UITools.GTR("");
            this.checkJ6.Size = new System.Drawing.Size(20, 30);
            this.checkJ6.TabIndex = 15;
            this.checkJ6.CheckStateChanged += new System.EventHandler(this.checkEdit_CheckStateChanged);
            // 
            // labelCalValJ3
            // 
            this.labelCalValJ3.Appearance.Options.UseTextOptions = true;
            this.labelCalValJ3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCalValJ3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCalValJ3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelCalValJ3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCalValJ3.Location = new System.Drawing.Point(409, 120);
            this.labelCalValJ3.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCalValJ3.Name = "labelCalValJ3";
            this.labelCalValJ3.Size = new System.Drawing.Size(150, 30);
            this.labelCalValJ3.TabIndex = 31;
            this.labelCalValJ3.Text = UITools.GTR("-");
            // 
            // checkJ5
            // 
            this.checkJ5.AutoSizeInLayoutControl = true;
            this.checkJ5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkJ5.Location = new System.Drawing.Point(5, 196);
            this.checkJ5.MaximumSize = new System.Drawing.Size(20, 30);
            this.checkJ5.MinimumSize = new System.Drawing.Size(20, 30);
            this.checkJ5.Name = "checkJ5";
            this.checkJ5.Properties.Caption = UITools.GTR("");
            this.checkJ5.Size = new System.Drawing.Size(20, 30);
            this.checkJ5.TabIndex = 15;
            this.checkJ5.CheckStateChanged += new System.EventHandler(this.checkEdit_CheckStateChanged);
            // 
            // labelCalValJ2
            // 
            this.labelCalValJ2.Appearance.Options.UseTextOptions = true;
            this.labelCalValJ2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCalValJ2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCalValJ2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCalValJ2.Location = new System.Drawing.Point(409, 81);
            this.labelCalValJ2.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCalValJ2.Name = "labelCalValJ2";
            this.labelCalValJ2.Size = new System.Drawing.Size(150, 31);
            this.labelCalValJ2.TabIndex = 30;
            this.labelCalValJ2.Text = UITools.GTR("-");
            // 
            // labelCalValJ1
            // 
            this.labelCalValJ1.Appearance.Options.UseTextOptions = true;
            this.labelCalValJ1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCalValJ1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCalValJ1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCalValJ1.Location = new System.Drawing.Point(409, 43);
            this.labelCalValJ1.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCalValJ1.Name = "labelCalValJ1";
            this.labelCalValJ1.Size = new System.Drawing.Size(150, 30);
            this.labelCalValJ1.TabIndex = 29;
            this.labelCalValJ1.Text = UITools.GTR("-");
            // 
            // checkAll
            // 
            this.checkAll.AutoSizeInLayoutControl = true;
            this.checkAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkAll.Location = new System.Drawing.Point(5, 5);
            this.checkAll.MaximumSize = new System.Drawing.Size(20, 30);
            this.checkAll.MinimumSize = new System.Drawing.Size(20, 30);
            this.checkAll.Name = "checkAll";
            this.checkAll.Properties.Caption = UITools.GTR("");
            this.checkAll.Size = new System.Drawing.Size(20, 30);
            this.checkAll.TabIndex = 11;
            this.checkAll.CheckStateChanged += new System.EventHandler(this.checkEdit_CheckStateChanged);
            // 
            // labelCurValJ6
            // 
            this.labelCurValJ6.Appearance.Options.UseTextOptions = true;
            this.labelCurValJ6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCurValJ6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCurValJ6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurValJ6.Location = new System.Drawing.Point(251, 234);
            this.labelCurValJ6.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCurValJ6.Name = "labelCurValJ6";
            this.labelCurValJ6.Size = new System.Drawing.Size(150, 30);
            this.labelCurValJ6.TabIndex = 28;
            this.labelCurValJ6.Text = UITools.GTR("-");
            // 
            // checkJ1
            // 
            this.checkJ1.AutoSizeInLayoutControl = true;
            this.checkJ1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkJ1.Location = new System.Drawing.Point(5, 43);
            this.checkJ1.MaximumSize = new System.Drawing.Size(20, 30);
            this.checkJ1.MinimumSize = new System.Drawing.Size(20, 30);
            this.checkJ1.Name = "checkJ1";
            this.checkJ1.Properties.Caption = UITools.GTR("");
            this.checkJ1.Size = new System.Drawing.Size(20, 30);
            this.checkJ1.TabIndex = 12;
            this.checkJ1.CheckStateChanged += new System.EventHandler(this.checkEdit_CheckStateChanged);
            // 
            // labelCurValJ5
            // 
            this.labelCurValJ5.Appearance.Options.UseTextOptions = true;
            this.labelCurValJ5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCurValJ5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCurValJ5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurValJ5.Location = new System.Drawing.Point(251, 196);
            this.labelCurValJ5.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCurValJ5.Name = "labelCurValJ5";
            this.labelCurValJ5.Size = new System.Drawing.Size(150, 30);
            this.labelCurValJ5.TabIndex = 27;
            this.labelCurValJ5.Text = UITools.GTR("-");
            // 
            // labelCurValJ4
            // 
            this.labelCurValJ4.Appearance.Options.UseTextOptions = true;
            this.labelCurValJ4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCurValJ4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCurValJ4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurValJ4.Location = new System.Drawing.Point(251, 158);
            this.labelCurValJ4.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCurValJ4.Name = "labelCurValJ4";
            this.labelCurValJ4.Size = new System.Drawing.Size(150, 30);
            this.labelCurValJ4.TabIndex = 26;
            this.labelCurValJ4.Text = UITools.GTR("-");
            // 
            // checkJ2
            // 
            this.checkJ2.AutoSizeInLayoutControl = true;
            this.checkJ2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkJ2.Location = new System.Drawing.Point(5, 81);
            this.checkJ2.MaximumSize = new System.Drawing.Size(20, 30);
            this.checkJ2.MinimumSize = new System.Drawing.Size(20, 30);
            this.checkJ2.Name = "checkJ2";
            this.checkJ2.Properties.Caption = UITools.GTR("");
            this.checkJ2.Size = new System.Drawing.Size(20, 30);
            this.checkJ2.TabIndex = 13;
            this.checkJ2.CheckStateChanged += new System.EventHandler(this.checkEdit_CheckStateChanged);
            // 
            // labelCurValJ3
            // 
            this.labelCurValJ3.Appearance.Options.UseTextOptions = true;
            this.labelCurValJ3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCurValJ3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCurValJ3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelCurValJ3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurValJ3.Location = new System.Drawing.Point(251, 120);
            this.labelCurValJ3.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCurValJ3.Name = "labelCurValJ3";
            this.labelCurValJ3.Size = new System.Drawing.Size(150, 30);
            this.labelCurValJ3.TabIndex = 25;
            this.labelCurValJ3.Text = UITools.GTR("-");
            // 
            // labelJ3
            // 
            this.labelJ3.Appearance.Options.UseTextOptions = true;
            this.labelJ3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelJ3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelJ3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelJ3.Location = new System.Drawing.Point(33, 120);
            this.labelJ3.MinimumSize = new System.Drawing.Size(97, 30);
            this.labelJ3.Name = "labelJ3";
            this.labelJ3.Size = new System.Drawing.Size(97, 30);
            this.labelJ3.TabIndex = 37;
            this.labelJ3.Text = UITools.GTR("J3");
            // 
            // labelCurValJ2
            // 
            this.labelCurValJ2.Appearance.Options.UseTextOptions = true;
            this.labelCurValJ2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCurValJ2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCurValJ2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurValJ2.Location = new System.Drawing.Point(251, 81);
            this.labelCurValJ2.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCurValJ2.Name = "labelCurValJ2";
            this.labelCurValJ2.Size = new System.Drawing.Size(150, 31);
            this.labelCurValJ2.TabIndex = 24;
            this.labelCurValJ2.Text = UITools.GTR("-");
            // 
            // checkJ3
            // 
            this.checkJ3.AutoSizeInLayoutControl = true;
            this.checkJ3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkJ3.Location = new System.Drawing.Point(5, 120);
            this.checkJ3.MaximumSize = new System.Drawing.Size(20, 30);
            this.checkJ3.MinimumSize = new System.Drawing.Size(20, 30);
            this.checkJ3.Name = "checkJ3";
            this.checkJ3.Properties.Caption = UITools.GTR("");
            this.checkJ3.Size = new System.Drawing.Size(20, 30);
            this.checkJ3.TabIndex = 13;
            this.checkJ3.CheckStateChanged += new System.EventHandler(this.checkEdit_CheckStateChanged);
            // 
            // labelCurValJ1
            // 
            this.labelCurValJ1.Appearance.Options.UseTextOptions = true;
            this.labelCurValJ1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelCurValJ1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelCurValJ1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurValJ1.Location = new System.Drawing.Point(251, 43);
            this.labelCurValJ1.MinimumSize = new System.Drawing.Size(150, 25);
            this.labelCurValJ1.Name = "labelCurValJ1";
            this.labelCurValJ1.Size = new System.Drawing.Size(150, 30);
            this.labelCurValJ1.TabIndex = 20;
            this.labelCurValJ1.Text = UITools.GTR("-");
            // 
            // labelJ2
            // 
            this.labelJ2.Appearance.Options.UseTextOptions = true;
            this.labelJ2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelJ2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelJ2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelJ2.Location = new System.Drawing.Point(33, 81);
            this.labelJ2.MinimumSize = new System.Drawing.Size(97, 30);
            this.labelJ2.Name = "labelJ2";
            this.labelJ2.Size = new System.Drawing.Size(97, 31);
            this.labelJ2.TabIndex = 15;
            this.labelJ2.Text = UITools.GTR("J2");
            // 
            // labelStatusJ6
            // 
            this.labelStatusJ6.Appearance.Options.UseTextOptions = true;
            this.labelStatusJ6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStatusJ6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStatusJ6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusJ6.Location = new System.Drawing.Point(138, 234);
            this.labelStatusJ6.Name = "labelStatusJ6";
            this.labelStatusJ6.Size = new System.Drawing.Size(105, 30);
            this.labelStatusJ6.TabIndex = 23;
            this.labelStatusJ6.Text = UITools.GTR("-");
            // 
            // checkJ4
            // 
            this.checkJ4.AutoSizeInLayoutControl = true;
            this.checkJ4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkJ4.Location = new System.Drawing.Point(5, 158);
            this.checkJ4.MaximumSize = new System.Drawing.Size(20, 30);
            this.checkJ4.MinimumSize = new System.Drawing.Size(20, 30);
            this.checkJ4.Name = "checkJ4";
            this.checkJ4.Properties.Caption = UITools.GTR("");
            this.checkJ4.Size = new System.Drawing.Size(20, 30);
            this.checkJ4.TabIndex = 13;
            this.checkJ4.CheckStateChanged += new System.EventHandler(this.checkEdit_CheckStateChanged);
            // 
            // labelStatusJ5
            // 
            this.labelStatusJ5.Appearance.Options.UseTextOptions = true;
            this.labelStatusJ5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStatusJ5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStatusJ5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusJ5.Location = new System.Drawing.Point(138, 196);
            this.labelStatusJ5.Name = "labelStatusJ5";
            this.labelStatusJ5.Size = new System.Drawing.Size(105, 30);
            this.labelStatusJ5.TabIndex = 22;
            this.labelStatusJ5.Text = UITools.GTR("-");
            // 
            // LabelJ1
            // 
            this.LabelJ1.Appearance.Options.UseTextOptions = true;
            this.LabelJ1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LabelJ1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.LabelJ1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelJ1.Location = new System.Drawing.Point(33, 43);
            this.LabelJ1.MinimumSize = new System.Drawing.Size(97, 30);
            this.LabelJ1.Name = "LabelJ1";
            this.LabelJ1.Size = new System.Drawing.Size(97, 30);
            this.LabelJ1.TabIndex = 14;
            this.LabelJ1.Text = UITools.GTR("J1");
            // 
            // labelStatusJ4
            // 
            this.labelStatusJ4.Appearance.Options.UseTextOptions = true;
            this.labelStatusJ4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStatusJ4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStatusJ4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusJ4.Location = new System.Drawing.Point(138, 158);
            this.labelStatusJ4.Name = "labelStatusJ4";
            this.labelStatusJ4.Size = new System.Drawing.Size(105, 30);
            this.labelStatusJ4.TabIndex = 21;
            this.labelStatusJ4.Text = UITools.GTR("-");
            // 
            // labelStatusJ3
            // 
            this.labelStatusJ3.Appearance.Options.UseTextOptions = true;
            this.labelStatusJ3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStatusJ3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStatusJ3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelStatusJ3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusJ3.Location = new System.Drawing.Point(138, 120);
            this.labelStatusJ3.Name = "labelStatusJ3";
            this.labelStatusJ3.Size = new System.Drawing.Size(105, 30);
            this.labelStatusJ3.TabIndex = 20;
            this.labelStatusJ3.Text = UITools.GTR("-");
            // 
            // labelStatusJ2
            // 
            this.labelStatusJ2.Appearance.Options.UseTextOptions = true;
            this.labelStatusJ2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStatusJ2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStatusJ2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusJ2.Location = new System.Drawing.Point(138, 81);
            this.labelStatusJ2.Name = "labelStatusJ2";
            this.labelStatusJ2.Size = new System.Drawing.Size(105, 31);
            this.labelStatusJ2.TabIndex = 19;
            this.labelStatusJ2.Text = UITools.GTR("-");
            // 
            // labelStatusJ1
            // 
            this.labelStatusJ1.Appearance.Options.UseTextOptions = true;
            this.labelStatusJ1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStatusJ1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStatusJ1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusJ1.Location = new System.Drawing.Point(138, 43);
            this.labelStatusJ1.Name = "labelStatusJ1";
            this.labelStatusJ1.Size = new System.Drawing.Size(105, 30);
            this.labelStatusJ1.TabIndex = 18;
            this.labelStatusJ1.Text = UITools.GTR("-");
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.labelControlStep2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnStart, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnStop, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnApply, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnDowelCheck, 2, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(34, 388);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(438, 92);
            this.tableLayoutPanel3.TabIndex = 15;
            // 
            // btnDowelCheck
            // 
            this.btnDowelCheck.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnDowelCheck.Appearance.Options.UseFont = true;
            this.btnDowelCheck.AutoSize = true;
            this.btnDowelCheck.AutoWidthInLayoutControl = true;
            this.btnDowelCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDowelCheck.Location = new System.Drawing.Point(285, 49);
            this.btnDowelCheck.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnDowelCheck.Name = "btnDowelCheck";
            this.btnDowelCheck.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnDowelCheck.Size = new System.Drawing.Size(150, 40);
            this.btnDowelCheck.TabIndex = 11;
            this.btnDowelCheck.Text = UITools.GTR("定位销验证");
            this.btnDowelCheck.Click += new System.EventHandler(this.btnDowelCheck_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(625, 92);
            this.pictureEdit1.MaximumSize = new System.Drawing.Size(281, 329);
            this.pictureEdit1.MinimumSize = new System.Drawing.Size(281, 329);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit1.Size = new System.Drawing.Size(281, 329);
            this.pictureEdit1.TabIndex = 11;
            // 
            // labelCalibrateMode
            // 
            this.labelCalibrateMode.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalibrateMode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelCalibrateMode.Appearance.Options.UseFont = true;
            this.labelCalibrateMode.Appearance.Options.UseForeColor = true;
            this.labelCalibrateMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelCalibrateMode.Enabled = false;
            this.labelCalibrateMode.Location = new System.Drawing.Point(294, 63);
            this.labelCalibrateMode.Name = "labelCalibrateMode";
            this.labelCalibrateMode.Size = new System.Drawing.Size(133, 23);
            this.labelCalibrateMode.TabIndex = 16;
            this.labelCalibrateMode.Text = UITools.GTR("校准模式：标准");
            // 
            // ZeroPointCalibrateSubView3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.labelCalibrateMode);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.labelControlStep1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1100, 550);
            this.Name = "ZeroPointCalibrateSubView3";
            this.Size = new System.Drawing.Size(1100, 550);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.checkJ6.Properties.EndInit();
            this.checkJ5.Properties.EndInit();
            this.checkAll.Properties.EndInit();
            this.checkJ1.Properties.EndInit();
            this.checkJ2.Properties.EndInit();
            this.checkJ3.Properties.EndInit();
            this.checkJ4.Properties.EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.pictureEdit1.Properties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControlStep1;
        private DevExpress.XtraEditors.LabelControl labelControlStep2;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnStop;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit checkJ4;
        private DevExpress.XtraEditors.CheckEdit checkAll;
        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraEditors.LabelControl labelCurrentValue;
        private DevExpress.XtraEditors.LabelControl labelCalibrateValue;
        private DevExpress.XtraEditors.LabelControl labelAxis;
        private DevExpress.XtraEditors.LabelControl labelJ4;
        private DevExpress.XtraEditors.LabelControl labelJ6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit checkJ1;
        private DevExpress.XtraEditors.CheckEdit checkJ2;
        private DevExpress.XtraEditors.LabelControl labelJ3;
        private DevExpress.XtraEditors.CheckEdit checkJ3;
        private DevExpress.XtraEditors.LabelControl labelJ2;
        private DevExpress.XtraEditors.LabelControl LabelJ1;
        private DevExpress.XtraEditors.LabelControl labelJ5;
        private DevExpress.XtraEditors.CheckEdit checkJ6;
        private DevExpress.XtraEditors.CheckEdit checkJ5;
        private DevExpress.XtraEditors.LabelControl labelCalValJ6;
        private DevExpress.XtraEditors.LabelControl labelCalValJ5;
        private DevExpress.XtraEditors.LabelControl labelCalValJ4;
        private DevExpress.XtraEditors.LabelControl labelCalValJ3;
        private DevExpress.XtraEditors.LabelControl labelCalValJ2;
        private DevExpress.XtraEditors.LabelControl labelCalValJ1;
        private DevExpress.XtraEditors.LabelControl labelCurValJ6;
        private DevExpress.XtraEditors.LabelControl labelCurValJ5;
        private DevExpress.XtraEditors.LabelControl labelCurValJ4;
        private DevExpress.XtraEditors.LabelControl labelCurValJ3;
        private DevExpress.XtraEditors.LabelControl labelCurValJ2;
        private DevExpress.XtraEditors.LabelControl labelCurValJ1;
        private DevExpress.XtraEditors.LabelControl labelStatusJ6;
        private DevExpress.XtraEditors.LabelControl labelStatusJ5;
        private DevExpress.XtraEditors.LabelControl labelStatusJ4;
        private DevExpress.XtraEditors.LabelControl labelStatusJ3;
        private DevExpress.XtraEditors.LabelControl labelStatusJ2;
        private DevExpress.XtraEditors.LabelControl labelStatusJ1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelCalibrateMode;
        private InoSimpleButton btnDowelCheck;
    }
}
