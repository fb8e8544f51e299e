using System.Collections.Generic;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class InterferenceToolSetView_MTCPPanel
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_MTCP = new DevExpress.XtraGrid.GridControl();
            this.gridView_MTCP = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label1 = new System.Windows.Forms.Label();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TB = new DevExpress.XtraEditors.TextEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TA = new DevExpress.XtraEditors.TextEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_TFrame = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TY = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TZ = new DevExpress.XtraEditors.TextEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MTCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MTCP)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TZ.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_MTCP
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControl_MTCP, 9);
            this.gridControl_MTCP.Location = new System.Drawing.Point(5, 5);
            this.gridControl_MTCP.MainView = this.gridView_MTCP;
            this.gridControl_MTCP.Margin = new System.Windows.Forms.Padding(5);
            this.gridControl_MTCP.Name = "gridControl_MTCP";
            this.gridControl_MTCP.Size = new System.Drawing.Size(414, 99);
            this.gridControl_MTCP.TabIndex = 0;
            this.gridControl_MTCP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_MTCP});
            this.gridControl_MTCP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_MTCP_MouseClick);
            // 
            // gridView_MTCP
            // 
            this.gridView_MTCP.ActiveFilterEnabled = false;
            this.gridView_MTCP.GridControl = this.gridControl_MTCP;
            this.gridView_MTCP.Name = "gridView_MTCP";
            this.gridView_MTCP.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_MTCP.OptionsCustomization.AllowFilter = false;
            this.gridView_MTCP.OptionsCustomization.AllowGroup = false;
            this.gridView_MTCP.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_MTCP.OptionsCustomization.AllowSort = false;
            this.gridView_MTCP.OptionsFilter.AllowFilterEditor = false;
            this.gridView_MTCP.OptionsView.ShowGroupPanel = false;
            this.gridView_MTCP.OptionsView.ShowIndicator = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.label1, 9);
            this.label1.Location = new System.Drawing.Point(5, 114);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = UITools.GTR("注意: 系统当前TCP不再检测");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 11;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl32, 8, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_TC, 7, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl31, 6, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl30, 5, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_TB, 4, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl29, 3, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl28, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_TA, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl27, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl_MTCP, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl_TFrame, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl21, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_TX, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl22, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl23, 3, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_TY, 4, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl24, 5, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl25, 6, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_TZ, 7, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl26, 8, 4);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 7;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(424, 231);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // labelControl32
            // 
            this.labelControl32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl32.Location = new System.Drawing.Point(334, 209);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(6, 14);
            this.labelControl32.TabIndex = 68;
            this.labelControl32.Text = UITools.GTR("°");
            // 
            // textEdit_TC
            // 
            this.textEdit_TC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_TC.Enabled = false;
            this.textEdit_TC.Location = new System.Drawing.Point(262, 206);
            this.textEdit_TC.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_TC.Name = "textEdit_TC";
            this.textEdit_TC.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TC.TabIndex = 63;
            // 
            // labelControl31
            // 
            this.labelControl31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl31.Location = new System.Drawing.Point(245, 209);
            this.labelControl31.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(7, 14);
            this.labelControl31.TabIndex = 62;
            this.labelControl31.Text = UITools.GTR("C");
            // 
            // labelControl30
            // 
            this.labelControl30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl30.Location = new System.Drawing.Point(215, 209);
            this.labelControl30.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(6, 14);
            this.labelControl30.TabIndex = 68;
            this.labelControl30.Text = UITools.GTR("°");
            // 
            // textEdit_TB
            // 
            this.textEdit_TB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_TB.Enabled = false;
            this.textEdit_TB.Location = new System.Drawing.Point(143, 206);
            this.textEdit_TB.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_TB.Name = "textEdit_TB";
            this.textEdit_TB.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TB.TabIndex = 63;
            // 
            // labelControl29
            // 
            this.labelControl29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl29.Location = new System.Drawing.Point(125, 209);
            this.labelControl29.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(7, 14);
            this.labelControl29.TabIndex = 62;
            this.labelControl29.Text = UITools.GTR("B");
            // 
            // labelControl28
            // 
            this.labelControl28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl28.Location = new System.Drawing.Point(95, 209);
            this.labelControl28.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(6, 14);
            this.labelControl28.TabIndex = 68;
            this.labelControl28.Text = UITools.GTR("°");
            // 
            // textEdit_TA
            // 
            this.textEdit_TA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_TA.Enabled = false;
            this.textEdit_TA.Location = new System.Drawing.Point(23, 206);
            this.textEdit_TA.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_TA.Name = "textEdit_TA";
            this.textEdit_TA.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TA.TabIndex = 63;
            // 
            // labelControl27
            // 
            this.labelControl27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl27.Location = new System.Drawing.Point(5, 209);
            this.labelControl27.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(8, 14);
            this.labelControl27.TabIndex = 62;
            this.labelControl27.Text = UITools.GTR("A");
            // 
            // labelControl_TFrame
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl_TFrame, 9);
            this.labelControl_TFrame.Location = new System.Drawing.Point(3, 154);
            this.labelControl_TFrame.Name = "labelControl_TFrame";
            this.labelControl_TFrame.Size = new System.Drawing.Size(190, 14);
            this.labelControl_TFrame.TabIndex = 95;
            this.labelControl_TFrame.Text = UITools.GTR("工具坐标系(TFrame) : 附加参考点1");
            // 
            // labelControl21
            // 
            this.labelControl21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl21.Location = new System.Drawing.Point(5, 179);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(7, 14);
            this.labelControl21.TabIndex = 62;
            this.labelControl21.Text = UITools.GTR("X");
            // 
            // textEdit_TX
            // 
            this.textEdit_TX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_TX.Enabled = false;
            this.textEdit_TX.Location = new System.Drawing.Point(23, 176);
            this.textEdit_TX.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_TX.Name = "textEdit_TX";
            this.textEdit_TX.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TX.TabIndex = 63;
            // 
            // labelControl22
            // 
            this.labelControl22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl22.Location = new System.Drawing.Point(95, 179);
            this.labelControl22.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(20, 14);
            this.labelControl22.TabIndex = 68;
            this.labelControl22.Text = UITools.GTR("mm");
            // 
            // labelControl23
            // 
            this.labelControl23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl23.Location = new System.Drawing.Point(125, 179);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(8, 14);
            this.labelControl23.TabIndex = 62;
            this.labelControl23.Text = UITools.GTR("Y");
            // 
            // textEdit_TY
            // 
            this.textEdit_TY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_TY.Enabled = false;
            this.textEdit_TY.Location = new System.Drawing.Point(143, 176);
            this.textEdit_TY.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_TY.Name = "textEdit_TY";
            this.textEdit_TY.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TY.TabIndex = 63;
            // 
            // labelControl24
            // 
            this.labelControl24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl24.Location = new System.Drawing.Point(215, 179);
            this.labelControl24.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(20, 14);
            this.labelControl24.TabIndex = 68;
            this.labelControl24.Text = UITools.GTR("mm");
            // 
            // labelControl25
            // 
            this.labelControl25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl25.Location = new System.Drawing.Point(245, 179);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(7, 14);
            this.labelControl25.TabIndex = 62;
            this.labelControl25.Text = UITools.GTR("Z");
            // 
            // textEdit_TZ
            // 
            this.textEdit_TZ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit_TZ.Enabled = false;
            this.textEdit_TZ.Location = new System.Drawing.Point(262, 176);
            this.textEdit_TZ.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_TZ.Name = "textEdit_TZ";
            this.textEdit_TZ.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TZ.TabIndex = 63;
            // 
            // labelControl26
            // 
            this.labelControl26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl26.Location = new System.Drawing.Point(334, 179);
            this.labelControl26.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(20, 14);
            this.labelControl26.TabIndex = 68;
            this.labelControl26.Text = UITools.GTR("mm");
            // 
            // InterferenceToolSetView_MTCPPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "InterferenceToolSetView_MTCPPanel";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(434, 241);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MTCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MTCP)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TZ.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_MTCP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_MTCP;
        private System.Windows.Forms.Label label1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.TextEdit textEdit_TC;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit textEdit_TB;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit textEdit_TA;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl_TFrame;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit textEdit_TX;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit textEdit_TY;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit textEdit_TZ;
        private DevExpress.XtraEditors.LabelControl labelControl26;
    }
}
