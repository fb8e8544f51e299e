/*
 * Edits how a robot mechanical unit is placed: fixed, or mounted on a track unit chosen by name.
 * It also edits the unit's X, Y, Z, A, B, C transform rows and a J6 independent-axis parameter
 * table. The presenter passed to DataBind owns the tables and the current unit, so DataBind must
 * run before InitSubView, which binds the grids and configures their columns. RefreshDataShow
 * reloads everything from the current unit. The _isInitilized flag is cleared during loading so
 * the change events raised by rebinding do not save. After that, every edit goes through
 * SettingsChangedEvent, which writes the unit back and saves the tables.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotMechTransforSubView : UserControl
    {
        /// <summary>
        /// Raised through EventTrigger by the calibration button, only after the presenter's
        /// relative object is set to WORLD and only when the current unit has no pending
        /// modifications.
        /// </summary>
        public event EventHandler TransforMatrixCalibEvent;

        /// <summary>
        /// Numeric text editor masked to three decimals. GridViewSetting attaches it to the X to C
        /// transform columns.
        /// </summary>
        private RepositoryItemTextEdit _doublef3Edit;

        /// <summary>
        /// InitRepositoryItems runs here so _doublef3Edit exists before InitSubView hands it to the
        /// grid columns.
        /// </summary>
        public RobotMechTransforSubView()
        {
            InitializeComponent();
            InitRepositoryItems();
            this.Dock = DockStyle.Fill;
        }



        /// <summary>
        /// Set by DataBind. InitSubView, RefreshDataShow, SaveCurMechUnitData and the
        /// InstallTrackName setter all dereference it.
        /// </summary>
        public MechUnitConfigPresenter Presenter { get; set; }

        /// <summary>
        /// Parent view set by InitSubView. Its _indAxisSupportFlagType and _doublef3Edit editors
        /// serve the J6 table's Value cells in GridView_CustomRowCellEdit.
        /// </summary>
        public MechUnitParamSettingSubView mechUnitParamSettingSubView { get; set; }

        /// <summary> 机器人安装类型
        ///   0-固定机器人在地面，1-机器人位于导轨上 
        /// </summary>
        public byte InstallType
        {
            get
            {
                // Relies on the two radio buttons excluding each other, so unchecked "fixed" means
                // "on a track".
                if (this.rad_RobotFixed.Checked) return 0; else return 1;
            }
            set
            {
                // Any non-zero value, for example 2, selects the track button. Its CheckedChanged
                // handler then picks the first listed track and enables the combo.
                if (value == 0) rad_RobotFixed.Checked = true; else rad_InstallToTrack.Checked = true;
            }
        }
        /// <summary>
        /// 机器人安装在哪个机械单元上
        /// </summary>
        public string InstallTrackName
        {
            get
            {
                return cmb_TrackName.Text;
            }
            set
            {
                // The presenter gets the name before the combo does. The combo's EditValueChanged
                // runs SettingsChangedEvent, which copies the combo text to the presenter again
                // and saves only when _isInitilized is true.
                this.Presenter.InstallTrackName = value;
                cmb_TrackName.Text = value;
            }
        }

        /// <summary>
        /// False while grid bindings and control values are being loaded. SettingsChangedEvent
        /// saves only when it is true.
        /// </summary>
        bool _isInitilized = false;

        /// <summary>
        /// Only stores the presenter. Nothing is bound until InitSubView.
        /// </summary>
        public void DataBind(MechUnitConfigPresenter presenter)
        {
            this.Presenter = presenter;
        }


        /// <summary>
        /// The grids are bound before GridViewSetting runs because the column lookups by field name
        /// go against columns generated from the bound tables. If rad_RobotFixed was not already
        /// checked, setting it here raises SettingsChangedEvent with the flag already true, so a
        /// save follows.
        /// </summary>
        public void InitSubView(MechUnitParamSettingSubView parent)
        {
            mechUnitParamSettingSubView = parent;
            _isInitilized = false;
            gridControl_RobotTransfor.DataSource = this.Presenter.MechTransforDt;
            gridControl_RobotIndAxis.DataSource = this.Presenter.RobotIndAxisDt;

            _isInitilized = true;

            GridViewSetting(gridView_RobotTransfor);
            GridViewSetting_RobotIndAxis(gridView_RobotIndAxis);

            gridControl_RobotTransfor.InoResizeGridControlWidth(null, null);
            gridControl_RobotIndAxis.InoResizeGridControlWidth(null, null);

            rad_RobotFixed.Checked = true;
            cmb_TrackName.Enabled = false;
        }

        public void RefreshDataShow()
        {

            // The unit's settings struct is read from the "UnitParam" cell of the presenter's
            // current unit row.
            M_MechUnit param = (M_MechUnit)this.Presenter.CurMechUnit["UnitParam"];
            _isInitilized = false;
            // The J6 table is refreshed first so the visibility check below and the grid both see
            // current data.
            this.Presenter.UpdateRobotIndAxisAttributeDt();
            // The J6 independent-axis table is shown only for six-axis robots on a valid
            // controller cabinet. It is hidden otherwise and shown again when the unit qualifies.
            if (this.Presenter.RobotAxisCount != 6 || !this.Presenter.IsValidControllerCabinet(true))
            {
                this.gridControl_RobotIndAxis.Visible = false;
                this.labelJ6IndAxis.Visible = false;
            }
            else
            {
                this.gridControl_RobotIndAxis.Visible = true;
                this.labelJ6IndAxis.Visible = true;
            }

            // The grid is moved to a snapshot copy while the live table is cleared and refilled by
            // UpdateTransforDt, then rebound to the live table.
            gridControl_RobotTransfor.DataSource = this.Presenter.MechTransforDt.Copy();
            this.Presenter.MechTransforDt.Clear();
            this.Presenter.UpdateTransforDt();
            gridControl_RobotTransfor.DataSource = this.Presenter.MechTransforDt;
            // If this checks the track button, its handler selects index 0 of the combo items
            // still left from the previous refresh. The next line then overwrites the text with
            // the stored name.
            InstallType = param.InstallType;
            // The runtime accepts the object cast between sbyte[] and byte[], so the stored name
            // is decoded in place. The zero padding of the fixed buffer is stripped, for example
            // bytes 'T','1',0,0 become "T1".
            InstallTrackName = System.Text.Encoding.UTF8.GetString((byte[])(Object)param.MoveMechName).Replace("\0", "");
            var IsHaveMove = false;
            cmb_TrackName.Properties.Items.Clear();
            // Only units whose type is one of the four track kinds are offered. The track button
            // is enabled only if at least one exists, and RefreshControlShow leaves that state
            // alone.
            foreach (DataRow item in this.Presenter.MechUnitList.Rows)
            {
                if (((M_MechUnit)item["UnitParam"]).Type == (Byte)MMechUnitType.MECH_UNIT_X_AXIS_TRACK ||
                    ((M_MechUnit)item["UnitParam"]).Type == (Byte)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK ||
                    ((M_MechUnit)item["UnitParam"]).Type == (Byte)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK ||
                    ((M_MechUnit)item["UnitParam"]).Type == (Byte)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
                {
                    IsHaveMove = true;
                    this.cmb_TrackName.Properties.Items.Add(item[MechUnitConfigPresenter.Name].ToString());
                }

            }
            if (IsHaveMove)
                this.rad_InstallToTrack.Enabled = true;
            else
                this.rad_InstallToTrack.Enabled = false;
            // Restored only after every control value above is set, so the change events they
            // raised did not save.
            _isInitilized = true;
            this.gridControl_RobotTransfor.Height = 40;

        }

        /// <summary>
        /// 刷新权限
        /// </summary>
        public void RefreshControlShow()
        {
            // Editing is denied while the active controller is debugging, whatever the presenter's
            // authority says.
            bool authority = this.Presenter.Authority;
            authority = ControllerManager.GetActiveController().IsDebugging ? false : authority;
            this.btn_CalidBase_World.Enabled = authority;
            this.rad_RobotFixed.Enabled = authority;
            // The track combo is enabled only when the robot is on a track and editing is
            // allowed.
            if (authority && rad_InstallToTrack.Checked)
            {
                this.rad_RobotFixed.Enabled = authority;
                this.cmb_TrackName.Enabled = authority;
            }
            else
            {
                this.cmb_TrackName.Enabled = false;
            }

        }

        /// <summary>
        /// 保存当前机械单元数据
        /// </summary>
        public void SaveCurMechUnitData()
        {
            // Changes are written into the unit's struct in place. The presenter then saves the
            // transform table.
            M_MechUnit param = (M_MechUnit)this.Presenter.CurMechUnit["UnitParam"];
            param.InstallType = this.InstallType;

            // UTF-8 is used, so a non-ASCII character takes several bytes. The encoded name must
            // not be longer than MoveMechName.
            sbyte[] _moveMechName = (sbyte[])(Object)Encoding.UTF8.GetBytes(InstallTrackName);

            // The buffer is zeroed first so a shorter name leaves no tail. For example, "T2"
            // written over "TrackA" would otherwise read back as "T2ackA".
            for (int i = 0; i < param.MoveMechName.Length; ++i) param.MoveMechName[i] = 0;

            for (int i = 0; i < _moveMechName.Length; ++i) param.MoveMechName[i] = _moveMechName[i];

            this.Presenter.SaveTransforDtData();

        }

        private void InitRepositoryItems()
        {
            _doublef3Edit = new RepositoryItemTextEdit();
            // Numeric mask with three fixed decimals, also used as the display format, so a stored
            // 12.5 shows as 12.500.
            _doublef3Edit.Mask.MaskType = MaskType.Numeric;
            _doublef3Edit.Mask.EditMask = "########0.000";
            _doublef3Edit.Mask.AutoComplete = AutoCompleteType.Default;
            _doublef3Edit.Mask.UseMaskAsDisplayFormat = true;
            _doublef3Edit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            _doublef3Edit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
        }


        /// <summary>
        /// Applies to the transform grid. The name column is read-only and sortable off. X to C are
        /// editable, 57 pixels wide, and use the three-decimal editor.
        /// </summary>
        private void GridViewSetting(GridView gridView)
        {
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;

            // Copying, column moving, filtering, find and menus are switched off, and only one row
            // can be selected.
            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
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


            // 列设置
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.Name], true, 88, false, false, false);
            GridviewColumnAuthoritySetting(gridView.Columns["X"], true, 57, true);
            GridviewColumnAuthoritySetting(gridView.Columns["Y"], true, 57, true);
            GridviewColumnAuthoritySetting(gridView.Columns["Z"], true, 57, true);
            GridviewColumnAuthoritySetting(gridView.Columns["A"], true, 57, true);
            GridviewColumnAuthoritySetting(gridView.Columns["B"], true, 57, true);
            GridviewColumnAuthoritySetting(gridView.Columns["C"], true, 57, true);

        }

        /// <summary>
        /// Same look and lockdowns as GridViewSetting. No column here gets the shared editor
        /// because GridView_CustomRowCellEdit picks the Value editor per row.
        /// </summary>
        private void GridViewSetting_RobotIndAxis(GridView gridView)
        {
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;

            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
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


            // 列设置
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.ParamName], true, 40, false, false, false);
            GridviewColumnAuthoritySetting(gridView.Columns["Value"], true, 50, true, false, false);
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.ParamRange], true, 50, false, false, false);
            // These three columns are hidden but stay in the table. The modified and saved flags
            // drive gridView_CustomDrawCell colouring and GridView_ValidatingEditor updates them.
            GridviewColumnAuthoritySetting(gridView.Columns["object"], false, 50, false, false, false);
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.ParamModified], false, 50, true, false, false);
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.ParamSaved], false, 50, true, false, false);

        }

        /// <summary>
        /// The column must exist in the grid. Sorting stays off unless allowSort is true, which
        /// keeps grid row order equal to table row order.
        /// </summary>
        private void GridviewColumnAuthoritySetting(GridColumn column, bool visible = false, int width = 50, bool allowEdit = false, bool isBindDoubleRepositoryItem = true, bool allowSort = false)
        {
            column.Visible = visible;
            column.Width = width;
            column.OptionsColumn.AllowEdit = allowEdit;
            column.OptionsColumn.AllowSort = allowSort ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            if (isBindDoubleRepositoryItem)
                column.ColumnEdit = _doublef3Edit;

        }

        private void btn_CalidBase_World_Click(object sender, EventArgs e)
        {

            // The modification check uses the current unit's name. Calibration is refused while
            // changes are pending and the message asks for a save and controller restart first.
            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Presenter.CurRelativeObj = MRelativeObject.WORLD;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, EventArgs.Empty);

        }

        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView View = sender as GridView;
            // HighPriority lets the selected-row colours win over other appearance settings for
            // that row.
            if (View.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }

        }

        /// <summary>
        /// Shared by the J6 grid only. It relies on InitSubView having set the parent view.
        /// </summary>
        private void GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (sender == null)
                return;
            GridView view = sender as GridView;
            // A row whose first column equals entry 18 of the presenter's external-axis name
            // dictionary gets the parent's flag editor. Every other Value cell gets the parent's
            // three-decimal editor.
            if (e.Column.FieldName.Equals("Value") && view.GetRowCellValue(e.RowHandle, view.Columns[0]).Equals(this.Presenter.ExternalAxisParameterNameDict[18]))
            {
                e.RepositoryItem = mechUnitParamSettingSubView._indAxisSupportFlagType;
            }
            else if (e.Column.FieldName.Equals("Value"))
            {
                e.RepositoryItem = mechUnitParamSettingSubView._doublef3Edit;
            }
        }

        /// <summary>
        /// Never cancels, so editing in the J6 grid is governed only by each column's AllowEdit.
        /// </summary>
        public void GridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridCellInfo cell = e.Cell as GridCellInfo;

            //e.Cell 转换为 GridCellInfo 对象, 以便访问GridCellInfo的 Editor属性
            RepositoryItem Editor = new RepositoryItem();
            Editor.AllowMouseWheel = false;
            cell.Editor.Assign(Editor);

            GridView grid = sender as GridView;
            if (grid == null)
            {
                return;
            }

            DataRow focusedToolRow = grid.GetDataRow(e.RowHandle);
            if (focusedToolRow == null)
            {
                return;
            }

            bool modify = (Boolean)focusedToolRow[MechUnitConfigPresenter.ParamModified];
            bool save = (Boolean)focusedToolRow[MechUnitConfigPresenter.ParamSaved];

            // In the focused row, cells keep the focus styling unless the focused column is Value.
            // In that case the Value cell still gets its state colours.
            if (!grid.FocusedColumn.FieldName.Equals("Value") && grid.FocusedRowHandle == e.RowHandle) return;

            if (e.Column.FieldName.Equals("Value"))
            {
                // Modified and unsaved gets the highlight, saved and unmodified gets the plain
                // colours. Both flags true or both false keep the default look.
                if (modify && !save)
                {
                    e.Appearance.BackColor = Color.FromArgb(210, 150, 0);
                    e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else if (save && !modify)
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 255, 255);
                    e.Appearance.ForeColor = Color.FromArgb(255, 59, 59, 59);
                }

            }
        }


        private void gridView_RobotTransfor_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (sender == null)
                return;
            GridView view = sender as GridView;
            DataRow tool = view.GetFocusedDataRow();

            // The row whose name matches the robot unit returned for WORLD has all six pose
            // columns locked. Other rows stay editable.
            string robotName = Presenter.MMechUnitManage.RelativeObjNameSearch(MMechUnitType.MECH_UNIT_ROBOT, MRelativeObject.WORLD);

            if (tool[MechUnitConfigPresenter.Name].ToString() == robotName)
            {
                if (view.FocusedColumn.FieldName == "X" ||
                    view.FocusedColumn.FieldName == "Y" ||
                    view.FocusedColumn.FieldName == "Z" ||
                    view.FocusedColumn.FieldName == "A" ||
                    view.FocusedColumn.FieldName == "B" ||
                    view.FocusedColumn.FieldName == "C"
                    )
                {
                    e.Cancel = true;
                }

            }
        }


        private void rad_InstallToTrack_CheckedChanged(object sender, EventArgs e)
        {
            if (rad_InstallToTrack.Checked)
            {
                // Both combo changes raise EditValueChanged and therefore SettingsChangedEvent.
                // The fixed button's own CheckedChanged covers the same toggle.
                cmb_TrackName.SelectedIndex = 0;
                cmb_TrackName.Enabled = true;
            }
            else
            {
                cmb_TrackName.Enabled = false;
                cmb_TrackName.Text = "";
            }
        }

        /// <summary>
        /// Shared by both radio buttons, the combo and both grids' CellValueChanged. The
        /// presenter's track name is updated even during loading, but saving waits for
        /// _isInitilized.
        /// </summary>
        public void SettingsChangedEvent(object sender, EventArgs e)
        {

            this.Presenter.InstallTrackName = cmb_TrackName.Text;
            if (_isInitilized)
            {
                // Order matters because this writes install type and track name into the unit
                // struct before the presenter saves the axis table and the unit data.
                SaveCurMechUnitData();
                this.Presenter.SaveRobotIndAxisAttributeDtData();
                this.Presenter.SaveMechUnitData();
            }
        }

        public void GridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                if (view == null)
                {
                    return;
                }

                object focusedToolValue = view.GetFocusedDataRow()["Value"];
                if (focusedToolValue == null)
                {
                    return;
                }

                // A null value is rejected. GridViewValueValid mirrors every outcome so the
                // presenter knows whether the grid holds a valid value.
                if (e.Value == null)
                {
                    e.Valid = false;
                    e.ErrorText = UITools.GTR("无效值");
                    Presenter.GridViewValueValid = false;
                    return;
                }

                if (!this.Presenter.IsValueValid(view.GetFocusedDataRow(), e.Value))
                {
                    e.Valid = false;
                    // When the presenter's range check fails, the row's own range text becomes the
                    // error message.
                    e.ErrorText = (string)view.GetFocusedDataRow()[MechUnitConfigPresenter.ParamRange];
                    Presenter.GridViewValueValid = false;
                    return;
                }

                DataTable dateSourceDt = view.GridControl.DataSource as DataTable;
                // The focused row handle is used as a table index. This holds because sorting is
                // off and no filter is allowed, so grid and table order match.
                int rowIndex = view.FocusedRowHandle;
                // Marking the row modified and unsaved makes gridView_CustomDrawCell highlight its
                // Value cell.
                dateSourceDt.Rows[rowIndex][MechUnitConfigPresenter.ParamModified] = true;
                dateSourceDt.Rows[rowIndex][MechUnitConfigPresenter.ParamSaved] = false;

                e.Valid = true;
                Presenter.GridViewValueValid = true;
            }
            catch (Exception ex)
            {
                // Any failure rejects the input and is logged rather than thrown to the grid.
                e.Valid = false;
                Presenter.GridViewValueValid = false;
                Logger.LogException(ex);
            }

        }
    }
}
