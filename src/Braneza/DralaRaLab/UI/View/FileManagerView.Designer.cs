namespace Braneza.DralaRaLab.UI.View
{
    partial class FileManagerView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileManagerView));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnLeftArrow = new System.Windows.Forms.ToolStripButton();
            this.btnRightArrow = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnUpArrow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.textEditDirectory = new System.Windows.Forms.ToolStripTextBox();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeViewDirectory = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colModifyTime = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRefresh1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssLine3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCopy1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCut1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tssLine4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNewFolder1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLeftArrow,
            this.btnRightArrow,
            this.toolStripBtnUpArrow,
            this.toolStripSeparator1,
            this.textEditDirectory});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(669, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("toolStrip");
            // 
            // btnLeftArrow
            // 
            this.btnLeftArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLeftArrow.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.left_arrow;
            this.btnLeftArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLeftArrow.Name = "btnLeftArrow";
            this.btnLeftArrow.Size = new System.Drawing.Size(23, 22);
            this.btnLeftArrow.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("后退");
            this.btnLeftArrow.Click += new System.EventHandler(this.btnLeftArrow_Click);
            // 
            // btnRightArrow
            // 
            this.btnRightArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRightArrow.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.right_arrow;
            this.btnRightArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRightArrow.Name = "btnRightArrow";
            this.btnRightArrow.Size = new System.Drawing.Size(23, 22);
            this.btnRightArrow.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("前进");
            this.btnRightArrow.Click += new System.EventHandler(this.btnRightArrow_Click);
            // 
            // toolStripBtnUpArrow
            // 
            this.toolStripBtnUpArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnUpArrow.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.up_arrow;
            this.toolStripBtnUpArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnUpArrow.Name = "toolStripBtnUpArrow";
            this.toolStripBtnUpArrow.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnUpArrow.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("toolStripButton1");
            this.toolStripBtnUpArrow.ToolTipText = Braneza.DralaRaLab.UI.View.UITools.GTR("转到上一层");
            this.toolStripBtnUpArrow.Click += new System.EventHandler(this.toolStripBtnUpArrow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // textEditDirectory
            // 
            this.textEditDirectory.AutoSize = false;
            this.textEditDirectory.MaxLength = 1000;
            this.textEditDirectory.Name = "textEditDirectory";
            this.textEditDirectory.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.textEditDirectory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textEditDirectory.Size = new System.Drawing.Size(580, 25);
            this.textEditDirectory.Leave += new System.EventHandler(this.textEditDirectory_Leave);
            this.textEditDirectory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditDirectory_KeyDown);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.splitContainerControl1.Location = new System.Drawing.Point(3, 28);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.treeViewDirectory);
            this.splitContainerControl1.Panel1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.listViewFiles);
            this.splitContainerControl1.Panel2.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("Panel2");
            this.splitContainerControl1.Size = new System.Drawing.Size(697, 418);
            this.splitContainerControl1.SplitterPosition = 187;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("splitContainerControl1");
            // 
            // treeViewDirectory
            // 
            this.treeViewDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.treeViewDirectory.ImageIndex = 0;
            this.treeViewDirectory.ImageList = this.imageList;
            this.treeViewDirectory.Location = new System.Drawing.Point(0, 0);
            this.treeViewDirectory.Name = "treeViewDirectory";
            this.treeViewDirectory.SelectedImageIndex = 0;
            this.treeViewDirectory.Size = new System.Drawing.Size(187, 418);
            this.treeViewDirectory.TabIndex = 0;
            this.treeViewDirectory.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewDirectory_BeforeExpand);
            this.treeViewDirectory.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDirectory_AfterExpand);
            this.treeViewDirectory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDirectory_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "disk.png");
            this.imageList.Images.SetKeyName(1, "u_pan.png");
            this.imageList.Images.SetKeyName(2, "folder.png");
            // 
            // listViewFiles
            // 
            this.listViewFiles.AllowDrop = true;
            this.listViewFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colModifyTime,
            this.colType,
            this.colSize});
            this.listViewFiles.ContextMenuStrip = this.contextMenu;
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.LabelEdit = true;
            this.listViewFiles.Location = new System.Drawing.Point(0, 0);
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.Size = new System.Drawing.Size(496, 418);
            this.listViewFiles.SmallImageList = this.imageList;
            this.listViewFiles.TabIndex = 0;
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            this.listViewFiles.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewFiles_AfterLabelEdit);
            this.listViewFiles.ItemActivate += new System.EventHandler(this.listViewFiles_ItemActivate);
            this.listViewFiles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewFiles_ItemDrag);
            this.listViewFiles.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewFiles_ItemSelectionChanged);
            this.listViewFiles.SelectedIndexChanged += new System.EventHandler(this.listViewFiles_SelectedIndexChanged);
            this.listViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragDrop);
            this.listViewFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragEnter);
            this.listViewFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewFiles_KeyDown);
            // 
            // colName
            // 
            this.colName.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("名称");
            this.colName.Width = 260;
            // 
            // colModifyTime
            // 
            this.colModifyTime.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("修改日期");
            this.colModifyTime.Width = 150;
            // 
            // colType
            // 
            this.colType.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("类型");
            this.colType.Width = 65;
            // 
            // colSize
            // 
            this.colSize.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("大小");
            this.colSize.Width = 75;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiRefresh1,
            this.tssLine3,
            this.tsmiCopy1,
            this.tsmiPaste1,
            this.tsmiCut1,
            this.tsmiDelete1,
            this.tsmiRename,
            this.tssLine4,
            this.tsmiNewFolder1});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(137, 192);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(136, 22);
            this.tsmiOpen.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("打开");
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiRefresh1
            // 
            this.tsmiRefresh1.Name = "tsmiRefresh1";
            this.tsmiRefresh1.Size = new System.Drawing.Size(136, 22);
            this.tsmiRefresh1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("刷新");
            this.tsmiRefresh1.Click += new System.EventHandler(this.tsmiRefresh1_Click);
            // 
            // tssLine3
            // 
            this.tssLine3.Name = "tssLine3";
            this.tssLine3.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiCopy1
            // 
            this.tsmiCopy1.Name = "tsmiCopy1";
            this.tsmiCopy1.Size = new System.Drawing.Size(136, 22);
            this.tsmiCopy1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("复制");
            this.tsmiCopy1.Click += new System.EventHandler(this.tsmiCopy1_Click);
            // 
            // tsmiPaste1
            // 
            this.tsmiPaste1.Name = "tsmiPaste1";
            this.tsmiPaste1.Size = new System.Drawing.Size(136, 22);
            this.tsmiPaste1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("粘贴");
            this.tsmiPaste1.Click += new System.EventHandler(this.tsmiPaste1_Click);
            // 
            // tsmiCut1
            // 
            this.tsmiCut1.Name = "tsmiCut1";
            this.tsmiCut1.Size = new System.Drawing.Size(136, 22);
            this.tsmiCut1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("剪切");
            this.tsmiCut1.Click += new System.EventHandler(this.tsmiCut1_Click);
            // 
            // tsmiDelete1
            // 
            this.tsmiDelete1.Name = "tsmiDelete1";
            this.tsmiDelete1.Size = new System.Drawing.Size(136, 22);
            this.tsmiDelete1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("删除");
            this.tsmiDelete1.Click += new System.EventHandler(this.tsmiDelete1_Click);
            // 
            // tsmiRename
            // 
            this.tsmiRename.Name = "tsmiRename";
            this.tsmiRename.Size = new System.Drawing.Size(136, 22);
            this.tsmiRename.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("重命名");
            this.tsmiRename.Click += new System.EventHandler(this.tsmiRename_Click);
            // 
            // tssLine4
            // 
            this.tssLine4.Name = "tssLine4";
            this.tssLine4.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiNewFolder1
            // 
            this.tsmiNewFolder1.Name = "tsmiNewFolder1";
            this.tsmiNewFolder1.Size = new System.Drawing.Size(136, 22);
            this.tsmiNewFolder1.Text = Braneza.DralaRaLab.UI.View.UITools.GTR("新建文件夹");
            this.tsmiNewFolder1.Click += new System.EventHandler(this.tsmiNewFolder1_Click);
            // 
            // FileManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.toolStrip);
            this.Name = "FileManagerView";
            this.Size = new System.Drawing.Size(703, 449);
            this.Load += new System.EventHandler(this.FileManagerView_Load);
            this.SizeChanged += new System.EventHandler(this.FileManagerView_SizeChanged);
            this.Resize += new System.EventHandler(this.FileManagerView_Resize);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.TreeView treeViewDirectory;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colModifyTime;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiRefresh1;
        private System.Windows.Forms.ToolStripSeparator tssLine3;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy1;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCut1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRename;
        private System.Windows.Forms.ToolStripSeparator tssLine4;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewFolder1;
        private System.Windows.Forms.ToolStripButton btnLeftArrow;
        private System.Windows.Forms.ToolStripButton btnRightArrow;
        private System.Windows.Forms.ToolStripButton toolStripBtnUpArrow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripTextBox textEditDirectory;
    }
}
