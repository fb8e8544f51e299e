/*
 * Edits the parameters of one mechanical unit in a tabbed DevExpress control: a transform page
 * that hosts one of two transform subviews, six per-axis grids bound to the presenter's axis
 * DataTables, and an axis-logic page whose six combos map each axis of the unit to a logical
 * external axis. The host must call the methods in order: the constructor, then DataBind with a
 * presenter, then InitSubView once, then RefreshDataShow and RefreshControlShow each time a unit
 * is shown. Every grid cell change and every logic-combo value change reaches
 * SettingsChangedEvent, which copies the combos into the unit and saves it unless _isInitilized is
 * false. Several editors are shared by all six grids, and their item lists are rebuilt by unit
 * type and by the axis page being shown. Each axis table is addressed by fixed row positions,
 * which the validator, the labelling code and the option narrowing all rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机械单元参数设置界面
    /// </summary>
    public partial class MechUnitParamSettingSubView : UserControl
    {
        /// <summary>
        /// Raised with a null sender and empty args whenever either hosted transform subview raises
        /// its own calibration event.
        /// </summary>
        public event EventHandler TransforMatrixCalibEvent;
        /// <summary>
        /// Raised by all six independent-axis buttons with a null sender, so subscribers cannot
        /// tell which axis page it came from.
        /// </summary>
        public event EventHandler ShowIndAxisPageEvent;
        /// <summary>
        /// Gate for auto-saving in SettingsChangedEvent. It starts false and is dropped again while
        /// grids are rebound or a unit is refreshed.
        /// </summary>
        private bool _isInitilized = false;
        /// <summary>
        /// DateTime ticks of the last validation warning box. Starting at zero means the first
        /// warning is always shown.
        /// </summary>
        private long _lastTicks = 0;
        /// <summary>
        /// Hosted on the transform page only for robot units. ShowMechUnitConfig swaps it in and
        /// out.
        /// </summary>
        private RobotMechTransforSubView _robotMechTransforSubView;
        /// <summary>
        /// Hosted on the transform page for the track and rotary-device unit types listed in
        /// ShowMechUnitConfig.
        /// </summary>
        private MechUnitTransforSubView _mechUnitTransforSubView;
        /// <summary>
        /// Editor for the axis-type row (row 2). Its items are replaced per axis by
        /// UpdateParamRangeCombboxItem.
        /// </summary>
        private RepositoryItemComboBox _axisTypeAct;
        /// <summary>
        /// Editor for the move-type row (row 3). It is shared by all six grids, so its item list
        /// reflects whichever unit or axis was prepared last.
        /// </summary>
        private RepositoryItemComboBox _axisMoveTypeAct;
        /// <summary>
        /// Editor for the drive-device row (row 0). ShowAxisMoveType rebuilds its items for each
        /// unit type.
        /// </summary>
        private RepositoryItemComboBox _axisDrviceTypeStr;
        /// <summary>
        /// Decimal editor used for every value row that has no more specific editor.
        /// </summary>
        public RepositoryItemTextEdit _doublef3Edit;
        /// <summary>
        /// Integer-only editor for the dictionary-matched rows in GridView_CustomRowCellEdit.
        /// </summary>
        private RepositoryItemTextEdit _intEdit;
        /// <summary>
        /// Editor for the servo control type row (row 1). Its single option is set once in
        /// InitRepositoryItems.
        /// </summary>
        private RepositoryItemComboBox _axisSerVoControlType;
        /// <summary>
        /// Editor for the independent-axis support row, with two options built in
        /// InitRepositoryItems.
        /// </summary>
        public RepositoryItemComboBox _indAxisSupportFlagType;
        /// <summary>
        /// Assigned by DataBind. Nearly every method dereferences it, so nothing except the
        /// constructor may run before DataBind.
        /// </summary>
        public MechUnitConfigPresenter Presenter { get; set; }

        /// <summary>
        /// Builds the designer layout and both transform subviews. No data is bound until DataBind
        /// and InitSubView run.
        /// </summary>
        public MechUnitParamSettingSubView()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            // Both subviews are created up front even though only one is ever hosted. This lets
            // ShowMechUnitConfig switch between them without recreating either.
            _mechUnitTransforSubView = new MechUnitTransforSubView();
            _robotMechTransforSubView = new RobotMechTransforSubView();
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="presenter"></param>
        public void DataBind(MechUnitConfigPresenter presenter)
        {
            // The same presenter instance is shared with both subviews, so edits made on the
            // transform page and on the axis pages act on the same unit data.
            Presenter = presenter;
            _robotMechTransforSubView.DataBind(Presenter);
            _mechUnitTransforSubView.DataBind(Presenter);
        }


        /// <summary>
        /// 初始化子窗口
        /// </summary>
        public void InitSubView()
        {
            // The robot subview receives this control as its host. The other subview is
            // initialised without one.
            _robotMechTransforSubView.InitSubView(this);
            _mechUnitTransforSubView.InitSubView();

            // Keeps SettingsChangedEvent from saving while the grids are rebound, since binding
            // raises value-change events that would write half-loaded data.
            _isInitilized = false;
            // Each grid is bound to the presenter's table for that axis. Later methods write into
            // these same table objects by row index, and the grids show the writes directly.
            gridControl_1Axis.DataSource = Presenter.OneAxisAttribute;
            gridControl_2Axis.DataSource = Presenter.TwoAxisAttribute;
            gridControl_3Axis.DataSource = Presenter.ThreeAxisAttribute;
            gridControl_4Axis.DataSource = Presenter.FourAxisAttribute;
            gridControl_5Axis.DataSource = Presenter.FiveAxisAttribute;
            gridControl_6Axis.DataSource = Presenter.SixAxisAttribute;
            _isInitilized = true;



            // The repository items read option names from Presenter, so they are built only after
            // DataBind has set it.
            InitRepositoryItems();
            // GridViewSetting looks columns up by field name, so it runs after the DataSources are
            // set and the grid columns exist.
            GridViewSetting(gridView_1Axis);
            GridViewSetting(gridView_2Axis);
            GridViewSetting(gridView_3Axis);
            GridViewSetting(gridView_4Axis);
            GridViewSetting(gridView_5Axis);
            GridViewSetting(gridView_6Axis);

            // Each call subscribes again, so InitSubView is expected to run once per instance.
            _robotMechTransforSubView.TransforMatrixCalibEvent += new EventHandler(OnShowCalibPage);
            // OnShowCalibPage forwards both subscriptions through TransforMatrixCalibEvent.
            _mechUnitTransforSubView.TransforMatrixCalibEvent += new EventHandler(OnShowCalibPage);
        }

        /// <summary>
        /// 刷新控件状态
        /// </summary>
        public void RefreshControlShow()
        {
            // Both subviews refresh their own control states first, whichever one is currently
            // hosted.
            _robotMechTransforSubView.RefreshControlShow();
            _mechUnitTransforSubView.RefreshControlShow();

            // Starts from the presenter's authority flag. The controller check below can only turn
            // it off.
            bool bEnable = Presenter.Authority;
            // A debugging controller disables these controls even when the user has authority.
            bEnable = Braneza.DralaRaLab.BLL.ControllerManager.ControllerManager.GetActiveController().IsDebugging ? false : bEnable;
            // The six zero-point buttons share one enable state.
            btn_GetCurValue_1Axis.Enabled = bEnable;
            btn_GetCurValue_2Axis.Enabled = bEnable;
            btn_GetCurValue_3Axis.Enabled = bEnable;
            btn_GetCurValue_4Axis.Enabled = bEnable;
            btn_GetCurValue_5Axis.Enabled = bEnable;
            btn_GetCurValue_6Axis.Enabled = bEnable;
            // Only the first three independent-axis buttons are set here.
            btn_IndAxisPage_1Axis.Enabled = bEnable;
            btn_IndAxisPage_2Axis.Enabled = bEnable;
            btn_IndAxisPage_3Axis.Enabled = bEnable;
            // RefreshDataShow sets these same combos again from the platform authority, so the
            // state after both calls depends on their order.
            cmb_AxisLogic1.Enabled = bEnable;
            cmb_AxisLogic2.Enabled = bEnable;
            cmb_AxisLogic3.Enabled = bEnable;
            cmb_AxisLogic4.Enabled = bEnable;
            cmb_AxisLogic5.Enabled = bEnable;
            cmb_AxisLogic6.Enabled = bEnable;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshDataShow()
        {
            // Turns off auto-save for the whole refresh: the AxisLogicN setters change combo text,
            // which raises SelectedValueChanged and would otherwise call SettingsChangedEvent and
            // save mid-refresh.
            _isInitilized = false;
            // 机械单元参数更新
            M_MechUnit unit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
            // Rebuilds the shared device and move-type editors for this unit type and writes rows
            // 0 and 3 of each present axis, before the presenter refreshes the axis tables.
            ShowAxisMoveType(unit.AxisCount, unit.Type);

            // 更新相关轴属性页以及对应的按钮
            Presenter.UpdateAxisAttributeDt();

            // 第一轴属性
            if (unit.AxisCount >= 1)
            {
                // Sets combo 1 from the stored map. The setter ignores values outside
                // MExternalAxisNum, so an unknown stored value leaves the previous text in place.
                AxisLogic1 = unit.AxisMap[0];
                // Relabels the unit suffixes of rows 4 and 6 to 12 from this axis's move type in
                // row 3.
                UpdateGridViewParamName(gridControl_1Axis);
            }
            // 第二轴属性
            if (unit.AxisCount >= 2)
            {
                // Same step for axis 2. Each block runs only when AxisCount reaches its axis
                // number.
                AxisLogic2 = unit.AxisMap[1];
                UpdateGridViewParamName(gridControl_2Axis);
            }
            // 第三轴属性
            if (unit.AxisCount >= 3)
            {
                AxisLogic3 = unit.AxisMap[2];
                UpdateGridViewParamName(gridControl_3Axis);
            }
            // 第四轴属性
            if (unit.AxisCount >= 4)
            {
                AxisLogic4 = unit.AxisMap[3];
                UpdateGridViewParamName(gridControl_4Axis);
            }
            // 第五轴属性
            if (unit.AxisCount >= 5)
            {
                AxisLogic5 = unit.AxisMap[4];
                UpdateGridViewParamName(gridControl_5Axis);
            }
            // 第六轴属性
            if (unit.AxisCount >= 6)
            {
                // AxisCount above six adds nothing further, because only six combos and six grids
                // exist.
                AxisLogic6 = unit.AxisMap[5];
                UpdateGridViewParamName(gridControl_6Axis);
            }

            // Relabels the logic labels and axis tab titles for the unit type before auto-save is
            // turned back on.
            ChangeControlsName();
            // Auto-save is turned back on only after every axis combo and label holds the current
            // unit's values.
            _isInitilized = true;

            // Sets page and combo visibility, fills the logic combos' options, hosts the transform
            // subview and selects the first tab to show.
            ShowMechUnitConfig();
            // Runs after ShowMechUnitConfig because it reads the tab that was just selected. It
            // narrows rows 2 and 3 only when an axis page is selected.
            ShowAxisMoveType_SingleTab();

            // 根据是否允许另存为至EP文件，修改机械单元生产厂商控制权限，原则上禁止修改现有机械单元
            sbyte[] buf = ((M_MechUnit)Presenter.CurMechUnit["UnitParam"]).Name;
            // Name is stored as sbyte[]. The Array cast lets the same bytes be read as byte[] for
            // UTF-8 decoding.
            string unitName = System.Text.Encoding.UTF8.GetString((byte[])(Array)buf);
            // The second argument is passed as true here and in the axis-1 zero-point handler.
            bool IsProductFiled = Presenter.MMechUnitManage.CheckPlatformModifAuthority(unitName, true);
            // RefreshDataShow sets the logic combos' Enabled again from the platform authority.
            // Whichever of this and RefreshControlShow runs last decides their state.
            cmb_AxisLogic1.Enabled = IsProductFiled;
            cmb_AxisLogic2.Enabled = IsProductFiled;
            cmb_AxisLogic3.Enabled = IsProductFiled;
            cmb_AxisLogic4.Enabled = IsProductFiled;
            cmb_AxisLogic5.Enabled = IsProductFiled;
            cmb_AxisLogic6.Enabled = IsProductFiled;

            // 当前机械单元生产厂商控制类型不允许修改时，所有参数项只读
            gridView_1Axis.Columns[1].OptionsColumn.AllowFocus = IsProductFiled;
            // Column 1 is taken as the value column here and in the focus handlers. With
            // AllowFocus false the value cells cannot be focused, so their editors cannot open.
            gridView_2Axis.Columns[1].OptionsColumn.AllowFocus = IsProductFiled;
            gridView_3Axis.Columns[1].OptionsColumn.AllowFocus = IsProductFiled;
            gridView_4Axis.Columns[1].OptionsColumn.AllowFocus = IsProductFiled;
            gridView_5Axis.Columns[1].OptionsColumn.AllowFocus = IsProductFiled;
            gridView_6Axis.Columns[1].OptionsColumn.AllowFocus = IsProductFiled;
        }

        /// <summary>
        /// 更改控件名称
        /// </summary>
        public void ChangeControlsName()
        {
            // The unit type alone picks the labels. AxisCount is not consulted, so labels for
            // hidden axes are changed too.
            M_MechUnit unit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];

            // Types 4, 5 and 6 relabel the axes. Types 5 and 6 relabel only two, so the third
            // label keeps whatever text it held before.
            if (unit.Type == 4)
            {
                label_AxisLogic1.Text = UITools.GTR("轴X");
                label_AxisLogic2.Text = UITools.GTR("轴Y");
                label_AxisLogic3.Text = UITools.GTR("轴Z");
                AxisOneAttributePage.Text = UITools.GTR("轴X属性");
                AxisTwoAttributePage.Text = UITools.GTR("轴Y属性");
                AxisThreeAttributePage.Text = UITools.GTR("轴Z属性");
            }
            else if (unit.Type == 5)
            {
                label_AxisLogic1.Text = UITools.GTR("轴X");
                label_AxisLogic2.Text = UITools.GTR("轴Z");
                AxisOneAttributePage.Text = UITools.GTR("轴X属性");
                AxisTwoAttributePage.Text = UITools.GTR("轴Z属性");
            }
            else if (unit.Type == 6)
            {
                label_AxisLogic1.Text = UITools.GTR("轴Y");
                label_AxisLogic2.Text = UITools.GTR("轴Z");
                AxisOneAttributePage.Text = UITools.GTR("轴Y属性");
                AxisTwoAttributePage.Text = UITools.GTR("轴Z属性");
            }
            else
            {
                // Any other type restores the numbered labels, which also resets any X, Y or Z
                // text set for a previously shown unit.
                label_AxisLogic1.Text = UITools.GTR("轴1");
                label_AxisLogic2.Text = UITools.GTR("轴2");
                label_AxisLogic3.Text = UITools.GTR("轴3");
                AxisOneAttributePage.Text = UITools.GTR("轴1属性");
                AxisTwoAttributePage.Text = UITools.GTR("轴2属性");
                AxisThreeAttributePage.Text = UITools.GTR("轴3属性");
            }
        }

        /// <summary>
        /// 保存当前机械单元参数
        /// </summary>
        public void SaveCurMechUnitData()
        {
            // Reads the unit object held in the presenter's current row. The changes below are
            // made in that object, not in a copy.
            M_MechUnit unit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
            // All six combos are read, but only the first AxisCount entries are copied into the
            // unit, so the AxisMap slots for absent axes keep their old contents.
            int[] axisMap = new int[] { AxisLogic1, AxisLogic2, AxisLogic3, AxisLogic4, AxisLogic5, AxisLogic6 };
            // AxisCount must not exceed six or the length of unit.AxisMap, or the indexing throws.
            for (int i = 0; i < unit.AxisCount; i++)
            {
                // Enum values are narrowed to byte, so a value above 255 would not survive the
                // cast.
                unit.AxisMap[i] = (byte)axisMap[i];
            }
            // Writes the resulting map to the console as space-separated numbers.
            Console.WriteLine(string.Join(" ", unit.AxisMap));
            // The axis map is written into the unit before the attribute tables are saved, so the
            // presenter stores the map as shown in the combos.
            Presenter.SaveAxisAttributeDtData();
            Presenter.SaveIndAxisAttributeDtData();
        }

        /// <summary>
        /// 批量设置行编辑器
        /// </summary>
        private void InitRepositoryItems()
        {
            // Numeric mask with format "d", so only whole numbers can be typed and they are shown
            // in the same form.
            _intEdit = new RepositoryItemTextEdit();
            _intEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _intEdit.Mask.EditMask = "d";
            _intEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            _intEdit.Mask.UseMaskAsDisplayFormat = true;
            // Both text editors share white cells with blue text, which gridView_CustomDrawCell
            // can override for modified cells.
            _intEdit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            _intEdit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);

            _doublef3Edit = new RepositoryItemTextEdit();
            // The regex admits an optional minus, at least one digit and up to three decimals.
            // Example: "-12.345" and "7" match, while "1.2345" and ".5" cannot be completed.
            _doublef3Edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _doublef3Edit.Mask.EditMask = @"(-)?[0-9]+(\.[0-9]{1,3})?";
            _doublef3Edit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            _doublef3Edit.Mask.UseMaskAsDisplayFormat = true;
            _doublef3Edit.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            _doublef3Edit.Appearance.ForeColor = Color.FromArgb(45, 125, 206);



            /// 轴类型：交流/直流
            _axisTypeAct = new RepositoryItemComboBox();
            // The handler receives the in-place ComboBoxEdit as sender, and its Parent is the
            // GridControl hosting it.
            _axisTypeAct.SelectedIndexChanged += new EventHandler(AxisTypeAct_SelectedIndexChanged);
            _axisTypeAct.TextEditStyle = TextEditStyles.DisableTextEditor;
            // This is only a starting set. UpdateParamRangeCombboxItem later replaces these items
            // per axis.
            _axisTypeAct.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS) });

            /// 轴运动类型：旋转/线性
            _axisMoveTypeAct = new RepositoryItemComboBox();
            _axisMoveTypeAct.SelectedIndexChanged += new EventHandler(AxisMoveTypeAct_SelectedIndexChanged);
            _axisMoveTypeAct.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Starting set of two move types. ShowAxisMoveType clears and replaces it when a unit
            // is shown.
            _axisMoveTypeAct.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE), Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR) });

            /// 轴驱动设备类型
            _axisDrviceTypeStr = new RepositoryItemComboBox();
            _axisDrviceTypeStr.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Starting set of four devices. ShowAxisMoveType replaces it per unit type and may add
            // a fifth.
            _axisDrviceTypeStr.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV620N), Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV660N), Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680N), Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680LN) });
            // The handler is attached after the items are filled, so building the list does not
            // raise it.
            _axisDrviceTypeStr.SelectedIndexChanged += new EventHandler(AxisDrviceTypeStr_SelectedIndexChanged);


            /// 独立轴支持标志
            _indAxisSupportFlagType = new RepositoryItemComboBox();
            _indAxisSupportFlagType.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Two options, not supported and supported, looked up by name from the presenter.
            _indAxisSupportFlagType.Items.AddRange(new object[] {Presenter.MMechUnitManage.IndependantAxisSupportFlagSearch(MIndependantAxisSupportFlag.NOT_SUPPORT),
                Presenter.MMechUnitManage.IndependantAxisSupportFlagSearch(MIndependantAxisSupportFlag.SUPPORT) });

            /// 外部轴伺服控制类型
            _axisSerVoControlType = new RepositoryItemComboBox();
            _axisSerVoControlType.TextEditStyle = TextEditStyles.DisableTextEditor;

            // The only option offered is the location type, while GridView_ShowingEditor compares
            // row 1 against the speed type name.
            _axisSerVoControlType.Items.AddRange(new object[] {Presenter.MMechUnitManage.ExternalAxisServoControlTypeNameSearch(MExternalAxisServoControlType.LOCATION_TYPE)});
        }

        /// <summary>
        /// gridView样式设置
        /// </summary>
        /// <param name="gridView"></param>
        private void GridViewSetting(GridView gridView)
        {
            // The focused-row blue matches the colour gridView_RowStyle uses for selected rows, so
            // focus and selection look the same.
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;

            // Selected rows use a lighter blue here, but gridView_RowStyle overrides it at high
            // priority with the darker blue.
            gridView.Appearance.SelectedRow.BackColor = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;

            // Copying from the grid is turned off along with copying collapsed data and headers.
            gridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            //屏蔽移动栏的选项
            gridView.OptionsCustomization.AllowColumnMoving = false;

            //屏蔽过滤选项
            gridView.OptionsCustomization.AllowFilter = false;

            //屏蔽表头右键菜单查找
            gridView.OptionsFind.AllowFindPanel = false;

            // Every grid context menu is turned off, so users cannot reach column, footer or group
            // operations.
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;

            // Only one row can be selected, so the selected and focused row are the same.
            gridView.OptionsSelection.MultiSelect = false;

            //隐藏Groupbar
            gridView.OptionsView.ShowGroupPanel = false;
            //隐藏指示器
            gridView.OptionsView.ShowIndicator = false;

            //列设置
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.ParamName],true,false, false);           //参数名称
            // Only the value column can be edited. The modified and saved flag columns are hidden
            // but stay writable by code.
            GridviewColumnAuthoritySetting(gridView.Columns["Value"],true,true, false);                                                                         //参数值
            // Shown but read-only. The range text here is also used as the validation error
            // message.
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.ParamRange],true,false, false);        //参数范围
            GridviewColumnAuthoritySetting(gridView.Columns["object"],false,false, false);                                                                      //对象
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.ParamModified],false,true, false);    //修改标志位
            GridviewColumnAuthoritySetting(gridView.Columns[MechUnitConfigPresenter.ParamSaved],false,true, false);       //存盘标志位
        }


        /// <summary>
        /// Applies visibility, editability and sorting to one column. The column must exist, since
        /// it is dereferenced without a check. With all defaults the column ends up hidden,
        /// read-only and unsortable.
        /// </summary>
        private void GridviewColumnAuthoritySetting(GridColumn column, bool visible = false, bool allowEdit = false, bool allowSort = false)
        {
            column.Visible = visible;
            column.OptionsColumn.AllowEdit = allowEdit;
            // Maps the flag to DevExpress's three-state option, so sorting is never left to the
            // grid's default.
            column.OptionsColumn.AllowSort = allowSort ? DefaultBoolean.True : DefaultBoolean.False;
        }

        /// <summary>
        /// 设置行编辑器：根据Name列的名称设置行的编辑器
        /// valve编辑器只作用于value列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Fires for every cell the grid draws or edits. Only cells of the Value column get an
            // editor here, and other columns keep the default.
            if (sender == null)
                return;
            // The row's name is read from the first column, so the dictionary values must match
            // the names written into column 0 exactly.
            GridView gridView = sender as GridView;

            // Column 0 holds the display name of the parameter. The editor is chosen by matching
            // that name against entries of ExternalAxisParameterNameDict, so renaming a dictionary
            // entry changes which editor a row gets.
            if (e.Column.FieldName.Equals("Value") && (gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[5])
                || gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[17])
                || gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[15])
                || gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[14])
                || gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[13])
                || gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[16])))
            {
                // Integer-only editor for the parameters at these dictionary indices.
                e.RepositoryItem = _intEdit;
            }
            else if (e.Column.FieldName.Equals("Value") && gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[2]))
            {
                // Row named by dictionary entry 2 gets the axis-type combo.
                e.RepositoryItem = _axisTypeAct;
            }
            else if (e.Column.FieldName.Equals("Value") && gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[3]))
            {
                // Row named by dictionary entry 3 gets the move-type combo, whose change handler
                // relabels units.
                e.RepositoryItem = _axisMoveTypeAct;
            }
            else if (e.Column.FieldName.Equals("Value") && gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[0]))
            {
                // Row named by dictionary entry 0 gets the device combo, whose change handler
                // rewrites rows 2 and 3.
                e.RepositoryItem = _axisDrviceTypeStr;
            }
            else if (e.Column.FieldName.Equals("Value") && gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[1]))
            {
                // Row named by dictionary entry 1 gets the servo control type combo.
                e.RepositoryItem = _axisSerVoControlType;
            }
            else if (e.Column.FieldName.Equals("Value") && gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0]).Equals(Presenter.ExternalAxisParameterNameDict[18]))
            {
                // Row named by dictionary entry 18 gets the independent-axis support combo.
                e.RepositoryItem = _indAxisSupportFlagType;
            }
            else if (e.Column.FieldName.Equals("Value"))
            {
                // Any other value row gets the decimal editor, with an optional sign and at most
                // three fractional digits.
                e.RepositoryItem = _doublef3Edit;
            }
        }

        /// <summary>
        /// 行添加颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Wired only to the six grid views, so the cast always yields a GridView.
            GridView gridView = sender as GridView;
            // Selected rows use fixed colours, and HighPriority lets them override the cell-level
            // colours.
            if (gridView.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// 设置参数TabControl显示时，根据机械单元类型显示相关参数和计算方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtraTabControl_MechanicalUnitConfig_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            XtraTabControl tabControl = sender as XtraTabControl;
            if(tabControl != null)
            {
                foreach(var ctrl in tabControl.SelectedTabPage.Controls)
                {
                    if(ctrl is GridControl)
                    {
                        GridControl grid = ctrl as GridControl;
                        GridView view = (GridView)grid.Views[0];
                        if(view != null)
                        {
                            // A newly shown page starts with focus on the first row and the name
                            // column, so the ratio warning is not triggered on arrival.
                            view.FocusedRowHandle = 0;
                            view.FocusedColumn = view.Columns[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs before any in-place editor opens. The check reads row 1's value through column 1,
        /// so it depends on the value column being second.
        /// </summary>
        public void GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Row 1, column 1 holds the servo control type. When it equals the Ext controller
            // type, the value cells of rows 5, 6, 7, 13 and 14 cannot be opened for editing.
            if (gridView.GetRowCellValue(1, gridView.Columns[1]).Equals(Presenter.MMechUnitManage.ExternalAxisServoControlTypeNameSearch(MExternalAxisServoControlType.SPEED_TYPE))
            && (gridView.FocusedRowHandle == 5 || gridView.FocusedRowHandle == 6 || gridView.FocusedRowHandle == 7 || gridView.FocusedRowHandle == 13 || gridView.FocusedRowHandle == 14)
            && gridView.FocusedColumn.VisibleIndex == 1)
            {
                // Cancelling stops only the editor. The cell can still be focused and its value
                // still drawn.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fires when focus moves across columns. Together with GridView_FocusRowChanged it covers
        /// both ways of reaching the ratio cell.
        /// </summary>
        public void GridView_FocusCloumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Row 4 is the physical transmission ratio (see UpdateGridViewParamNameSub). Entering
            // its value cell always shows the safety warning first, and the types listed below add
            // a recalibration notice.
            if(gridView.FocusedRowHandle == 4 && gridView.FocusedColumn == gridView.Columns[1])
            {
                // Base warning shown for every unit type on entering the ratio value cell.
                string displayMsg = UITools.GTR("物理传动比涉及安全问题，务必填写准确，修改物理传动比后，\n请务必重新设置轴零点，重新示教点位");
                // Reads the current unit's type each time, so the message follows whichever unit
                // is shown.
                switch (((M_MechUnit)Presenter.CurMechUnit["UnitParam"]).Type)
                {
                    case (ushort)MMechUnitType.MECH_UNIT_X_AXIS_TRACK:
                    case (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS:
                    case (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS:
                    case (ushort)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK:
                    case (ushort)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK:
                    case (ushort)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK:
                        {
                            // The recalibration notice is appended only for the six track and
                            // rotary-device types. Robot and other types get the base warning
                            // alone.
                            displayMsg += UITools.GTR("，请重新标定机械单元");
                        }
                        break;
                }

                // Modal box. Execution resumes only after the user closes it.
                XtraMessageBox.Show(displayMsg, UITools.GTR("提示"),
                                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Focus is forced back onto the ratio cell and its editor is opened, because the
                // message box may have moved focus away.
                gridView.FocusedColumn = gridView.Columns[1];
                gridView.FocusedRowHandle = 4;
                gridView.ShowEditor();
            }
        }

        /// <summary>
        /// Fires when the focused row changes, for example with arrow keys or a mouse click into
        /// row 4 while column 1 is focused.
        /// </summary>
        public void GridView_FocusRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            GridView gridView = sender as GridView;
            // This is the same rule as GridView_FocusCloumnChanged, reached by changing rows
            // instead of columns. Keep both in step.
            if (gridView.FocusedRowHandle == 4 && gridView.FocusedColumn == gridView.Columns[1])
            {
                // Same message build as the column handler, including the same six types that get
                // the recalibration notice.
                string displayMsg = UITools.GTR("物理传动比涉及安全问题，务必填写准确，修改物理传动比后，\n请务必重新设置轴零点，重新示教点位");
                switch (((M_MechUnit)Presenter.CurMechUnit["UnitParam"]).Type)
                {
                    case (ushort)MMechUnitType.MECH_UNIT_X_AXIS_TRACK:
                    case (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS:
                    case (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS:
                    case (ushort)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK:
                    case (ushort)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK:
                    case (ushort)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK:
                        {
                            displayMsg += UITools.GTR("，请重新标定机械单元");
                        }
                        break;
                }

                XtraMessageBox.Show(displayMsg, UITools.GTR("提示"),
                                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
                // Setting focus back to the same row and column does not trigger this handler
                // again, because the focused row is already 4.
                gridView.FocusedColumn = gridView.Columns[1];
                gridView.FocusedRowHandle = 4;
                gridView.ShowEditor();
            }
        }

        /// <summary>
        /// 轴类型响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxisTypeAct_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;
            GridControl gridControl = comboBoxEdit.Parent as GridControl;
            if (gridControl == null)
                return;
            GridView gridView = gridControl.MainView as GridView;
            if (gridView == null)
                return;

            try
            {
                DataTable dt = gridControl.DataSource as DataTable;
                if(comboBoxEdit.SelectedItem.Equals(Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.LINEAR_AXIS)))
                {
                    //直流
                }
                else
                {
                    //交流
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        /// <summary>
        /// 轴驱动类型响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxisDrviceTypeStr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs when the device choice in row 0 changes in any axis grid. It rewrites rows 2
            // and 3 of that grid's table.
            ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;
            // The in-place editor's Parent is the hosting GridControl, which is how one shared
            // handler finds the right axis table.
            GridControl gridControl = comboBoxEdit.Parent as GridControl;
            if (gridControl == null)
                return;
            GridView gridView = gridControl.MainView as GridView;
            if (gridView == null)
                return;
            try
            {
                // The unit type decides which non-pulley defaults are written into rows 2 and 3.
                M_MechUnit _unit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
                DataTable dt = gridControl.DataSource as DataTable;
                // Compares the selected item with the pulley device name. The items are display
                // strings, so name lookups must return equal strings.
                if (comboBoxEdit.SelectedItem.Equals(Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680LN)))
                {
                    // Choosing a pulley device forces row 2 to DC and row 3 to pulley movement
                    // before the option sets are narrowed.
                    dt.Rows[2]["Value"] = Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.LINEAR_AXIS);//直流
                    dt.Rows[3]["Value"] = Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_LINEAR);
                    // Narrows the shared editors and range texts to the pulley sets and relabels
                    // rows 4 to 12 in mm, since row 3 now holds a linear move type.
                    UpdateParamRangeCombboxItem(ref dt, _unit, true);
                }
                else
                {
                    // For any other device, row 3 falls back to the move type allowed for this
                    // unit type and row 2 to AC.
                    if (_unit.Type == (ushort)MMechUnitType.MECH_UNIT_X_AXIS_TRACK ||
                        _unit.Type == (ushort)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK || 
                        _unit.Type == (ushort)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK || _unit.Type == (ushort)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
                    {
                        dt.Rows[2]["Value"] = Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS);
                        dt.Rows[3]["Value"] = Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR);
                    }
                    else if (_unit.Type == (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS || _unit.Type == (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS)
                    {
                        dt.Rows[2]["Value"] = Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS);
                        dt.Rows[3]["Value"] = Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE);
                    }
                    else
                    {
                        dt.Rows[2]["Value"] = Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS);
                        dt.Rows[3]["Value"] = Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE);
                    }
                    // Narrows the editors for a non-pulley device. With row 3 just set, tracks
                    // relabel to mm and rotary devices to degrees.
                    UpdateParamRangeCombboxItem(ref dt, _unit, false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 轴运动类型响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxisMoveTypeAct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs when the move type in row 3 changes in any axis grid. It only relabels units
            // and does not change any values.
            ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
                return;
            GridControl gridControl = comboBoxEdit.Parent as GridControl;
            if (gridControl == null)
                return;
            GridView gridView = gridControl.MainView as GridView;
            if (gridView == null)
                return;
            try
            {
                DataTable dt = gridControl.DataSource as DataTable;
                // Move types ending in linear motion switch the labels to mm, and everything else
                // switches them to degrees.
                if (comboBoxEdit.SelectedItem.Equals(Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR))
                    || comboBoxEdit.SelectedItem.Equals(Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_LINEAR)))
                {
                    UpdateGridViewParamNameSub(ref dt, true);
                }
                else
                {
                    UpdateGridViewParamNameSub(ref dt, false);
                }
                
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Rewrites the names in column ParamName for rows 4 and 6 to 12. Example: a linear move
        /// type turns row 8 into "示教速度(mm/s)" and a rotary one into "示教速度(°/s)".
        /// </summary>
        private void UpdateGridViewParamNameSub(ref DataTable dt, bool linearFlag)
        {
            try
            {
                // Row indices are fixed: 4 is the ratio, 6 and 7 the limits, 8 and 9 the teach
                // speed and acceleration, 10 and 11 the max speed and acceleration, and 12 the
                // stop deceleration. The validator relies on the same indices.
                if (linearFlag)
                {
                    // Row 5 is not renamed, and rows 0 to 3 keep their names.
                    dt.Rows[4][MechUnitConfigPresenter.ParamName] = UITools.GTR("物理传动比(/mm)");
                    dt.Rows[6][MechUnitConfigPresenter.ParamName] = UITools.GTR("正限位(mm)");
                    dt.Rows[7][MechUnitConfigPresenter.ParamName] = UITools.GTR("负限位(mm)");
                    dt.Rows[8][MechUnitConfigPresenter.ParamName] = UITools.GTR("示教速度(mm/s)");
                    dt.Rows[9][MechUnitConfigPresenter.ParamName] = UITools.GTR("示教加速度(mm/s²)");

                    dt.Rows[10][MechUnitConfigPresenter.ParamName] = UITools.GTR("最大速度(mm/s)");
                    dt.Rows[11][MechUnitConfigPresenter.ParamName] = UITools.GTR("最大加速度(mm/s²)");
                    dt.Rows[12][MechUnitConfigPresenter.ParamName] = UITools.GTR("停机减速度(mm/s²)");
                }
                else
                {
                    dt.Rows[4][MechUnitConfigPresenter.ParamName] = UITools.GTR("物理传动比(/°)");
                    dt.Rows[6][MechUnitConfigPresenter.ParamName] = UITools.GTR("正限位(°)");
                    dt.Rows[7][MechUnitConfigPresenter.ParamName] = UITools.GTR("负限位(°)");
                    dt.Rows[8][MechUnitConfigPresenter.ParamName] = UITools.GTR("示教速度(°/s)");
                    dt.Rows[9][MechUnitConfigPresenter.ParamName] = UITools.GTR("示教加速度(°/s²)");

                    dt.Rows[10][MechUnitConfigPresenter.ParamName] = UITools.GTR("最大速度(°/s)");
                    dt.Rows[11][MechUnitConfigPresenter.ParamName] = UITools.GTR("最大加速度(°/s²)");
                    dt.Rows[12][MechUnitConfigPresenter.ParamName] = UITools.GTR("停机减速度(°/s²)");
                }
                

            }
            catch (Exception ex)
            {
                // A table with fewer than 13 rows throws partway through. The exception is logged
                // here, and the rows renamed before it keep their new names.
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Runs before an edited value is committed. Setting e.Valid false keeps the editor open
        /// with ErrorText shown. The flags on Presenter and CommonHelper record the outcome for
        /// other code.
        /// </summary>
        public void GridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Writes a trace line to the console on every validation.
            System.Console.WriteLine("GridView_ValidatingEditor is running;");
            try
            {
                // Wired only to the six grid views, so the check returns only for an unexpected
                // sender.
                GridView gridView = sender as GridView;
                if (gridView == null)
                {
                    return;
                }
                // Returns without marking the cell when the bound row has no Value object, so
                // nothing is flagged invalid.
                object currentValue = gridView.GetFocusedDataRow()["Value"];
                // A null object here means the row has no Value, not that the value is DBNull.
                if (currentValue == null)
                {
                    return;
                }

                // An empty edit is always rejected here, before any row-specific rule runs.
                if (e.Value == null)
                {
                    e.Valid = false;
                    e.ErrorText = UITools.GTR("无效值");
                    Presenter.GridViewValueValid = false;
                    CommonHelper.IsGridViewValidateError = true;
                    return;
                }

                // Taken once, so all four throttle checks below compare against the same moment.
                long currentTicks = DateTime.Now.Ticks;

                // 如果当前行是最大加速度
                if (gridView.FocusedRowHandle == 11)
                {
                    // Row 12 is the stop deceleration. Example: with 500 in row 12, entering 600
                    // in row 11 fails because 500 < 600, while 500 passes.
                    double Acc = Convert.ToDouble(gridView.GetRowCellValue(12, gridView.Columns["Value"]));  // 减速度
                    if (Acc < Convert.ToDouble(e.Value))
                    {
                        e.Valid = false;
                        e.ErrorText = UITools.GTR("无效值");
                        // The rules for rows 11, 12, 6 and 7 leave Presenter.GridViewValueValid
                        // untouched. The null and range failures do set it.
                        CommonHelper.IsGridViewValidateError = true;

                        // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds;
                        // 3,000,000 ticks is 300 ms. Validation can fire several times for one
                        // edit, and this shows the warning box at most once per 300 ms while the
                        // value stays invalid.
                        if ((currentTicks - _lastTicks) / 10000 >= 300) // 大于300ms
                        {
                            XtraMessageBox.Show(UITools.GTR("最大加速度应不大于停机减速度,请修改"), UITools.GTR("警告"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // The time is read again after the modal box closes, so the 300 ms
                            // window starts when the user dismisses the warning.
                            _lastTicks = DateTime.Now.Ticks;
                        }

                        return;
                    }
                }

                // 如果当前行是停机减速度
                if (gridView.FocusedRowHandle == 12)
                {
                    // Mirror of the rule above. Example: with 600 in row 11, entering 500 in row
                    // 12 fails, while 600 or more passes.
                    double Accmax = Convert.ToDouble(gridView.GetRowCellValue(11, gridView.Columns["Value"]));  // 最大加速度
                    if (Accmax > Convert.ToDouble(e.Value))
                    {
                        e.Valid = false;
                        e.ErrorText = UITools.GTR("无效值");
                        CommonHelper.IsGridViewValidateError = true;

                        if ((currentTicks - _lastTicks) / 10000 >= 300) // 大于300ms
                        {
                            XtraMessageBox.Show(UITools.GTR("停机减速度应不小于最大加速度,请修改"), UITools.GTR("警告"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            _lastTicks = DateTime.Now.Ticks;
                        }

                        return;
                    }
                }

                // 如果当前行是正限位
                if (gridView.FocusedRowHandle == 6)
                {
                    // Row 7 is the negative limit. Example: with -90 in row 7, entering -100 as
                    // the positive limit fails, and 0 passes.
                    double min = Convert.ToDouble(gridView.GetRowCellValue(7, gridView.Columns["Value"]));  // 负限位
                    if (min > Convert.ToDouble(e.Value))
                    {
                        e.Valid = false;
                        e.ErrorText = UITools.GTR("无效值");
                        CommonHelper.IsGridViewValidateError = true;

                        if ((currentTicks - _lastTicks) / 10000 >= 300) // 大于300ms
                        {
                            XtraMessageBox.Show(UITools.GTR("正限位应不小于负限位,请修改"), UITools.GTR("警告"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            _lastTicks = DateTime.Now.Ticks;
                        }

                        return;
                    }
                }

                // 如果当前行是负限位
                if (gridView.FocusedRowHandle == 7)
                {
                    // Row 6 is the positive limit. Example: with 90 in row 6, entering 100 as the
                    // negative limit fails, and 90 passes because equality is allowed.
                    double max = Convert.ToDouble(gridView.GetRowCellValue(6, gridView.Columns["Value"]));// 正限位
                    if (max < Convert.ToDouble(e.Value))
                    {
                        e.Valid = false;
                        e.ErrorText = UITools.GTR("无效值");
                        CommonHelper.IsGridViewValidateError = true;
                        if ((currentTicks - _lastTicks) / 10000 >= 300) // 大于300ms
                        {
                            XtraMessageBox.Show(UITools.GTR("负限位应不大于正限位,请修改"), UITools.GTR("警告"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            _lastTicks = DateTime.Now.Ticks;
                        }
                        return;
                    }
                }

                // 如果值不在合理范围内
                if (!Presenter.IsValueValid(gridView.GetFocusedDataRow(), e.Value))
                {
                    e.Valid = false;
                    // The row's range text, such as "{620N,660N,680N}", becomes the error message
                    // shown beside the cell.
                    e.ErrorText = (string)(gridView.GetFocusedDataRow()[MechUnitConfigPresenter.ParamRange]);
                    Presenter.GridViewValueValid = false;
                    CommonHelper.IsGridViewValidateError = true;
                    return;
                }

                // Writes the flags into the bound table, which the grid redraws from.
                DataTable _dataTable = gridView.GridControl.DataSource as DataTable;
                // Marking the row modified but not saved makes gridView_CustomDrawCell paint the
                // value cell orange until it is stored.
                int index = gridView.FocusedRowHandle;
                // 修改标志位
                _dataTable.Rows[index][MechUnitConfigPresenter.ParamModified] = true;
                // 存盘标志位
                _dataTable.Rows[index][MechUnitConfigPresenter.ParamSaved] = false;

                // Clears both error flags only when every check passes. Any earlier return leaves
                // them as the failing branch set them.
                e.Valid = true;
                Presenter.GridViewValueValid = true;
                CommonHelper.IsGridViewValidateError = false;
            }
            catch (Exception ex)
            {
                e.Valid = false;
                Presenter.GridViewValueValid = false;
                CommonHelper.IsGridViewValidateError = true;
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Called for each cell as it is painted. Besides disabling the mouse wheel, it colours
        /// only Value cells according to the modified and saved flags of their row.
        /// </summary>
        public void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridCellInfo cell;
            RepositoryItem espe;
            cell = e.Cell as GridCellInfo;
            // A fresh item with the mouse wheel disabled is assigned on every draw, so scrolling
            // over a cell cannot change its value.
            espe = new RepositoryItem();
            espe.AllowMouseWheel = false;
            cell.Editor.Assign(espe);

            GridView gridView = sender as GridView;
            if (gridView == null)
                return;

            // GetDataRow returns null for handles without a data row, and those cells keep the
            // default look.
            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            // Both flag columns must hold booleans. A DBNull in either would make this cast throw.
            bool modified = (bool)row[MechUnitConfigPresenter.ParamModified];
            bool saved = (bool)row[MechUnitConfigPresenter.ParamSaved];
            // Skips colouring for the focused row when focus is not on the Value column, so that
            // cell keeps the focus colours.
            if (!gridView.FocusedColumn.FieldName.Equals("Value") && gridView.FocusedRowHandle == e.RowHandle) return;// 字段变更后，避免字符串调换时的颜色显示问题


            // 当数据为最新参数时，颜色显示，backcolor 是背景色，appearance是前景色
            // 将value部分的颜色更改
            if (e.Column.FieldName.Equals("Value"))
            {
                // 已修改未保存
                if (modified && !saved)
                {
                    // Orange background with white text for a value edited since the last save.
                    e.Appearance.BackColor = Color.FromArgb(255, 210, 150, 0);
                    e.Appearance.ForeColor = Color.FromArgb(255, 255, 255, 255);
                }
                // 修改已保存
                else if (saved && !modified)
                {
                    // White background with dark grey text once saved. A row with both flags true
                    // or both false keeps its current appearance.
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 255, 255);
                    e.Appearance.ForeColor = Color.FromArgb(255, 59, 59, 59);
                }

            }

            return;
        }

        /// <summary>
        /// 显示切换
        /// </summary>
        public void ShowMechUnitConfig()
        {
            // Visibility and logic options follow AxisCount, and the transform page and selected
            // tab follow the unit type.
            M_MechUnit unit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
            // Pages are shown or hidden first, because the selected page set below must be
            // visible.
            ShowPageVisible(unit.AxisCount);
            ShowAxisLogicVisible(unit.AxisCount);
            // Builds each visible combo's options from the axes not used by any unit, plus its own
            // current value.
            ShowAxisLogicItem(unit.AxisCount);

            // Robot units show the robot transform page and hide the logic page, and both are
            // selected before the axis pages.
            if (unit.Type == (ushort)MMechUnitType.MECH_UNIT_ROBOT)
            {
                // The page is cleared first so only one of the two transform subviews is hosted at
                // a time.
                MechanicalTransformPage.Controls.Clear();
                MechanicalTransformPage.Controls.Add(_robotMechTransforSubView);
                _robotMechTransforSubView.RefreshDataShow();
                MechanicalTransformPage.PageVisible = true;
                // Robot units hide the axis-logic page, so their logical axes cannot be reassigned
                // here.
                AxisLogicPage.PageVisible = false;
                xtraTabControl_MechanicalUnitConfig.SelectedTabPage = MechanicalTransformPage;
            }
            else if (unit.Type == (ushort)MMechUnitType.MECH_UNIT_X_AXIS_TRACK ||
                unit.Type == (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS ||
                unit.Type == (ushort)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK ||
                unit.Type == (ushort)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK ||
                unit.Type == (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS ||
                unit.Type == (ushort)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
            {
                // Clears the page so the robot subview is removed before the track or rotary
                // subview is added.
                MechanicalTransformPage.Controls.Clear();
                MechanicalTransformPage.Controls.Add(_mechUnitTransforSubView);
                _mechUnitTransforSubView.RefreshDataShow();
                MechanicalTransformPage.PageVisible = true;
                AxisLogicPage.PageVisible = true;
                xtraTabControl_MechanicalUnitConfig.SelectedTabPage = MechanicalTransformPage;
            }
            else
            {
                // The page is hidden but not cleared, so a previously hosted subview stays in its
                // controls while out of view.
                MechanicalTransformPage.PageVisible = false;
                AxisLogicPage.PageVisible = true;
                // Units without a transform page open on the first axis page instead.
                xtraTabControl_MechanicalUnitConfig.SelectedTabPage = AxisOneAttributePage;
            }
        }

        /// <summary>
        /// 属性页可见性设置
        /// </summary>
        /// <param name="axisCount"></param>
        private void ShowPageVisible(int axisCount)
        {
            // Example: AxisCount 2 shows the pages for axes 1 and 2 and hides the pages for 3 to
            // 6.
            AxisOneAttributePage.PageVisible = (axisCount >= 1);
            // Pages for axes beyond AxisCount are hidden, not removed, so their grids stay bound.
            AxisTwoAttributePage.PageVisible = (axisCount >= 2);
            AxisThreeAttributePage.PageVisible = (axisCount >= 3);
            AxisFourAttributePage.PageVisible = (axisCount >= 4);
            AxisFiveAttributePage.PageVisible = (axisCount >= 5);
            AxisSixAttributePage.PageVisible = (axisCount >= 6);
        }

        /// <summary>
        /// Shows one label and combo pair per axis. Hidden pairs keep their old text, which
        /// cmb_AxisLogic_SelectedIndexChanged ignores by checking AxisCount.
        /// </summary>
        private void ShowAxisLogicVisible(int axisCount)
        {
            label_AxisLogic1.Visible = (axisCount >= 1);
            cmb_AxisLogic1.Visible = (axisCount >= 1);
            label_AxisLogic2.Visible = (axisCount >= 2);
            cmb_AxisLogic2.Visible = (axisCount >= 2);

            label_AxisLogic3.Visible = (axisCount >= 3);
            cmb_AxisLogic3.Visible = (axisCount >= 3);


            label_AxisLogic4.Visible = (axisCount >= 4);
            cmb_AxisLogic4.Visible = (axisCount >= 4);

            label_AxisLogic5.Visible = (axisCount >= 5);
            cmb_AxisLogic5.Visible = (axisCount >= 5);

            label_AxisLogic6.Visible = (axisCount >= 6);
            cmb_AxisLogic6.Visible = (axisCount >= 6);
        }

        /// <summary>
        /// 轴逻辑显示项
        /// </summary>
        /// <param name="axisCount"></param>
        private void ShowAxisLogicItem(int axisCount)
        {
            // 所有机械轴选项
            List<int> containsMap = new List<int>();
            // 可显示选项
            List<int> logic = new List<int>();
            // This collects the logical axes used by every unit, including the current one. The
            // options offered are the unused ones plus NoAssigned. SetComBoBoxItem then adds each
            // combo's own selection back.
            foreach (DataRow dr in Presenter.MechUnitList.Rows)
            {
                // Every unit in the list counts here, including the one being edited, so the
                // current unit's own axes are removed from the shared list too.
                M_MechUnit temp = (M_MechUnit)dr["UnitParam"];
                for (int i = 0; i < temp.AxisCount; i++)
                {
                    containsMap.Add((int)temp.AxisMap[i]);
                }
            }

            // 所有选项
            foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
            {
                // NoAssigned is skipped in this loop and added once below, so it appears exactly
                // once in the list.
                if (item == MExternalAxisNum.Null)
                    continue;

                if (!containsMap.Exists(r => r == (int)item))
                    logic.Add((int)item);
            }
            // NoAssigned is always offered, so an axis can be released. Its position is set by the
            // sort in SetComBoBoxItem.
            logic.Add((int)MExternalAxisNum.Null);

            // All six lists are cleared even for hidden combos, so a hidden combo offers nothing
            // until AxisCount shows it again.
            cmb_AxisLogic1.Properties.Items.Clear();
            cmb_AxisLogic2.Properties.Items.Clear();
            cmb_AxisLogic3.Properties.Items.Clear();
            cmb_AxisLogic4.Properties.Items.Clear();
            cmb_AxisLogic5.Properties.Items.Clear();
            cmb_AxisLogic6.Properties.Items.Clear();
            // Example: if other units hold logical axes A and B, and this unit's one combo shows
            // C, then the shared list holds the remaining axes plus NoAssigned, and
            // SetComBoBoxItem adds C back for that combo only.
            M_MechUnit unit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];

            if (unit.AxisCount >= 1)
                SetComBoBoxItem(cmb_AxisLogic1, logic);
            if (unit.AxisCount >= 2)
                SetComBoBoxItem(cmb_AxisLogic2, logic);
            if (unit.AxisCount >= 3)
                SetComBoBoxItem(cmb_AxisLogic3, logic);
            if (unit.AxisCount >= 4)
                SetComBoBoxItem(cmb_AxisLogic4, logic);
            if (unit.AxisCount >= 5)
                SetComBoBoxItem(cmb_AxisLogic5, logic);
            if (unit.AxisCount >= 6)
                SetComBoBoxItem(cmb_AxisLogic6, logic);
        }

        /// <summary>
        /// 更新对应轴的运动类型项
        /// </summary>
        /// <param name="axisCount"></param>
        private void ShowAxisMoveType(int axisCount, ushort type)
        {
            // 更改轴参数表
            DataTable[] axisAttribute = new DataTable[6] { Presenter.OneAxisAttribute, Presenter.TwoAxisAttribute, Presenter.ThreeAxisAttribute, Presenter.FourAxisAttribute, Presenter.FiveAxisAttribute, Presenter.SixAxisAttribute };

            // The shared editor items are rebuilt per unit type, so options from a previously
            // shown unit do not carry over.
            _axisMoveTypeAct.Items.Clear();
            // Both shared lists are emptied before refilling, so no option from a previous unit
            // type carries over.
            _axisDrviceTypeStr.Items.Clear();

            if (type == (ushort)MMechUnitType.MECH_UNIT_X_AXIS_TRACK ||
                type == (ushort)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK ||
                type == (ushort)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK ||
                type == (ushort)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
            {
                // Track types get four devices including the pulley device, and only one move
                // type, rotate to linear.
                _axisDrviceTypeStr.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV620N),
                    Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV660N),
                    Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680N),
                    Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680LN) });
                _axisMoveTypeAct.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR) });
                
                // axisCount must not exceed six, the length of axisAttribute.
                for (int i = 0; i < axisCount; i++)
                {
                    // The range text in rows 0 and 3 is written directly, for every present axis,
                    // each time the unit is shown.
                    axisAttribute[i].Rows[0][MechUnitConfigPresenter.ParamRange] = @"{620N,660N,680N,680LN}";
                    // Overwrites row 3's value as well as its range, so any stored move type is
                    // replaced by the only allowed one.
                    axisAttribute[i].Rows[3]["Value"] = DTOTools.GTR("旋转-直线");
                    axisAttribute[i].Rows[3][MechUnitConfigPresenter.ParamRange] = DTOTools.GTR("{旋转-直线}");
                }
            }
            else if (type == (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS || type == (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS)
            {
                // Rotary devices get three devices with no pulley option, and rotate-to-rotate
                // motion only.
                _axisDrviceTypeStr.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV620N),
                    Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV660N),
                    Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680N) });
                _axisMoveTypeAct.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE) });

                for (int i = 0; i < axisCount; i++)
                {
                    // The range strings for row 0 are literal device codes, while the combo items
                    // come from the name lookup. The two lists are kept in step by hand.
                    axisAttribute[i].Rows[0][MechUnitConfigPresenter.ParamRange] = @"{620N,660N,680N}";
                    axisAttribute[i].Rows[3]["Value"] = DTOTools.GTR("旋转-旋转");
                    axisAttribute[i].Rows[3][MechUnitConfigPresenter.ParamRange] = DTOTools.GTR("{旋转-旋转}");

                }
            }
            else
            {
                // Every other unit type gets the four devices, plus the spot-weld device below
                // when _bSpotGunFlag is false.
                _axisDrviceTypeStr.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV620N),
                    Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV660N),
                    Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680N),
                    Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680LN),
                });

                // The spot-weld device choice is added under the same condition as the range text
                // below, so the list and the range agree.
                if (!Presenter._bSpotGunFlag)
                {
                    _axisDrviceTypeStr.Items.Add(Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV660N_STOP));
                }

                // Both rotary move types are offered for these types, but row 3's value is still
                // reset to rotate-to-rotate for each axis.
                _axisMoveTypeAct.Items.AddRange(new object[] {Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE),
                    Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR)});
                for (int i = 0; i < axisCount; i++)
                {
                    // The extra spot-weld motor option is offered only while _bSpotGunFlag is
                    // false, matching the item added above.
                    string spotGunFlag = !Presenter._bSpotGunFlag ? "," + DTOTools.GTR("660N(点焊)") : "";  //增加点焊电机选择，用于区分点焊机
                    // Example: with _bSpotGunFlag false the range becomes "{620N,660N,680N,680LN,"
                    // followed by the translated spot-weld name and "}". With the flag true it
                    // ends after 680LN.
                    axisAttribute[i].Rows[0][MechUnitConfigPresenter.ParamRange] = @"{620N,660N,680N,680LN" + spotGunFlag + "}";
                    axisAttribute[i].Rows[3]["Value"] = DTOTools.GTR("旋转-旋转");
                    axisAttribute[i].Rows[3][MechUnitConfigPresenter.ParamRange] = DTOTools.GTR("{旋转-旋转,旋转-直线}");
                }
            }
        }

        /// <summary>
        /// 机械单元参数设置中，带参数设置中的mechtransformsubview界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtraTabControl_MechanicalUnitConfig_SelectedPageChanged2(object sender, EventArgs e)
        {
            // Runs on every tab switch. It re-narrows the shared editors to the newly shown axis,
            // since all six grids use the same editor objects.
            ShowAxisMoveType_SingleTab();
        }


        /// <summary>
        /// Narrows rows 2 and 3 for the selected axis page only. The transform and logic pages, as
        /// well as robot units, leave the editors unchanged.
        /// </summary>
        private void ShowAxisMoveType_SingleTab()
        {
            // Tab indices 1 to 6 are the six axis pages. Index 0 is the transform page and index 7
            // is axis logic. Example: index 3 maps to axisAttribute[2], the third axis.
            if (xtraTabControl_MechanicalUnitConfig.SelectedTabPageIndex < 1 || xtraTabControl_MechanicalUnitConfig.SelectedTabPageIndex > 6)
                return;

            // The index is not checked against AxisCount, but hidden pages cannot be selected, so
            // the selected axis always exists.
            int index = xtraTabControl_MechanicalUnitConfig.SelectedTabPageIndex - 1;
            M_MechUnit unit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
            // The same six presenter tables the grids are bound to, so writes here show up in the
            // grid directly.
            DataTable[] axisAttribute = new DataTable[6] { Presenter.OneAxisAttribute, Presenter.TwoAxisAttribute, Presenter.ThreeAxisAttribute, Presenter.FourAxisAttribute, Presenter.FiveAxisAttribute, Presenter.SixAxisAttribute };
            // Robot units are skipped, so their move-type and axis-type choices are not rewritten.
            if (unit.Type == (ushort)MMechUnitType.MECH_UNIT_ROBOT)
                return;
            // Row 0 holds the drive device type. A pulley device switches rows 2 and 3 to the
            // pulley/DC option sets.
            if (axisAttribute[index].Rows[0]["Value"].Equals(Presenter.MMechUnitManage.ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType.DEVICE_SV680LN)))
            {
                // The ref passes the array element itself, so the callee works on that axis table.
                UpdateParamRangeCombboxItem(ref axisAttribute[index], unit, true);
            }
            else
            {
                UpdateParamRangeCombboxItem(ref axisAttribute[index], unit, false);
            }
        }

        /// <summary>
        /// Sets the allowed axis types (row 2) and move types (row 3) for one axis table, both as
        /// editor items and as range text. Then it relabels units from row 3's current value.
        /// </summary>
        private void UpdateParamRangeCombboxItem(ref DataTable dt, M_MechUnit unit, bool d680LNFlag)
        {
            // The two editors are shared by all six grids, so their items are rebuilt for
            // whichever axis is being shown.
            _axisTypeAct.Items.Clear();
            // The device editor is left alone here. Only axis type and move type depend on the
            // chosen device.
            _axisMoveTypeAct.Items.Clear();
            // The pulley case allows only DC in row 2. Every other case allows only AC.
            if (d680LNFlag)
            {
                // Pulley device on a track: only linear-to-linear motion is allowed.
                if (unit.Type == (ushort)MMechUnitType.MECH_UNIT_X_AXIS_TRACK ||
                    unit.Type == (ushort)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK ||
                    unit.Type == (ushort)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK || 
                    unit.Type == (ushort)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
                {
                    _axisMoveTypeAct.Items.AddRange(new object[] {Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_LINEAR)});
                    dt.Rows[3][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_LINEAR) + "}";
                }
                else
                {
                    // Pulley device on any other type: linear-to-rotate or linear-to-linear
                    // motion.
                    _axisMoveTypeAct.Items.AddRange(new object[] {Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_ROTATE),
                    Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_LINEAR)});
                    dt.Rows[3][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_ROTATE) + "," + Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_LINEAR) + "}";
                }

                // Every pulley case allows only the DC axis type.
                _axisTypeAct.Items.AddRange(new object[]{Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.LINEAR_AXIS)});
                dt.Rows[2][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.LINEAR_AXIS) + "}";
            }
            else
            {
                // Non-pulley track: only rotate-to-linear motion and the AC axis type.
                if(unit.Type == (ushort)MMechUnitType.MECH_UNIT_X_AXIS_TRACK ||
                    unit.Type == (ushort)MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK ||
                    unit.Type == (ushort)MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK || 
                    unit.Type == (ushort)MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK)
                {
                    _axisMoveTypeAct.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR) });
                    dt.Rows[3][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR) + "}";
                    _axisTypeAct.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS) });
                    dt.Rows[2][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS) + "}";
                }
                else if (unit.Type == (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS || unit.Type == (ushort)MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS)
                {
                    // Non-pulley rotary device: only rotate-to-rotate motion and the AC axis type.
                    _axisMoveTypeAct.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE) });
                    dt.Rows[3][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE) + "}";
                    _axisTypeAct.Items.AddRange(new object[] { Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS) });
                    dt.Rows[2][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS) + "}";
                }
                else
                {
                    // Any other type offers both rotary move types and the AC axis type.
                    _axisMoveTypeAct.Items.AddRange(new object[] {Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE),
                    Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR)});
                    dt.Rows[3][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_ROTATE) + "," + Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR) + "}";
                    _axisTypeAct.Items.AddRange(new object[]{Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS)});
                    dt.Rows[2][MechUnitConfigPresenter.ParamRange] = "{" + Presenter.MMechUnitManage.ExternalAxisTypeNameSearch(MExternalAxisType.ROTATE_AXIS) + "}";
                }
                
            }

            // Linear and pulley movement use mm units and everything else uses degrees. This
            // relabels rows 4 and 6 to 12 to match the move type just allowed.
            if (dt.Rows[3]["Value"].Equals(Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR))
                || dt.Rows[3]["Value"].Equals(Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_LINEAR)))
            {
                // Uses row 3's value as it stands, which may be outside the range just written if
                // it was not reset beforehand.
                UpdateGridViewParamNameSub(ref dt, true);
            }
            else
            {
                UpdateGridViewParamNameSub(ref dt, false);
            }
        }

        /// <summary>
        /// Both transform subviews subscribe to this handler in InitSubView. The original sender is
        /// replaced with null.
        /// </summary>
        private void OnShowCalibPage(object sender, EventArgs e)
        {
            // Calibration requests from either transform subview are forwarded through this
            // control's own event.
            EventTrigger.TriggerEvent(TransforMatrixCalibEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// The authority is checked by decoding the unit's name, as RefreshDataShow does.
        /// </summary>
        private void btn_GetCurValue_1Axis_Click(object sender, EventArgs e)
        {
            // Capturing a zero point for axis 1 requires the platform modify authority and does
            // nothing without it.
            sbyte[] buf = ((M_MechUnit)Presenter.CurMechUnit["UnitParam"]).Name;
            string unitName = System.Text.Encoding.UTF8.GetString((byte[])(Array)buf);
            bool IsProductFiled = Presenter.MMechUnitManage.CheckPlatformModifAuthority(unitName, true);
            if (!IsProductFiled)
                return;
            // Order matters: the zero point is captured first, then the combos are copied into the
            // unit, then everything is persisted.
            Presenter.GetCurValueAsZeroPoint(0);
            SaveCurMechUnitData();
            // Persists the unit after the attribute tables have been saved by SaveCurMechUnitData.
            Presenter.SaveMechUnitData();
        }

        private void btn_GetCurValue_2Axis_Click(object sender, EventArgs e)
        {
            // Same capture-then-save sequence as for axis 1, with axis index 1.
            Presenter.GetCurValueAsZeroPoint(1);
            SaveCurMechUnitData();
            Presenter.SaveMechUnitData();
        }

        private void btn_GetCurValue_3Axis_Click(object sender, EventArgs e)
        {
            // Axis index 2, in the same capture-then-save sequence.
            Presenter.GetCurValueAsZeroPoint(2);
            SaveCurMechUnitData();
            Presenter.SaveMechUnitData();
        }

        private void btn_GetCurValue_4Axis_Click(object sender, EventArgs e)
        {
            // Axis index 3, in the same capture-then-save sequence.
            Presenter.GetCurValueAsZeroPoint(3);
            SaveCurMechUnitData();
            Presenter.SaveMechUnitData();
        }

        private void btn_GetCurValue_5Axis_Click(object sender, EventArgs e)
        {
            // Axis index 4, in the same capture-then-save sequence.
            Presenter.GetCurValueAsZeroPoint(4);
            SaveCurMechUnitData();
            Presenter.SaveMechUnitData();
        }

        private void btn_GetCurValue_6Axis_Click(object sender, EventArgs e)
        {
            // Axis index 5, in the same capture-then-save sequence.
            Presenter.GetCurValueAsZeroPoint(5);
            SaveCurMechUnitData();
            Presenter.SaveMechUnitData();
        }

        /// <summary>
        /// Shared by all six independent-axis buttons. It forwards to ShowIndAxisPageEvent without
        /// saying which axis was clicked.
        /// </summary>
        private void btn_IndAxisPage_nAxis_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ShowIndAxisPageEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 外部轴逻辑
        /// </summary>
        public int AxisLogic1
        {
            // Walks every MExternalAxisNum value and returns the first whose display name equals
            // the combo text. If two names were equal, the earlier enum value would win.
            get
            {
                // Maps the combo text back by display name. Text that matches no name, such as an
                // empty combo, reads as NoAssigned.
                foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
                {
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item).Equals(cmb_AxisLogic1.Text))
                        return (int)item;
                }
                return (int)MExternalAxisNum.Null;
            }
            // Changing Text raises the combo's change events, which is why RefreshDataShow clears
            // _isInitilized around these setters.
            set
            {
                // Values outside MExternalAxisNum are ignored, so the combo keeps its previous
                // text.
                if (Enum.IsDefined(typeof(MExternalAxisNum), value))
                    cmb_AxisLogic1.Text = Presenter.MMechUnitManage.ExternalAxisNumNameSearch((MExternalAxisNum)value);
            }
        }
        /// <summary>
        /// Same name-based mapping as AxisLogic1, for the second combo.
        /// </summary>
        public int AxisLogic2
        {
            get
            {
                foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
                {
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item).Equals(cmb_AxisLogic2.Text))
                        return (int)item;
                }
                return (int)MExternalAxisNum.Null;
            }
            set
            {
                if (Enum.IsDefined(typeof(MExternalAxisNum), value))
                    cmb_AxisLogic2.Text = Presenter.MMechUnitManage.ExternalAxisNumNameSearch((MExternalAxisNum)value);
            }
        }
        /// <summary>
        /// Same name-based mapping as AxisLogic1, for the third combo.
        /// </summary>
        public int AxisLogic3
        {
            get
            {
                foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
                {
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item).Equals(cmb_AxisLogic3.Text))
                        return (int)item;
                }
                return (int)MExternalAxisNum.Null;
            }
            set
            {
                if (Enum.IsDefined(typeof(MExternalAxisNum), value))
                    cmb_AxisLogic3.Text = Presenter.MMechUnitManage.ExternalAxisNumNameSearch((MExternalAxisNum)value);
            }
        }
        /// <summary>
        /// Same name-based mapping as AxisLogic1, for the fourth combo.
        /// </summary>
        public int AxisLogic4
        {
            get
            {
                foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
                {
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item).Equals(cmb_AxisLogic4.Text))
                        return (int)item;
                }
                return (int)MExternalAxisNum.Null;
            }
            set
            {
                if (Enum.IsDefined(typeof(MExternalAxisNum), value))
                    cmb_AxisLogic4.Text = Presenter.MMechUnitManage.ExternalAxisNumNameSearch((MExternalAxisNum)value);
            }
        }
        /// <summary>
        /// Same name-based mapping as AxisLogic1, for the fifth combo.
        /// </summary>
        public int AxisLogic5
        {
            get
            {
                foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
                {
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item).Equals(cmb_AxisLogic5.Text))
                        return (int)item;
                }
                return (int)MExternalAxisNum.Null;
            }
            set
            {
                if (Enum.IsDefined(typeof(MExternalAxisNum), value))
                    cmb_AxisLogic5.Text = Presenter.MMechUnitManage.ExternalAxisNumNameSearch((MExternalAxisNum)value);
            }
        }
        /// <summary>
        /// Same name-based mapping as AxisLogic1, for the sixth combo.
        /// </summary>
        public int AxisLogic6
        {
            get
            {
                foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
                {
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item).Equals(cmb_AxisLogic6.Text))
                        return (int)item;
                }
                return (int)MExternalAxisNum.Null;
            }
            set
            {
                if (Enum.IsDefined(typeof(MExternalAxisNum), value))
                    cmb_AxisLogic6.Text = Presenter.MMechUnitManage.ExternalAxisNumNameSearch((MExternalAxisNum)value);
            }
        }

        /// <summary>
        /// Rebuilds every visible combo's option list after any logic combo changes, so an axis
        /// just picked disappears from the others. Saving happens separately, through
        /// SelectedValueChanged and SettingsChangedEvent.
        /// </summary>
        private void cmb_AxisLogic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 所有机械轴选项
            List<int> containsMap = new List<int>();
            // 可显示选项
            List<int> logic = new List<int>();

            // 排除编辑机械单元中号机械单元涉及轴 + 排除编辑机械单元中涉及逻辑轴
            foreach (DataRow dr in Presenter.MechUnitList.Rows)
            {
                // The current unit is skipped here because its live selections come from the
                // combos below, not from its stored AxisMap.
                if(dr == Presenter.CurMechUnit)
                {
                    // Reference equality: only the presenter's current row object is skipped.
                    continue;
                }
                M_MechUnit temp = (M_MechUnit)dr["UnitParam"];
                for (int i = 0; i < temp.AxisCount; i++)
                {
                    containsMap.Add((int)temp.AxisMap[i]);
                }
            }

            // 排除所有选项
            logic.Add((int)MExternalAxisNum.Null);
            // NoAssigned is added first, before the free axes, but the sort in SetComBoBoxItem
            // sets its final position.
            M_MechUnit unit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
            // Only visible combos (index < AxisCount) count as taken. Hidden combos may hold stale
            // text that must not block an axis.
            foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
            {        
                // Compares names with the string == operator. A combo showing NoAssigned adds it
                // to containsMap, but the loop below skips NoAssigned anyway.
                if (unit.AxisCount >= 1)
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item)== cmb_AxisLogic1.Text)
                        containsMap.Add((int)item);
                if (unit.AxisCount >= 2)
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item)== cmb_AxisLogic2.Text)
                        containsMap.Add((int)item);
                if (unit.AxisCount >= 3)
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item)== cmb_AxisLogic3.Text)
                        containsMap.Add((int)item);
                if (unit.AxisCount >= 4)
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item)== cmb_AxisLogic4.Text)
                        containsMap.Add((int)item);
                if (unit.AxisCount >= 5)
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item)== cmb_AxisLogic5.Text)
                        containsMap.Add((int)item);
                if (unit.AxisCount >= 6)
                    if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item)== cmb_AxisLogic6.Text)
                        containsMap.Add((int)item);
            }

            // A logical axis taken by any other unit, or by another combo of this unit, is left
            // out, so no axis can be picked twice.
            foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
            {
                // Example: if another unit holds axis A and combo 2 shows axis B, neither A nor B
                // is offered. SetComBoBoxItem then adds B back for combo 2 alone.
                if (item == MExternalAxisNum.Null)
                    continue;

                if (!containsMap.Exists(r => r == (int)item))
                    logic.Add((int)item);
            }

            // 清除之前下拉列表
            cmb_AxisLogic1.Properties.Items.Clear();
            // Clearing and refilling the lists does not set any combo's Text, so the current
            // selections stay as shown.
            cmb_AxisLogic2.Properties.Items.Clear();
            cmb_AxisLogic3.Properties.Items.Clear();
            cmb_AxisLogic4.Properties.Items.Clear();
            cmb_AxisLogic5.Properties.Items.Clear();
            cmb_AxisLogic6.Properties.Items.Clear();

            // 重新添加当前机械单元下拉列表
            if (unit.AxisCount >= 1)
                SetComBoBoxItem(cmb_AxisLogic1, logic);
            if (unit.AxisCount >= 2)
                SetComBoBoxItem(cmb_AxisLogic2, logic);
            if (unit.AxisCount >= 3)
                SetComBoBoxItem(cmb_AxisLogic3, logic);
            if (unit.AxisCount >= 4)
                SetComBoBoxItem(cmb_AxisLogic4, logic);
            if (unit.AxisCount >= 5)
                SetComBoBoxItem(cmb_AxisLogic5, logic);
            if (unit.AxisCount >= 6)
                SetComBoBoxItem(cmb_AxisLogic6, logic);
        }

        /// <summary>
        /// Fills one combo from the shared list plus its own current axis, sorted by enum value, so
        /// each combo's list contains its own selection.
        /// </summary>
        private void SetComBoBoxItem(ComboBoxEdit comboBox, List<int> logic)
        {
            // Copies the list so each combo can add its own current value without changing the
            // shared list used for the others.
            List<int> logicSort = new List<int>(logic);
            // Matches the combo's text against every display name. An empty or unknown text adds
            // nothing.
            foreach (MExternalAxisNum item in Enum.GetValues(typeof(MExternalAxisNum)))
            {
                // Re-adds the combo's current axis so clearing Items does not drop the selection.
                // NoAssigned is excluded because it is already in the list.
                if (Presenter.MMechUnitManage.ExternalAxisNumNameSearch(item).Equals(comboBox.Text) && 
                    !Presenter.MMechUnitManage.ExternalAxisNumNameSearch(MExternalAxisNum.Null).Equals(comboBox.Text))

                    logicSort.Add((int)item);
            }
            // The sort is by enum value. Example: with options {3, 5, NoAssigned} and a current
            // value of 1, the list becomes 1, 3, 5 in enum order together with NoAssigned.
            logicSort.Sort();

            // Items are stored as display strings, which the AxisLogic getters map back by the
            // same name lookup.
            foreach (int item in logicSort)
                comboBox.Properties.Items.Add(Presenter.MMechUnitManage.ExternalAxisNumNameSearch((MExternalAxisNum)item));
        }

        /// <summary>
        /// Picks mm or degree labels for one grid from the move type in its row 3.
        /// </summary>
        private void UpdateGridViewParamName(GridControl gridControl)
        {
            if (gridControl == null)
                return;
            GridView gridView = gridControl.MainView as GridView;
            if (gridView == null)
                return;
            try
            {
                // The grid's DataSource must be a DataTable with at least four rows. Otherwise the
                // exception is logged and the labels are unchanged.
                DataTable dt = gridControl.DataSource as DataTable;
                if (dt.Rows[3]["Value"].Equals(Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.ROTATE_TO_LINEAR))
                || dt.Rows[3]["Value"].Equals(Presenter.MMechUnitManage.ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType.LINEAR_TO_LINEAR)))
                {
                    UpdateGridViewParamNameSub(ref dt, true);
                }
                else
                {
                    UpdateGridViewParamNameSub(ref dt, false);
                }

            }
            catch (Exception ex)
            {
                // Only logged, so RefreshDataShow continues with the next axis.
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 参数改变。
        /// Changed事件指示用户控件输入事件的最终成功。
        /// 如果输入焦点已切换到另一个用户控件，则无论先前的输入是否成功.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SettingsChangedEvent(object sender, EventArgs e)
        {
            // Every cell edit and every logic-combo change is saved at once, except while a
            // refresh holds _isInitilized false.
            if (_isInitilized)
            {
                // Copies the combos into the unit and saves the attribute tables, then persists
                // the unit through the presenter.
                SaveCurMechUnitData();
                Presenter.SaveMechUnitData();
            }
                
        }

        /// <summary>
        /// Disposes the two transform subviews, which the designer container does not track. A
        /// failure is logged and not rethrown.
        /// </summary>
        public void SubViewDisposed()
        {
            try
            {
                if (_mechUnitTransforSubView != null)
                {
                    // The two transform subviews are created in the constructor, outside the
                    // designer container, so they are disposed here.
                    _mechUnitTransforSubView.Dispose();
                }
                if (_robotMechTransforSubView != null)
                {
                    _robotMechTransforSubView.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
