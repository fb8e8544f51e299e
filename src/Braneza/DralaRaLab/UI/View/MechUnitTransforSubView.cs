/*
 * A user control that shows one mechanical unit's transform table (a Name column plus X, Y, Z, A,
 * B, C) in a grid bound to the presenter's DataTable, and offers calibration buttons for that
 * unit. DataBind must run before InitSubView and the refresh methods, since they all read
 * Presenter. Edits flow from the grid through GridView_ValidatingEditor, which range-checks the
 * angle columns, then through CellValueChanged into SettingsChangedEvent, which saves through the
 * presenter. ShowControlsVisibleAndSize picks the picture, grid height and visible buttons from
 * the unit type. A calibration click runs pre-checks, stores the target in
 * Presenter.CurRelativeObj and raises TransforMatrixCalibEvent.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class MechUnitTransforSubView : UserControl
    {
        public MechUnitConfigPresenter Presenter { get; set; }
        /// <summary>
        /// Save guard read by SettingsChangedEvent. It is held false while DataSource is being
        /// swapped, so any CellValueChanged raised during rebinding does not trigger a save.
        /// </summary>
        private bool _isInitilized = false;

        /// <summary>
        /// Inclusive bounds applied only to the A, B and C columns. For example, 180 passes, while
        /// 180.001 and -181 are rejected.
        /// </summary>
        private readonly double _minAngle = -180;//范围 -180 到 180
        private readonly double _maxAngle = 180;

        public MechUnitTransforSubView()
        {
            // InitRepositoryItems must run before InitSubView, because GridViewSetting attaches
            // _doublef3Edit to the numeric columns and would otherwise attach null.
            this.InitializeComponent();
            this.InitRepositoryItems();
            this.Dock = DockStyle.Fill;
            gridControl_MechUnitTransfor.isNeedCalParentHeight = false;
        }

        /// <summary>
        /// Only stores the presenter. The grid is not bound until InitSubView is called.
        /// </summary>
        public void DataBind(MechUnitConfigPresenter presenter)
        {
            this.Presenter = presenter;
        }

        /// <summary>
        /// Binds the grid to the presenter's table first, because GridViewSetting looks up columns
        /// by field name and needs them to exist. The table must contain the Name, X, Y, Z, A, B
        /// and C columns, or the column lookups return null.
        /// </summary>
        public void InitSubView()
        {
            _isInitilized = false;
            gridControl_MechUnitTransfor.DataSource = Presenter.MechTransforDt;
            _isInitilized = true;
                
            this.GridViewSetting(gridView_MechUnitTransfor);
            gridControl_MechUnitTransfor.InoResizeGridControlHight();
            gridControl_MechUnitTransfor.InoResizeGridControlWidth(null,null);
        }

        /// <summary>
        /// While the presenter updates MechTransforDt, the grid shows a detached copy of the table
        /// and is then rebound to the updated table. The save guard stays false across both swaps,
        /// after which the picture, buttons and grid size are refreshed for the current unit type.
        /// </summary>
        public void RefreshDataShow()
        {
            M_MechUnit transData = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
            _isInitilized = false;
            this.gridControl_MechUnitTransfor.DataSource = Presenter.MechTransforDt.Copy();
            Presenter.UpdateTransforDt();
            this.gridControl_MechUnitTransfor.DataSource = Presenter.MechTransforDt;
            _isInitilized = true;
            ShowControlsVisibleAndSize();
            gridControl_MechUnitTransfor.InoResizeGridControlHight();
            gridControl_MechUnitTransfor.InoResizeGridControlWidth(null, null);
        }

        public void RefreshControlShow()
        {
            // The buttons follow Presenter.Authority unless the active controller reports
            // IsDebugging as true. In that case all eight calibration buttons are disabled. For
            // example, Authority true while debugging gives disabled.
            bool isAuthority = Presenter.Authority;
            isAuthority = ControllerManager.GetActiveController().IsDebugging == true ? false : isAuthority;
            btn_CalibRobotBase_Track.Enabled = isAuthority;
            btn_CalibAxis1.Enabled = isAuthority;
            btn_CalibAxis2.Enabled = isAuthority;
            btn_CalibAxis3.Enabled = isAuthority;
            btn_CalibAxis4.Enabled = isAuthority;
            btn_CalibAxis5.Enabled = isAuthority;
            btn_CalibAxis6.Enabled = isAuthority;
            btn_CalibTrack.Enabled = isAuthority;
        }

        /// <summary>
        /// Persists the grid table through the presenter. SettingsChangedEvent calls this before
        /// saving the unit data.
        /// </summary>
        public void SaveCurMechUnitData()
        {
            Presenter.SaveTransforDtData();
        }

        /// <summary>
        /// Builds the shared editor for coordinate cells. The numeric "f3" mask keeps three
        /// decimals, and UseMaskAsDisplayFormat applies the mask to display as well as editing, so
        /// 12.5 shows as 12.500.
        /// </summary>
        private void InitRepositoryItems()
        {
            _doublef3Edit = new RepositoryItemTextEdit();
            _doublef3Edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _doublef3Edit.Mask.EditMask = "f3";
            _doublef3Edit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            _doublef3Edit.Mask.UseMaskAsDisplayFormat = true;
            _doublef3Edit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            _doublef3Edit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);
        }

        /// <summary>
        /// Locks the grid down: no clipboard copy, column moving, filtering, find panel, column
        /// menus or multi-select.
        /// </summary>
        private void GridViewSetting(GridView gridView)
        {
            gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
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
            
            // 自动宽度
            gridView.OptionsView.ColumnAutoWidth = false;
            // Each column is sized to its content first. The seven named columns are then
            // overwritten with fixed widths, and any other column keeps its best-fit width.
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                gridView.Columns[i].BestFit();
            }

            // The Name column is read-only and keeps its default text editor, because
            // isBindDoubleRepositoryItem is false.
            GridviewColumnAuthoritySetting(
                gridView.Columns[MechUnitConfigPresenter.Name],
                visible: true, width: 88, allowEdit: false, isBindDoubleRepositoryItem: false);

            // The coordinate columns are editable and 57 wide. They get the three-decimal numeric
            // editor through the default isBindDoubleRepositoryItem, and sorting stays off through
            // the default allowSort.
            GridviewColumnAuthoritySetting(
                gridView.Columns["X"],
                visible: true, width: 57, allowEdit: true);

            GridviewColumnAuthoritySetting(
                gridView.Columns["Y"],
                visible: true, width: 57, allowEdit: true);

            GridviewColumnAuthoritySetting(
                gridView.Columns["Z"],
                visible: true, width: 57, allowEdit: true);

            GridviewColumnAuthoritySetting(
                gridView.Columns["A"],
                visible: true, width: 57, allowEdit: true);

            GridviewColumnAuthoritySetting(
                gridView.Columns["B"],
                visible: true, width: 57, allowEdit: true);

            GridviewColumnAuthoritySetting(
                gridView.Columns["C"],
                visible: true, width: 57, allowEdit: true);
        }

        /// <summary>
        /// The defaults give a hidden, read-only, unsortable column 50 wide with the numeric
        /// editor, and callers override only what differs. A null column, such as a field name
        /// missing from the table, throws here.
        /// </summary>
        private void GridviewColumnAuthoritySetting(GridColumn column,
           bool visible = false, int width = 50, bool allowEdit = false, bool isBindDoubleRepositoryItem = true, bool allowSort = false)
        {
            column.Visible = visible;
            column.Width = width;
            column.OptionsColumn.AllowEdit = allowEdit;
            column.OptionsColumn.AllowSort = allowSort ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            if (isBindDoubleRepositoryItem)
                column.ColumnEdit = _doublef3Edit;

        }

        /// <summary>
        /// Selected rows get white text on blue. HighPriority lets these colours take precedence
        /// over the view's other row appearance settings.
        /// </summary>
        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (view.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }
        }
        /// <summary>
        /// The checks run in order: no grid view, or a null current cell, accepts the edit without
        /// checks. A null new value is rejected. Columns other than A, B and C are accepted without
        /// touching CommonHelper.IsGridViewValidateError. Angle values outside [-180, 180] are
        /// rejected. The shared flag records the latest rejection for the rest of the program.
        /// </summary>
        private void GridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView gView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gView == null)
                {
                    return;
                }
                // This is the focused cell's current value before the edit. The check compares it
                // only against null.
                var oldValue = gView.GetFocusedRowCellValue(gView.FocusedColumn);
                if (oldValue == null)
                {
                    return;
                }
                if (e.Value == null)
                {
                    e.Valid = false;
                    e.ErrorText = UITools.GTR("无效值");
                    CommonHelper.IsGridViewValidateError = true;
                    return;
                }
                if (!gView.FocusedColumn.FieldName.Equals("A") && !gView.FocusedColumn.FieldName.Equals("B") && !gView.FocusedColumn.FieldName.Equals("C"))
                {
                    return;
                }
                if (Convert.ToDouble(e.Value) < _minAngle || Convert.ToDouble(e.Value) > _maxAngle)
                {
                    e.Valid = false;
                    // Produces "[-180,180]" as the error text, so the user sees the allowed range.
                    e.ErrorText = string.Format("[{0},{1}]", _minAngle, _maxAngle);
                    CommonHelper.IsGridViewValidateError = true;
                    return;
                }
                // Only an A, B or C value inside the range reaches this point and clears the
                // shared error flag.
                e.Valid = true;
                CommonHelper.IsGridViewValidateError = false;

            }
            catch (Exception ex)
            {
                e.Valid = false;
                CommonHelper.IsGridViewValidateError = true;
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// The cast requires CurMechUnit["UnitParam"] to hold an M_MechUnit. The X-axis track shows
        /// the RobotBase-Track button. The XYZ, XZ and YZ tracks show btn_CalibTrack instead. Every
        /// track type hides all axis buttons. Any other type hides both track buttons and shows
        /// axis buttons per AxisCount.
        /// </summary>
        public void ShowControlsVisibleAndSize()
        {
            M_MechUnit transData = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
            if (transData.Type == (int)MMechUnitType.MECH_UNIT_X_AXIS_TRACK)
            {
                btn_CalibRobotBase_Track.Visible = true;
                btn_CalibTrack.Visible = false;
                gridControl_MechUnitTransfor.Height = 61;
                this.CalibBtnVisible(0);
                pictureEdit_MechUnit.Image = Properties.Resources.Track;
            }
            else if (transData.Type == (int)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK)
            {
                btn_CalibRobotBase_Track.Visible = false;
                btn_CalibTrack.Visible = true;
                gridControl_MechUnitTransfor.Height = 61;
                this.CalibBtnVisible(0);
                pictureEdit_MechUnit.Image = Properties.Resources.TrackXYZ;
            }
            else if (transData.Type == (int)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK)
            {
                btn_CalibRobotBase_Track.Visible = false;
                btn_CalibTrack.Visible = true;
                gridControl_MechUnitTransfor.Height = 61;
                this.CalibBtnVisible(0);
                pictureEdit_MechUnit.Image = Properties.Resources.TrackXZ;
            }
            else if (transData.Type == (int)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
            {
                btn_CalibRobotBase_Track.Visible = false;
                btn_CalibTrack.Visible = true;
                gridControl_MechUnitTransfor.Height = 61;
                this.CalibBtnVisible(0);
                pictureEdit_MechUnit.Image = Properties.Resources.TrackYZ;
            }

            else
            {
                btn_CalibRobotBase_Track.Visible = false;
                btn_CalibTrack.Visible = false;
                // Only the one-axis rotating device gets a 40-high grid. Every other non-track
                // type uses 61 and the two-axis picture.
                if (transData.Type == (int)MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS)
                { 
                    gridControl_MechUnitTransfor.Height = 40;
                    this.CalibBtnVisible(transData.AxisCount);
                    pictureEdit_MechUnit.Image = Properties.Resources.RotDev_1Axis;
                }
                else
                {
                    gridControl_MechUnitTransfor.Height = 61;
                    this.CalibBtnVisible(transData.AxisCount);
                    pictureEdit_MechUnit.Image = Properties.Resources.RotDev_2Axis;
                }
            }
        }

        /// <summary>
        /// Shows the first axisCount axis buttons. For example, 2 shows axes 1 and 2, zero or a
        /// negative count hides all six, and counts above 6 show all six.
        /// </summary>
        private void CalibBtnVisible(int axisCount)
        {
            btn_CalibAxis1.Visible = axisCount >= 1;
            btn_CalibAxis2.Visible = axisCount >= 2;
            btn_CalibAxis3.Visible = axisCount >= 3;
            btn_CalibAxis4.Visible = axisCount >= 4;
            btn_CalibAxis5.Visible = axisCount >= 5;
            btn_CalibAxis6.Visible = axisCount >= 6;
        }

        /// <summary>
        /// Cancels editing on specific rows found by name through the presenter's manager. On the
        /// row named for the X-axis track relative to WORLD, all six coordinate cells are locked.
        /// On the row relative to BASE, only X and Y are locked, so Z, A, B and C stay editable.
        /// Other rows are not restricted here.
        /// </summary>
        private void gridView_MechUnitTransfor_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            string relObjName;
            GridView gView = sender as GridView;
            DataRow dataRow = gView.GetFocusedDataRow();

            relObjName = Presenter.MMechUnitManage.RelativeObjNameSearch(MMechUnitType.MECH_UNIT_X_AXIS_TRACK, MRelativeObject.WORLD);
            if (dataRow[MechUnitConfigPresenter.Name].ToString() == relObjName)
            {
                if (gView.FocusedColumn.FieldName == "X" || gView.FocusedColumn.FieldName == "Y" || gView.FocusedColumn.FieldName == "Z"
                    || gView.FocusedColumn.FieldName == "A" || gView.FocusedColumn.FieldName == "B" || gView.FocusedColumn.FieldName == "C")
                    e.Cancel = true;
            }

            relObjName = Presenter.MMechUnitManage.RelativeObjNameSearch(MMechUnitType.MECH_UNIT_X_AXIS_TRACK, MRelativeObject.BASE);
            if (dataRow[MechUnitConfigPresenter.Name].ToString() == relObjName)
            {
                if (gView.FocusedColumn.FieldName == "X" || gView.FocusedColumn.FieldName == "Y")
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the same full lock as the WORLD check in
        /// gridView_MechUnitTransfor_ShowingEditor, but for a mechanical unit type passed in by the
        /// caller.
        /// </summary>
        private void setGridViewEditLimits(object sender, System.ComponentModel.CancelEventArgs e, MMechUnitType mechUnitType)
        {
            string relObjName;
            GridView gView = sender as GridView;
            DataRow dataRow = gView.GetFocusedDataRow();

            relObjName = Presenter.MMechUnitManage.RelativeObjNameSearch(mechUnitType, MRelativeObject.WORLD);
            if (dataRow[MechUnitConfigPresenter.Name].ToString() == relObjName)
            {
                if (gView.FocusedColumn.FieldName == "X" || gView.FocusedColumn.FieldName == "Y" || gView.FocusedColumn.FieldName == "Z"
                    || gView.FocusedColumn.FieldName == "A" || gView.FocusedColumn.FieldName == "B" || gView.FocusedColumn.FieldName == "C")
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Each pre-check shows a message box and returns: an unmatched tool for BASE,
        /// isExternalTool ending false, the install track name equal to this unit's name, or
        /// unsaved changes to the current unit. Only when all pass is BASE stored and the event
        /// raised.
        /// </summary>
        private void btn_CalibRobotBase_Track_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("外设配置->机械单元配置->标定RobotBase-Track");
            // Starts true and is passed by ref, so IsToolMatchingWhenCalib can change it before it
            // is tested below.
            bool isExternalTool=true;
            bool isToolMatching = Presenter.IsToolMatchingWhenCalib(MRelativeObject.BASE,ref isExternalTool);
            if(!isToolMatching)
            {
                XtraMessageBox.Show(UITools.GTR("当前工具未知，请检查"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!isExternalTool)
            {
                XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定机器人导轨时，\r\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Presenter.InstallTrackName == Presenter.MechUnitName)
            {
                XtraMessageBox.Show(UITools.GTR("无法标定: 请将机器人配置为放在固定位置后, 再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // CurRelativeObj is set before the event is raised, so it is already in place when any
            // handler runs. The event arguments carry nothing.
            Presenter.CurRelativeObj = MRelativeObject.BASE;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Runs the same four pre-checks as btn_CalibRobotBase_Track_Click, including the tool
        /// check against BASE, but stores J1 as the relative object before raising the event.
        /// </summary>
        private void btn_CalibTrack_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("外设配置->机械单元配置->标定RobotBase-Track");
            bool isExternalTool = true;
            bool isToolMatching = Presenter.IsToolMatchingWhenCalib(MRelativeObject.BASE, ref isExternalTool);
            if (!isToolMatching)
            {
                XtraMessageBox.Show(UITools.GTR("当前工具未知，请检查"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!isExternalTool)
            {
                XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定机器人导轨时，\r\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (Presenter.InstallTrackName == Presenter.MechUnitName)
            {
                XtraMessageBox.Show(UITools.GTR("无法标定: 请将机器人配置为放在固定位置后, 再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Presenter.CurRelativeObj = MRelativeObject.J1;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Checks the tool against this joint, then checks for unsaved changes. This button has no
        /// install-track check. It stores J1 on success.
        /// </summary>
        private void btn_CalibAxis1_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("外设配置->机械单元配置->标定轴1");
            bool isExternalTool = true;
            bool isToolMatching = Presenter.IsToolMatchingWhenCalib(MRelativeObject.J1, ref isExternalTool);
            if (!isToolMatching)
            {
                XtraMessageBox.Show(UITools.GTR("当前工具未知，请检查"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!isExternalTool)
            {
                XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定变位机时，\r\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Presenter.CurRelativeObj = MRelativeObject.J1;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Same sequence as axis 1, checking the tool against J2 and storing J2.
        /// </summary>
        private void btn_CalibAxis2_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("外设配置->机械单元配置->标定轴2");
            bool isExternalTool =true;
            bool isToolMatching = Presenter.IsToolMatchingWhenCalib(MRelativeObject.J2, ref isExternalTool);
            if (!isToolMatching)
            {
                XtraMessageBox.Show(UITools.GTR("当前工具未知，请检查"), UITools.GTR("提示"),MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
          
            if (!isExternalTool)
            {
                XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定变位机时，\r\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Presenter.CurRelativeObj = MRelativeObject.J2;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Same sequence as axis 1, checking the tool against J3 and storing J3.
        /// </summary>
        private void btn_CalibAxis3_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("外设配置->机械单元配置->标定轴3");
            bool isExternalTool =true;
            bool isToolMatching = Presenter.IsToolMatchingWhenCalib(MRelativeObject.J3, ref isExternalTool);
            if (!isToolMatching)
            {
                XtraMessageBox.Show(UITools.GTR("当前工具未知，请检查"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!isExternalTool)
            {
                XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定变位机时，\r\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Presenter.CurRelativeObj = MRelativeObject.J3;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Checks only for unsaved changes to the current unit before storing J4 and raising the
        /// event.
        /// </summary>
        private void btn_CalibAxis4_Click(object sender, EventArgs e)
        {
            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Presenter.CurRelativeObj = MRelativeObject.J4;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Checks only for unsaved changes before storing J5 and raising the event.
        /// </summary>
        private void btn_CalibAxis5_Click(object sender, EventArgs e)
        {
            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Presenter.CurRelativeObj = MRelativeObject.J5;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Checks only for unsaved changes before storing J6 and raising the event.
        /// </summary>
        private void btn_CalibAxis6_Click(object sender, EventArgs e)
        {
            if (Presenter.MMechUnitManage.CheckMechUnitDataModified(Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString()))
            {
                XtraMessageBox.Show(UITools.GTR("数据存在修改，保存数据后，请断电重启控制器后再进行标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Presenter.CurRelativeObj = MRelativeObject.J6;
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Wired to the grid's CellValueChanged. Once the view is initialised, each committed cell
        /// change saves the transform table first and then the mechanical unit data through the
        /// presenter.
        /// </summary>
        public void SettingsChangedEvent(object sender, System.EventArgs e)
        {
            if (_isInitilized)
            {
                SaveCurMechUnitData();
                Presenter.SaveMechUnitData();
            }
        }

        /// <summary>
        /// Raised by every calibration button through EventTrigger.TriggerEvent with empty
        /// arguments. Handlers learn which frame or axis to calibrate from
        /// Presenter.CurRelativeObj.
        /// </summary>
        public event System.EventHandler TransforMatrixCalibEvent;
    }
}
