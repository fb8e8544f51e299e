using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ZeroPointCalibrateLoadCompensation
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textJ1 = new DevExpress.XtraEditors.TextEdit();
            this.textJ2 = new DevExpress.XtraEditors.TextEdit();
            this.textJ3 = new DevExpress.XtraEditors.TextEdit();
            this.textJ4 = new DevExpress.XtraEditors.TextEdit();
            this.textJ5 = new DevExpress.XtraEditors.TextEdit();
            this.textJ6 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new SyvaTia.Business.InoSimpleButton();

            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textJ1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ6.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textJ1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.textJ2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.textJ3, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textJ4, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.textJ5, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.textJ6, 3, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(256, 227);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // textJ1
            // 
            this.textJ1.EditValue = "0";
            this.textJ1.Location = new System.Drawing.Point(63, 4);
            this.textJ1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ1.MinimumSize = new System.Drawing.Size(150, 30);
            this.textJ1.Name = "textJ1";
            this.textJ1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ1.Properties.Appearance.Options.UseFont = true;
            this.textJ1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ1.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ1.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ1.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ1.Size = new System.Drawing.Size(150, 30);
            this.textJ1.TabIndex = 11;
            // 
            // textJ2
            // 
            this.textJ2.EditValue = "0";
            this.textJ2.Location = new System.Drawing.Point(63, 36);
            this.textJ2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ2.MinimumSize = new System.Drawing.Size(150, 30);
            this.textJ2.Name = "textJ2";
            this.textJ2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ2.Properties.Appearance.Options.UseFont = true;
            this.textJ2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ2.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ2.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ2.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ2.Size = new System.Drawing.Size(150, 30);
            this.textJ2.TabIndex = 21;
            // 
            // textJ3
            // 
            this.textJ3.EditValue = "0";
            this.textJ3.Location = new System.Drawing.Point(63, 68);
            this.textJ3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ3.MinimumSize = new System.Drawing.Size(150, 30);
            this.textJ3.Name = "textJ3";
            this.textJ3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ3.Properties.Appearance.Options.UseFont = true;
            this.textJ3.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ3.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ3.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ3.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ3.Size = new System.Drawing.Size(150, 30);
            this.textJ3.TabIndex = 22;
            // 
            // textJ4
            // 
            this.textJ4.EditValue = "0";
            this.textJ4.Location = new System.Drawing.Point(63, 100);
            this.textJ4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ4.MinimumSize = new System.Drawing.Size(150, 30);
            this.textJ4.Name = "textJ4";
            this.textJ4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ4.Properties.Appearance.Options.UseFont = true;
            this.textJ4.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ4.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ4.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ4.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ4.Size = new System.Drawing.Size(150, 30);
            this.textJ4.TabIndex = 23;
            // 
            // textJ5
            // 
            this.textJ5.EditValue = "0";
            this.textJ5.Location = new System.Drawing.Point(63, 132);
            this.textJ5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ5.MinimumSize = new System.Drawing.Size(150, 30);
            this.textJ5.Name = "textJ5";
            this.textJ5.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ5.Properties.Appearance.Options.UseFont = true;
            this.textJ5.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ5.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ5.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ5.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ5.Size = new System.Drawing.Size(150, 30);
            this.textJ5.TabIndex = 24;
            // 
            // textJ6
            // 
            this.textJ6.EditValue = "0";
            this.textJ6.Location = new System.Drawing.Point(63, 164);
            this.textJ6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textJ6.MinimumSize = new System.Drawing.Size(150, 30);
            this.textJ6.Name = "textJ6";
            this.textJ6.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textJ6.Properties.Appearance.Options.UseFont = true;
            this.textJ6.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textJ6.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textJ6.Properties.MaskSettings.Set("mask", "[-]?[0-9]{1,10}");
            this.textJ6.Properties.MaskSettings.Set("placeholder", '0');
            this.textJ6.Size = new System.Drawing.Size(150, 30);
            this.textJ6.TabIndex = 25;
            // 
            // labelControl1
            // 
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(43, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(14, 26);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J1");
            // 
            // labelControl2
            // 
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(43, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(14, 26);
            this.labelControl2.TabIndex = 26;
            this.labelControl2.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J2");
            // 
            // labelControl3
            // 
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(43, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(14, 26);
            this.labelControl3.TabIndex = 27;
            this.labelControl3.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J3");
            // 
            // labelControl4
            // 
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(43, 99);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(14, 26);
            this.labelControl4.TabIndex = 28;
            this.labelControl4.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J4");
            // 
            // labelControl5
            // 
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(43, 131);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(14, 26);
            this.labelControl5.TabIndex = 29;
            this.labelControl5.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J5");
            // 
            // labelControl6
            // 
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl6.Location = new System.Drawing.Point(43, 163);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(14, 26);
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("J6");
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.AutoSize = true;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Location = new System.Drawing.Point(63, 196);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnSave.Size = new System.Drawing.Size(150, 27);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("保存");
            // 
            // ZeroPointCalibrateLoadCompensation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(322, 312);
            this.Controls.Add(this.tableLayoutPanel1);
            this.IconOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Save;
            this.Name = "ZeroPointCalibrateLoadCompensation";
            this.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("负载补偿");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textJ1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textJ6.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit textJ1;
        private DevExpress.XtraEditors.TextEdit textJ2;
        private DevExpress.XtraEditors.TextEdit textJ3;
        private DevExpress.XtraEditors.TextEdit textJ4;
        private DevExpress.XtraEditors.TextEdit textJ5;
        private DevExpress.XtraEditors.TextEdit textJ6;
        private InoSimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
