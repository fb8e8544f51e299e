/*
 * Hosts a DevExpress grid for editing parameters: each data row carries a Parameter object in its
 * Parameter.FieldParamObject column, and columns named Value1, Value2 and so on map to elements 0,
 * 1 and so on of that parameter. CreateDataPanel builds the GridControl and its main GridView and
 * wires the view's events, and the Load handler then builds one shared editor per cell editor
 * type. As editing starts, CustomRowCellEditForEditing hands a cell the editor that matches its
 * element's EditorType. ShowingEditor blocks read-only columns and elements, ValidatingEditor
 * checks input against the element and writes accepted values straight into it, and CustomDrawCell
 * and CustomColumnDisplayText colour and format cells from the element's flags. The refresh and
 * save hooks store the scroll position and focused row before the work and restore them after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;


namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Subclasses supply the rows and can override InitBaseView, UpdateParamterRange,
    /// RestoreParamterRange and gridView_MouseUp. Any column whose FieldName starts with "Value"
    /// must end in a 1-based number for the value handlers to work.
    /// </summary>
    public class ParamSetBaseView : DataView
    {
        /// <summary>
        /// 单元格编辑器集合
        /// </summary>
        protected RepositoryItemTextEdit Doublef3Edit;
        /// <summary>
        /// Each of these editors is a single instance shared by every cell that uses it. It is
        /// created in InitCellEditor and handed out per cell by the CustomRowCell helpers.
        /// </summary>
        protected RepositoryItemTextEdit Doublef6Edit;
        protected RepositoryItemTextEdit Doublef10Edit;
        protected RepositoryItemTextEdit IntEdit;
        protected RepositoryItemRadioGroup BooleanEdit;
        protected RepositoryItemTextEdit StringEdit;
        protected RepositoryItemCheckEdit CheckEdit;
        protected RepositoryItemComboBox Combox;

        // 控件属性
        protected GridView MainGridView { get; set; }
        /// <summary>
        /// Both grid properties stay null until CreateDataPanel runs, and most methods below
        /// dereference them without a check.
        /// </summary>
        protected GridControl GridControl { get; set; }

        /// <summary>
        /// Refresh and Save each store the scroll position and focused row here in their Begin hook
        /// and restore them in their Finish hook. The two pairs share these fields, so a later
        /// Begin overwrites whatever the other pair stored.
        /// </summary>
        private int _topRowIndex;
        private int _focusRowHandle;

        // GridControl上不能出现右键菜单
        private ContextMenu _emptyMenu;

        /// <summary>
        /// 行改变事件，编辑器控件的tips显示
        /// </summary>
        public event EventHandler FocusedDataRowChangedEvent;

        /// <summary>
        /// Disposed in Dispose only when it is not null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent only wires the Load handler, so _emptyMenu already exists when Load
        /// later builds the editors that use it.
        /// </summary>
        public ParamSetBaseView()
        {
            InitializeComponent();
            _emptyMenu = new System.Windows.Forms.ContextMenu();
        }

        /// <summary>
        /// Adds fun to FocusedDataRowChangedEvent, which gridView_FocusedRowChanged raises. Adding
        /// the same delegate twice makes it run twice.
        /// </summary>
        public void BindFocusedDataRowChanged(EventHandler fun)
        {
            this.FocusedDataRowChangedEvent += fun;
        }

        /// <summary>
        /// 初始化单元格编辑器
        /// </summary>
        private void InitCellEditor()
        {
            // Clearing first means a second call replaces the registered editors instead of adding
            // duplicates. This line needs GridControl to be set, which only CreateDataPanel does.
            GridControl.RepositoryItems.Clear();
            InitDoublef3Edit();
            InitDoublef6Edit();
            InitDoublef10Edit();
            InitIntEdit();
            InitBooleanEdit();
            InitDiscreteEdit();
            InitStringEdit();
            InitCheckEdit();
            // Each call adds one more Disposed handler.
            DoAfterDisposed();
        }

        private void DoAfterDisposed()
        {
            // Detaches the grid's data source once the view is disposed. The null check covers a
            // view that never created its grid.
            this.Disposed += (sender, args) =>
            {
                if (GridControl != null)
                    GridControl.DataSource = null;
            };
        }

        // 实数型参数需要输入三位小数
        private void InitDoublef3Edit()
        {
            // A numeric mask with eight optional digits and one required digit before a fixed
            // three-digit fraction, so 2.5 is shown as 2.500. UseMaskAsDisplayFormat applies the
            // same format when the cell is not being edited.
            Doublef3Edit = new RepositoryItemTextEdit();
            Doublef3Edit.Mask.MaskType = MaskType.Numeric;
            Doublef3Edit.Mask.EditMask = @"########0.000";
            Doublef3Edit.Mask.AutoComplete = AutoCompleteType.None;
            Doublef3Edit.Mask.UseMaskAsDisplayFormat = true;

            Doublef3Edit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            Doublef3Edit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            // The empty menu stops a right-click inside the editor from showing the default
            // text-box menu.
            Doublef3Edit.ContextMenu = _emptyMenu;

            Doublef3Edit.AccessibleName = "Doublef3Edit";
            // Registering the item with the grid is what lets CustomRowCellEditForEditing assign
            // it to cells.
            GridControl.RepositoryItems.Add(Doublef3Edit);
        }

        // 实数型参数需要输入六位小数
        private void InitDoublef6Edit()
        {
            // Same setup as Doublef3Edit but with six fixed decimals, so 2.5 is shown as 2.500000.
            Doublef6Edit = new RepositoryItemTextEdit();
            Doublef6Edit.Mask.MaskType = MaskType.Numeric;
            Doublef6Edit.Mask.EditMask = @"########0.000000";
            Doublef6Edit.Mask.AutoComplete = AutoCompleteType.None;
            Doublef6Edit.Mask.UseMaskAsDisplayFormat = true;

            Doublef6Edit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            Doublef6Edit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            Doublef6Edit.ContextMenu = _emptyMenu;

            Doublef6Edit.AccessibleName = "Doublef6Edit";
            GridControl.RepositoryItems.Add(Doublef6Edit);
        }

        // 实数型参数需要输入十位小数
        private void InitDoublef10Edit()
        {
            // Same setup again with ten fixed decimals.
            Doublef10Edit = new RepositoryItemTextEdit();
            Doublef10Edit.Mask.MaskType = MaskType.Numeric;
            Doublef10Edit.Mask.EditMask = @"########0.0000000000";
            Doublef10Edit.Mask.AutoComplete = AutoCompleteType.None;
            Doublef10Edit.Mask.UseMaskAsDisplayFormat = true;

            Doublef10Edit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            Doublef10Edit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            Doublef10Edit.ContextMenu = _emptyMenu;

            Doublef10Edit.AccessibleName = "Doublef10Edit";
            GridControl.RepositoryItems.Add(Doublef10Edit);
        }

        // 整数型参数
        private void InitIntEdit()
        {
            // The "d" numeric mask accepts whole numbers only.
            IntEdit = new RepositoryItemTextEdit();
            IntEdit.Mask.MaskType = MaskType.Numeric;
            // Numeric mask for integer input.
            IntEdit.Mask.EditMask = @"d";
            IntEdit.Mask.AutoComplete = AutoCompleteType.None;
            IntEdit.Mask.UseMaskAsDisplayFormat = true;


            IntEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            IntEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            IntEdit.ContextMenu = _emptyMenu;

            IntEdit.AccessibleName = "IntEdit";
            GridControl.RepositoryItems.Add(IntEdit);
        }

        // Boolean型参数
        private void InitBooleanEdit()
        {
            // Two radio items whose values are the booleans false and true, so the cell's value is
            // stored as a bool.
            BooleanEdit = new RepositoryItemRadioGroup();
            BooleanEdit.Items.Add(new RadioGroupItem(false, "False"));
            BooleanEdit.Items.Add(new RadioGroupItem(true, "True"));

            BooleanEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            BooleanEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            BooleanEdit.ContextMenu = _emptyMenu;

            BooleanEdit.AccessibleName = "BooleanEdit";
            GridControl.RepositoryItems.Add(BooleanEdit);
        }

        // String型参数
        private void InitStringEdit()
        {
            // A plain text editor with no mask, so any string can be typed.
            StringEdit = new RepositoryItemTextEdit();

            StringEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            StringEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            StringEdit.ContextMenu = _emptyMenu;

            StringEdit.AccessibleName = "StringEdit";
            GridControl.RepositoryItems.Add(StringEdit);
        }

        // CheckBox型参数
        private void InitCheckEdit()
        {
            // A check box editor for cells whose element has the Check editor type.
            CheckEdit = new RepositoryItemCheckEdit();

            CheckEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            CheckEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            CheckEdit.ContextMenu = _emptyMenu;

            CheckEdit.AccessibleName = "CheckEdit";
            GridControl.RepositoryItems.Add(CheckEdit);
        }

        private void InitDiscreteEdit()
        {
            // Starts with no items, because CustomRowCellDiscreteEdit refills it for each discrete
            // cell.
            Combox = new RepositoryItemComboBox();

            Combox.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            Combox.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            Combox.ContextMenu = _emptyMenu;

            Combox.AccessibleName = "Combox";
            GridControl.RepositoryItems.Add(Combox);
        }

        /// <summary>
        /// 初始化视图（样式）
        /// </summary>
        protected virtual void InitBaseView(object dataSource)
        {
        }

        /// <summary>
        /// 添加一个grid列分组。
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="gridView"></param>
        /// <returns></returns>
        public bool AddColumnGroup(string columnName, GridView gridView = null)
        {
            // Any exception raised while finding or grouping the column is caught and reported as
            // false.
            try
            {
                if (gridView == null)
                {
                    // When no view is given, MainGridView is used.
                    gridView = MainGridView;
                }

                gridView.Columns[columnName].Group();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 展开所有分组
        /// </summary>
        public void ExpandAllGroups()
        {
            // Covers every view in the grid's collection and skips any that is not a GridView or
            // has no grouping.
            foreach (BaseView baseView in GridControl.ViewCollection)
            {
                GridView gridView = baseView as GridView;
                if (gridView == null)
                {
                    continue;
                }

                if (gridView.GroupCount > 0)
                {
                    gridView.ExpandAllGroups();
                }
            }
        }

        /// <summary>
        /// 展开所有层
        /// </summary>
        public void ExpandAllLevels()
        {
            // Works on MainGridView only. It expands the groups first and then every master row,
            // so detail rows open as well.
            if (MainGridView.GroupCount > 0)
            {
                MainGridView.ExpandAllGroups();
            }

            // BeginUpdate and EndUpdate batch the redraw so that the per-row expansion repaints
            // only once.
            MainGridView.BeginUpdate();
            for (int i = 0; i < MainGridView.RowCount; i++)
            {
                MainGridView.SetMasterRowExpanded(i, true);
            }

            MainGridView.EndUpdate();
        }

        /// <summary>
        /// 刷新所有视图（样式）
        /// </summary>
        public void RefreshGridView()
        {
            // An empty BeginUpdate/EndUpdate pair makes each view redraw once without changing its
            // data.
            foreach (BaseView gridView in GridControl.ViewCollection)
            {
                gridView.BeginUpdate();
                gridView.EndUpdate();
            }
        }

        /// <summary>
        /// 调整视图
        /// </summary>
        public void GridViewBestFit()
        {
            // Sizes the grid's columns through RenroRix.ResizeEveryCol.
            RenroRix.ResizeEveryCol(GridControl, true);
        }

        /// <summary>
        /// 执行刷新参数动作之前执行的一些操作
        /// </summary>
        protected override void RefreshBegin()
        {
            // Stores the scroll position and focused row before the refresh reloads the rows.
            _topRowIndex = MainGridView.TopRowIndex;
            _focusRowHandle = MainGridView.FocusedRowHandle;
            base.RefreshBegin();
        }

        /// <summary>
        /// 执行刷新参数动作结束之后执行的一些操作
        /// </summary>
        protected override void RefreshFinish()
        {
            // The data is reloaded, groups are expanded and columns are refit first, so that the
            // stored scroll position and focus are applied to the final layout and are not reset
            // by those steps.
            MainGridView.RefreshData();
            ExpandAllGroups();
            GridViewBestFit();
            MainGridView.TopRowIndex = _topRowIndex;
            MainGridView.FocusedRowHandle = _focusRowHandle;
        }

        /// <summary>
        /// 执行保存参数动作之前执行的一些操作
        /// </summary>
        protected override void SaveBegin()
        {
            // Stores the same two values as RefreshBegin, for SaveFinish to restore.
            _topRowIndex = MainGridView.TopRowIndex;
            _focusRowHandle = MainGridView.FocusedRowHandle;
            base.SaveBegin();
        }

        /// <summary>
        /// 执行保存参数动作结束之后执行的一些操作
        /// </summary>
        protected override void SaveFinish()
        {
            // Only redraws here instead of reloading, then restores the stored position and focus.
            RefreshGridView();
            MainGridView.TopRowIndex = _topRowIndex;
            MainGridView.FocusedRowHandle = _focusRowHandle;
        }

        /// <summary>
        /// Base Write
        /// </summary>
        /// <param name="controller"></param>
        protected override void BaseWrite(Controller controller)
        {
            // Each GetItemPathCode call takes the previous result as its parent, and code3 is the
            // path code that is written.
            string pathCode = Command.GetItemPathCode(controller.PathCode, 0x12000000u);
            string code2 = Command.GetItemPathCode(pathCode, 0x12010000u);
            string code3 = Command.GetItemPathCode(code2, 0x12010300u);

            // If the controller's flag check passes at once, the write happens with no wait.
            if (controller.ConfirmCanWriteAndSaveParamFlag(false))
            {
                Command.BaseWrite(code3);
            }
            else
            {
                // Otherwise the flag is checked up to 80 more times, 50 ms apart, which blocks the
                // calling thread for at most about 4 seconds. The first check that passes triggers
                // the write and ends the loop.
                for (int j = 0; j < 80; j++)
                {
                    System.Threading.Thread.Sleep(50);
                    if (controller.ConfirmCanWriteAndSaveParamFlag(false))
                    {
                        Command.BaseWrite(code3);
                        break;
                    }
                    else
                    {
                        if (j == 79)
                        {
                            // After the 80th failed check the method calls the flag check once
                            // with true and performs no write.
                            controller.ConfirmCanWriteAndSaveParamFlag(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// showing editor 事件处理程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Each early exit cancels the editor, so a cell with no Parameter or no matching
            // element cannot be edited.
            GridView gridView = sender as GridView;
            if (gridView == null)
            {
                return;
            }

            // 去掉第二列等只读列的编辑器
            if (gridView.FocusedColumn.ReadOnly)
            {
                e.Cancel = true;
                return;
            }

            // The DataRow is null for rows with no data row behind them, such as group rows.
            DataRow focusedDataRow = gridView.GetFocusedDataRow();
            if (focusedDataRow == null)
            {
                e.Cancel = true;
                return;
            }

            Parameter param = focusedDataRow[Parameter.FieldParamObject] as Parameter;
            if (param == null)
            {
                e.Cancel = true;
                return;
            }

            // GetValueIndex returns -1 for columns that are not value columns, and the range check
            // also rejects columns beyond the parameter's element count.
            int index = GetValueIndex(gridView.FocusedColumn);
            if (index < 0 || index >= param.Count())
            {
                e.Cancel = true;
                return;
            }

            // The element's own ReadOnly flag decides the cancel. UpdateParamterRange runs
            // afterwards whether or not the editor was cancelled.
            e.Cancel = param[index].ReadOnly;
            UpdateParamterRange();
        }

        // 当编辑框弹出时，调用此函数，父类将此空函数覆写，在能够实现还原选中cell的数值。
        protected void gridView_ShownEditor(object sender, EventArgs e)
        {
            // Runs after the editor is shown, pairing with the UpdateParamterRange call in
            // ShowingEditor.
            RestoreParamterRange();
        }

        /// <summary>
        /// 更新参数的值。
        /// </summary>
        protected virtual void UpdateParamterRange()
        {
        }

        /// <summary>
        /// 还原参数的值。
        /// </summary>
        protected virtual void RestoreParamterRange()
        {
        }

        /// <summary>
        /// Maps a "ValueN" column to element index N-1. For example, "Value3" has "Value" removed,
        /// leaving "3", and returns 2. Null columns and other names return -1. A name that is only
        /// "Value" or has non-digits after it makes Convert.ToInt32 throw.
        /// </summary>
        protected int GetValueIndex(GridColumn column)
        {
            if (column == null)
            {
                return -1;
            }

            if (!column.FieldName.StartsWith("Value"))
            {
                return -1;
            }

            string str = column.FieldName.Remove(0, "Value".Length);

            return Convert.ToInt32(str) - 1;
        }

        /// <summary>
        /// 行改变事件处理程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null)
            {
                return;
            }

            // Row changes onto rows with no data row or no Parameter are ignored, so no message is
            // shown and no event is raised.
            if (gridView.GetFocusedDataRow() == null)
            {
                return;
            }

            Parameter param = gridView.GetFocusedDataRow()[Parameter.FieldParamObject] as Parameter;
            if (param == null)
            {
                return;
            }

            // Shows the parameter's Description as a message. It then passes the event and the
            // focused DataRow, used as sender, to EventTrigger.TriggerEvent.
            SetMessage(param.Description, NotifyType.Message);
            EventTrigger.TriggerEvent(FocusedDataRowChangedEvent, gridView.GetFocusedDataRow(), EventArgs.Empty);
        }

        /// <summary>
        /// 选择特定单元格编辑器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            // The editor is chosen from the focused row and column, not from the row handle in e,
            // so the editor follows the cell being edited.
            GridView gridView = sender as GridView;
            if (gridView == null)
            {
                return;
            }

            if (gridView.GetFocusedDataRow() == null)
            {
                return;
            }

            Parameter param = gridView.GetFocusedDataRow()[Parameter.FieldParamObject] as Parameter;
            if (param == null)
            {
                return;
            }

            int index = GetValueIndex(gridView.FocusedColumn);
            if (index < 0 || index >= param.Count())
            {
                return;
            }

            // Editor types not listed leave e.RepositoryItem unchanged, so the column's default
            // editor is used.
            switch (param[index].EditorType)
            {
                case CellEditorType.Doublef3:
                    CustomRowCellDoublef3Edit(e);
                    break;
                case CellEditorType.Doublef6:
                    CustomRowCellDoublef6Edit(e);
                    break;
                case CellEditorType.Doublef10:
                    CustomRowCellDoublef10Edit(e);
                    break;
                case CellEditorType.Int:
                    CustomRowCellIntEdit(e);
                    break;
                case CellEditorType.Boolean:
                    CustomRowCellBooleanEdit(e);
                    break;
                case CellEditorType.Discrete:
                    // This case receives the single element rather than the whole parameter,
                    // because its option list comes from that element.
                    CustomRowCellDiscreteEdit(e, param[index]);
                    break;
                case CellEditorType.String:
                    CustomRowCellStringEdit(e);
                    break;
                case CellEditorType.Check:
                    CustomRowCellCheckEdit(e);
                    break;
                default:
                    break;
            }
        }

        private void CustomRowCellDoublef3Edit(CustomRowCellEditEventArgs e)
        {
            // Each helper repeats the Value-column check before assigning its shared editor.
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            e.RepositoryItem = this.Doublef3Edit;
        }

        private void CustomRowCellDoublef6Edit(CustomRowCellEditEventArgs e)
        {
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            e.RepositoryItem = this.Doublef6Edit;
        }

        private void CustomRowCellDoublef10Edit(CustomRowCellEditEventArgs e)
        {
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            e.RepositoryItem = this.Doublef10Edit;
        }

        private void CustomRowCellIntEdit(CustomRowCellEditEventArgs e)
        {
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            e.RepositoryItem = this.IntEdit;
        }

        private void CustomRowCellBooleanEdit(CustomRowCellEditEventArgs e)
        {
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            e.RepositoryItem = this.BooleanEdit;
        }

        /// <summary>
        /// 为离散值参数填入可选值列表
        /// </summary>
        /// <param name="e"></param>
        /// <param name="param"></param>
        private void CustomRowCellDiscreteEdit(CustomRowCellEditEventArgs e, Parameter param)
        {
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            // Elements that are not DiscreteStringNumber keep the default editor.
            DiscreteStringNumber discrete = param as DiscreteStringNumber;
            if (discrete == null)
            {
                return;
            }

            // The combo box is shared by all discrete cells, so its items are cleared and refilled
            // with this element's options each time it is assigned.
            e.RepositoryItem = Combox;
            Combox.Items.Clear();
            Combox.Items.AddRange(discrete.OptionalString);
        }

        private void CustomRowCellStringEdit(CustomRowCellEditEventArgs e)
        {
            if (!e.Column.FieldName.StartsWith("Value")) return;

            e.RepositoryItem = this.StringEdit;
        }

        private void CustomRowCellCheckEdit(CustomRowCellEditEventArgs e)
        {
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            e.RepositoryItem = this.CheckEdit;
        }

        #region 创建GridControl子控件

        /// <summary>
        ///  创建数据面板。
        /// </summary>
        public override Control CreateDataPanel()
        {
            // MainGridView is created before InitGridControl because that method sets it as the
            // grid's MainView.
            this.GridControl = new DevExpress.XtraGrid.GridControl();
            this.MainGridView = new GridView();

            ((ISupportInitialize)(this.GridControl)).BeginInit();
            ((ISupportInitialize)(this.MainGridView)).BeginInit();

            // 初始化GridControl
            InitGridControl(this.GridControl);

            // 初始化MainGridView
            this.GridControl.ViewCollection.AddRange(new BaseView[] { this.MainGridView });
            // The view joins the grid's collection before InitGridView hooks its events.
            this.MainGridView.Name = "mainGridView";
            InitGridView(this.MainGridView);

            ((ISupportInitialize)(this.GridControl)).EndInit();
            ((ISupportInitialize)(this.MainGridView)).EndInit();

            // The same GridControl instance is kept in the property and returned.
            return GridControl;
        }

        /// <summary>
        /// 初始化GridControl
        /// </summary>
        /// <param name="gridControl"></param>
        public void InitGridControl(GridControl gridControl)
        {
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            // Relies on MainGridView having been set by CreateDataPanel before this call.
            gridControl.MainView = this.MainGridView;
            gridControl.Margin = new System.Windows.Forms.Padding(0);
            gridControl.Name = "gridControl";
            // These layout values are overridden at runtime by Dock fill.
            gridControl.Size = new System.Drawing.Size(395, 495);
            gridControl.TabIndex = 0;

            // The Paint handler draws a border over the grid on every repaint.
            gridControl.Paint += gridControl_Paint;
        }

        private void gridControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a one-pixel light-grey border. Bounds is in parent coordinates, so X and Y are
            // reset to 0, and Width and Height are cut by one so that the right and bottom lines
            // fall inside the control. A 395x495 grid gets a rectangle at 0,0 of size 394x494.
            using (Pen borderPen = new Pen(Color.FromArgb(213, 213, 213), 1))
            {
                Rectangle rc = (sender as Control).Bounds;
                rc.Width -= 1;
                rc.Height -= 1;
                rc.X = 0;
                rc.Y = 0;
                e.Graphics.DrawRectangle(borderPen, rc);
            }
        }

        // 初始化grid view
        public void InitGridView(GridView gridView)
        {
            // Links the view back to the grid that CreateDataPanel created.
            gridView.GridControl = this.GridControl;
            // Turns off filtering, the find panel, column, footer and group-panel menus, sorting,
            // the group panel and the row indicator, so the user can only read and edit cells.
            gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            gridView.OptionsFilter.AllowFilterEditor = false;
            gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            gridView.OptionsFilter.AllowMRUFilterList = false;
            gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsDetail.DetailMode = DetailMode.Default;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsDetail.ShowEmbeddedDetailIndent = DefaultBoolean.True;

            gridView.OptionsCustomization.AllowSort = false;

            // 修改分组栏的格式
            gridView.GroupFormat = "[#image]{1}{2}";

            // Every per-cell behaviour of this class comes from these handlers. A view set up
            // without InitGridView gets no editors, validation or colouring.
            gridView.CustomDrawCell += gridView_CustomDrawCell;
            gridView.CustomRowCellEditForEditing += gridView_CustomRowCellEditForEditing;
            gridView.ShowingEditor += gridView_ShowingEditor;
            gridView.ShownEditor += gridView_ShownEditor;
            gridView.FocusedRowChanged += gridView_FocusedRowChanged;
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
            gridView.ValidatingEditor += gridView_ValidatingEditor;
            gridView.RowStyle += gridView_RowStyle;

            gridView.KeyPress += gridView_KeyPress;
            gridView.MouseUp += gridView_MouseUp;
        }

        /// <summary>
        /// Empty here, so subclasses can react to mouse-up by overriding it.
        /// </summary>
        protected virtual void gridView_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void gridView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void RepositoryItem_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void ShowEditorByMouse()
        {
        }

        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Selected rows get white text on blue. HighPriority makes this appearance win over
            // column appearance settings.
            GridView gridView = sender as GridView;
            if (gridView.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // Null-returning paths leave e.Valid at its incoming value and do not touch the
                // error flag.
                GridView gridView = sender as GridView;
                if (gridView == null)
                {
                    return;
                }

                Parameter param = gridView.GetFocusedDataRow()[Parameter.FieldParamObject] as Parameter;
                if (param == null)
                {
                    return;
                }

                int index = GetValueIndex(gridView.FocusedColumn);
                if (index < 0 || index >= param.Count())
                {
                    return;
                }

                // On invalid input the element's GetRange text becomes the error message, and the
                // shared CommonHelper flag records that validation failed.
                if (!param[index].IsValueValid(e.Value))
                {
                    e.Valid = false;
                    e.ErrorText = param[index].GetRange();
                    CommonHelper.IsGridViewValidateError = true;
                    return;
                }

                e.Valid = true;
                // Accepted input is written into the Parameter element right away, and the flag is
                // cleared.
                param[index].Value = e.Value;
                CommonHelper.IsGridViewValidateError = false;
            }
            catch (Exception ex)
            {
                // Any exception rejects the value, is logged and sets the error flag.
                e.Valid = false;
                Logger.LogException(ex);
                CommonHelper.IsGridViewValidateError = true;
            }
        }

        /// <summary>
        /// 根据不同的值类型，区分显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            #region 修正滚轮问题

            // Runs for every drawn cell. The handlers are removed before being added so that each
            // is attached only once no matter how often the cell repaints. Assigning from a new
            // item whose AllowMouseWheel is false keeps the wheel from changing the cell's value.
            GridCellInfo CI = e.Cell as GridCellInfo;
            CI.Editor.MouseWheel -= Editor_MouseWheel;
            CI.Editor.MouseWheel += Editor_MouseWheel;
            CI.Editor.AllowMouseWheel = false;
            CI.Editor.EditValueChanging -= Editor_EditValueChanging;
            CI.Editor.EditValueChanging += Editor_EditValueChanging;

            RepositoryItem newRepoItem = new RepositoryItem();
            newRepoItem.AllowMouseWheel = false;
            CI.Editor.Assign(newRepoItem);

            #endregion

            GridView gridView = sender as GridView;
            if (gridView == null)
            {
                return;
            }

            //只对获取值的列进行修改
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            // Uses e.RowHandle rather than the focused row, because every visible cell is drawn
            // and not only the focused one.
            DataRow focusedDataRow = gridView.GetDataRow(e.RowHandle);
            if (focusedDataRow == null)
            {
                return;
            }

            Parameter param = focusedDataRow[Parameter.FieldParamObject] as Parameter;
            if (param == null)
            {
                return;
            }

            int index = GetValueIndex(e.Column);
            if (index < 0 || index >= param.Count())
            {
                return;
            }

            // A modified but unsaved element gets white on amber, and a saved and unmodified
            // element gets white on green. When both flags are set, or neither is, the default
            // colours are kept.
            if (param[index].Modified && !param[index].Saved)
            {
                e.Appearance.BackColor = Color.FromArgb(210, 150, 0);
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
            }
            else if (param[index].Saved && !param[index].Modified)
            {
                e.Appearance.BackColor = Color.FromArgb(45, 160, 75);
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
            }

            // Read-only is checked last, so it overrides either colour with black on white.
            if (param[index].ReadOnly)
            {
                e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                e.Appearance.ForeColor = Color.FromArgb(0, 0, 0);
            }
        }

        private void Editor_EditValueChanging(object sender, ChangingEventArgs e)
        {
        }

        private void Editor_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event handled stops it from reaching the editor.
            HandledMouseEventArgs ee = e as HandledMouseEventArgs;
            if (ee != null)
            {
                ee.Handled = true;
            }
        }

        /// <summary>
        /// 设置显示单元格内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null)
            {
                return;
            }

            //只对获取值的列进行修改
            if (!e.Column.FieldName.StartsWith("Value"))
            {
                return;
            }

            try
            {
                // Converts the data source row index into a row handle before looking up the
                // DataRow.
                int handle = gridView.GetRowHandle(e.ListSourceRowIndex);

                Parameter param = gridView.GetDataRow(handle)[Parameter.FieldParamObject] as Parameter;
                if (param == null)
                {
                    return;
                }

                int index = GetValueIndex(e.Column);
                if (index < 0 || index >= param.Count())
                {
                    return;
                }

                // The cell shows the element's ToString text instead of the raw cell value.
                e.DisplayText = param[index].ToString();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        private void ParamSetBaseView_Load(object sender, EventArgs e)
        {
            // Runs on Load and therefore needs CreateDataPanel to have created GridControl first.
            InitCellEditor();
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of the components container, followed by the base class's
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer sizes for the panels and this control and hooks Load, which is where
        /// the cell editors get built.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(10, 336);
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(493, 357);
            // 
            // ParamSetBaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ParamSetBaseView";
            this.Size = new System.Drawing.Size(499, 423);
            this.Load += new System.EventHandler(this.ParamSetBaseView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
