/*
 * Static helpers that configure DevExpress editors and grids in place and keep no state of their
 * own. They cover numeric and IPv4 regex masks, selection-only combo boxes, a locked read-only
 * grid view, per-column edit rights, focused-row coloring and group expansion.
 * IsEditMutiColumnData reverses the view-level read-only flags that GridviewSetting sets. Two
 * methods take a channel number from the digits in a control's name, and they show an error dialog
 * and return false when that fails.
 */
using DevExpress.Data.Mask;
using DevExpress.Data.Mask.Internal;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SyvaTia.Business
{
    /// <summary>
    /// UI 文本辅助类
    /// </summary>
    public class UIHelper
    {
        #region Public Methods

        public static void TextEditSetting(TextEdit textEdit)
        {
            //浮点
            textEdit.Properties.Mask.EditMask = "-?\\d*\\.?\\d*";
            // Every part of the pattern is optional, so "-12.5" and "3." match, but so do "", "-"
            // and "."; code that parses this text must handle those values.
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
        }

        public static void TextEditIPSettting(TextEdit textEdit)
        {
            //0.0.0.0~9.9.9.9、00.00.00.00~99.99.99.99、000.000.000.000~255.255.255.255
            textEdit.Properties.Appearance.Options.UseTextOptions = true;
            textEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            textEdit.Properties.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            textEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(RegExpMaskManager));
            textEdit.Properties.MaskSettings.Set("allowBlankInput", true);
            textEdit.Properties.MaskSettings.Set("mask", @"(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            textEdit.Properties.MaskSettings.Set("showPlaceholders", false);
        }

        public static void ComboBoxSetting(ComboBoxEdit comboBox)
        {
            // Values can only be picked from the drop-down list, and the mouse wheel can't change
            // the selection when the pointer scrolls over the box.
            comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBox.Properties.AllowMouseWheel = false;
        }

        public static void GridviewSetting(GridView gridView)
        {
            // Makes the view a fixed display: no copying, moving, filtering, resizing or sorting
            // of columns, no find panel, no menus, and only one selected row.
            gridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;

            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowColumnResizing = false;
            gridView.OptionsCustomization.AllowSort = false;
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

            // {1} is the grouped value text, so group rows show only that value, without the
            // column caption or summary.
            gridView.GroupFormat = "{1}";
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsBehavior.Editable = false;

            //列宽(自适应)
            gridView.OptionsView.ColumnAutoWidth = true;
        }

        /// <summary>
        /// A null or empty list returns before anything changes. Otherwise the view is made
        /// editable, listed columns get isEdit and all other columns get its opposite. For example,
        /// with list ["Name"] and columns Name and Id, isEdit true lets only Name be edited. With
        /// isEdit false, Name is locked and Id is editable.
        /// </summary>
        static public void IsEditMutiColumnData(GridView gridView, List<string> needEditColumnFieldNameList, bool isEdit = true)
        {
            if (needEditColumnFieldNameList == null || needEditColumnFieldNameList.Count <= 0)
                return;
            // Without undoing GridviewSetting's view-wide Editable=false, the per-column AllowEdit
            // flags below would have no effect.
            gridView.OptionsBehavior.Editable = true;
            gridView.OptionsBehavior.ReadOnly = false;

            if (gridView.Columns.Count > 0)
            {
                foreach (GridColumn gridColumn in gridView.Columns)
                {
                    //判断是否为可编辑列
                    if (needEditColumnFieldNameList.Contains(gridColumn.FieldName))
                    {
                        gridColumn.OptionsColumn.AllowEdit = isEdit;
                    }
                    else
                    {
                        gridColumn.OptionsColumn.AllowEdit = !isEdit;
                    }
                }
            }
        }

        /// <summary>
        /// 设置GridView中选中行的颜色为蓝色
        /// </summary>
        static public void SetFocusedRowAppearance(RowCellCustomDrawEventArgs e)
        {
            // BackColor2 gets the same blue so a gradient fill still draws one solid color. Only
            // the appearance carried by this event's arguments changes.
            e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(0, 140, 207);
            e.Appearance.ForeColor = Color.White;
        }

        /// <summary>
        /// 展开每一组
        /// </summary>
        static public void ExpandAllGroups(GridControl gridControl)
        {
            // Views that are not GridView are skipped, and only grouped views are expanded.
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
        /// 根据控件名称获取当前的Channel
        /// </summary>
        static public bool ChannelDraw(string name, ref int channelNum)
        {
            // The name must contain exactly one run of digits: "spinCh3" gives 3. "ch1_2" (two
            // runs), "chA" (none) or a number too big for int shows the error and returns false.
            // With a count other than one, channelNum keeps its incoming value; a failed parse
            // sets it to 0.
            string regularString = @"\d+";

            MatchCollection match = Regex.Matches(name, regularString);
            if (match.Count != 1 || !int.TryParse(match[0].Value, out channelNum))
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("控件匹配出错"));
                return false;
            }
            return true;
        }

        static public bool CtrlDraw<T>(object sender, out T control, ref int channelNum)
        {
            if (sender == null || !(sender is T))
            {
                MessageBoxHelper.ShowDialogError(DTOTools.GTR("控件匹配出错"));
                control = default(T);
                return false;
            }
            
            // control is assigned before the name check, so it still holds the cast sender when
            // the channel parse fails and false is returned.
            control = (T)sender;

            // The name is read through a Control cast, so sender must be a Control as well as a T.
            if (!ChannelDraw(((Control)sender).Name, ref channelNum)) return false;

            return true;

        }

        /// <summary>
        /// SpinEdit设置掩码、对齐方式和取值范围
        /// </summary>
        static public void SpinEditSetting(SpinEdit spinEdit, int minValue = 0, int maxValue = 0, bool setRange = true, string mask = "")
        {
            // An empty mask leaves the current mask settings untouched; any other string becomes a
            // regex edit mask.
            if(mask !="")
            {
                spinEdit.Properties.Mask.MaskType = MaskType.RegEx;
                spinEdit.Properties.Mask.EditMask = mask;
            }
            spinEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            // With the default arguments both MinValue and MaxValue become 0. Pass setRange false
            // to keep the editor's current limits.
            if (setRange)
            {
                spinEdit.Properties.MinValue = minValue;
                spinEdit.Properties.MaxValue = maxValue;
            }
        }

        #endregion Public Methods
    }
}
