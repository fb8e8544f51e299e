// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress WinForms): the table view of a GridControl.
// It drives the grid's DataGridView: builds its columns from the GridColumns (or from the data source's fields
// when there are none), binds the data source, maps row handles to DataGridView rows (handle = row index),
// reads/writes cell values through the bound items, opens the repository editors in place, and raises the
// view's events (focus, click, style/custom draw, editing, validation, popup menu) at the matching moments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private DataGridView dgv;
        private int initCount;
        private bool building;
        private bool checkReverting;
        private int lastFocusedRow = GridControl.InvalidRowHandle;
        private GridColumn lastFocusedColumn;
        private int topRowIndex;
        private int rowHeight = -1;
        private int columnPanelRowHeight = -1;
        private int indicatorWidth = -1;
        private BaseEdit activeEditor;
        private object editorRecord;
        private int editorRow => HandleOf(editorRecord);
        private GridColumn editorColumn;
        private bool closingEditor;
        private bool postingCell;
        private readonly Dictionary<FontStyle, Font> styleFonts = new Dictionary<FontStyle, Font>();

        public GridView()
        {
            OptionsView = new GridOptionsView { Changed = ApplyOptions };
            OptionsBehavior = new GridOptionsBehavior();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsFilter = new GridOptionsFilter();
            OptionsClipboard = new GridOptionsClipboard();
            OptionsFind = new GridOptionsFind();
            OptionsDetail = new GridOptionsDetail();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsEditForm = new GridOptionsEditForm();
            Appearance = new GridViewAppearances();
            AppearancePrint = new GridViewAppearances();
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        protected override ColumnViewOptionsSelection CreateOptionsSelection() => new GridOptionsSelection();

        public new GridOptionsSelection OptionsSelection => (GridOptionsSelection)base.OptionsSelection;
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridOptionsMenu OptionsMenu { get; }
        public GridOptionsFilter OptionsFilter { get; }
        public GridOptionsClipboard OptionsClipboard { get; }
        public GridOptionsFind OptionsFind { get; }
        public GridOptionsDetail OptionsDetail { get; }
        public GridOptionsNavigation OptionsNavigation { get; }
        public GridOptionsEditForm OptionsEditForm { get; }
        public GridViewAppearances Appearance { get; }
        public GridViewAppearances AppearancePrint { get; }

        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public int DetailHeight { get; set; } = 350;
        public int FixedLineWidth { get; set; } = 2;
        public int GroupRowHeight { get; set; }
        public bool ActiveFilterEnabled { get; set; } = true;
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
        public ScrollStyleFlags ScrollStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        private ScrollVisibility horzScroll = ScrollVisibility.Auto, vertScroll = ScrollVisibility.Auto;
        public ScrollVisibility HorzScrollVisibility { get => horzScroll; set { horzScroll = value; ApplyOptions(); } }
        public ScrollVisibility VertScrollVisibility { get => vertScroll; set { vertScroll = value; ApplyOptions(); } }

        public int RowHeight
        {
            get => rowHeight > 0 ? rowHeight : dgv?.RowTemplate.Height ?? 22;
            set { rowHeight = value; ApplyOptions(); }
        }

        public int ColumnPanelRowHeight
        {
            get => columnPanelRowHeight > 0 ? columnPanelRowHeight : dgv?.ColumnHeadersHeight ?? 22;
            set { columnPanelRowHeight = value; ApplyOptions(); }
        }

        public int IndicatorWidth
        {
            get => indicatorWidth > 0 ? indicatorWidth : dgv?.RowHeadersWidth ?? 24;
            set { indicatorWidth = value; ApplyOptions(); }
        }

        // ---- events ----
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler TopRowChanged;
        public event EventHandler DataSourceChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;

        // ---- attach to the grid ----
        internal protected override void Attach(GridControl grid)
        {
            base.Attach(grid);
            dgv = grid.Grid;
            dgv.CellFormatting += Dgv_CellFormatting;
            dgv.CellBeginEdit += Dgv_CellBeginEdit;
            dgv.GotFocus += Dgv_GotFocus;
            dgv.EditingControlShowing += Dgv_EditingControlShowing;
            dgv.CellEndEdit += Dgv_CellEndEdit;
            dgv.CellValidating += Dgv_CellValidating;
            dgv.CellValueChanged += Dgv_CellValueChanged;
            dgv.CurrentCellDirtyStateChanged += Dgv_CurrentCellDirtyStateChanged;
            dgv.CellContentClick += Dgv_CellContentClick;
            dgv.CurrentCellChanged += Dgv_CurrentCellChanged;
            dgv.CellMouseClick += Dgv_CellMouseClick;
            dgv.CellMouseDoubleClick += Dgv_CellMouseDoubleClick;
            dgv.MouseClick += Dgv_MouseClick;
            dgv.MouseDoubleClick += Dgv_MouseDoubleClick;
            dgv.MouseDown += Dgv_MouseDown;
            dgv.MouseUp += Dgv_MouseUp;
            dgv.MouseMove += Dgv_MouseMove;
            dgv.KeyDown += Dgv_KeyDown;
            dgv.KeyUp += Dgv_KeyUp;
            dgv.KeyPress += Dgv_KeyPress;
            dgv.Scroll += Dgv_Scroll;
            dgv.ColumnWidthChanged += Dgv_ColumnWidthChanged;
            dgv.DataError += Dgv_DataError;
            dgv.DataBindingComplete += Dgv_DataBindingComplete;
            dgv.HandleCreated += Dgv_HandleCreated;
            dgv.RowsAdded += Dgv_RowsChanged;
            dgv.RowsRemoved += Dgv_RowsChanged;
            dgv.Sorted += Dgv_RowsChanged;
            Rebuild();
        }

        internal protected override void Detach()
        {
            if (dgv == null) return;
            HideEditor();
            dgv.CellFormatting -= Dgv_CellFormatting;
            dgv.CellBeginEdit -= Dgv_CellBeginEdit;
            dgv.GotFocus -= Dgv_GotFocus;
            dgv.EditingControlShowing -= Dgv_EditingControlShowing;
            dgv.CellEndEdit -= Dgv_CellEndEdit;
            dgv.CellValidating -= Dgv_CellValidating;
            dgv.CellValueChanged -= Dgv_CellValueChanged;
            dgv.CurrentCellDirtyStateChanged -= Dgv_CurrentCellDirtyStateChanged;
            dgv.CellContentClick -= Dgv_CellContentClick;
            dgv.CurrentCellChanged -= Dgv_CurrentCellChanged;
            dgv.CellMouseClick -= Dgv_CellMouseClick;
            dgv.CellMouseDoubleClick -= Dgv_CellMouseDoubleClick;
            dgv.MouseClick -= Dgv_MouseClick;
            dgv.MouseDoubleClick -= Dgv_MouseDoubleClick;
            dgv.MouseDown -= Dgv_MouseDown;
            dgv.MouseUp -= Dgv_MouseUp;
            dgv.MouseMove -= Dgv_MouseMove;
            dgv.KeyDown -= Dgv_KeyDown;
            dgv.KeyUp -= Dgv_KeyUp;
            dgv.KeyPress -= Dgv_KeyPress;
            dgv.Scroll -= Dgv_Scroll;
            dgv.ColumnWidthChanged -= Dgv_ColumnWidthChanged;
            dgv.DataError -= Dgv_DataError;
            dgv.DataBindingComplete -= Dgv_DataBindingComplete;
            dgv.HandleCreated -= Dgv_HandleCreated;
            dgv.RowsAdded -= Dgv_RowsChanged;
            dgv.RowsRemoved -= Dgv_RowsChanged;
            dgv.Sorted -= Dgv_RowsChanged;
            InvalidateRowMap();
            dgv.DataSource = null;
            dgv.Columns.Clear();
            dgv = null;
        }

        private bool IsMain => dgv != null && GridControl != null && GridControl.MainView == this;

        internal protected override void OnDataSourceChanged()
        {
            if (!IsMain) return;
            Rebuild();
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        public override void BeginInit() => initCount++;

        public override void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) Rebuild();
        }

        internal protected override void OnColumnsChanged() => RebuildColumnsIfReady();
        internal protected override void OnColumnChanged(GridColumn column) => RebuildColumnsIfReady();
        // A sort changes no column: the rows are sorted again, the columns kept (cleared, they left Mono's grid scrolled
        // sideways to a first shown column no longer there, which it failed to paint).
        internal protected override void OnColumnSortChanged(GridColumn column)
        {
            if (Ready) ApplySort();
        }

        internal protected override void OnColumnWidthSet(GridColumn column)
        {
            DataGridViewColumn c = DgvColumn(column);
            if (c != null && !building) c.Width = Math.Max(column.Width, c.MinimumWidth);
        }

        /// <summary>Whether the grid's columns and rows may be built now (not while building, initializing or locked).</summary>
        private bool Ready => !building && initCount == 0 && !IsUpdateLocked && IsMain;

        private void RebuildColumnsIfReady()
        {
            if (Ready) Rebuild(false);
        }

        /// <summary>Builds the DataGridView columns from the GridColumns and binds the data source; a view with no
        /// columns takes the data source's fields, except when its columns were just cleared (the fields of the data
        /// source that is about to be replaced).</summary>
        private void Rebuild(bool populate = true)
        {
            if (!IsMain || building) return;
            building = true;
            InvalidateRowMap();
            try
            {
                int focused = lastFocusedRow;
                HideEditor();
                object ds = GridControl.DataSource;
                string member = GridControl.DataMember;
                PropertyDescriptorCollection fields = null;
                if (ds != null)
                {
                    try { fields = ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(ds, member ?? "")); }
                    catch (ArgumentException) { fields = null; }
                }
                if (populate && Columns.Count == 0 && fields != null) PopulateColumns(fields);

                if (!ReferenceEquals(dgv.DataSource, ds) || dgv.DataMember != member)
                {
                    dgv.DataSource = null;
                    dgv.Columns.Clear();
                    BuildColumns(fields);
                    dgv.DataMember = member ?? "";
                    dgv.DataSource = ds;
                }
                else
                {
                    dgv.Columns.Clear();
                    BuildColumns(fields);
                }
                ApplySort();
                ApplyOptions();
                if (IsValidRowHandle(focused)) FocusRow(focused);
            }
            finally { building = false; }
            CheckFocusChange();
        }

        private void PopulateColumns(PropertyDescriptorCollection fields)
        {
            int i = 0;
            foreach (PropertyDescriptor p in fields)
            {
                if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string)) continue;
                var c = new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name };
                Columns.Add(c);
                c.VisibleIndex = i++;
            }
        }

        /// <summary>The grouped columns, outermost first: the stand-in draws no group rows, so they lead the row.</summary>
        private GridColumn[] GroupedColumns => Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToArray();

        private void BuildColumns(PropertyDescriptorCollection fields)
        {
            foreach (GridColumn col in GroupedColumns.Concat(VisibleColumns.Where(c => c.GroupIndex < 0)))
            {
                PropertyDescriptor field = fields?.Find(col.FieldName, true);
                Type type = field?.PropertyType;
                bool check = type == typeof(bool) || type == typeof(bool?)
                    || (col.ColumnEdit is RepositoryItemCheckEdit && (type == null || type == typeof(bool)));
                DataGridViewColumn c = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                c.Name = string.IsNullOrEmpty(col.FieldName) ? col.Name : col.FieldName;
                c.DataPropertyName = field != null ? field.Name : col.FieldName;
                c.HeaderText = GetHeaderText(col);
                c.ToolTipText = col.ToolTip ?? "";
                c.MinimumWidth = Math.Max(2, col.MinWidth);
                c.Width = Math.Max(col.Width, c.MinimumWidth);
                c.Frozen = col.Fixed == FixedStyle.Left;
                c.Resizable = col.OptionsColumn.FixedWidth || !col.OptionsColumn.AllowSize ? DataGridViewTriState.False : DataGridViewTriState.True;
                c.SortMode = OptionsCustomization.AllowSort && col.OptionsColumn.AllowSort != DefaultBoolean.False && !check
                    ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                c.Tag = col;
                if (col.AppearanceCell.Options.UseBackColor) c.DefaultCellStyle.BackColor = col.AppearanceCell.BackColor;
                if (col.AppearanceCell.Options.UseForeColor) c.DefaultCellStyle.ForeColor = col.AppearanceCell.ForeColor;
                HorzAlignment ha = col.AppearanceCell.TextOptions.HAlignment;
                if (ha == HorzAlignment.Center) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                else if (ha == HorzAlignment.Far) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (ha == HorzAlignment.Near) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgv.Columns.Add(c);
            }
        }

        /// <summary>The header text of a column.</summary>
        internal protected virtual string GetHeaderText(GridColumn column) => column.Caption;

        private void ApplySort()
        {
            GridColumn sortCol = GroupedColumns.FirstOrDefault()
                ?? Columns.FirstOrDefault(c => c.SortOrder != DevExpress.Data.ColumnSortOrder.None);
            DataGridViewColumn dc = DgvColumn(sortCol);
            if (dc == null || dc.IsDataBound == false || dgv.DataSource == null) return;
            if (!(ListBindingHelper.GetList(dgv.DataSource, dgv.DataMember) is IBindingList bl) || !bl.SupportsSorting) return;
            try
            {
                dgv.Sort(dc, sortCol.SortOrder == DevExpress.Data.ColumnSortOrder.Descending
                    ? ListSortDirection.Descending : ListSortDirection.Ascending);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException) { }
        }

        /// <summary>Puts the stored options onto the DataGridView.</summary>
        private void ApplyOptions()
        {
            if (!IsMain) return;
            dgv.RowHeadersVisible = OptionsView.ShowIndicator;
            if (indicatorWidth > 0) dgv.RowHeadersWidth = Math.Max(4, indicatorWidth);
            dgv.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            if (columnPanelRowHeight > 0)
            {
                dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                dgv.ColumnHeadersHeight = Math.Max(4, columnPanelRowHeight);
            }
            if (rowHeight > 0)
            {
                dgv.RowTemplate.Height = rowHeight;
                foreach (DataGridViewRow r in dgv.Rows) r.Height = rowHeight;
            }
            dgv.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            dgv.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            dgv.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            SyncMultiSelect();
            dgv.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            bool h = horzScroll != ScrollVisibility.Never, v = vertScroll != ScrollVisibility.Never;
            dgv.ScrollBars = h && v ? ScrollBars.Both : h ? ScrollBars.Horizontal : v ? ScrollBars.Vertical : ScrollBars.None;
            ApplyAppearance(Appearance.Row, dgv.DefaultCellStyle, false);
            ApplyAppearance(Appearance.SelectedRow, dgv.DefaultCellStyle, true);
            ApplyAppearance(Appearance.FocusedRow, dgv.DefaultCellStyle, true);
            HorzAlignment ha = Appearance.HeaderPanel.TextOptions.HAlignment;
            if (ha == HorzAlignment.Center) dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (ha == HorzAlignment.Far) dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (Appearance.HeaderPanel.Options.UseFont && Appearance.HeaderPanel.Font != null)
                dgv.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
        }

        /// <summary>Editable/ReadOnly are read when an edit starts; MultiSelect is put on the grid here.</summary>
        private void SyncMultiSelect()
        {
            if (dgv != null && dgv.MultiSelect != OptionsSelection.MultiSelect) dgv.MultiSelect = OptionsSelection.MultiSelect;
        }

        private static void ApplyAppearance(AppearanceObject a, DataGridViewCellStyle style, bool selection)
        {
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty)
            {
                if (selection) style.SelectionBackColor = a.BackColor; else style.BackColor = a.BackColor;
            }
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty)
            {
                if (selection) style.SelectionForeColor = a.ForeColor; else style.ForeColor = a.ForeColor;
            }
            if (!selection && a.Options.UseFont && a.Font != null) style.Font = a.Font;
        }

        private void Dgv_HandleCreated(object sender, EventArgs e) => ApplyOptions();

        private void Dgv_RowsChanged(object sender, EventArgs e) => InvalidateRowMap();

        private void Dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            InvalidateRowMap();
            if (rowHeight > 0) foreach (DataGridViewRow r in dgv.Rows) r.Height = rowHeight;
            CheckFocusChange();
        }

        public override void RefreshData()
        {
            if (!IsMain || IsUpdateLocked) return;
            if (dgv.DataSource != null && !(ListBindingHelper.GetList(dgv.DataSource, dgv.DataMember) is IBindingList))
            {
                // Plain lists send no change notices: re-read them.
                if (dgv.BindingContext?[dgv.DataSource, dgv.DataMember] is CurrencyManager cm) cm.Refresh();
            }
            dgv.Invalidate();
            CheckFocusChange();
        }


        // ---- rows ----
        private DataGridViewRow DgvRow(int rowHandle) =>
            dgv != null && rowHandle >= 0 && rowHandle < dgv.Rows.Count && !dgv.Rows[rowHandle].IsNewRow ? dgv.Rows[rowHandle] : null;

        private DataGridViewColumn DgvColumn(GridColumn column)
        {
            if (dgv == null || column == null) return null;
            foreach (DataGridViewColumn c in dgv.Columns)
                if (c.Tag == column) return c;
            return null;
        }

        private GridColumn ColumnOf(int dgvColumnIndex) =>
            dgv != null && dgvColumnIndex >= 0 && dgvColumnIndex < dgv.Columns.Count ? dgv.Columns[dgvColumnIndex].Tag as GridColumn : null;

        public int RowCount => dgv == null ? 0 : dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0);
        public int GroupCount => Columns.Count(c => c.GroupIndex >= 0);

        public bool IsValidRowHandle(int rowHandle) => DgvRow(rowHandle) != null;

        /// <summary>The bound item of a row (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle) => DgvRow(rowHandle)?.DataBoundItem;

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public DataRow GetDataRow(int rowHandle)
        {
            object item = GetRow(rowHandle);
            return item is DataRowView drv ? drv.Row : item as DataRow;
        }

        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        /// <summary>The record a row shows (its DataRow for tables), which stays the same when the rows move; and the row
        /// that shows it.</summary>
        private object RecordOf(int rowHandle) => (object)GetDataRow(rowHandle) ?? GetRow(rowHandle);
        private int HandleOf(object record) => record == null ? GridControl.InvalidRowHandle
            : Enumerable.Range(0, RowCount).Where(h => RecordOf(h) == record).DefaultIfEmpty(GridControl.InvalidRowHandle).First();

        /// <summary>The index in the data source of the row shown at the handle.</summary>
        private int GetDataSourceRowIndex(int rowHandle)
        {
            EnsureRowMap();
            return rowHandle >= 0 && rowHandle < listIndexByHandle.Length ? listIndexByHandle[rowHandle] : -1;
        }

        /// <summary>The row handle of a data source index.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            EnsureRowMap();
            return handleByListIndex.TryGetValue(dataSourceIndex, out int h) ? h : GridControl.InvalidRowHandle;
        }

        // Row handle <-> data source index, built on demand and dropped when rows move.
        private int[] listIndexByHandle;
        private Dictionary<int, int> handleByListIndex;

        private void InvalidateRowMap()
        {
            listIndexByHandle = null;
            handleByListIndex = null;
        }

        private void EnsureRowMap()
        {
            if (listIndexByHandle != null) return;
            int n = RowCount;
            listIndexByHandle = new int[n];
            handleByListIndex = new Dictionary<int, int>(n);
            IList list = dgv?.DataSource == null ? null : ListBindingHelper.GetList(dgv.DataSource, dgv.DataMember) as IList;
            Dictionary<DataRow, int> tableIndex = null;
            Dictionary<object, int> listIndex = null;
            for (int h = 0; h < n; h++)
            {
                object item = GetRow(h);
                int idx;
                if (item is DataRowView drv)
                {
                    if (tableIndex == null)
                    {
                        tableIndex = new Dictionary<DataRow, int>();
                        DataRowCollection rows = drv.Row.Table.Rows;
                        for (int i = 0; i < rows.Count; i++) tableIndex[rows[i]] = i;
                    }
                    idx = tableIndex.TryGetValue(drv.Row, out int ti) ? ti : -1;
                }
                else if (item != null && list != null)
                {
                    if (listIndex == null)
                    {
                        listIndex = new Dictionary<object, int>(new ReferenceComparer());
                        for (int i = 0; i < list.Count; i++)
                            if (list[i] != null && !listIndex.ContainsKey(list[i])) listIndex[list[i]] = i;
                    }
                    idx = listIndex.TryGetValue(item, out int li) ? li : h;
                }
                else idx = h;
                listIndexByHandle[h] = idx;
                if (idx >= 0 && !handleByListIndex.ContainsKey(idx)) handleByListIndex[idx] = h;
            }
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }


        private static object ReadField(object item, string fieldName)
        {
            if (item == null || string.IsNullOrEmpty(fieldName)) return null;
            if (item is DataRowView drv)
                return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            if (item is DataRow row)
                return row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(fieldName, true);
            return p?.GetValue(item);
        }

        private static void WriteField(object item, string fieldName, object value)
        {
            if (item is DataRowView drv)
            {
                drv.Row[fieldName] = value ?? DBNull.Value;
                return;
            }
            if (item is DataRow row)
            {
                row[fieldName] = value ?? DBNull.Value;
                return;
            }
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(fieldName, true);
            if (p == null || p.IsReadOnly) return;
            if (value != null && !p.PropertyType.IsInstanceOfType(value))
            {
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                value = value is DBNull ? null : t.IsEnum ? Enum.Parse(t, value.ToString()) : Convert.ChangeType(value, t);
            }
            p.SetValue(item, value);
        }

        public object GetRowCellValue(int rowHandle, string fieldName) => ReadField(GetRow(rowHandle), fieldName);

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object item = GetRow(rowHandle);
            if (item == null) return;
            WriteField(item, fieldName, value);
            dgv.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        /// <summary>The value of the focused cell (while an editor is open: the value before the edit).</summary>
        public object FocusedValue => GetRowCellValue(FocusedRowHandle, FocusedColumn);


        private void DeleteRow(int rowHandle)
        {
            object item = GetRow(rowHandle);
            if (item is DataRowView drv) drv.Delete();
            else if (item != null && ListBindingHelper.GetList(dgv.DataSource, dgv.DataMember) is IList list && !list.IsReadOnly && !list.IsFixedSize)
            {
                list.Remove(item);
                RefreshData();
            }
            CheckFocusChange();
        }

        public void DeleteSelectedRows()
        {
            foreach (int h in GetSelectedRows().OrderByDescending(x => x)) DeleteRow(h);
        }

        // ---- focus ----
        public int FocusedRowHandle
        {
            get
            {
                if (dgv == null) return GridControl.InvalidRowHandle;
                if (dgv.CurrentCell != null && IsValidRowHandle(dgv.CurrentCell.RowIndex)) return dgv.CurrentCell.RowIndex;
                if (IsValidRowHandle(lastFocusedRow)) return lastFocusedRow;
                return RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            }
            set
            {
                if (dgv == null || !IsValidRowHandle(value) || !FocusRow(value)) return;
                if (!OptionsSelection.MultiSelect)
                {
                    dgv.ClearSelection();
                    dgv.Rows[value].Selected = true;
                }
                CheckFocusChange();
            }
        }

        /// <summary>Moves the focus to the row; false while a refused value keeps its editor open on another row.</summary>
        private bool FocusRow(int rowHandle)
        {
            if (activeEditor != null && editorRow != rowHandle) CloseEditor();
            if (activeEditor != null && editorRow != rowHandle) return false;
            DataGridViewColumn c = DgvColumn(FocusedColumnCore()) ?? dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible);
            if (c == null) { lastFocusedRow = rowHandle; return true; }
            try { dgv.CurrentCell = dgv.Rows[rowHandle].Cells[c.Index]; }
            catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException) { }
            lastFocusedRow = rowHandle;
            return true;
        }

        private GridColumn FocusedColumnCore()
        {
            if (dgv?.CurrentCell != null) return ColumnOf(dgv.CurrentCell.ColumnIndex);
            return lastFocusedColumn != null && Columns.Contains(lastFocusedColumn) ? lastFocusedColumn : VisibleColumns.FirstOrDefault();
        }

        public GridColumn FocusedColumn
        {
            get => FocusedColumnCore();
            set
            {
                if (value == null) return;
                DataGridViewColumn c = DgvColumn(value);
                int row = FocusedRowHandle;
                if (c != null && IsValidRowHandle(row))
                {
                    try { dgv.CurrentCell = dgv.Rows[row].Cells[c.Index]; }
                    catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException) { }
                }
                lastFocusedColumn = value;
                CheckFocusChange();
            }
        }

        /// <summary>Raises FocusedRowChanged / FocusedColumnChanged when the DataGridView's current cell moved.</summary>
        private void CheckFocusChange()
        {
            if (dgv == null || building) return;
            int row = FocusedRowHandle;
            GridColumn col = FocusedColumnCore();
            if (row != lastFocusedRow)
            {
                int prev = lastFocusedRow;
                lastFocusedRow = row;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, row));
            }
            if (col != lastFocusedColumn)
            {
                GridColumn prev = lastFocusedColumn;
                lastFocusedColumn = col;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, col));
            }
        }

        private object focusedRecord;
        private bool rebinding;

        private void Dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            // Mono's grid binds its rows again when they are sorted or one moves by its changed sort key: its current cell
            // goes, then comes back on the list's position. It goes back to the record it was on instead, as the vendor's
            // grid keeps its focused row (KeepFocusedRowOnUpdate); the open editor stays on its record too.
            int kept = rebinding && dgv.CurrentCell != null ? HandleOf(focusedRecord) : GridControl.InvalidRowHandle;
            rebinding = dgv.CurrentCell == null;
            DataGridViewCell cell = IsValidRowHandle(kept) ? dgv.Rows[kept].Cells[DgvColumn(lastFocusedColumn)?.Index ?? dgv.CurrentCell.ColumnIndex] : null;
            if (cell != null && cell != dgv.CurrentCell)
            {
                dgv.CurrentCell = cell;
                // Mono's grid then chooses the row of the list's position: the focused row is chosen instead.
                if (dgv.IsHandleCreated) dgv.BeginInvoke((Action)(() => { dgv?.ClearSelection(); SelectRow(FocusedRowHandle); PlaceEditor(); }));
                return;
            }
            if (!rebinding) focusedRecord = RecordOf(dgv.CurrentCell.RowIndex);
            // Mono's grid moves on a click without validating, and on a right press without taking the focus: the cell of
            // an open editor (a refused value's, or one the press did not close) is not left.
            DataGridViewCell editorCell = activeEditor != null && IsValidRowHandle(editorRow) ? dgv.Rows[editorRow].Cells[DgvColumn(editorColumn).Index] : null;
            if (editorCell != null && dgv.CurrentCell != null && dgv.CurrentCell != editorCell)
            {
                dgv.CurrentCell = editorCell;
                // Mono's grid then chooses the row pressed: the editor's row is chosen instead.
                if (dgv.IsHandleCreated) dgv.BeginInvoke((Action)(() => { dgv?.ClearSelection(); SelectRow(FocusedRowHandle); }));
            }
            CheckFocusChange();
        }


        public RowVisibleState IsRowVisible(int rowHandle)
        {
            DataGridViewRow r = DgvRow(rowHandle);
            if (r == null || !r.Displayed) return RowVisibleState.Hidden;
            Rectangle bounds = dgv.GetRowDisplayRectangle(rowHandle, false);
            return bounds.Height < r.Height ? RowVisibleState.Partially : RowVisibleState.Visible;
        }

        public int TopRowIndex
        {
            get => dgv != null && dgv.FirstDisplayedScrollingRowIndex >= 0 ? dgv.FirstDisplayedScrollingRowIndex : topRowIndex;
            set
            {
                topRowIndex = value;
                if (IsValidRowHandle(value))
                {
                    try { dgv.FirstDisplayedScrollingRowIndex = value; }
                    catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException) { }
                }
            }
        }

        private void Dgv_Scroll(object sender, ScrollEventArgs e)
        {
            // The open editor goes with its cell (Mono's grid raises Scroll on each resize too, and a click scrolls the
            // cell it opens into view).
            PlaceEditor();
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) TopRowChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts the open editor over its cell; it closes when its cell has left the view.</summary>
        private void PlaceEditor()
        {
            Rectangle cell = activeEditor != null && IsValidRowHandle(editorRow) ? dgv.GetCellDisplayRectangle(DgvColumn(editorColumn).Index, editorRow, false) : Rectangle.Empty;
            if (!cell.IsEmpty) activeEditor.Bounds = cell;
            else if (activeEditor != null) CloseEditor();
        }

        // ---- selection ----
        public int[] GetSelectedRows()
        {
            if (dgv == null) return new int[0];
            var rows = new SortedSet<int>();
            foreach (DataGridViewRow r in dgv.SelectedRows)
                if (!r.IsNewRow) rows.Add(r.Index);
            foreach (DataGridViewCell c in dgv.SelectedCells)
                if (IsValidRowHandle(c.RowIndex)) rows.Add(c.RowIndex);
            if (rows.Count == 0 && IsValidRowHandle(FocusedRowHandle) && !OptionsSelection.MultiSelect) rows.Add(FocusedRowHandle);
            return rows.ToArray();
        }


        public bool IsRowSelected(int rowHandle)
        {
            DataGridViewRow r = DgvRow(rowHandle);
            return r != null && (r.Selected || (!OptionsSelection.MultiSelect && rowHandle == FocusedRowHandle));
        }

        public void SelectRow(int rowHandle)
        {
            SyncMultiSelect();
            DataGridViewRow r = DgvRow(rowHandle);
            if (r == null) return;
            if (!OptionsSelection.MultiSelect) dgv.ClearSelection();
            r.Selected = true;
        }

        public void UnselectRow(int rowHandle)
        {
            DataGridViewRow r = DgvRow(rowHandle);
            if (r != null) r.Selected = false;
        }


        public void ClearSelection() => dgv?.ClearSelection();


        // ---- grouping / sizing / detail ----
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void SetMasterRowExpanded(int rowHandle, bool expand) { }

        public void BestFitColumns()
        {
            if (!IsMain) return;
            foreach (GridColumn col in VisibleColumns) col.BestFit();
        }

        internal protected override int GetColumnBestWidth(GridColumn column)
        {
            DataGridViewColumn c = DgvColumn(column);
            if (c == null) return column.Width;
            int w = PreferredWidth(c, true);
            if (column.MaxWidth > 0) w = Math.Min(w, column.MaxWidth);
            return Math.Max(w, column.MinWidth);
        }

        public int GetColumnHeaderBestWidth(GridColumn column)
        {
            DataGridViewColumn c = DgvColumn(column);
            return c == null ? column.Width : PreferredWidth(c, false);
        }

        /// <summary>The width that shows the header's text (and the cells' shown texts) whole: Mono's DataGridView
        /// measures no text for a column's preferred width (it answers 5).</summary>
        private int PreferredWidth(DataGridViewColumn c, bool cells)
        {
            int w = TextRenderer.MeasureText(c.HeaderText ?? "", dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font).Width + 20;
            if (!cells || c is DataGridViewCheckBoxColumn) return w;
            Font font = dgv.DefaultCellStyle.Font ?? dgv.Font;
            foreach (DataGridViewRow r in dgv.Rows)
                if (!r.IsNewRow) w = Math.Max(w, TextRenderer.MeasureText(Convert.ToString(r.Cells[c.Index].FormattedValue), font).Width + 8);
            return w;
        }

        private void Dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (building || !(e.Column.Tag is GridColumn col)) return;
            building = true;
            try { col.Width = e.Column.Width; }
            finally { building = false; }
            ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(col));
        }

        // ---- hit info ----
        public GridHitInfo CalcHitInfo(Point pt) => CalcHitInfo(pt.X, pt.Y);

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            Point p = new Point(x, y);
            if (dgv == null) return new GridHitInfo(p, GridControl.InvalidRowHandle, null, GridHitTest.None);
            DataGridView.HitTestInfo hit = dgv.HitTest(x, y);
            GridColumn col = ColumnOf(hit.ColumnIndex);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    return new GridHitInfo(p, hit.RowIndex, col, GridHitTest.RowCell);
                case DataGridViewHitTestType.RowHeader:
                    return new GridHitInfo(p, hit.RowIndex, null, GridHitTest.RowIndicator);
                case DataGridViewHitTestType.ColumnHeader:
                    return new GridHitInfo(p, GridControl.InvalidRowHandle, col, GridHitTest.Column);
                default:
                    return new GridHitInfo(p, GridControl.InvalidRowHandle, null, GridHitTest.EmptyRow);
            }
        }

        // ---- appearance: style / custom draw / display text ----
        private void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !IsValidRowHandle(e.RowIndex)) return;
            GridColumn col = ColumnOf(e.ColumnIndex);
            if (col == null) return;
            int handle = e.RowIndex;
            object value = e.Value;
            // A group's value is shown on its first row only, as its group row would show it.
            if (col.GroupIndex >= 0 && handle > 0 && GroupedColumns.TakeWhile(g => g != col).Append(col)
                .All(g => Equals(GetRowCellValue(handle, g), GetRowCellValue(handle - 1, g))))
            {
                e.Value = "";
                e.FormattingApplied = true;
                return;
            }
            bool checkCell = dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn;
            string text = null;
            if (!checkCell)
            {
                text = col.DisplayFormat.FormatType != FormatType.None ? col.DisplayFormat.GetDisplayText(value) : null;
                if (CustomColumnDisplayText != null)
                {
                    var a = new CustomColumnDisplayTextEventArgs(col, value, text ?? Convert.ToString(value), GetDataSourceRowIndex(handle));
                    CustomColumnDisplayText(this, a);
                    text = a.DisplayText;
                }
                if (text != null)
                {
                    e.Value = text;
                    e.FormattingApplied = true;
                }
            }
            if (RowStyle != null)
            {
                var rowApp = new AppearanceObject();
                var a = new RowStyleEventArgs(handle, rowApp);
                RowStyle(this, a);
                ApplyCellAppearance(rowApp, e.CellStyle, a.HighPriority);
            }
            if (RowCellStyle != null)
            {
                var cellApp = new AppearanceObject();
                RowCellStyle(this, new RowCellStyleEventArgs(handle, col, value, cellApp));
                ApplyCellAppearance(cellApp, e.CellStyle, true);
            }
            if (CustomDrawCell != null)
            {
                var drawApp = new AppearanceObject();
                Rectangle bounds = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                var cell = new GridCellInfo(handle, col, bounds, col.ColumnEdit ?? new RepositoryItemTextEdit());
                var a = new RowCellCustomDrawEventArgs(handle, col, value, text ?? Convert.ToString(e.Value), drawApp, cell, bounds, null);
                CustomDrawCell(this, a);
                ApplyCellAppearance(drawApp, e.CellStyle, true);
                if (!checkCell && a.DisplayText != (text ?? Convert.ToString(e.Value)))
                {
                    e.Value = a.DisplayText;
                    e.FormattingApplied = true;
                }
            }
        }

        private void ApplyCellAppearance(AppearanceObject a, DataGridViewCellStyle style, bool overSelection)
        {
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty)
            {
                style.BackColor = a.BackColor;
                if (overSelection) style.SelectionBackColor = a.BackColor;
            }
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty)
            {
                style.ForeColor = a.ForeColor;
                if (overSelection) style.SelectionForeColor = a.ForeColor;
            }
            if (a.Options.UseFont && a.Font != null) style.Font = a.Font;
            if (a.FontStyleDelta != FontStyle.Regular)
            {
                if (!styleFonts.TryGetValue(a.FontStyleDelta, out Font f))
                {
                    Font baseFont = style.Font ?? dgv.Font;
                    f = new Font(baseFont, baseFont.Style | a.FontStyleDelta);
                    styleFonts[a.FontStyleDelta] = f;
                }
                style.Font = f;
            }
        }

        // ---- editing ----
        /// <summary>The in-place repository editor that is open, or null.</summary>
        public BaseEdit ActiveEditor => activeEditor;

        public bool IsEditing => activeEditor != null || (dgv != null && dgv.IsCurrentCellInEditMode);

        private bool PostEditor()
        {
            if (activeEditor != null) return PostActiveEditor();
            if (dgv != null && dgv.IsCurrentCellInEditMode) return dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            return true;
        }

        public void ShowEditor()
        {
            if (dgv == null || dgv.CurrentCell == null) return;
            if (!dgv.IsCurrentCellInEditMode) dgv.BeginEdit(true);
        }

        public void CloseEditor()
        {
            if (activeEditor != null)
            {
                if (PostActiveEditor()) RemoveActiveEditor();
                return;
            }
            if (dgv != null && dgv.IsCurrentCellInEditMode && !postingCell) dgv.EndEdit();
        }

        public void HideEditor()
        {
            if (activeEditor != null)
            {
                RemoveActiveEditor();
                return;
            }
            if (dgv != null && dgv.IsCurrentCellInEditMode)
            {
                dgv.CancelEdit();
                dgv.EndEdit();
            }
        }

        public void RefreshEditor(bool updateEditorValue)
        {
            if (activeEditor != null && updateEditorValue) activeEditor.EditValue = GetRowCellValue(editorRow, editorColumn);
            else dgv?.RefreshEdit();
        }

        /// <summary>Ends editing and writes the current row to the data source.</summary>
        public bool UpdateCurrentRow()
        {
            CloseEditor();
            if (dgv == null) return true;
            dgv.EndEdit();
            if (dgv.DataSource != null && dgv.BindingContext?[dgv.DataSource, dgv.DataMember] is CurrencyManager cm)
            {
                try { cm.EndCurrentEdit(); }
                catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentException) { return false; }
            }
            return true;
        }

        private bool CanEdit(GridColumn col) =>
            col != null && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && !col.ReadOnly && col.OptionsColumn.AllowFocus;

        private RepositoryItem EditorFor(int rowHandle, GridColumn col, bool forEditing)
        {
            var a = new CustomRowCellEditEventArgs(rowHandle, col, col.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, a);
            if (forEditing) CustomRowCellEditForEditing?.Invoke(this, a);
            return a.RepositoryItem;
        }

        private void Dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn col = ColumnOf(e.ColumnIndex);
            // A refused value keeps its editor open (and the focus) until it is fixed or cancelled.
            if (activeEditor != null) CloseEditor();
            if (activeEditor != null) { e.Cancel = true; activeEditor.Focus(); return; }
            if (!CanEdit(col) || !IsValidRowHandle(e.RowIndex)) { e.Cancel = true; return; }
            var showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel) { e.Cancel = true; return; }
            RepositoryItem item = EditorFor(e.RowIndex, col, true);
            if (item == null || dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            // A repository editor is wanted: open it over the cell instead of the DataGridView's text box.
            e.Cancel = true;
            OpenRepositoryEditor(e.RowIndex, col, item);
        }

        private void OpenRepositoryEditor(int rowHandle, GridColumn col, RepositoryItem item)
        {
            DataGridViewColumn dc = DgvColumn(col);
            if (dc == null) return;
            BaseEdit editor = item.CreateEditor();
            editorRecord = RecordOf(rowHandle);
            editorColumn = col;
            activeEditor = editor;
            object value = GetRowCellValue(rowHandle, col);
            editor.EditValue = value is DBNull ? null : value;
            editor.Bounds = dgv.GetCellDisplayRectangle(dc.Index, rowHandle, false);
            editor.PreviewKeyDown += ActiveEditor_PreviewKeyDown;
            editor.KeyDown += ActiveEditor_KeyDown;
            editor.Leave += ActiveEditor_Leave;
            dgv.Controls.Add(editor);
            editor.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Enter and Escape go to the editor (which closes itself), not on to the DataGridView, which would move
        /// to the next row with the editor still open.</summary>
        private void ActiveEditor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) e.IsInputKey = true;
        }

        private void ActiveEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { CloseEditor(); if (activeEditor == null) dgv?.Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { HideEditor(); dgv?.Focus(); e.Handled = true; }
        }

        private void ActiveEditor_Leave(object sender, EventArgs e)
        {
            // Focus going to the error box of this editor's own value is no leaving. A refused value's editor takes the
            // focus back (the activation of a floating window after the box gives it to the window's first control).
            if (closingEditor || reportingInvalid) return;
            CloseEditor();
            if (activeEditor != null && dgv.IsHandleCreated) dgv.BeginInvoke((Action)(() => activeEditor?.Focus()));
        }

        private bool reportingInvalid;
        private object reportedInvalid;

        /// <summary>Validates the open repository editor's value and writes it to the cell.</summary>
        private bool PostActiveEditor()
        {
            if (activeEditor == null) return true;
            // Text typed is taken as its editor's mask completes it, and refused when the mask does not match it whole,
            // as when a text editor is left.
            TextEdit text = activeEditor as TextEdit;
            string taken = text != null && text.IsModified ? text.Properties.Mask.Complete(text.Text) : null;
            if (taken != null && taken != text.Text) text.Text = taken;
            var a = new BaseContainerValidateEditorEventArgs(activeEditor.EditValue);
            if (text != null && text.IsModified && taken == null) a.Valid = false;
            else ValidatingEditor?.Invoke(this, a);
            if (!a.Valid)
            {
                // Reported once for the value typed: the editor stays open on it, and focus coming back from the
                // error box (or a layout while it shows, which closes the editor again) leaves it without a second report.
                bool report = !Equals(reportedInvalid, a.Value);
                reportedInvalid = a.Value;
                if (report) ReportInvalidValue(a.ErrorText, a.Value);
                return false;
            }
            reportedInvalid = null;
            object old = GetRowCellValue(editorRow, editorColumn);
            if (!Equals(old is DBNull ? null : old, a.Value)) SetRowCellValue(editorRow, editorColumn, a.Value);
            return true;
        }

        private void RemoveActiveEditor()
        {
            BaseEdit editor = activeEditor;
            if (editor == null) return;
            // An editor that held the focus gives it back to its grid (else no control has the keyboard).
            bool focused = editor.ContainsFocus;
            closingEditor = true;
            reportedInvalid = null;
            try
            {
                activeEditor = null;
                editorColumn = null;
                editorRecord = null;
                editor.PreviewKeyDown -= ActiveEditor_PreviewKeyDown;
                editor.KeyDown -= ActiveEditor_KeyDown;
                editor.Leave -= ActiveEditor_Leave;
                dgv?.Controls.Remove(editor);
                editor.Dispose();
            }
            finally { closingEditor = false; }
            if (focused) dgv?.Focus();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        private void ReportInvalidValue(string errorText, object value)
        {
            var a = new InvalidValueExceptionEventArgs(string.IsNullOrEmpty(errorText) ? "Invalid value" : errorText, value);
            InvalidValueException?.Invoke(this, a);
            if (a.ExceptionMode == ExceptionMode.DisplayError)
            {
                reportingInvalid = true;
                Form form = GridControl?.FindForm();
                try { MessageBox.Show(form, a.ErrorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                finally { reportingInvalid = false; }
                // The editor gets the focus back (and again after a later activation of its form, see ActiveEditor_Leave),
                // and the grid whose press left it lets the mouse go (the box took the release: the next click went to it).
                if (form != null && form.IsHandleCreated) form.BeginInvoke((Action)(() => { if (dgv != null) dgv.Capture = false; activeEditor?.Focus(); }));
            }
        }

        /// <summary>The editor of a refused value keeps the focus (a click, or the form's activation after the box, gives
        /// it to the grid), so that Escape cancels it.</summary>
        private void Dgv_GotFocus(object sender, EventArgs e)
        {
            if (activeEditor != null && reportedInvalid != null) activeEditor.Focus();
        }

        private void Dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) =>
            ShownEditor?.Invoke(this, EventArgs.Empty);

        private void Dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            reportedInvalid = null;
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        private void Dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!dgv.IsCurrentCellInEditMode || ValidatingEditor == null) return;
            object value = e.FormattedValue;
            var a = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor(this, a);
            if (!a.Valid)
            {
                e.Cancel = true;
                // Reported once for the value typed, as for a repository editor: focus coming back from the error box
                // validates the cell again.
                if (!Equals(reportedInvalid, a.Value)) ReportInvalidValue(a.ErrorText, a.Value);
                reportedInvalid = a.Value;
                return;
            }
            reportedInvalid = null;
            if (!Equals(a.Value, value) && dgv.EditingControl != null) dgv.EditingControl.Text = Convert.ToString(a.Value);
        }

        private void Dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check boxes post at once, as the vendor's check editor does.
            if (dgv.IsCurrentCellDirty && dgv.CurrentCell is DataGridViewCheckBoxCell)
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        // Mono's check-box cell toggles its editing value on a click without raising CurrentCellDirtyStateChanged, and a
        // value left in the edit would be posted again when the cell is left: the click posts it at once, out of the edit.
        private void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!(dgv.CurrentCell is DataGridViewCheckBoxCell cell) || !dgv.IsCurrentCellInEditMode) return;
            object value = cell.EditingCellFormattedValue;
            dgv.CancelEdit();
            cell.Value = value;
        }

        private void Dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (building || e.RowIndex < 0 || !IsValidRowHandle(e.RowIndex)) return;
            GridColumn col = ColumnOf(e.ColumnIndex);
            if (col == null) return;
            // Mono's grid raises it within the commit of its own text box, still in edit mode: a handler that closes the
            // editor (a save that first closes the editors) is not to commit it again, which raised it again without end.
            postingCell = dgv.IsCurrentCellInEditMode;
            try { CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, GetRowCellValue(e.RowIndex, col))); }
            finally { postingCell = false; }
            // A check cell the user clicked: the vendor's in-place check editor raises its column editor's Click while it
            // still holds the state before the click, then toggles from what the handler left (a handler may set it)
            // and raises CheckedChanged.
            if (col.ColumnEdit is RepositoryItemCheckEdit check && !checkReverting && dgv.CurrentCell != null
                && dgv.CurrentCell.RowIndex == e.RowIndex && dgv.CurrentCell.ColumnIndex == e.ColumnIndex)
            {
                bool value = Equals(dgv.CurrentCell.Value, true);
                var editor = new CheckEdit { Checked = !value };
                check.RaiseClick(editor, EventArgs.Empty);
                editor.Checked = !editor.Checked;
                checkReverting = editor.Checked != value;
                try { if (checkReverting) dgv.CurrentCell.Value = editor.Checked; }
                finally { checkReverting = false; }
                check.RaiseCheckedChanged(editor, EventArgs.Empty);
            }
            // A toggle cell the user clicked: the vendor's in-place switch raises its column editor's Toggled, holding the new
            // state; a handler that puts the switch back (a refused connection) puts the cell back.
            else if (col.ColumnEdit is RepositoryItemToggleSwitch toggle && !checkReverting && dgv.CurrentCell != null
                && dgv.CurrentCell.RowIndex == e.RowIndex && dgv.CurrentCell.ColumnIndex == e.ColumnIndex)
            {
                var editor = new ToggleSwitch { IsOn = Equals(dgv.CurrentCell.Value, true) };
                toggle.RaiseToggled(editor, EventArgs.Empty);
                checkReverting = editor.IsOn != Equals(dgv.CurrentCell.Value, true);
                try { if (checkReverting) dgv.CurrentCell.Value = editor.IsOn; }
                finally { checkReverting = false; }
            }
        }

        private void Dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0 || (e.Context & DataGridViewDataErrorContexts.Parsing) != 0)
            {
                e.Cancel = true;
                ReportInvalidValue(e.Exception?.Message, dgv.EditingControl?.Text);
            }
        }

        // ---- mouse and keys ----
        private void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || !IsValidRowHandle(e.RowIndex)) return;
            var mouse = new MouseEventArgs(e.Button, 1, e.Location.X, e.Location.Y, 0);
            GridColumn col = ColumnOf(e.ColumnIndex);
            if (col != null) RowCellClick?.Invoke(this, new RowCellClickEventArgs(mouse, e.RowIndex, col, GetRowCellValue(e.RowIndex, col)));
            RowClick?.Invoke(this, new RowClickEventArgs(mouse, e.RowIndex));
            if (e.Button == MouseButtons.Left) EditClickedCell(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>A left click on the current cell opens its editor.</summary>
        private void EditClickedCell(int row, int column)
        {
            if (CanEdit(ColumnOf(column)) && dgv.CurrentCell != null && dgv.CurrentCell.RowIndex == row && dgv.CurrentCell.ColumnIndex == column
                && !(dgv.CurrentCell is DataGridViewCheckBoxCell) && !dgv.IsCurrentCellInEditMode && activeEditor == null)
                dgv.BeginEdit(true);
        }

        private void Dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || !IsValidRowHandle(e.RowIndex)) return;
            var mouse = new MouseEventArgs(e.Button, 2, e.Location.X, e.Location.Y, 0);
            GridColumn col = ColumnOf(e.ColumnIndex);
            if (col != null) RowCellClick?.Invoke(this, new RowCellClickEventArgs(mouse, e.RowIndex, col, GetRowCellValue(e.RowIndex, col)));
            RowClick?.Invoke(this, new RowClickEventArgs(mouse, e.RowIndex));
        }

        private void Dgv_MouseClick(object sender, MouseEventArgs e) => Click?.Invoke(this, e);
        private void Dgv_MouseDoubleClick(object sender, MouseEventArgs e) => DoubleClick?.Invoke(this, e);
        private DataGridView.HitTestInfo pressed;

        private void Dgv_MouseDown(object sender, MouseEventArgs e)
        {
            SyncMultiSelect();
            pressed = e.Button == MouseButtons.Left ? dgv.HitTest(e.X, e.Y) : null;
            // A right press focuses the row under the mouse, and a left press on a row's indicator that row (Mono's grid
            // moves its current cell only for a pressed cell), before the control's own mouse events are raised.
            GridHitInfo hit = CalcHitInfo(e.Location);
            bool indicator = e.Button == MouseButtons.Left && hit.HitTest == GridHitTest.RowIndicator;
            if (hit.InRow && IsValidRowHandle(hit.RowHandle) && (e.Button == MouseButtons.Right ? !IsRowSelected(hit.RowHandle) : indicator))
            {
                // Its current cell chooses its row alone: with ctrl or shift, the rows chosen stay for the grid to add to.
                int[] chosen = GetSelectedRows();
                FocusedRowHandle = hit.RowHandle;
                if (indicator && Control.ModifierKeys != Keys.None) { dgv.ClearSelection(); foreach (int h in chosen) dgv.Rows[h].Selected = true; }
            }
            MouseDown?.Invoke(this, e);
        }
        private void Dgv_MouseMove(object sender, MouseEventArgs e) => MouseMove?.Invoke(this, e);
        private void Dgv_KeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(this, e);
        private void Dgv_KeyUp(object sender, KeyEventArgs e) => KeyUp?.Invoke(this, e);
        private void Dgv_KeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(this, e);

        private void Dgv_MouseUp(object sender, MouseEventArgs e)
        {
            // A press that scrolls its cell into view opens it too: Mono's grid scrolls past the cell, and raises no cell
            // click when the release is over no cell.
            if (e.Button == MouseButtons.Left && pressed != null) EditClickedCell(pressed.RowIndex, pressed.ColumnIndex);
            MouseUp?.Invoke(this, e);
            if (e.Button != MouseButtons.Right) return;
            GridHitInfo hit = CalcHitInfo(e.Location);
            GridMenuType type = hit.InRowCell ? GridMenuType.Row : hit.InColumn ? GridMenuType.Column : GridMenuType.User;
            var menu = new GridViewMenu(this);
            var a = new PopupMenuShowingEventArgs(type, menu, hit, e.Location);
            PopupMenuShowing?.Invoke(this, a);
            if (a.Allow && a.Menu != null && a.Menu.Items.Count > 0) a.Menu.Show(dgv, e.Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Font f in styleFonts.Values) f.Dispose();
                styleFonts.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
