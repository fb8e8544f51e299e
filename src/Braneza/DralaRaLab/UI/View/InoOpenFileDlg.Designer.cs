using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class InoOpenFileDlg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        protected FileManagerView fileManagerView;
        protected DevExpress.XtraEditors.SimpleButton btnCancel;
        protected DevExpress.XtraEditors.SimpleButton btnOpen;
        protected DevExpress.XtraEditors.TextEdit textEdit;
        protected System.Windows.Forms.ComboBox comboBoxFileFilter;
        protected DevExpress.XtraEditors.LabelControl labelInfo;
        protected System.Windows.Forms.TextBox labelFileName;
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InoOpenFileDlg));
            this.labelFileName = new System.Windows.Forms.TextBox();
            this.labelInfo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxFileFilter = new System.Windows.Forms.ComboBox();
            this.textEdit = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.fileManagerView = new Braneza.DralaRaLab.UI.View.FileManagerView();
            this.panelBottom = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFileName
            // 
            this.labelFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFileName.BackColor = System.Drawing.Color.White;
            this.labelFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelFileName.Location = new System.Drawing.Point(178, 410);
            this.labelFileName.MaxLength = 30;
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.ReadOnly = true;
            this.labelFileName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelFileName.Size = new System.Drawing.Size(100, 15);
            this.labelFileName.TabIndex = 6;
            this.labelFileName.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("文件名");
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfo.Location = new System.Drawing.Point(284, 442);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(16, 14);
            this.labelInfo.TabIndex = 5;
            this.labelInfo.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("    ");
            // 
            // comboBoxFileFilter
            // 
            this.comboBoxFileFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelBottom.SetColumnSpan(this.comboBoxFileFilter, 2);
            this.comboBoxFileFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileFilter.FormattingEnabled = true;
            this.comboBoxFileFilter.Location = new System.Drawing.Point(586, 408);
            this.comboBoxFileFilter.Name = "comboBoxFileFilter";
            this.comboBoxFileFilter.Size = new System.Drawing.Size(186, 22);
            this.comboBoxFileFilter.TabIndex = 4;
            // 
            // textEdit
            // 
            this.textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEdit.Location = new System.Drawing.Point(284, 408);
            this.textEdit.Name = "textEdit";
            this.textEdit.Size = new System.Drawing.Size(296, 20);
            this.textEdit.TabIndex = 3;
            this.textEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(682, 434);
            this.btnCancel.MinimumSize = new System.Drawing.Size(90, 30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("取消");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpen.AutoSize = true;
            this.btnOpen.Location = new System.Drawing.Point(586, 434);
            this.btnOpen.MinimumSize = new System.Drawing.Size(90, 30);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 30);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("打开");
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // fileManagerView
            // 
            this.fileManagerView.AllowDrop = true;
            this.panelBottom.SetColumnSpan(this.fileManagerView, 5);
            this.fileManagerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileManagerView.FolderOnly = false;
            this.fileManagerView.Location = new System.Drawing.Point(3, 3);
            this.fileManagerView.Name = "fileManagerView";
            this.fileManagerView.Size = new System.Drawing.Size(769, 399);
            this.fileManagerView.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.AutoSize = true;
            this.panelBottom.ColumnCount = 5;
            this.panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelBottom.Controls.Add(this.fileManagerView, 0, 0);
            this.panelBottom.Controls.Add(this.comboBoxFileFilter, 3, 1);
            this.panelBottom.Controls.Add(this.textEdit, 2, 1);
            this.panelBottom.Controls.Add(this.labelFileName, 1, 1);
            this.panelBottom.Controls.Add(this.btnCancel, 4, 2);
            this.panelBottom.Controls.Add(this.btnOpen, 3, 2);
            this.panelBottom.Controls.Add(this.labelInfo, 2, 2);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 0);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.RowCount = 3;
            this.panelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelBottom.Size = new System.Drawing.Size(775, 467);
            this.panelBottom.TabIndex = 7;
            // 
            // InoOpenFileDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(775, 467);
            this.Controls.Add(this.panelBottom);
            this.DoubleBuffered = true;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("InoOpenFileDlg.IconOptions.Icon")));
            this.MinimumSize = new System.Drawing.Size(777, 499);
            this.Name = "InoOpenFileDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("打开文件");
            this.Activated += new System.EventHandler(this.InoOpenFileDlg_Activated);
            this.Load += new System.EventHandler(this.InoOpenFileDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        System.Windows.Forms.DialogResult Braneza.DralaRaLab.BLL.Core.IInoFileDlg.ShowDialog() => base.ShowDialog();
        void Braneza.DralaRaLab.BLL.Core.IInoFileDlg.Show() => base.Show();
        #endregion
        private InoTableLayoutPanel panelBottom;
    }
}
