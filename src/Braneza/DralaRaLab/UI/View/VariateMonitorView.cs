/*
 * A DevExpress user control lists monitored variables in a tree bound to the presenter's
 * DataTable. Users can add, delete or clear variables, and can retype an array element's index or
 * range through a regex-masked cell editor. Each user action is sent to VariateMonitorPresenter by
 * raising one of the private events that DoDataBind connects to its handlers. Scrolling, expanding
 * and resizing all end in VisibleNodeChanged; scrolling is first debounced on a worker thread and
 * then posted back through SyncContext. The constructor's order matters: it creates the MVVM
 * context, then binds the events, then captures SyncContext, and only after that can background
 * work post to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 变量监控视图实现
    /// </summary>
    public class VariateMonitorView : DevExpress.XtraEditors.XtraUserControl, Presenter.IVariateMonitorView, Presenter.IView
    {
        #region 字段变量

        /// <summary>
        /// View model taken once from the MVVM context in DoDataBind; its Data table feeds the tree
        /// and its handlers receive the view's events.
        /// </summary>
        private Presenter.VariateMonitorPresenter _presenter;
        /// <summary>
        /// Builds the presenter with this view as its constructor argument and is released in the
        /// Disposed handler set up by DoAfterDisposed.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        #endregion

        #region 属性变量

        /// <summary>
        /// Write-only, and it can be set from any thread because the work is posted to the captured
        /// context.
        /// </summary>
        public bool MonitorEnable //是否允许监控
        {
            // Relies on SyncContext being set, so the constructor must have run on a thread where
            // SynchronizationContext.Current was not null.
            set { SyncContext.Post(OnMonitorEnableChanged, value); }
        }

        public Presenter.IPresenter<Presenter.IView> Presenter
        {
            // Reads the view model from the MVVM context on every call instead of returning
            // _presenter.
            get { return _mvvmContext.GetViewModel<Presenter.VariateMonitorPresenter>(); }
        }

        #endregion

        #region 方法实现

        /// <summary>
        /// 构造方法
        /// </summary>
        public VariateMonitorView()
        {
            // InitializeComponent must create treeListMonitorVar before DoDataBind hooks its
            // events, and InitMvvmContext must run before DoDataBind asks the context for the
            // presenter.
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            // Captured on the constructing thread; MonitorEnable, SetNodeFocus and the scroll
            // debounce post through it to get back to the UI thread.
            SyncContext = SynchronizationContext.Current;
            // A single masked text editor is shared by index and range editing;
            // treeList_ShowingEditor sets its mask each time an edit starts.
            _nameEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            _nameEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _nameEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic; //输入时 命中正确按键
            // Registering it with the tree lets it be assigned as the Name column's ColumnEdit
            // later.
            treeListMonitorVar.RepositoryItems.Add(_nameEdit); //加入中间列表
            // Hooks teardown handlers once, at construction time.
            DoAfterDisposed();
        }


        /// <summary>
        /// 初始化MvvmContext
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            // The context passes this view to the VariateMonitorPresenter constructor.
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(Presenter.VariateMonitorPresenter);
        }

        /// <summary>
        /// 数据的绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<Presenter.VariateMonitorPresenter>();
            // Each private event is connected to one presenter handler, and the view raises them
            // only through EventTrigger.TriggerEvent.
            ViewLoadEvent += _presenter.OnViewLoad;
            VisibleNodeChanged += _presenter.OnVisibleNodeChanged;
            SetArrayIndexEvent += _presenter.OnSetArrayIndex;
            AddVarItemEvent += _presenter.OnAddVarItem;
            ItemsChanged += _presenter.OnItemsChanged;
            RefreshValueShow += _presenter.OnReqRefreshValueShow;
            treeListMonitorVar.CustomDrawNodeCell += treeList_CustomDrawNodeCell;
            // Raises IsExpandingOrCollapsing for roughly 100 ms around an expand so other code can
            // tell that the rows are moving.
            treeListMonitorVar.BeforeExpand += (object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs args) =>
            {
                IsExpandingOrCollapsing = true;
                DelayResetExpandingOrCollapsingFlag();
            };
            // Expanding changes which rows are on screen, so the presenter is asked to reread the
            // visible nodes.
            treeListMonitorVar.AfterExpand += (object sender, DevExpress.XtraTreeList.NodeEventArgs args) =>
            {
                EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
            };

            treeListMonitorVar.BeforeCollapse += (object sender, DevExpress.XtraTreeList.BeforeCollapseEventArgs args) =>
            {
                IsExpandingOrCollapsing = true;
                DelayResetExpandingOrCollapsingFlag();
            };
            treeListMonitorVar.AfterCollapse += (object sender, DevExpress.XtraTreeList.NodeEventArgs args) =>
            {
                EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
            };

            // A resize changes how many rows fit on screen, so the visible set is refreshed here
            // too.
            treeListMonitorVar.SizeChanged += (object sender, System.EventArgs args) =>
            {
                EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
            };
        }

        /// <summary>
        /// 延时复位“是否正在展开或折叠”的标志。
        /// </summary>
        /// <remarks>修正原第一行变量在展开或折叠操作后会移动的问题。</remarks>
        private async void DelayResetExpandingOrCollapsingFlag()
        {
            // The wait happens on a pool thread, so the UI thread is not blocked. Because the
            // method is async void, callers continue at once. If two expands come 50 ms apart, the
            // first timer clears the flag about 50 ms after the second one started.
            await Task.Run(() =>
            {
                Thread.Sleep(100);
                IsExpandingOrCollapsing = false;
            });
        }

        /// <summary>
        /// 刷新视图方法
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        /// 销毁后的动作
        /// </summary>
        public void DoAfterDisposed()
        {
            // HandleDestroyed also fires when a handle is recreated, so the Disposing/IsDisposed
            // check keeps the binding in that case.
            this.HandleDestroyed += (sender, args) =>
            {
                // Unbinding when the handle goes away during disposal stops the tree from reading
                // the table after the control is gone.
                if (treeListMonitorVar != null && (Disposing || IsDisposed))
                    treeListMonitorVar.DataSource = null;
            };

            // Once this runs, the Presenter property has no context left to read from.
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 初始化界面元素
        /// </summary>
        public void InitControls()
        {
            //设置数据
            treeListMonitorVar.KeyFieldName = "ID";
            // Rows are nested by matching this column against another row's ID, and the field name
            // must match the table's column exactly as spelled here.
            treeListMonitorVar.ParentFieldName = "PrarentID";
            treeListMonitorVar.ImageIndexFieldName = "Image";
            // Columns are looked up by field name right after binding, so the presenter's table
            // must provide Type, Tag, Value, Info and Location.
            treeListMonitorVar.DataSource = _presenter.Data;
            // Type and Tag stay in the data but are hidden; Tag holds the M_ArrayInfo that range
            // editing reads.
            treeListMonitorVar.Columns[VarMonitorData.Type].Visible = false;
            treeListMonitorVar.Columns["Tag"].Visible = false;
            //不允许过滤操作
            treeListMonitorVar.OptionsCustomization.AllowFilter = false;
            treeListMonitorVar.OptionsBehavior.EnableFiltering = false;
            // A single click opens the editor, and treeList_ShowingEditor then decides whether to
            // allow it.
            treeListMonitorVar.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.Click;
            //颜色
            treeListMonitorVar.Columns[VarMonitorData.Value].AppearanceCell.BackColor = GrayColor;
            treeListMonitorVar.Columns[VarMonitorData.Info].AppearanceCell.BackColor = GrayColor;
            treeListMonitorVar.Columns[VarMonitorData.Location].AppearanceCell.BackColor = GrayColor;
            treeListMonitorVar.VertScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;
            treeListMonitorVar.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;
        }

        /// <summary>
        /// 树视图自身是否正在添加变量，该变量会停止树视图的刷新，需要及时归零。
        /// </summary>
        public bool IsShowingEditor
        {
            // True while any cell editor is open.
            get { return treeListMonitorVar.ActiveEditor != null; }
        }

        /// <summary>
        /// 是否正在展开或折叠树型。
        /// </summary>
        public bool IsExpandingOrCollapsing { get; private set; }

        /// <summary>
        /// 记录 TreeList 视图中的位置，为更新数据准备辅助数据
        /// </summary>
        public void RecordTopIndex()
        {
            // Must be paired with RestoreTopIndex, because BeginUpdate stops repainting until
            // EndUpdate is called. For example, a top index of 12 is saved, the data is reloaded,
            // and row 12 is scrolled back to the top.
            _topIndex = treeListMonitorVar.TopVisibleNodeIndex;
            treeListMonitorVar.BeginUpdate();
        }

        /// <summary>
        /// 恢复 TreeList 视图中的位置
        /// </summary>
        public void RestoreTopIndex()
        {
            // EndUpdate runs first so the tree relays its rows before the saved scroll position is
            // applied.
            treeListMonitorVar.EndUpdate();
            treeListMonitorVar.TopVisibleNodeIndex = _topIndex;
        }

        /// <summary>
        /// SetNodeFocus
        /// </summary>
        /// <param name="id"></param>
        public async void SetNodeFocus(Guid id)
        {
            // An empty ID means there is nothing to focus.
            if (id == Guid.Empty)
                return;
            await Task.Run(() =>
            {
                //等待纠正列表后执行焦点变化，避免把非UI线程赋值给UI导致非线程异常
                Thread.Sleep(100);
                // The lookup and the focus change are posted to the UI context, so the control is
                // only read and changed on its own thread.
                SyncContext.Post((state) =>
                {
                    // Looks the node up by its ID key; if the row no longer exists, focus is left
                    // as it is.
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = treeListMonitorVar.FindNodeByKeyID(id);
                    if (node != null)
                        treeListMonitorVar.FocusedNode = node;
                }, null);
            });
        }

        #endregion

        #region 事件

        /// <summary>
        /// 视图加载完成事件
        /// </summary>
        public void VariateMonitorView_Load(object sender, EventArgs e)
        {
            // Raised with a null sender and null args; the presenter handles loading from there.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
        }

        /// <summary>
        /// 是否允许监控的响应
        /// </summary>
        /// <param name="state"></param>
        private void OnMonitorEnableChanged(object state)
        {
            // True restores the default background with Color.Empty, and false grays the three
            // data columns.
            var color = (bool) state
                ? Color.Empty
                : GrayColor;
            // Any exception from looking up the columns or refreshing is ignored, and the colors
            // stay as they were.
            try
            {
                treeListMonitorVar.Columns[VarMonitorData.Value].AppearanceCell.BackColor = color;
                treeListMonitorVar.Columns[VarMonitorData.Info].AppearanceCell.BackColor = color;
                treeListMonitorVar.Columns[VarMonitorData.Location].AppearanceCell.BackColor = color;
                treeListMonitorVar.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 变量名称编辑前的响应
        /// </summary>
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            // 如果没有节点被选中 则不可以被编辑
            if (treeListMonitorVar.FocusedNode == null)
            {
                e.Cancel = true;
                return;
            }

            // Only the Name column can be edited.
            string colName = treeListMonitorVar.FocusedColumn.FieldName;
            //不是第一列则不给编辑
            if (colName != VarMonitorData.Name)
            {
                e.Cancel = true;
                return;
            }

            // ValidatingEditor and HiddenEditor read these two fields to check and rebuild the
            // name after editing.
            _oldName = treeListMonitorVar.FocusedNode[VarMonitorData.Name] as string;
            _edittingNode = treeListMonitorVar.FocusedNode;

            // 如果没有[ 且使用的是范围， xx[xx:xx]]，表示用户要编辑范围
            if (_oldName.Contains(":"))
            {
                // 首先要判断是否是下标变量，根节点
                if (treeListMonitorVar.FocusedNode["Tag"] != null &&
                    treeListMonitorVar.FocusedColumn.FieldName == VarMonitorData.Name)
                {
                    // Array root rows store their M_ArrayInfo in the hidden Tag column.
                    TelveRia.M_ArrayInfo arrayInfo =
                        treeListMonitorVar.FocusedNode["Tag"] as
                            TelveRia.M_ArrayInfo;
                    if (arrayInfo == null || !_oldName.Contains(":"))
                    {
                        // arrayInfo会因为一些操作而变为null，特别是如果监控变量发生过转移等情况，用户点击文件菜单会触发监控变量的转移，造成arrayInfo为null。
                        e.Cancel = true;
                        return;
                    }
                    // The cell is cut down to its bracket part, so "arr[0:3][1:2]" becomes
                    // "[0:3][1:2]" and the user edits only the ranges.
                    string editChoice = _oldName.Substring(_oldName.IndexOf('['));
                    treeListMonitorVar.FocusedNode[VarMonitorData.Name] = editChoice;
                    string name = "";
                    // Adds one range group for each RowCount. With RowCount 2 the mask needs two
                    // groups like [a:b], where each bound has up to five digits and may be empty.
                    for (int i = 0; i < arrayInfo.RowCount; i++)
                        name += @"\[[0-9]{0,5}:[0-9]{0,5}\]";
                    _nameEdit.Mask.EditMask = name;
                    // Assigning ColumnEdit again makes the new mask take effect.
                    treeListMonitorVar.Columns[VarMonitorData.Name].ColumnEdit = _nameEdit;
                    e.Cancel = false;

                    return;
                }
                // A colon with no array info in Tag is not an editable range.
                e.Cancel = true;
                return;
            }

            //var user want to edit index
            if (_oldName.EndsWith("]"))
            {
                // If the helper returns blank text for the name, editing is refused.
                string withoutIndex = StringHelper.GetNameWithOutAttrs(_oldName);
                if (string.IsNullOrWhiteSpace(withoutIndex))
                {
                    e.Cancel = true;
                    return;
                }

                // The cell shows only the text returned by GetIndexInfoStr while editing.
                string largePart = StringHelper.GetIndexInfoStr(_oldName);

                treeListMonitorVar.FocusedNode[VarMonitorData.Name] = largePart;
                string doit = "";
                // Adds one index group per attribute count. With a count of 2 the mask is
                // \[[0-9]{1,5}\]\[[0-9]{1,5}\], which accepts "[3][14]" and, unlike the range
                // mask, needs at least one digit per index.
                int matchCount = StringHelper.GetAttrsCount(_oldName);
                for (var j = 0; j < matchCount; j++)
                    doit += @"\[[0-9]{1,5}\]";

                _nameEdit.Mask.EditMask = doit;
                //奇怪的是如果EditMask相同，需要RepositoryItem不同才能刷新
                treeListMonitorVar.Columns[VarMonitorData.Name].ColumnEdit = _nameEdit;
                e.Cancel = false;
            }
            else
            {
                // A name with neither a colon nor a closing bracket cannot be edited.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 视图上的鼠标事件
        /// </summary>
        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            //左键抬起的时候触发监控数据更新
            if (e.Button == MouseButtons.Left)
            {
                // A left release only asks the presenter to refresh values and never opens the
                // menu.
                EventTrigger.TriggerEvent(RefreshValueShow, null, EventArgs.Empty);
                return;
            }
            //右键菜单
            if (e.Button != MouseButtons.Right)
                return;
            // The menu is rebuilt from scratch on each right click, so items from earlier clicks
            // do not pile up.
            popupMenu.LinksPersistInfo.Clear();
            barManager.Items.Clear();
            bool canDelete = false;
            //判断是否能够删除
            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeListMonitorVar.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
            {
                // The ID column is cast to Guid, and the presenter's data decides whether it can
                // be deleted. Focusing the clicked node makes barManager_ItemClick act on it.
                canDelete = _presenter.Data.IsCanDelete((Guid) hitInfo.Node["ID"]);
                treeListMonitorVar.SetFocusedNode(hitInfo.Node);
            }
            // BeginInit and EndInit bracket the batch of item changes.
            barManager.BeginInit();
            popupMenu.BeginInit();
            //添加菜单
            AddMenuItem(UITools.GTR("添加"));
            // Delete is enabled only when the click landed on a row that the data allows to be
            // removed.
            AddMenuItem(UITools.GTR("删除"), hitInfo.InRow & canDelete);
            AddMenuItem(UITools.GTR("全部清除"));
            // AddMenuItem gives Ids 0, 1 and 2, so this sets the maximum to 2, the highest Id
            // handed out.
            barManager.MaxItemId = barManager.Items.Count - 1;
            barManager.EndInit();
            popupMenu.EndInit();
            // Shows the menu at the cursor's screen position.
            popupMenu.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// 添加菜单
        /// </summary>
        /// <param name="itemName">菜单名称</param>
        /// <param name="enable">是否开发菜单</param>
        private void AddMenuItem(string itemName, bool enable = true)
        {
            // The Id is the current item count, so items are numbered in the order they are added;
            // the translated caption is also the Name that barManager_ItemClick matches against.
            DevExpress.XtraBars.BarButtonItem barButtonItem = new DevExpress.XtraBars.BarButtonItem()
            {
                Caption = itemName,
                Name = itemName,
                Id = barManager.Items.Count,
                Enabled = enable
            };

            popupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(barButtonItem));
            barManager.Items.Add(barButtonItem);
        }

        /// <summary>
        /// 响应菜单点击的事件
        /// </summary>
        private void barManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Captured before any action, because delete works on this node.
            DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode = treeListMonitorVar.FocusedNode;
            string itemName = e.Item.Name;
            // Commands are told apart by their translated text, so GTR must return the same string
            // as when the menu was built.
            if (itemName == UITools.GTR("添加")) //添加
                AddItem();

            else if (itemName == UITools.GTR("删除")) //删除
            {
                if (focusedNode != null)
                {
                    // Removes the node, collapses the whole tree and then tells the presenter the
                    // item set changed.
                    treeListMonitorVar.DeleteNode(focusedNode);
                    treeListMonitorVar.CollapseAll();
                    EventTrigger.TriggerEvent(ItemsChanged, null, EventArgs.Empty);
                }
            }
            else if (itemName == UITools.GTR("全部清除")) //全部清除
                ClearMonitorVars();
        }

        /// <summary>
        /// 添加变量
        /// </summary>
        private void AddItem()
        {
            // The input must start with a letter and may go on with letters, digits, underscores,
            // brackets and dots.
            var variaInput = new StringInputView(UITools.GTR("请输入需要监控的变量名(全局作用域内)"),
                @"[A-Za-z]([A-Za-z0-9_\[\]\.]?)+", "", false);
            // Shown modally, and its content is read once it has closed.
            variaInput.ShowDialog();
            variaInput.Dispose();
            string newName = variaInput.EditContent;
            // Empty input, as when the dialog is cancelled, adds nothing.
            if (string.IsNullOrEmpty(newName))
                return;

            //检测变量名
            if (!_presenter.CheckIsGlobalVar(newName))
                return;

            // The new name is passed as the event sender, followed by a general ItemsChanged
            // notice.
            EventTrigger.TriggerEvent(AddVarItemEvent, newName, EventArgs.Empty);

            EventTrigger.TriggerEvent(ItemsChanged, null, EventArgs.Empty);
        }


        /// <summary>
        /// 清除所有监控变量
        /// </summary>
        public void ClearMonitorVars()
        {
            //需要先把源数据移除，不然会引发一系列事件还在不断的查找，从而造成异常
            treeListMonitorVar.DataSource = null;
            // Rows are cleared while the tree is unbound, then the same table is bound again.
            _presenter.Data.Rows.Clear();
            treeListMonitorVar.DataSource = _presenter.Data;
            EventTrigger.TriggerEvent(ItemsChanged, null, EventArgs.Empty);
        }
        /// <summary>
        /// Repaints the tree without touching its data.
        /// </summary>
        public void RefreshDataShow()
        {
            treeListMonitorVar.Refresh();
        }
        /// <summary>
        /// 查找指定节点的展开状态
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public bool IsNodeExpanded(Guid nodeId)
        {
            // An ID that is not found counts as collapsed.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeListMonitorVar.FindNodeByKeyID(nodeId);
            if (node == null)
                return false;
            else
                return node.Expanded;
        }

        /// <summary>
        /// 当前treeList中所有可见的Node的ID
        /// </summary>
        /// <returns></returns>
        public List<Guid> GetVisibleNodes()
        {
            List<Guid> ids = new List<Guid>();
            // RowsInfo covers only the rows currently laid out on screen, so nodes scrolled out of
            // view are not included.
            DevExpress.XtraTreeList.ViewInfo.RowsInfo ri = treeListMonitorVar.ViewInfo.RowsInfo;
            foreach (DevExpress.XtraTreeList.ViewInfo.RowInfo row in ri.Rows)
            {
                try
                {
                    // Rows whose node or ID cannot be read are skipped without notice.
                    Guid id = (Guid) row.Node["ID"];
                    ids.Add(id);
                }
                catch (Exception)
                {
                }
            }

            return ids;
        }

        /// <summary>
        /// 删除指定节点
        /// </summary>
        /// <param name="nodeId"></param>
        public void DeleteNode(Guid nodeId)
        {
            // Does nothing if no node has this ID.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeListMonitorVar.FindNodeByKeyID(nodeId);
            if (node == null)
                return;
            treeListMonitorVar.DeleteNode(node);
        }

        /// <summary>
        /// 绑定数据到显示
        /// </summary>
        /// <param name="dt"></param>
        public void BindDataToTreeList(DataTable dt)
        {
            // Replaces the source only; column setup from InitControls is not repeated.
            treeListMonitorVar.DataSource = dt;
        }

        /// <summary>
        /// 处理treeList可见行变化
        /// </summary>
        private async void treeList_TopVisibleNodeIndexChanged(object sender, EventArgs e)
        {
            // Debounce: with scroll events at 0, 50 and 150 ms, the first one starts the task and
            // the later ones only set the overwrite flag. The task wakes at 100 and 200 ms, finds
            // the flag set each time and sleeps again, then posts a single VisibleNodeChanged at
            // about 300 ms.
            if (_topIndexChanging)
            {
                _topIndexChangingOverwrite = true; //如果刷新正在进行，延迟一段时间，重新刷新一下
                return;
            }
            _topIndexChangingOverwrite = false;
            _topIndexChanging = true;
            await Task.Run(() =>
            {
                Thread.Sleep(100); //等待节点彻底展开后刷新
                while (_topIndexChangingOverwrite)
                {
                    _topIndexChangingOverwrite = false;
                    Thread.Sleep(100); //重复的话要等滚动全部完成后才刷新数据
                }
                // The event is raised and the busy flag cleared on the UI thread, so a new cycle
                // can only start after the handler returns.
                SyncContext.Post((state) =>
                {
                    EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
                    _topIndexChanging = false;
                }, null);
            });
        }

        /// <summary>
        /// 处理获取焦点的时候更新数据
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Fires only when focus moves to a different ID. _lastFocusNodeGuid starts as
            // Guid.Empty, so the first real focus always fires.
            if (e.Node != null && (Guid) e.Node["ID"] != _lastFocusNodeGuid)
            {
                EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
                _lastFocusNodeGuid = (Guid) e.Node["ID"];
            }
        }

        /// <summary>
        /// 输入变量验证
        /// </summary>
        private void treeList_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // Only edits to the Name column are checked here.
                if (treeListMonitorVar.FocusedNode == null ||
                    treeListMonitorVar.FocusedColumn.FieldName != VarMonitorData.Name)
                    return;
                string currName = e.Value as string;
                Guid id = (Guid) treeListMonitorVar.FocusedNode["ID"];
                // Blank input is replaced by the original name and returned without being marked
                // invalid.
                if (string.IsNullOrWhiteSpace(currName))
                {
                    e.Value = _oldName;
                    return;
                }
                // The original name's colon picks range or index checking, and both checks reject
                // input by throwing.
                if (_oldName.Contains(":"))
                    _presenter.Data.CheckRangeMaskNameEditorInput(id, currName);
                else
                    VarMonitorData.CheckIndexMaskNameEditorInput(id, _oldName, currName);
            }
            catch (Exception ex)
            {
                // The exception text becomes the editor's error message, and the value is not
                // accepted.
                e.Valid = false;
                e.ErrorText = ex.Message;
                return;
            }
            e.Valid = true;
        }

        /// <summary>
        /// 编辑器消失后的动作
        /// </summary>
        private void treeList_HiddenEditor(object sender, EventArgs e)
        {
            // By now the cell holds the bracket text typed during the edit, and _edittingNode is
            // the node saved in ShowingEditor.
            string item = (string) _edittingNode[VarMonitorData.Name];
            if (string.IsNullOrWhiteSpace(item) || !item.Contains("["))
            {
                // Without a bracket the edit is not an index or range, so the original name is put
                // back.
                _edittingNode[VarMonitorData.Name] = _oldName; //还原名字
                return; // 因为不是一个数组元素
            }

            // If the helpers give "arr" for the old name and "[5]" for the edited text, the node
            // is renamed "arr[5]".
            string choice = StringHelper.GetIndexInfoStr(item);
            string newName = StringHelper.GetNameWithOutAttrs(_oldName) + choice;
            _edittingNode[VarMonitorData.Name] = newName; //编辑的时候的临时名称   
            // The presenter gets ID, new name and bracket text packed as the sender array, in that
            // order.
            EventTrigger.TriggerEvent(SetArrayIndexEvent, new object[] {_edittingNode["ID"], newName, choice}, null);
            EventTrigger.TriggerEvent(ItemsChanged, null, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// 树监控视图显示值，突出显示True值
        /// </summary>
        /// <param name="sender">事件产生源</param>
        /// <param name="e">事件参数</param>
        private void treeList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Cells reading "ON" or "True" are drawn in red, and all other cells keep their normal
            // look.
            if (e.CellText == "ON" || e.CellText == "True")
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }
        #region IDisposable成员

        /// <summary>
        /// 可视组件的释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the MVVM context is released by the
            // Disposed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The single tree that shows every monitored variable.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListMonitorVar;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu;


        /// <summary>
        /// 设计器代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeListMonitorVar = new DevExpress.XtraTreeList.TreeList();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMonitorVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListMonitorVar
            // 
            this.treeListMonitorVar.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorVar.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorVar.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListMonitorVar.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorVar.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorVar.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListMonitorVar.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorVar.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.treeListMonitorVar.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListMonitorVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListMonitorVar.Location = new System.Drawing.Point(0, 0);
            this.treeListMonitorVar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeListMonitorVar.LookAndFeel.UseWindowsXPTheme = true;
            this.treeListMonitorVar.Name = "treeListMonitorVar";
            this.treeListMonitorVar.OptionsCustomization.AllowColumnMoving = false;
            this.treeListMonitorVar.OptionsCustomization.AllowFilter = false;
            this.treeListMonitorVar.OptionsCustomization.AllowSort = false;
            this.treeListMonitorVar.OptionsFind.AllowFindPanel = false;
            this.treeListMonitorVar.OptionsMenu.EnableColumnMenu = false;
            this.treeListMonitorVar.OptionsMenu.EnableFooterMenu = false;
            this.treeListMonitorVar.OptionsMenu.EnableNodeMenu = false;
            this.treeListMonitorVar.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeListMonitorVar.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeListMonitorVar.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListMonitorVar.OptionsView.ShowIndicator = false;
            this.treeListMonitorVar.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.treeListMonitorVar.Size = new System.Drawing.Size(634, 179);
            this.treeListMonitorVar.TabIndex = 0;
            this.treeListMonitorVar.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeListMonitorVar.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeList_ValidatingEditor);
            this.treeListMonitorVar.HiddenEditor += new System.EventHandler(this.treeList_HiddenEditor);
            this.treeListMonitorVar.TopVisibleNodeIndexChanged += new System.EventHandler(this.treeList_TopVisibleNodeIndexChanged);
            this.treeListMonitorVar.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.treeListMonitorVar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(634, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 179);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(634, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 179);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(634, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 179);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // VariateMonitorView
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.Appearance.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeListMonitorVar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "VariateMonitorView";
            this.Size = new System.Drawing.Size(634, 179);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMonitorVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// UI context captured in the constructor that background work posts to.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        /// <summary>
        /// 灰色
        /// </summary>
        private static readonly Color GrayColor = UiStyle.LightGray;
        #endregion

        #region Braneza.DralaRaLab.UI.Presenter.IVariateMonitorView

        #region 事件变量

        /// <summary>
        /// Private events, each connected to one presenter handler in DoDataBind.
        /// </summary>
        private event EventHandler ViewLoadEvent;
        private event EventHandler VisibleNodeChanged;
        private event EventHandler SetArrayIndexEvent;
        private event EventHandler AddVarItemEvent;
        private event EventHandler ItemsChanged;
        private event EventHandler RefreshValueShow;

        #endregion

        #region 字段变量

        /// <summary>
        /// Name held by the edited cell before editing; it is restored when an edit is blank or has
        /// no bracket.
        /// </summary>
        private string _oldName = ""; //记录编辑前的变量名 

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _nameEdit;

        /// <summary>
        /// Node being edited, saved because focus may change before HiddenEditor runs.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode _edittingNode = null;

        /// <summary>
        /// Last focused ID, so refocusing the same node does not trigger a refresh.
        /// </summary>
        private Guid _lastFocusNodeGuid;

        /// <summary>
        /// The busy flag and overwrite flag work together to debounce scroll refreshes in
        /// treeList_TopVisibleNodeIndexChanged.
        /// </summary>
        private bool _topIndexChanging;
        private bool _topIndexChangingOverwrite;

        /// <summary>
        /// Scroll position saved by RecordTopIndex for RestoreTopIndex.
        /// </summary>
        private int _topIndex;

        #endregion

        #region 属性变量

        /// <summary>
        /// Explicit IView.Name that reads and writes the control's own Name.
        /// </summary>
        string Presenter.IView.Name { get => base.Name; set => base.Name = value; }

        #endregion
        #endregion
    }
}
