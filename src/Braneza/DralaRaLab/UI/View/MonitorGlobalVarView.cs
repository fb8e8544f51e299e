/*
 * Hosts a DevExpress tree list of monitored global variables bound to the presenter's data table,
 * and lets the user add, delete, clear and re-index them. User actions are passed to the presenter
 * only through private events that DoDataBind subscribes, so the constructor must build the MVVM
 * context and bind before InitView touches the presenter. Name-cell editing is a three-step flow:
 * ShowingEditor saves the node and old name and swaps in a masked index editor, ValidatingEditor
 * checks the input, and HiddenEditor rebuilds the full name. Scroll changes and re-focusing are
 * delayed on pool threads and posted back through the captured SyncContext.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Threading;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors.Repository;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using TelveRia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// MonitorGlobalVarView
    /// </summary>
    public partial class MonitorGlobalVarView : DevExpress.XtraEditors.XtraUserControl, IMonitorGlobalVarView
    {
        /// <summary>
        /// View model taken from the MVVM context in DoDataBind; InitView and every handler that
        /// reads Data or Controller use it.
        /// </summary>
        private MonitroGlobalVarPresenter _presenter;
        private MVVMContext _mvvmContext = null;
        /// <summary>
        /// Rebuilt on every right-click in treeList_MouseUp; it is cast to DXSubMenuItem to reach
        /// its Items.
        /// </summary>
        private DevExpress.Utils.Menu.DXPopupMenu Menu
        {
            get;
            set;
        }
        /// <summary>
        /// One regex-masked editor shared by all name edits; treeList_ShowingEditor rewrites its
        /// EditMask for each edit to match the bracket count of the node being edited.
        /// </summary>
        private RepositoryItemTextEdit _nameEdit;
        /// <summary>
        /// Name cell text captured when an edit starts; it chooses range or index validation, is
        /// restored on empty input, and supplies the base name when the edited index is joined
        /// back.
        /// </summary>
        private string _oldName = "";
        /// <summary>
        /// Node whose name is being edited, kept so HiddenEditor writes to that node even if focus
        /// moves.
        /// </summary>
        private TreeListNode _edittingNode = null;

        // 记录焦点节点的ID
        private Guid _lastFocusNodeGuid;

        /// <summary>
        /// Raised on focus change, expand, collapse, resize and after scrolling settles; only the
        /// presenter's OnVisibleNodeChanged is subscribed.
        /// </summary>
        private event EventHandler VisibleNodeChanged;

        public MonitorGlobalVarView(DocumentInfo param)
        {
            // Captured first, on the creating thread, so the background waits in SetNodeFocus and
            // treeList_TopVisibleNodeIndexChanged can post back; if no context is current here it
            // is null.
            SyncContext = SynchronizationContext.Current;
            InitializeComponent();
            // The MVVM context must exist before DoDataBind reads the view model, and DoDataBind
            // must set _presenter before InitView assigns its Controller.
            InitMvvmContext();
            DoDataBind();
            InitView(param);

            Menu = new DevExpress.Utils.Menu.DXPopupMenu(null);

            // Regex mask with optimistic autocomplete; the mask text is set per edit, and the item
            // is registered with the tree list's repository.
            _nameEdit = new RepositoryItemTextEdit();
            _nameEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _nameEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            treeListMonitorGlobalVar.RepositoryItems.Add(_nameEdit);

            DoAfterDisposed();
        }

        /// <summary>
        /// Guid.Empty when nothing is focused; otherwise the ID cell is cast to Guid, which throws
        /// if it holds another type.
        /// </summary>
        public Guid FocusNodeId
        {
            get
            {
                TreeListNode focusNode = treeListMonitorGlobalVar.FocusedNode;
                if (focusNode == null)
                    return Guid.Empty;
                else
                    return (Guid)focusNode["ID"];
            }
        }

        /// <summary>
        /// Private events whose only subscribers are the presenter handlers added in DoDataBind.
        /// </summary>
        private event EventHandler SetArrayIndexEvent;
        private event EventHandler AddVarItemEvent;
        private event EventHandler SetValueEvent;
        private event EventHandler ItemsChanged;

        public SynchronizationContext SyncContext
        {
            get;
            private set;
        }

        /// <summary>
        /// Explicit IView.Name maps straight to the control's own Name.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        #region MVVM相关

        /// <summary>
        /// Resolves the view model from the MVVM context on every access.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                return _mvvmContext.GetViewModel<MonitroGlobalVarPresenter>();
            }
        }

        /// <summary>
        /// Passes this view as the view model's constructor argument.
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MonitroGlobalVarPresenter)
            };
        }

        /// <summary>
        /// Wires control lifecycle events and the private events to presenter handlers.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MonitroGlobalVarPresenter>();
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
            VisibleNodeChanged += _presenter.OnVisibleNodeChanged;
            SetArrayIndexEvent += _presenter.OnSetArrayIndex;
            AddVarItemEvent += _presenter.OnAddVarItem;
            SetValueEvent += _presenter.OnSetValue;
            ItemsChanged += _presenter.OnItemsChanged;
        }

        /// <summary>
        /// Clears IsExpandingOrCollapsing 100 ms later on a pool thread; callers don't wait, and
        /// every expand or collapse starts its own timer, so the first timer to finish clears the
        /// flag.
        /// </summary>
        private async void DelayResetExpandingOrCollapsingFlag()
        {
            await Task.Run(() =>
            {
                Thread.Sleep(100);
                IsExpandingOrCollapsing = false;
            });
        }

        /// <summary>
        /// 界面刷新Show，不需要界面具体长什么样，但此方法不可或缺
        /// </summary>
        /// <param name="controller">对应的控制屏对象</param>
        /// <param name="refreshType">刷新类型,未使用</param>
        public void ViewShowRefresh(Object controller, uint refreshType)
        {
        }

        /// <summary>
        /// 界面释放[如：Dettach model 以完成对事件的反注册]
        /// </summary>
        public void DoAfterDisposed()
        {
            // this.Handle在窗口释放时会抛出异常，因此捕获HandleDestoryed事件做释放处理。
            this.HandleDestroyed += delegate (Object sender, EventArgs args)
              {
                  // Unbinds the data table when the handle goes away.
                  if (treeListMonitorGlobalVar != null)
                      treeListMonitorGlobalVar.DataSource = null;
              };
            this.Disposed += delegate (Object sender, EventArgs args)
            {
                // The MVVM context lives as long as the control and is released on Disposed.
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
            };
        }


        /// <summary>
        /// 初始化界面控件数据
        /// </summary>
        public void InitControls()
        {
            // Rows of the flat table form the hierarchy by matching ParentFieldName to
            // KeyFieldName, so these names must match the table's columns exactly as written.
            treeListMonitorGlobalVar.KeyFieldName = "ID";
            treeListMonitorGlobalVar.ParentFieldName = "PrarentID";
            treeListMonitorGlobalVar.ImageIndexFieldName = "Image";
            // Columns are generated from the bound table, so binding must come before the Columns
            // lookups, which need Type and Tag columns in it.
            treeListMonitorGlobalVar.DataSource = _presenter.Data;

            treeListMonitorGlobalVar.Columns[MonitorGlobalVarData.Type].Visible = false;
            treeListMonitorGlobalVar.Columns["Tag"].Visible = false;

            treeListMonitorGlobalVar.OptionsCustomization.AllowFilter = false;
            treeListMonitorGlobalVar.OptionsBehavior.EnableFiltering = false;

            // A single click opens the editor, but ShowingEditor still cancels it everywhere
            // except the name column.
            treeListMonitorGlobalVar.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.Click;
            treeListMonitorGlobalVar.VertScrollVisibility = ScrollVisibility.Always;
            treeListMonitorGlobalVar.HorzScrollVisibility = ScrollVisibility.Always;
        }

        public void BindDataToTreeList(System.Data.DataTable dt)
        {
            treeListMonitorGlobalVar.DataSource = dt;
        }
        #endregion

        /// <summary>
        /// 自定义Init初始化界面
        /// </summary>
        /// <param name="param"></param>
        private void InitView(DocumentInfo param)
        {
            // A Tag of any other type than Controller gives the presenter a null Controller.
            Name = param.Name;
            this.Text = param.Text;
            _presenter.Controller = param.Tag as Controller;
        }

        public bool IsShowingEditor
        {
            get
            {
                return treeListMonitorGlobalVar.ActiveEditor != null;
            }
        }

        /// <summary>
        /// TreeList树是否在控制节点伸缩
        /// </summary>
        public bool IsExpandingOrCollapsing { get; private set; }
        private int _topIndex;
        /// <summary>
        /// Must be paired with RestoreTopIndex: BeginUpdate holds repainting until EndUpdate, and
        /// the top index is set back after EndUpdate so the scroll position survives a reload in
        /// between.
        /// </summary>
        public void RecordTopIndex()
        {
            _topIndex = treeListMonitorGlobalVar.TopVisibleNodeIndex;
            treeListMonitorGlobalVar.BeginUpdate();
        }

        public void RestoreTopIndex()
        {
            treeListMonitorGlobalVar.EndUpdate();
            treeListMonitorGlobalVar.TopVisibleNodeIndex = _topIndex;
        }

        /// <summary>
        /// Empty IDs are ignored, and a key that is not found after the wait leaves focus
        /// unchanged.
        /// </summary>
        public async void SetNodeFocus(Guid id)
        {
            if (id == Guid.Empty)
                return;
            // Waits 100 ms off the UI thread so the tree can finish rebuilding from its data
            // before the key lookup; the lookup and setting the focus are posted back to the
            // captured UI context.
            await Task.Run(() =>
            {
                Thread.Sleep(100);
                SyncContext.Post(delegate (Object state)
                {
                    TreeListNode node = treeListMonitorGlobalVar.FindNodeByKeyID(id);
                    if (node != null)
                        treeListMonitorGlobalVar.FocusedNode = node;
                }, null);
            });
        }

        /// <summary>
        /// Only the name column of a focused node is checked. Blank input gets the old name back
        /// and returns without marking the edit invalid.
        /// </summary>
        private void treeList_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if (treeListMonitorGlobalVar.FocusedNode == null ||
                    treeListMonitorGlobalVar.FocusedColumn.FieldName != MonitorGlobalVarData.Name)
                    return;
                string value = e.Value as string;
                Guid id = (Guid)treeListMonitorGlobalVar.FocusedNode["ID"];
                if (string.IsNullOrWhiteSpace(value))
                {
                    e.Value = _oldName;
                    return;
                }

                // Names with a colon are ranges and are checked against the presenter's data; all
                // others are checked as plain indices against the old name.
                if (_oldName.Contains(":"))
                {
                    _presenter.Data.CheckRangeMaskNameEditorInput(id, value);
                }
                else
                {
                    VarMonitorData.CheckIndexMaskNameEditorInput(id, _oldName, value);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks rejects the value and shows its message as the
                // error text.
                e.Valid = false;
                e.ErrorText = ex.Message;
                return;
            }
            e.Valid = true;
        }
        /// <summary>
        /// Only the name cell of a focused node can be edited, and only for range names or array
        /// names; every other case cancels.
        /// </summary>
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (treeListMonitorGlobalVar.FocusedNode == null)
            {
                e.Cancel = true;
                return;
            }
            string fieldName = treeListMonitorGlobalVar.FocusedColumn.FieldName;
            if (fieldName != MonitorGlobalVarData.Name)
            {
                e.Cancel = true;
                return;
            }

            //记录原始值，用于1.编辑校验  2. 如果用户编辑清空时还原
            _edittingNode = treeListMonitorGlobalVar.FocusedNode;
            if (fieldName == MonitorGlobalVarData.Name)
            {
                _oldName = treeListMonitorGlobalVar.FocusedNode[VarMonitorData.Name] as string;
                // A range name needs an M_ArrayInfo in its Tag. The mask gets one range group per
                // RowCount, each side 0 to 5 digits; with RowCount 2, "[0:3][1:12]" is accepted.
                if (_oldName.Contains(":"))
                {
                    if (treeListMonitorGlobalVar.FocusedNode["Tag"] != null &&
                    treeListMonitorGlobalVar.FocusedColumn.FieldName == MonitorGlobalVarData.Name)
                    {
                        M_ArrayInfo arrayInfo = treeListMonitorGlobalVar.FocusedNode["Tag"] as M_ArrayInfo;
                        if (arrayInfo == null)
                        {
                            e.Cancel = true;
                            return;
                        }
                        string indexStr = StringHelper.GetIndexInfoStr(_oldName);
                        // The cell shows only the index part while editing; HiddenEditor prepends
                        // the base name again afterward.
                        treeListMonitorGlobalVar.FocusedNode[MonitorGlobalVarData.Name] = indexStr;
                        string editMask = "";
                        for (int i = 0; i < arrayInfo.RowCount; i++)
                            editMask += @"\[[0-9]{0,5}:[0-9]{0,5}\]";
                        _nameEdit.Mask.EditMask = editMask;
                        treeListMonitorGlobalVar.Columns[MonitorGlobalVarData.Name].ColumnEdit = _nameEdit;
                        e.Cancel = false;
                        return;
                    }
                    e.Cancel = true;
                    return;
                }

                // 数组变量
                if (_oldName.EndsWith("]"))
                {
                    // An array name whose base part is blank is not editable.
                    string nameWithOutAttr = StringHelper.GetNameWithOutAttrs(_oldName);
                    if (string.IsNullOrWhiteSpace(nameWithOutAttr))
                    {
                        e.Cancel = true;
                        return;
                    }
                    string indexStr = StringHelper.GetIndexInfoStr(_oldName);
                    treeListMonitorGlobalVar.FocusedNode[VarMonitorData.Name] = indexStr;
                    string editMask = "";
                    // One group per index, 1 to 5 digits each; with a count of 2, "[3][12]" is
                    // accepted and "[3][]" is not.
                    var attrsCount = StringHelper.GetAttrsCount(_oldName);
                    for (int i = 0; i < attrsCount; i++)
                        editMask += @"\[[0-9]{1,5}\]";
                    _nameEdit.Mask.EditMask = editMask;
                    treeListMonitorGlobalVar.Columns[MonitorGlobalVarData.Name].ColumnEdit = _nameEdit;
                    e.Cancel = false;
                    return;
                }
            }

            // Names with neither a colon nor a trailing bracket are read-only.
            e.Cancel = true;
        }

        // 数组变量修改为索引后，处理在编辑器关闭时发生
        private void treeList_HiddenEditor(object sender, EventArgs e)
        {
            // Runs whenever the editor closes, whether the value was accepted or not.
            if (_edittingNode == null)
                return;
            string value = (string)_edittingNode[VarMonitorData.Name];
            // Cleared text, or text with no bracket, restores the name captured in ShowingEditor.
            if (string.IsNullOrWhiteSpace(value) || !value.Contains("["))
            {
                // 设定还原
                _edittingNode[VarMonitorData.Name] = _oldName;
            }
            else
            {
                // 将新编辑的索引和原始名称拼接在一起
                string newIndexStr = StringHelper.GetIndexInfoStr(value);
                // The full name is rebuilt from the base of the old name plus the index part just
                // edited; the presenter then gets the node ID and new name, and ItemsChanged is
                // raised even if the index is unchanged.
                string newName = StringHelper.GetNameWithOutAttrs(_oldName) + newIndexStr;
                _edittingNode[VarMonitorData.Name] = newName;

                // 通知设置数组索引(ID, 新名称)
                EventTrigger.TriggerEvent(SetArrayIndexEvent, new object[] { _edittingNode["ID"], newName }, null);
                // 数据变更
                EventTrigger.TriggerEvent(ItemsChanged, null, EventArgs.Empty);
            }
        }

        private void treeList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a right-click opens the menu. Add and Clear all are always present; Set value
            // and Delete depend on the clicked node.
            if (e.Button != MouseButtons.Right) return;
            ((DevExpress.Utils.Menu.DXSubMenuItem)Menu).Items.Clear();
            var addItem = new DevExpress.Utils.Menu.DXMenuItem(UITools.GTR("添加"), OnAddItem);
            ((DevExpress.Utils.Menu.DXSubMenuItem)Menu).Items.Add(addItem);
            TreeListHitInfo hitInfo = treeListMonitorGlobalVar.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
            {
                // Set value needs both the presenter's permission and a value node.
                if (_presenter.CanSetVal())
                {
                    if (_presenter.IsValueNode((Guid)hitInfo.Node["ID"]))
                        ((DevExpress.Utils.Menu.DXSubMenuItem)Menu).Items.Add(
                            new DevExpress.Utils.Menu.DXMenuItem(UITools.GTR("设置值"), OnSetValue));
                }
                bool isCanDelete = _presenter.Data.IsCanDelete((Guid)hitInfo.Node["ID"]);
                // Focus moves to the clicked node before the menu opens, so handlers that read
                // FocusedNode act on that node.
                treeListMonitorGlobalVar.SetFocusedNode(hitInfo.Node);
                if (isCanDelete)
                {
                    var deleteItem = new DevExpress.Utils.Menu.DXMenuItem(UITools.GTR("删除"), OnDeleteItem);
                    ((DevExpress.Utils.Menu.DXSubMenuItem)Menu).Items.Add(deleteItem);
                }
            }

            DevExpress.Utils.Menu.DXMenuItem clearItems = new DevExpress.Utils.Menu.DXMenuItem(UITools.GTR("全部清除"), OnClearItems);
            ((DevExpress.Utils.Menu.DXSubMenuItem)Menu).Items.Add(clearItems);
            Menu.ShowPopup(treeListMonitorGlobalVar, e.Location);
        }

        private void OnSetValue(object sender, EventArgs e)
        {
            // Carries no node ID; the presenter works out the target itself.
            EventTrigger.TriggerEvent(SetValueEvent, null, null);
        }

        public IDiscreteInputToolDlg CreateDiscreteInputView(string caption, object[] items)
        {
            // The dialog is built with the fixed choices True and False.
            return new DiscreteInputDlg(caption, new object[] { "True", "False" });
        }

        public IStringInputToolDlg CreateStringInputToolDlg(string caption, string editMask)
        {
            return new StringInputView(caption, editMask);
        }

        public void RefreshDataShow()
        {
            treeListMonitorGlobalVar.Refresh();
        }

        private void OnAddItem(object sender, EventArgs e)
        {
            // The mask needs a leading letter followed by letters, digits, underscores, brackets
            // or dots, so "motor.speed[2]" fits and "2x" does not.
            StringInputView view = new StringInputView(UITools.GTR("请输入需要监控的变量名"), @"[A-Za-z]([A-Za-z0-9_\[\]\.]?)+");
            view.ShowDialog();
            view.Dispose();
            string str = view.EditContent;
            // Canceled or empty input adds nothing and raises no events.
            if (string.IsNullOrEmpty(str))
                return;
            // The entered name is passed as the event's sender argument, and ItemsChanged follows
            // it.
            EventTrigger.TriggerEvent(AddVarItemEvent, str, EventArgs.Empty);
            EventTrigger.TriggerEvent(ItemsChanged, null, EventArgs.Empty);
        }

        private void OnClearItems(object sender, EventArgs e)
        {
            TreeListNode node = treeListMonitorGlobalVar.FocusedNode;
            // Does nothing unless some node is focused.
            if (node == null)
                return;
            ClearMonitorVars();

        }

        private void ClearMonitorVars()
        {
            // Detaches before clearing the rows and then reattaches, so the tree rebuilds from the
            // emptied table before ItemsChanged is raised.
            treeListMonitorGlobalVar.DataSource = null;
            _presenter.Data.Rows.Clear();
            treeListMonitorGlobalVar.DataSource = _presenter.Data;
            EventTrigger.TriggerEvent(ItemsChanged, null, EventArgs.Empty);
        }

        private void OnDeleteItem(object sender, EventArgs e)
        {
            TreeListNode node = treeListMonitorGlobalVar.FocusedNode;
            if (node == null)
                return;
            // After the node is deleted, the whole tree is collapsed and ItemsChanged is raised.
            treeListMonitorGlobalVar.DeleteNode(node);
            treeListMonitorGlobalVar.CollapseAll();
            EventTrigger.TriggerEvent(ItemsChanged, null, EventArgs.Empty);
        }

        public List<Guid> GetVisibleNodes()
        {
            List<Guid> list = new List<Guid>();
            // Reads the rows the tree list has currently laid out, in display order; any row whose
            // ID cast throws is skipped silently.
            DevExpress.XtraTreeList.ViewInfo.RowsInfo rowsInfo = treeListMonitorGlobalVar.ViewInfo.RowsInfo;
            foreach (DevExpress.XtraTreeList.ViewInfo.RowInfo item in rowsInfo.Rows)
            {
                try
                {
                    Guid id = (Guid)item.Node["ID"];
                    list.Add(id);
                }
                catch (Exception)
                {

                }
            }

            return list;
        }
        /// <summary>
        /// Gate and overwrite flags for the scroll delay: the first flag marks a pending wait, and
        /// the second records that another scroll came in during it.
        /// </summary>
        private bool _topIndexChanging;
        private bool _topIndexChangingOverwrite;
        /// <summary>
        /// Waits until scrolling settles: each change during the wait adds another 100 ms. With
        /// changes at 0, 50 and 150 ms, checks at 100 and 200 find the flag set, and at 300
        /// VisibleNodeChanged is posted once to the UI thread, which reopens the gate.
        /// </summary>
        private async void treeList_TopVisibleNodeIndexChanged(object sender, EventArgs e)
        {
            // 防止高速变化和写数据库导致卡UI线程问题
            if (_topIndexChanging)
            {
                _topIndexChangingOverwrite = true;
                return;
            }
            _topIndexChangingOverwrite = false;
            _topIndexChanging = true;
            await Task.Run(() =>
            {
                Thread.Sleep(100);
                while (_topIndexChangingOverwrite)
                {
                    _topIndexChangingOverwrite = false;
                    Thread.Sleep(100);
                }
                SyncContext.Post(delegate (Object state)
                {
                    EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
                    _topIndexChanging = false;
                }, null);
            });
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null)
                return;
            // Raises VisibleNodeChanged only when the focused ID differs from the last one
            // recorded, so refocusing the same node is ignored.
            if (e.Node != null && (Guid)e.Node["ID"] != _lastFocusNodeGuid)
            {
                EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
                _lastFocusNodeGuid = (Guid)e.Node["ID"];
            }
        }

        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Cells showing ON or True are drawn in red.
            if (e.CellText == "ON" || e.CellText == "True")
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void treeList_BeforeExpand(object sender, BeforeExpandEventArgs args)
        {
            // Marks the tree as busy expanding; the flag is cleared about 100 ms later.
            IsExpandingOrCollapsing = true;
            DelayResetExpandingOrCollapsingFlag();
        }

        private void treeList_AfterExpand(object sender, NodeEventArgs args)
        {
            // Expanding changes which rows are visible, so the presenter is told.
            EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
        }

        private void treeList_BeforeCollapse(object sender, BeforeCollapseEventArgs args)
        {
            // Marks the tree as busy collapsing, with the same 100 ms reset.
            IsExpandingOrCollapsing = true;
            DelayResetExpandingOrCollapsingFlag();
        }

        private void treeList_AfterCollapse(object sender, NodeEventArgs args)
        {
            // Collapsing changes which rows are visible, so the presenter is told.
            EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
        }

        private void treeList_SizeChanged(object sender, EventArgs args)
        {
            // A resize can change how many rows fit on screen, so the presenter is told.
            EventTrigger.TriggerEvent(VisibleNodeChanged, null, null);
        }
    }
}
