/*
 * Shows independent-axis reset data in a grid bound to a table held by the presenter, and hands
 * every button action to that presenter. The constructor creates the presenter before anything
 * else, then builds the reset-method combo box from the presenter's method dictionary. RefreshView
 * asks the presenter to load data: on failure it empties the table, and on success it binds the
 * table and configures the columns. Both reset buttons run inside an
 * OperationEnter(400)/OperationExit pair. The grid's CustomRowCellEdit handler gives the
 * reset-method column that combo box as its editor.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class IndAxisResetView : XtraForm, IIndAxisResetView
    {
        private IndAxisResetViewPresenter _presenter = null;

        /// <summary>
        /// The presenter is created first because InitCombBox reads _presenter.ResetMethodDict.
        /// Until InitCombBox runs, the _indAxisResetMethodType field from the designer half stays
        /// null.
        /// </summary>
        public IndAxisResetView()
        {
            //init presenter
            _presenter = new IndAxisResetViewPresenter(this);

            //init view
            InitializeComponent();

            //init form
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = Properties.Resources.Logo;
            this.Text = UITools.GTR("独立轴复位");
            InitCombBox();
        }

        private void InitCombBox()
        {
            // A new combo repository item is created each time this runs. The grid receives it
            // later through CustomRowCellEdit, not through the column's ColumnEdit.
            _indAxisResetMethodType = new RepositoryItemComboBox();
            // With the text editor disabled, the user can only pick one of the listed entries and
            // cannot type a value.
            _indAxisResetMethodType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The list holds exactly two entries, the dictionary values under keys 0 and 1, in
            // that order.
            _indAxisResetMethodType.Items.AddRange(new object[]
            {
                _presenter.ResetMethodDict[0],
                _presenter.ResetMethodDict[1],
            });
        }
        /// <summary>
        /// This method is public, so callers outside the form can reload it as well as the refresh
        /// button.
        /// </summary>
        public void RefreshView()
        {
            if(!_presenter.InitData())
            {
                // On failure the table is emptied so the grid shows no old rows. DataSource is not
                // reassigned, so on a first failed call the grid stays unbound.
                _presenter.IndAxisResetInfoDtAttri.Clear();
                gridControlIndAxisReset.Refresh();
            }
            else
            {
                this.gridControlIndAxisReset.DataSource = _presenter.IndAxisResetInfoDtAttri;
                // Columns are looked up by field name, and those columns exist only after the
                // table has been bound on the line above.
                GridViewSetting();
                this.gridControlIndAxisReset.Refresh();
                // Null sender and args are passed because the resize method is called directly
                // here, not as an event handler.
                this.gridControlIndAxisReset.InoResizeGridControlWidth(null, null);                
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // If OperationEnter(400) returns false, the click does nothing and OperationExit is
            // not called. OperationExit runs only after a successful enter.
            if (!DralaRaLabBllCore.OperationEnter(400)) return;
            _presenter.ResetItems();
            DralaRaLabBllCore.OperationExit();
        }

        private void btnIndAxisResetAll_Click(object sender, EventArgs e)
        {
            // The same gate as the single reset, but all rows are reset through the presenter.
            if (!DralaRaLabBllCore.OperationEnter(400)) return;
            _presenter.ResetAllItems();
            DralaRaLabBllCore.OperationExit();
        }
        public void btnViewRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshView();
        }

        /// <summary>
        /// The grid raises this event for cells as they get an editor. Only the reset-method column
        /// is changed; every other column keeps its default editor.
        /// </summary>
        private void gridViewIndAxisReset_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (sender == null)
                return;
            GridView gridView = sender as GridView;
            if (e.Column.FieldName.Equals(IndAxisResetViewPresenter.ResetMethod))
            {
                e.RepositoryItem = this._indAxisResetMethodType;
            }
        }

        /// <summary>
        /// Each call sets all of these values again, so running it on every successful refresh
        /// gives the same result.
        /// </summary>
        private void GridViewSetting()
        {
            // 设置当某行处于选中状态时该行所有单元格的过滤色
            gridViewIndAxisReset.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
            // 设置当某行处于选中状态时该行所有单元格的过滤色
            gridViewIndAxisReset.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);
            // 设置文本颜色
            gridViewIndAxisReset.Appearance.FocusedRow.ForeColor = Color.White;
            // 以下属性启用以上设置
            gridViewIndAxisReset.Appearance.FocusedRow.Options.UseBackColor = true;
            gridViewIndAxisReset.Appearance.FocusedRow.Options.UseForeColor = true;

            // 设置当某行选中但无焦点时该行所有单元格的过滤色
            gridViewIndAxisReset.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            // 设置当某行选中但无焦点时该行所有单元格的过滤色
            gridViewIndAxisReset.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
            // 设置文本颜色
            gridViewIndAxisReset.Appearance.SelectedRow.ForeColor = Color.White;

            // 以下属性启用以上设置
            gridViewIndAxisReset.Appearance.SelectedRow.Options.UseBackColor = true;
            gridViewIndAxisReset.Appearance.SelectedRow.Options.UseForeColor = true;

            this.gridViewIndAxisReset.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewIndAxisReset.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewIndAxisReset.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewIndAxisReset.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewIndAxisReset.OptionsCustomization.AllowFilter = false;
            this.gridViewIndAxisReset.OptionsFind.AllowFindPanel = false;
            this.gridViewIndAxisReset.OptionsMenu.EnableColumnMenu = false;
            this.gridViewIndAxisReset.OptionsMenu.EnableFooterMenu = false;
            this.gridViewIndAxisReset.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewIndAxisReset.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewIndAxisReset.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridViewIndAxisReset.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridViewIndAxisReset.OptionsMenu.ShowSplitItem = false;
            this.gridViewIndAxisReset.OptionsSelection.MultiSelect = false;
            this.gridViewIndAxisReset.OptionsView.ShowGroupPanel = false;
            this.gridViewIndAxisReset.OptionsView.ShowIndicator = false;

            // The reset-method column is the only one the user can edit. The hidden-field column
            // stays in the bound data but is not shown.
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.MechanicalUnitName].Visible = true;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.MechanicalUnitName].OptionsColumn.AllowEdit = false;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.AxisName].Visible = true;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.AxisName].OptionsColumn.AllowEdit = false;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.FlagActivated].Visible = true;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.FlagActivated].OptionsColumn.AllowEdit = false;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.Jog].Visible = true;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.Jog].OptionsColumn.AllowEdit = false;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.ResetMethod].Visible = true;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.ResetMethod].OptionsColumn.AllowEdit = true;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.HiddenField].Visible = false;
            gridViewIndAxisReset.Columns[IndAxisResetViewPresenter.HiddenField].OptionsColumn.AllowEdit = false;
        }

        private void btnEnableState_Click(object sender, EventArgs e)
        {
            // Unlike the reset buttons, this call is not wrapped in OperationEnter/OperationExit.
            _presenter.OnChangeControllerEnableState();
        }

        public bool IsThereAnyIndAxisExisting()
        {
            return _presenter.IsThereAnyIndAxisExisting();
        }
    }
}
