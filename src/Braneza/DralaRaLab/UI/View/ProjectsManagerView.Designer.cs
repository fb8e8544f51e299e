using DevExpress.XtraEditors;
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class ProjectsManagerView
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
            this.treeList = new InoTreeList();
            this.btnPaste = new SyvaTia.Business.InoSimpleButton();
            this.btnCopy = new SyvaTia.Business.InoSimpleButton();
            this.btnRefresh = new SyvaTia.Business.InoSimpleButton();
            this.btnRename = new SyvaTia.Business.InoSimpleButton();
            this.btnDelete = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.inoTableLayoutPanel1.SetColumnSpan(this.treeList, 6);
            this.treeList.Location = new System.Drawing.Point(3, 3);
            this.treeList.MinimumSize = new System.Drawing.Size(542, 307);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsFind.AllowFindPanel = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.EnableNodeMenu = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.treeList.Size = new System.Drawing.Size(542, 307);
            this.treeList.TabIndex = 12;
            // 
            // btnPaste
            // 
            this.btnPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPaste.AutoSize = true;
            this.btnPaste.Location = new System.Drawing.Point(283, 318);
            this.btnPaste.Margin = new System.Windows.Forms.Padding(5);
            this.btnPaste.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(80, 25);
            this.btnPaste.TabIndex = 4;
            this.btnPaste.Text = UITools.GTR("粘贴");
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.AutoSize = true;
            this.btnCopy.Location = new System.Drawing.Point(193, 318);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(5);
            this.btnCopy.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(80, 25);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = UITools.GTR("复制");
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.Location = new System.Drawing.Point(103, 318);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(5);
            this.btnRefresh.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 25);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = UITools.GTR("刷新");
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnRename
            // 
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.AutoSize = true;
            this.btnRename.Location = new System.Drawing.Point(373, 318);
            this.btnRename.Margin = new System.Windows.Forms.Padding(5);
            this.btnRename.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(80, 25);
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = UITools.GTR("重命名");
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = true;
            this.btnDelete.Location = new System.Drawing.Point(463, 318);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(5);
            this.btnDelete.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = UITools.GTR("删除");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.inoTableLayoutPanel1.Controls.Add(this.btnDelete, 5, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.treeList, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnRename, 4, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnRefresh, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnPaste, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCopy, 2, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(548, 348);
            this.inoTableLayoutPanel1.TabIndex = 14;
            // 
            // ProjectsManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(542, 357);
            this.Name = "ProjectsManagerView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(568, 368);
            this.Load += new System.EventHandler(this.ProjectsManagerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion

        private InoTreeList treeList;
        private InoSimpleButton btnRefresh;
        private InoSimpleButton btnRename;
        private InoSimpleButton btnDelete;
        private InoSimpleButton btnCopy;
        private InoSimpleButton btnPaste;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
