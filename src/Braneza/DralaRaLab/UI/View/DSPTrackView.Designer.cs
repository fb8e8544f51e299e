using DralaRa.Util;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class DSPTrackView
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_loadFormula = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SaveAsFormula = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_AddPlane = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_AddSolid = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlFilePath = new DevExpress.XtraEditors.LabelControl();
            this.comboFilePath = new DevExpress.XtraEditors.ComboBoxEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.comboFilePath.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton_loadFormula
            // 
            this.simpleButton_loadFormula.AutoSize = true;
            this.simpleButton_loadFormula.AutoWidthInLayoutControl = true;
            this.simpleButton_loadFormula.Location = new System.Drawing.Point(363, 8);
            this.simpleButton_loadFormula.Name = "simpleButton_loadFormula";
            this.simpleButton_loadFormula.Size = new System.Drawing.Size(55, 22);
            this.simpleButton_loadFormula.TabIndex = 11;
            this.simpleButton_loadFormula.Text = UITools.GTR("导入配方");
            // 
            // simpleButton_SaveAsFormula
            // 
            this.simpleButton_SaveAsFormula.AutoSize = true;
            this.simpleButton_SaveAsFormula.AutoWidthInLayoutControl = true;
            this.simpleButton_SaveAsFormula.Location = new System.Drawing.Point(424, 8);
            this.simpleButton_SaveAsFormula.Name = "simpleButton_SaveAsFormula";
            this.simpleButton_SaveAsFormula.Size = new System.Drawing.Size(55, 22);
            this.simpleButton_SaveAsFormula.TabIndex = 7;
            this.simpleButton_SaveAsFormula.Text = UITools.GTR("另存配方");
            // 
            // simpleButton_AddPlane
            // 
            this.simpleButton_AddPlane.AutoSize = true;
            this.simpleButton_AddPlane.AutoWidthInLayoutControl = true;
            this.simpleButton_AddPlane.Location = new System.Drawing.Point(485, 8);
            this.simpleButton_AddPlane.Name = "simpleButton_AddPlane";
            this.simpleButton_AddPlane.Size = new System.Drawing.Size(67, 22);
            this.simpleButton_AddPlane.TabIndex = 8;
            this.simpleButton_AddPlane.Text = UITools.GTR("添加二维图");
            // 
            // simpleButton_AddSolid
            // 
            this.simpleButton_AddSolid.AutoSize = true;
            this.simpleButton_AddSolid.AutoWidthInLayoutControl = true;
            this.simpleButton_AddSolid.Location = new System.Drawing.Point(558, 8);
            this.simpleButton_AddSolid.Name = "simpleButton_AddSolid";
            this.simpleButton_AddSolid.Size = new System.Drawing.Size(67, 22);
            this.simpleButton_AddSolid.TabIndex = 9;
            this.simpleButton_AddSolid.Text = UITools.GTR("添加三维图");
            // 
            // labelControlFilePath
            // 
            this.labelControlFilePath.Location = new System.Drawing.Point(8, 8);
            this.labelControlFilePath.Name = "labelControlFilePath";
            this.labelControlFilePath.Size = new System.Drawing.Size(84, 14);
            this.labelControlFilePath.TabIndex = 6;
            this.labelControlFilePath.Text = UITools.GTR("当前查看的文件");
            // 
            // comboFilePath
            // 
            this.comboFilePath.Location = new System.Drawing.Point(98, 8);
            this.comboFilePath.Name = "comboFilePath";
            this.comboFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFilePath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboFilePath.Size = new System.Drawing.Size(259, 20);
            this.comboFilePath.TabIndex = 10;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 7;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.simpleButton_AddSolid, 5, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.simpleButton_AddPlane, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.simpleButton_SaveAsFormula, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.simpleButton_loadFormula, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControlFilePath, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboFilePath, 1, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(633, 600);
            this.inoTableLayoutPanel1.TabIndex = 1;
            // 
            // DSPTrackView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(0, 600);
            this.Name = "DSPTrackView";
            this.Size = new System.Drawing.Size(633, 600);
            ((System.ComponentModel.ISupportInitialize)(this.comboFilePath.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        DevExpress.XtraEditors.LabelControl labelControlFilePath;
        DevExpress.XtraEditors.ComboBoxEdit comboFilePath;
        DevExpress.XtraEditors.SimpleButton simpleButton_SaveAsFormula;
        DevExpress.XtraEditors.SimpleButton simpleButton_AddPlane;
        DevExpress.XtraEditors.SimpleButton simpleButton_AddSolid;
        DevExpress.XtraEditors.SimpleButton simpleButton_loadFormula;
        private InoTableLayoutPanel inoTableLayoutPanel1;

    }
}
