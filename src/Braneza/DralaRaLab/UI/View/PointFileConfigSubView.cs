/*
 * Edits a table of point files in a grid bound to the presenter's PointFileDatatable. The Index
 * column is a numeric text editor checked to lie in 1..127 and to be unique. The Name column is a
 * dropdown of file names not yet used by any row, plus "NULL". Initial must run first, because
 * every handler reads _presenter. GetOperatePanel hands out a button strip whose add, delete and
 * sort events call the presenter, re-sort the data, rebind the grid and move focus to a sensible
 * row. Row colours come from the presenter's error list.
 */
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class PointFileConfigSubView : UserControl
    {
        #region 字段定义
        /// <summary>
        /// Set only by Initial. Every grid and button handler reads it, so it is null until then.
        /// </summary>
        private PointFileConfigPresenter _presenter;
        /// <summary>
        /// Created with the view. GetOperatePanel returns this same instance.
        /// </summary>
        private PointFileConfigSetView _opPanel = new PointFileConfigSetView();
        /// <summary>
        /// One shared combo editor is assigned to the Name column. refreshSelectList rewrites its
        /// items in place, so the dropdown changes without reassigning the column editor.
        /// </summary>
        private RepositoryItemComboBox posFileNames = new RepositoryItemComboBox();       

        #endregion
        #region 属性定义
        #endregion

        #region 事件定义

        #endregion

        #region 公共方法

        #endregion

        #region 虚方法

        #endregion

        #region 构造方法
        public PointFileConfigSubView()
        {
            InitializeComponent();
        }


        #endregion

        #region 事件处理      

        #endregion

        #region 内部方法
        
        /// <summary>
        /// Order matters: the grid is bound before InitialGridControl looks up the Index and Name
        /// columns by name, and the dropdown is filled last, once the table is bound.
        /// </summary>
        public void Initial(PointFileConfigPresenter presenter)
        {
            this._presenter = presenter;
            DoDataBind();
            IntialForm();
            IntialControls();
            refreshSelectList();
        }

        private void DoDataBind()
        {
        }

        private void IntialForm()
        {
            this.Dock = DockStyle.Fill;
        }

        private void IntialControls()
        {
            gridControl1.DataSource = _presenter.PointFileDatatable;

            InitialGridControl(gridControl1, gridView1);
        }

        /// <summary>
        /// Sets grid behaviour, then editors, then per-column rights. Sorting is off for both
        /// columns, so the row order on screen is the table's order as the presenter arranges it.
        /// </summary>
        private void InitialGridControl(DevExpress.XtraGrid.GridControl gridControl, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            //基本属性设置
            GridviewSetting(gridView);

            //单元格控件设置
            CellControllSetting(gridControl, gridView);

            //列权限设置
            GridviewColumnAuthoritySetting(
                gridView.Columns[PointConfigDataStr.Index],
                visible: true,
                allowEdit: true,
                allowSort: false);

            GridviewColumnAuthoritySetting(
                gridView.Columns[PointConfigDataStr.Name],
                 visible: true,
                allowEdit: true,
                allowSort: false);

            // 设置列不可调整宽度
            gridView.Columns[Presenter.PointConfigDataStr.Index].OptionsColumn.FixedWidth = true;
            // 设置列宽度
            gridView.Columns[Presenter.PointConfigDataStr.Index].Width = 200;
        }

        /// <summary>
        /// Turns off copying, column moving, filtering, the find panel and the built-in menus,
        /// leaving the grid as a plain editable list.
        /// </summary>
        private void GridviewSetting(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // 设置视图的外观属性
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
            // ForeColor is set, but UseForeColor is false, so focused rows keep their normal text
            // colour and only the background changes.
            gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = false;
            // Same arrangement for selected rows: only the background colour is used.
            gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = false;

            // 设置视图的剪贴板属性
            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            // Copying and its related options are turned off.
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;

            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;

            // 设置视图的定制属性
            gridView.OptionsCustomization.AllowColumnMoving = false;
            // Columns cannot be reordered or filtered by the user.
            gridView.OptionsCustomization.AllowFilter = false;

            // 设置视图的查找属性
            gridView.OptionsFind.AllowFindPanel = false;

            // 设置视图的菜单属性
            gridView.OptionsMenu.EnableColumnMenu = false;
            // Every context menu the view would offer is disabled.
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;

            // 设置视图的选择属性
            gridView.OptionsSelection.MultiSelect = true;
            // Whole-row multi-selection lets OnDeleteRecv remove several rows at once through
            // GetSelectedRows.
            gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;

            // 设置视图的显示属性
            gridView.OptionsView.ShowGroupPanel = false;
            // Hides the row indicator column on the left.
            gridView.OptionsView.ShowIndicator = false;
        }
        private void CellControllSetting(DevExpress.XtraGrid.GridControl gridControl, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Clears old editors so that repeated setup does not pile up duplicate repository
            // items.
            gridControl.RepositoryItems.Clear();
            #region 文件序号表格格式定义
            // Assigning an empty ContextMenu replaces the editor's default right-click menu while
            // an index is being edited.
            System.Windows.Forms.ContextMenu contextMenu = new System.Windows.Forms.ContextMenu();

            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit pdIndex = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            // Numeric mask "d" accepts whole numbers only. UseMaskAsDisplayFormat shows cells in
            // the same format when they are not being edited.
            pdIndex.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            pdIndex.Mask.EditMask = "d";
            pdIndex.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            pdIndex.Mask.UseMaskAsDisplayFormat = true;
            pdIndex.ContextMenu = contextMenu;
            pdIndex.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            pdIndex.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
            #endregion
            #region 文件名表格格式定义

            // The user can only pick from the list and cannot type a free name. The items
            // themselves are filled by refreshSelectList.
            this.posFileNames.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            posFileNames.Items.Clear();
            #endregion
            gridControl.RepositoryItems.Add(pdIndex);
            gridControl.RepositoryItems.Add(posFileNames);
            gridView.Columns[PointConfigDataStr.Index].ColumnEdit = pdIndex;
            gridView.Columns[PointConfigDataStr.Name].ColumnEdit = posFileNames;

            // Numbers default to right alignment; Near puts the index at the left edge.
            gridView.Columns[PointConfigDataStr.Index].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        }

        /// <summary>
        /// Builds the dropdown as "NULL" followed by the known file names that no row uses yet.
        /// Example: if the rows hold {A} and PointFileNameList is {A,B,C}, then pli is {A,NULL},
        /// diff is {B,C} and the items are {NULL,B,C}. Except also drops repeated names.
        /// </summary>
        private void refreshSelectList()
        {
            var pli = _presenter.PointFileDatatable.AsEnumerable().Select(d => d.Field<string>(PointConfigDataStr.Name)).ToList<string>().Concat(new List<string>() { "NULL" }).ToList<string>();
            var diff = _presenter.PointFileNameList.Except(pli).ToList<string>();
            var fl = (new List<string>() { "NULL" }).Concat(diff).ToList<string>();


            posFileNames.Items.Clear();
            posFileNames.Items.AddRange(fl);
            // Re-registers the editor if the repository list no longer holds it.
            if (!gridControl1.RepositoryItems.Contains(posFileNames))
            {
                gridControl1.RepositoryItems.Add(posFileNames);
            }
        }

        /// <summary>
        /// All three flags default to false, so a call that omits them hides the column and locks
        /// it.
        /// </summary>
        private void GridviewColumnAuthoritySetting(DevExpress.XtraGrid.Columns.GridColumn column, bool visible = false, bool allowEdit = false, bool allowSort = false)
        {
            column.Visible = visible;
            column.OptionsColumn.AllowEdit = allowEdit;
            column.OptionsColumn.AllowSort = allowSort ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Rebinding here does not change _presenter.PointFileDatatable, which validation and the
        /// button handlers still read.
        /// </summary>
        public void BindDatatable(DataTable dt)
        {
            gridControl1.DataSource = dt;
        }

        /// <summary>
        /// Runs before an edited cell value is committed. Setting Valid to false keeps the editor
        /// open and shows ErrorText.
        /// </summary>
        private void gridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (
                gridView1.FocusedColumn == gridView1.Columns[PointConfigDataStr.Index]
                )
            {
                int fileIndex = Convert.ToInt32(e.Value);
                // The range is inclusive: 1 and 127 pass, 0 and 128 fail.
                int fileIndexMin = 1;
                int fileIndexMax = 127;
                if ((fileIndex < fileIndexMin) || (fileIndex > fileIndexMax))
                {
                    // The bounds are substituted before translation, so GTR receives the text
                    // already filled in with 1 and 127.
                    e.ErrorText = UITools.GTR("文件序号范围是[{0},".Replace("{0}", fileIndexMin.ToString()) + "{1}]".Replace("{1}", fileIndexMax.ToString()));
                    e.Valid = false;
                    return;
                }

                // The new value is compared with the Index of every row in the presenter's table.
                var ilist = _presenter.PointFileDatatable.AsEnumerable().Select(d => d.Field<int>(PointConfigDataStr.Index)).ToList<int>();
                if (ilist.Contains(fileIndex))
                {
                    e.ErrorText = UITools.GTR("文件序号重复，请重新输入");
                    e.Valid = false;
                }
                else
                {

                }
            }
            else if (gridView1.FocusedColumn == gridView1.Columns[PointConfigDataStr.Name])
            {
                string fileName = e.Value as string;
                // "NULL" skips the duplicate check, so any number of rows may hold it.
                if (fileName == "NULL")
                {
                    return;
                }
                var nlist = _presenter.PointFileDatatable.AsEnumerable().Select(d => d.Field<string>(PointConfigDataStr.Name)).ToList<string>();
                if (nlist.Contains(fileName))
                {
                    e.ErrorText = UITools.GTR("文件名重复，请重新选择");
                    e.Valid = false;
                }
                else
                {

                }
            }
            else
            {

            }
        }

        private void OnDeleteRecv(object sender, EventArgs e)
        {
            // A negative count from the presenter cancels the delete before the grid is touched.
            int fileCount = _presenter.OnDelete();
            if (fileCount < 0)
            {
                return;
            }
            // Row handle 0 is unselected first, so the first row is never deleted here.
            gridView1.UnselectRow(0);
            int[] rows = gridView1.GetSelectedRows();
            if (rows.Length == 0)
            {
                return;
            }
            // Sorting gives the highest selected handle, which is used to place focus after the
            // delete.
            Array.Sort(rows);
            int lastRowIndex = rows[rows.Length - 1];
            gridView1.DeleteSelectedRows();
            _presenter.DataSort();
            _presenter.RefreshErrConfigIndexList();
            gridControl1.DataSource = _presenter.PointFileDatatable;

            // Focus goes to the row above the last deleted one, clamped to the new last row.
            // Example: deleting rows {2,5} gives target 4; if only 3 rows remain, the target
            // becomes 2.
            int targetRowIndex = lastRowIndex > 0 ? lastRowIndex - 1 : 0;
            if (targetRowIndex >= gridView1.RowCount && gridView1.RowCount > 0)
            {
                targetRowIndex = gridView1.RowCount - 1;
            }
            gridView1.UnselectRow(0);
            gridView1.FocusedRowHandle = targetRowIndex;
            gridView1.SelectRow(targetRowIndex);
        }

        private void OnAddRecv(object sender, EventArgs e)
        {
            // The presenter reports the new row count. Anything below 1 means nothing was added.
            int fileCount = _presenter.OnIncreased(sender, e);
            if (fileCount < 1)
            {
                return;
            }
            _presenter.DataSort();
            _presenter.RefreshErrConfigIndexList();
            gridControl1.DataSource = _presenter.PointFileDatatable;
            gridView1.UnselectRow(0);
            // After sorting, focus and selection go to handle fileCount-1, the last row. Example:
            // count 4 gives handle 3.
            gridView1.FocusedRowHandle = fileCount - 1;
            gridView1.SelectRow(fileCount - 1);
        }
        private void OnSortRecv(object sender, EventArgs e)
        {
            // Unlike add and delete, sorting does not refresh the error row list.
            _presenter.DataSort();
            gridControl1.DataSource = _presenter.PointFileDatatable;
        }
        /// <summary>
        /// Handlers are added on every call, so each call adds another subscription of all three
        /// handlers to the same panel.
        /// </summary>
        public Control GetOperatePanel()
        {
            if (_opPanel == null)
            {
                _opPanel = new PointFileConfigSetView();
            }
            _opPanel.AddEvent += OnAddRecv;
            _opPanel.DelEvent += OnDeleteRecv;
            _opPanel.SortEvent += OnSortRecv;
            return _opPanel;
        }
        #endregion

        private void gridView1_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // Ignore suppresses the grid's own error message box, and HideEditor closes the editor
            // so the cell keeps its previous value.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
            this.gridView1.HideEditor();
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // When focus moves between rows while the Name column is focused, the dropdown is
            // rebuilt from the current table.
            if (gridView1.FocusedColumn == gridView1.Columns[PointConfigDataStr.Name])
            {
                refreshSelectList();
            }
        }

        private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The row with Index 0 that holds the project's default file name cannot be edited.
            // The casts expect Index to be an int and Name a string.
            DataRow dr = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            if (dr != null && (int)dr[PointConfigDataStr.Index] == 0 &&
                ((string)dr[PointConfigDataStr.Name]) == _presenter.RcProject.GlobalPositionVars.DefaultFileName)
            {
                // 默认文件所在行禁止编辑
                e.Cancel = true;
            }
        }

        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // ErrConfigIndexList entries are matched against grid row handles. Matching rows get
            // an IndianRed background; all others are set to white.
            if (_presenter.ErrConfigIndexList.Contains(e.RowHandle))
            {
                // 设置错误配置行的背景色  
                e.Appearance.BackColor = Color.IndianRed;
            }
            else
            {
                e.Appearance.BackColor = Color.White;
            }
        }
    }
}
