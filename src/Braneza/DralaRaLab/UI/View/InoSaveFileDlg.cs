/*
 * A save-file dialog: a FileManagerView browser fills the top row, with a file-name box, a filter
 * list and OK/Cancel buttons below it. Picking a file in the browser copies its bare name into the
 * text box. Picking a filter passes the text inside its parentheses to the browser, and FileName
 * appends it as an extension when it is missing. The open button or the Enter key sets
 * DialogResult.OK and closes, and Cancel sets DialogResult.Cancel. After the Closed event, a 200
 * ms timer disposes the form once.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 文件保存对话框
    /// </summary>
    public class InoSaveFileDlg : XtraForm, IInoFileDlg
    {
        #region 字段

        // 文件管理器
        protected FileManagerView fileManagerView;
        // "取消"按钮
        protected DevExpress.XtraEditors.SimpleButton btnCancel;
        // "打开"按钮
        protected DevExpress.XtraEditors.SimpleButton btnOpen;
        // 文件名编辑框
        protected DevExpress.XtraEditors.TextEdit textEdit;
        // 文件下拉框
        protected System.Windows.Forms.ComboBox comboBoxFileFilter;
        // 信息控件
        protected DevExpress.XtraEditors.LabelControl labelInfo;
        // 编辑框前的标题
        protected System.Windows.Forms.TextBox labelFileName;
        /// <summary>
        /// Three-row layout: the browser spans all four columns in row 0, then the name row, then
        /// the info label and buttons.
        /// </summary>
        private InoTableLayoutPanel panelBottom;
        /// <summary>
        /// 此定时器的目的是为了让每个打开的界面有时间去"完毕"后台的多线程读取文件的东西，
        /// 如果不加这个定时器，当快速打开再关闭对话框时，可能出现错误
        /// </summary>
        System.Windows.Forms.Timer closeTimer = new System.Windows.Forms.Timer();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数、析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public InoSaveFileDlg(bool fileNameReadOnly = false)
        {
            // Must run first, because every following line uses controls that it creates.
            InitializeComponent();

            // Allows any run, including an empty one, of characters other than the nine listed in
            // Info.
            EditMask = @"[^\\/:*?""<>|]{0,}";
            Info = "※" + UITools.GTR("文件名不能包含下列任何字符") + @" \ / : * ? "" < > |";

            fileManagerView.SelectFileChanged += new EventHandler(OnSelectFileChanged);
            comboBoxFileFilter.SelectedIndexChanged += new EventHandler(OnFileFilterSelectChanged);
            // ReadOnly only blocks typing; OnSelectFileChanged still writes Text, so a read-only
            // name can still follow the browser selection.
            textEdit.ReadOnly = fileNameReadOnly;

            this.Closed += (sender, args) =>
            {
                // Disposal is deferred to the timer instead of happening here.
                closeTimer.Start();
            };

            closeTimer.Interval = 200;
            closeTimer.Tick += new EventHandler(TimeOutDispose);
        }

        /// <summary>
        /// 超时处理
        /// </summary>
        protected void TimeOutDispose(object sender, EventArgs e)
        {
            // Stopped first so the tick disposes only once.
            closeTimer.Stop();
            // Reaches the Dispose(bool) override below with disposing true, which releases
            // components and then the form.
            base.Dispose();
        }

        #endregion

        #region 属性定义

        /// <summary>
        /// 显示的标题
        /// </summary>
        public string Caption
        {
            set
            {
                this.Text = value;
            }
        }

        //默认路径
        public string DefaultDirectory
        {
            set { fileManagerView.DefaultDirectory = value; }
        }

        /// <summary>
        /// 文件名过滤器
        /// </summary>
        public IList<string> FileFilters
        {
            set
            {
                // Tracks the widest filter text plus 15 px of padding; for example, widths of 120
                // and 200 give 215, which exceeds the default 186, so the combo grows. It never
                // shrinks. value must not be null.
                float width = 0;
                using (System.Drawing.Graphics gs = this.CreateGraphics()) // get a graphics from the control
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        SizeF sizeF = gs.MeasureString(value[i], comboBoxFileFilter.Font);
                        if (width < sizeF.Width + 15)
                            width = sizeF.Width + 15;
                    }
                }

                //防止条件的字符比较长，如果太长的话，宽度设置得比字符串要长
                if (comboBoxFileFilter.Size.Width < width)
                    comboBoxFileFilter.Width = (int)width;


                // Items are appended, so setting this twice lists the filters twice. Selecting
                // index 0 raises SelectedIndexChanged, which sets CurrentFileFilter at once.
                this.comboBoxFileFilter.Items.AddRange(value.ToArray());
                if (comboBoxFileFilter.Items.Count > 0)
                {
                    comboBoxFileFilter.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 编辑控件的模式
        /// </summary>
        public string EditMask
        {
            set
            {
                textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                textEdit.Properties.Mask.EditMask = value;
            }
        }

        //是否只显示文件夹
        public bool FolderOnly
        {
            set { fileManagerView.FolderOnly = value; }
        }

        //调用者设置btnOpen的名字，替代Open。
        public string ButtonOpenText
        {
            set { btnOpen.Text = value; }
        }

        //点击打开时显示的文字内容
        public string Info
        {
            set { labelInfo.Text = value; }
        }

        /// <summary>
        /// 当前的文件过滤器
        /// </summary>
        public string CurrentFileFilter { get; private set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get
            {
                var name = textEdit.Text;
                // With the filter ".txt", "report" becomes "report.txt" and "report.txt" is
                // returned as is. An empty name stays empty, so Activated can test it.
                if (!string.IsNullOrWhiteSpace(CurrentFileFilter) && !string.IsNullOrWhiteSpace(name) && !name.EndsWith(CurrentFileFilter))
                {
                    return name + CurrentFileFilter;
                }
                else
                    return name;
            }
            set
            {
                textEdit.Text = value;
            }
        }

        public List<string> FileNameList
        {
            get { return null; }
        }

        /// <summary>
        /// 当前目录
        /// </summary>
        public string CurDiertory
        {
            get { return fileManagerView.CurrentDirectory; }
        }

        /// <summary>
        /// 光标焦点所停留的文件名（带路径），保证为文件
        /// 背景: 界面点击导入文件时，导入文件将光标定位的文件所在的父目录
        /// </summary>
        public string FocusItemPath
        {
            get { return fileManagerView.FocusItemPath; }
        }

        /// <summary>
        /// 编辑框前的标题
        /// </summary>
        public string EditBoxLabelName
        {
            get { return labelFileName.Text; }
            set { labelFileName.Text = value; }
        }

        #endregion

        #region 事件响应

        /// <summary>
        /// 当点击"打开"按钮时
        /// </summary>
        protected virtual void btnOpen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// 当点击"取消"按钮时
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// 当选择的文件改变时
        /// </summary>
        private void OnSelectFileChanged(object sender, EventArgs e)
        {
            // The browser raises the event with the selected path as sender, not the control.
            if (!(sender is string filePath))
                return;

            if (String.IsNullOrWhiteSpace(filePath))
                return;

            // The extension is dropped here and restored by FileName from the current filter.
            textEdit.Text = Path.GetFileNameWithoutExtension(filePath);
        }

        /// <summary>
        /// 当选择的文件过滤器改变时
        /// </summary>
        private void OnFileFilterSelectChanged(object sender, EventArgs e)
        {
            // Items are expected as "label (filter)"; for "Text (.txt)" the substring gives
            // ".txt". An item without "(" before ")" makes Substring throw.
            string selectedFilter = comboBoxFileFilter.SelectedItem.ToString();

            if (string.IsNullOrWhiteSpace(selectedFilter))
            {
                fileManagerView.FileFilter = null;

                fileManagerView.RefreshShow();
                return;
            }

            int start = selectedFilter.IndexOf('(');

            int end = selectedFilter.IndexOf(')');

            string filter = selectedFilter.Substring(start + 1, end - start - 1);

            // In this branch and the empty one, CurrentFileFilter keeps its previous value, so
            // FileName still appends it.
            if (filter == "All")
            {
                fileManagerView.FileFilter = null;

                fileManagerView.RefreshShow();
                return;
            }

            CurrentFileFilter = filter;

            // The same string is both the browser filter and the extension that FileName appends.
            fileManagerView.FileFilter = new List<string>() { CurrentFileFilter };

            fileManagerView.RefreshShow();
        }

    

        private void textEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box acts like the open button, but it skips btnOpen_Click and any
            // override of it.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
        }

        private void InoSaveFileDlg_Load(object sender, EventArgs e)
        {
          
        }

        private void InoSaveFileDlg_Activated(object sender, EventArgs e)
        {
           
            // A non-empty name makes Enter or Space press Open; otherwise the focus goes to
            // Cancel.
            if (!string.IsNullOrWhiteSpace(FileName))
                btnOpen.Focus();
            else
                btnCancel.Focus();


        }
        #endregion

        /// <summary>
        /// Also reached from TimeOutDispose through base.Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InoSaveFileDlg));
            panelBottom = new SyvaTia.Business.InoTableLayoutPanel();
            fileManagerView = new DralaRaLab.UI.View.FileManagerView();
            labelFileName = new System.Windows.Forms.TextBox();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            comboBoxFileFilter = new System.Windows.Forms.ComboBox();
            btnOpen = new DevExpress.XtraEditors.SimpleButton();
            textEdit = new DevExpress.XtraEditors.TextEdit();
            labelInfo = new DevExpress.XtraEditors.LabelControl();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.AutoSize = true;
            panelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelBottom.ColumnCount = 4;
            panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            panelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            panelBottom.Controls.Add(fileManagerView, 0, 0);
            panelBottom.Controls.Add(labelFileName, 0, 1);
            panelBottom.Controls.Add(btnCancel, 3, 2);
            panelBottom.Controls.Add(comboBoxFileFilter, 2, 1);
            panelBottom.Controls.Add(btnOpen, 2, 2);
            panelBottom.Controls.Add(textEdit, 1, 1);
            panelBottom.Controls.Add(labelInfo, 0, 2);
            panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            panelBottom.Location = new System.Drawing.Point(0, 0);
            panelBottom.Margin = new System.Windows.Forms.Padding(0);
            panelBottom.Name = "panelBottom";
            panelBottom.RowCount = 3;
            panelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            panelBottom.Size = new System.Drawing.Size(934, 500);
            panelBottom.TabIndex = 7;
            // 
            // fileManagerView
            // 
            fileManagerView.AllowDrop = true;
            panelBottom.SetColumnSpan(fileManagerView, 4);
            fileManagerView.Dock = System.Windows.Forms.DockStyle.Fill;
            fileManagerView.FolderOnly = false;
            fileManagerView.Location = new System.Drawing.Point(3, 3);
            fileManagerView.Name = "fileManagerView";
            fileManagerView.Size = new System.Drawing.Size(928, 435);
            fileManagerView.TabIndex = 0;
            // 
            // labelFileName
            // 
            labelFileName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            labelFileName.BackColor = System.Drawing.Color.White;
            labelFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            labelFileName.Location = new System.Drawing.Point(171, 446);
            labelFileName.MaxLength = 30;
            labelFileName.Name = "labelFileName";
            labelFileName.ReadOnly = true;
            labelFileName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            labelFileName.Size = new System.Drawing.Size(266, 15);
            labelFileName.TabIndex = 6;
            labelFileName.Text = UITools.GTR("文件名"); ;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCancel.Location = new System.Drawing.Point(838, 470);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(87, 27);
            btnCancel.TabIndex = 1;
            btnCancel.Text = UITools.GTR("取消");
            btnCancel.Click += btnCancel_Click;
            // 
            // comboBoxFileFilter
            // 
            comboBoxFileFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            panelBottom.SetColumnSpan(comboBoxFileFilter, 2);
            comboBoxFileFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFileFilter.FormattingEnabled = true;
            comboBoxFileFilter.Location = new System.Drawing.Point(745, 444);
            comboBoxFileFilter.Name = "comboBoxFileFilter";
            comboBoxFileFilter.Size = new System.Drawing.Size(186, 22);
            comboBoxFileFilter.TabIndex = 4;
            // 
            // btnOpen
            // 
            btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnOpen.Location = new System.Drawing.Point(745, 470);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new System.Drawing.Size(87, 27);
            btnOpen.TabIndex = 0;
            btnOpen.Text = UITools.GTR("打开"); ;
            btnOpen.Click += btnOpen_Click;
            // 
            // textEdit
            // 
            textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            textEdit.Location = new System.Drawing.Point(443, 444);
            textEdit.Name = "textEdit";
            textEdit.Size = new System.Drawing.Size(296, 20);
            textEdit.TabIndex = 3;
            textEdit.KeyDown += textEdit_KeyDown;
            // 
            // labelInfo
            // 
            labelInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            panelBottom.SetColumnSpan(labelInfo, 2);
            labelInfo.Location = new System.Drawing.Point(723, 476);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new System.Drawing.Size(16, 14);
            labelInfo.TabIndex = 5;
            labelInfo.Text = UITools.GTR("    ");
            // 
            // InoSaveFileDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(934, 500);
            Controls.Add(panelBottom);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("InoSaveFileDlg.IconOptions.Icon");
            MinimumSize = new System.Drawing.Size(777, 499);
            Name = "InoSaveFileDlg";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = UITools.GTR("打开文件");
            Activated += InoSaveFileDlg_Activated;
            Load += InoSaveFileDlg_Load;
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        /// <summary>
        /// Explicit interface members forward to the Form methods, so callers that hold IInoFileDlg
        /// get the normal modal or modeless display.
        /// </summary>
        DialogResult IInoFileDlg.ShowDialog() => base.ShowDialog();
        void IInoFileDlg.Show() => base.Show();

      
    }
}
