// Stand-in for DevExpress.XtraTreeList.TreeList (DevExpress WinForms): the tree list control. A UserControl that
// hosts a TreeView. Nodes hold one value per column (read from their record when the tree is bound to a
// DataSource through KeyFieldName/ParentFieldName); each node shows as a TreeView node whose text is the values of
// the visible columns. Focus, expand/collapse, check boxes, in-place editing and the styling events are raised
// at the matching TreeView moments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public class TreeList : UserControl, ISupportInitialize
    {
        private readonly TreeView tree;
        private object dataSource;
        private IBindingList boundList;
        private string keyFieldName = "ID";
        private string parentFieldName = "ParentID";
        private string imageIndexFieldName = "";
        private bool autoColumns;
        private int nextId;
        private int updateCount;
        private bool rendering;
        // The custom-draw events come as the tree is painted: after the change that caused the
        // drawing, once the tree has a window (posted to its message loop), never inside the change.
        private bool painting, paintPosted;
        private TreeListNode focusedNode;
        private TreeListColumn focusedColumn;
        private BaseEdit activeEditor;
        private TreeListNode editorNode;
        private TreeListColumn editorColumn;
        private bool closingEditor;
        private ImageList selectImageList;

        public TreeList()
        {
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = System.Windows.Forms.BorderStyle.None, FullRowSelect = true };
            tree.AfterSelect += Tree_AfterSelect;
            tree.BeforeExpand += Tree_BeforeExpand;
            tree.AfterExpand += Tree_AfterExpand;
            tree.BeforeCollapse += Tree_BeforeCollapse;
            tree.AfterCollapse += Tree_AfterCollapse;
            tree.BeforeCheck += Tree_BeforeCheck;
            tree.AfterCheck += Tree_AfterCheck;
            tree.NodeMouseClick += Tree_NodeMouseClick;
            tree.MouseDown += (s, e) => OnMouseDown(e);
            tree.MouseUp += (s, e) => OnMouseUp(e);
            tree.MouseMove += (s, e) => OnMouseMove(e);
            tree.MouseLeave += (s, e) => OnMouseLeave(e);
            tree.MouseClick += (s, e) => OnMouseClick(e);
            tree.MouseDoubleClick += (s, e) => { OnMouseDoubleClick(e); OnDoubleClick(e); };
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.KeyUp += (s, e) => OnKeyUp(e);
            tree.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(tree);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Bands = new TreeListBandCollection();
            RepositoryItems = new RepositoryItemCollection();
            Appearance = new TreeListAppearanceCollection();
            OptionsView = new TreeListOptionsView();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsCustomization = new TreeListOptionsCustomization();
            OptionsMenu = new TreeListOptionsMenu();
            OptionsFind = new TreeListOptionsFind();
            OptionsFilter = new TreeListOptionsFilter();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsPrint = new TreeListOptionsPrint();
            OptionsClipboard = new TreeListOptionsClipboard();
            LookAndFeel = new UserLookAndFeel();
            ViewInfo = new TreeListViewInfo(tree);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListBandCollection Bands { get; }
        public RepositoryItemCollection RepositoryItems { get; }
        public TreeListAppearanceCollection Appearance { get; }
        public TreeListOptionsView OptionsView { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public TreeListOptionsCustomization OptionsCustomization { get; }
        public TreeListOptionsMenu OptionsMenu { get; }
        public TreeListOptionsFind OptionsFind { get; }
        public TreeListOptionsFilter OptionsFilter { get; }
        public TreeListOptionsSelection OptionsSelection { get; }
        public TreeListOptionsPrint OptionsPrint { get; }
        public TreeListOptionsClipboard OptionsClipboard { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public TreeListViewInfo ViewInfo { get; }
        public ToolTipController ToolTipController { get; set; }
        public new BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ActiveFilterEnabled { get; set; } = true;
        public int MinWidth { get; set; }
        public int BandPanelRowHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; }

        public int RowHeight
        {
            get => tree.ItemHeight;
            set { if (value > 0) tree.ItemHeight = value; }
        }

        public int TreeLevelWidth
        {
            get => tree.Indent;
            set { if (value > 0) tree.Indent = value; }
        }

        public object SelectImageList
        {
            get => selectImageList;
            set { selectImageList = value as ImageList; tree.ImageList = selectImageList; }
        }

        // ---- events ----
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterFocusNode;
        public event BeforeExpandEventHandler BeforeExpand;
        public event NodeEventHandler AfterExpand;
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event NodeEventHandler AfterCollapse;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;
        public event CustomDrawNodeIndentEventHandler CustomDrawNodeIndent;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CellValueChangedEventHandler CellValueChanged;
        public event KeyEventHandler EditorKeyDown;
        public event EventHandler TopVisibleNodeIndexChanged;

        // ---- data binding ----
        public object DataSource
        {
            get => dataSource;
            set
            {
                CloseEditor();
                if (boundList != null) boundList.ListChanged -= BoundList_ListChanged;
                dataSource = value;
                boundList = value == null ? null : ListBindingHelper.GetList(value) as IBindingList;
                if (boundList != null) boundList.ListChanged += BoundList_ListChanged;
                if (autoColumns) { Columns.Clear(); autoColumns = false; }
                LoadData();
            }
        }

        public string KeyFieldName
        {
            get => keyFieldName;
            set { keyFieldName = value ?? ""; if (dataSource != null) Reload(); }
        }

        public string ParentFieldName
        {
            get => parentFieldName;
            set { parentFieldName = value ?? ""; if (dataSource != null) Reload(); }
        }

        public string ImageIndexFieldName
        {
            get => imageIndexFieldName;
            set { imageIndexFieldName = value ?? ""; if (dataSource != null) Reload(); }
        }

        private void Reload()
        {
            if (autoColumns) { Columns.Clear(); autoColumns = false; }
            LoadData();
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (updateCount > 0 || rendering) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < boundList.Count)
            {
                // One record changed: redraw its node only.
                if (nodeByRecord.TryGetValue(boundList[e.NewIndex], out TreeListNode node)) SyncViewNode(node);
                else LoadData();
            }
            else if (e.ListChangedType != ListChangedType.PropertyDescriptorChanged) LoadData();
        }

        /// <summary>Builds the nodes from the data source: records linked by KeyFieldName/ParentFieldName.</summary>
        private void LoadData()
        {
            if (dataSource == null)
            {
                if (Nodes.Count > 0) ClearNodesCore();
                Render();
                return;
            }
            IList list = ListBindingHelper.GetList(dataSource) as IList;
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(dataSource);
            if (Columns.Count == 0 && props != null)
            {
                foreach (PropertyDescriptor p in props)
                {
                    if (string.Equals(p.Name, keyFieldName, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(p.Name, parentFieldName, StringComparison.OrdinalIgnoreCase)) continue;
                    Columns.Add(new TreeListColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name, VisibleIndex = Columns.Count });
                }
                autoColumns = true;
            }
            var expanded = new HashSet<object>(GetNodeList().Where(n => n.Expanded).Select(KeyOf).Where(k => k != null));
            var checkedKeys = GetNodeList().Where(n => n.CheckState != CheckState.Unchecked).ToDictionary(n => KeyOf(n) ?? n, n => n.CheckState);
            var hidden = new HashSet<object>(GetNodeList().Where(n => !n.Visible).Select(KeyOf).Where(k => k != null));
            object focusedKey = focusedNode != null ? KeyOf(focusedNode) : null;
            ClearNodesCore();
            nodeByRecord.Clear();
            if (list != null)
            {
                var byKey = new Dictionary<object, TreeListNode>();
                var all = new List<TreeListNode>();
                for (int i = 0; i < list.Count; i++)
                {
                    object record = list[i];
                    if (record is DataRowView drv && drv.Row.RowState == DataRowState.Deleted) continue;
                    var node = new TreeListNode(i, Nodes) { Record = record };
                    if (record != null) nodeByRecord[record] = node;
                    object key = TreeListNode.ReadRecord(record, keyFieldName);
                    if (key != null && !(key is DBNull) && !byKey.ContainsKey(key)) byKey[key] = node;
                    if (!string.IsNullOrEmpty(imageIndexFieldName))
                    {
                        object img = TreeListNode.ReadRecord(record, imageIndexFieldName);
                        if (img != null && !(img is DBNull)) { try { node.ImageIndex = node.SelectImageIndex = Convert.ToInt32(img); } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { } }
                    }
                    all.Add(node);
                }
                foreach (TreeListNode node in all)
                {
                    object parent = TreeListNode.ReadRecord(node.Record, parentFieldName);
                    TreeListNodes owner = parent != null && !(parent is DBNull) && byKey.TryGetValue(parent, out TreeListNode p) && p != node
                        ? p.Nodes : Nodes;
                    AddSilently(owner, node);
                    object key = KeyOf(node);
                    if (key != null && expanded.Contains(key)) SetExpandedSilently(node, true);
                    if (key != null && checkedKeys.TryGetValue(key, out CheckState cs)) SetCheckSilently(node, cs);
                    if (key != null && hidden.Contains(key)) { silent = true; try { node.Visible = false; } finally { silent = false; } }
                }
                nextId = list.Count;
            }
            TreeListNode refocus = focusedKey != null ? FindNodeByKeyID(focusedKey) : null;
            TreeListNode oldFocus = focusedNode;
            focusedNode = refocus;
            Render();
            // The same record keeps the focus quietly; otherwise the focus moves (and is reported).
            if (refocus == null)
            {
                focusedNode = oldFocus;
                SetFocus(Nodes.FirstNode);
            }
        }

        private object KeyOf(TreeListNode node) =>
            node.Record != null ? TreeListNode.ReadRecord(node.Record, keyFieldName) : node.GetValue(keyFieldName);

        private bool silent;
        private readonly Dictionary<object, TreeListNode> nodeByRecord = new Dictionary<object, TreeListNode>();

        private void AddSilently(TreeListNodes owner, TreeListNode node)
        {
            silent = true;
            try { owner.Add(node); }
            finally { silent = false; }
        }

        private void SetExpandedSilently(TreeListNode node, bool value)
        {
            silent = true;
            try { node.Expanded = value; }
            finally { silent = false; }
        }

        private void SetCheckSilently(TreeListNode node, CheckState value)
        {
            silent = true;
            try { node.CheckState = value; }
            finally { silent = false; }
        }

        private void ClearNodesCore()
        {
            silent = true;
            try { Nodes.Clear(); }
            finally { silent = false; }
            focusedNode = null;
        }

        internal int NextNodeId() => nextId++;

        /// <summary>Adds a record with the values (in field order) to a bound DataTable source; null when not bound to one.</summary>
        internal TreeListNode AppendRecord(object[] values, TreeListNode parentNode)
        {
            if (silent || !(ListBindingHelper.GetList(dataSource) is DataView view) || view.Table == null) return null;
            DataTable table = view.Table;
            DataRow row = table.NewRow();
            for (int i = 0; values != null && i < values.Length && i < table.Columns.Count; i++)
                row[i] = values[i] ?? DBNull.Value;
            if (parentNode != null && table.Columns.Contains(parentFieldName))
                row[parentFieldName] = KeyOf(parentNode) ?? DBNull.Value;
            table.Rows.Add(row);
            if (boundList == null) LoadData();
            return GetNodeList().FirstOrDefault(n => (n.Record as DataRowView)?.Row == row);
        }

        /// <summary>Empties a bound DataTable or list source; false when the tree is not bound.</summary>
        internal bool ClearRecords()
        {
            if (silent || dataSource == null) return false;
            IList list = ListBindingHelper.GetList(dataSource) as IList;
            if (list is DataView view && view.Table != null) view.Table.Rows.Clear();
            else if (list != null && !list.IsReadOnly && !list.IsFixedSize) list.Clear();
            else return false;
            if (boundList == null) LoadData();
            return true;
        }

        public DataRow GetDataRow(int nodeId)
        {
            TreeListNode node = FindNodeByID(nodeId);
            return node?.Record is DataRowView drv ? drv.Row : node?.Record as DataRow;
        }


        // ---- nodes ----
        public void ClearNodes()
        {
            ClearNodesCore();
            Render();
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            if (node.Record is DataRowView drv)
            {
                drv.Row.Delete();
                return;
            }
            if (node.Record != null && ListBindingHelper.GetList(dataSource) is IList list && !list.IsReadOnly && !list.IsFixedSize)
            {
                list.Remove(node.Record);
                if (boundList == null) LoadData();
                return;
            }
            if (focusedNode == node) focusedNode = null;
            node.Owner?.Remove(node);
        }

        /// <summary>Every node, depth first.</summary>
        public List<TreeListNode> GetNodeList()
        {
            var result = new List<TreeListNode>();
            void Walk(TreeListNodes nodes)
            {
                foreach (TreeListNode n in nodes)
                {
                    result.Add(n);
                    Walk(n.Nodes);
                }
            }
            Walk(Nodes);
            return result;
        }

        public List<TreeListNode> GetAllCheckedNodes() => GetNodeList().Where(n => n.Checked).ToList();

        public TreeListNode FindNodeByID(int nodeId) => GetNodeList().FirstOrDefault(n => n.Id == nodeId);

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            if (keyID == null) return null;
            return GetNodeList().FirstOrDefault(n => Equals(KeyOf(n), keyID));
        }

        public TreeListNode FindNodeByFieldValue(string fieldName, object value) =>
            GetNodeList().FirstOrDefault(n => Equals(n.GetValue(fieldName), value)
                || (value != null && Convert.ToString(n.GetValue(fieldName)) == Convert.ToString(value) && value is string));

        public TreeListMultiSelection Selection => new TreeListMultiSelection(focusedNode);

        // ---- focus ----
        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set => SetFocus(value);
        }

        public void SetFocusedNode(TreeListNode node) => SetFocus(node);

        private void SetFocus(TreeListNode node)
        {
            if (node == focusedNode) return;
            CloseEditor();
            TreeListNode old = focusedNode;
            focusedNode = node;
            if (tree.SelectedNode != node?.ViewNode)
            {
                rendering = true;
                try { tree.SelectedNode = node?.ViewNode; }
                finally { rendering = false; }
            }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(node, old));
            AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
        }

        public TreeListColumn FocusedColumn
        {
            get => focusedColumn != null && Columns.Contains(focusedColumn) ? focusedColumn : VisibleColumns.FirstOrDefault();
            set => focusedColumn = value;
        }

        internal IEnumerable<TreeListColumn> VisibleColumns =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c));

        public string GetFocusedDisplayText() => focusedNode?.GetDisplayText(FocusedColumn) ?? "";

        public object FocusedValue => focusedNode?.GetValue(FocusedColumn);

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (rendering) return;
            SetFocus(e.Node?.Tag as TreeListNode);
        }

        // ---- visible order ----
        private List<TreeListNode> VisibleNodeList()
        {
            var result = new List<TreeListNode>();
            void Walk(TreeListNodes nodes)
            {
                foreach (TreeListNode n in nodes)
                {
                    if (!n.Visible) continue;
                    result.Add(n);
                    if (n.Expanded) Walk(n.Nodes);
                }
            }
            Walk(Nodes);
            return result;
        }

        public int VisibleNodesCount => VisibleNodeList().Count;

        public TreeListNode GetNodeByVisibleIndex(int visibleIndex)
        {
            List<TreeListNode> list = VisibleNodeList();
            return visibleIndex >= 0 && visibleIndex < list.Count ? list[visibleIndex] : null;
        }

        public int GetVisibleIndexByNode(TreeListNode node) => VisibleNodeList().IndexOf(node);

        internal TreeListNode NextVisible(TreeListNode node)
        {
            List<TreeListNode> list = VisibleNodeList();
            int i = list.IndexOf(node);
            return i >= 0 && i + 1 < list.Count ? list[i + 1] : null;
        }

        public int TopVisibleNodeIndex
        {
            get => tree.TopNode?.Tag is TreeListNode n ? GetVisibleIndexByNode(n) : 0;
            set
            {
                TreeListNode n = GetNodeByVisibleIndex(value);
                if (n?.ViewNode != null)
                {
                    try { tree.TopNode = n.ViewNode; }
                    catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException) { }
                    TopVisibleNodeIndexChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        // ---- expand ----
        public void ExpandAll()
        {
            BeginUpdate();
            foreach (TreeListNode n in GetNodeList()) n.Expanded = true;
            EndUpdate();
        }

        public void CollapseAll()
        {
            BeginUpdate();
            foreach (TreeListNode n in GetNodeList()) n.Expanded = false;
            EndUpdate();
        }

        public void ExpandToLevel(int level)
        {
            BeginUpdate();
            foreach (TreeListNode n in GetNodeList()) n.Expanded = n.Level < level;
            EndUpdate();
        }

        internal void OnNodeExpandedSet(TreeListNode node)
        {
            if (silent || rendering || node.ViewNode == null || updateCount > 0) return;
            rendering = true;
            try
            {
                if (node.Expanded) node.ViewNode.Expand(); else node.ViewNode.Collapse();
            }
            finally { rendering = false; }
        }

        private void Tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (rendering || !(e.Node.Tag is TreeListNode node)) return;
            var a = new BeforeExpandEventArgs(node);
            BeforeExpand?.Invoke(this, a);
            e.Cancel = !a.CanExpand;
        }

        private void Tree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (!(e.Node.Tag is TreeListNode node)) return;
            SetExpandedSilently(node, true);
            if (!rendering) AfterExpand?.Invoke(this, new NodeEventArgs(node));
        }

        private void Tree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (rendering || !(e.Node.Tag is TreeListNode node)) return;
            var a = new BeforeCollapseEventArgs(node);
            BeforeCollapse?.Invoke(this, a);
            e.Cancel = !a.CanCollapse;
        }

        private void Tree_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (!(e.Node.Tag is TreeListNode node)) return;
            SetExpandedSilently(node, false);
            if (!rendering) AfterCollapse?.Invoke(this, new NodeEventArgs(node));
        }

        // ---- checks ----
        private TreeListNode pendingCheck;

        private void Tree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (rendering || !(e.Node.Tag is TreeListNode node)) return;
            CheckState prev = node.CheckState;
            CheckState next = prev == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            var a = new CheckNodeEventArgs(node, prev, next);
            BeforeCheckNode?.Invoke(this, a);
            if (!a.CanCheck) { e.Cancel = true; return; }
            SetCheckSilently(node, a.State);
            if ((a.State == CheckState.Checked) == !e.Node.Checked)
            {
                // The TreeView's own toggle gives the wanted state; AfterCheck reports it.
                pendingCheck = node;
                return;
            }
            e.Cancel = true;
            SyncViewNode(node);
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        private void Tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (rendering || pendingCheck == null || e.Node.Tag != pendingCheck) return;
            TreeListNode node = pendingCheck;
            pendingCheck = null;
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        internal void OnNodeChanged(TreeListNode node, bool structure)
        {
            if (silent) return;
            if (structure) OnNodesChanged();
            else if (updateCount == 0) SyncViewNode(node);
        }

        internal void OnNodesChanged()
        {
            if (!silent && updateCount == 0) Render();
        }

        internal void OnColumnsChanged()
        {
            if (!silent && updateCount == 0) RefreshNodeTexts();
        }

        // ---- rendering ----
        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) Render();
        }

        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        public void RefreshDataSource() => LoadData();

        /// <summary>The text a node shows: the display texts of the visible columns.</summary>
        internal string GetNodeText(TreeListNode node)
        {
            var parts = new List<string>();
            foreach (TreeListColumn c in VisibleColumns)
            {
                string text = node.GetDisplayText(c);
                if (CustomDrawNodeCell != null && painting)
                {
                    var a = new CustomDrawNodeCellEventArgs(node, c, node.GetValue(c), text, new AppearanceObject());
                    CustomDrawNodeCell(this, a);
                    text = a.CellText;
                }
                parts.Add(text);
            }
            if (parts.Count == 0 && Columns.Count == 0) parts.Add(Convert.ToString(node.GetValue(0)));
            return string.Join("    ", parts);
        }

        private void StyleViewNode(TreeListNode node, TreeNode view)
        {
            var app = new AppearanceObject();
            TreeListColumn col = VisibleColumns.FirstOrDefault();
            NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, col, app));
            if (painting) CustomDrawNodeIndent?.Invoke(this, new CustomDrawNodeIndentEventArgs(node, new AppearanceObject()));
            if (CustomDrawNodeCheckBox != null && OptionsView.ShowCheckBoxes && painting)
                CustomDrawNodeCheckBox(this, new CustomDrawNodeCheckBoxEventArgs(node,
                    new CheckObjectInfoArgs(node.CheckState, DevExpress.Utils.Drawing.ObjectState.Normal)));
            if (CustomDrawNodeCell != null && col != null && painting)
            {
                var a = new CustomDrawNodeCellEventArgs(node, col, node.GetValue(col), node.GetDisplayText(col), app);
                CustomDrawNodeCell(this, a);
            }
            view.BackColor = app.Options.UseBackColor ? app.BackColor : Color.Empty;
            view.ForeColor = app.Options.UseForeColor ? app.ForeColor : Color.Empty;
            if (app.Options.UseFont && app.Font != null) view.NodeFont = app.Font;
        }

        private void SyncViewNode(TreeListNode node)
        {
            TreeNode v = node?.ViewNode;
            if (v == null) return;
            rendering = true;
            try
            {
                v.Text = GetNodeText(node);
                v.Checked = node.CheckState == CheckState.Checked;
                StyleViewNode(node, v);
            }
            finally { rendering = false; }
            RequestPaint();
        }

        private void RefreshNodeTexts()
        {
            foreach (TreeListNode n in GetNodeList()) SyncViewNode(n);
        }

        /// <summary>Asks for the painting pass that raises the custom-draw events.</summary>
        private void RequestPaint()
        {
            if (painting || paintPosted || !IsHandleCreated) return;
            if (CustomDrawNodeCell == null && CustomDrawNodeIndent == null && CustomDrawNodeCheckBox == null) return;
            paintPosted = true;
            BeginInvoke(new Action(() =>
            {
                paintPosted = false;
                if (IsDisposed || updateCount > 0) return;
                painting = true;
                try { RefreshNodeTexts(); }
                finally { painting = false; }
            }));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RequestPaint();
        }

        /// <summary>Rebuilds the TreeView from the nodes.</summary>
        private void Render()
        {
            if (updateCount > 0) return;
            rendering = true;
            tree.BeginUpdate();
            try
            {
                ApplyViewOptions();
                tree.Nodes.Clear();
                void Build(TreeNodeCollection target, TreeListNodes source)
                {
                    foreach (TreeListNode n in source)
                    {
                        if (!n.Visible) { n.ViewNode = null; continue; }
                        var v = new TreeNode(GetNodeText(n)) { Tag = n, Checked = n.CheckState == CheckState.Checked };
                        if (n.ImageIndex >= 0) { v.ImageIndex = n.ImageIndex; v.SelectedImageIndex = n.SelectImageIndex >= 0 ? n.SelectImageIndex : n.ImageIndex; }
                        StyleViewNode(n, v);
                        n.ViewNode = v;
                        target.Add(v);
                        Build(v.Nodes, n.Nodes);
                    }
                }
                Build(tree.Nodes, Nodes);
                foreach (TreeListNode n in GetNodeList())
                    if (n.Expanded && n.ViewNode != null) n.ViewNode.Expand();
                if (focusedNode != null && (focusedNode.ViewNode == null || focusedNode.TreeList != this)) focusedNode = null;
                tree.SelectedNode = focusedNode?.ViewNode;
            }
            finally
            {
                tree.EndUpdate();
                rendering = false;
            }
            if (focusedNode == null && Nodes.Count > 0 && dataSource == null) SetFocus(Nodes.FirstNode);
            RequestPaint();
        }

        /// <summary>Puts the view options onto the TreeView.</summary>
        private void ApplyViewOptions()
        {
            if (tree.CheckBoxes != OptionsView.ShowCheckBoxes) tree.CheckBoxes = OptionsView.ShowCheckBoxes;
            tree.ShowRootLines = OptionsView.ShowRoot;
            tree.ShowLines = OptionsView.ShowTreeLines != DefaultBoolean.False;
            tree.ShowPlusMinus = OptionsView.ShowButtons;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible && tree.CheckBoxes != OptionsView.ShowCheckBoxes) Render();
            else if (Visible) ApplyViewOptions();
            base.OnVisibleChanged(e);
        }

        public override void Refresh()
        {
            RefreshNodeTexts();
            base.Refresh();
        }

        // ---- hit test ----
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeViewHitTestInfo hit = tree.HitTest(pt);
            TreeListNode node = hit.Node?.Tag as TreeListNode;
            HitInfoType type;
            switch (hit.Location)
            {
                case TreeViewHitTestLocations.Label:
                case TreeViewHitTestLocations.Image:
                case TreeViewHitTestLocations.RightOfLabel:
                    type = HitInfoType.Cell; break;
                case TreeViewHitTestLocations.PlusMinus: type = HitInfoType.Button; break;
                case TreeViewHitTestLocations.StateImage: type = HitInfoType.Check; break;
                case TreeViewHitTestLocations.Indent: type = HitInfoType.Row; break;
                default: type = node != null ? HitInfoType.Row : HitInfoType.Empty; break;
            }
            return new TreeListHitInfo(pt, node, node != null ? FocusedColumn : null, type);
        }

        // ---- editing ----
        /// <summary>The in-place editor that is open, or null.</summary>
        public BaseEdit ActiveEditor => activeEditor;

        public bool IsEditing => activeEditor != null;

        private void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !(e.Node.Tag is TreeListNode node)) return;
            TreeViewHitTestInfo hit = tree.HitTest(e.Location);
            if (hit.Location != TreeViewHitTestLocations.Label) return;
            if (node == focusedNode && OptionsBehavior.Editable) ShowEditor();
        }

        public void ShowEditor()
        {
            TreeListNode node = focusedNode;
            TreeListColumn col = FocusedColumn;
            if (node?.ViewNode == null || col == null || activeEditor != null) return;
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || col.ReadOnly) return;
            var showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel) return;
            RepositoryItem item = col.ColumnEdit ?? new RepositoryItemTextEdit();
            BaseEdit editor = item.CreateEditor();
            object value = node.GetValue(col);
            editor.EditValue = value is DBNull ? null : value;
            Rectangle b = node.ViewNode.Bounds;
            editor.Bounds = new Rectangle(b.Left, b.Top, Math.Max(60, tree.ClientSize.Width - b.Left), Math.Max(b.Height, editor.Height));
            editor.KeyDown += Editor_KeyDown;
            editor.Leave += Editor_Leave;
            activeEditor = editor;
            editorNode = node;
            editorColumn = col;
            tree.Controls.Add(editor);
            editor.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            EditorKeyDown?.Invoke(this, e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Enter) { CloseEditor(); tree.Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { HideEditor(); tree.Focus(); e.Handled = true; }
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (!closingEditor) CloseEditor();
        }

        private bool PostEditor()
        {
            if (activeEditor == null) return true;
            var a = new BaseContainerValidateEditorEventArgs(activeEditor.EditValue);
            ValidatingEditor?.Invoke(this, a);
            if (!a.Valid)
            {
                var inv = new InvalidValueExceptionEventArgs(string.IsNullOrEmpty(a.ErrorText) ? "Invalid value" : a.ErrorText, a.Value);
                InvalidValueException?.Invoke(this, inv);
                if (inv.ExceptionMode == ExceptionMode.DisplayError)
                    MessageBox.Show(FindForm(), inv.ErrorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            object old = editorNode.GetValue(editorColumn);
            if (!Equals(old is DBNull ? null : old, a.Value))
            {
                editorNode.SetValue(editorColumn, a.Value);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(editorNode, editorColumn, a.Value));
            }
            return true;
        }

        public void CloseEditor()
        {
            if (activeEditor == null) return;
            if (PostEditor()) HideEditor();
        }

        public void HideEditor()
        {
            BaseEdit editor = activeEditor;
            if (editor == null) return;
            closingEditor = true;
            try
            {
                activeEditor = null;
                editorNode = null;
                editorColumn = null;
                editor.KeyDown -= Editor_KeyDown;
                editor.Leave -= Editor_Leave;
                tree.Controls.Remove(editor);
                editor.Dispose();
            }
            finally { closingEditor = false; }
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundList != null) boundList.ListChanged -= BoundList_ListChanged;
            base.Dispose(disposing);
        }
    }

    /// <summary>The selected nodes of a tree list (the focused node).</summary>
    public class TreeListMultiSelection : ReadOnlyCollection<TreeListNode>
    {
        public TreeListMultiSelection(TreeListNode focused)
            : base(focused == null ? new List<TreeListNode>() : new List<TreeListNode> { focused }) { }
    }
}
