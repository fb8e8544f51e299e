using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using DevExpress.XtraEditors.DXErrorProvider;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotParamAddView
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
            this.groupBoxBase = new InoGroupControl();
            this.labelParamNamePath = new InoLabelControl();
            this.labelParamName = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.textDefine = new InoTextEdit();
            this.labelDefine = new InoLabelControl();
            this.textName = new InoTextEdit();
            this.labelName = new InoLabelControl();
            this.groupTypes = new InoGroupControl();
            this.labelControl1 = new InoLabelControl();
            this.comboUpdate = new InoComboBoxEdit();
            this.labelUpdate = new InoLabelControl();
            this.comboDataType = new InoComboBoxEdit();
            this.labelDataType = new InoLabelControl();
            this.panelMain = new InoPanelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.btnAdd = new InoSimpleButton();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).BeginInit();
            this.groupBoxBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTypes)).BeginInit();
            this.groupTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBase.AutoSize = true;
            this.groupBoxBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.SetColumnSpan(this.groupBoxBase, 2);
            this.groupBoxBase.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxBase.Location = new System.Drawing.Point(5, 40);
            this.groupBoxBase.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Name = "groupBoxBase";
            this.groupBoxBase.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxBase.Size = new System.Drawing.Size(412, 132);
            this.groupBoxBase.TabIndex = 1;
            this.groupBoxBase.Text = UITools.GTR("基本信息");
            // 
            // labelParamNamePath
            // 
            this.labelParamNamePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParamNamePath.Location = new System.Drawing.Point(275, 35);
            this.labelParamNamePath.Margin = new System.Windows.Forms.Padding(5);
            this.labelParamNamePath.Name = "labelParamNamePath";
            this.labelParamNamePath.Size = new System.Drawing.Size(108, 14);
            this.labelParamNamePath.TabIndex = 6;
            this.labelParamNamePath.Text = UITools.GTR("参数名称完整路径：");
            // 
            // labelParamName
            // 
            this.labelParamName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParamName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelParamName.Appearance.Options.UseFont = true;
            this.labelParamName.Location = new System.Drawing.Point(75, 5);
            this.labelParamName.Margin = new System.Windows.Forms.Padding(5);
            this.labelParamName.Name = "labelParamName";
            this.labelParamName.Size = new System.Drawing.Size(90, 17);
            this.labelParamName.TabIndex = 5;
            this.labelParamName.Text = UITools.GTR("参数名称路径");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 6);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = UITools.GTR("参数路径：");
            // 
            // textDefine
            // 
            this.textDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textDefine.Location = new System.Drawing.Point(75, 62);
            this.textDefine.Margin = new System.Windows.Forms.Padding(5);
            this.textDefine.MinimumSize = new System.Drawing.Size(70, 20);
            this.textDefine.Name = "textDefine";
            this.textDefine.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textDefine.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textDefine.Properties.MaskSettings.Set("mask", "([a-zA-Z_]+)[0-9a-zA-Z_]{0,30}");
            this.textDefine.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textDefine.Properties.MaxLength = 30;
            this.textDefine.Size = new System.Drawing.Size(190, 20);
            this.textDefine.TabIndex = 2;
            // 
            // labelDefine
            // 
            this.labelDefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDefine.Location = new System.Drawing.Point(5, 65);
            this.labelDefine.Margin = new System.Windows.Forms.Padding(5);
            this.labelDefine.Name = "labelDefine";
            this.labelDefine.Size = new System.Drawing.Size(60, 14);
            this.labelDefine.TabIndex = 2;
            this.labelDefine.Text = UITools.GTR("参数定义：");
            // 
            // textName
            // 
            this.textName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textName.Location = new System.Drawing.Point(75, 32);
            this.textName.Margin = new System.Windows.Forms.Padding(5);
            this.textName.MinimumSize = new System.Drawing.Size(70, 20);
            this.textName.Name = "textName";
            this.textName.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textName.Properties.MaskSettings.Set("allowBlankInput", true);
            this.textName.Properties.MaskSettings.Set("mask", "([a-zA-Z_\\u4e00-\\u9fa5]+)[a-zA-Z0-9_\\u4e00-\\u9fa5]{0,30}");
            this.textName.Properties.MaskSettings.Set("showPlaceholders", false);
            this.textName.Properties.MaxLength = 30;
            this.textName.Size = new System.Drawing.Size(190, 20);
            this.textName.TabIndex = 1;
            this.textName.Leave += new System.EventHandler(this.textName_Leave);
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.Location = new System.Drawing.Point(5, 35);
            this.labelName.Margin = new System.Windows.Forms.Padding(5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 14);
            this.labelName.TabIndex = 0;
            this.labelName.Text = UITools.GTR("参数名称：");
            // 
            // groupTypes
            // 
            this.groupTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTypes.AutoSize = true;
            this.groupTypes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.SetColumnSpan(this.groupTypes, 2);
            this.groupTypes.Controls.Add(this.inoTableLayoutPanel2);
            this.groupTypes.Location = new System.Drawing.Point(5, 182);
            this.groupTypes.Margin = new System.Windows.Forms.Padding(5);
            this.groupTypes.Name = "groupTypes";
            this.groupTypes.Padding = new System.Windows.Forms.Padding(5);
            this.groupTypes.Size = new System.Drawing.Size(412, 129);
            this.groupTypes.TabIndex = 0;
            this.groupTypes.Text = UITools.GTR("扩展信息");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(5, 65);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(252, 14);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = UITools.GTR("（可随版本升级的参数是归档后不允许修改的）");
            // 
            // comboUpdate
            // 
            this.comboUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboUpdate.Location = new System.Drawing.Point(87, 35);
            this.comboUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.comboUpdate.Name = "comboUpdate";
            this.comboUpdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboUpdate.Size = new System.Drawing.Size(190, 20);
            this.comboUpdate.TabIndex = 4;
            this.comboUpdate.SelectedIndexChanged += new System.EventHandler(this.comboUpdate_SelectedIndexChanged);
            // 
            // labelUpdate
            // 
            this.labelUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUpdate.Location = new System.Drawing.Point(5, 38);
            this.labelUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(72, 14);
            this.labelUpdate.TabIndex = 7;
            this.labelUpdate.Text = UITools.GTR("随版本升级：");
            // 
            // comboDataType
            // 
            this.comboDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboDataType.Location = new System.Drawing.Point(87, 5);
            this.comboDataType.Margin = new System.Windows.Forms.Padding(5);
            this.comboDataType.Name = "comboDataType";
            this.comboDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDataType.Size = new System.Drawing.Size(190, 20);
            this.comboDataType.TabIndex = 3;
            this.comboDataType.SelectedIndexChanged += new System.EventHandler(this.comboDataType_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDataType.Location = new System.Drawing.Point(5, 8);
            this.labelDataType.Margin = new System.Windows.Forms.Padding(5);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(60, 14);
            this.labelDataType.TabIndex = 2;
            this.labelDataType.Text = UITools.GTR("数据类型：");
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoSize = true;
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inoTableLayoutPanel3.SetColumnSpan(this.panelMain, 3);
            this.panelMain.Location = new System.Drawing.Point(5, 321);
            this.panelMain.Margin = new System.Windows.Forms.Padding(5);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(5);
            this.panelMain.Size = new System.Drawing.Size(412, 20);
            this.panelMain.TabIndex = 9;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelParamNamePath, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.textDefine, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParamName, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelDefine, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelName, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textName, 1, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 33);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(388, 87);
            this.inoTableLayoutPanel1.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.AutoSize = true;
            this.btnAdd.Location = new System.Drawing.Point(5, 5);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(5);
            this.btnAdd.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = UITools.GTR("新增");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelDataType, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.comboUpdate, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.comboDataType, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelUpdate, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(12, 33);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 4;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(388, 84);
            this.inoTableLayoutPanel2.TabIndex = 0;
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.groupTypes, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.panelMain, 0, 3);
            this.inoTableLayoutPanel3.Controls.Add(this.groupBoxBase, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.btnAdd, 0, 0);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 5;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(422, 346);
            this.inoTableLayoutPanel3.TabIndex = 2;
            // 
            // RobotParamAddView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel3);
            this.DoubleBuffered = true;
            this.Name = "RobotParamAddView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(442, 366);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBase)).EndInit();
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTypes)).EndInit();
            this.groupTypes.ResumeLayout(false);
            this.groupTypes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        InoGroupControl groupBoxBase;
        InoTextEdit textDefine;
        InoLabelControl labelDefine;
        InoTextEdit textName;
        InoLabelControl labelName;
        InoGroupControl groupTypes;
        InoComboBoxEdit comboUpdate;
        InoLabelControl labelUpdate;
        InoComboBoxEdit comboDataType;
        InoLabelControl labelDataType;
        InoLabelControl labelParamName;
        InoLabelControl labelControl2;
        InoLabelControl labelParamNamePath;
        InoPanelControl panelMain;
        InoSimpleButton btnAdd;
        InoLabelControl labelControl1;
        InoTableLayoutPanel inoTableLayoutPanel1;
        InoTableLayoutPanel inoTableLayoutPanel3;
        InoTableLayoutPanel inoTableLayoutPanel2;

        #endregion

    }
}
