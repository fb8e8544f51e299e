using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ZeroPointCalibrateDeveloperParam
    {
        /// <summary>
        /// Required designer variable.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoadMode0 = new SyvaTia.Business.InoRadioButton();
            this.btnLoadMode1 = new SyvaTia.Business.InoRadioButton();
            this.btnLoadMode2 = new SyvaTia.Business.InoRadioButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.gridControlParam = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.gridViewParam = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.inoTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnCalculate = new SyvaTia.Business.InoSimpleButton();
            this.btnApply = new SyvaTia.Business.InoSimpleButton();
            this.btnReset = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParam)).BeginInit();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLoadMode0
            // 
            this.btnLoadMode0.AutoSize = true;
            this.btnLoadMode0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadMode0.Location = new System.Drawing.Point(5, 5);
            this.btnLoadMode0.Margin = new System.Windows.Forms.Padding(5);
            this.btnLoadMode0.Name = "btnLoadMode0";
            this.btnLoadMode0.Size = new System.Drawing.Size(226, 22);
            this.btnLoadMode0.TabIndex = 0;
            this.btnLoadMode0.TabStop = true;
            this.btnLoadMode0.Text = UITools.GTR("空载模式");
            this.btnLoadMode0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLoadMode0.UseVisualStyleBackColor = true;
            // 
            // btnLoadMode1
            // 
            this.btnLoadMode1.AutoSize = true;
            this.btnLoadMode1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadMode1.Location = new System.Drawing.Point(241, 5);
            this.btnLoadMode1.Margin = new System.Windows.Forms.Padding(5);
            this.btnLoadMode1.Name = "btnLoadMode1";
            this.btnLoadMode1.Size = new System.Drawing.Size(226, 22);
            this.btnLoadMode1.TabIndex = 2;
            this.btnLoadMode1.TabStop = true;
            this.btnLoadMode1.Text = UITools.GTR("负载模式1");
            this.btnLoadMode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLoadMode1.UseVisualStyleBackColor = true;
            // 
            // btnLoadMode2
            // 
            this.btnLoadMode2.AutoSize = true;
            this.btnLoadMode2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadMode2.Location = new System.Drawing.Point(477, 5);
            this.btnLoadMode2.Margin = new System.Windows.Forms.Padding(5);
            this.btnLoadMode2.Name = "btnLoadMode2";
            this.btnLoadMode2.Size = new System.Drawing.Size(226, 22);
            this.btnLoadMode2.TabIndex = 3;
            this.btnLoadMode2.TabStop = true;
            this.btnLoadMode2.Text = UITools.GTR("负载模式2");
            this.btnLoadMode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLoadMode2.UseVisualStyleBackColor = true;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.inoTableLayoutPanel1.Controls.Add(this.btnLoadMode0, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnLoadMode1, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnLoadMode2, 2, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 1;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(708, 32);
            this.inoTableLayoutPanel1.TabIndex = 4;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 1;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel2.Controls.Add(this.gridControlParam, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.inoTableLayoutPanel1, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.inoTableLayoutPanel3, 0, 2);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(708, 272);
            this.inoTableLayoutPanel2.TabIndex = 5;
            // 
            // gridControlParam
            // 
            this.gridControlParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlParam.Location = new System.Drawing.Point(5, 37);
            this.gridControlParam.MainView = this.gridViewParam;
            this.gridControlParam.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlParam.Name = "gridControlParam";
            this.gridControlParam.Size = new System.Drawing.Size(698, 191);
            this.gridControlParam.TabIndex = 6;
            this.gridControlParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewParam});
            // 
            // gridViewParam
            // 
            this.gridViewParam.GridControl = this.gridControlParam;
            this.gridViewParam.Name = "gridViewParam";
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.inoTableLayoutPanel3.Controls.Add(this.btnCalculate, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.btnApply, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.btnReset, 2, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(0, 233);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 1;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(708, 39);
            this.inoTableLayoutPanel3.TabIndex = 7;
            // 
            // btnCalculate
            // 
            this.btnCalculate.AutoSize = true;
            this.btnCalculate.AutoWidthInLayoutControl = true;
            this.btnCalculate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCalculate.Location = new System.Drawing.Point(5, 5);
            this.btnCalculate.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalculate.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnCalculate.Size = new System.Drawing.Size(226, 29);
            this.btnCalculate.TabIndex = 0;
            this.btnCalculate.Text = UITools.GTR("计算");
            // 
            // btnApply
            // 
            this.btnApply.AutoSize = true;
            this.btnApply.AutoWidthInLayoutControl = true;
            this.btnApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApply.Location = new System.Drawing.Point(241, 5);
            this.btnApply.Margin = new System.Windows.Forms.Padding(5);
            this.btnApply.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnApply.Name = "btnApply";
            this.btnApply.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnApply.Size = new System.Drawing.Size(226, 29);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = UITools.GTR("应用");
            // 
            // btnReset
            // 
            this.btnReset.AutoSize = true;
            this.btnReset.AutoWidthInLayoutControl = true;
            this.btnReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReset.Location = new System.Drawing.Point(477, 5);
            this.btnReset.Margin = new System.Windows.Forms.Padding(5);
            this.btnReset.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnReset.Name = "btnReset";
            this.btnReset.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btnReset.Size = new System.Drawing.Size(226, 29);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = UITools.GTR("重置");
            // 
            // ZeroPointCalibrateDeveloperParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(708, 272);
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.IconOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.AxisControlBig;
            this.Name = "ZeroPointCalibrateDeveloperParam";
            this.Text = UITools.GTR("开发者零点参数");
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParam)).EndInit();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoRadioButton btnLoadMode0;
        private InoRadioButton btnLoadMode1;
        private InoRadioButton btnLoadMode2;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private RenroRix gridControlParam;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewParam;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoSimpleButton btnCalculate;
        private InoSimpleButton btnApply;
        private InoSimpleButton btnReset;
    }
}
