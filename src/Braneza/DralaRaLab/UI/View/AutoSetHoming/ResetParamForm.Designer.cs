using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.AutoSetHoming
{
    partial class ResetParamForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetParamForm));
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.btnSave = new InoSimpleButton();
            this.textJ1 = new InoTextEdit();
            this.textJ2 = new InoTextEdit();
            this.textJ3 = new InoTextEdit();
            this.textJ4 = new InoTextEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textToolJ1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textJ5 = new DevExpress.XtraEditors.TextEdit();
            this.textJ6 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.textToolJ2 = new DevExpress.XtraEditors.TextEdit();
            this.textToolJ3 = new DevExpress.XtraEditors.TextEdit();
            this.textToolJ4 = new DevExpress.XtraEditors.TextEdit();
            this.textToolJ5 = new DevExpress.XtraEditors.TextEdit();
            this.textToolJ6 = new DevExpress.XtraEditors.TextEdit();
            this.textCurrentJ1 = new DevExpress.XtraEditors.TextEdit();
            this.textCurrentJ2 = new DevExpress.XtraEditors.TextEdit();
            this.textCurrentJ3 = new DevExpress.XtraEditors.TextEdit();
            this.textCurrentJ4 = new DevExpress.XtraEditors.TextEdit();
            this.textCurrentJ5 = new DevExpress.XtraEditors.TextEdit();
            this.textCurrentJ6 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ4.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ6.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 22);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(484, 36);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("请谨慎修改这些参数！仅在进入回零模式失败，且提示“缺少参数，请在厂家指导下重置参数”时使用！");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(3, 42);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 30);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("J1");
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(3, 80);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 30);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = UITools.GTR("J2");
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(3, 118);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(50, 30);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = UITools.GTR("J3");
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(3, 156);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(50, 30);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = UITools.GTR("J4");
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(195, 270);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 27);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = UITools.GTR("保存");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // textJ1
            // 
            this.textJ1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textJ1.EditValue = "0";
            this.textJ1.Location = new System.Drawing.Point(59, 42);
            this.textJ1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ1.MinimumSize = new System.Drawing.Size(110, 30);
            this.textJ1.Name = "textJ1";
            this.textJ1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ1.Properties.Appearance.Options.UseFont = true;
            this.textJ1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ1.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ1.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ1.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ1.Size = new System.Drawing.Size(110, 30);
            this.textJ1.TabIndex = 6;
            this.textJ1.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textJ2
            // 
            this.textJ2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textJ2.EditValue = "0";
            this.textJ2.Location = new System.Drawing.Point(59, 80);
            this.textJ2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ2.MinimumSize = new System.Drawing.Size(110, 30);
            this.textJ2.Name = "textJ2";
            this.textJ2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ2.Properties.Appearance.Options.UseFont = true;
            this.textJ2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ2.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ2.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ2.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ2.Size = new System.Drawing.Size(110, 30);
            this.textJ2.TabIndex = 7;
            this.textJ2.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textJ3
            // 
            this.textJ3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textJ3.EditValue = "0";
            this.textJ3.Location = new System.Drawing.Point(59, 118);
            this.textJ3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ3.MinimumSize = new System.Drawing.Size(110, 30);
            this.textJ3.Name = "textJ3";
            this.textJ3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ3.Properties.Appearance.Options.UseFont = true;
            this.textJ3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ3.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ3.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ3.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ3.Size = new System.Drawing.Size(110, 30);
            this.textJ3.TabIndex = 8;
            this.textJ3.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textJ4
            // 
            this.textJ4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textJ4.EditValue = "0";
            this.textJ4.Location = new System.Drawing.Point(59, 156);
            this.textJ4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ4.MinimumSize = new System.Drawing.Size(110, 30);
            this.textJ4.Name = "textJ4";
            this.textJ4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ4.Properties.Appearance.Options.UseFont = true;
            this.textJ4.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ4.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ4.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ4.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ4.Size = new System.Drawing.Size(110, 30);
            this.textJ4.TabIndex = 9;
            this.textJ4.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.inoTableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textToolJ1, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl17, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl11, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textJ3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textJ1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textJ4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textJ5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textJ6, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl9, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl10, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.textJ2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl12, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl13, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl14, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl15, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl16, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.textToolJ2, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.textToolJ3, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.textToolJ4, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.textToolJ5, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.textToolJ6, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.textCurrentJ1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.textCurrentJ2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textCurrentJ3, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.textCurrentJ4, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.textCurrentJ5, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.textCurrentJ6, 3, 6);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(29, 74);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(444, 301);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // textToolJ1
            // 
            this.textToolJ1.EditValue = "0";
            this.textToolJ1.Location = new System.Drawing.Point(331, 42);
            this.textToolJ1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textToolJ1.MinimumSize = new System.Drawing.Size(110, 30);
            this.textToolJ1.Name = "textToolJ1";
            this.textToolJ1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textToolJ1.Properties.Appearance.Options.UseFont = true;
            this.textToolJ1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textToolJ1.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textToolJ1.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textToolJ1.Properties.MaskSettings.Set("placeholder", '0');
            this.textToolJ1.Size = new System.Drawing.Size(110, 30);
            this.textToolJ1.TabIndex = 11;
            this.textToolJ1.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Options.UseTextOptions = true;
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl17.Location = new System.Drawing.Point(331, 4);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl17.MinimumSize = new System.Drawing.Size(50, 30);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(110, 30);
            this.labelControl17.TabIndex = 16;
            this.labelControl17.Text = UITools.GTR("负载偏置值");
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl11.Location = new System.Drawing.Point(291, 42);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(14, 30);
            this.labelControl11.TabIndex = 11;
            this.labelControl11.Text = UITools.GTR("%");
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(3, 4);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl8.MinimumSize = new System.Drawing.Size(50, 30);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(50, 30);
            this.labelControl8.TabIndex = 11;
            this.labelControl8.Text = UITools.GTR("轴号");
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(3, 232);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl7.MinimumSize = new System.Drawing.Size(50, 30);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(50, 30);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = UITools.GTR("J6");
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl6.Location = new System.Drawing.Point(3, 194);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(50, 30);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = UITools.GTR("J5");
            // 
            // textJ5
            // 
            this.textJ5.EditValue = "0";
            this.textJ5.Location = new System.Drawing.Point(59, 194);
            this.textJ5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ5.MinimumSize = new System.Drawing.Size(110, 30);
            this.textJ5.Name = "textJ5";
            this.textJ5.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ5.Properties.Appearance.Options.UseFont = true;
            this.textJ5.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ5.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ5.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ5.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ5.Size = new System.Drawing.Size(110, 30);
            this.textJ5.TabIndex = 11;
            this.textJ5.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textJ6
            // 
            this.textJ6.EditValue = "0";
            this.textJ6.Location = new System.Drawing.Point(59, 232);
            this.textJ6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ6.MinimumSize = new System.Drawing.Size(110, 30);
            this.textJ6.Name = "textJ6";
            this.textJ6.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ6.Properties.Appearance.Options.UseFont = true;
            this.textJ6.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ6.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ6.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ6.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ6.Size = new System.Drawing.Size(110, 30);
            this.textJ6.TabIndex = 11;
            this.textJ6.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl9.Location = new System.Drawing.Point(59, 4);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl9.MinimumSize = new System.Drawing.Size(50, 30);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(110, 30);
            this.labelControl9.TabIndex = 14;
            this.labelControl9.Text = UITools.GTR("零点偏置值");
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl10.Location = new System.Drawing.Point(195, 4);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl10.MinimumSize = new System.Drawing.Size(50, 30);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(90, 30);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = UITools.GTR("空载电流");
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl12.Location = new System.Drawing.Point(291, 80);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(14, 30);
            this.labelControl12.TabIndex = 16;
            this.labelControl12.Text = UITools.GTR("%");
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Options.UseTextOptions = true;
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl13.Location = new System.Drawing.Point(291, 118);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(14, 30);
            this.labelControl13.TabIndex = 17;
            this.labelControl13.Text = UITools.GTR("%");
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Options.UseTextOptions = true;
            this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl14.Location = new System.Drawing.Point(291, 156);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(14, 30);
            this.labelControl14.TabIndex = 18;
            this.labelControl14.Text = UITools.GTR("%");
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Options.UseTextOptions = true;
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl15.Location = new System.Drawing.Point(291, 194);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(14, 30);
            this.labelControl15.TabIndex = 19;
            this.labelControl15.Text = UITools.GTR("%");
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Options.UseTextOptions = true;
            this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl16.Location = new System.Drawing.Point(291, 232);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(14, 30);
            this.labelControl16.TabIndex = 20;
            this.labelControl16.Text = UITools.GTR("%");
            // 
            // textToolJ2
            // 
            this.textToolJ2.EditValue = "0";
            this.textToolJ2.Location = new System.Drawing.Point(331, 80);
            this.textToolJ2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textToolJ2.MinimumSize = new System.Drawing.Size(110, 30);
            this.textToolJ2.Name = "textToolJ2";
            this.textToolJ2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textToolJ2.Properties.Appearance.Options.UseFont = true;
            this.textToolJ2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textToolJ2.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textToolJ2.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textToolJ2.Properties.MaskSettings.Set("placeholder", '0');
            this.textToolJ2.Size = new System.Drawing.Size(110, 30);
            this.textToolJ2.TabIndex = 21;
            this.textToolJ2.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textToolJ3
            // 
            this.textToolJ3.EditValue = "0";
            this.textToolJ3.Location = new System.Drawing.Point(331, 118);
            this.textToolJ3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textToolJ3.MinimumSize = new System.Drawing.Size(110, 30);
            this.textToolJ3.Name = "textToolJ3";
            this.textToolJ3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textToolJ3.Properties.Appearance.Options.UseFont = true;
            this.textToolJ3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textToolJ3.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textToolJ3.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textToolJ3.Properties.MaskSettings.Set("placeholder", '0');
            this.textToolJ3.Size = new System.Drawing.Size(110, 30);
            this.textToolJ3.TabIndex = 22;
            this.textToolJ3.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textToolJ4
            // 
            this.textToolJ4.EditValue = "0";
            this.textToolJ4.Location = new System.Drawing.Point(331, 156);
            this.textToolJ4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textToolJ4.MinimumSize = new System.Drawing.Size(110, 30);
            this.textToolJ4.Name = "textToolJ4";
            this.textToolJ4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textToolJ4.Properties.Appearance.Options.UseFont = true;
            this.textToolJ4.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textToolJ4.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textToolJ4.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textToolJ4.Properties.MaskSettings.Set("placeholder", '0');
            this.textToolJ4.Size = new System.Drawing.Size(110, 30);
            this.textToolJ4.TabIndex = 23;
            this.textToolJ4.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textToolJ5
            // 
            this.textToolJ5.EditValue = "0";
            this.textToolJ5.Location = new System.Drawing.Point(331, 194);
            this.textToolJ5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textToolJ5.MinimumSize = new System.Drawing.Size(110, 30);
            this.textToolJ5.Name = "textToolJ5";
            this.textToolJ5.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textToolJ5.Properties.Appearance.Options.UseFont = true;
            this.textToolJ5.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textToolJ5.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textToolJ5.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textToolJ5.Properties.MaskSettings.Set("placeholder", '0');
            this.textToolJ5.Size = new System.Drawing.Size(110, 30);
            this.textToolJ5.TabIndex = 24;
            this.textToolJ5.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textToolJ6
            // 
            this.textToolJ6.EditValue = "0";
            this.textToolJ6.Location = new System.Drawing.Point(331, 232);
            this.textToolJ6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textToolJ6.MinimumSize = new System.Drawing.Size(110, 30);
            this.textToolJ6.Name = "textToolJ6";
            this.textToolJ6.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textToolJ6.Properties.Appearance.Options.UseFont = true;
            this.textToolJ6.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textToolJ6.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textToolJ6.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textToolJ6.Properties.MaskSettings.Set("placeholder", '0');
            this.textToolJ6.Size = new System.Drawing.Size(110, 30);
            this.textToolJ6.TabIndex = 25;
            this.textToolJ6.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textCurrentJ1
            // 
            this.textCurrentJ1.EditValue = "0";
            this.textCurrentJ1.Location = new System.Drawing.Point(195, 42);
            this.textCurrentJ1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textCurrentJ1.Name = "textCurrentJ1";
            this.textCurrentJ1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCurrentJ1.Properties.Appearance.Options.UseFont = true;
            this.textCurrentJ1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCurrentJ1.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textCurrentJ1.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}(\\.\\d{2})?");
            this.textCurrentJ1.Properties.MaskSettings.Set("placeholder", '0');
            this.textCurrentJ1.Properties.Name = "textCurrentJ1";
            this.textCurrentJ1.Size = new System.Drawing.Size(90, 30);
            this.textCurrentJ1.TabIndex = 26;
            this.textCurrentJ1.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textCurrentJ2
            // 
            this.textCurrentJ2.EditValue = "0";
            this.textCurrentJ2.Location = new System.Drawing.Point(195, 80);
            this.textCurrentJ2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textCurrentJ2.Name = "textCurrentJ2";
            this.textCurrentJ2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCurrentJ2.Properties.Appearance.Options.UseFont = true;
            this.textCurrentJ2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCurrentJ2.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textCurrentJ2.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}(\\.\\d{2})?");
            this.textCurrentJ2.Properties.MaskSettings.Set("placeholder", '0');
            this.textCurrentJ2.Size = new System.Drawing.Size(90, 30);
            this.textCurrentJ2.TabIndex = 27;
            this.textCurrentJ2.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textCurrentJ3
            // 
            this.textCurrentJ3.EditValue = "0";
            this.textCurrentJ3.Location = new System.Drawing.Point(195, 118);
            this.textCurrentJ3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textCurrentJ3.Name = "textCurrentJ3";
            this.textCurrentJ3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCurrentJ3.Properties.Appearance.Options.UseFont = true;
            this.textCurrentJ3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCurrentJ3.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textCurrentJ3.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}(\\.\\d{2})?");
            this.textCurrentJ3.Properties.MaskSettings.Set("placeholder", '0');
            this.textCurrentJ3.Size = new System.Drawing.Size(90, 30);
            this.textCurrentJ3.TabIndex = 28;
            this.textCurrentJ3.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textCurrentJ4
            // 
            this.textCurrentJ4.EditValue = "0";
            this.textCurrentJ4.Location = new System.Drawing.Point(195, 156);
            this.textCurrentJ4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textCurrentJ4.Name = "textCurrentJ4";
            this.textCurrentJ4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCurrentJ4.Properties.Appearance.Options.UseFont = true;
            this.textCurrentJ4.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCurrentJ4.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textCurrentJ4.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}(\\.\\d{2})?");
            this.textCurrentJ4.Properties.MaskSettings.Set("placeholder", '0');
            this.textCurrentJ4.Size = new System.Drawing.Size(90, 30);
            this.textCurrentJ4.TabIndex = 29;
            this.textCurrentJ4.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textCurrentJ5
            // 
            this.textCurrentJ5.EditValue = "0";
            this.textCurrentJ5.Location = new System.Drawing.Point(195, 194);
            this.textCurrentJ5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textCurrentJ5.Name = "textCurrentJ5";
            this.textCurrentJ5.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCurrentJ5.Properties.Appearance.Options.UseFont = true;
            this.textCurrentJ5.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCurrentJ5.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textCurrentJ5.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}(\\.\\d{2})?");
            this.textCurrentJ5.Properties.MaskSettings.Set("placeholder", '0');
            this.textCurrentJ5.Size = new System.Drawing.Size(90, 30);
            this.textCurrentJ5.TabIndex = 30;
            this.textCurrentJ5.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // textCurrentJ6
            // 
            this.textCurrentJ6.EditValue = "0";
            this.textCurrentJ6.Location = new System.Drawing.Point(195, 232);
            this.textCurrentJ6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textCurrentJ6.Name = "textCurrentJ6";
            this.textCurrentJ6.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCurrentJ6.Properties.Appearance.Options.UseFont = true;
            this.textCurrentJ6.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textCurrentJ6.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textCurrentJ6.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}(\\.\\d{2})?");
            this.textCurrentJ6.Properties.MaskSettings.Set("placeholder", '0');
            this.textCurrentJ6.Size = new System.Drawing.Size(90, 30);
            this.textCurrentJ6.TabIndex = 31;
            this.textCurrentJ6.Leave += new System.EventHandler(this.textEdit_Leave);
            // 
            // ResetParamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(498, 410);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ResetParamForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResetParamForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = UITools.GTR("参数重置");
            this.Load += new System.EventHandler(this.ResetParamForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textJ1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ4.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToolJ6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrentJ6.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl5;
        private InoSimpleButton btnSave;
        private InoTextEdit textJ1;
        private InoTextEdit textJ2;
        private InoTextEdit textJ3;
        private InoTextEdit textJ4;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit textJ6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textJ5;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textToolJ1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit textToolJ2;
        private DevExpress.XtraEditors.TextEdit textToolJ3;
        private DevExpress.XtraEditors.TextEdit textToolJ4;
        private DevExpress.XtraEditors.TextEdit textToolJ5;
        private DevExpress.XtraEditors.TextEdit textToolJ6;
        private DevExpress.XtraEditors.TextEdit textCurrentJ1;
        private DevExpress.XtraEditors.TextEdit textCurrentJ2;
        private DevExpress.XtraEditors.TextEdit textCurrentJ3;
        private DevExpress.XtraEditors.TextEdit textCurrentJ4;
        private DevExpress.XtraEditors.TextEdit textCurrentJ5;
        private DevExpress.XtraEditors.TextEdit textCurrentJ6;
    }
}
