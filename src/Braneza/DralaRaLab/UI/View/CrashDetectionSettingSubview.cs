/*
 * Hosts the crash-detection settings as a user control with three tabs: a manual and an automatic
 * page, each pairing a parameter grid with a trigger-action combo and a go-back distance field,
 * plus a page for the static-detection level. Initial must run once after construction: it starts
 * a 3-second timer, subscribes the presenter's refresh handler, binds the presenter's two data
 * tables to the grids and fills the combos. The presenter then pushes stored values in through
 * UpdataView and UpdateStaticColliDetec, and pulls edits back out through SaveColliDate and
 * GetStaticColliDetecData, with the save path checking the distance first. Two flags separate
 * value changes made by the program from changes made by the user, so warning boxes appear only
 * for the user's changes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CrashDetectionSettingSubview : UserControl
    {
        /// <summary>
        /// Presenter 对象.
        /// </summary>
        private CrashDetectionSettingViewPresenter _presenter;
        /// <summary>
        /// 轮询时间设定及推荐数值刷新。
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// 最低阈值.
        /// </summary>
        private const short _nCollDistLower = 5;
        /// <summary>
        /// 最高阈值.
        /// </summary>
        private const short _nCollDistUpper = 100;

        /// <summary>
        /// 检查刷新点动推荐值.
        /// </summary>
        public event EventHandler RefreshRecommendEvent;
        /// <summary>
        /// 检查刷新推荐值开关事件
        /// </summary>
        public event EventHandler RefreshRecommendShowSwitchShouldOnEvent;

        //自动修改值标识
        private bool _bAutoSetValue = true;
        /// <summary>
        /// 程序赋值I/O判断碰撞检测是否启用，区分手动操作
        /// </summary>
        private bool _isSetExSignalColl = false;

        public CrashDetectionSettingSubview()
        {
            InitializeComponent();
            // The designer code assigns 0 to this offset on both grids. These lines run after
            // InitializeComponent, so the value 1 is the one that stays.
            teachGridControl.OffsetRowHeightBeacuseOfUIDelegate = 1;
            reappearGridControl.OffsetRowHeightBeacuseOfUIDelegate = 1;
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        /// <param name="presenter">Presenter 对象.</param>
        public void Initial(CrashDetectionSettingViewPresenter presenter)
        {
            // The timer is created first, but WinForms timer ticks arrive through the message
            // loop, so no tick reaches RefreshRecommendEvent before DoDataBind subscribes the
            // presenter. IntialControls needs _presenter for its data tables and for the
            // _isNewerThan24C4 flag, so it must run after the assignment.
            MemberConstruct();
            _presenter = presenter;
            DoDataBind();
            IntialForm();
            IntialControls();
        }

        /// <summary>
        /// 类成员初始化.
        /// </summary>
        private void MemberConstruct()
        {
            // Ticks every 3000 ms on the UI thread and raises RefreshRecommendEvent. When the
            // control's handle is destroyed, the timer is disabled, not disposed.
            _timer = new Timer();
            _timer.Interval = 3000;
            _timer.Tick += OnTimerTick;
            _timer.Enabled = true;
        }

        /// <summary>
        /// 数据绑定.
        /// </summary>
        private void DoDataBind()
        {
            // This single subscription routes both the timer ticks and RefreshView into the
            // presenter's OnRefreshRecommendValue.
            RefreshRecommendEvent += _presenter.OnRefreshRecommendValue;
        }

        private void IntialForm()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 控件初始化.
        /// </summary>
        private void IntialControls()
        {
            //赋值
            teachGridControl.DataSource = _presenter.TeachDatatable;
            // The data tables are assigned before InitialGridControl because that method, and the
            // lines below, look up grid columns by name, such as SwitchSts and Sensitivity, which
            // come from these tables.
            reappearGridControl.DataSource = _presenter.ReappearDatatable;

            // 碰检配置表格.
            InitialGridControl(teachGridControl, teachGridView);
            // 碰检配置表格.
            InitialGridControl(reappearGridControl, reappearGridView);

            #region 下拉框
            //触发动作参数
            cbeTrigActTeach.Properties.Items.Clear();
            cbeTrigActTeach.Properties.Items.Add(CrashDetectionTrigActStr.StopWarning);
            cbeTrigActTeach.Properties.Items.Add(CrashDetectionTrigActStr.QuickStop);
            cbeTrigActTeach.Properties.Items.Add(CrashDetectionTrigActStr.GobackWarning);
            // Both combos get the three actions in the same order, so index 2 is GobackWarning in
            // each, and UpdataCtrlState relies on that index. Selecting index 0 here can raise
            // SelectedIndexChanged, which calls UpdataCtrlState, so _presenter must already be
            // set.
            cbeTrigActTeach.SelectedIndex = 0;

            cbeTrigActRepeat.Properties.Items.Clear();
            cbeTrigActRepeat.Properties.Items.Add(CrashDetectionTrigActStr.StopWarning);
            cbeTrigActRepeat.Properties.Items.Add(CrashDetectionTrigActStr.QuickStop);
            cbeTrigActRepeat.Properties.Items.Add(CrashDetectionTrigActStr.GobackWarning);
            cbeTrigActRepeat.SelectedIndex = 0;

            //静态碰撞检测参数
            staticDetecComb.Properties.Items.Clear();
            // These localized items replace the three literals from the designer. Their order
            // (low, medium, high) maps straight to the ushort level through SelectedIndex.
            staticDetecComb.Properties.Items.AddRange(new object[]
            { DTOTools.GTR("低"), DTOTools.GTR("中"), DTOTools.GTR("高") });
            staticDetecComb.SelectedIndex = 0;
            #endregion

            // Setting index 0 above may already have consumed the flag in
            // staticDetecComb_SelectedIndexChanged. It is raised again so the combo starts in the
            // "not a user change" state until a mouse press on it clears the flag.
            _bAutoSetValue = true;

            teachGridView.RowHeight = 30;
            reappearGridView.RowHeight = 30;

            // 自动设置控件大小.
            teachGridControl.InoResizeGridControlHight();
            reappearGridControl.InoResizeGridControlHight();
            teachGridControl.InoResizeGridControlWidth(null, null);
            reappearGridControl.InoResizeGridControlWidth(null, null);

            //手动碰撞检测、自动碰撞检测的回退距离比较特殊使用公共变量控制显隐-老左，新右
            labelReBackDist.Visible = false;
            // The distance label, box and unit of both tabs start hidden. UpdataCtrlState shows
            // them only when the visible tab's trigger action is GobackWarning.
            editRebackDist.Visible = false;
            labelControl3.Visible = false;

            labelControl1.Visible = false;
            editRebackDist1.Visible = false;
            labelControl2.Visible = false;

            // Both fields start at the lower limit 5, which also fits the designer's input mask of
            // 5 to 100.
            editRebackDist.Text = _nCollDistLower.ToString();
            editRebackDist1.Text = _nCollDistLower.ToString();

            // This runs after InitialGridControl has made SwitchSts visible. Under this flag, the
            // switch column is hidden again in both grids.
            if (_presenter._isNewerThan24C4)
            {
                teachGridView.Columns[CrashDetectionDataStr.SwitchSts].Visible = false;
                reappearGridView.Columns[CrashDetectionDataStr.SwitchSts].Visible = false;
            }
        }

        /// <summary>
        /// 按钮式编辑器初始化.
        /// </summary>
        /// <param name="gridControl">表格.</param>
        /// <param name="gridView">表视图</param>
        private void InitialGridControl(GridControl gridControl, GridView gridView)
        {
            // Sets up one grid view and its control; IntialControls calls it once for each of the
            // two grids.
            GridviewSetting(gridView);

            CellControllSetting(gridControl, gridView);
            // Resulting column rules: ParaName is visible but read-only, SwitchSts and Sensitivity
            // are visible and editable, and Recommend is hidden and read-only until
            // OnShowRecomChanged shows it. No column is sortable, because allowSort is never
            // passed.
            GridviewColumnAuthoritySetting(gridView.Columns[CrashDetectionDataStr.ParaName], true);
            GridviewColumnAuthoritySetting(gridView.Columns[CrashDetectionDataStr.SwitchSts],
                true, true);
            GridviewColumnAuthoritySetting(gridView.Columns[CrashDetectionDataStr.Sensitivity], true, true);

            GridviewColumnAuthoritySetting(gridView.Columns[CrashDetectionDataStr.Recommend]);
        }

        /// <summary>
        /// 表格设置.
        /// </summary>
        /// <param name="gridView">表视图</param>
        private void GridviewSetting(GridView gridView)
        {

            #region 高亮
            // The focused row uses a solid blue with white text. Setting BackColor2 to the same
            // color keeps any gradient fill a single color.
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
            #endregion

            // Clipboard copy, column moving, filtering, the find panel, the context menus,
            // multi-select and the group panel are all turned off, leaving only viewing and
            // in-place cell editing.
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
            gridView.OptionsView.ColumnAutoWidth = false;
        }

        /// <summary>
        /// 碰撞配置表格控件.
        /// </summary>
        /// <param name="gridControl">表格控件</param>
        /// <param name="gridView">表视图</param>
        private void CellControllSetting(GridControl gridControl, GridView gridView)
        {
            // Clearing first keeps repeated calls from piling up repository editors on the same
            // grid.
            gridControl.RepositoryItems.Clear();
            //开关控件
            RepositoryItemToggleSwitch itemToggleSwitch = new RepositoryItemToggleSwitch();
            // The SwitchSts column is edited with a toggle that shows no on/off caption.
            itemToggleSwitch.ShowText = false;
            gridControl.RepositoryItems.Add(itemToggleSwitch);
            gridView.Columns[CrashDetectionDataStr.SwitchSts].ColumnEdit = itemToggleSwitch;

            //数字控件
            RepositoryItemTextEdit itemTextEdit = new RepositoryItemTextEdit();
            // The Sensitivity mask depends on the presenter's _isNewerThan24C4 flag. In this
            // branch, each alternative is an integer part from 25 to 200 followed by a dot and at
            // most three decimal digits, for example 37.125 or 200.5.
            if (_presenter._isNewerThan24C4) //检测自适应值范围
            {
                itemTextEdit.Mask.EditMask = @"(25\.\d{0,3}|26\.\d{0,3}|27\.\d{0,3}|28\.\d{0,3}|29\.\d{0,3}|[3-9][0-9]\.\d{0,3}|1[0-9][0-9]\.\d{0,3}|200\.\d{0,3})";
            }
            else
            {
                // In the other branch, integer parts run from 25 through 299, followed by a dot
                // and up to three decimals, with further alternatives covering 30 and 300.
                itemTextEdit.Mask.EditMask = @"(([2][5-9])|([3-9][0-9])|([1-2][0-9][0-9]))((\.\d{0,3})|(\.))|(30(\.\d{0,3})|(\.)|300\.0{0,3})";
            }
            //仅接受数值型正则表达
            itemTextEdit.Mask.MaskType = MaskType.RegEx;
            itemTextEdit.Mask.AutoComplete = AutoCompleteType.Default;

            gridControl.RepositoryItems.Add(itemTextEdit);
            gridView.Columns[CrashDetectionDataStr.Sensitivity].ColumnEdit = itemTextEdit;
        }

        /// <summary>
        /// 部分表格列权限设置.
        /// </summary>
        /// <param name="column">表列</param>
        /// <param name="visible">是否可见</param>
        /// <param name="allowEdit">是否可编辑</param>
        /// <param name="allowSort">是否可排序</param>
        private void GridviewColumnAuthoritySetting(GridColumn column, bool visible = false, bool allowEdit = false, bool allowSort = false)
        {
            // visible, allowEdit and allowSort all default to false, so calling with only the
            // column hides it and locks it. The bool is mapped onto DefaultBoolean because
            // AllowSort is tri-state.
            column.Visible = visible;
            column.OptionsColumn.AllowEdit = allowEdit;
            column.OptionsColumn.AllowSort = allowSort ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
        }

        private void CrashDetectionSettingSubview_Destory(object sender, EventArgs e)
        {
            if (_timer != null)
            {
                // Disabling the timer here stops ticks from raising refresh requests once the
                // control no longer has a window handle.
                _timer.Enabled = false;
            }
        }

        #region 推荐数值相关
        /// <summary>
        /// 是否显示推荐值开关改变传递
        /// </summary>
        /// <param name="show"></param>
        public void OnShowRecomChanged(bool show)
        {
            // The tab index is compared with CrashDetectMode values, so the manual and automatic
            // pages must keep indexes equal to Teach and Reappear. On the static page neither
            // branch runs, but both grids are still re-measured.
            if (xtraTabControl1.SelectedTabPageIndex.Equals((int)CrashDetectMode.Teach))
            {
                GridviewColumnAuthoritySetting(teachGridView.Columns[CrashDetectionDataStr.Recommend], show);
            }
            else if (xtraTabControl1.SelectedTabPageIndex.Equals((int)CrashDetectMode.Reappear))
            {
                GridviewColumnAuthoritySetting(reappearGridView.Columns[CrashDetectionDataStr.Recommend], show);
            }
            teachGridControl.InoResizeGridControlWidth(null, null);
            reappearGridControl.InoResizeGridControlWidth(null, null);
        }

        /// <summary>
        /// 刷新视图.
        /// </summary>
        public void RefreshView()
        {
            // Raises the same event the timer raises, so the presenter refreshes now instead of
            // waiting up to 3 seconds.
            EventTrigger.TriggerEvent(RefreshRecommendEvent, null, null);
        }

        /// <summary>
        /// 轮询时间设定及推荐数值刷新。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimerTick(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(RefreshRecommendEvent, null, null);
        }
        #endregion

        public CrashDetectMode CurSelectType()
        {
            CrashDetectMode mode = CrashDetectMode.Teach;
            // Any index that matches neither mode, such as the static-detection page, falls back
            // to Teach.
            if (xtraTabControl1.SelectedTabPageIndex.Equals((int)CrashDetectMode.Teach))
            {
                mode = CrashDetectMode.Teach;
            }
            else if (xtraTabControl1.SelectedTabPageIndex.Equals((int)CrashDetectMode.Reappear))
            {
                mode = CrashDetectMode.Reappear;
            }
            return mode;
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The index can be negative, for example while no page is selected; the handler does
            // nothing then.
            if (xtraTabControl1.SelectedTabPageIndex < 0)
            {
                return;
            }
            // The new page index is passed boxed as the sender, with null event args, so
            // subscribers read the index from sender. The distance fields of the new page are
            // updated afterwards.
            RefreshRecommendShowSwitchShouldOnEvent(xtraTabControl1.SelectedTabPageIndex, null);
            UpdataCtrlState();
        }

        /// <summary>
        /// 推荐数值开关是否应打开
        /// </summary>
        public bool IsRecommandShowSwitchShouldOn
        {
            get
            {
                bool isVisible = false;
                if (xtraTabControl1.SelectedTabPageIndex.Equals((int)CrashDetectMode.Teach))
                {
                    // Reports whether the current tab's Recommend column is visible; on any other
                    // tab the answer is false.
                    isVisible = teachGridView.Columns[CrashDetectionDataStr.Recommend].Visible;
                }
                else if (xtraTabControl1.SelectedTabPageIndex.Equals((int)CrashDetectMode.Reappear))
                {
                    isVisible = reappearGridView.Columns[CrashDetectionDataStr.Recommend].Visible;
                }
                return isVisible;
            }
        }

        public string GetTrigActSelectedItem(CrashDetectMode mode)
        {
            switch (mode)
            {
                case CrashDetectMode.Teach:
                    // Returns the selected action's text, which CheckDate maps back to its numeric
                    // key. Any other mode yields an empty string, which CheckDate rejects.
                    return cbeTrigActTeach.SelectedItem.ToString();
                case CrashDetectMode.Reappear:
                    return cbeTrigActRepeat.SelectedItem.ToString();
            }
            return string.Empty;
        }

        public void SetTrigActSelectedItem(CrashDetectMode mode, string val)
        {
            switch (mode)
            {
                case CrashDetectMode.Teach:
                    // If the index changes, this assignment raises SelectedIndexChanged, which
                    // updates the distance fields through UpdataCtrlState.
                    cbeTrigActTeach.SelectedItem = val;
                    break;
                case CrashDetectMode.Reappear:
                    cbeTrigActRepeat.SelectedItem = val;
                    break;
            }
        }

        private void CheckEditExSignal_CheckedChanged(object sender, EventArgs e)
        {
            // The hint box appears only when the box becomes checked while _isSetExSignalColl is
            // false; UpdataView raises that flag around its own assignment. The flag is reset
            // afterwards in either case.
            if (checkEditExSignal.Checked && this._isSetExSignalColl==false)
            XtraMessageBox.Show(DTOTools.GTR("1.I/O模式下，触发动作可由外部输入信号触发；\n2.请配置I/O映射；\n3.具体使用说明参见相关使用手册."),
                DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            _isSetExSignalColl = false;
        }

        private void cbeTrigActTeach_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdataCtrlState();
        }

        private void cbeTrigActRepeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdataCtrlState();
        }

        public void UpdataCtrlState()
        {
            // The mode is read through the presenter's view. Only that mode's controls change
            // here; the other tab is updated when its page is selected.
            CrashDetectMode mode = _presenter.View.CurSelectType;
            switch (mode)
            {
                case CrashDetectMode.Teach:
                    int index = cbeTrigActTeach.SelectedIndex;
                    // Index 2 is GobackWarning in both combos, so the distance label, box and mm
                    // unit are shown only for that action.
                    bool IsGoback = index == 2;
                    editRebackDist.Visible = IsGoback;
                    labelReBackDist.Visible = IsGoback;
                    labelControl3.Visible = IsGoback;
                    break;
                case CrashDetectMode.Reappear:
                    index = cbeTrigActRepeat.SelectedIndex;
                    IsGoback = index == 2;
                    labelControl1.Visible = IsGoback;
                    editRebackDist1.Visible = IsGoback;
                    labelControl2.Visible = IsGoback;
                    break;
            }
        }

        public void UpdataView(CrashDetectMode mode, M_COLDETECTPARA para)
        {
            switch (mode)
            {
                case CrashDetectMode.Teach:
                    // The stored distance is clamped into 5..100 before it is shown: 3 displays as
                    // 5, 250 as 100, and 42 stays 42.
                    int iTmpval1 = para.i32CollDict < _nCollDistLower ? _nCollDistLower : para.i32CollDict;
                    iTmpval1 = iTmpval1 > _nCollDistUpper ? _nCollDistUpper : iTmpval1;
                    editRebackDist.Text = iTmpval1.ToString();
                    break;
                case CrashDetectMode.Reappear:
                    int iTmpval2 = para.i32CollDict < _nCollDistLower ? _nCollDistLower : para.i32CollDict;
                    iTmpval2 = iTmpval2 > _nCollDistUpper ? _nCollDistUpper : iTmpval2;
                    editRebackDist1.Text = iTmpval2.ToString();
                    // For the automatic mode, a flag value of 1 checks the I/O box and any other
                    // value clears it.
                    int isExSignalColl = para.i32ColliFlag;
                    // The flag is raised only for this assignment, so
                    // CheckEditExSignal_CheckedChanged treats it as a program change and shows no
                    // hint.
                    _isSetExSignalColl = true;
                    checkEditExSignal.Checked = isExSignalColl == 1 ? true : false;
                    _isSetExSignalColl = false;
                    break;
            }
        }

        public bool SaveColliDate(CrashDetectMode mode, ref M_COLDETECTPARA newData)
        {
            // A null target returns false without any validation or message.
            if (newData == null) return false;
            switch (mode)
            {
                case CrashDetectMode.Teach:
                    if (!CheckDate(CrashDetectMode.Teach)) return false;
                    int.TryParse(editRebackDist.Text, out int iTmpval1);
                    // CheckDate enforces 5..100 only when the trigger action is Goback. With any
                    // other action the text is parsed without a range check, and text that is not
                    // numeric is saved as 0.
                    newData.i32CollDict = (byte)iTmpval1;
                    break;
                case CrashDetectMode.Reappear:
                    if (!CheckDate(CrashDetectMode.Reappear)) return false;
                    int.TryParse(editRebackDist1.Text, out int iTmpval2);
                    // The byte cast keeps only the low eight bits, so a parsed 300 would be stored
                    // as 44.
                    newData.i32CollDict = (byte)iTmpval2;
                    bool isExSignalColl = checkEditExSignal.Checked;
                    // Checked maps to 1 and unchecked to 0, the reverse of the mapping in
                    // UpdataView.
                    newData.i32ColliFlag = isExSignalColl == true ? 1 : 0;
                    break;
            }
            // Modes other than Teach and Reappear leave newData untouched and still report
            // success.
            return true;
        }

        private bool CheckDate(CrashDetectMode mode)
        {
            // 保存配置参数.“自动碰撞检测”如果选择了“回退警告”但是“回退距离”设置了错误的值（如字母、负数或超出回退距离设置范围），
            // 则弹框提示“自动碰撞检测回退距离设置有误，保存失败”.
            string strTrigAct = GetTrigActSelectedItem(mode);
            // Validation fails silently, with no message box, when no action text is available or
            // the text matches none of the ActStrDic values.
            if (strTrigAct.Length == 0)
                return false;
            //找到匹配选中的 ActStrDic'enum'val
            var kvOut = CrashDetectionTrigActStr.ActStrDic.Where(m => m.Value == strTrigAct);
            if (kvOut.Count() == 0)
                return false;
            //拿到'Key'，回退警告
            var goBackActVal = kvOut.FirstOrDefault().Key;
            // Only the go-back action needs a distance; for any other action the method returns
            // true without reading the text box.
            if (goBackActVal == (int)CrashDetectionTrigActStr.CrashDetectTrigActVal.CRASH_DETECTTRIG_GOBACKWARING)
            {
                string ModeStr = "";
                int tmpVal = 0;
                if (mode == CrashDetectMode.Teach)
                {
                    ModeStr = "手动碰撞检测";
                    // Non-numeric text, such as "abc" or an empty box, fails to parse and blocks
                    // the save with a message naming the mode.
                    if (!int.TryParse(editRebackDist.Text, out tmpVal))
                    {
                        XtraMessageBox.Show($"{ModeStr}回退距离设置有误，保存失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    ModeStr = "自动碰撞检测";
                    if (!int.TryParse(editRebackDist1.Text, out tmpVal))
                    {
                        XtraMessageBox.Show($"{ModeStr}回退距离设置有误，保存失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                //编辑表格限定范围值，这里检测也保留
                if (tmpVal < 5 || tmpVal > 100)
                {
                    // The literal bounds in the test above equal the two constants shown in this
                    // message; for example, 4 or 120 fails with "5-100mm" in the text.
                    XtraMessageBox.Show($"{ModeStr}回退距离设置超限({_nCollDistLower}-{_nCollDistUpper}mm),保存失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 获取静态碰撞检测参数
        /// </summary>
        public void UpdateStaticColliDetec(ushort para)
        {
            // Levels above 2 fall back to index 0 (low), so a stored 7 shows as low. The ushort
            // type rules out negative levels.
            if (para > 2)
            {
                para = 0;
            }
            // Marks the next SelectedIndexChanged as programmatic, so no warning is shown. If the
            // index does not change, no event fires and the flag stays set until a mouse press
            // clears it.
            _bAutoSetValue = true;
            staticDetecComb.SelectedIndex = para;
        }

        /// <summary>
        /// 修改静态碰撞检测参数
        /// </summary>
        public void GetStaticColliDetecData(ref ushort para)
        {
            // SelectedIndex 0, 1 and 2 map to levels low, medium and high, matching the values
            // UpdateStaticColliDetec accepts.
            para = (ushort)staticDetecComb.SelectedIndex;
        }

        private void staticDetecComb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first change after the flag is set is consumed silently and clears the flag, so
            // later changes count as user changes.
            if (_bAutoSetValue)
            {
                _bAutoSetValue = false;
            }
            else if (staticDetecComb.SelectedIndex != 0)
            {
                // The warning appears only when the user picks a level other than low (index 0).
                var re = XtraMessageBox.Show(DTOTools.GTR("非\"低等级\"静态碰撞检测可能会无法有效预防电机烧机风险，请结合实际工况酌情设置。")
                    , DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void staticDetecComb_MouseDown(object sender, MouseEventArgs e)
        {
            // Clearing the flag on mouse press means a selection made with the mouse right after a
            // programmatic set, which may not have fired an event, still shows the warning.
            if(_bAutoSetValue)
            {
                _bAutoSetValue = false;
            }
        }
    }
}
