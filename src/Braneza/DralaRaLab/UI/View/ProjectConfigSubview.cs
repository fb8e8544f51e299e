/*
 * Hosts an editable grid of project rows, each pairing a project number with a project name, bound
 * to a table owned by a presenter. Initial must be called with the presenter before use, because
 * the binding, the editors and the name drop-down all read from it. Cell edits are checked in
 * ValidatingEditor. The add, delete and sort buttons on the operation panel call back into
 * handlers here, which ask the presenter to change and re-sort the table, rebind it and restore
 * focus. The progress methods forward to a progress view created by ShowProgressView.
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
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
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
	public class ProjectConfigSubview : UserControl
	{
		public ProjectConfigSubview()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Order matters: the presenter is stored first, IntialControls then builds editors from
		/// the presenter's name list, and refreshSelectList finally narrows that list to names not
		/// yet used.
		/// </summary>
		public void Initial(ProjectConfigPresenter presenter)
		{
			this._presenter = presenter;
			this.DoDataBind();
			this.IntialForm();
			this.IntialControls();
			this.refreshSelectList();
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
			// Binding must come before InitialGridControl, since the column lookups by field name
			// only find columns once the table has populated the view.
			this.gridControl1.DataSource = this._presenter.ProjectDatatable;
			this.InitialGridControl(this.gridControl1, this.gridView1);
		}

		private void InitialGridControl(GridControl gridControl, GridView gridView)
		{
			this.GridviewSetting(gridView);
			this.CellControllSetting(gridControl, gridView);
			this.GridviewColumnAuthoritySetting(gridView.Columns[ProjectConfigDataStr.PrjNo], true, true, false);
			this.GridviewColumnAuthoritySetting(gridView.Columns[ProjectConfigDataStr.PrjName], true, true, false);
			gridView.Columns[ProjectConfigDataStr.PrjNo].OptionsColumn.FixedWidth = true;
			gridView.Columns[ProjectConfigDataStr.PrjNo].Width = 200;
		}

		private void GridviewSetting(GridView gridView)
		{
			gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
			gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);
			gridView.Appearance.FocusedRow.ForeColor = Color.FromArgb(0, 140, 207);
			gridView.Appearance.FocusedRow.Options.UseBackColor = true;
			gridView.Appearance.FocusedRow.Options.UseForeColor = false;
			gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
			gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
			gridView.Appearance.SelectedRow.ForeColor = Color.DeepSkyBlue;
			gridView.Appearance.SelectedRow.Options.UseBackColor = true;
			gridView.Appearance.SelectedRow.Options.UseForeColor = false;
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
			gridView.OptionsSelection.MultiSelect = true;
			gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
			gridView.OptionsView.ShowGroupPanel = false;
			gridView.OptionsView.ShowIndicator = false;
		}

		private void CellControllSetting(GridControl gridControl, GridView gridView)
		{

            // Clearing first means repeated setup does not pile up editors; prjNames is one shared
            // field instance, so it is re-added below rather than recreated.
            gridControl.RepositoryItems.Clear();
			RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();
			try
			{
				repositoryItemTextEdit.Mask.MaskType = MaskType.Numeric;
				// The numeric mask with "d" restricts the number column to integer input; the
				// value range is enforced separately in ValidatingEditor.
				repositoryItemTextEdit.Mask.EditMask = "d";
				repositoryItemTextEdit.Mask.AutoComplete = AutoCompleteType.Default;
				repositoryItemTextEdit.Mask.UseMaskAsDisplayFormat = true;
				repositoryItemTextEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
				repositoryItemTextEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
				repositoryItemTextEdit.ContextMenu = new ContextMenu();
				this.prjNames.TextEditStyle = TextEditStyles.DisableTextEditor;
				this.prjNames.Items.Clear();
				this.prjNames.Items.AddRange(this._presenter.ProjectNameList);
				gridControl.RepositoryItems.Add(repositoryItemTextEdit);
				gridControl.RepositoryItems.Add(this.prjNames);
				gridView.Columns[ProjectConfigDataStr.PrjNo].ColumnEdit = repositoryItemTextEdit;
				gridView.Columns[ProjectConfigDataStr.PrjName].ColumnEdit = this.prjNames;
				gridView.Columns[ProjectConfigDataStr.PrjNo].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
			}
			catch (Exception ex)
			{
				// On failure the text editor is disposed and the error is only logged, so the grid
				// falls back to its default editors.
				repositoryItemTextEdit.Dispose();
				Logger.LogException(ex);
				Logger.PrintError(ex.Message);
			}
		}

        /// <summary>
        /// Builds the name drop-down as "NULL" plus every presenter name not already used in a row,
        /// e.g. names {A,B,C} with A in the table give {NULL,B,C}.
        /// </summary>
        private void refreshSelectList()
		{
			// "NULL" is appended to the used list so Except also removes it from the free names,
			// which keeps it from appearing twice.
			List<string> list = (from d in this._presenter.ProjectDatatable.AsEnumerable()
			select d.Field<string>(ProjectConfigDataStr.PrjName)).ToList<string>().Concat(new List<string>
			{
				"NULL"
			}).ToList<string>();
			List<string> freeNames = this._presenter.ProjectNameList.Except(list).ToList<string>();
			List<string> choices = new List<string>
			{
				"NULL"
			}.Concat(freeNames).ToList<string>();
			this.prjNames.Items.Clear();
			this.prjNames.Items.AddRange(choices);
			if (!this.gridControl1.RepositoryItems.Contains(this.prjNames))
			{
				this.gridControl1.RepositoryItems.Add(this.prjNames);
			}
		}

		private void GridviewColumnAuthoritySetting(GridColumn column, bool visible = false, bool allowEdit = false, bool allowSort = false)
		{
			column.Visible = visible;
			column.OptionsColumn.AllowEdit = allowEdit;
			column.OptionsColumn.AllowSort = (allowSort ? DefaultBoolean.True : DefaultBoolean.False);
		}

		public void BindDatatable(DataTable dt)
		{
			this.gridControl1.DataSource = dt;
		}

		/// <summary>
		/// Enforces number rules: the value must be in [1,256] and absent from the table. The table
		/// still holds the edited row's stored value, so re-entering that same number is rejected
		/// too.
		/// </summary>
		private void gridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			if (this.gridView1.FocusedColumn == this.gridView1.Columns[ProjectConfigDataStr.PrjNo])
			{
				int num = Convert.ToInt32(e.Value);
				if (num < 1 || num > 256)
				{
					e.ErrorText = UITools.GTR("工程序号范围是[1,256]");
					e.Valid = false;
					return;
				}
				List<int> list = (from d in this._presenter.ProjectDatatable.AsEnumerable()
				select d.Field<int>(ProjectConfigDataStr.PrjNo)).ToList<int>();
				if (list.Contains(num))
				{
					e.ErrorText = UITools.GTR("工程序号重复，请重新输入");
					e.Valid = false;
					return;
				}
			}
			else if (this.gridView1.FocusedColumn == this.gridView1.Columns[ProjectConfigDataStr.PrjName])
			{
				string text = e.Value as string;
				// "NULL" is exempt from the duplicate check, so any number of rows may carry it.
				if (text == "NULL")
				{
					return;
				}
				List<string> usedNames = (from d in this._presenter.ProjectDatatable.AsEnumerable()
				select d.Field<string>(ProjectConfigDataStr.PrjName)).ToList<string>();
				if (usedNames.Contains(text))
				{
					e.ErrorText = UITools.GTR("工程名重复，请重新选择");
					e.Valid = false;
				}
			}
		}

		/// <summary>
		/// The presenter is consulted first; a negative result cancels before any grid row is
		/// removed.
		/// </summary>
		private void OnDeleteRecv(object sender, EventArgs e)
		{
			int num = this._presenter.OnDelete(false, null);
			if (num < 0)
			{
				return;
			}
			int[] selectedRows = this.gridView1.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				return;
			}
			Array.Sort<int>(selectedRows);
			// Focus goes to the row just above the highest deleted handle, clamped to the last
			// remaining row. Example: selected {2,5} with 4 rows left gives 4, clamped to 3.
			int lastSelectedHandle = selectedRows[selectedRows.Length - 1];
			this.gridView1.DeleteSelectedRows();
			this._presenter.DataSort();
			this.gridControl1.DataSource = this._presenter.ProjectDatatable;
			int focusHandle = ((lastSelectedHandle > 0) ? (lastSelectedHandle - 1) : 0);
			if (focusHandle >= this.gridView1.RowCount && this.gridView1.RowCount > 0)
			{
				focusHandle = this.gridView1.RowCount - 1;
			}
			// Only row 0 is explicitly unselected before the new focus row is selected.
			this.gridView1.UnselectRow(0);
			this.gridView1.FocusedRowHandle = focusHandle;
			this.gridView1.SelectRow(focusHandle);
		}

		private void OnAddRecv(object sender, EventArgs e)
		{
			// The result is treated as the 1-based position of the added row; values below 1 mean
			// nothing was added.
			int num = this._presenter.OnIncreased(sender, e);
			if (num < 1)
			{
				return;
			}
			this._presenter.DataSort();
			this.gridControl1.DataSource = this._presenter.ProjectDatatable;
			this.gridView1.UnselectRow(0);
			// After sorting and rebinding, handle num-1 is the added row's position.
			this.gridView1.FocusedRowHandle = num - 1;
			this.gridView1.SelectRow(num - 1);
		}

		private void OnSortRecv(object sender, EventArgs e)
		{
			this._presenter.DataSort();
			this.gridControl1.DataSource = this._presenter.ProjectDatatable;
		}

		/// <summary>
		/// A panel exists from the field initializer, so the null check only matters if the field
		/// was cleared. The three handlers are subscribed on every call, so each extra call makes
		/// them run once more per click.
		/// </summary>
		public Control GetOperatePanel()
		{
			if (this._opPanel == null)
			{
				this._opPanel = new ProjectConfigSetView();
			}
			this._opPanel.AddEvent += this.OnAddRecv;
			this._opPanel.DelEvent += this.OnDeleteRecv;
			this._opPanel.SortEvent += this.OnSortRecv;
			return this._opPanel;
		}

		private void gridView1_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
		{
			// Ignore suppresses the grid's error dialog, and HideEditor discards the rejected
			// value instead of keeping the cell in edit mode.
			e.ExceptionMode = ExceptionMode.Ignore;
			this.gridView1.HideEditor();
		}

		public void ShowProgressView(string caption, string msgInfo = "", int totalTime = 0)
		{
			// Each call replaces the stored view. The update methods below do nothing until this
			// has run once.
			this._progressView = new ProgressView(true, caption)
			{
				TotalTime = totalTime,
				IsTriggerByOutside = true,
				MsgInfo = msgInfo
			};
		}

		public void FinishProgressView()
		{
			if (this._progressView != null)
			{
				this._progressView.Finish();
			}
		}

		public void UpdateProgressPosition(int position)
		{
			if (this._progressView != null)
			{
				this._progressView.CurrentPosition = position;
			}
		}

		public void UpdateProgressMsgInfo(string msgInfo)
		{
			if (this._progressView != null)
			{
				this._progressView.MsgInfo = msgInfo;
			}
		}

		public void EndProgress()
		{
			if (this._progressView != null)
			{
				this._progressView.End();
			}
		}

		public void SetProgressBarVisiable(bool isVisiable)
		{
			if (this._progressView != null)
			{
				this._progressView.SetProgressBarVisiable(isVisiable);
			}
		}

		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// The drop-down is rebuilt only when the name column keeps focus, so names chosen in
			// other rows drop out of the choices.
			if (this.gridView1.FocusedColumn == this.gridView1.Columns[ProjectConfigDataStr.PrjName])
			{
				this.refreshSelectList();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gridControl1 = new RenroRix();
			this.gridView1 = new GridView();
			((ISupportInitialize)this.gridControl1).BeginInit();
			((ISupportInitialize)this.gridView1).BeginInit();
			base.SuspendLayout();
			this.gridControl1.Dock = DockStyle.Fill;
			this.gridControl1.Location = new Point(0, 0);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new Size(482, 345);
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange(new BaseView[]
			{
				this.gridView1
			});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.FocusedRowChanged += this.gridView1_FocusedRowChanged;
			this.gridView1.ValidatingEditor += this.gridView1_ValidatingEditor;
			this.gridView1.InvalidValueException += this.gridView1_InvalidValueException;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.gridControl1);
			base.Name = "ProjectConfigSubview";
			base.Size = new Size(482, 345);
			((ISupportInitialize)this.gridControl1).EndInit();
			((ISupportInitialize)this.gridView1).EndInit();
			base.ResumeLayout(false);
		}

		private ProjectConfigPresenter _presenter;

		/// <summary>
		/// Created eagerly; GetOperatePanel reuses this instance.
		/// </summary>
		private ProjectConfigSetView _opPanel = new ProjectConfigSetView();

		private ProgressView _progressView;

		/// <summary>
		/// Shared between CellControllSetting and refreshSelectList, so both edit the same items
		/// list attached to the name column.
		/// </summary>
		private RepositoryItemComboBox prjNames = new RepositoryItemComboBox();

		private IContainer components = null;

		private RenroRix gridControl1;

		private GridView gridView1;
	}
}
