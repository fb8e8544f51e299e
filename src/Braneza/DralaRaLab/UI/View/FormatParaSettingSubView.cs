/*
 * A base WinForms user control supplies the shared grid behaviour for editing parameter values in
 * DevExpress grids. Each bound row holds a Parameter object in a hidden column, and columns named
 * "Value1", "Value2" and so on map to that parameter's entries 0, 1 and so on. SetGridViewAttrs
 * turns off the grid's filtering, sorting and menus, and hooks the handlers. Once hooked, the
 * handlers choose a cell editor from the entry's EditorType, show the entry's own text, and
 * validate and write edits back into the entry. Several virtual members are empty, so a derived
 * view can fill them in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;

using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.View
{
	public class FormatParaSettingSubView : UserControl
	{
		/// <summary>
		/// Each editor is one shared instance that the grid reuses for every cell of its kind, so a
		/// change to any of them shows in every such cell.
		/// </summary>
		protected RepositoryItemTextEdit Doublef3Edit = null;
		protected RepositoryItemTextEdit Doublef6Edit = null;
		protected RepositoryItemTextEdit IntEdit = null;
		protected RepositoryItemRadioGroup BooleanEdit = null;
		protected RepositoryItemTextEdit StringEdit = null;
		protected RepositoryItemCheckEdit CheckEdit = null;
		protected RepositoryItemComboBox Combox = null;

		private System.ComponentModel.IContainer components = null;

		public FormatParaSettingSubView()
		{
			InitDoublef3Edit();
			InitDoublef6Edit();
			InitDiscreteEdit();
		}

		#region RepositoryItem Initial
		protected virtual void InitDoublef3Edit()
		{
			Doublef3Edit = new RepositoryItemTextEdit();
			Doublef3Edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			// Eight optional digits and one required digit allow up to nine digits before the
			// point, with exactly three after it. UseMaskAsDisplayFormat makes cells that are not
			// being edited show the same form, so 12.5 appears as 12.500.
			Doublef3Edit.Mask.EditMask = "########0.000";
			Doublef3Edit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
			Doublef3Edit.Mask.UseMaskAsDisplayFormat = true;
			Doublef3Edit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
			Doublef3Edit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
			Doublef3Edit.AccessibleName = "Doublef3Edit";
		}

		protected virtual void InitDoublef6Edit()
		{
			Doublef6Edit = new RepositoryItemTextEdit();
			Doublef6Edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			// This is the same pattern with six decimals, so 12.5 appears as 12.500000.
			Doublef6Edit.Mask.EditMask = "########0.000000";
			Doublef6Edit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
			Doublef6Edit.Mask.UseMaskAsDisplayFormat = true;
			Doublef6Edit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
			Doublef6Edit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
			Doublef6Edit.AccessibleName = "Doublef6Edit";
		}

		protected virtual void InitBooleanEdit()
		{
			BooleanEdit = new RepositoryItemRadioGroup();
			// The item values are the real booleans false and true, so a chosen item passes a bool
			// to validation rather than the caption text.
			BooleanEdit.Items.Add(new RadioGroupItem(false, "False"));
			BooleanEdit.Items.Add(new RadioGroupItem(true, "True"));
			BooleanEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
			BooleanEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
			BooleanEdit.AccessibleName = "BooleanEdit";
		}

		protected virtual void InitStringEdit()
		{
			StringEdit = new RepositoryItemTextEdit();
			StringEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
			StringEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
			StringEdit.AccessibleName = "StringEdit";
		}

		protected virtual void InitCheckEdit()
		{
			CheckEdit = new RepositoryItemCheckEdit();
			CheckEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
			CheckEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
			CheckEdit.AccessibleName = "CheckEdit";
		}

		protected virtual void InitDiscreteEdit()
		{
			Combox = new RepositoryItemComboBox();
			Combox.Appearance.BackColor = Color.FromArgb(255, 255, 255);
			Combox.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
			Combox.AccessibleName = "Combox";
			// The text box is disabled, so the user can only pick one of the listed options and
			// cannot type a value.
			Combox.TextEditStyle = TextEditStyles.DisableTextEditor;
		}
		#endregion

		#region GridView

		/// <summary>
		/// This hook is empty, yet SetGridViewAttrs still attaches it to each grid.
		/// </summary>
		protected virtual void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{

		}

		/// <summary>
		/// Before a cell opens for editing, this finds the focused row's Parameter and the entry
		/// for the focused column, then assigns the editor for that entry's type. If any step
		/// fails, the grid keeps its default editor; for example, column "Value2" on a parameter
		/// with three entries selects entry 1.
		/// </summary>
		protected virtual void gridView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
		{
			GridView view = sender as GridView;
			if (view == null)
			{
				return;
			}

			// The focused row has no DataRow when it is a group row rather than a data row.
			if (view.GetFocusedDataRow() == null)
			{
				return;
			}

			Parameter param = view.GetFocusedDataRow()[Parameter.FieldParamObject] as Parameter;
			if (param == null)
			{
				return;
			}

			int index = GetValueIndex(view.FocusedColumn);
			// If a grid has Value1 to Value4 but a parameter has only two entries, Value3 and
			// Value4 keep the default editor.
			if (index < 0 || index >= param.Count())
			{
				return;
			}

			switch (param[index].EditorType)
			{
				case CellEditorType.Doublef3:
					CustomRowCellDoublef3Edit(e);
					break;
				case CellEditorType.Doublef6:
					CustomRowCellDoublef6Edit(e);
					break;
				case CellEditorType.Int:
					CustomRowCellIntEdit(e);
					break;
				// Boolean parameters get the two-item True/False radio group.
				case CellEditorType.Boolean:
					CustomRowCellBooleanEdit(e);
					break;
				case CellEditorType.Discrete:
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

		/// <summary>
		/// This runs for every visible cell, not only the focused one, so it finds the row from the
		/// list-source index that the event supplies.
		/// </summary>
		protected void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			GridView view = sender as GridView;
			if (view == null)
			{
				return;
			}

			if (!e.Column.FieldName.StartsWith("Value"))
			{
				return;
			}

			try
			{
				// GetDataRow takes a row handle, so the list-source index is converted first.
				int rowHandle = view.GetRowHandle(e.ListSourceRowIndex);
				Parameter param = view.GetDataRow(rowHandle)[Parameter.FieldParamObject] as Parameter;
				if (param == null)
				{
					return;
				}

				int index = GetValueIndex(e.Column);
				if (index < 0 || index >= param.Count())
				{
					return;
				}

				// The text comes from the entry's ToString, which replaces the grid's formatting
				// of the raw column value.
				e.DisplayText = param[index].ToString();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The outcome of the most recent validation in any hooked grid is stored in the static
		/// CommonHelper.IsGridViewValidateError flag.
		/// </summary>
		protected virtual void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				GridView view = sender as GridView;
				if (view == null)
				{
					return;
				}

				Parameter param = view.GetFocusedDataRow()[Parameter.FieldParamObject] as Parameter;
				if (param == null)
				{
					return;
				}

				int index = GetValueIndex(view.FocusedColumn);
				if (index < 0 || index >= param.Count())
				{
					return;
				}

				if (!param[index].IsValueValid(e.Value))
				{
					e.Valid = false;
					// The rejection message is the entry's range text, so the user sees which
					// values are allowed.
					e.ErrorText = param[index].GetRange();
					CommonHelper.IsGridViewValidateError = true;

					return;
				}
				else
				{
					e.Valid = true;
					// The value is written into the Parameter entry during validation, before the
					// grid posts the edit to its data source.
					param[index].Value = e.Value;
					CommonHelper.IsGridViewValidateError = false;
				}
			}
			catch (Exception ex)
			{
				// An exception counts as an invalid value, so the editor stays open and the flag
				// reports an error.
				e.Valid = false;
				Logger.LogException(ex);
				CommonHelper.IsGridViewValidateError = true;
			}
		}

		/// <summary>
		/// This turns a value column's name into a 0-based entry index. For example, "Value3" loses
		/// its five-letter prefix to give "3", then 3 - 1 = 2; any other column gives -1.
		/// </summary>
		protected virtual int GetValueIndex(GridColumn column)
		{
			if (column == null)
			{
				return -1;
			}

			if (!column.FieldName.StartsWith("Value"))
			{
				return -1;
			}

			string sIndex = column.FieldName.Remove(0, "Value".Length);

			return Convert.ToInt32(sIndex) - 1;
		}

		/// <summary>
		/// Each editor setter checks the Value prefix again, so only value columns ever receive a
		/// custom editor.
		/// </summary>
		protected virtual void CustomRowCellDoublef3Edit(CustomRowCellEditEventArgs e)
		{
			if (!e.Column.FieldName.StartsWith("Value"))
			{
				return;
			}

			e.RepositoryItem = Doublef3Edit;
		}

		protected virtual void CustomRowCellDoublef6Edit(CustomRowCellEditEventArgs e)
		{
			if (!e.Column.FieldName.StartsWith("Value"))
			{
				return;
			}

			e.RepositoryItem = Doublef6Edit;
		}

		protected virtual void CustomRowCellIntEdit(CustomRowCellEditEventArgs e)
		{
			if (!e.Column.FieldName.StartsWith("Value"))
			{
				return;
			}

			e.RepositoryItem = IntEdit;
		}

		protected virtual void CustomRowCellBooleanEdit(CustomRowCellEditEventArgs e)
		{
			if (!e.Column.FieldName.StartsWith("Value"))
			{
				return;
			}

			e.RepositoryItem = BooleanEdit;
		}

		protected virtual void CustomRowCellDiscreteEdit(CustomRowCellEditEventArgs e, Parameter param)
		{
			if (!e.Column.FieldName.StartsWith("Value"))
			{
				return;
			}

			// A Discrete entry that is not a DiscreteStringNumber keeps the default editor.
			DiscreteStringNumber discreatParam = param as DiscreteStringNumber;
			if (discreatParam == null)
			{
				return;
			}

			e.RepositoryItem = Combox;

			// The combo box is shared, so its list is cleared and refilled each time an editor
			// opens; otherwise options from the last parameter would stay in the list.
			Combox.Items.Clear();
			Combox.Items.AddRange(discreatParam.OptionalString);
		}

		protected virtual void CustomRowCellStringEdit(CustomRowCellEditEventArgs e)
		{
			if (!e.Column.FieldName.StartsWith("Value"))
			{
				return;
			}

			e.RepositoryItem = StringEdit;
		}

		protected virtual void CustomRowCellCheckEdit(CustomRowCellEditEventArgs e)
		{
			if (!e.Column.FieldName.StartsWith("Value"))
			{
				return;
			}

			e.RepositoryItem = CheckEdit;
		}

		protected virtual void SetGridViewsAttrs()
		{
		}

		/// <summary>
		/// 设置GridView属性
		/// </summary>
		protected virtual void SetGridViewAttrs(GridView gridView)
		{
			if (gridView == null) return;

			// Filtering, find, column and footer menus, the group panel, the row indicator and
			// sorting are all disabled, so users can only edit values and expand groups.
			gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

			gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
			gridView.OptionsCustomization.AllowFilter = false; //去掉每列的筛选功能
			gridView.OptionsFilter.AllowColumnMRUFilterList = false; //去掉每列的筛选功能
			gridView.OptionsFilter.AllowFilterEditor = false; //去掉每列的筛选功能
			gridView.OptionsFilter.AllowFilterIncrementalSearch = false; //去掉每列的筛选功能
			gridView.OptionsFilter.AllowMRUFilterList = false; //去掉每列的筛选功能
			gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false; //去掉每列的筛选功能

			gridView.OptionsFind.AllowFindPanel = false; //去掉查找功能

			gridView.OptionsMenu.EnableColumnMenu = false;
			gridView.OptionsMenu.EnableFooterMenu = false;
			gridView.OptionsMenu.EnableGroupPanelMenu = false;
			gridView.OptionsMenu.ShowAutoFilterRowItem = false;
			gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
			gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
			gridView.OptionsMenu.ShowSplitItem = false;

			gridView.OptionsView.ShowGroupPanel = false;
			gridView.OptionsView.ShowIndicator = false; //是否显示行的序号

			gridView.OptionsDetail.DetailMode = DetailMode.Default;
			gridView.OptionsDetail.ShowDetailTabs = false;
			gridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;

			gridView.OptionsCustomization.AllowSort = false;

			// The group row shows the group image, the value text {1} and the summary {2}, and
			// leaves out the column caption {0}.
			gridView.GroupFormat = "[#image]{1}{2}";

			// Calling this twice on one view subscribes every handler twice, so each event would
			// then run twice.
			gridView.CustomDrawCell += gridView_CustomDrawCell;
			gridView.CustomRowCellEditForEditing += gridView_CustomRowCellEditForEditing;
			gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
			gridView.ValidatingEditor += gridView_ValidatingEditor;
		}

		protected virtual void SetGridViews()
		{
		}

		/// <summary>
		/// 设置单个gridView控件
		/// </summary>
		protected virtual void SetGridView(GridView gridView)
		{
			try
			{
				// Each column is checked first because a view's data source may not contain every
				// Parameter field.
				if (gridView.Columns[Parameter.FieldParamName] != null) gridView.Columns[Parameter.FieldParamName].SortOrder = ColumnSortOrder.None;
				if (gridView.Columns[Parameter.FieldParamObject] != null) gridView.Columns[Parameter.FieldParamObject].Visible = false;
				if (gridView.Columns[Parameter.FieldGroupLevelNameA] != null) gridView.Columns[Parameter.FieldGroupLevelNameA].Visible = false;
				if (gridView.Columns[Parameter.FieldGroupLevelNameB] != null) gridView.Columns[Parameter.FieldGroupLevelNameB].Visible = false;

				// Rows are grouped by level A only; the level B column is hidden but not grouped.
				AddColumnGroup(Parameter.FieldGroupLevelNameA, gridView);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		/// <summary>
		/// grid view 添加分组列
		/// </summary>
		/// <param name="columnName"></param>
		/// <param name="gridView"></param>
		public virtual bool AddColumnGroup(string columnName, GridView gridView)
		{
			// Any exception while grouping, or a null view, returns false instead of throwing.
			try
			{
				if (gridView == null)
				{
					return false;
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
		/// 将数据重新读取到绑定的DataSource中
		/// </summary>
		public virtual void UpdateDataSource()
		{
		}

		#endregion

		#region Expand

		/// <summary>
		/// 设置全部分类为可展性状态
		/// </summary>
		public virtual void ExpandAllGroups()
		{
		}

		/// <summary>
		/// Only views registered in the control's ViewCollection that already have grouping are
		/// expanded; views of other types are skipped.
		/// </summary>
		public virtual void ExpandAllGroups(GridControl gridControl)
		{
			foreach (BaseView baseView in gridControl.ViewCollection)
			{
				GridView view = baseView as GridView;
				if (view == null)
				{
					continue;
				}
				if (view.GroupCount > 0)
				{
					view.ExpandAllGroups();
				}
			}
		}

		#endregion

		protected virtual void BindingSourceInitial()
		{

		}

		protected virtual void CombboxEditInitial()
		{

		}

		#region  Search and Replace

		public void GridViewColumnVisibleSet(GridView gridView, string columnName, bool visible)
		{
			// The visibility change is made only when the field exists in the view, so an unknown
			// name does nothing.
			if (gridView.Columns.ColumnByFieldName(columnName) != null) gridView.Columns[columnName].Visible = visible;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the repository items in the fields are
			// left as they are.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 自动生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}
}
