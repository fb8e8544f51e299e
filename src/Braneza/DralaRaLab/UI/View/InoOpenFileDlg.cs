/*
 * Wraps a file browser view in a dialog that returns the names chosen there. Selecting items in
 * the view writes their names, joined by ";", into a read-only text box. FileName and FileNameList
 * read that text back and append CurrentFileFilter to any name that lacks it. Picking an entry in
 * the filter combo sets both CurrentFileFilter and the view's filter. Setting FileFilters selects
 * its first entry, so the filter is set before the dialog is shown; Open, Enter and double-click
 * close it with OK, and Cancel closes it with Cancel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Braneza.DralaRaLab.BLL.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InoOpenFileDlg : XtraForm, IInoFileDlg
    {
        private Timer closeTimer = new Timer();
        public InoOpenFileDlg()
        {
            InitializeComponent();
            fileManagerView.SelectItemsChanged += new EventHandler(OnSelectItemsChanged);
            fileManagerView.SelectItemsChanging += OnSelectItemsChanging;
            fileManagerView.FileDoubleClicked += OnFileDoubleClicked;
            comboBoxFileFilter.SelectedIndexChanged += OnFileFilterSelectChanged;
            // Names reach the box only through the view's selection events or the FileName setter,
            // not by typing.
            textEdit.ReadOnly = true;
            textEdit.BackColor = UiStyle.LightGray;
            // Once started, the timer fires after 200 ms; TimeOutDispose stops it before
            // disposing, so Dispose runs only once per start.
            closeTimer.Interval = 200;
            closeTimer.Tick += TimeOutDispose;

            this.Closed += (object sender, EventArgs args) =>
            {
            };
        }

        protected void TimeOutDispose(object sender, EventArgs e)
        {
            this.closeTimer.Stop();
            this.Dispose();
        }

        public string Caption
        {
            set
            {
                Text = value;
            }
        }

        public string DefaultDirectory
        {
            set
            {
                fileManagerView.DefaultDirectory = value;
            }
        }

        public IList<string> FileFilters
        {
            set
            {
                // Each entry is measured with 15 px of padding added, and the combo is widened to
                // fit the widest one but never narrowed. For example, entries 120 and 180 px wide
                // give 195, so a 186 px combo becomes 195 px.
                List<string> fileFilters = value.ToList();

                float maxLen = 0f;

                using (Graphics g = this.CreateGraphics())
                {
                    for (int i = 0; i < fileFilters.Count; i++)
                    {
                        SizeF si = g.MeasureString(fileFilters[i], comboBoxFileFilter.Font);
                        if (maxLen < (si.Width + 15))
                            maxLen = (float)(si.Width + 15);
                    }
                }
                if (comboBoxFileFilter.Size.Width < maxLen)
                    comboBoxFileFilter.Width = (int)maxLen;

                // AddRange appends, so setting this property twice keeps the earlier entries as
                // well.
                comboBoxFileFilter.Items.AddRange(fileFilters.ToArray());
                if (comboBoxFileFilter.Items.Count > 0)
                {
                    // Selecting an entry fires OnFileFilterSelectChanged, which sets
                    // CurrentFileFilter from that entry.
                    comboBoxFileFilter.SelectedIndex = 0;
                }
            }
        }

        public string EditMask
        {
            set
            {
                // This sets a regular-expression mask on the text box, replacing any earlier mask
                // type.
                textEdit.Properties.Mask.MaskType = MaskType.RegEx;
                textEdit.Properties.Mask.EditMask = value;
            }
        }

        public bool FolderOnly
        {
            set
            {
                fileManagerView.FolderOnly = value;
            }
        }

        public string ButtonOpenText
        {
            set
            {
                btnOpen.Text = value;
            }
        }

        public string Info
        {
            set
            {
                labelInfo.Text = value;
            }
        }

        public string CurrentFileFilter { get; private set; }

        public string FileName
        {
            get
            {
                // Split always returns at least one element, so FirstOrDefault is never null here.
                // Only the first name is used, with quotes removed.
                string[] fileNames = textEdit.Text.Split(';');
                string fileName = fileNames.FirstOrDefault().Replace("\"", "");

                // If CurrentFileFilter is ".ino", the text "a;b;" gives "a.ino". A name that
                // already ends in the filter, or a blank filter or name, is returned unchanged.
                if (string.IsNullOrWhiteSpace(CurrentFileFilter) ||
                    string.IsNullOrWhiteSpace(fileName) ||
                    fileName.EndsWith(CurrentFileFilter))
                {
                    return fileName;
                }
                else
                    return fileName + CurrentFileFilter;
            }
            set
            {
                textEdit.Text = value;

            }
        }

        public List<string> FileNameList
        {
            get
            {
                // A trailing ";" leaves an empty last segment, which the length check skips.
                // Unlike FileName, quotes are not stripped here.
                string[] fileNames = textEdit.Text.Split(';');
                List<string> fileNameList = new List<string>();
                foreach (var file in fileNames)
                {
                    if (file.Length > 0)
                    {
                        if (string.IsNullOrEmpty(CurrentFileFilter) || file.EndsWith(CurrentFileFilter))
                        {
                            fileNameList.Add(file);
                        }
                        else
                        {
                            fileNameList.Add(file + CurrentFileFilter);
                        }
                    }
                }

                return fileNameList;
            }

        }

        public string CurDiertory
        {
            get
            {
                return fileManagerView.CurrentDirectory;
            }
        }

        public string FocusItemPath { get { return fileManagerView.FocusItemPath; } }

        public string EditBoxLabelName
        {
            get
            {
                return labelFileName.Text;
            }

            set
            {
                labelFileName.Text = value;
            }
        }

        private void textEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Virtual, so a derived dialog can check the selection before closing.
        /// </summary>
        protected virtual void btnOpen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InoOpenFileDlg_Load(object sender, EventArgs e)
        {

        }

        private void InoOpenFileDlg_Activated(object sender, EventArgs e)
        {
            // Open gets focus when a name is already present and Cancel otherwise, so the Enter
            // key acts on the likelier choice.
            if (!string.IsNullOrWhiteSpace(FileName))
                btnOpen.Focus();
            else
                btnCancel.Focus();
        }

        private void OnSelectItemsChanged(object sender, EventArgs e)
        {
            // The view passes the selected paths as the sender; any other sender leaves the text
            // unchanged.
            List<string> selectFileNames = sender as List<string>;

            if (selectFileNames == null)
                return;

            StringBuilder strBuilder = new StringBuilder();

            foreach (var fileName in selectFileNames)
            {
                // Extensions are dropped here and added back from CurrentFileFilter on read, e.g.
                // "a.ino" and "b.ino" become "a;b;". With no CurrentFileFilter the full name is kept.
                string name = string.IsNullOrEmpty(CurrentFileFilter) ? Path.GetFileName(fileName) : Path.GetFileNameWithoutExtension(fileName);
                strBuilder.AppendFormat("{0};", name);
            }

            FileName = strBuilder.ToString();
        }

        /// <summary>
        /// Clears the names before the selection changes, so stale names are not left if the change
        /// brings no list.
        /// </summary>
        private void OnSelectItemsChanging(object sender, EventArgs e)
        {
            FileName = "";
        }

        private void OnFileFilterSelectChanged(object sender, EventArgs e)
        {
            string fileFilter = comboBoxFileFilter.SelectedItem.ToString();

            if (string.IsNullOrWhiteSpace(fileFilter))
            {
                CurrentFileFilter = null;
                fileManagerView.FileFilter = null;
                fileManagerView.RefreshShow();
            }
            else
            {
                // The filter is the text between the first "(" and the first ")". For example,
                // "Sketch (.ino)" gives ".ino".
                int openIndex = fileFilter.IndexOf('(');
                int closeIndex = fileFilter.IndexOf(')');

                // An entry without both parentheses returns early, keeping the previous filter and
                // view contents.
                if (openIndex < 0 || closeIndex < 0)
                {
                    return;
                }

                string filter = fileFilter.Substring(openIndex + 1, closeIndex - openIndex - 1);

                // "All" and a blank entry show every file and clear CurrentFileFilter,
                // so returned names keep their own extension.
                if (filter == "All")
                {
                    CurrentFileFilter = null;
                    fileManagerView.FileFilter = null;
                    fileManagerView.RefreshShow();
                }
                else
                {
                    CurrentFileFilter = filter;
                    // The view is refreshed so that it lists only items matching the new filter.
                    fileManagerView.FileFilter = new List<string>() { CurrentFileFilter };
                    fileManagerView.RefreshShow();
                }
            }
        }

        private void OnFileDoubleClicked(object sender, EventArgs e)
        {
            // Double-clicking a file accepts the dialog with whatever names the selection has
            // already written.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
