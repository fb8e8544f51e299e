/*
 * A file-browser user control: a tree of root locations and their subfolders on the left, and a
 * detail list of the current folder's contents on the right. Every navigation (tree selection,
 * path box, Up, activating a folder, Back/Forward) goes through ShowFilesList. ShowFilesList
 * refills the list, sets _curFilePath and can append to a doubly linked history that Back and
 * Forward walk. Copy and cut only record the selected paths in a private list; paste later copies
 * or moves them into _curFilePath, renaming on clashes, and reselects the results. The host is
 * told about activated or selected files through events whose sender is the path or the list of
 * paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 文件管理器通用类
    /// </summary>
    public partial class FileManagerView : DevExpress.XtraEditors.XtraUserControl
    {
        #region 图片索引
        /// <summary>
        /// 图片索引
        /// </summary>
        private class Images
        {
            /// <summary>
            /// 磁盘
            /// </summary>
            public const int Disk = 0;
            /// <summary>
            /// U盘
            /// </summary>
            public const int UDisk = 1;
            /// <summary>
            /// 文件夹
            /// </summary>
            public const int Folder = 2;
        }

        /// <summary>
        /// 双向链表
        /// </summary>
        private class DoublyLinkedListNode
        {
            /// <summary>
            /// 路径
            /// </summary>
            public string Path { get; set; }
            /// <summary>
            /// 前一个结点
            /// </summary>
            public DoublyLinkedListNode PreNode { get; set; }
            /// <summary>
            /// 后一个结点
            /// </summary>
            public DoublyLinkedListNode NextNode { get; set; }

        }
        #endregion 图片索引



        #region UI事件
        /// <summary>
        /// Raised by Open when the activated item is not a directory; the file's full path is
        /// passed as the sender and the args are empty.
        /// </summary>
        public event EventHandler FileDoubleClicked;
        #endregion UI事件

        #region 属性参数
        #region Private
        /// <summary>
        /// 我的文档名
        /// </summary>
        private string MyDocumnetsName
        {
            get
            {
                return UITools.GTR("我的文档");
            }
        }
        /// <summary>
        /// 桌面名
        /// </summary>
        private string MyDesktopName
        {
            get
            {
                return UITools.GTR("桌面");
            }
        }
        /// <summary>
        /// 初始化了TreeView
        /// </summary>
        private bool _isInitializeTvwDirectory = true;
        /// <summary>
        /// 当前文件路径
        /// </summary>
        private string _curFilePath = "";
        /// <summary>
        /// Captured in the constructor so that AsynSetPasteResultSelected can post its selection
        /// work from a pool thread back to the thread that created the control.
        /// </summary>
        private System.Threading.SynchronizationContext _syncContext;
        /// <summary>
        /// 当前选中节点
        /// </summary>
        private TreeNode _curSelectedNode = null;
        /// <summary>
        /// 首次显示路径
        /// </summary>
        private DoublyLinkedListNode _firstPathNode = new DoublyLinkedListNode();
        /// <summary>
        /// 当前路径节点
        /// </summary>
        private DoublyLinkedListNode _curPathNode = null;
        /// <summary>
        /// 复制源文件路径
        /// </summary>
        List<string> _copyFilesSourcePaths = new List<string>();
        /// <summary>
        /// 移动-True；复制-False
        /// </summary>
        bool _isMove = false;
        /// <summary>
        /// 粘贴后的对象名称
        /// </summary>
        private List<string> _pasteResultItems = new List<string>();
        /// <summary>
        /// Extensions to show, compared with FileInfo.Extension, which includes the leading dot, so
        /// entries must look like ".txt"; null or an empty list shows every file.
        /// </summary>
        private IList<string> _fileFilter = null;
        /// <summary>
        /// 默认目录
        /// </summary>
        string _defaultDirectory = "";
        #endregion Private

        #region Public

        /// <summary>
        /// The control must be constructed on its UI thread, because the context captured below is
        /// the one selection updates are later posted to.
        /// </summary>
        public FileManagerView()
        {
            InitializeComponent();
            // On a Windows Forms UI thread this is the forms synchronization context; it stays
            // null if the constructor runs on a thread without one.
            _syncContext = System.Threading.SynchronizationContext.Current;
        }

        /// <summary>
        /// 选择文件改变
        /// </summary>
        public event EventHandler SelectFileChanged;
        /// <summary>
        /// 选择的Items改变
        /// </summary>
        public event EventHandler SelectItemsChanged;
        /// <summary>
        /// 正在选择Items
        /// </summary>
        public event EventHandler SelectItemsChanging;

        /// <summary>
        /// 文件过滤器
        /// </summary>
        public IList<string> FileFilter
        {
            // Read by ShowFilesList on each refresh, so a new filter takes effect the next time a
            // folder is shown.
            set
            {
                _fileFilter = value;
            }
        }

        /// <summary>
        /// 默认目录
        /// </summary>
        public string DefaultDirectory
        {
            // Only consulted on the first tree selection; a path that does not exist there is
            // ignored and My Documents is shown instead.
            set
            {
                _defaultDirectory = value;
            }
        }
        /// <summary>
        /// 获取当前文件夹路径
        /// </summary>
        public string CurrentDirectory
        {
            // Returns an empty string instead of a stale path when the folder shown has since been
            // deleted or renamed.
            get
            {
                if (Directory.Exists(_curFilePath))
                    return _curFilePath;
                else
                    return "";
            }
        }

        /// <summary>
        /// 获取选择的文件名(包括路径)
        /// </summary>
        public string CurrentFileName
        {
            // Uses the focused item rather than the selection, so with several items selected it
            // returns the one that has keyboard focus; the Tag holds the item's full path.
            get
            {
                ListViewItem item = listViewFiles.FocusedItem;
                if (item == null)
                    return null;
                return item.Tag.ToString();
            }
        }

        /// <summary>
        /// 仅文件夹
        /// </summary>
        public bool FolderOnly { set; get; } = false;

        /// <summary>
        /// 获取些次聚焦项的路径
        /// </summary>
        public string FocusItemPath
        {
            // Returns the same value as CurrentFileName: the full path stored in the focused
            // item's Tag, or null when no item has focus.
            get
            {
                ListViewItem item = listViewFiles.FocusedItem;
                if (item != null)
                {
                    return item.Tag.ToString();
                }
                return null;
            }
        }
        #endregion Public
        #endregion 属性参数

        #region 公共方法
        /// <summary>
        /// 手动刷新
        /// </summary>
        public void RefreshShow()
        {
            // Re-lists the current folder without adding a history entry; does nothing if the
            // folder no longer exists.
            if (!System.IO.Directory.Exists(_curFilePath))
                return;
            ShowFilesList(_curFilePath, false);
        }
        #endregion 公共方法

        #region 功能性方法
        /// <summary>
        /// 显示文件列表
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="isRecord">是否记录</param>
        public void ShowFilesList(string path, bool isRecord)
        {
            // Hosts are notified before the list is rebuilt, since clearing the items drops the
            // current selection.
            if (SelectItemsChanging != null)
                SelectItemsChanging(null, EventArgs.Empty);
            // Any shown folder leaves something to go back to, so Back is re-enabled here;
            // btnLeftArrow_Click disables it again when it reaches the first history node.
            btnLeftArrow.Enabled = true;
            //是否记录——方向键产生的显示是不需要记录的。
            if (isRecord)
            {
                // Recording relies on _curPathNode already pointing at a node; the first tree
                // selection sets it to _firstPathNode before calling here. Linking the new node as
                // NextNode discards any entries that Forward could still have reached, as in a
                // browser.
                DoublyLinkedListNode curNode = new DoublyLinkedListNode();
                curNode.Path = path;

                _curPathNode.NextNode = curNode;
                curNode.PreNode = _curPathNode;
                _curPathNode = curNode;
            }
            try
            {
                // Both listings are taken before the list is touched, so a folder that cannot be
                // read throws into the outer catch and leaves the old contents and _curFilePath
                // unchanged.
                DirectoryInfo curDir = new DirectoryInfo(path);
                DirectoryInfo[] diList = curDir.GetDirectories();
                FileInfo[] fileInfos = curDir.GetFiles();

                listViewFiles.BeginUpdate();
                // Executables and extensionless files get one image per file name (see below), so
                // those keys are removed before the items go away to keep the image list from
                // growing with every refresh. Folder names without a dot also match; RemoveByKey
                // finds no key for them and does nothing.
                foreach (ListViewItem item in listViewFiles.Items)
                {
                    if (item.Text.EndsWith(".exe") || Path.GetExtension(item.Text) == "")
                    {
                        imageList.Images.RemoveByKey(item.Text);
                    }
                }
                // Folders are added first, then files, so folders always sort to the top in the
                // order the file system returns them.
                listViewFiles.Items.Clear();

                foreach (DirectoryInfo di in diList)
                {
                    try
                    {
                        // Folder rows use the fixed folder image; the size column is left blank so
                        // every row has four sub-items matching the four columns.
                        ListViewItem item = listViewFiles.Items.Add(di.Name, Images.Folder);
                        item.Tag = di.FullName;
                        item.SubItems.Add(di.LastWriteTime.ToString());
                        item.SubItems.Add(UITools.GTR("文件夹"));
                        item.SubItems.Add("");
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                }

                // With FolderOnly set, only the folders added above are listed and the filter is
                // never consulted.
                if (!FolderOnly)
                {
                    foreach (FileInfo f in fileInfos)
                    {
                        try
                        {
                            //有过滤器并且里面有过滤关键字
                            if (_fileFilter != null && _fileFilter.Count > 0)
                            {
                                // When a filter is active, files without an extension can never
                                // match it and are skipped.
                                if (f.Extension == "")
                                {
                                    continue;
                                }
                                else
                                {
                                    //是否有包含
                                    if (!_fileFilter.Contains(f.Extension))
                                    {
                                        continue;
                                    }
                                }
                            }
                            // The item is added before its image is chosen; an exception in the
                            // icon lookup jumps to the catch and skips the remaining sub-items but
                            // leaves this item in the list.
                            ListViewItem item = listViewFiles.Items.Add(f.Name);

                            // Executables and extensionless files can each have their own icon, so
                            // they are keyed by file name; other types share one image per
                            // extension, e.g. every ".txt" file reuses the image fetched for the
                            // first one.
                            if (f.Extension == ".exe" || f.Extension == "")
                            {
                                Icon ico = SystemIconsHelper.GetIconByFileName(f.FullName);
                                imageList.Images.Add(f.Name, ico);
                                item.ImageKey = f.Name;
                            }
                            else
                            {
                                // An extension's icon is fetched once and reused until the control
                                // is disposed, because these keys are never removed on refresh.
                                if (!imageList.Images.ContainsKey(f.Extension))
                                {
                                    Icon ico = SystemIconsHelper.GetIconByFileName(f.FullName);
                                    imageList.Images.Add(f.Extension, ico);

                                }
                                item.ImageKey = f.Extension;
                            }

                            item.Tag = f.FullName;
                            item.SubItems.Add(f.LastWriteTime.ToString());
                            item.SubItems.Add(f.Extension + UITools.GTR("文件"));
                            // Only the part of the formatted size before the first '(' is shown.
                            item.SubItems.Add(Braneza.DralaRaLab.BLL.Helper.FileHelper.FileSizeStr(f.Length).Split('(')[0]);
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                }
                // The current path and the path box are updated only after both listings
                // succeeded, so CurrentDirectory and paste keep pointing at the last folder that
                // could be read.
                _curFilePath = path;
                textEditDirectory.Text = _curFilePath;
                listViewFiles.EndUpdate();
  
            }
            catch (Exception ex)
            {

                // On failure the list is not refilled, and EndUpdate is not reached for this call.
                Logger.PrintMessage(ex.Message);
            }
        }
        /// <summary>
        /// 检查文件名的合法性
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        bool IsValidFileName(string fileName)
        {
            // Rejects a name containing any of the nine characters \ / : * ? " < > |; for example
            // "a:b" returns false and "a b" returns true.
            bool result = true;
            string invalidChars = "\\/:*?\"<>|";

            for(int i = 0; i < invalidChars.Length; i++)
            {
                if (fileName.Contains(invalidChars[i].ToString()))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 打开
        /// </summary>
        void Open()
        {
            // Uses only the first selected item; a folder is navigated into with a history entry,
            // anything else is handed to the host.
            if (listViewFiles.SelectedItems.Count > 0)
            {
                string path = listViewFiles.SelectedItems[0].Tag.ToString();
                try
                {
                    if (System.IO.Directory.Exists(path))
                    {
                        ShowFilesList(path, true);
                    }
                    else
                    {
                        // The path is passed as the sender so that a handler can open the file
                        // itself.
                        if (FileDoubleClicked != null)
                            FileDoubleClicked(path, EventArgs.Empty);

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 重命名
        /// </summary>
        void RenameFile()
        {
            if (listViewFiles.SelectedItems.Count > 0)
            {
                // Puts the first selected item into in-place edit mode, which works because
                // LabelEdit is enabled on the list; the actual rename happens in
                // listViewFiles_AfterLabelEdit.
                listViewFiles.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// 复制文件
        /// </summary>
        void CopyFiles()
        {
            // Copying touches no files; it only remembers the selected paths for a later paste.
            SetCopyFilesSourcePaths();

        }

        void SetCopyFilesSourcePaths()
        {
            // The previous clipboard is cleared even when nothing is selected, so copy or cut with
            // an empty selection leaves paste with nothing to do.
            _copyFilesSourcePaths.Clear();
            if(listViewFiles.SelectedItems.Count >0)
            {
                foreach (ListViewItem item in listViewFiles.SelectedItems)
                {
                    _copyFilesSourcePaths.Add(item.Tag.ToString());
                }
                // Marks the remembered paths for copying; CutFiles overrides this with true right
                // after the same call.
                _isMove = false;
            }

        }
        /// <summary>
        /// 粘贴文件
        /// </summary>
        void PasteFiles()
        {
            // Paste needs both something copied or cut and an existing target folder; otherwise it
            // returns without feedback.
            if (_copyFilesSourcePaths.Count == 0)
                return;

            if (!Directory.Exists(_curFilePath))
            {
                return;
            }

            // Collects the final names produced by this paste so that they can be selected once
            // the list is rebuilt.
            _pasteResultItems.Clear();
            foreach (string path in _copyFilesSourcePaths)
            {
                // Source paths that no longer exist as a file or a folder are skipped silently.
                if (File.Exists(path))
                {
                    MoveToOrCopyToFileBySourcePath(path);
                }
                else if (Directory.Exists(path))
                {
                    MoveToOrCopyToDirectoryBySourcePath(path);
                }
            }


            // The list is rebuilt without recording history, the tree branch under the selected
            // node is reloaded to show new folders, and then the pasted names are selected.
            ShowFilesList(_curFilePath, false);
            LoadChildNodes(_curSelectedNode);
            AsynSetPasteResultSelected(_pasteResultItems);

        }

        /// <summary>
        /// async void: the caller continues immediately; the selection is applied later through the
        /// captured UI context.
        /// </summary>
        private async void AsynSetPasteResultSelected(List<string> itemTexts)
        {
            if (itemTexts == null) return;

            await Task.Run(() =>
            {
                // The short delay runs on a pool thread, so the posted selection is queued behind
                // the UI work already pending from the caller.
                System.Threading.Thread.Sleep(10);
                // Post queues the delegate onto the UI thread's message loop; controls must not be
                // touched from the pool thread.
                _syncContext.Post(new SendOrPostCallback(
                    delegate (object state)
                    {
                        if (itemTexts.Count > 0)
                        {
                            listViewFiles.SelectedItems.Clear();
                            foreach (string itemText in itemTexts)
                            {
                                // FindItemWithText returns the first item whose text begins with
                                // the given string; names with no match are skipped.
                                ListViewItem res = listViewFiles.FindItemWithText(itemText);
                                if (res == null) continue;
                                res.Selected = true;
                            }
                        }
                    }
                ), null);

            });
        }
        /// <summary>
        /// 复制或移动到文件
        /// </summary>
        /// <param name="sourcePath"></param>
        void MoveToOrCopyToFileBySourcePath(string sourcePath)
        {
            try
            {
                // Works for both copy and move: the target always lands in _curFilePath under the
                // source's own name, or a numbered variant of it.
                FileInfo file = new FileInfo(sourcePath);

                string dest = Path.Combine(_curFilePath, file.Name);
                string destNoExtName = Path.GetFileNameWithoutExtension(dest);
                string destNoEXT = destNoExtName;
                string destExt = Path.GetExtension(dest);

                //检查有无重名
                int sameNameIndex = 1;
                // The number goes between the base name and the extension: if "a.txt" exists,
                // "a1.txt" is tried, then "a2.txt", and so on. Pasting into the folder the file
                // came from therefore also yields a numbered copy instead of failing.
                while (File.Exists(Path.Combine(_curFilePath, (destNoExtName + destExt))))
                {
                    destNoExtName = destNoEXT + sameNameIndex.ToString();
                    sameNameIndex++;
                }
                // Rebuilt from the final base name, since dest still holds the original name when
                // no clash occurred.
                dest = Path.Combine(_curFilePath, (destNoExtName + destExt));

                // _isMove was set by the last CutFiles or CopyFiles call and applies to every path
                // in this paste.
                if (_isMove)
                {
                    file.MoveTo(dest);
                }
                else
                {
                    file.CopyTo(dest);
                }

                // Only the file name is recorded, because selection later matches item text, not
                // full paths.
                _pasteResultItems.Add(Path.GetFileName(dest));
            }
            catch (Exception ex)
            {

                // A failure is reported and the loop in PasteFiles goes on with the next path.
                MessageBox.Show(ex.Message, UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 复制或移动目录
        /// </summary>
        /// <param name="sourcePath">源路径</param>
        void MoveToOrCopyToDirectoryBySourcePath(string sourcePath)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(sourcePath);

                // Folder clashes append the number to the whole name: with "Docs" present, "Docs1"
                // is tried, then "Docs2".
                string dest = Path.Combine(_curFilePath, dir.Name);
                string destOld = dest;


                //检查有无重名
                int sameNameIndex = 1;
                while (Directory.Exists(destOld))
                {
                    destOld = dest + sameNameIndex.ToString();
                    sameNameIndex++;
                }

                dest = destOld;
                // Nothing is copied when the chosen destination is the source path itself.
                if (dest == sourcePath)
                {
                    return;
                }

                if (_isMove)
                {
                    // A move is a recursive copy followed by a recursive delete of the source. If
                    // CopyAndPasteDirectory returns early after its self-nesting check, the
                    // destination is not created and the source is kept.
                    CopyAndPasteDirectory(dir, new DirectoryInfo(dest));
                    //移动时删除源文件夹
                    if (Directory.Exists(dest))
                        Directory.Delete(sourcePath, true);
                }
                else
                {
                    CopyAndPasteDirectory(dir, new DirectoryInfo(dest));
                }
                // The name is added even when CopyAndPasteDirectory declined the copy after its
                // nesting check.
                _pasteResultItems.Add(Path.GetFileName(dest));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// 复制和粘贴目录
        /// </summary>
        /// <param name="sourceDirInfo"></param>
        /// <param name="destDirInfo"></param>
        void CopyAndPasteDirectory(DirectoryInfo sourceDirInfo, DirectoryInfo destDirInfo)
        {

            //检查是否把文件夹复制到自己的文件夹下面
            DirectoryInfo parent = destDirInfo.Parent;
            // Walks up from the destination's parent; if any ancestor equals the source, the copy
            // would copy into itself. For example, with source C:\A and destination C:\A\B\A1, the
            // walk reaches C:\A and refuses.
            while (parent != null)
            {
                if (parent.FullName == sourceDirInfo.FullName)
                {
                    MessageBox.Show(UITools.GTR("无法复制！目标文件夹是源文件夹的子目录！"), UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                parent = parent.Parent;
            }
            // Creating only when missing lets a drop merge into an existing folder rather than
            // fail.
            if (!Directory.Exists(destDirInfo.FullName))
                Directory.CreateDirectory(destDirInfo.FullName);

            foreach (FileInfo fileInfo in sourceDirInfo.GetFiles())
            {
                // CopyTo overwrites a file that already exists. When a drop merges into an
                // existing folder, existing files are replaced.
                fileInfo.CopyTo(Path.Combine(destDirInfo.FullName, fileInfo.Name), true);
            }
            // Recurses depth first; each subfolder is created under the destination, and the
            // recursive call repeats the nesting check for its own target.
            foreach (DirectoryInfo subdir in sourceDirInfo.GetDirectories())
            {
                // CreateSubdirectory also succeeds when the folder already exists, which keeps
                // merging possible one level down.
                DirectoryInfo dest = destDirInfo.CreateSubdirectory(subdir.Name);
                CopyAndPasteDirectory(subdir, dest);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        void CutFiles()
        {
            // Shares the path collection with copy; only the flag differs, so a later copy or cut
            // replaces what paste will use.
            SetCopyFilesSourcePaths();
            _isMove = true;
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        void DeleteFiles()
        {
            if (listViewFiles.SelectedItems.Count > 0)
            {
                // Asks once for the whole selection; only an explicit No cancels, and closing the
                // box any other way is not treated as No.
                DialogResult result = MessageBox.Show(UITools.GTR("确定要删除吗？"), UITools.GTR("确认删除"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    return;
                }
                try
                {
                    foreach (ListViewItem item in listViewFiles.SelectedItems)
                    {

                        string path = item.Tag.ToString();
                        // Folders are deleted with all their contents; paths that no longer exist
                        // are just removed from the list.
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                        else if (Directory.Exists(path))
                        {
                            Directory.Delete(path, true);
                        }
                        // Items are removed one by one instead of re-listing the folder; an
                        // exception stops the loop, leaving the remaining items in place.
                        listViewFiles.Items.Remove(item);
                    }
                    // Reloads the selected tree node's children so that deleted folders vanish
                    // from the tree too.
                    LoadChildNodes(_curSelectedNode);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// 创建文件夹
        /// </summary>
        void CreateFolder()
        {
            try
            {
                int numIndex = 1;
                // The base name is localized, so the new folder's name follows the current UI
                // language.
                string folderName = Path.Combine(_curFilePath, UITools.GTR("新建文件夹"));
                string curName = folderName;
                // Finds the first free name: with the base name and "(1)" already taken, numIndex
                // ends at 3 and "(2)" is created.
                while (Directory.Exists(curName))
                {
                    curName = folderName + "(" + numIndex.ToString() + ")";
                    numIndex++;
                }
                Directory.CreateDirectory(curName);
                // Rebuilds the same name for the list item from numIndex - 1; numIndex is 1 only
                // when the base name itself was free, in which case no suffix is added.
                ListViewItem item = listViewFiles.Items.Add(UITools.GTR("新建文件夹") + (numIndex == 1 ? "" : "(" + (numIndex - 1).ToString() + ")"), Images.Folder);
                item.Tag = curName;
                LoadChildNodes(_curSelectedNode);
                // Selects the new folder after the UI catches up, reusing the paste selection
                // helper with the item's text.
                AsynSetPasteResultSelected(new List<string>() { item.Text });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion 功能性方法

        #region 窗体事件---感应事件
        /// <summary>
        /// 生成右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // The menu's position is taken from the mouse, so this decides whether the right-click
            // landed on an item or on empty space.
            Point point = listViewFiles.PointToClient(Control.MousePosition);
            ListViewItem item = listViewFiles.GetItemAt(point.X, point.Y);
            if (item != null)
            {
                // On an item, every action except Open is offered.
                tsmiOpen.Visible = false;
                tsmiRefresh1.Visible = true;
                tsmiCopy1.Visible = true;
                tsmiPaste1.Visible = true;
                tsmiCut1.Visible = true;
                tsmiDelete1.Visible = true;
                tsmiRename.Visible = true;
                tsmiNewFolder1.Visible = true;
            }
            else
            {
                // On empty space only refresh, paste and new folder make sense, since there is no
                // item to act on.
                tsmiOpen.Visible = false;
                tsmiRefresh1.Visible = true;
                tsmiCopy1.Visible = false;
                tsmiPaste1.Visible = true;
                tsmiCut1.Visible = false;
                tsmiDelete1.Visible = false;
                tsmiRename.Visible = false;
                tsmiNewFolder1.Visible = true;
            }
        }

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            Open();
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiRefresh1_Click(object sender, EventArgs e)
        {
            ShowFilesList(_curFilePath, false);
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCopy1_Click(object sender, EventArgs e)
        {
            CopyFiles();
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPaste1_Click(object sender, EventArgs e)
        {
            PasteFiles();
        }
        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiCut1_Click(object sender, EventArgs e)
        {
            CutFiles();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDelete1_Click(object sender, EventArgs e)
        {
            DeleteFiles();
        }
        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiRename_Click(object sender, EventArgs e)
        {
            RenameFile();
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiNewFolder1_Click(object sender, EventArgs e)
        {
            CreateFolder();
        }
        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileManagerView_Load(object sender, EventArgs e)
        {
            // Building the tree is deferred to Load so that it happens only once the control is
            // being shown.
            InitDisplay();
        }


        /// <summary>
        /// 改变大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileManagerView_Resize(object sender, EventArgs e)
        {
            // The path box takes the control width minus 100 pixels, leaving room for the buttons
            // and separator to its left.
            textEditDirectory.Width = this.Width - 100;
        }

        /// <summary>
        /// 改变大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileManagerView_SizeChanged(object sender, EventArgs e)
        {
            textEditDirectory.Width = this.Width - 100;
        }
        #endregion 窗体事件

        #region 显示变化
        /// <summary>
        /// 程序窗体的初始化操作
        /// </summary>
        private void InitDisplay()
        {
            //设置listView的样式和加入ImageList对象
            listViewFiles.View = System.Windows.Forms.View.Details;

            //显示树型结构
            treeViewDirectory.Nodes.Clear();
            // The first two roots are My Documents and the Desktop, and their Tags hold the real
            // folder paths; drives follow in the order DriveInfo returns them.
            TreeNode root = treeViewDirectory.Nodes.Add(MyDocumnetsName);
            root.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            root.ImageIndex = Images.Folder;
            root.SelectedImageIndex = Images.Folder;

            TreeNode root2 = treeViewDirectory.Nodes.Add(MyDesktopName);
            root2.Tag = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            root2.ImageIndex = Images.Folder;
            root2.SelectedImageIndex = Images.Folder;

            // Each drive becomes a root whose Tag is its root path, such as C:\.
            DriveInfo[] driveInfos = DriveInfo.GetDrives();
            foreach (DriveInfo driver in driveInfos)
            {
                TreeNode node = null;
                switch (driver.DriveType)
                {
                    case DriveType.Fixed:
                        // The label is a localized prefix plus the text before the first
                        // backslash, so drive C:\ yields C: inside the parentheses.
                        node = treeViewDirectory.Nodes.Add(UITools.GTR("本地磁盘(") + driver.Name.Split('\\')[0] + ")");
                        node.Tag = driver.Name;
                        node.ImageIndex = Images.Disk;
                        node.SelectedImageIndex = Images.Disk;
                        break;
                    case DriveType.CDRom:
                        node = treeViewDirectory.Nodes.Add(UITools.GTR("光驱(") + driver.Name.Split('\\')[0] + ")");
                        node.Tag = driver.Name;
                        node.ImageIndex = Images.Disk;
                        node.SelectedImageIndex = Images.Disk;
                        break;
                    case DriveType.Removable:
                        node = treeViewDirectory.Nodes.Add(UITools.GTR("可移动磁盘(") + driver.Name.Split('\\')[0] + ")");
                        node.Tag = driver.Name;
                        node.ImageIndex = Images.UDisk;
                        node.SelectedImageIndex = Images.UDisk;
                        break;
                    default:
                        // Network, RAM and unknown drive types are left out of the tree.
                        continue;
                }
            }

            //添加文件夹
            foreach (TreeNode node in treeViewDirectory.Nodes)
            {
                // Fills one level under every root; deeper levels load lazily on expand.
                LoadChildNodes(node);
            }

        }

        /// <summary>
        /// 加载节点下的文件夹(子节点)
        /// </summary>
        /// <param name="node"></param>
        private void LoadChildNodes(TreeNode node)
        {
            try
            {
                // Children are rebuilt from disk on every call, so expanding a node or editing a
                // folder always reflects the current folder names.
                node.Nodes.Clear();
                DirectoryInfo dirInfo = new DirectoryInfo(node.Tag.ToString());
                DirectoryInfo[] dirs = dirInfo.GetDirectories();
                foreach (DirectoryInfo di in dirs)
                {
                    TreeNode child = node.Nodes.Add(di.Name);
                    child.Tag = di.FullName;
                    child.ImageIndex = Images.Folder;
                    child.SelectedImageIndex = Images.Folder;
                    // The blank placeholder child makes the tree show an expand glyph without
                    // reading the subfolder; BeforeExpand then replaces it with real children.
                    child.Nodes.Add("");
                }
            }
            catch (Exception ee)
            {
                // A null node throws inside the try and ends here without logging.
                if (node == null)
                    return;
                string text = node.Text;
                // Errors under drive roots, such as a drive with no media, are ignored rather than
                // logged; the check relies on the same localized prefixes InitDisplay used.
                if (text.StartsWith(UITools.GTR("本地磁盘(")) || text.StartsWith(UITools.GTR("光驱(")) || text.StartsWith(UITools.GTR("可移动磁盘(")))
                {
                    return;
                }
                Logger.PrintMessage(ee.Message);
            }

        }
        #endregion 显示变化


        #region 树形节点的操作

        #region 节点事件
        /// <summary>
        /// 节点展开后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDirectory_AfterExpand(object sender, TreeViewEventArgs e)
        {
            e.Node.Expand();

        }

        /// <summary>
        /// 节点选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDirectory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The first selection after the tree is built initializes history: the head node gets
            // the start folder and becomes the current node before ShowFilesList records from it.
            if (_isInitializeTvwDirectory && !string.IsNullOrWhiteSpace(_defaultDirectory)&& Directory.Exists(_defaultDirectory))
            {
                _curFilePath = _defaultDirectory;
                _firstPathNode.Path = _curFilePath;
                _curPathNode = _firstPathNode;
                ShowFilesList(_curFilePath, true);
                treeViewDirectory.SelectedNode = treeViewDirectory.Nodes[0];
                _curSelectedNode = e.Node;
                _isInitializeTvwDirectory = false;
            }

           else if (_isInitializeTvwDirectory)
            {
                //首次显示
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Without a usable default directory, the first view is My Documents, whatever
                // node was selected.
                _curFilePath = path;
                textEditDirectory.Text = path;
                _firstPathNode.Path = _curFilePath;
                _curPathNode = _firstPathNode;
                _curSelectedNode = e.Node;
                ShowFilesList(_curFilePath, true);
                _isInitializeTvwDirectory = false;
            }
            else
            {
                if (e.Node.Tag.ToString() == MyDocumnetsName)
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    _curFilePath = path;
                    textEditDirectory.Text = path;
                    ShowFilesList(path, true);
                }
                else if (e.Node.Tag.ToString() == MyDesktopName)
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    _curFilePath = path;
                    textEditDirectory.Text = path;
                    ShowFilesList(path, true);
                }
                else
                {
                    // Later selections remember the node, so that paste, delete, rename and new
                    // folder can reload its children, and show the node's folder with a history
                    // entry.
                    _curSelectedNode = e.Node;
                    ShowFilesList(e.Node.Tag.ToString(), true);
                }
            }
        }

        /// <summary>
        /// 节点展开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDirectory_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Replaces the placeholder child with the real subfolders just before the node opens;
            // each of them receives its own placeholder.
            LoadChildNodes(e.Node);

        }
        #endregion 节点事件
        #endregion 树形节点的操作

        #region 文件头栏操作
        #region 按钮事件
        /// <summary>
        /// "后退"按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftArrow_Click(object sender, EventArgs e)
        {
            // The first node is the head of the history; stepping back from any other node moves
            // one link toward it and shows that path without recording a new entry.
            if (_curPathNode != _firstPathNode)
            {
                _curPathNode = _curPathNode.PreNode;
                string path = _curPathNode.Path;
                ShowFilesList(path, false);
                btnRightArrow.Enabled = true;
            }
            else
            {
                // Back is disabled only after a click at the head; ShowFilesList enables it again
                // on the next display.
                btnLeftArrow.Enabled = false;
            }

        }
        /// <summary>
        /// "前进"按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightArrow_Click(object sender, EventArgs e)
        {
            // Forward exists only until a new recorded navigation replaces NextNode.
            if (_curPathNode.NextNode != null)
            {
                _curPathNode = _curPathNode.NextNode;
                string path = _curPathNode.Path;
                ShowFilesList(path, false);
                btnLeftArrow.Enabled = true;
            }
            else
            {
                btnRightArrow.Enabled = false;
            }
        }
        /// <summary>
        /// "向上"按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnUpArrow_Click(object sender, EventArgs e)
        {
            if (_curFilePath == "")
            {
                return;
            }

            // DirectoryInfo.Parent is null at a drive root such as C:\, so Up does nothing there;
            // moving up adds a history entry.
            DirectoryInfo dir = new DirectoryInfo(_curFilePath);
            if (dir.Parent != null)
            {
                ShowFilesList(dir.Parent.FullName, true);
            }

        }

        #endregion 按钮事件

        private void textEditDirectory_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter navigates to the typed folder; an empty box is ignored and a missing folder
            // only produces a message.
            if (e.KeyCode == Keys.Return)
            {
                string path = textEditDirectory.Text;
                if (string.Equals(path, ""))
                {
                    return;
                }
                if (!System.IO.Directory.Exists(path))
                {
                    MessageBox.Show(UITools.GTR("目录{0}不存在").Replace("{0}", path), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    ShowFilesList(path, true);
            }
        }

        private void textEditDirectory_Leave(object sender, EventArgs e)
        {

            // After Enter succeeded, ShowFilesList has already put _curFilePath into the box, so
            // leaving the box returns here without navigating twice.
            if (_curFilePath == textEditDirectory.Text) return;
            string path = textEditDirectory.Text;
            if (path == "")
            {
                return;
            }
            if (!Directory.Exists(path))
            {
                MessageBox.Show(UITools.GTR("目录{0}不存在").Replace("{0}", path), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                ShowFilesList(path, true);
        }
        #endregion 文件头栏操作

        #region 右侧文件列表的操作
        #region 重命名操作
        private void listViewFiles_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // e.Label is null when the edit was abandoned without a change; an empty result is
            // rejected.
            string label = e.Label;
            ListViewItem item = listViewFiles.Items[e.Item];
            // Cancelling restores the item's old text in the list.
            if (string.IsNullOrEmpty(label))
            {
                e.CancelEdit = true;
                return;
            }
            else if (string.Equals(label, item.Text))
            {
                return;
            }
            // The message lists the same nine characters that IsValidFileName rejects.
            if (!IsValidFileName(label))
            {
                MessageBox.Show(UITools.GTR("文件名不能包含下列任何字符")+":\r\n\t\\/:*?\"<>|", UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.CancelEdit = true;
                return;
            }
            // The Visual Basic file system helper renames in place: it takes the item's full path
            // and just the new name.
            Computer myComputer = new Computer();
            if (File.Exists(item.Tag.ToString()))
            {
                // The clash check only looks for a file of the same name; a folder check is done
                // separately in the directory branch.
                if (File.Exists(Path.Combine(_curFilePath, label)))
                {
                    MessageBox.Show(UITools.GTR("当前路径下有同名的文件！"), UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.CancelEdit = true;
                }
                else
                {
                    try
                    {
                        // On failure the edit is cancelled so the list keeps showing the old name.
                        myComputer.FileSystem.RenameFile(item.Tag.ToString(), label);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.CancelEdit = true;
                        return;
                    }
                    // The Tag still holds the old path here, so its folder plus the new label
                    // gives the new full path that later actions use.
                    FileInfo file = new FileInfo(item.Tag.ToString());
                    string oldPath = Path.GetDirectoryName(file.FullName);
                    string newPath = Path.Combine(oldPath, label);
                    item.Tag = newPath;
                    // Renaming a file changes no folders, but the selected tree node's children
                    // are reloaded as for folders.
                    LoadChildNodes(_curSelectedNode);
                }
            }
            else if (Directory.Exists(item.Tag.ToString()))
            {
                if (Directory.Exists(Path.Combine(_curFilePath, label)))
                {
                    MessageBox.Show(UITools.GTR("当前路径下有同名的文件夹！"), UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.CancelEdit = true;
                }
                else
                {
                    try
                    {
                        myComputer.FileSystem.RenameDirectory(item.Tag.ToString(), label);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, UITools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.CancelEdit = true;
                        return;
                    }
                    string oldFullName = string.Empty;
                    string newFullName = string.Empty; ;
                    // The folder's parent plus the label becomes the new Tag; the tree is then
                    // reloaded so the renamed folder appears under its new name.
                    DirectoryInfo dirInfo = new DirectoryInfo(item.Tag.ToString());
                    if (dirInfo != null && dirInfo.Parent != null)
                    {
                        oldFullName = dirInfo.Parent.FullName;
                        newFullName = Path.Combine(oldFullName, label);
                    }
                    item.Tag = newFullName;
                    LoadChildNodes(_curSelectedNode);
                }
            }

        }
        #endregion

        /// <summary>
        /// 双击项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFiles_ItemActivate(object sender, EventArgs e)
        {

            Open();

        }
        /// <summary>
        /// 聚焦某项发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only files are reported; focusing a folder raises nothing, and the path is passed as
            // the sender.
            if (SelectFileChanged == null)
                return;
            ListViewItem afterItem = listViewFiles.FocusedItem;
            if (afterItem == null)
                return;
            if (System.IO.File.Exists(afterItem.Tag.ToString()))
                SelectFileChanged(afterItem.Tag.ToString(), EventArgs.Empty);

        }

        /// <summary>
        /// 选中的项发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Changing is raised for every selection step, even if nobody handles Changed.
            if (SelectItemsChanging != null)
                SelectItemsChanging(null, EventArgs.Empty);
            if (SelectItemsChanged == null)
                return;
            ListView.SelectedListViewItemCollection afterItems = listViewFiles.SelectedItems;
            if (afterItems == null)
                return;
            // The sender of SelectItemsChanged is a List<string> of selected file paths; folders
            // and items with empty Tags are left out.
            List<string> pathList = new List<string>();
            foreach (ListViewItem afterItem in afterItems)
            {
                string path = afterItem.Tag.ToString();
                if (string.IsNullOrEmpty(path))
                    continue;
                if (System.IO.File.Exists(path))
                {
                    pathList.Add(path);
                }
            }
            // When the selection holds no files, SelectItemsChanged is not raised at all.
            if (pathList.Count <= 0)
                return;
            SelectItemsChanged(pathList, EventArgs.Empty);

        }
        #endregion 右侧文件列表的操作

        #region 右侧文件列表的拖动操作
        //文件拖动进入
        private void listViewFiles_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data is accepted, and it is always copied, never moved.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }


        //文件拖放
        private void listViewFiles_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Works for drops from other applications and from this list's own ItemDrag, which
                // puts full paths in the same format.
                string[] fileNames = e.Data.GetData(DataFormats.FileDrop, false) as string[];
                foreach (string s in fileNames)
                {
                    if (File.Exists(s))
                    {
                        string fileName = Path.GetFileName(s);
                        string dest = Path.Combine(_curFilePath, fileName);
                        if (File.Exists(dest))
                        {
                            // A file dropped onto its own folder is skipped, which makes dragging
                            // within the list a no-op.
                            if (s == dest)
                            {
                                continue;
                            }
                            // The existing file is replaced only when the user answers Yes;
                            // otherwise that path is skipped.
                            if (MessageBox.Show(UITools.GTR("本目录已经包含了{0},是否覆盖？").Replace("{0}", fileName), UITools.GTR("覆盖确认"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                continue;
                            }
                        }

                        // Overwrite is passed as true because any clash has been confirmed above.
                        File.Copy(s, dest, true);
                        continue;

                    }
                    if (Directory.Exists(s))
                    {
                        string dirName = Path.GetFileName(s);
                        string dest = Path.Combine(_curFilePath, dirName);
                        if (Directory.Exists(dest))
                        {
                            // Same rule for folders: dropping a folder onto the folder that
                            // already contains it does nothing.
                            if (s == dest)
                            {
                                continue;
                            }
                            if (MessageBox.Show(UITools.GTR("本目录已经包含了{0},是否覆盖？").Replace("{0}", dest), UITools.GTR("覆盖确认"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                continue;
                            }
                        }

                        // Confirming the overwrite of a folder merges into it.
                        // CopyAndPasteDirectory overwrites existing files with the dropped ones.
                        CopyAndPasteDirectory(new DirectoryInfo(s), new DirectoryInfo(dest));
                        continue;
                    }
                }
                // The list is refreshed only after all paths were processed; an exception skips
                // the refresh and is logged instead.
                RefreshShow();
            }
            catch (Exception newE)
            {
                Logger.PrintMessage(newE.Message);
            }

        }


        //文件拖动开始
        private void listViewFiles_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only left-button drags start a drop, and the full paths of all selected items go
            // into file-drop data.
            if (e.Button == MouseButtons.Left)
            {
                if (listViewFiles.SelectedItems.Count == 0)
                    return;
                string[] selectedFiles = new string[listViewFiles.SelectedItems.Count];
                int index = 0;
                foreach (ListViewItem item in listViewFiles.SelectedItems)
                {
                    selectedFiles[index++] = item.Tag.ToString();
                }
                // Only Copy is allowed as the effect, so targets cannot move or delete the
                // originals through this drag.
                var dragDropData = new DataObject(DataFormats.FileDrop, selectedFiles);
                DoDragDrop(dragDropData, DragDropEffects.Copy);
            }
        }
        #endregion 右侧文件列表的拖动操作

        #region 右侧快捷键操作
        private void listViewFiles_KeyDown(object sender, KeyEventArgs newEventArgs)
        {
            if (newEventArgs == null) return;

            // Delete, Ctrl+C, Ctrl+V and Ctrl+X route to the same methods as the context menu.
            if (newEventArgs.KeyCode == Keys.Delete)
            {
                DeleteFiles();
            }
            else if (newEventArgs.Control && newEventArgs.KeyCode == Keys.C)
            {
                CopyFiles();
            }
            else if (newEventArgs.Control && newEventArgs.KeyCode == Keys.V)
            {
                PasteFiles();
            }
            else if (newEventArgs.Control && newEventArgs.KeyCode == Keys.X)
            {
                CutFiles();

            }
        }
        #endregion 右侧快捷键操作


    }
}
