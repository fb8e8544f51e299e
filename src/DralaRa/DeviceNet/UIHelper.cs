/*
 * Static helpers that configure DevExpress grid views, combo boxes and text editors. The grid
 * helpers first set whole-view editability, then set AllowEdit on each existing column, so columns
 * must already be present for the per-column settings to apply. GridviewSetting turns editing off,
 * so calling it after an edit helper undoes that helper's view setting. The text-edit helpers
 * build a regular expression or numeric mask from a length and set MaxLength to match. The
 * repository-item factories return cell editors with numeric masks and a shared blue-on-white
 * appearance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.DTO.Core;

namespace DralaRa.DeviceNet
{
    public class UIHelper
    {
        /// <summary>
        /// The numeric mask has 19 optional digits plus one required digit before the point, so up
        /// to 20 integer digits, and exactly 10 digits after it. For example, 1.5 displays as
        /// 1.5000000000.
        /// </summary>
        private static string doublef10 = new string('#', 19) + "0.0000000000";

        /// <summary>
        /// 设置GridView控件是否可以编辑
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="isEdit"></param>
        public static void IsAllowEditGridView(GridView gridView, bool isEdit = true)
        {
            // Editable and ReadOnly are always set as an opposite pair, so they never disagree.
            gridView.OptionsBehavior.Editable = isEdit;
            gridView.OptionsBehavior.ReadOnly = !isEdit;
        }

        /// <summary>
        /// 设置GridView中指定的列是否能够编辑
        /// </summary>
        /// <param name="gridView">GridView控件</param>
        /// <param name="needEditColumnFieldName">需要设置的列名称</param>
        /// <param name="isEdit">默认设置指定列为可编辑</param>
        public static void IsEditAppointColumnData(GridView gridView, string needEditColumnFieldName, bool isEdit = true)
        {
            // A blank column name returns before the view is changed at all.
            if (string.IsNullOrWhiteSpace(needEditColumnFieldName))
            {
                return;
            }

            // With isEdit true, the view becomes editable and only the named column allows
            // editing. With isEdit false, the view is locked, the named column is denied and all
            // others get AllowEdit true. The name comparison is case-sensitive.
            IsAllowEditGridView(gridView, isEdit);

            // 行列对象区域对象
            if (gridView.Columns.Count > 0)
            {
                foreach (GridColumn theColumn in gridView.Columns)
                {
                    if (theColumn.FieldName.Equals(needEditColumnFieldName))
                    {
                        theColumn.OptionsColumn.AllowEdit = isEdit;
                    }
                    else
                    {
                        theColumn.OptionsColumn.AllowEdit = !isEdit;
                    }
                }
            }
        }


        public static void IsEditMutiColumnData(GridView gridView, List<string> needEditColumnFieldNameList, bool isEdit = true)
        {
            // A null or empty list returns without changes. Otherwise the rule matches the
            // single-column version, with list membership decided by List.Contains.
            if (needEditColumnFieldNameList == null || needEditColumnFieldNameList.Count <= 0)
            {
                return;
            }

            IsAllowEditGridView(gridView, isEdit);

            // 行列对象区域对象
            if (gridView.Columns.Count > 0)
            {
                foreach (GridColumn theColumn in gridView.Columns)
                {
                    if (needEditColumnFieldNameList.Contains(theColumn.FieldName))
                    {
                        theColumn.OptionsColumn.AllowEdit = isEdit;
                    }
                    else
                    {
                        theColumn.OptionsColumn.AllowEdit = !isEdit;
                    }
                }
            }
        }

        /// <summary>
        /// 设置GridView的呈现样式
        /// </summary>
        /// <param name="gridView"></param>
        public static void GridviewSetting(GridView gridView)
        {
            #region 右键菜单禁用

            // Turns off copying, column moving, filtering, the find panel, every context menu,
            // sorting, multi-select, the group panel, the row indicator and editing. Columns are
            // sized to fit the view width.
            gridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;
            gridView.OptionsSelection.MultiSelect = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ColumnAutoWidth = true;

            #endregion 右键菜单禁用
        }

        /// <summary>
        /// 单行被选中样式
        /// </summary>
        /// <param name="e"></param>
        public static void SetFocusedRowAppearance(RowCellCustomDrawEventArgs e)
        {
            // BackColor and BackColor2 get the same color, so a gradient fill still shows as one
            // solid color.
            e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(0, 140, 207);
            e.Appearance.ForeColor = Color.White;
        }

        /// <summary>
        /// 初始化comboBoxs
        /// </summary>
        /// <param name="comboBox">控件对象</param>
        /// <param name="datas">要填充的数据</param>
        /// <param name="isReadOnly">是否可写</param>
        public static void InitComboBox(ComboBoxEdit comboBox, List<EnumModelClass> datas, bool isReadOnly = false)
        {
            comboBox.ReadOnly = isReadOnly;
            // DisableTextEditor blocks typing, so a value can only come from the item list.
            comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxItemCollection items = comboBox.Properties.Items;
            // EndUpdate sits in finally, so the collection leaves update mode even if AddRange
            // throws.
            items.BeginUpdate();
            try
            {
                items.AddRange(datas);
            }
            finally
            {
                items.EndUpdate();
            }

            // Index 0 is selected without checking whether any items were added.
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化comboBoxs
        /// </summary>
        /// <param name="comboBox">控件对象</param>
        /// <param name="datas">要填充的数据</param>
        /// <param name="isReadOnly">是否可写</param>
        public static void InitComboBox(ComboBoxEdit comboBox, List<int> datas, bool isReadOnly = false)
        {
            comboBox.ReadOnly = isReadOnly;
            comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxItemCollection items = comboBox.Properties.Items;
            items.BeginUpdate();
            try
            {
                items.AddRange(datas);
            }
            finally
            {
                items.EndUpdate();
            }
            // Unlike the other overloads, index 0 is selected only when at least one item exists.
            if (comboBox.Properties.Items.Count > 0)
                comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化comboBoxs
        /// </summary>
        /// <param name="comboBox">控件对象</param>
        /// <param name="datas">要填充的数据</param>
        /// <param name="isReadOnly">是否可写</param>
        public static void InitComboBox(ComboBoxEdit comboBox, List<string> datas, bool isReadOnly = false)
        {
            comboBox.ReadOnly = isReadOnly;
            comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComboBoxItemCollection items = comboBox.Properties.Items;
            items.BeginUpdate();
            try
            {
                items.AddRange(datas);
            }
            finally
            {
                items.EndUpdate();
            }
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化CheckedComboBoxEdit数据
        /// </summary>
        /// <param name="checkedComboBoxEdit"></param>
        /// <param name="infoList">初始化的Item数据</param>
        /// <param name="showSelectIndex">默认选中</param>
        /// <param name="selectedAll">默认是否都选中</param>
        /// <returns></returns>
        public static bool AddInfoToCheckedComboBoxEdit(CheckedComboBoxEdit checkedComboBoxEdit, List<string> infoList, int showSelectIndex, bool selectedAll = true)
        {
            // Returns false and leaves the existing items untouched when the list is null or
            // empty. Otherwise it returns true.
            bool result = false;
            if (infoList != null && infoList.Count > 0)
            {
                // Clearing first means the new list replaces any earlier items instead of adding
                // to them.
                checkedComboBoxEdit.Properties.Items.Clear();
                checkedComboBoxEdit.Properties.Items.AddRange(infoList.ToArray());

                if (selectedAll)
                {
                    checkedComboBoxEdit.CheckAll();
                }
                else
                {
                    // Items are looked up by their string value, and each is unchecked.
                    foreach (var item in infoList)
                    {
                        checkedComboBoxEdit.Properties.Items[item].CheckState = CheckState.Unchecked;
                    }
                }

                // A non-negative showSelectIndex overrides selectedAll: all items are unchecked,
                // then only that one is checked. For example, ["A","B","C"] with index 1 leaves
                // only B checked. The index must be below the list count; passing -1 keeps the
                // selectedAll result.
                if (showSelectIndex >= 0)
                {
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
        /// CheckedComboBoxEdit获取被选择值
        /// </summary>
        /// <param name="checkedComboBoxEdit">获取被选择值的对象</param>
        /// <returns></returns>
        public static List<string> GetCheckedComboBoxEditValue(CheckedComboBoxEdit checkedComboBoxEdit)
        {
            List<string> checkValues = new List<string>();
            // Each checked value is turned into its ToString text. With nothing checked, an empty
            // list is returned, never null.
            List<object> selectValue = checkedComboBoxEdit.Properties.Items.GetCheckedValues();
            if (selectValue != null && selectValue.Count > 0)
            {
                foreach (var item in selectValue)
                {
                    checkValues.Add(item.ToString());
                }
            }
            return checkValues;
        }

        /// <summary>
        /// 初始化文本框显示模式
        /// </summary>
        /// <param name="textEdit">控件名称</param>
        /// <param name="length">最大值</param>
        public static void initTextEditNumber(TextEdit textEdit, int length)
        {
            // Requires exactly length digits. For example, length 4 gives "[0-9]{4}", which
            // accepts "0042" but not "42".
            textEdit.Properties.Mask.EditMask = @"[0-9]" + "{" + length.ToString() + "}";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = length;
        }

        /// <summary>
        /// 设置只能输入数字且输入长度上限为设定值
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="maxLength"></param>
        public static void LimitTextEditNumber(TextEdit textEdit, int maxLength)
        {
            // Accepts 1 to maxLength digits. For example, 3 gives "[0-9]{1,3}", which accepts "7"
            // through "999".
            textEdit.Properties.Mask.EditMask = @"[0-9]{1," + maxLength.ToString() + "}";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = maxLength;
        }

        /// <summary>
        /// 设置必须英文首字母且输入长度上限为设定值
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="maxLength"></param>
        public static void LimitTextEditEnCharacters(TextEdit textEdit, int maxLength)
        {
            // The first character must be a letter, followed by up to maxLength letters, digits,
            // "_" or "-". MaxLength caps the total at maxLength. For example, with 8 the mask
            // alone would allow 9 characters, but input stops at 8.
            textEdit.Properties.Mask.EditMask = @"[a-zA-Z][a-zA-Z0-9_-]{0," + maxLength.ToString() + "}";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = maxLength;
        }

        /// <summary>
        /// 设置只能输入无符号整数的输入框
        /// </summary>
        /// <param name="textEdits"></param>
        public static void LimitTextEditUnsignedInteger(List<TextEdit> textEdits)
        {
            foreach (TextEdit item in textEdits)
            {
                // Accepts "0" or a number without a leading zero of up to 21 digits. MaxLength 20
                // stops input at 20 characters.
                item.Properties.Mask.EditMask = @"0|([1-9][0-9]{0,20})";
                item.Properties.Mask.MaskType = MaskType.RegEx;
                item.Properties.Mask.PlaceHolder = ' ';
                item.Properties.MaxLength = 20;
            }
        }

        /// <summary>
        /// 设置只能输入有符号整数的输入框
        /// </summary>
        /// <param name="textEdits"></param>
        public static void LimitTextEditSignedInteger(List<TextEdit> textEdits)
        {
            foreach (TextEdit item in textEdits)
            {
                // Accepts 0 or an integer without a leading zero, optionally with a minus sign.
                // The minus counts toward MaxLength 20, so a negative value has at most 19 digits.
                item.Properties.Mask.EditMask = @"0|([1-9][0-9]{0,20})|(-[1-9][0-9]{0,20})";
                item.Properties.Mask.MaskType = MaskType.RegEx;
                item.Properties.Mask.PlaceHolder = ' ';
                item.Properties.MaxLength = 20;
            }
        }

        /// <summary>
        /// 设置只能输入小数点后10位输入框限制
        /// </summary>
        /// <param name="textEdits"></param>
        public static void LimitTextEditDouble(List<TextEdit> textEdits)
        {
            foreach (TextEdit item in textEdits)
            {
                // Uses the shared numeric format. No MaxLength is set, so length is limited only
                // by the mask.
                item.Properties.Mask.EditMask = doublef10;
                item.Properties.Mask.MaskType = MaskType.Numeric;
                item.Properties.Mask.PlaceHolder = ' ';
            }
        }

        /// <summary>
        /// 限制字符输入长度，基于存储层考虑
        /// </summary>
        /// <param name="textEdits"></param>
        /// <param name="maxLength"></param>
        public static void LimitTextEditAll(List<TextEdit> textEdits, int maxLength)
        {
            foreach (TextEdit item in textEdits)
            {
                // Requires at least one character and at most maxLength, so an empty value does
                // not satisfy the mask.
                item.Properties.Mask.EditMask = @".{1," + maxLength.ToString() + "}";
                item.Properties.Mask.MaskType = MaskType.RegEx;
                item.Properties.Mask.PlaceHolder = ' ';
                item.Properties.MaxLength = maxLength;
            }
        }

        /// <summary>
        /// 限英文数字的文本框控件
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="length">最大值</param>
        public static void LimitTextEditNumAndLetter(TextEdit textEdit, int length)
        {
            // Requires exactly length ASCII letters or digits.
            textEdit.Properties.Mask.EditMask = @"[a-zA-Z0-9]" + "{" + length.ToString() + "}";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = length;
        }

        /// <summary>
        /// 限十六进制字符的文本框控件
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="length">最大值</param>
        public static void LimitTextEditHexNum(TextEdit textEdit, int length)
        {
            // Requires exactly length hexadecimal digits, in upper or lower case.
            textEdit.Properties.Mask.EditMask = @"[a-fA-F0-9]" + "{" + length.ToString() + "}";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = length;
        }

        /// <summary>
        /// 限英文数字汉字的文本框,没有空格
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="maxLength"></param>
        public static void LimitTextEditCharacters(TextEdit textEdit, int maxLength)
        {
            textEdit.Properties.Mask.EditMask = @"([a-zA-Z_\u4e00-\u9fa5]+)[a-zA-Z0-9_\u4e00-\u9fa5]{0," + maxLength.ToString() + "}";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = maxLength;
        }

        /// <summary>
        /// 限制描述文本的输入长度
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="maxLength"></param>
        public static void LimitTextEditDescription(TextEdit textEdit, int maxLength)
        {
            // Allows 0 to maxLength characters, so an empty description is accepted, unlike
            // LimitTextEditAll.
            textEdit.Properties.Mask.EditMask = @".{0," + maxLength.ToString() + "}";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            textEdit.Properties.MaxLength = maxLength;
        }

        /// <summary>
        /// Doublef10的展示模式
        /// </summary>
        /// <returns></returns>
        public static RepositoryItemTextEdit GetRepositoryItemDouble()
        {
            // UseMaskAsDisplayFormat makes cells that are not being edited show the same
            // 10-decimal format. AccessibleName labels the editor kind.
            return new RepositoryItemTextEdit()
            {
                Mask = { MaskType = MaskType.Numeric, EditMask = doublef10, AutoComplete = AutoCompleteType.Default, UseMaskAsDisplayFormat = true },
                Appearance = { BackColor = Color.FromArgb(255, 255, 255), ForeColor = Color.FromArgb(45, 125, 206) },
                AccessibleName = "Doublef10Edit"
            };
        }

        /// <summary>
        /// 有符号整数的RepositoryItemTextEdit
        /// </summary>
        /// <returns></returns>
        public static RepositoryItemTextEdit GetRepositoryItemSignedInt()
        {
            // The numeric "d" mask takes an integer with an optional sign and displays it in the
            // same format.
            return new RepositoryItemTextEdit()
            {
                Mask = { MaskType = MaskType.Numeric, EditMask = "d", AutoComplete = AutoCompleteType.Default, UseMaskAsDisplayFormat = true },
                Appearance = { BackColor = Color.FromArgb(255, 255, 255), ForeColor = Color.FromArgb(45, 125, 206) },
                AccessibleName = "SignedIntEdit"
            };
        }

        /// <summary>
        /// 无符号整数的RepositoryItemTextEdit
        /// </summary>
        /// <returns></returns>
        public static RepositoryItemTextEdit GetRepositoryItemUnsignedInt()
        {
            // Uses the same regular expression as LimitTextEditUnsignedInteger but sets no
            // MaxLength, so up to 21 digits can be entered in a cell.
            return new RepositoryItemTextEdit()
            {
                Mask = { MaskType = MaskType.RegEx, EditMask = @"0|([1-9][0-9]{0,20})", AutoComplete = AutoCompleteType.Default, UseMaskAsDisplayFormat = true },
                Appearance = { BackColor = Color.FromArgb(255, 255, 255), ForeColor = Color.FromArgb(45, 125, 206) },
                AccessibleName = "UnsignedIntEdit"
            };
        }
    }
}
