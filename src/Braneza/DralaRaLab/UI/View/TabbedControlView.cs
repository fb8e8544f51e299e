/*
 * Hosts controls as docked tabs or floating windows in a DevExpress TabbedView, keyed by each
 * control's Name, which the lookup, rename, close and menu code treats as a file path. Controls
 * come in through AddDocument, which runs on the Parent form's thread, activates an open document
 * of the same name instead of adding it again, and can activate the new one. Lookups go through
 * AllDocuments, which merges docked and floating documents, and they reach a document's presenter
 * when its control implements IView; presenters that implement IDocument confirm closing and carry
 * out save, copy and paste. The tab context menu is translated through MenuItemDict and extended
 * by file extension with items whose events are wired to private handlers in InitializeComponent.
 * A presenter built by an MVVMContext receives document-activation notices, and the context is
 * disposed together with the view.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.Utils.Menu;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Framework;
using System.IO;
using Braneza.DralaRaLab.BLL.Helper;
using System.Windows.Forms;
using System.Linq;

namespace Braneza.DralaRaLab.UI.View
{
    public class TabbedControlView : TabbedView, ITabbedControlView, IView
    {
        /// <summary>
        /// Built by the MVVM context in DoDataBind; it is reached only through the DocActivated
        /// event.
        /// </summary>
        private TabbedControlViewPresenter _presenter;
        /// <summary>
        /// Form whose thread AddDocument marshals to and whose location places newly floated
        /// windows; the constructor does not set it, so callers assign it before adding or floating
        /// documents.
        /// </summary>
        public System.Windows.Forms.Form Parent { get; set; }
        /// <summary>
        /// 选项卡可见的最小宽度
        /// </summary>
        private const int MinDocWidth = 120;
        /// <summary>
        /// 选项卡可见的最小高度
        /// </summary>
        private const int MinDocHeight = 120;
        /// <summary>
        /// Created in InitMvvmContext, then disposed and cleared when the view is disposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        /// <summary>
        /// These events are raised by the menu items built in TabbedControlView_PopupMenuShowing,
        /// and InitializeComponent subscribes a private handler to each one.
        /// </summary>
        public event EventHandler SaveDocumentClicked;
        public event EventHandler CloseAllDocumentClicked;
        public event EventHandler CopyDocumentFullPath;
        public event EventHandler OpenFolderHasTheDocument;
        public event EventHandler OpenPosVarEditorView;
        public event EventHandler CopyAllPointsClicked;
        public event EventHandler PasteAllPointClicked;
        /// <summary>
        /// Re-raises the base DocumentActivated event with the same sender and arguments; the
        /// presenter subscribes to it in DoDataBind.
        /// </summary>
        public event EventHandler DocActivated;
        /// <summary>
        /// Cascade index for floating windows; TabbedControlView_Floating cycles it through 0 to 9.
        /// </summary>
        private int _floatCount = 0;

        /// <summary>
        /// The order matters: handlers are wired first, and InitMvvmContext must run before
        /// DoDataBind because DoDataBind reads the context it creates.
        /// </summary>
        public TabbedControlView(IContainer container)
            : base(container)
        {
            InitializeComponent();
            // Captures the context of the constructing thread; ClosePluginDocument posts docked
            // removals to it.
            SynContext = System.Threading.SynchronizationContext.Current;
            InitMvvmContext();
            DoDataBind();
            InitControls();
            DoAfterDisposed();
        }


        /// <summary>
        /// 多线程同步
        /// </summary>
        public System.Threading.SynchronizationContext SynContext { get; private set; }

        /// <summary>
        /// Sets the context to build a TabbedControlViewPresenter and to pass this view as its
        /// constructor argument.
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(TabbedControlViewPresenter),
            };
        }

        public void DoDataBind()
        {
            // GetViewModel builds the presenter from the settings made in InitMvvmContext.
            _presenter = _mvvmContext.GetViewModel<TabbedControlViewPresenter>();
            this.DocumentActivated += OnDocActivated;
            this.DocActivated += _presenter.OnDocumentActivated;
        }
        private void OnDocActivated(object sender, DocumentEventArgs e)
        {
            EventTrigger.TriggerEvent(DocActivated, sender, e);
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        public string Name { get; set; }
        public string Text { get; set; }


        public void DoAfterDisposed()
        {
            // The null-conditional call and the reset to null make a repeated Disposed
            // notification harmless.
            this.Disposed += (sender,args)=> {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        private void InitControls()
        {

        }
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// Subscribes the closing guard, the menu customiser, the floating placement and one
        /// handler per menu event, all before any document can be added.
        /// </summary>
        private void InitializeComponent()
        {
            this.RootContainer.Element = null;
            this.DocumentClosing += TabbedControlView_DocumentClosing;
            this.PopupMenuShowing += TabbedControlView_PopupMenuShowing;
            this.CloseAllDocumentClicked += OnCloseAllDocumentsClicked;
            this.SaveDocumentClicked += OnSaveDocumentClicked;
            this.CopyDocumentFullPath += OnCopyDocumentFullPath;
            this.CopyAllPointsClicked += OnCopyAllPointsClicked;
            this.PasteAllPointClicked += OnPasteAllPointClicked;
            this.OpenFolderHasTheDocument += OnOpenFolderHasTheDocument;
            this.OpenPosVarEditorView += OnOpenPosVarEditorView;
            this.Floating += TabbedControlView_Floating;
        }

        #region Document

        /// <summary>
        /// Matches AddDocument's signature so the call can be re-dispatched through Control.Invoke.
        /// </summary>
        private delegate void AddDocumentDelegate(object document, bool isViewFloat, bool active);

        /// <summary>
        /// 添加一个文档
        /// </summary>
        /// <param name="document"></param>
        /// <param name="isViewFloat"></param>
        public void AddDocument(object document, bool isViewFloat = false, bool active = true)
        {
            // Invoke blocks until the add has finished on the Parent form's thread, then this call
            // returns.
            if (Parent.InvokeRequired)
            {
                Parent.Invoke(new AddDocumentDelegate(AddDocument), document, isViewFloat, active);
                return;
            }

            // Objects that are not controls are ignored without a log entry.
            var control = document as System.Windows.Forms.Control;
            if (control == null) return;

            // A document with the same control name that is already open is activated instead of
            // adding a second document with that name.
            if (HasName(control.Name) && active)
            {
                SetDocumentActivate(control.Name);
                return;
            }

            // A duplicate name also reaches this point when active is false, because the name
            // check above applies only when active is true.
            try
            {
                // EndUpdate is called on success and also in the catch, so an exception while
                // adding does not leave the view in update mode.
                BeginUpdate();
                BaseDocument newDocument;
                if (isViewFloat)
                {
                    newDocument = AddFloatDocument(control);
                }
                else
                {
                    newDocument = base.AddDocument(control, null);
                }
                EndUpdate();
                // Activation runs only after EndUpdate has closed the update batch.
                if (active)
                    Controller.Activate(newDocument);

                Logger.LogMessage($"已经添加了tab文档：{newDocument.Control.Name}");
            }
            catch (Exception ex)
            {
                EndUpdate();
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 获取当前文档集合
        /// </summary>
        private List<BaseDocument> AllDocuments()
        {
            // Docked documents come first and floating ones after, and this order decides which
            // document Find and Any reach first. When Documents is null, the result is empty and
            // floating documents are left out.
            var documents = new List<BaseDocument>();
            if (this.Documents != null)
            {
                documents = this.Documents.ToList();
                documents.AddRange(this.FloatDocuments.ToList());
            }

            return documents;
        }

        /// <summary>
        /// 查找指定的文档是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool HasName(string name)
        {
            // Names are compared exactly and case-sensitively, and every call builds a fresh
            // document list.
            return AllDocuments().Any(document => document.Control.Name == name);
        }

        /// <summary>
        /// 查询指定的文档是否当前已经激活
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsActivate(string name)
        {
            return AllDocuments().Any(document => document.IsActive && document.Control.Name == name);
        }
        /// <summary>
        /// 查询指定的文档是否当前可见
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsVisible(string name)
        {
            // Checks the control's Visible flag, not whether its tab is selected.
            return AllDocuments().Any(document => document.Control.Visible && document.Control.Name == name);
        }
        /// <summary>
        /// 查找指定的文档是否存在，根据文件名，无扩展名,例如：
        /// 点，线，面三个文档，更名后没有扩展名
        /// </summary>
        /// <param name="name"></param>
        public bool HasNameWithOutExtension(string name)
        {
            // Returns on the first document whose name matches by directory and by file name
            // without extension; see IsFileNameMatchWithOutExtension.
            foreach (var document in AllDocuments())
            {
                if (IsFileNameMatchWithOutExtension(document.Control.Name, name))
                {
                    return true;
                }
            }
            return false;
        }





        /// <summary>
        /// 当前文档的名字
        /// </summary>
        /// <param name="name"></param>
        public bool SetDocumentActivate(string name)
        {
            // If the active document already has this name, only its minimum size is enforced and
            // true is returned. Exceptions from that check are swallowed, and the search over all
            // documents follows.
            bool success = false;
            try
            {
                if (ActiveDocument != null && ActiveDocument.Control != null && ActiveDocument.Control.Name == name)
                {
                    ActiveDocShow(ActiveDocument);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            // Only the first document with the name is activated; false means that no open
            // document has it.
            var document = AllDocuments().Find(item => item.Control.Name == name);
            if (document == null)
            {
                success = false;
            }
            else
            {
                this.ActivateDocument(document);
                success = true;
            }
            return success;
        }

        private delegate void ActivateDocumentDelegate(BaseDocument doc);

        /// <summary>
        /// Activation is marshalled to the thread that owns the document's control. The minimum
        /// size is then applied to whatever ActiveDocument is after activating.
        /// </summary>
        private void ActivateDocument(BaseDocument doc)
        {
            // multithread
            if (doc.Control.InvokeRequired)
            {
                doc.Control.Invoke(new ActivateDocumentDelegate(ActivateDocument), doc);
                return;
            }
            Controller.Activate(doc);
            ActiveDocShow(ActiveDocument);
        }

        // 当前文档的显示
        private void ActiveDocShow(BaseDocument doc)
        {
            // Raises each dimension of the control's minimum size to at least 120 and keeps a
            // larger value; for example, a minimum of 80 by 300 becomes 120 by 300.
            if (doc == null)
                return;
            Control control = doc.Control;
            if (control.InvokeRequired)
            {
                // Reuses ActivateDocumentDelegate because its signature also fits this method.
                control.Invoke(new ActivateDocumentDelegate(ActiveDocShow), doc);
                return;
            }
            // 避免最后全部选项卡显示在一起
            if (control.MinimumSize.Width < MinDocWidth)
            {
                // 小于选项卡整体宽度
                control.MinimumSize = new System.Drawing.Size(MinDocWidth, control.MinimumSize.Height);
            }
            if (control.MinimumSize.Height < MinDocHeight)
            {
                // 小于选项卡整体高度
                control.MinimumSize = new System.Drawing.Size(control.MinimumSize.Width, MinDocHeight);
            }
        }

        /// <summary>
        /// 设置文档是否只读
        /// </summary>
        /// <param name="rule"></param>
        /// <param name="readOnly"></param>
        public void SetDocumentsReadOnly(string rule, bool readOnly)
        {
            try
            {
                // Each presenter is found through GetPresenterOfView by its document's name.
                // Documents whose presenter is not an IDocument are skipped, and an exception ends
                // the loop and is logged.
                foreach (var document in AllDocuments())
                {
                    if (!(GetPresenterOfView(document.Control.Name) is IDocument presenter)) continue;
                    presenter.ReadOnly = readOnly;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 获取指定文档的Presenter
        /// </summary>
        /// <param name="name"></param>
        public object GetPresenterOfView(string name)
        {
            // Returns null when no document has the name or when its control is not an IView;
            // otherwise it returns the presenter of the first match.
            var document = AllDocuments().Find(item => item.Control.Name == name);
            if (document == null)
                return null;
            if (!(document.Control is IView view))
            {
                return null;
            }
            return view.Presenter;
        }
        /// <summary>
        /// 根据文件名（无扩展名）获取匹配文档的Presenter集合，
        /// 点，线，面三个文档，更名后没有扩展名
        /// </summary>
        /// <param name="name"></param>
        public IList<object> GetPresenterWithOutExtensionOf(string name)
        {
            // Returns an empty list when nothing matches. A matching document whose control is not
            // an IView throws NullReferenceException, so callers get either every matching
            // presenter or an exception.
            IList<object> presenters = new List<object>();
            foreach (var document in AllDocuments())
            {
                if (!IsFileNameMatchWithOutExtension(document.Control.Name, name)) continue;

                if (!(document.Control is IView view))
                {
                    throw new NullReferenceException("The specified presenter does not exist");
                }
                presenters.Add(view.Presenter);
            }
            return presenters;
        }
        /// <summary>
        /// Returns the first document flagged IsActive, docked before floating, or null.
        /// </summary>
        public BaseDocument GetCurrentDocument()
        {
            var documents = this.AllDocuments();
            foreach (var doc in documents)
            {
                if (doc.IsActive)
                    return doc;
            }
            return null;
        }
        /// <summary>
        /// Null means either that no document is active or that the active control is not an IView.
        /// </summary>
        public object GetCurrentDocumentPresenter()
        {
            var documents = this.AllDocuments();
            foreach (var doc in documents)
            {
                if (doc.IsActive)
                    return (doc.Control as IView)?.Presenter;
            }
            return null;
        }

        public object[] GetAllDocumentPresenters()
        {
            var documents = this.AllDocuments();
            var list = new List<object>();
            foreach (var doc in documents)
            {
                // Controls that are not IView are skipped, so the array can be shorter than the
                // document count.
                if (!(doc.Control is IView view)) continue;
                list.Add(view.Presenter);
            }
            return list.ToArray();
        }

        public void RenameDocument(Rename rename)
        {
            // The placeholder Document has a null Control; if no name equals SourceName exactly,
            // it stays so and the method returns unchanged.
            BaseDocument renameDoc = new Document();
            foreach (var document in AllDocuments())
            {
                string fileNameAndExtension = document.Control.Name;
                if (string.Equals(fileNameAndExtension, rename.SourceName))
                {
                    renameDoc = document;
                    break;
                }
            }
            if (renameDoc.Control == null)
                return;
            // Name keeps the whole DestName, while the caption and the view Text get only its file
            // name; for example, C:\p\main.pro gives the caption main.pro.
            renameDoc.Control.Name = rename.DestName;
            renameDoc.Caption = Path.GetFileName(rename.DestName);
            var dataView = renameDoc.Control as IView;
            dataView.Text = renameDoc.Caption;
        }

        public void CloseDocument(string name)
        {
            // Finds the first document whose name equals name exactly. A floating one is closed
            // through its float form; a docked one is removed, and then any form still holding its
            // control is closed.
            BaseDocument matchDoc = new Document();
            try
            {
                foreach (var document in AllDocuments())
                {
                    string fileNameAndExtension = document.Control.Name;
                    if (string.Equals(fileNameAndExtension, name))
                    {
                        matchDoc = document;
                        break;
                    }
                }

                if (matchDoc.IsFloating)
                    matchDoc.Form.Close();
                else
                {
                    this.RemoveDocument(matchDoc.Control);
                    if (matchDoc.Control != null)
                    {
                        var frm = matchDoc.Control.FindForm();
                        if (frm != null)
                        {
                            frm.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                // Disposal runs in every case, whether a match was found, none was found, or an
                // exception was logged.
                matchDoc?.Dispose();
            }
        }

        /// <summary>
        /// Same lookup as CloseDocument, but the removal of a docked document is deferred to the
        /// captured synchronization context.
        /// </summary>
        public void ClosePluginDocument(string name)
        {
            BaseDocument matchDoc = new Document();
            bool posted = false;
            try
            {
                foreach (var document in AllDocuments())
                {
                    string fileNameAndExtension = document.Control.Name;
                    if (string.Equals(fileNameAndExtension, name))
                    {
                        matchDoc = document;
                        break;
                    }
                }
                if (matchDoc.IsFloating)
                    matchDoc.Form.Close();
                else
                {
                    // The removal of a docked plugin document is posted to the synchronization
                    // context captured in the constructor. It therefore runs later on the UI
                    // thread, and the document is disposed there once it has been removed.
                    SynContext.Post(v =>
                    {
                        this.RemoveDocument(matchDoc.Control);
                        if (matchDoc.Control != null)
                        {
                            var frm = matchDoc.Control.FindForm();
                            if (frm != null)
                            {
                                frm.Close();
                            }
                        }
                        matchDoc.Dispose();
                    }, null);
                    posted = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                // When the removal was posted, the queued callback still needs matchDoc and
                // disposes it itself, so it must not be disposed here.
                if (!posted)
                    matchDoc?.Dispose();
            }
        }

        /// <summary>
        /// 关闭所有文档
        /// 注意此方法只是做UI停靠面板上的清理工作，不会对文档本身做保存处理
        /// </summary>
        public void CloseAllDocumnets()
        {
            //关闭文档前先判断是否保存过
            try
            {
                // Runs in three phases. First, every IDocument presenter gets AboutToClose and
                // then Close, and an exception here silently skips the remaining presenters. Then
                // floating forms are closed, and finally docked documents are removed, each inside
                // its own try so one failure does not stop the rest.
                Logger.LogOperation(UITools.GTR("右键关闭所有"));
                var documents = GetAllDocumentPresenters();
                foreach (var document in documents)
                {
                    if (!(document is IDocument presenter))
                    {
                        continue;
                    }

                    // The result of AboutToClose is not checked here, so Close follows whatever it
                    // returns.
                    presenter.AboutToClose();
                    presenter.Close();
                }
            }
            catch (Exception )
            {
            }

            // Closing a floating form removes it from FloatDocuments, which is why the forms are
            // closed from the end backwards.
            for (int i = this.FloatDocuments.Count - 1; i >= 0; i--)
            {
                try
                {
                    this.FloatDocuments[i].Form.Close();
                }
                catch (Exception )
                {
                }
            }

            // Walks backwards so that removing an entry does not shift the indices still to be
            // visited. Dock-panel entries have their form closed instead of being removed.
            for (int i = this.Documents.Count - 1; i >= 0; i--)
            {
                try
                {
                    var document = this.Documents[i];
                    if (!document.IsDockPanel)
                        this.RemoveDocument(document.Control);
                    else
                    {
                        document.Form?.Close();
                    }

                }
                catch (Exception )
                {
                }
            }
        }

        /// <summary>
        /// Both parts are compared ordinally and case-sensitively. C:\a\b.pro matches C:\a\b and
        /// C:\a\b.pts, but it does not match C:\x\b.pro or C:\a\B.pro.
        /// </summary>
        private static bool IsFileNameMatchWithOutExtension(string fileName1, string fileName2)
        {
            string directory1 = Path.GetDirectoryName(fileName1);
            string directory2 = Path.GetDirectoryName(fileName2);
            if (!string.Equals(directory1, directory2))
            {
                return false;
            }
            string file1 = Path.GetFileNameWithoutExtension(fileName1);
            string file2 = Path.GetFileNameWithoutExtension(fileName2);
            if (!string.Equals(file1, file2))
            {
                return false;
            }
            return true;
        }

        public void CloseDocumentsByPath(string path)
        {
            try
            {
                // Matching documents are collected in a first pass and closed in a second; the
                // bracketed name strings only accumulate text.
                string allDocumentsNameAndExtensionList = string.Empty;
                string filteredDocumentsNameAndExtensionList = string.Empty;
                string closedDocumentsNameAndExtensionList = string.Empty;
                IList<BaseDocument> childDocumentList = new List<BaseDocument>();
                foreach (var document in AllDocuments())
                {
                    string fileNameAndExtension = document.Control.Name;
                    allDocumentsNameAndExtensionList += string.Format("[{0}]", fileNameAndExtension);
                    // Only files directly inside path match: the directory of C:\p\sub\a.pro is
                    // C:\p\sub, so path C:\p does not close it, and C:\p\ with a trailing
                    // separator does not equal C:\p.
                    if (IsDirectoryMatch(path, fileNameAndExtension))
                    {
                        childDocumentList.Add(document);
                        filteredDocumentsNameAndExtensionList += string.Format("[{0}]", fileNameAndExtension);
                    }
                }
                foreach (var document in childDocumentList)
                {
                    if (document.IsFloating)
                        document.Form.Close();
                    else
                    {
                        this.RemoveDocument(document.Control);
                    }

                    closedDocumentsNameAndExtensionList += string.Format("[{0}]", document.Control.Name);
                    // Each closed document is disposed and a garbage collection is forced. An
                    // exception stops the remaining closes and is logged once.
                    document.Dispose();
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private static bool IsDirectoryMatch(string path, string fileName)
        {
            string directory = Path.GetDirectoryName(fileName);
            if (!string.Equals(path, directory))
            {
                return false;
            }
            return true;
        }

        #endregion


        #region DocumentMenu

        #region ChangeMenuItemDict

        /// <summary>
        /// Keys are the built-in tab-menu captions and values the localized captions that
        /// PopupMenuShowing puts in their place; both pass through UITools.GTR. The dictionary is
        /// static, so it is built once and shared by every view.
        /// </summary>
        public static Dictionary<string, string> MenuItemDict = new Dictionary<string, string>()
        {
            {UITools.GTR("Close"), UITools.GTR("关闭")},
            {UITools.GTR("Close All But This"), UITools.GTR("除此外全部关闭")},
            {UITools.GTR("Float"), UITools.GTR("浮动")},
            {UITools.GTR("Pin Tab"), UITools.GTR("固定在选项栏")},
            {UITools.GTR("New Horizontal Tab Group"), UITools.GTR("在新的水平选项组中打开")},
            {UITools.GTR("New Vertical Tab Group"), UITools.GTR("在新的垂直选项组中打开")},
            {UITools.GTR("Dock as Tabbed Document"), UITools.GTR("恢复停靠")},
            {UITools.GTR("Close All Documents"), UITools.GTR("关闭所有文档")},
            {UITools.GTR("Windows..."), UITools.GTR("窗口...")},
            {UITools.GTR("Move to Previous Tab Group"), UITools.GTR("移到前一个Tab组")},
            {UITools.GTR("Move to Next Tab Group"), UITools.GTR("移到后一个Tab组")},
            {UITools.GTR("Arrange Tab Groups Horizontally"), UITools.GTR("水平分布Tab组")},
            {UITools.GTR("Arrange Tab Groups Vertically"), UITools.GTR("垂直分布Tab组")},
            {UITools.GTR("Close All But Pinned"), UITools.GTR("除此外全部关闭且固定在选项栏")},
            {UITools.GTR("Unpin Tab"), UITools.GTR("从选项栏解除固定")},
            {UITools.GTR("Dock"), UITools.GTR("停靠")},
            {UITools.GTR("Auto Hide"), UITools.GTR("自动隐藏")}
        };
        #endregion

        private void TabbedControlView_DocumentClosing(object sender, DocumentCancelEventArgs e)
        {
            // Controls that are not IView, or presenters that are not IDocument, leave the closing
            // decision unchanged; otherwise AboutToClose decides whether the close goes ahead.
            if (!(e.Document.Control is IView view))
            {
                return;
            }
            if (!(view.Presenter is IDocument document))
            {
                return;
            }
            // 可以关闭
            if (document.AboutToClose())
            {
                e.Cancel = false;
            }
            else // 取消关闭
            {
                e.Cancel = true;
            }
        }

        private void TabbedControlView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var items = e.Menu.Items;
            // Captions are translated in place first, which is why the following lookups search
            // for the localized captions.
            foreach (DXMenuItem item in items)
            {
                if (MenuItemDict.ContainsKey(item.Caption))
                    item.Caption = MenuItemDict[item.Caption];
            }
            var closeMenuItem = GetMenuItem(items, UITools.GTR("关闭"));
            // Without a Close item nothing is added to the menu.
            if (closeMenuItem == null)
                return;
            closeMenuItem.BeginGroup = true;

            try
            {
                // The close-all item is inserted just before the close-others item, and only when
                // that item exists.
                var closeAllDocumentsMenuItem = new DXMenuItem(UITools.GTR("关闭所有"), this.CloseAllDocumentClicked);
                var closeOtherDocumentsMenuItem = GetMenuItem(items, UITools.GTR("除此外全部关闭"));
                if (closeOtherDocumentsMenuItem != null)
                    items.Insert(items.IndexOf(closeOtherDocumentsMenuItem), closeAllDocumentsMenuItem);

                string docName = string.Empty;
                var currentDoc = this.GetCurrentDocument();
                if (currentDoc == null)
                    return;
                docName = currentDoc.Caption;
                if (string.IsNullOrWhiteSpace(docName))
                    return;
                // The extension is read from the caption, where a trailing * marks unsaved
                // changes. Each insert goes to index 0, so the items end up in reverse order of
                // insertion: for main.pro* the menu starts with Save, Copy full path, Open
                // containing folder and View point data.
                if (docName.EndsWith(".pro")|| docName.EndsWith(".pro*"))
                {
                    var viewPosMenu = new DXMenuItem(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("查看点数据"), this.OpenPosVarEditorView);
                    var copyPathMenu = new DXMenuItem(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("复制完整路径"), this.CopyDocumentFullPath);
                    var openFolderMenu = new DXMenuItem(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("打开所在的文件夹"), this.OpenFolderHasTheDocument);
                    items.Insert(0, viewPosMenu);
                    items.Insert(0, openFolderMenu);
                    items.Insert(0, copyPathMenu);

                }
                else if (docName.EndsWith(".pts") || docName.EndsWith(".pts*"))
                {
                    var copyAllPointsMenu = new DXMenuItem(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("复制所有点位"), this.CopyAllPointsClicked);
                    var pasteAllPointsMenu = new DXMenuItem(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("粘贴所有点位"), this.PasteAllPointClicked);
                    try
                    {
                        // Both items get the same controller-state check, which is evaluated
                        // twice. If it throws, neither item is inserted and both are disposed.
                        copyAllPointsMenu.Enabled = GetEnable();
                        pasteAllPointsMenu.Enabled = GetEnable();
                        items.Insert(0, pasteAllPointsMenu);
                        items.Insert(0, copyAllPointsMenu);
                    }
                    catch (Exception ex)
                    {
                        copyAllPointsMenu.Dispose();
                        pasteAllPointsMenu.Dispose();
                        Logger.LogException(ex);
                        Logger.PrintError(ex.Message);
                    }
                }
                // Any caption ending in * gets Save at the very top, whatever its extension.
                if (docName.EndsWith("*"))
                {
                    var saveMenu = new DXMenuItem(Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("保存"), this.SaveDocumentClicked);
                    items.Insert(0, saveMenu);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintError(ex.Message);
            }
        }

        /// <summary>
        /// 获取 点、线、面的相关菜单功能是否可用
        /// </summary>
        /// <returns></returns>
        private bool GetEnable()
        {
            // Returns true when there is no controller or it is not connected. Otherwise the items
            // are enabled only when the controller is not debugging, its run mode is not
            // RUN_MODE_REAPPEAR, and its authority is AUTHORITY_TEACHPAD.
            Controller mController = GetController();

            if (mController != null && mController.IsConnected())
            {
                var enable = !(mController.IsDebugging || mController.RunMode() == (int)M_RunMode.RUN_MODE_REAPPEAR
                               || mController.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD);
                return enable;
            }
            return true;
        }

        /// <summary>
        /// 获取控制器
        /// </summary>
        /// <returns></returns>
        private Controller GetController()
        {
            // Resolves the active robot-controller node through the service locator and looks up
            // its controller by PathCode.
            var workstationViewPresenterService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            var nodeData = workstationViewPresenterService.GetActivedRcOrSubNodeData((uint)NodeItemType.ROBOT_CONTROLLER);


            var mController = ControllerManager.GetController(nodeData.PathCode);
            return mController;
        }

        private DXMenuItem GetMenuItem(DXMenuItemCollection items, string name)
        {
            // Returns the first item whose caption equals name exactly, or null.
            foreach (DXMenuItem item in items)
            {
                if (item.Caption == name)
                    return item;
            }
            return null;
        }


        /// <summary>
        /// 保存文档
        /// </summary>
        private void OnSaveDocumentClicked(object sender, EventArgs e)
        {
            if (!(GetCurrentDocumentPresenter() is IDocument presenter))
                return;
            presenter.Save();
        }

        /// <summary>
        /// 复制文档完整路径
        /// </summary>
        private void OnCopyDocumentFullPath(object sender, EventArgs e)
        {
            if (!(GetCurrentDocumentPresenter() is IDocument presenter))
                return;
            Logger.LogOperation(UITools.GTR("右键复制完整路径[{0}]").Replace("{0}", presenter.Text ?? ""));
            // The control's Name holds the document's full path, and that is what is copied.
            string path = this.GetCurrentDocument().Control.Name;
            Clipboard.SetText(path);
        }

        /// <summary>
        /// 查看点数据
        /// </summary>
        private void OnOpenPosVarEditorView(object sender, EventArgs e)
        {
            if (!(GetCurrentDocumentPresenter() is IProgramDocument presenter))
                return;
            Logger.LogOperation(UITools.GTR("右键查看点数据[{0}]").Replace("{0}", presenter.Text ?? ""));
            // Without a PathCode, a name ending in .pro is switched to the .pts file of the same
            // base, so main.pro opens main.pts, and other names pass unchanged. With a PathCode,
            // the active controller's default project opens the program name as it is.
            var programName = StringHelper.GetNameFromNameWithAttr(presenter.Name);

            if (string.IsNullOrWhiteSpace(presenter.PathCode))
            {
                RcProject.OpenPositionView(null, programName.EndsWith(".pro") ? programName.Substring(0, programName.Length - 4) + ".pts" : programName);
            }
            else
            {
                var controller = ControllerManager.GetActiveController();
                var def = controller.GetDefaultRcProject();
                def.OpenPositionView(programName);
            }
        }

        /// <summary>
        /// 打开文件夹，并定位对应文件
        /// </summary>
        private void OnOpenFolderHasTheDocument(object sender, EventArgs e)
        {
            try
            {
                if (!(GetCurrentDocumentPresenter() is IDocument presenter))
                    return;
                Logger.LogOperation(UITools.GTR("右键打开所在的文件夹[{0}]").Replace("{0}", presenter.Text ?? ""));
                string path = this.GetCurrentDocument().Control.Name;
                // Explorer is started only for an existing file; its /select argument highlights
                // that file in its folder.
                if (!File.Exists(path))
                {
                    Logger.PrintTranslatedMessage("指定的文件路径不存在");
                    return;
                }
                System.Diagnostics.Process.Start("Explorer.exe", "/select,\"" + path + "\"");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void OnCloseAllDocumentsClicked(object sender, EventArgs e)
        {
            CloseAllDocumnets();
        }
        private void OnPasteAllPointClicked(object sender, EventArgs e)
        {
            // Pasting is left to the active document's presenter; documents whose presenter is not
            // IDocument are ignored.
            if (!(GetCurrentDocumentPresenter() is IDocument presenter))
                return;
            Logger.LogOperation(UITools.GTR("右键粘贴所有点位[{0}]").Replace("{0}", presenter.Text ?? ""));
            presenter.Paste();
        }

        private void OnCopyAllPointsClicked(object sender, EventArgs e)
        {
            // Copying is left to the active document's presenter, after the operation is logged
            // with its text.
            if (!(GetCurrentDocumentPresenter() is IDocument presenter))
                return;
            Logger.LogOperation(UITools.GTR("右键复制所有点位[{0}]").Replace("{0}", presenter.Text ?? ""));
            presenter.CopyAll();
        }
        #endregion

        /// <summary>
        /// 每当form的聚焦的文档浮动时判断当前大小是否小于最小值，小于最小值则重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabbedControlView_Floating(object sender, DocumentEventArgs e)
        {
            // Each new floating window is offset from the Parent form by 200 plus 26 per earlier
            // float, so offsets run 200, 226 and so on up to 434, and the eleventh float starts
            // again at 200. It is then enlarged to at least 120 by 120.
            if (_floatCount >= 10)
                _floatCount = 0;
            var form = this.Parent;
            var offset = 200 + _floatCount * 26;
            e.Document.Form.Location = new Point(form.Location.X + offset, form.Location.Y + offset);
            _floatCount++;
            if (e.Document.Form.Width < MinDocWidth)
                e.Document.Form.Width = MinDocWidth;
            if (e.Document.Form.Height < MinDocHeight)
                e.Document.Form.Height = MinDocHeight;
        }
    }
}
