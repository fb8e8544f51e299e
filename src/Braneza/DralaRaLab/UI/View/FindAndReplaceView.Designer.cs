using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    partial class FindAndReplaceView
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
            this.tabFindReplace = new DevExpress.XtraTab.XtraTabControl();
            this.xtp2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableReplace = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnReplaceAll2 = new SyvaTia.Business.InoSimpleButton();
            this.labFind2 = new SyvaTia.Business.InoLabelControl();
            this.btnFindNext2 = new SyvaTia.Business.InoSimpleButton();
            this.btnReplaceNext2 = new SyvaTia.Business.InoSimpleButton();
            this.txtFind2 = new SyvaTia.Business.InoComboBoxEdit();
            this.btnFindPrev2 = new SyvaTia.Business.InoSimpleButton();
            this.labReplace2 = new SyvaTia.Business.InoLabelControl();
            this.btnReplacePrev2 = new SyvaTia.Business.InoSimpleButton();
            this.groupOption2 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel6 = new SyvaTia.Business.InoTableLayoutPanel();
            this.cbMatchWhole2 = new SyvaTia.Business.InoCheckBox();
            this.cbCaseSensitive2 = new SyvaTia.Business.InoCheckBox();
            this.groupRange2 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel5 = new SyvaTia.Business.InoTableLayoutPanel();
            this.rbSelected2 = new SyvaTia.Business.InoRadioButton();
            this.rbAll2 = new SyvaTia.Business.InoRadioButton();
            this.rbCurrent2 = new SyvaTia.Business.InoRadioButton();
            this.txtReplace2 = new SyvaTia.Business.InoComboBoxEdit();
            this.xtp1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableFind = new SyvaTia.Business.InoTableLayoutPanel();
            this.btnFindAll1 = new SyvaTia.Business.InoSimpleButton();
            this.btnFindNext1 = new SyvaTia.Business.InoSimpleButton();
            this.groupRange1 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.cbUserWarning1 = new SyvaTia.Business.InoCheckBox();
            this.cbProgramPoint1 = new SyvaTia.Business.InoCheckBox();
            this.cbLabel1 = new SyvaTia.Business.InoCheckBox();
            this.rbAll1 = new SyvaTia.Business.InoRadioButton();
            this.cbPoint1 = new SyvaTia.Business.InoCheckBox();
            this.rbCurrent1 = new SyvaTia.Business.InoRadioButton();
            this.rbSelected1 = new SyvaTia.Business.InoRadioButton();
            this.cbProgramFile1 = new SyvaTia.Business.InoCheckBox();
            this.txtFind1 = new SyvaTia.Business.InoComboBoxEdit();
            this.groupOption1 = new SyvaTia.Business.InoGroupControl();
            this.evbevioTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.cbMatchWhole1 = new SyvaTia.Business.InoCheckBox();
            this.cbCaseSensitive1 = new SyvaTia.Business.InoCheckBox();
            this.btnFindPrev1 = new SyvaTia.Business.InoSimpleButton();
            this.labFind1 = new SyvaTia.Business.InoLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabFindReplace)).BeginInit();
            this.tabFindReplace.SuspendLayout();
            this.xtp2.SuspendLayout();
            this.tableReplace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOption2)).BeginInit();
            this.groupOption2.SuspendLayout();
            this.evbevioTableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupRange2)).BeginInit();
            this.groupRange2.SuspendLayout();
            this.evbevioTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace2.Properties)).BeginInit();
            this.xtp1.SuspendLayout();
            this.tableFind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupRange1)).BeginInit();
            this.groupRange1.SuspendLayout();
            this.evbevioTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOption1)).BeginInit();
            this.groupOption1.SuspendLayout();
            this.evbevioTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFindReplace
            // 
            this.tabFindReplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFindReplace.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.tabFindReplace.Location = new System.Drawing.Point(10, 10);
            this.tabFindReplace.Name = "tabFindReplace";
            this.tabFindReplace.Padding = new System.Windows.Forms.Padding(5);
            this.tabFindReplace.SelectedTabPage = this.xtp2;
            this.tabFindReplace.Size = new System.Drawing.Size(580, 330);
            this.tabFindReplace.TabIndex = 0;
            this.tabFindReplace.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtp1,
            this.xtp2});
            this.tabFindReplace.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabFindReplace_SelectedPageChanged);
            // 
            // xtp2
            // 
            this.xtp2.Controls.Add(this.tableReplace);
            this.xtp2.Name = "xtp2";
            this.xtp2.Padding = new System.Windows.Forms.Padding(5);
            this.xtp2.Size = new System.Drawing.Size(578, 304);
            this.xtp2.Text = UITools.GTR("替换");
            // 
            // tableReplace
            // 
            this.tableReplace.AutoSize = true;
            this.tableReplace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableReplace.ColumnCount = 5;
            this.tableReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableReplace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableReplace.Controls.Add(this.btnReplaceAll2, 2, 5);
            this.tableReplace.Controls.Add(this.labFind2, 0, 0);
            this.tableReplace.Controls.Add(this.btnFindNext2, 1, 4);
            this.tableReplace.Controls.Add(this.btnReplaceNext2, 1, 5);
            this.tableReplace.Controls.Add(this.txtFind2, 1, 0);
            this.tableReplace.Controls.Add(this.btnFindPrev2, 0, 4);
            this.tableReplace.Controls.Add(this.labReplace2, 0, 1);
            this.tableReplace.Controls.Add(this.btnReplacePrev2, 0, 5);
            this.tableReplace.Controls.Add(this.groupOption2, 0, 3);
            this.tableReplace.Controls.Add(this.groupRange2, 0, 2);
            this.tableReplace.Controls.Add(this.txtReplace2, 1, 1);
            this.tableReplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableReplace.Location = new System.Drawing.Point(10, 10);
            this.tableReplace.Margin = new System.Windows.Forms.Padding(0);
            this.tableReplace.Name = "tableReplace";
            this.tableReplace.RowCount = 8;
            this.tableReplace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReplace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReplace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReplace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReplace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReplace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReplace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReplace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReplace.Size = new System.Drawing.Size(558, 284);
            this.tableReplace.TabIndex = 100;
            // 
            // btnReplaceAll2
            // 
            this.btnReplaceAll2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReplaceAll2.AutoSize = true;
            this.btnReplaceAll2.Location = new System.Drawing.Point(198, 246);
            this.btnReplaceAll2.Margin = new System.Windows.Forms.Padding(5);
            this.btnReplaceAll2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnReplaceAll2.Name = "btnReplaceAll2";
            this.btnReplaceAll2.Size = new System.Drawing.Size(80, 25);
            this.btnReplaceAll2.TabIndex = 14;
            this.btnReplaceAll2.Text = UITools.GTR("替换全部 (A)");
            this.btnReplaceAll2.Click += new System.EventHandler(this.btnReplaceAll2_Click);
            // 
            // labFind2
            // 
            this.labFind2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labFind2.Location = new System.Drawing.Point(5, 8);
            this.labFind2.Margin = new System.Windows.Forms.Padding(5);
            this.labFind2.Name = "labFind2";
            this.labFind2.Size = new System.Drawing.Size(24, 14);
            this.labFind2.TabIndex = 99;
            this.labFind2.Text = UITools.GTR("查找");
            // 
            // btnFindNext2
            // 
            this.btnFindNext2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFindNext2.AutoSize = true;
            this.btnFindNext2.Location = new System.Drawing.Point(95, 211);
            this.btnFindNext2.Margin = new System.Windows.Forms.Padding(5);
            this.btnFindNext2.MinimumSize = new System.Drawing.Size(92, 25);
            this.btnFindNext2.Name = "btnFindNext2";
            this.btnFindNext2.Size = new System.Drawing.Size(92, 25);
            this.btnFindNext2.TabIndex = 11;
            this.btnFindNext2.Text = UITools.GTR("查找下一个 (F)");
            this.btnFindNext2.Click += new System.EventHandler(this.btnFindNext2_Click);
            // 
            // btnReplaceNext2
            // 
            this.btnReplaceNext2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReplaceNext2.AutoSize = true;
            this.btnReplaceNext2.Location = new System.Drawing.Point(95, 246);
            this.btnReplaceNext2.Margin = new System.Windows.Forms.Padding(5);
            this.btnReplaceNext2.MinimumSize = new System.Drawing.Size(93, 25);
            this.btnReplaceNext2.Name = "btnReplaceNext2";
            this.btnReplaceNext2.Size = new System.Drawing.Size(93, 25);
            this.btnReplaceNext2.TabIndex = 13;
            this.btnReplaceNext2.Text = UITools.GTR("替换下一个 (R)");
            this.btnReplaceNext2.Click += new System.EventHandler(this.btnReplaceNext2_Click);
            // 
            // txtFind2
            // 
            this.txtFind2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableReplace.SetColumnSpan(this.txtFind2, 3);
            this.txtFind2.Location = new System.Drawing.Point(95, 5);
            this.txtFind2.Margin = new System.Windows.Forms.Padding(5);
            this.txtFind2.Name = "txtFind2";
            this.txtFind2.Properties.AutoComplete = false;
            this.txtFind2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFind2.Properties.CaseSensitiveSearch = true;
            this.txtFind2.Properties.DropDownRows = 10;
            this.txtFind2.Size = new System.Drawing.Size(399, 20);
            this.txtFind2.TabIndex = 1;
            // 
            // btnFindPrev2
            // 
            this.btnFindPrev2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFindPrev2.AutoSize = true;
            this.btnFindPrev2.Location = new System.Drawing.Point(5, 211);
            this.btnFindPrev2.Margin = new System.Windows.Forms.Padding(5);
            this.btnFindPrev2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnFindPrev2.Name = "btnFindPrev2";
            this.btnFindPrev2.Size = new System.Drawing.Size(80, 25);
            this.btnFindPrev2.TabIndex = 10;
            this.btnFindPrev2.Text = UITools.GTR("查找上一个");
            this.btnFindPrev2.Click += new System.EventHandler(this.btnFindPrev2_Click);
            // 
            // labReplace2
            // 
            this.labReplace2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labReplace2.Location = new System.Drawing.Point(5, 38);
            this.labReplace2.Margin = new System.Windows.Forms.Padding(5);
            this.labReplace2.Name = "labReplace2";
            this.labReplace2.Size = new System.Drawing.Size(24, 14);
            this.labReplace2.TabIndex = 99;
            this.labReplace2.Text = UITools.GTR("替换");
            // 
            // btnReplacePrev2
            // 
            this.btnReplacePrev2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReplacePrev2.AutoSize = true;
            this.btnReplacePrev2.Location = new System.Drawing.Point(5, 246);
            this.btnReplacePrev2.Margin = new System.Windows.Forms.Padding(5);
            this.btnReplacePrev2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnReplacePrev2.Name = "btnReplacePrev2";
            this.btnReplacePrev2.Size = new System.Drawing.Size(80, 25);
            this.btnReplacePrev2.TabIndex = 12;
            this.btnReplacePrev2.Text = UITools.GTR("替换上一个");
            this.btnReplacePrev2.Click += new System.EventHandler(this.btnReplacePrev2_Click);
            // 
            // groupOption2
            // 
            this.groupOption2.AutoSize = true;
            this.groupOption2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableReplace.SetColumnSpan(this.groupOption2, 4);
            this.groupOption2.Controls.Add(this.evbevioTableLayoutPanel6);
            this.groupOption2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOption2.Location = new System.Drawing.Point(5, 138);
            this.groupOption2.Margin = new System.Windows.Forms.Padding(5);
            this.groupOption2.Name = "groupOption2";
            this.groupOption2.Padding = new System.Windows.Forms.Padding(5);
            this.groupOption2.Size = new System.Drawing.Size(489, 63);
            this.groupOption2.TabIndex = 7;
            this.groupOption2.Text = UITools.GTR("查找选项");
            // 
            // evbevioTableLayoutPanel6
            // 
            this.evbevioTableLayoutPanel6.AutoSize = true;
            this.evbevioTableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel6.ColumnCount = 3;
            this.evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel6.Controls.Add(this.cbMatchWhole2, 1, 0);
            this.evbevioTableLayoutPanel6.Controls.Add(this.cbCaseSensitive2, 0, 0);
            this.evbevioTableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel6.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel6.Name = "evbevioTableLayoutPanel6";
            this.evbevioTableLayoutPanel6.RowCount = 2;
            this.evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel6.Size = new System.Drawing.Size(475, 28);
            this.evbevioTableLayoutPanel6.TabIndex = 102;
            // 
            // cbMatchWhole2
            // 
            this.cbMatchWhole2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbMatchWhole2.AutoSize = true;
            this.cbMatchWhole2.Location = new System.Drawing.Point(101, 5);
            this.cbMatchWhole2.Margin = new System.Windows.Forms.Padding(5);
            this.cbMatchWhole2.Name = "cbMatchWhole2";
            this.cbMatchWhole2.Size = new System.Drawing.Size(74, 18);
            this.cbMatchWhole2.TabIndex = 9;
            this.cbMatchWhole2.Text = UITools.GTR("全字匹配");
            this.cbMatchWhole2.UseVisualStyleBackColor = true;
            // 
            // cbCaseSensitive2
            // 
            this.cbCaseSensitive2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbCaseSensitive2.AutoSize = true;
            this.cbCaseSensitive2.Location = new System.Drawing.Point(5, 5);
            this.cbCaseSensitive2.Margin = new System.Windows.Forms.Padding(5);
            this.cbCaseSensitive2.Name = "cbCaseSensitive2";
            this.cbCaseSensitive2.Size = new System.Drawing.Size(86, 18);
            this.cbCaseSensitive2.TabIndex = 8;
            this.cbCaseSensitive2.Text = UITools.GTR("区分大小写");
            this.cbCaseSensitive2.UseVisualStyleBackColor = true;
            // 
            // groupRange2
            // 
            this.groupRange2.AutoSize = true;
            this.groupRange2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableReplace.SetColumnSpan(this.groupRange2, 4);
            this.groupRange2.Controls.Add(this.evbevioTableLayoutPanel5);
            this.groupRange2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRange2.Location = new System.Drawing.Point(5, 65);
            this.groupRange2.Margin = new System.Windows.Forms.Padding(5);
            this.groupRange2.Name = "groupRange2";
            this.groupRange2.Padding = new System.Windows.Forms.Padding(5);
            this.groupRange2.Size = new System.Drawing.Size(489, 63);
            this.groupRange2.TabIndex = 3;
            this.groupRange2.Text = UITools.GTR("查找范围");
            // 
            // evbevioTableLayoutPanel5
            // 
            this.evbevioTableLayoutPanel5.AutoSize = true;
            this.evbevioTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel5.ColumnCount = 4;
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel5.Controls.Add(this.rbSelected2, 2, 0);
            this.evbevioTableLayoutPanel5.Controls.Add(this.rbAll2, 0, 0);
            this.evbevioTableLayoutPanel5.Controls.Add(this.rbCurrent2, 1, 0);
            this.evbevioTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel5.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel5.Name = "evbevioTableLayoutPanel5";
            this.evbevioTableLayoutPanel5.RowCount = 2;
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel5.Size = new System.Drawing.Size(475, 28);
            this.evbevioTableLayoutPanel5.TabIndex = 101;
            // 
            // rbSelected2
            // 
            this.rbSelected2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSelected2.AutoSize = true;
            this.rbSelected2.Location = new System.Drawing.Point(171, 5);
            this.rbSelected2.Margin = new System.Windows.Forms.Padding(5);
            this.rbSelected2.Name = "rbSelected2";
            this.rbSelected2.Size = new System.Drawing.Size(73, 18);
            this.rbSelected2.TabIndex = 2;
            this.rbSelected2.TabStop = true;
            this.rbSelected2.Text = UITools.GTR("所选内容");
            this.rbSelected2.UseVisualStyleBackColor = true;
            this.rbSelected2.Click += new System.EventHandler(this.rbSelected2_Click);
            // 
            // rbAll2
            // 
            this.rbAll2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbAll2.AutoSize = true;
            this.rbAll2.Checked = true;
            this.rbAll2.Location = new System.Drawing.Point(5, 5);
            this.rbAll2.Margin = new System.Windows.Forms.Padding(5);
            this.rbAll2.Name = "rbAll2";
            this.rbAll2.Size = new System.Drawing.Size(73, 18);
            this.rbAll2.TabIndex = 0;
            this.rbAll2.TabStop = true;
            this.rbAll2.Text = UITools.GTR("整个工程");
            this.rbAll2.UseVisualStyleBackColor = true;
            this.rbAll2.Click += new System.EventHandler(this.rbAll2_Click);
            // 
            // rbCurrent2
            // 
            this.rbCurrent2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbCurrent2.AutoSize = true;
            this.rbCurrent2.Location = new System.Drawing.Point(88, 5);
            this.rbCurrent2.Margin = new System.Windows.Forms.Padding(5);
            this.rbCurrent2.Name = "rbCurrent2";
            this.rbCurrent2.Size = new System.Drawing.Size(73, 18);
            this.rbCurrent2.TabIndex = 1;
            this.rbCurrent2.TabStop = true;
            this.rbCurrent2.Text = UITools.GTR("当前文件");
            this.rbCurrent2.UseVisualStyleBackColor = true;
            this.rbCurrent2.Click += new System.EventHandler(this.rbCurrent2_Click);
            // 
            // txtReplace2
            // 
            this.txtReplace2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableReplace.SetColumnSpan(this.txtReplace2, 3);
            this.txtReplace2.Location = new System.Drawing.Point(95, 35);
            this.txtReplace2.Margin = new System.Windows.Forms.Padding(5);
            this.txtReplace2.Name = "txtReplace2";
            this.txtReplace2.Properties.AutoComplete = false;
            this.txtReplace2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtReplace2.Properties.CaseSensitiveSearch = true;
            this.txtReplace2.Properties.DropDownRows = 10;
            this.txtReplace2.Size = new System.Drawing.Size(399, 20);
            this.txtReplace2.TabIndex = 2;
            // 
            // xtp1
            // 
            this.xtp1.AutoScroll = true;
            this.xtp1.Controls.Add(this.tableFind);
            this.xtp1.Name = "xtp1";
            this.xtp1.Padding = new System.Windows.Forms.Padding(5);
            this.xtp1.Size = new System.Drawing.Size(578, 304);
            this.xtp1.Text = UITools.GTR("查找");
            // 
            // tableFind
            // 
            this.tableFind.AutoSize = true;
            this.tableFind.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableFind.ColumnCount = 5;
            this.tableFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFind.Controls.Add(this.btnFindAll1, 2, 3);
            this.tableFind.Controls.Add(this.btnFindNext1, 1, 3);
            this.tableFind.Controls.Add(this.groupRange1, 0, 2);
            this.tableFind.Controls.Add(this.txtFind1, 1, 0);
            this.tableFind.Controls.Add(this.groupOption1, 0, 1);
            this.tableFind.Controls.Add(this.btnFindPrev1, 0, 3);
            this.tableFind.Controls.Add(this.labFind1, 0, 0);
            this.tableFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableFind.Location = new System.Drawing.Point(10, 10);
            this.tableFind.Margin = new System.Windows.Forms.Padding(0);
            this.tableFind.Name = "tableFind";
            this.tableFind.RowCount = 5;
            this.tableFind.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFind.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFind.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFind.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFind.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFind.Size = new System.Drawing.Size(558, 284);
            this.tableFind.TabIndex = 1;
            // 
            // btnFindAll1
            // 
            this.btnFindAll1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFindAll1.AutoSize = true;
            this.btnFindAll1.Location = new System.Drawing.Point(210, 209);
            this.btnFindAll1.Margin = new System.Windows.Forms.Padding(5);
            this.btnFindAll1.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnFindAll1.Name = "btnFindAll1";
            this.btnFindAll1.Size = new System.Drawing.Size(80, 25);
            this.btnFindAll1.TabIndex = 16;
            this.btnFindAll1.Text = UITools.GTR("查找全部 (A)");
            this.btnFindAll1.Click += new System.EventHandler(this.btnFindAll1_Click);
            // 
            // btnFindNext1
            // 
            this.btnFindNext1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFindNext1.AutoSize = true;
            this.btnFindNext1.Location = new System.Drawing.Point(108, 209);
            this.btnFindNext1.Margin = new System.Windows.Forms.Padding(5);
            this.btnFindNext1.MinimumSize = new System.Drawing.Size(92, 25);
            this.btnFindNext1.Name = "btnFindNext1";
            this.btnFindNext1.Size = new System.Drawing.Size(92, 25);
            this.btnFindNext1.TabIndex = 15;
            this.btnFindNext1.Text = UITools.GTR("查找下一个 (F)");
            this.btnFindNext1.Click += new System.EventHandler(this.btnFindNext1_Click);
            // 
            // groupRange1
            // 
            this.groupRange1.AutoSize = true;
            this.groupRange1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableFind.SetColumnSpan(this.groupRange1, 4);
            this.groupRange1.Controls.Add(this.evbevioTableLayoutPanel3);
            this.groupRange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRange1.Location = new System.Drawing.Point(5, 108);
            this.groupRange1.Margin = new System.Windows.Forms.Padding(5);
            this.groupRange1.Name = "groupRange1";
            this.groupRange1.Padding = new System.Windows.Forms.Padding(5);
            this.groupRange1.Size = new System.Drawing.Size(503, 91);
            this.groupRange1.TabIndex = 2;
            this.groupRange1.Text = UITools.GTR("查找范围");
            // 
            // evbevioTableLayoutPanel3
            // 
            this.evbevioTableLayoutPanel3.AutoSize = true;
            this.evbevioTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel3.ColumnCount = 6;
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel3.Controls.Add(this.cbUserWarning1, 5, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.cbProgramPoint1, 1, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.cbLabel1, 3, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.rbAll1, 0, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.cbPoint1, 2, 1);
            this.evbevioTableLayoutPanel3.Controls.Add(this.rbCurrent1, 1, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.rbSelected1, 2, 0);
            this.evbevioTableLayoutPanel3.Controls.Add(this.cbProgramFile1, 0, 1);
            this.evbevioTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel3.Name = "evbevioTableLayoutPanel3";
            this.evbevioTableLayoutPanel3.RowCount = 3;
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel3.Size = new System.Drawing.Size(489, 56);
            this.evbevioTableLayoutPanel3.TabIndex = 2;
            // 
            // cbUserWarning1
            // 
            this.cbUserWarning1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbUserWarning1.AutoSize = true;
            this.cbUserWarning1.Location = new System.Drawing.Point(317, 33);
            this.cbUserWarning1.Margin = new System.Windows.Forms.Padding(5);
            this.cbUserWarning1.Name = "cbUserWarning1";
            this.cbUserWarning1.Size = new System.Drawing.Size(86, 18);
            this.cbUserWarning1.TabIndex = 8;
            this.cbUserWarning1.Text = UITools.GTR("自定义报警");
            this.cbUserWarning1.UseVisualStyleBackColor = true;
            this.cbUserWarning1.Click += new System.EventHandler(this.cbUserWarning1_Click);
            // 
            // cbProgramPoint1
            // 
            this.cbProgramPoint1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbProgramPoint1.AutoSize = true;
            this.cbProgramPoint1.Location = new System.Drawing.Point(89, 33);
            this.cbProgramPoint1.Margin = new System.Windows.Forms.Padding(5);
            this.cbProgramPoint1.Name = "cbProgramPoint1";
            this.cbProgramPoint1.Size = new System.Drawing.Size(74, 18);
            this.cbProgramPoint1.TabIndex = 11;
            this.cbProgramPoint1.Text = UITools.GTR("局部点位");
            this.cbProgramPoint1.UseVisualStyleBackColor = true;
            this.cbProgramPoint1.Click += new System.EventHandler(this.cbProgramPoint1_Click);
            // 
            // cbLabel1
            // 
            this.cbLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbLabel1.AutoSize = true;
            this.cbLabel1.Location = new System.Drawing.Point(257, 33);
            this.cbLabel1.Margin = new System.Windows.Forms.Padding(5);
            this.cbLabel1.Name = "cbLabel1";
            this.cbLabel1.Size = new System.Drawing.Size(50, 18);
            this.cbLabel1.TabIndex = 7;
            this.cbLabel1.Text = UITools.GTR("标签");
            this.cbLabel1.UseVisualStyleBackColor = true;
            this.cbLabel1.Click += new System.EventHandler(this.cbLabel1_Click);
            // 
            // rbAll1
            // 
            this.rbAll1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbAll1.AutoSize = true;
            this.rbAll1.Checked = true;
            this.rbAll1.Location = new System.Drawing.Point(5, 5);
            this.rbAll1.Margin = new System.Windows.Forms.Padding(5);
            this.rbAll1.Name = "rbAll1";
            this.rbAll1.Size = new System.Drawing.Size(73, 18);
            this.rbAll1.TabIndex = 4;
            this.rbAll1.TabStop = true;
            this.rbAll1.Text = UITools.GTR("整个工程");
            this.rbAll1.UseVisualStyleBackColor = true;
            this.rbAll1.Click += new System.EventHandler(this.rbAll1_Click);
            // 
            // cbPoint1
            // 
            this.cbPoint1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbPoint1.AutoSize = true;
            this.cbPoint1.Location = new System.Drawing.Point(173, 33);
            this.cbPoint1.Margin = new System.Windows.Forms.Padding(5);
            this.cbPoint1.Name = "cbPoint1";
            this.cbPoint1.Size = new System.Drawing.Size(74, 18);
            this.cbPoint1.TabIndex = 6;
            this.cbPoint1.Text = UITools.GTR("全局点位");
            this.cbPoint1.UseVisualStyleBackColor = true;
            this.cbPoint1.Click += new System.EventHandler(this.cbPoint1_Click);
            // 
            // rbCurrent1
            // 
            this.rbCurrent1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbCurrent1.AutoSize = true;
            this.rbCurrent1.Location = new System.Drawing.Point(89, 5);
            this.rbCurrent1.Margin = new System.Windows.Forms.Padding(5);
            this.rbCurrent1.Name = "rbCurrent1";
            this.rbCurrent1.Size = new System.Drawing.Size(73, 18);
            this.rbCurrent1.TabIndex = 9;
            this.rbCurrent1.TabStop = true;
            this.rbCurrent1.Text = UITools.GTR("当前文件");
            this.rbCurrent1.UseVisualStyleBackColor = true;
            this.rbCurrent1.Click += new System.EventHandler(this.rbCurrent1_Click);
            // 
            // rbSelected1
            // 
            this.rbSelected1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSelected1.AutoSize = true;
            this.rbSelected1.Location = new System.Drawing.Point(173, 5);
            this.rbSelected1.Margin = new System.Windows.Forms.Padding(5);
            this.rbSelected1.Name = "rbSelected1";
            this.rbSelected1.Size = new System.Drawing.Size(73, 18);
            this.rbSelected1.TabIndex = 10;
            this.rbSelected1.TabStop = true;
            this.rbSelected1.Text = UITools.GTR("所选内容");
            this.rbSelected1.UseVisualStyleBackColor = true;
            this.rbSelected1.Click += new System.EventHandler(this.rbSelected1_Click);
            // 
            // cbProgramFile1
            // 
            this.cbProgramFile1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbProgramFile1.AutoSize = true;
            this.cbProgramFile1.Location = new System.Drawing.Point(5, 33);
            this.cbProgramFile1.Margin = new System.Windows.Forms.Padding(5);
            this.cbProgramFile1.Name = "cbProgramFile1";
            this.cbProgramFile1.Size = new System.Drawing.Size(74, 18);
            this.cbProgramFile1.TabIndex = 5;
            this.cbProgramFile1.Text = UITools.GTR("程序代码");
            this.cbProgramFile1.UseVisualStyleBackColor = true;
            this.cbProgramFile1.Click += new System.EventHandler(this.cbProgramFile1_Click);
            // 
            // txtFind1
            // 
            this.txtFind1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableFind.SetColumnSpan(this.txtFind1, 3);
            this.txtFind1.Location = new System.Drawing.Point(108, 5);
            this.txtFind1.Margin = new System.Windows.Forms.Padding(5);
            this.txtFind1.Name = "txtFind1";
            this.txtFind1.Properties.AutoComplete = false;
            this.txtFind1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFind1.Properties.CaseSensitiveSearch = true;
            this.txtFind1.Properties.DropDownRows = 10;
            this.txtFind1.Size = new System.Drawing.Size(400, 20);
            this.txtFind1.TabIndex = 1;
            // 
            // groupOption1
            // 
            this.groupOption1.AutoSize = true;
            this.groupOption1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableFind.SetColumnSpan(this.groupOption1, 4);
            this.groupOption1.Controls.Add(this.evbevioTableLayoutPanel2);
            this.groupOption1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOption1.Location = new System.Drawing.Point(5, 35);
            this.groupOption1.Margin = new System.Windows.Forms.Padding(5);
            this.groupOption1.Name = "groupOption1";
            this.groupOption1.Padding = new System.Windows.Forms.Padding(5);
            this.groupOption1.Size = new System.Drawing.Size(503, 63);
            this.groupOption1.TabIndex = 11;
            this.groupOption1.Text = UITools.GTR("查找选项");
            // 
            // evbevioTableLayoutPanel2
            // 
            this.evbevioTableLayoutPanel2.AutoSize = true;
            this.evbevioTableLayoutPanel2.ColumnCount = 3;
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel2.Controls.Add(this.cbMatchWhole1, 1, 0);
            this.evbevioTableLayoutPanel2.Controls.Add(this.cbCaseSensitive1, 0, 0);
            this.evbevioTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.evbevioTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel2.Name = "evbevioTableLayoutPanel2";
            this.evbevioTableLayoutPanel2.RowCount = 2;
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel2.Size = new System.Drawing.Size(489, 28);
            this.evbevioTableLayoutPanel2.TabIndex = 2;
            // 
            // cbMatchWhole1
            // 
            this.cbMatchWhole1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbMatchWhole1.AutoSize = true;
            this.cbMatchWhole1.Location = new System.Drawing.Point(101, 5);
            this.cbMatchWhole1.Margin = new System.Windows.Forms.Padding(5);
            this.cbMatchWhole1.Name = "cbMatchWhole1";
            this.cbMatchWhole1.Size = new System.Drawing.Size(74, 18);
            this.cbMatchWhole1.TabIndex = 13;
            this.cbMatchWhole1.Text = UITools.GTR("全字匹配");
            this.cbMatchWhole1.UseVisualStyleBackColor = true;
            // 
            // cbCaseSensitive1
            // 
            this.cbCaseSensitive1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbCaseSensitive1.AutoSize = true;
            this.cbCaseSensitive1.Location = new System.Drawing.Point(5, 5);
            this.cbCaseSensitive1.Margin = new System.Windows.Forms.Padding(5);
            this.cbCaseSensitive1.Name = "cbCaseSensitive1";
            this.cbCaseSensitive1.Size = new System.Drawing.Size(86, 18);
            this.cbCaseSensitive1.TabIndex = 12;
            this.cbCaseSensitive1.Text = UITools.GTR("区分大小写");
            this.cbCaseSensitive1.UseVisualStyleBackColor = true;
            // 
            // btnFindPrev1
            // 
            this.btnFindPrev1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFindPrev1.AutoSize = true;
            this.btnFindPrev1.Location = new System.Drawing.Point(5, 209);
            this.btnFindPrev1.Margin = new System.Windows.Forms.Padding(5);
            this.btnFindPrev1.MinimumSize = new System.Drawing.Size(93, 25);
            this.btnFindPrev1.Name = "btnFindPrev1";
            this.btnFindPrev1.Size = new System.Drawing.Size(93, 25);
            this.btnFindPrev1.TabIndex = 14;
            this.btnFindPrev1.Text = UITools.GTR("查找上一个 (P)");
            this.btnFindPrev1.Click += new System.EventHandler(this.btnFindPrev1_Click);
            // 
            // labFind1
            // 
            this.labFind1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labFind1.Location = new System.Drawing.Point(5, 8);
            this.labFind1.Margin = new System.Windows.Forms.Padding(5);
            this.labFind1.Name = "labFind1";
            this.labFind1.Size = new System.Drawing.Size(24, 14);
            this.labFind1.TabIndex = 99;
            this.labFind1.Text = UITools.GTR("查找");
            //
            // FindAndReplaceView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tabFindReplace);
            this.MinimumSize = new System.Drawing.Size(600, 350);
            this.Name = "FindAndReplaceView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(600, 350);
            this.Load += new System.EventHandler(this.FindAndReplaceView_Load);
            this.Leave += new System.EventHandler(this.FindAndReplaceView_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.tabFindReplace)).EndInit();
            this.tabFindReplace.ResumeLayout(false);
            this.xtp2.ResumeLayout(false);
            this.xtp2.PerformLayout();
            this.tableReplace.ResumeLayout(false);
            this.tableReplace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOption2)).EndInit();
            this.groupOption2.ResumeLayout(false);
            this.groupOption2.PerformLayout();
            this.evbevioTableLayoutPanel6.ResumeLayout(false);
            this.evbevioTableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupRange2)).EndInit();
            this.groupRange2.ResumeLayout(false);
            this.groupRange2.PerformLayout();
            this.evbevioTableLayoutPanel5.ResumeLayout(false);
            this.evbevioTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace2.Properties)).EndInit();
            this.xtp1.ResumeLayout(false);
            this.xtp1.PerformLayout();
            this.tableFind.ResumeLayout(false);
            this.tableFind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupRange1)).EndInit();
            this.groupRange1.ResumeLayout(false);
            this.groupRange1.PerformLayout();
            this.evbevioTableLayoutPanel3.ResumeLayout(false);
            this.evbevioTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOption1)).EndInit();
            this.groupOption1.ResumeLayout(false);
            this.groupOption1.PerformLayout();
            this.evbevioTableLayoutPanel2.ResumeLayout(false);
            this.evbevioTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabFindReplace;
        private DevExpress.XtraTab.XtraTabPage xtp1;
        private DevExpress.XtraTab.XtraTabPage xtp2;
        private InoSimpleButton btnFindAll1;
        private InoSimpleButton btnFindNext1;
        private InoSimpleButton btnFindPrev1;
        private InoGroupControl groupOption1;
        private InoCheckBox cbMatchWhole1;
        private InoCheckBox cbCaseSensitive1;
        private InoGroupControl groupRange1;
        private InoCheckBox cbUserWarning1;
        private InoCheckBox cbLabel1;
        private InoCheckBox cbPoint1;
        private InoCheckBox cbProgramFile1;
        private InoRadioButton rbSelected1;
        private InoRadioButton rbCurrent1;
        private InoRadioButton rbAll1;
        private InoComboBoxEdit txtFind1;
        private InoLabelControl labFind1;
        private InoSimpleButton btnReplaceAll2;
        private InoSimpleButton btnReplaceNext2;
        private InoSimpleButton btnReplacePrev2;
        private InoSimpleButton btnFindNext2;
        private InoSimpleButton btnFindPrev2;

        private InoCheckBox cbMatchWhole2;
        private InoCheckBox cbCaseSensitive2;
        private InoGroupControl groupOption2;
        private InoGroupControl groupRange2;
        private InoRadioButton rbSelected2;
        private InoRadioButton rbCurrent2;
        private InoRadioButton rbAll2;
        private InoComboBoxEdit txtFind2;
        private InoComboBoxEdit txtReplace2;
        private InoLabelControl labFind2;
        private InoLabelControl labReplace2;
        private InoCheckBox cbProgramPoint1;
        private InoTableLayoutPanel tableFind;
        private InoTableLayoutPanel evbevioTableLayoutPanel3;
        private InoTableLayoutPanel evbevioTableLayoutPanel2;
        private InoTableLayoutPanel tableReplace;
        private InoTableLayoutPanel evbevioTableLayoutPanel6;
        private InoTableLayoutPanel evbevioTableLayoutPanel5;
    }
}
