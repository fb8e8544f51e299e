/*
 * Static helpers for DevExpress WinForms views. They set up grid views, combo boxes, text edit
 * masks, labels and buttons; they keep a shared list of open views in formLists, which the Find
 * methods search by exact type; and they check controller state before an operation, logging the
 * reason it is refused. The numeric validators parse text as double and test it against optional
 * minimum and maximum bounds and the range of a RobotParamDataType. Failures either show a dialog
 * or come back in errorText. GridViewValidatingEditor chains IsMinValueValid or IsMaxValueValid
 * with IsValueValid for grid cell edits, and doublef10 is one format shared by the double mask and
 * the double repository editor.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// UI相关工具类，用来设置控件的基础属性
    /// </summary>
    public class UIHelper
    {
        /// <summary>
        /// 用来记录所有已经打开的窗口
        /// </summary>
        public static List<ContainerControl> formLists = new List<ContainerControl>();
        /// <summary>
        /// Gives a grid repository editor a regex mask for a decimal with an optional leading minus
        /// and at most four digits after the point. For example, "-12.3456" and "7." can be typed,
        /// but a fifth decimal such as "1.23456" cannot.
        /// </summary>
        public static void SetItemTextEditPro(RepositoryItemTextEdit edit)
        {
            //数值类型的编辑框
            edit.Mask.EditMask = "-?\\d*\\.?\\d{0,4}";
            // With a RegEx mask type the editor refuses keystrokes that cannot lead to a match of
            // the pattern above.
            edit.Mask.MaskType = MaskType.RegEx;
            edit.Mask.AutoComplete = AutoCompleteType.Default;
        }

        /// <summary>
        /// Lets the label render HTML tags and wrap long text onto new lines. UseTextOptions must
        /// be true or the WordWrap setting is ignored. Vertical auto-size keeps the width fixed and
        /// grows the height to fit the wrapped lines.
        /// </summary>
        public static void SetLabelProperty(LabelControl labelControl)
        {
            labelControl.AllowHtmlString = true;
            labelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl.Appearance.Options.UseTextOptions = true;
            labelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        }

        /// <summary>
        /// Sets Editable and ReadOnly as an opposite pair, so the view is either open to editing or
        /// fully read-only. IsEditAppointColumnData and IsEditMutiColumnData call this before
        /// narrowing editing per column.
        /// </summary>
        public static void IsAllowEditGridView(GridView gridView, bool isEdit = true)
        {
            gridView.OptionsBehavior.Editable = isEdit;
            gridView.OptionsBehavior.ReadOnly = !isEdit;
        }

        /// <summary>
        /// Puts the whole view into the isEdit state. The one column whose FieldName matches
        /// exactly (string.Equals is case-sensitive) gets AllowEdit = isEdit, and every other
        /// column gets the opposite. With isEdit true, only that column accepts edits. A blank
        /// field name returns before the view is changed.
        /// </summary>
        public static void IsEditAppointColumnData(GridView gridView, string needEditColumnFieldName, bool isEdit = true)
        {
            if (string.IsNullOrWhiteSpace(needEditColumnFieldName))
                return;
            IsAllowEditGridView(gridView, isEdit: isEdit);
            // A view with no columns is still switched by the call above; only the per-column loop
            // is skipped.
            if (gridView.Columns.Count > 0)
            {
                foreach (GridColumn column in gridView.Columns)
                {
                    if (column.FieldName.Equals(needEditColumnFieldName))
                    {
                        column.OptionsColumn.AllowEdit = isEdit;
                    }
                    else
                    {
                        column.OptionsColumn.AllowEdit = !isEdit;
                    }
                }
            }
        }

        /// <summary>
        /// 根据指定列的信息进行切换编辑
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="needEditColumnFieldNameList"></param>
        /// <param name="isEdit"></param>
        public static void IsEditMutiColumnData(GridView gridView, List<string> needEditColumnFieldNameList, bool isEdit = true)
        {
            // Returns without touching the view when the list is null or empty. Membership uses
            // List.Contains, so a column matches only on an exact FieldName. For example, isEdit
            // true with {"Min","Max"} gives those two columns AllowEdit true and every other
            // column false.
            if (needEditColumnFieldNameList == null || needEditColumnFieldNameList.Count <= 0)
                return;
            IsAllowEditGridView(gridView, isEdit: isEdit);
            if (gridView.Columns.Count > 0)
            {
                foreach (GridColumn column in gridView.Columns)
                {
                    if (needEditColumnFieldNameList.Contains(column.FieldName))
                    {
                        column.OptionsColumn.AllowEdit = isEdit;
                    }
                    else
                    {
                        column.OptionsColumn.AllowEdit = !isEdit;
                    }
                }
            }
        }

        /// <summary>
        /// 设备列表
        /// </summary>
        /// <param name="gridView"></param>
        public static void GridviewSetting(GridView gridView)
        {
            //右击某行，是否可以copy
            gridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;

            // Copying stays off for collapsed group data and for column headers too, so no
            // clipboard path is left open.
            gridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;

            gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            //禁止列上右击末尾会出现弹框
            gridView.OptionsCustomization.AllowColumnMoving = false;

            //禁止定制上显示最右上角的小图标
            gridView.OptionsCustomization.AllowFilter = false;

            //禁止显示查找框
            gridView.OptionsFind.AllowFindPanel = false;

            //禁止右击后弹出显示排序方式菜单
            gridView.OptionsMenu.EnableColumnMenu = false;

            //右击菜单禁用-复制，粘贴，清空
            gridView.OptionsMenu.EnableFooterMenu = false;

            // The group panel menu, auto filter row item, date-time grouping items, group sort
            // summary items and split item are all removed from the context menus.
            gridView.OptionsMenu.EnableGroupPanelMenu = false;

            gridView.OptionsMenu.ShowAutoFilterRowItem = false;

            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;

            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;

            gridView.OptionsMenu.ShowSplitItem = false;

            // Only one row can be selected at a time.
            gridView.OptionsSelection.MultiSelect = false;

            //去掉GroupByBox
            gridView.OptionsView.ShowGroupPanel = false;

            //去掉第一列
            gridView.OptionsView.ShowIndicator = false;

            // Header clicks do not sort, so rows stay in the order of the data source.
            gridView.OptionsCustomization.AllowSort = false;

            //设定表格是否可编辑
            gridView.OptionsBehavior.Editable = false;

            // Columns are resized to fill the view width instead of showing a horizontal scroll
            // bar.
            gridView.OptionsView.ColumnAutoWidth = true;
        }

        /// <summary>
        /// Walks every view registered on the grid control and skips any that is not a GridView. It
        /// expands group rows only in views that currently have at least one grouped column.
        /// </summary>
        public static void ExpandAllGroups(GridControl gridControl)
        {
            foreach (BaseView baseView in gridControl.ViewCollection)
            {
                GridView gridView = baseView as GridView;
                if (gridView == null)
                    continue;
                if (gridView.GroupCount > 0)
                {
                    gridView.ExpandAllGroups();
                }
            }
        }

        /// <summary>
        /// 设备列表
        /// </summary>
        /// <param name="e"></param>
        public static void SetFocusedRowAppearance(RowCellCustomDrawEventArgs e)
        {
            // Meant for a custom-draw handler. It paints the cell being drawn in the same blue
            // that GridviewSettingForCalib and GridviewSettingZeroPointRepair give the focused
            // row, with white text. BackColor2 equals BackColor, so a gradient fill looks flat.
            e.Appearance.BackColor = Color.FromArgb(255, 0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(255, 0, 140, 207);
            e.Appearance.ForeColor = Color.White;
        }

        /// <summary>
        /// 设备列表
        /// </summary>
        /// <param name="gridView"></param>
        public static void GridviewSettingForCalib(GridView gridView)
        {
            // The focused row gets solid blue and selected rows get DeepSkyBlue, both with white
            // text. The Use* flags are what make these appearance values replace the skin
            // defaults.
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 0, 140, 207);
            gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(255, 0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            //右击某行，是否可以copy
            gridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;

            gridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;

            gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            //禁止列上右击末尾会出现弹框
            gridView.OptionsCustomization.AllowColumnMoving = false;

            //禁止定制上显示最右上角的小图标
            gridView.OptionsCustomization.AllowFilter = false;

            //禁止显示查找框
            gridView.OptionsFind.AllowFindPanel = false;

            //禁止右击后弹出显示排序方式菜单
            gridView.OptionsMenu.EnableColumnMenu = false;

            //右击菜单禁用-复制，粘贴，清空
            gridView.OptionsMenu.EnableFooterMenu = false;

            gridView.OptionsMenu.EnableGroupPanelMenu = false;

            gridView.OptionsMenu.ShowAutoFilterRowItem = false;

            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;

            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;

            gridView.OptionsMenu.ShowSplitItem = false;

            gridView.OptionsSelection.MultiSelect = false;

            //去掉GroupByBox
            gridView.OptionsView.ShowGroupPanel = false;

            //去掉第一列
            gridView.OptionsView.ShowIndicator = false;
            // Columns are looked up by the field names held in ZeroPointRepairPresenter. Name and
            // TeachStatus stay visible and Tag is hidden; all three become read-only and
            // unsortable. Unlike GridviewSetting, this method leaves the view-level Editable and
            // AllowSort options as they were.
            gridviewColumnAuthoritySetting(gridView.Columns[ZeroPointRepairPresenter.Name], true, false, false);
            gridviewColumnAuthoritySetting(gridView.Columns[ZeroPointRepairPresenter.TeachStatus], true, false, false);
            gridviewColumnAuthoritySetting(gridView.Columns[ZeroPointRepairPresenter.Tag], false, false, false);
        }

        /// <summary>
        /// Applies visibility, edit and sort permissions to one column. The bool allowSort is
        /// mapped to DefaultBoolean.True or False, never Default, so the column's own setting takes
        /// precedence over the view-wide sort option.
        /// </summary>
        private static void gridviewColumnAuthoritySetting(GridColumn column, bool visible = false, bool allowEdit = false, bool allowSort = false)
        {
            column.Visible = visible;
            column.OptionsColumn.AllowEdit = allowEdit;
            column.OptionsColumn.AllowSort = allowSort ? DefaultBoolean.True : DefaultBoolean.False;
        }

        /// <summary>
        /// 设备列表
        /// </summary>
        /// <param name="gridView"></param>
        public static void GridviewSettingZeroPointRepair(GridView gridView)
        {
            // Uses the same row colors and menu restrictions as GridviewSettingForCalib but does
            // no per-column setup. Instead, row text is left-aligned and the whole view is made
            // non-editable.
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 0, 140, 207);
            gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(255, 0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            //右击某行，是否可以copy
            gridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;

            gridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;

            gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            //禁止列上右击末尾会出现弹框
            gridView.OptionsCustomization.AllowColumnMoving = false;

            //禁止定制上显示最右上角的小图标
            gridView.OptionsCustomization.AllowFilter = false;

            //禁止显示查找框
            gridView.OptionsFind.AllowFindPanel = false;

            //禁止右击后弹出显示排序方式菜单
            gridView.OptionsMenu.EnableColumnMenu = false;

            //右击菜单禁用-复制，粘贴，清空
            gridView.OptionsMenu.EnableFooterMenu = false;

            gridView.OptionsMenu.EnableGroupPanelMenu = false;

            gridView.OptionsMenu.ShowAutoFilterRowItem = false;

            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;

            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;

            gridView.OptionsMenu.ShowSplitItem = false;

            gridView.OptionsSelection.MultiSelect = false;

            //去掉GroupByBox
            gridView.OptionsView.ShowGroupPanel = false;

            //去掉第一列
            gridView.OptionsView.ShowIndicator = false;
            gridView.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="datas"></param>
        public static void InitComboBox(ComboBoxEdit comboBox, List<EnumModelClass> datas, bool isReadOnly = false)
        {
            // Disabling the text editor turns the combo into a pick-only list. Items are added
            // between BeginUpdate and EndUpdate so the list refreshes once, and the finally block
            // ends the update even if AddRange throws. Nothing is cleared first, so items are
            // appended to what the list already holds.
            comboBox.ReadOnly = isReadOnly;
            comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            var editItems = comboBox.Properties.Items;
            editItems.BeginUpdate();
            try
            {
                editItems.AddRange(datas);
            }
            finally
            {
                editItems.EndUpdate();
            }

            // Selects the first item right after loading, so the editor opens showing the first
            // entry.
            comboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Follows the same loading steps as the EnumModelClass overload. The first item is
        /// selected only when the list holds at least one item afterwards, so an empty datas on an
        /// empty combo leaves the selection untouched.
        /// </summary>
        public static void InitComboBox(ComboBoxEdit comboBox, List<int> datas, bool isReadOnly = false)
        {
            comboBox.ReadOnly = isReadOnly;
            comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            var editItems = comboBox.Properties.Items;
            editItems.BeginUpdate();
            try
            {
                editItems.AddRange(datas);
            }
            finally
            {
                editItems.EndUpdate();
            }

            if (comboBox.Properties.Items.Count > 0)
                comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="datas"></param>
        public static void InitComboBox(ComboBoxEdit comboBox, List<string> datas, bool isReadOnly = false)
        {
            // Follows the same loading steps with plain strings as items; the first string is
            // selected once loading ends.
            comboBox.ReadOnly = isReadOnly;
            comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            var editItems = comboBox.Properties.Items;
            editItems.BeginUpdate();
            try
            {
                editItems.AddRange(datas);
            }
            finally
            {
                editItems.EndUpdate();
            }

            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 向CheckedComboBoxEdit控件添加信息
        /// </summary>
        /// <param name="checkedComboBoxEdit"></param>
        /// <param name="infoList"></param>
        public static bool AddInfoToCheckedComboBoxEdit(CheckedComboBoxEdit checkedComboBoxEdit, List<string> infoList, int showSelectIndex, bool selectedAll = true)
        {
            // Returns false and leaves the control unchanged when infoList is null or empty.
            // Otherwise the existing items are replaced by infoList and the result is true.
            bool result = false;

            if (infoList != null && infoList.Count > 0)
            {
                //清除当前列表项
                checkedComboBoxEdit.Properties.Items.Clear();
                //增加列表项
                checkedComboBoxEdit.Properties.Items.AddRange(infoList.ToArray());

                //全部选中
                if (selectedAll)
                {
                    checkedComboBoxEdit.CheckAll();
                }
                else//把索引全部置零
                {
                    // With selectedAll false every item is unchecked. Items are addressed by value
                    // through the Items indexer, so each string in infoList reaches its own entry.
                    foreach (var item in infoList)
                    {
                        checkedComboBoxEdit.Properties.Items[item].CheckState = CheckState.Unchecked;
                    }
                }

                //若showSelectIndex不为负数，则选中指定下拉对象
                if (showSelectIndex >= 0)
                {
                    // A non-negative showSelectIndex overrides both branches above: every item is
                    // unchecked, then only infoList[showSelectIndex] is checked. For example,
                    // {"A","B","C"} with selectedAll true and showSelectIndex 1 ends with only "B"
                    // checked.
                    foreach (var item in infoList)
                    {
                        checkedComboBoxEdit.Properties.Items[item].CheckState = CheckState.Unchecked;
                    }
                    checkedComboBoxEdit.Properties.Items[infoList[showSelectIndex]].CheckState = CheckState.Checked;
                }


                result = true;
            }

            return result;
        }

        /// <summary>
        /// 获取CheckedComboBoxEdit控件选中的值
        /// </summary>
        /// <param name="checkedComboBoxEdit"></param>
        public static List<string> GetCheckedComboBoxEditValue(CheckedComboBoxEdit checkedComboBoxEdit)
        {
            // Each checked value is converted with ToString. When nothing is checked the method
            // returns an empty list, never null.
            List<string> values = new List<string>();

            List<object> objectList = checkedComboBoxEdit.Properties.Items.GetCheckedValues();

            if (objectList != null && objectList.Count > 0)
            {
                foreach (object obj in objectList)
                {
                    values.Add(obj.ToString());
                }
            }

            return values;
        }

        /// <summary>
        /// 添加窗口
        /// </summary>
        /// <param name="control"></param>
        public static void AddForm(ContainerControl control)
        {
            //若列表中存在类型相同的，先移除
            foreach (ContainerControl frm in formLists)
            {
                // Entries are matched by exact runtime type. The first entry of the same type is
                // removed, and break ends the foreach at once because the list has just changed
                // under its enumerator.
                if (control.GetType() == frm.GetType())
                {
                    //移除相同的窗口
                    formLists.Remove(frm);
                    break;
                }
            }

            //若列表中存在名称相同的，不允许添加
            if (formLists.FirstOrDefault(f => f.Name == control.Name) == null)
            {
                // The control is added only if no remaining entry has the same Name. For example,
                // adding a new instance of type X named "p1" first drops the old X. It is then
                // skipped if an entry of another type is also named "p1", leaving no X in the
                // list.
                formLists.Add(control);
            }
        }

        /// <summary>
        /// 删除所有的窗口
        /// </summary>
        public static void DeleteAllForm()
        {
            // 删除已经记录的在主窗口之后添加的窗口
            for (int i = formLists.Count - 1; i >= 0; i--)
            {
                // Walks from the end so that removing formLists[i] does not shift any entry still
                // to be visited. Entries whose type is exactly RobotParamView are kept; every
                // other entry is removed.
                if (typeof(RobotParamView) == formLists[i].GetType())
                {
                    continue;
                }
                else
                    formLists.Remove(formLists[i]);
            }
        }

        /// <summary>
        /// Returns the first registered entry whose runtime type is exactly RobotDataManagerView,
        /// or null when none is registered. GetType is compared, so an instance of a derived type
        /// would not match.
        /// </summary>
        public static RobotDataManagerView FindRobotDataManager()
        {
            RobotDataManagerView result = null;

            foreach (ContainerControl frm in formLists)
            {
                if (typeof(RobotDataManagerView) == frm.GetType())
                {
                    result = frm as RobotDataManagerView;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Does the same exact-type lookup for RobotParamManagerView and returns null when none is
        /// registered.
        /// </summary>
        public static RobotParamManagerView FindRobotParamManager()
        {
            RobotParamManagerView result = null;

            foreach (ContainerControl frm in formLists)
            {
                if (typeof(RobotParamManagerView) == frm.GetType())
                {
                    result = frm as RobotParamManagerView;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Does the same exact-type lookup for RobotParamView, the one type that DeleteAllForm
        /// keeps in the list.
        /// </summary>
        public static RobotParamView FindRobotParam()
        {
            RobotParamView result = null;

            foreach (ContainerControl frm in formLists)
            {
                if (typeof(RobotParamView) == frm.GetType())
                {
                    result = frm as RobotParamView;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Does the same exact-type lookup for RobotLibraryManagerView and returns null when none
        /// is registered.
        /// </summary>
        public static RobotLibraryManagerView FindRobotLibraryManager()
        {
            RobotLibraryManagerView result = null;

            foreach (ContainerControl frm in formLists)
            {
                if (typeof(RobotLibraryManagerView) == frm.GetType())
                {
                    result = frm as RobotLibraryManagerView;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Does the same exact-type lookup for RobotParamServoView and returns null when none is
        /// registered.
        /// </summary>
        public static RobotParamServoView FindRobotParamServoView()
        {
            RobotParamServoView result = null;

            foreach (ContainerControl frm in formLists)
            {
                if (typeof(RobotParamServoView) == frm.GetType())
                {
                    result = frm as RobotParamServoView;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Closes the hosting form only when the control's direct parent is an XtraForm. A control
        /// nested in another container, or one with no parent, is left alone.
        /// </summary>
        public static void CloseView(XtraUserControl userControl)
        {
            XtraForm form = userControl.Parent as XtraForm;
            if (form != null)
                form.Close();

        }

        /// <summary>
        /// Passes only when RobotParamCommonData.IsOffineFactoryOn is set. Otherwise it logs the
        /// text from UITools.GTR with {0} replaced by opName and returns false.
        /// </summary>
        public static bool CheckPermissionRobotLib(Controller Controller, string opName)
        {
            if (!RobotParamCommonData.IsOffineFactoryOn)
            {
                Logger.PrintMessage(UITools.GTR("权限不够，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is logged: auto (task) mode, user
        /// level below USER_EDIT, control authority not AUTHORITY_TEACHPAD, then old PF-file parameters.
        /// </summary>
        public static bool CheckPermissionForUpload(Controller controller, string opName)
        {
            // TRobotMode.TaskMode is tested first, so in that mode neither authority is looked at.
            // Each failure logs one line and returns at once.
            if (controller.RunMode() == TRobotMode.TaskMode)
            {
                // The operation name is inserted with string.Replace rather than string.Format, so
                // braces inside opName pass through unchanged.
                Logger.PrintMessage(UITools.GTR("自动模式下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (controller.UserAuthority.Authority < MelraLia.M_EUSER_MODE.USER_EDIT)
            {
                // This relies on the ordering of M_EUSER_MODE values: any level numerically below
                // USER_EDIT fails.
                Logger.PrintMessage(UITools.GTR("当前用户权限下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (controller.CtrlAuthority.Authority != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintMessage(UITools.GTR("当前控制权下，无法进行{0}").Replace("{0}", opName));
                return false;

            }
            else if (controller.IsRobotParamPFfile)
            {
                Logger.PrintMessage(UITools.GTR("当前机型参数为旧方案，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the same checks in the same order as CheckPermissionForUpload, with an extra
        /// IsDebugging test before the PF-file test. A controller that is debugging and also has
        /// old-scheme parameters reports the debugging reason.
        /// </summary>
        public static bool CheckPermissionForServoDebug(Controller controller, string opName)
        {
            if (controller.RunMode() == TRobotMode.TaskMode)
            {
                Logger.PrintMessage(UITools.GTR("自动模式下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (controller.UserAuthority.Authority < MelraLia.M_EUSER_MODE.USER_EDIT)
            {
                Logger.PrintMessage(UITools.GTR("当前用户权限下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (controller.CtrlAuthority.Authority != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintMessage(UITools.GTR("当前控制权下，无法进行{0}").Replace("{0}", opName));
                return false;

            }
            else if (controller.IsDebugging)
            {
                Logger.PrintMessage(UITools.GTR("正在程序调试，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (controller.IsRobotParamPFfile)
            {
                Logger.PrintMessage(UITools.GTR("当前机型参数为旧方案，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// This is the strictest level: it needs Administrator, where the upload and servo checks
        /// need USER_EDIT.
        /// </summary>
        public static bool CheckPermission(Controller controller, string opName)
        {
            if (controller.RunMode() == TRobotMode.TaskMode)
            {
                Logger.PrintMessage(UITools.GTR("自动模式下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (controller.UserAuthority.Authority < MelraLia.M_EUSER_MODE.USER_MANAGE)
            {
                // The user level is compared against USER_MANAGE here, where the upload and servo
                // checks compare against USER_EDIT.
                Logger.PrintMessage(UITools.GTR("当前用户权限下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (controller.CtrlAuthority.Authority != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintMessage(UITools.GTR("当前控制权下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (controller.IsRobotParamPFfile)
            {
                Logger.PrintMessage(UITools.GTR("当前机型参数为旧方案，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// This needs the manage level. It does not check for old PF-file parameters.
        /// </summary>
        public static bool CheckPermissionForUpdate(Controller Controller, string opName)
        {
            // Runs the same first three checks as CheckPermission. With no PF-file check, a
            // controller whose IsRobotParamPFfile is true can still pass.
            if (Controller.RunMode() == TRobotMode.TaskMode)
            {
                Logger.PrintMessage(UITools.GTR("自动模式下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (Controller.UserAuthority.Authority < MelraLia.M_EUSER_MODE.USER_MANAGE)
            {
                Logger.PrintMessage(UITools.GTR("当前用户权限下，无法进行{0}").Replace("{0}", opName));
                return false;
            }
            else if (Controller.CtrlAuthority.Authority != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintMessage(UITools.GTR("当前控制权下，无法进行{0}").Replace("{0}", opName));
                return false;

            }
            return true;
        }

        /// <summary>
        /// 设定固定个数的数值型编辑框
        /// </summary>
        /// <param name="textEdit"></param>
        public static void initTextEditNumber(TextEdit textEdit, int length)
        {
            //limit int
            textEdit.Properties.Mask.EditMask = "[0-9]{" + length.ToString() + "}";
            // The pattern demands exactly length digits. For length 4 it is "[0-9]{4}", so "0123"
            // fits and "123" is incomplete. MaxLength applies the same limit at the text box
            // level.
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = length;
        }

        /// <summary>
        /// 设定最大长度的数值型编辑框
        /// </summary>
        /// <param name="textEdit"></param>
        public static void LimitTextEditNumber(TextEdit textEdit, int maxLength)
        {
            //limit int
            textEdit.Properties.Mask.EditMask = "[0-9]{1," + maxLength.ToString() + "}";
            // The count here is a range. For maxLength 6 the mask is "[0-9]{1,6}": one to six
            // digits, with no sign or point.
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = maxLength;
        }

        /// <summary>
        /// 设定最大长度的英文字母数字混合的编辑框；字母开头，后面可以以字母，数字，下划线和连接线结尾
        /// </summary>
        /// <param name="textEdit"></param>
        public static void LimitTextEditEnCharacters(TextEdit textEdit, int maxLength)
        {
            ////limit int
            textEdit.Properties.Mask.EditMask = "[a-zA-Z][a-zA-Z0-9_-]{0," + maxLength.ToString() + "}";
            // A letter must come first, and the pattern lets up to maxLength more characters
            // follow, but MaxLength caps the whole text at maxLength. With maxLength 8 the regex
            // would allow 9 characters, and the box stops at 8.
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = maxLength;
        }

        /// <summary>
        /// 限制一组无符号整数类的编辑框
        /// </summary>
        /// <param name="textEdits"></param>
        public static void LimitTextEditUnsignedInteger(List<TextEdit> textEdits)
        {
            foreach (TextEdit textEdit in textEdits)
            {
                // Accepts either a lone 0 or a number without a leading zero, so "7" can be typed
                // and "007" cannot. The pattern admits up to 21 digits while MaxLength stops input
                // at 20 characters.
                textEdit.Properties.Mask.EditMask = "0|([1-9][0-9]{0,20})";
                textEdit.Properties.Mask.MaskType = MaskType.RegEx;
                textEdit.Properties.Mask.PlaceHolder = ' ';
                textEdit.Properties.MaxLength = 20;
            }
        }

        /// <summary>
        /// 限制一组有符号整数类的编辑框
        /// </summary>
        /// <param name="textEdits"></param>
        public static void LimitTextEditSignedInteger(List<TextEdit> textEdits)
        {
            foreach (TextEdit textEdit in textEdits)
            {
                // Adds a negative form with a leading minus and no leading zero; the minus counts
                // toward MaxLength 20. "-0" matches none of the three branches.
                textEdit.Properties.Mask.EditMask = "0|([1-9][0-9]{0,20})|(-[1-9][0-9]{0,20})";
                textEdit.Properties.Mask.MaskType = MaskType.RegEx;
                textEdit.Properties.Mask.PlaceHolder = ' ';
                textEdit.Properties.MaxLength = 20;
            }
        }

        /// <summary>
        /// 限制一组双精度类型编辑框；正数，负数，小数
        /// </summary>
        /// <param name="textEdits"></param>
        public static void LimitTextEditDoubleNew(List<TextEdit> textEdits)
        {
            foreach (TextEdit textEdit in textEdits)
            {
                // The mask only limits which characters appear: digits and '.', after an optional
                // leading minus, up to 20 of them. Whether the text forms a number is left to
                // later parsing.
                textEdit.Properties.Mask.EditMask = "0|([0-9.]{0,20})|(-[0-9.]{0,20})";
                textEdit.Properties.Mask.MaskType = MaskType.RegEx;
                textEdit.Properties.Mask.PlaceHolder = ' ';
                textEdit.Properties.MaxLength = 20;
            }
        }

        /// <summary>
        /// A numeric mask format of 19 '#' digit places followed by "0.0000000000". That allows up
        /// to 20 integer digits with at least one shown, and exactly ten decimal places.
        /// LimitTextEditDouble and GetRepositoryItemDouble both use it.
        /// </summary>
        private static string doublef10 = new string('#', 19) + "0.0000000000";
        /// <summary>
        /// 限制一组双精度类型编辑框；正数，负数，小数
        /// </summary>
        /// <param name="textEdits"></param>
        public static void LimitTextEditDouble(List<TextEdit> textEdits)
        {
            foreach (TextEdit textEdit in textEdits)
            {
                // A Numeric mask takes a .NET-style format string instead of a regex. MaxLength is
                // not set here because the format already bounds the digit count.
                textEdit.Properties.Mask.EditMask = doublef10;
                textEdit.Properties.Mask.MaskType = MaskType.Numeric;
                textEdit.Properties.Mask.PlaceHolder = ' ';
            }
        }

        /// <summary>
        /// 限制一组编辑框最所有字符；任意字符，最大长度
        /// </summary>
        /// <param name="textEdits"></param>
        public static void LimitTextEditAll(List<TextEdit> textEdits, int maxLength)
        {
            foreach (TextEdit textEdit in textEdits)
            {
                // Requires one to maxLength characters of any kind other than a newline, so an
                // empty box does not satisfy the mask.
                textEdit.Properties.Mask.EditMask = ".{1," + maxLength.ToString() + "}";
                textEdit.Properties.Mask.MaskType = MaskType.RegEx;
                textEdit.Properties.Mask.PlaceHolder = ' ';
                textEdit.Properties.MaxLength = maxLength;
            }
        }

        /// <summary>
        /// 设定固定个数的英文字母数字混合的编辑框
        /// </summary>
        /// <param name="textEdit"></param>
        public static void LimitTextEditNumAndLetter(TextEdit textEdit, int length)
        {
            //limit int
            textEdit.Properties.Mask.EditMask = "[a-zA-Z0-9]{" + length.ToString() + "}";
            // Requires exactly length ASCII letters or digits; length 6 gives "[a-zA-Z0-9]{6}".
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = length;
        }

        /// <summary>
        /// 设定固定个数的16进制数字
        /// </summary>
        /// <param name="textEdit"></param>
        public static void LimitTextEditHexNum(TextEdit textEdit, int length)
        {
            //limit int
            textEdit.Properties.Mask.EditMask = "[a-fA-F0-9]{" + length.ToString() + "}";
            // Requires exactly length hexadecimal digits in either case. For length 2, "fF" and
            // "0a" fit and "g1" does not.
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = length;
        }

        /// <summary>
        /// 设定字母开头，中文与英文，数字，下划线混合的编辑框
        /// </summary>
        /// <param name="textEdit"></param>
        public static void LimitTextEditCharacters(TextEdit textEdit, int maxLength)
        {
            //限制字母开头，中文与英文，数字，下划线混合，最大长度为maxLength
            textEdit.Properties.Mask.EditMask = @"([a-zA-Z_\u4e00-\u9fa5]+)[a-zA-Z0-9_\u4e00-\u9fa5]{0," + maxLength.ToString() + "}";
            // The leading group takes one or more letters, underscores or CJK ideographs in U+4E00
            // to U+9FA5, so digits can only follow it. The tail allows up to maxLength more
            // characters, while MaxLength caps the whole text.
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = maxLength;
        }

        public static void LimitTextEditDescription(TextEdit textEdit, int maxLength)
        {
            // Works like LimitTextEditAll on a single editor, but the lower bound is zero, so an
            // empty description satisfies the mask.
            textEdit.Properties.Mask.EditMask = ".{0," + maxLength.ToString() + "}";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = maxLength;
        }

        public static RepositoryItemTextEdit GetRepositoryItemDouble()
        {
            RepositoryItemTextEdit result = new RepositoryItemTextEdit();
            // Builds a new repository editor on each call, so each caller gets its own instance.
            // UseMaskAsDisplayFormat makes cells show the ten-decimal format outside editing too;
            // for example, 1.5 shows as 1.5000000000.
            result.Mask.MaskType = MaskType.Numeric;
            result.Mask.EditMask = doublef10;
            result.Mask.AutoComplete = AutoCompleteType.Default;
            result.Mask.UseMaskAsDisplayFormat = true;

            result.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            result.Appearance.ForeColor = Color.FromArgb(255, 45, 125, 206);
            result.AccessibleName = "Doublef10Edit";

            return result;
        }

        public static RepositoryItemTextEdit GetRepositoryItemSignedInt()
        {
            RepositoryItemTextEdit result = new RepositoryItemTextEdit();
            result.Mask.MaskType = MaskType.Numeric;
            // The "d" numeric mask accepts whole numbers only. With UseMaskAsDisplayFormat, cells
            // also display without decimals.
            result.Mask.EditMask = "d";
            result.Mask.AutoComplete = AutoCompleteType.Default;
            result.Mask.UseMaskAsDisplayFormat = true;

            result.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            result.Appearance.ForeColor = Color.FromArgb(255, 45, 125, 206);
            result.AccessibleName = "SignedIntEdit";
            return result;
        }

        public static RepositoryItemTextEdit GetRepositoryItemUnsignedInt()
        {
            RepositoryItemTextEdit result = new RepositoryItemTextEdit();
            // Reuses the unsigned-integer regex from LimitTextEditUnsignedInteger. No MaxLength is
            // set on this editor, so the 21-digit pattern bound is its only length limit.
            result.Mask.MaskType = MaskType.RegEx;
            result.Mask.EditMask = "0|([1-9][0-9]{0,20})";
            result.Mask.AutoComplete = AutoCompleteType.Default;
            result.Mask.UseMaskAsDisplayFormat = true;

            result.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            result.Appearance.ForeColor = Color.FromArgb(255, 45, 125, 206);
            result.AccessibleName = "UnsignedIntEdit";
            return result;
        }

        /// <summary>
        /// String-typed parameters skip every check. For numbers the tests run in order, and each
        /// failure shows one dialog naming description: blank, not parseable as double, outside the
        /// range RobotParamTypeHelper reports for dataType (its text fills {1}), then the per-type
        /// conversion below.
        /// </summary>
        public static bool IsValueLegal(string value, string description, RobotParamDataType dataType)
        {
            if (RobotParamTypeHelper.IsStringType(dataType))
                return true;
            else if (string.IsNullOrWhiteSpace(value))
            {
                //数值为空
                CommFunClass.ShowDialogOK(UITools.GTR("{0}不能为空！").Replace("{0}", description), MessageBoxIcon.Asterisk);
                return false;
            }

            // double.TryParse uses the current culture, so the accepted decimal separator follows
            // the system locale.
            bool success = double.TryParse(value, out double result);
            if (!success)
            {
                //数值类型有误
                CommFunClass.ShowDialogOK(UITools.GTR("{0}类型有误！").Replace("{0}", description), MessageBoxIcon.Asterisk);
                return false;
            }

            if (RobotParamTypeHelper.IsValueOverRange(result, dataType, out string typeRange))
            {
                //超过范围
                CommFunClass.ShowDialogOK(UITools.GTR("{0}超过数据类型范围{1}").Replace("{0}", description).Replace("{1}", typeRange), MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                //可能是0.0这种小数点还未输入完整的情况
                try
                {
                    // A double parse alone accepts forms such as "0." or "1e3". Types ordered
                    // before String are also run through the per-type conversion, and a throw there
                    // is reported as a type error.
                    if (dataType < RobotParamDataType.String)
                        RobotParamTypeHelper.GetValueByString(value, dataType);
                }
                catch (Exception)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("{0}类型有误！").Replace("{0}", description), MessageBoxIcon.Asterisk);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Blank bounds are skipped, and the markers "-∞" and "+∞" bypass IsValueLegal. value is
        /// compared with the bounds only when both are filled in; with one bound blank, no range
        /// check on value happens.
        /// </summary>
        public static bool IsMinMaxValueLegal(string minValueStr, string maxValueStr, double value, RobotParamDataType dataType)
        {
            bool isMinInputEmpty = string.IsNullOrWhiteSpace(minValueStr);
            if (!isMinInputEmpty)
            {
                if (minValueStr != "-∞")
                {
                    //验证最小值
                    if (!UIHelper.IsValueLegal(minValueStr, UITools.GTR("最小值"), dataType))
                    {
                        return false;
                    }
                }
            }

            bool isMaxInputEmpty = string.IsNullOrWhiteSpace(maxValueStr);
            if (!isMaxInputEmpty)
            {
                if (maxValueStr != "+∞")
                {
                    //验证最大值
                    if (!UIHelper.IsValueLegal(maxValueStr, UITools.GTR("最大值"), dataType))
                    {
                        return false;
                    }
                }
            }

            if (!isMinInputEmpty && !isMaxInputEmpty)
            {
                // When both bounds are infinite every value fits, so the method returns before any
                // conversion.
                if (minValueStr == "-∞" && maxValueStr == "+∞")
                {
                    return true;
                }
                // For example, min "-∞", max "10" and value 12 give minValue NegativeInfinity and
                // maxValue 10. The order check passes, then 12 > 10 shows the too-large dialog and
                // the method returns false.
                double minValue = minValueStr == "-∞" ? double.NegativeInfinity : Convert.ToDouble(minValueStr);
                double maxValue = maxValueStr == "+∞" ? double.PositiveInfinity : Convert.ToDouble(maxValueStr);
                if (minValue > maxValue)
                {
                    //最小值大于最大值
                    CommFunClass.ShowDialogOK(UITools.GTR("最小值不能大于最大值！"), MessageBoxIcon.Asterisk);
                    return false;
                }
                if (minValue > value)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数值不能小于最小值！"), MessageBoxIcon.Asterisk);
                    return false;
                }
                if (value > maxValue)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数值不能大于最大值！"), MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 验证数值是否可用（为空、类型转换是否正确，以及是否超过自身数据类型的范围）
        /// </summary>
        /// <param name="minValue"></param>
        /// <returns></returns>
        public static bool IsMinValueValid(string minValue, string maxValue, RobotParamDataType dataType, out string errorText)
        {
            // Parse and type-range failures are shown as dialogs and leave errorText empty.
            // errorText is filled only for the min-above-max case, which the caller reports.
            errorText = "";
            //数值允许为空
            if (String.IsNullOrWhiteSpace(minValue))
            {
                return true;
            }

            bool success = double.TryParse(minValue, out double minValueResult);
            if (!success)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("输入的数值类型有误！"), MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                // A max that is blank or unparseable skips the order check, so the min is judged
                // only against its type range. For example, min "5" with max "3" sets errorText
                // and fails, while min "5" with max "" passes.
                success = double.TryParse(maxValue, out double maxValueResult);
                if (success)
                {
                    if (minValueResult > maxValueResult)
                    {
                        errorText = UITools.GTR("不能大于最大值");
                        return false;
                    }
                }

                if (RobotParamTypeHelper.IsValueOverRange(minValueResult, dataType, out string typeRange))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数值超过数据类型范围{0}").Replace("{0}", typeRange), MessageBoxIcon.Asterisk);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 验证数值是否可用（为空、类型转换是否正确，以及是否超过自身数据类型的范围）
        /// </summary>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        public static bool IsMaxValueValid(string minValue, string maxValue, RobotParamDataType dataType, out string errorText)
        {
            // Mirrors IsMinValueValid: a blank max passes, a max below a parseable min sets
            // errorText, and parse or type-range failures show a dialog.
            errorText = "";
            //数值允许为空
            if (string.IsNullOrWhiteSpace(maxValue))
            {
                return true;
            }

            bool success = double.TryParse(maxValue, out double maxValueResult);
            if (!success)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("输入的数值类型有误！"), MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                success = double.TryParse(minValue, out double minValueResult);
                if (success)
                {
                    if (maxValueResult < minValueResult)
                    {
                        errorText = UITools.GTR("不能小于最小值");
                        return false;
                    }
                }

                if (RobotParamTypeHelper.IsValueOverRange(maxValueResult, dataType, out string typeRange))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数值超过数据类型范围{0}").Replace("{0}", typeRange), MessageBoxIcon.Asterisk);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 验证数值是否可用（为空、类型转换是否正确，以及是否超过自身数据类型的范围）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsValueValid(string value, string minValue, string maxValue, RobotParamDataType dataType, out string errorText)
        {
            // A blank value is refused with a dialog, unlike blank bounds in the min and max
            // checks. Bound failures come back through errorText, while parse and type-range
            // failures show a dialog.
            errorText = "";
            //数值不允许为空
            if (String.IsNullOrWhiteSpace(value))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("数值不能为空！"), MessageBoxIcon.Asterisk);
                return false;
            }

            bool success = double.TryParse(value, out double valueResult);
            if (!success)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("输入的数值类型有误！"), MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(minValue) // 可以输入空串，有以下3种情况：
                                                         //（1）未输入，即空的string；
                                                         //（2）为半角的减号“-”；
                                                         //（3）为“-∞”（左侧的符号为下划线的减号）
                    && minValue != "-" && minValue != "-∞")
                {
                    // For example, value "4" with minValue "5" gives 4 < 5, so errorText is set
                    // and false is returned before the type range is checked.
                    var minValueResult = Convert.ToDouble(minValue);
                    if (valueResult < minValueResult)
                    {
                        errorText = UITools.GTR("数值不能比最小值小");
                        return false;
                    }
                }

                // An upper bound that is blank, "-" or "+∞" is treated as absent and skips the
                // comparison.
                if (!string.IsNullOrWhiteSpace(maxValue)
                    && maxValue != "-"
                    && maxValue != "+∞"
                    )
                {
                    var maxValueResult = Convert.ToDouble(maxValue);
                    if (valueResult > maxValueResult)
                    {
                        errorText = UITools.GTR("数值不能比最大值大");
                        return false;
                    }
                }

                if (RobotParamTypeHelper.IsValueOverRange(valueResult, dataType, out string typeRange))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("数值超过数据类型范围{0}").Replace("{0}", typeRange), MessageBoxIcon.Asterisk);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 验证数值是否可用（为空、类型转换是否正确，以及是否超过自身数据类型的范围）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsValueMinMaxValid(string value, string minValue, string maxValue, RobotParamDataType dataType, out string errorText)
        {
            errorText = "";

            // A blank value is allowed: success stays false, both bound checks below are skipped,
            // and the method returns true.
            double valueResult = 0d;

            bool success = false;
            //数值允许为空
            if (!String.IsNullOrWhiteSpace(value))
            {
                success = double.TryParse(value, out valueResult);
                if (!success)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("输入的数值类型有误！"), MessageBoxIcon.Asterisk);
                    return false;
                }
                success = true;
            }


            // Bounds are compared only once value has parsed, and a bound that is blank or "-"
            // means no limit. For example, value "3" with min "1" and max "2" passes the min test
            // and fails the max test, with errorText set.
            if ((!string.IsNullOrWhiteSpace(minValue) && minValue != "-") && success)
            {
                var minValueResult = Convert.ToDouble(minValue);
                if (valueResult < minValueResult)
                {
                    errorText = UITools.GTR("数值不能比最小值小");
                    return false;
                }
            }

            if ((!string.IsNullOrWhiteSpace(maxValue)
                && maxValue != "-") && success)
            {
                var maxValueResult = Convert.ToDouble(maxValue);
                if (valueResult > maxValueResult)
                {
                    errorText = UITools.GTR("数值不能比最大值大");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 表格上验证数值，不用写那么多else if了
        /// </summary>
        public static void GridViewValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e, string ValueName, string MinValueName, string MaxValueName, RobotParamDataType currentRobotParamDataType)
        {
            try
            {

                // String-typed parameters return without touching e, so the edit keeps its default
                // validity.
                if (RobotParamTypeHelper.IsStringType(currentRobotParamDataType))
                    return;
                var view = sender as GridView;
                if (view == null)
                {
                    return;
                }

                var EditValue = e.Value?.ToString();
                // An entered "-0" is replaced with 0 before any check, so the text passed on below
                // is "0".
                if (EditValue == "-0")
                {
                    e.Value = 0;
                }
                string errorText;
                // All three cells are read from the focused row first. While the editor is
                // validating, the row still holds the old value of the edited cell, so the branch
                // below swaps in e.Value for whichever column is being edited.
                string Value = view.GetFocusedRowCellValue(ValueName).ToString();
                string MinValue = view.GetFocusedRowCellValue(MinValueName).ToString();
                string MaxValue = view.GetFocusedRowCellValue(MaxValueName).ToString();

                if (view.FocusedColumn.FieldName == MinValueName)//编辑框是最小值
                {
                    MinValue = e.Value?.ToString();
                    // A min or max edit is checked on its own first and then still falls through
                    // to IsValueValid. For example, raising min to 10 while the row value is 5 is
                    // rejected with the too-small text.
                    if (!IsMinValueValid(MinValue, MaxValue, currentRobotParamDataType, out errorText))
                    {
                        e.Valid = false;
                        e.ErrorText = errorText;
                        return;
                    }
                }
                else if (view.FocusedColumn.FieldName == MaxValueName)
                {
                    MaxValue = e.Value?.ToString();
                    if (!IsMaxValueValid(MinValue, MaxValue, currentRobotParamDataType, out errorText))
                    {
                        e.Valid = false;
                        e.ErrorText = errorText;
                        return;
                    }
                }
                else if (view.FocusedColumn.FieldName == ValueName)
                {
                    Value = e.Value?.ToString();
                }


                if (!IsValueValid(Value, MinValue, MaxValue, currentRobotParamDataType, out errorText))
                {
                    e.Valid = false;
                    e.ErrorText = errorText;
                    return;
                }
                // Valid is set to true explicitly only after every check has passed.
                e.Valid = true;
                return;
            }
            catch (Exception ex)
            {
                // Any exception, for example a null cell value reaching ToString, rejects the
                // edit, shows a dialog and logs the exception.
                e.Valid = false;
                CommFunClass.ShowDialogOK(UITools.GTR("数据出错，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                Logger.LogException(ex);
                return;
            }
        }

        /// <summary>
        /// 统一按钮的样式
        /// </summary>
        /// <param name="button"></param>
        public static void SetSimpleButtonAppearance(SimpleButton button)
        {
            // In the normal state the button has a vertical gradient from white to light grey-blue
            // with blue text. Each Use* flag is needed for its value to take effect over the skin.
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(255, 228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(255, 160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(255, 0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            //点击后背景色
            button.AppearancePressed.BackColor = Color.FromArgb(255, 230, 239, 248);
            // The pressed state uses a darker gradient, border and text color, so a click is
            // visible.
            button.AppearancePressed.BackColor2 = Color.FromArgb(255, 211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(255, 146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(255, 0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // With AllowFocus false the button never takes keyboard focus, and no focus rectangle
            // is drawn.
            button.ButtonStyle = BorderStyles.Office2003;
            button.ShowFocusRectangle = DefaultBoolean.False;
            button.AllowFocus = false;

        }


    }
}
