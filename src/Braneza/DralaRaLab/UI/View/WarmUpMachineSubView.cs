/*
 * Lets the user view and edit a robot's warm-up settings: a strategy combo, six axis checkboxes
 * with a temperature threshold, and time, initial speed and interval spin edits. The constructor
 * lays out the combo items, ranges and defaults. ViewShowRefresh then reads the controller through
 * the presenter, trims or restores the third strategy, pushes the stored parameters in with
 * SetDataToView and reads per-axis temperature support into _supportStateArr, which gates the axis
 * controls. GetDataFromView packs the controls back into a parameter object. Changing the combo
 * selection switches which controls are enabled, and in temperature mode it re-checks the
 * preconditions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class WarmUpMachineSubView : UserControl
    {
        /// <summary>
        /// 轴号枚举
        /// </summary>
        private enum AxisId
        {
            /// <summary>
            /// These values index both axisEnableArr and _supportStateArr, so J1..J6 map to slots
            /// 0..5. Reordering them would pair each checkbox with another axis's stored flag.
            /// </summary>
            J1 = 0,
            J2,
            J3,
            J4,
            J5,
            J6
        }
        /// <summary>
        /// 热机模式枚举
        /// </summary>
        private enum WarmUpMode
        {
            /// <summary>
            /// These values are also the combo item positions. InitView inserts the three texts at
            /// these indices, and both GetDataFromView and SetDataToView use SelectedIndex directly
            /// as the mode.
            /// </summary>
            Close = 0,
            OnlyTime,
            TempAndTime
        }

        /// <summary>
        /// 热机状态枚举
        /// </summary>
        private enum WarmUpState
        {
            NotWarming = 0,
            Warming
        }

        /// <summary>
        /// Presenter
        /// </summary>
        private WarmUpMachinePresenter _presenter;
        /// <summary>
        /// Compared against the controller's reported axis count in ViewShowRefresh. Only a count
        /// of 4 or 6 changes J5/J6 visibility; any other count leaves visibility as it was.
        /// </summary>
        private const int _axis4 = 4;
        private const int _axis6 = 6;
        /// <summary>
        /// Per-axis temperature support flags. ReadPreConditionAndRefreshView either clears slots 0
        /// to 5 or replaces the whole array through the presenter's out parameter.
        /// </summary>
        private bool[] _supportStateArr = new bool[MAX_AXIS_NUM];
        /// <summary>
        /// 单轴最大个数
        /// </summary>
        private const int MAX_AXIS_NUM = 8;
        /// <summary>
        /// Stays false until ViewShowRefresh finishes a connected refresh. The combo handler passes
        /// it on, so no message boxes pop up while the constructor or a load sets the selection.
        /// </summary>
        private bool _isLoadView = false;
        /// <summary>
        /// These bounds match the range labels in the layout: 0~100, 1~60, 10~100 and 1~240. They
        /// serve both as spin edit limits and as clamp bounds in SetDataToView.
        /// </summary>
        private const int _minValueThreshold = 0;
        private const int _maxValueThreshold = 100;
        private const int _minValueTime = 1;
        private const int _maxValueTime = 60;
        private const int _minValueInitSpeed = 10;
        private const int _maxValueInitSpeed = 100;
        private const int _minValueIntervalTime = 1;
        private const int _maxValueIntervalTime = 240;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="presenter"></param>
        public WarmUpMachineSubView(WarmUpMachinePresenter presenter)
        {
            // The controls must exist before InitView fills them. The presenter is stored before
            // InitView because setting the combo index there fires cmbMode_SelectedIndexChanged,
            // and in temperature mode that handler calls the presenter.
            InitializeComponent();
            this._presenter = presenter;
            DoDataBind();
            InitView();
            _isLoadView = false;
        }

        /// <summary>
        /// Fills the strategy combo, sets the input ranges and masks, and seeds every editor from a
        /// freshly constructed parameter object.
        /// </summary>
        private void InitView()
        {
            this.Dock = DockStyle.Fill;
            //热机策略
            M_WarmUpMachineParam param = new M_WarmUpMachineParam();
            List<string> resultList = new List<string>();
            // Each text is inserted at its enum value, and because the list is built in order each
            // insert lands at the end.
            resultList.Insert((int)WarmUpMode.Close, UITools.GTR("关闭"));
            resultList.Insert((int)WarmUpMode.OnlyTime, UITools.GTR("仅考虑热机时间"));
            resultList.Insert((int)WarmUpMode.TempAndTime, UITools.GTR("考虑轴温度与热机时间"));
            foreach (var item in resultList)
            {
                cmbMode.Properties.Items.Add(item);
            }
            // Assigning the index raises the SelectedIndexChanged handler, which enables or
            // disables the other inputs for this mode.
            cmbMode.SelectedIndex = (int)param.mode;
            // Typing is disabled, so a mode can only be picked from the list and SelectedIndex
            // always names a WarmUpMode or is -1.
            cmbMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            //轴热机
            checkEditJ1.Checked = false;
            checkEditJ2.Checked = false;
            checkEditJ3.Checked = false;
            checkEditJ4.Checked = false;
            checkEditJ5.Checked = false;
            checkEditJ6.Checked = false;
            // The range is set before Value so the default is held against the final limits.
            SetSpinEditRange(spinEditThreshold, _minValueThreshold, _maxValueThreshold);   //设置取值范围
            spinEditThreshold.Value = param.threshold;
            // The mask accepts only up to six digits, with no sign or decimal point. The Min/Max
            // range still bounds the value.
            spinEditThreshold.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            spinEditThreshold.Properties.Mask.EditMask = @"\d{0,6}";
            //热机参数            
            SetSpinEditRange(spinEditTime, _minValueTime, _maxValueTime);
            SetSpinEditRange(spinEditInitSpeed, _minValueInitSpeed, _maxValueInitSpeed);
            SetSpinEditRange(spinEditIntervalTime, _minValueIntervalTime, _maxValueIntervalTime);
            spinEditTime.Value = param.time;
            spinEditInitSpeed.Value = param.initSpeed;
            spinEditIntervalTime.Value = param.intervalTime;
            spinEditTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            spinEditTime.Properties.Mask.EditMask = @"\d{0,6}";
            spinEditInitSpeed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            spinEditInitSpeed.Properties.Mask.EditMask = @"\d{0,6}";
            spinEditIntervalTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            spinEditIntervalTime.Properties.Mask.EditMask = @"\d{0,6}";
        }
        /// <summary>
        /// Applies the lower and upper limits to a spin edit's properties.
        /// </summary>
        private void SetSpinEditRange(DevExpress.XtraEditors.SpinEdit obj,int min,int max)
        {
            obj.Properties.MinValue = min;
            obj.Properties.MaxValue = max;
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
        }

        /// <summary>
        /// 刷新显示页面
        /// </summary>
        public void ViewShowRefresh()
        {
            //连接情况下读取界面参数
            int axisNum = MController.GetInstance().GetRobotMechUnitAxisNum();
            // The axis count is read before the connection check, so J5/J6 visibility updates even
            // when the controller is offline.
            if (axisNum == _axis4)
            {
                checkEditJ5.Visible = false;
                checkEditJ6.Visible = false;
            }
            else if (axisNum == _axis6)
            {
                checkEditJ5.Visible = true;
                checkEditJ6.Visible = true;
            }
            // Offline, nothing is read: the editors keep their current values and _isLoadView is
            // left unchanged.
            if (!_presenter.Controller.IsConnected())
            {
                return;
            }

            M_WarmUpMachineParam warmUpMachineParam = new M_WarmUpMachineParam();
            // The out parameter replaces the instance created above.
            _presenter.ReadWarmUpMachineParam(out warmUpMachineParam);
            //是否支持过热报警信号量
            bool overHeatSupportState = false;
            _presenter.ReadOverHeatSupportState(out overHeatSupportState);
            // The third strategy is offered only when over-heat support is reported. The Count > 2
            // checks make repeated refreshes idempotent, removing or reinserting index 2 at most
            // once.
            if(!overHeatSupportState)
            {
                if (cmbMode.Properties.Items.Count > 2)
                {
                    cmbMode.Properties.Items.RemoveAt((int)WarmUpMode.TempAndTime);
                }
            }
            else
            {
                if (!(cmbMode.Properties.Items.Count > 2))
                {
                    cmbMode.Properties.Items.Insert((int)WarmUpMode.TempAndTime, UITools.GTR("考虑轴温度与热机时间"));
                }
            }
            // Set after the items are adjusted, so the stored strategy is chosen among the items offered.
            SetDataToView(warmUpMachineParam);
            //读取监控前的必要条件
            ReadPreConditionAndRefreshView(false);
            // The active status follows the mode read from the controller, not the combo's current
            // selection. Any mode other than Close counts as active.
            MController.GetInstance().GetWarmUpMachine().SetActiveStatus(warmUpMachineParam.mode == (short)(WarmUpMode.Close) ? false : true);
            // From here on, switching to temperature mode shows precondition message boxes.
            _isLoadView = true;
        }
        /// <summary>
        /// 获取页面数据
        /// </summary>
        /// <returns></returns>
        public M_WarmUpMachineParam GetDataFromView()
        {
            M_WarmUpMachineParam param = new M_WarmUpMachineParam();
            // The combo position becomes the mode value, which relies on the WarmUpMode order.
            param.mode = (short)cmbMode.SelectedIndex;
            // Convert.ToInt16 of a bool yields 1 when checked and 0 when not.
            param.axisEnableArr[(int)AxisId.J1] = Convert.ToInt16(checkEditJ1.Checked);
            param.axisEnableArr[(int)AxisId.J2] = Convert.ToInt16(checkEditJ2.Checked);
            param.axisEnableArr[(int)AxisId.J3] = Convert.ToInt16(checkEditJ3.Checked);
            param.axisEnableArr[(int)AxisId.J4] = Convert.ToInt16(checkEditJ4.Checked);
            param.axisEnableArr[(int)AxisId.J5] = Convert.ToInt16(checkEditJ5.Checked);
            param.axisEnableArr[(int)AxisId.J6] = Convert.ToInt16(checkEditJ6.Checked);
            // The value goes through the text form of EditValue: a value of 30 gives "30" and then
            // 30. The digit-only mask keeps that text a whole number.
            param.threshold = Convert.ToInt16(spinEditThreshold.EditValue.ToString());
            param.time = Convert.ToInt16(spinEditTime.EditValue.ToString());
            param.initSpeed = Convert.ToInt16(spinEditInitSpeed.EditValue.ToString());
            param.intervalTime = Convert.ToInt16(spinEditIntervalTime.EditValue.ToString());
            return param;
        }
        /// <summary>
        /// 设置参数到页面
        /// </summary>
        /// <param name="param"></param>
        public void SetDataToView(MelraLia.M_WarmUpMachineParam param)
        {
            // Assigning the index fires the mode handler, which updates which inputs are enabled.
            cmbMode.SelectedIndex = (int)param.mode;
            // Convert.ToBoolean treats any nonzero stored flag as checked, for example 2 becomes
            // checked.
            checkEditJ1.Checked = Convert.ToBoolean(param.axisEnableArr[(int)AxisId.J1]);
            checkEditJ2.Checked = Convert.ToBoolean(param.axisEnableArr[(int)AxisId.J2]);
            checkEditJ3.Checked = Convert.ToBoolean(param.axisEnableArr[(int)AxisId.J3]);
            checkEditJ4.Checked = Convert.ToBoolean(param.axisEnableArr[(int)AxisId.J4]);
            checkEditJ5.Checked = Convert.ToBoolean(param.axisEnableArr[(int)AxisId.J5]);
            checkEditJ6.Checked = Convert.ToBoolean(param.axisEnableArr[(int)AxisId.J6]);
            //温度阈值
            if (param.threshold < _minValueThreshold)
            {
                // Stored values outside the range are clamped for display rather than rejected.
                // For example, a threshold of 150 shows 100 and a threshold of -5 shows 0.
                spinEditThreshold.EditValue = _minValueThreshold;
            }
            else if (param.threshold > _maxValueThreshold)
            {
                spinEditThreshold.EditValue = _maxValueThreshold;
            }
            else
            {
                spinEditThreshold.EditValue = param.threshold;
            }
            //热机时间
            if (param.time < _minValueTime)
            {
                // Time is clamped the same way: a stored 0 shows 1 and a stored 90 shows 60.
                spinEditTime.EditValue = _minValueTime;
            }
            else if (param.time > _maxValueTime)
            {
                spinEditTime.EditValue = _maxValueTime;
            }
            else
            {
                spinEditTime.EditValue = param.time;
            }
            //初始速度
            if (param.initSpeed < _minValueInitSpeed)
            {
                // An initial speed of 5 shows 10, and 120 shows 100.
                spinEditInitSpeed.EditValue = _minValueInitSpeed;
            }
            else if (param.initSpeed > _maxValueInitSpeed)
            {
                spinEditInitSpeed.EditValue = _maxValueInitSpeed;
            }
            else
            {
                spinEditInitSpeed.EditValue = param.initSpeed;
            }
            //间隔时间
            if (param.intervalTime < _minValueIntervalTime)
            {
                // An interval of 0 shows 1, and 300 shows 240.
                spinEditIntervalTime.EditValue = _minValueIntervalTime;
            }
            else if (param.intervalTime > _maxValueIntervalTime)
            {
                spinEditIntervalTime.EditValue = _maxValueIntervalTime;
            }
            else
            {
                spinEditIntervalTime.EditValue = param.intervalTime;
            }
        }

        /// <summary>
        /// 如果进入热机模式2：读取监控先决条件，并刷新页面
        /// </summary>
        private void ReadPreConditionAndRefreshView(bool isShowMessageBox)
        {
            // This stays 0 on the no-calibration branch, so only a failed presenter read produces
            // a nonzero result.
            int result = 0;
            //是否进行过温度校准，工具区的“控制器参数配置”-“安装参数”-“环境参数”-“温度校准”，进行过温度校准的才能获取到温度信号值
            bool temperatrueCalibState = false;
            _presenter.ReadTemperatrueCalibState(out temperatrueCalibState);
            if (!temperatrueCalibState)
            {
                if (isShowMessageBox)
                {
                    DevMessageboxHelper.Show(UITools.GTR("尚未进行温度校准，无法监控轴温度，当前状态下热机仅考虑热机时间\n\n")
                        + UITools.GTR("(温度校准可在“控制器参数配置”-“安装参数”-“环境参数”中进行设置)"));
                }
                // Without temperature calibration, all six axis flags are cleared, so the code
                // below disables and unchecks every axis box and disables the threshold.
                _supportStateArr[0] = false;
                _supportStateArr[1] = false;
                _supportStateArr[2] = false;
                _supportStateArr[3] = false;
                _supportStateArr[4] = false;
                _supportStateArr[5] = false;
            }
            else
            {
                //读取各轴对热机的支持标志
                result = _presenter.ReadSupportHeatState(out _supportStateArr);
                // A nonzero return is handled as a read failure. The flags then hold whatever
                // array the presenter assigned through the out parameter, and they are still used
                // below.
                if (result != 0)
                {
                    if (isShowMessageBox)
                    {
                        DevMessageboxHelper.Show(UITools.GTR("各轴温度功能信息读取失败，请确认并执行以下几点：\n")
                            + UITools.GTR("1. 控制器连接是否正常\n")
                            + UITools.GTR("2. 控制器状态是否正常\n")
                            + UITools.GTR("3. 以上确认无误后，请重新进入页面或点击“刷新”按钮进行尝试"));
                    }
                }
                else
                {
                    // Only the first six slots take part in this check, matching the six axis
                    // checkboxes.
                    bool state = _supportStateArr[0] || _supportStateArr[1] || _supportStateArr[2] || _supportStateArr[3] ||
                        _supportStateArr[4] || _supportStateArr[5];
                    if (!state)
                    {
                        if (isShowMessageBox)
                        {
                            DevMessageboxHelper.Show(UITools.GTR("检测到所有轴都不支持温度功能，此状态下热机仅考虑热机时间"));
                        }
                    }
                }
            }
            //启用状态
            bool enableState = false;
            // An axis box is enabled only in temperature mode and only when that axis supports
            // temperature.
            if (cmbMode.SelectedIndex == (int)WarmUpMode.TempAndTime)
            {
                enableState = true;
            }
            checkEditJ1.Enabled = enableState && _supportStateArr[(int)AxisId.J1];
            checkEditJ2.Enabled = enableState && _supportStateArr[(int)AxisId.J2];
            checkEditJ3.Enabled = enableState && _supportStateArr[(int)AxisId.J3];
            checkEditJ4.Enabled = enableState && _supportStateArr[(int)AxisId.J4];
            checkEditJ5.Enabled = enableState && _supportStateArr[(int)AxisId.J5];
            checkEditJ6.Enabled = enableState && _supportStateArr[(int)AxisId.J6];
            // Unsupported axes are forced unchecked whatever the mode, so GetDataFromView writes 0
            // for them. For example, J5 checked but unsupported becomes unchecked.
            checkEditJ1.Checked = checkEditJ1.Checked && _supportStateArr[(int)AxisId.J1];
            checkEditJ2.Checked = checkEditJ2.Checked && _supportStateArr[(int)AxisId.J2];
            checkEditJ3.Checked = checkEditJ3.Checked && _supportStateArr[(int)AxisId.J3];
            checkEditJ4.Checked = checkEditJ4.Checked && _supportStateArr[(int)AxisId.J4];
            checkEditJ5.Checked = checkEditJ5.Checked && _supportStateArr[(int)AxisId.J5];
            checkEditJ6.Checked = checkEditJ6.Checked && _supportStateArr[(int)AxisId.J6];
            // The threshold is editable only in temperature mode, and only when at least one axis
            // supports temperature.
            spinEditThreshold.Enabled = enableState && (_supportStateArr[(int)AxisId.J1] || _supportStateArr[(int)AxisId.J2] ||
                _supportStateArr[(int)AxisId.J3] || _supportStateArr[(int)AxisId.J4] ||
                _supportStateArr[(int)AxisId.J5] || _supportStateArr[(int)AxisId.J6]);

        }
        /// <summary>
        /// 事件：加载页面
        /// </summary>
        private void WarmUpMachineSubView_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// cmbMode改变事件：切换热机模式随之更改各个部分的启用状态
        /// </summary>
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 (no selection) matches no named mode, so it falls to the
            // default branch and leaves every enabled state unchanged.
            WarmUpMode val = (WarmUpMode)(cmbMode.SelectedIndex);
            switch (val)
            {
                case WarmUpMode.Close:
                    // Close disables every input.
                    checkEditJ1.Enabled = false;
                    checkEditJ2.Enabled = false;
                    checkEditJ3.Enabled = false;
                    checkEditJ4.Enabled = false;
                    checkEditJ5.Enabled = false;
                    checkEditJ6.Enabled = false;
                    spinEditThreshold.Enabled = false;
                    spinEditTime.Enabled = false;
                    spinEditInitSpeed.Enabled = false;
                    spinEditIntervalTime.Enabled = false;
                    break;
                case WarmUpMode.OnlyTime:
                    // Time-only mode enables just the three timing inputs.
                    checkEditJ1.Enabled = false;
                    checkEditJ2.Enabled = false;
                    checkEditJ3.Enabled = false;
                    checkEditJ4.Enabled = false;
                    checkEditJ5.Enabled = false;
                    checkEditJ6.Enabled = false;
                    spinEditThreshold.Enabled = false;
                    spinEditTime.Enabled = true;
                    spinEditInitSpeed.Enabled = true;
                    spinEditIntervalTime.Enabled = true;
                    break;
                case WarmUpMode.TempAndTime:
                    // The axis boxes and threshold are enabled through the precondition check.
                    // Message boxes show only after the first connected refresh has set
                    // _isLoadView.
                    ReadPreConditionAndRefreshView(_isLoadView);
                    spinEditTime.Enabled = true;
                    spinEditInitSpeed.Enabled = true;
                    spinEditIntervalTime.Enabled = true;
                    break;
                default:
                    break;
            }



        }



        public event EventHandler SubViewLoadEvent;

    }
}
