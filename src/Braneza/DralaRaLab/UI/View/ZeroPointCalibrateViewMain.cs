/*
 * Runs a ten-page wizard for zero-point calibration, with one page per step index from 0 to 9.
 * Only one subview is shown in the panel at a time, and every step decision is taken against the
 * zero-point calibration model. The Next, Last and Exit handlers move `_currentView` through the
 * steps, sometimes skipping pages depending on the calibrating axis's collision mode and
 * pre-calibration flag. A 300 ms timer keeps the homing-mode toggle in step with the controller's
 * run mode, and two flags guarded by a shared lock stop the toggle handler and the timer from
 * feeding changes back into each other. When the control is disposed, it releases subview model
 * events, stops the timer and, past step index 4, reminds about the collision tool and switches
 * the sensor off.
 */
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    using DevExpress.Utils.MVVM;
    using DevExpress.XtraEditors;
    using Braneza.DralaRaLab.BLL.ControllerManager;
    using Braneza.DralaRaLab.BLL.Core;
    using Braneza.DralaRaLab.BLL.Log;
    using Braneza.DralaRaLab.DTO.Core;
    using Braneza.DralaRaLab.UI.Presenter;
    using MelraLia;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    /// <summary>
    /// ZeroPointCalibrateViewMain class.
    /// </summary>
    public class ZeroPointCalibrateViewMain : DataView, IZeroPointCalibrateView, IParamSettingsChildView, IView
    {
        /// <summary>
        /// controller.
        /// </summary>
        private Controller _controller = null;

        /// <summary>
        /// ZeroPointCalibrate.
        /// </summary>
        private MZeroPointCalibrate _zeroPointCalibrate = null;

        /// <summary>
        /// Presenter.
        /// </summary>
        private ZeroPointCalibratePresenter _presenter = null;

        /// <summary>
        /// The MVVM context.
        /// </summary>
        private MVVMContext _mvvmContext = null;

        /// <summary>
        /// subViews insert
        /// </summary>
        private Dictionary<ZeroPointCalibrateSubView, System.Windows.Forms.Control> _viewsDic = null;

        /// <summary>
        /// 当前视图
        /// </summary>
        private int _currentView = 0;

        /// <summary>
        /// Set only by operationForFinish from IsExistUncalibratedAxis. On step index 9 it decides
        /// whether the Next button reads "下一轴", and whether Exit asks for confirmation about
        /// checked axes still left uncalibrated.
        /// </summary>
        private bool _uncalibratedAxisFlag = false;

        /// <summary>
        /// Filled by reference in operationForFinish, then used as the calibrating axis when Next
        /// is pressed on step index 9.
        /// </summary>
        private int _nextAxisNo = 0;

        /// <summary>
        /// Created disabled in initData, started at the end of the constructor and stopped in the
        /// Disposed handler; it fires every 300 ms.
        /// </summary>
        private System.Timers.Timer _timer = null;

        /// <summary>
        /// True while switchHomingMode_Toggled is sending a mode change under the lock;
        /// Timer_Elapsed skips posting a resync during that time.
        /// </summary>
        private bool _manulUpdate;

        /// <summary>
        /// True while the posted timer callback writes switchHomingMode.IsOn, so the Toggled event
        /// that this raises returns early instead of sending a mode command back to the controller.
        /// </summary>
        private bool _periodicUpdate;

        /// <summary>
        /// Static, so one lock is shared by every instance of this view; it serializes the toggle
        /// handler with the posted timer work.
        /// </summary>
        private static readonly object _syncLock = new object();

        /// <summary>
        /// Captured in initData on the constructing thread; Timer_Elapsed posts through it so that
        /// control properties are touched on that thread and not on the timer's thread.
        /// </summary>
        private SynchronizationContext _syncContext { set; get; } = null;

        /// <summary>
        /// Page objects for step indexes 0 to 9. Those built with `this` can call back through
        /// GetPresenter, GetController and GetCalibrateMode.
        /// </summary>
        private ZeroPointCalibrateView1 _view1 = null;
        private ZeroPointCalibrateView2 _view2 = null;
        private ZeroPointCalibrateView3 _view3 = null;
        private ZeroPointCalibrateView4 _view4 = null;
        private ZeroPointCalibrateView5 _view5 = null;
        private ZeroPointCalibrateView6 _view6 = null;
        private ZeroPointCalibrateView7 _view7 = null;
        private ZeroPointCalibrateView8 _view8 = null;
        private ZeroPointCalibrateView9 _view9 = null;
        private ZeroPointCalibrateView10 _view10 = null;
        #region 控件

        /// <summary>
        /// 零点校准窗体
        /// </summary>
        private InoPanelControl panelView;
        /// <summary>
        /// 窗口切换显示区域
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelViewSwitch;
        /// <summary>
        /// Builder
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// 退出按钮
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnStepExit;
        /// <summary>
        /// 上一步按钮
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnStepLast;
        /// <summary>
        /// Builder
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// 零点模式开关
        /// </summary>
        private DevExpress.XtraEditors.ToggleSwitch switchHomingMode;
        /// <summary>
        /// 零点模式文本
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelSwitchHomingMode;
        /// <summary>
        /// 子窗口区域
        /// </summary>
        private InoPanelControl panelSubView;
        /// <summary>
        /// 步骤文本
        /// </summary>
        private InoLabelControl labelStep;
        /// <summary>
        /// 下一步按钮
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnStepNext;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// The call order matters here. The MVVM context must exist before initData asks it for the
        /// presenter, and the Disposed handler refers to subviews that only initData creates.
        /// switchView(0) then shows the first page.
        /// </summary>
        public ZeroPointCalibrateViewMain(DocumentInfo param)
        {
            this.InitializeComponent();
            try
            {
                // The controller arrives in the document's Tag; a Tag of another type throws here
                // and is only logged by the catch below.
                this._controller = (Controller)param.Tag;
                // Must run before initData, which calls GetViewModel on this context.
                InitMvvmContext();
                InitPanel(param.Name, param.Text);
                initData();
                this.DoDataBind();

                // Registered only after initData, because the handler calls ReleaseModelEvents on
                // subviews that must already exist.
                DoAfterDisposed();

                controlsVisibleChange();
                switchView(0);
                // The timer only starts once the first page is shown, so the first resync of the
                // toggle happens about 300 ms after construction.
                _timer.Start();
            }
            catch (Exception eee)
            {
                // Any failure leaves the view partly set up, for example with no timer running;
                // nothing is rethrown.
                Logger.LogException(eee);
            }
        }

        /// <summary>
        /// 析构
        /// </summary>
        ~ZeroPointCalibrateViewMain()
        {
            // The null-conditional covers the case where the constructor failed before initData
            // created the timer.
            _timer?.Dispose();
        }

        /// <summary>
        /// 初始化显示参数值
        /// </summary>
        private void initData()
        {
            // 初始化定时器
            _timer = new System.Timers.Timer(300);
            // A System.Timers.Timer with no synchronizing object raises Elapsed on a thread-pool
            // thread, which is why the handler posts its work to _syncContext.
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(this.Timer_Elapsed);
            // Kept off here; the constructor starts it once the view is ready.
            _timer.Enabled = false;

            this._manulUpdate = false;
            this._periodicUpdate = false;

            // If the constructing thread has no synchronization context, this is null and every
            // Post in Timer_Elapsed throws; that exception is caught and logged on each tick.
            this._syncContext = SynchronizationContext.Current;

            this._nextAxisNo = 0;

            // The calibration model holds the per-axis state used throughout: the checked and
            // calibrated axes, the collision mode, the pre-calibration flag, the applied flag and
            // the motion thread.
            this._zeroPointCalibrate = MController.GetInstance().GetZeroPointCalibrate();

            //ViewModelConstructorParameter必须提前设置，ViewModelType可以设置多次
            this._presenter = _mvvmContext.GetViewModel<ZeroPointCalibratePresenter>();
            // The presenter gets the same Controller that GetController returns to the subviews.
            this._presenter.Controller = this._controller;

            this._currentView = 0;
            this._uncalibratedAxisFlag = false;

            // Runs last, so the subviews built with `this` already see an initialized model and
            // presenter.
            initSubViewAndDictionary();
        }
        /// <summary>
        /// Return the mvvm context used by this document. 返回此文档使用的MVVM上下文;
        /// </summary>
        public IPresenter<IView> Presenter
        {
            // Returns the current field; DoDataBind can reassign it after initData has set it.
            get { return _presenter; }
        }
        /// <summary>
        /// Init local context.
        /// </summary>
        public void InitMvvmContext()
        {
            // Passing `this` as ViewModelConstructorParameter makes the
            // ZeroPointCalibratePresenter that this context creates receive this view.
            this._mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(ZeroPointCalibratePresenter) };
        }

        public void DoDataBind()
        {
            // Asks the same MVVM context for the view model again and stores the result.
            _presenter = _mvvmContext.GetViewModel<ZeroPointCalibratePresenter>();
        }

        /// <summary>
        /// 界面数据刷新
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            try
            {
                // When the controller connection is closed, the wizard resets to the first page
                // whatever step it was on. Otherwise pages 3 and 10 are refreshed even when they
                // are not the page on screen.
                if (MController.GetInstance().GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED)
                {
                    switchView(0);
                    return;
                }

                _view3.UpdateView(false);
                _view10.UpdateView(true);
            }
            catch (Exception eee)
            {
                Logger.LogException(eee);
            }
        }

        /// <summary>
        /// Dispose之后关闭定时器
        /// </summary>
        public void DoAfterDisposed()
        {
            // The cleanup runs after the control is disposed. It disposes the MVVM context, stops
            // the timer, unsubscribes six of the subviews from model events, and then applies the
            // same collision-tool and sensor teardown as the Exit button.
            this.Disposed += new EventHandler
            (
                (sender, args) =>
                {
                    if (_mvvmContext != null)
                        _mvvmContext.Dispose();
                    _mvvmContext = null;

                    // Stopping the timer here prevents any further posts that would try to update
                    // a disposed toggle switch.
                    _timer.Stop();

                    _view3.ReleaseModelEvents();
                    _view4.ReleaseModelEvents();
                    _view6.ReleaseModelEvents();
                    _view7.ReleaseModelEvents();
                    _view8.ReleaseModelEvents();
                    _view9.ReleaseModelEvents();

                    // Indexes 5 to 9 come after the collision-tool installation step at index 4,
                    // so the tool may still be mounted.
                    if (_currentView > 4)
                    {
                        // Mode 2 shows no removal reminder. Mode 1 also turns the sensor off (flag
                        // false), which reverses the switch-on performed by Next on step index 4.
                        int mode = _zeroPointCalibrate.GetCollisionMode(_zeroPointCalibrate.GetCalibratingAxisNo());
                        if (mode != 2)
                        {
                            CommFunClass.ShowDialogOK(DTOTools.GTR("请确认碰撞工具已拆除，保障后续运动安全！"), CommFunClass.StrPrompt, MessageBoxIcon.Information);
                        }

                        if (mode == 1)
                        {
                            M_ZeroPointSensorSwitch sensorSwitch = new M_ZeroPointSensorSwitch();
                            sensorSwitch.i8AxisNo = (byte)_zeroPointCalibrate.GetCalibratingAxisNo();
                            sensorSwitch.bSwitchFlag = false;
                            if (_zeroPointCalibrate.WriteSwitchSensorStatusCheck(sensorSwitch) != 0)
                            {
                                Logger.PrintTranslatedMessage("关闭传感器失败，请检查通讯状态！");
                            }
                        }
                    }
                    // Called on every dispose, whichever step was showing; its return value is
                    // ignored here.
                    MController.GetInstance().GetZeroPointCalibrate().IsFinished();
                }
            );
        }

        /// <summary>
        /// switchView casts the integer step index to ZeroPointCalibrateSubView and looks it up
        /// here. Only indexes that match an enum value present in this dictionary can be shown; any
        /// other index is ignored.
        /// </summary>
        private void initSubViewAndDictionary()
        {
            _view1 = new ZeroPointCalibrateView1(this);
            _view2 = new ZeroPointCalibrateView2();
            _view3 = new ZeroPointCalibrateView3(this);
            _view4 = new ZeroPointCalibrateView4(this);
            _view5 = new ZeroPointCalibrateView5();
            _view6 = new ZeroPointCalibrateView6();
            _view7 = new ZeroPointCalibrateView7(this);
            _view8 = new ZeroPointCalibrateView8(this);
            _view9 = new ZeroPointCalibrateView9(this);
            _view10 = new ZeroPointCalibrateView10(this);

            _viewsDic = new Dictionary<ZeroPointCalibrateSubView, System.Windows.Forms.Control>();
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_1, _view1);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_2, _view2);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_3, _view3);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_4, _view4);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_5, _view5);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_6, _view6);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_7, _view7);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_8, _view8);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_9, _view9);
            _viewsDic.Add(ZeroPointCalibrateSubView.SUBVIEW_10, _view10);
        }

        /// <summary>
        /// 控件可见性变更
        /// </summary>
        private void controlsVisibleChange()
        {
            try
            {
                // Reset on every page change so that the "下一轴" caption set on step index 9 does
                // not stay on other pages.
                btnStepNext.Text = DTOTools.GTR("下一步");
                // Index 0 shows Next only. Index 1 adds Last. Index 2 also shows the homing
                // toggle. Indexes 3 to 8 hide Last and show Exit. Index 9 shows Exit, plus Next
                // only when an uncalibrated axis remains.
                switch (_currentView)
                {
                    case 0:
                        labelSwitchHomingMode.Visible = false;
                        switchHomingMode.Visible = false;
                        btnStepNext.Visible = true;
                        btnStepExit.Visible = false;
                        btnStepLast.Visible = false;
                        break;
                    case 1:
                        labelSwitchHomingMode.Visible = false;
                        switchHomingMode.Visible = false;
                        btnStepLast.Visible = true;
                        btnStepNext.Visible = true;
                        btnStepExit.Visible = false;
                        break;
                    case 2:
                        labelSwitchHomingMode.Visible = true;
                        switchHomingMode.Visible = true;
                        btnStepLast.Visible = true;
                        btnStepNext.Visible = true;
                        btnStepExit.Visible = false;
                        break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        labelSwitchHomingMode.Visible = true;
                        switchHomingMode.Visible = true;
                        btnStepLast.Visible = false;
                        btnStepNext.Visible = true;
                        btnStepExit.Visible = true;
                        break;
                    case 9:
                        labelSwitchHomingMode.Visible = false;
                        switchHomingMode.Visible = false;
                        btnStepLast.Visible = false;
                        if (_uncalibratedAxisFlag)
                        {
                            btnStepNext.Text = DTOTools.GTR("下一轴");
                            btnStepNext.Visible = true;
                        }
                        else
                        {
                            btnStepNext.Visible = false;
                        }
                        btnStepExit.Visible = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception eee)
            {
                Logger.LogException(eee);
            }
        }

        /// <summary>
        /// 上一步按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStepLast_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->上一步");
            try
            {
                if (!_presenter.CheckUserPermission(false, true))
                {
                    return;
                }

                // Back always means one index lower; Last is visible only on indexes 1 and 2, so
                // the result is 0 or 1.
                int view = _currentView - 1;

                // Leaving index 2 while the controller is in homing mode asks for confirmation and
                // then calls TransformMode(1). If the user declines or the call fails, the page
                // stays where it is.
                if (_currentView == 2)
                {
                    if (MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_HOMING)
                    {
                        if (DialogResult.Yes != CommFunClass.ShowDialogYesNo(DTOTools.GTR("返回上一步会退出零点模式，是否继续？"), "提示", MessageBoxIcon.Information))
                        {
                            return;
                        }

                        if (!_zeroPointCalibrate.TransformMode(1))
                        {
                            return;
                        }
                    }
                }

                switchView(view);
            }
            catch (Exception eee)
            {
                Logger.LogException(eee);
            }
        }
        /// <summary>
        /// 下一步按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStepNext_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->下一步");
            try
            {
                if (!_presenter.CheckUserPermission(false, true))
                {
                    return;
                }

                // The default is the next index; the cases below either abort with return or
                // overwrite it to skip pages.
                int view = _currentView + 1;
                switch (_currentView)
                {
                    case 0:
                        // A failed write is reported only when developer mode is on, and the step
                        // advances regardless of the result.
                        int res = _zeroPointCalibrate.WriteIsDeveloperMode(DralaRaLabBllCore.DeveloperMode);
                        if (res != 0)
                        {
                            if (DralaRaLabBllCore.DeveloperMode)
                            {
                                Logger.PrintTranslatedMessage("开发者模式通知控制柜失败!");
                            }
                        }
                        break;
                    case 1:

                        // The current position is recorded only after the user confirms the
                        // alignment; a nonzero result from RecordCurrentPos keeps the page.
                        if (DialogResult.Yes != CommFunClass.ShowDialogYesNo(DTOTools.GTR("即将记录当前位置，未对准零点卡槽会影响精度，确认对准并进入下一步？"), CommFunClass.StrPrompt, MessageBoxIcon.Information))
                        {
                            return;
                        }

                        if (_zeroPointCalibrate.RecordCurrentPos() != 0)
                        {
                            Logger.PrintTranslatedMessage("记录当前位置失败，请检查通讯状态！");
                            return;
                        }

                        break;
                    case 2:
                    case 9:
                        //准备工作：选择轴号
                        if (_currentView == 2)
                        {
                            if (MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_HOMING)
                            {
                                Logger.PrintTranslatedMessage("请开启零点模式后再进入下一步!");
                                return;
                            }

                            if (!_zeroPointCalibrate.CheckBoxIsSelected())
                            {
                                Logger.PrintTranslatedMessage("请选择轴号后再进入下一步!");
                                return;
                            }

                            for (int i = 0; i < ZeroPointCalibrateModel.AXIS_NUM_SIX; ++i)
                            {
                                if (_zeroPointCalibrate.GetAxisIsChecked(i) && !_zeroPointCalibrate.GetCalibrateIsSuccess(i))
                                {
                                    _zeroPointCalibrate.SetCalibratingAxisNo(i);
                                    break;
                                }
                            }
                        }
                        else//校准下一个轴
                        {
                            // Unapplied values need confirmation only outside test mode and when
                            // the calibrate mode is not 2; a failure to read either mode aborts
                            // the step.
                            if (!_zeroPointCalibrate.IsApplied())
                            {
                                int testMode = 0;
                                int funRes = DataSerManage.Inst().MReadTestMode_RC(ref testMode);
                                if (funRes != 0)
                                {
                                    Logger.PrintTranslatedMessage("读取测试模式失败！");
                                    return;
                                }

                                int calibrateMode = 0;
                                funRes = MController.GetInstance().GetZeroPointCalibrate().ReadCalibrateMode(ref calibrateMode);
                                if (funRes != 0)
                                {
                                    Logger.PrintTranslatedMessage("读取校准模式失败！");
                                    return;
                                }

                                if (testMode != ZeroPointCalibrateModel.TEST_MODE && calibrateMode != 2)
                                {
                                    if (DialogResult.Yes !=
                                        CommFunClass.ShowDialogYesNo(DTOTools.GTR("当前校准值还未应用，确认进入下一轴？"),
                                        CommFunClass.StrPrompt, MessageBoxIcon.Information))
                                    {
                                        return;
                                    }
                                }
                            }

                            // TransformMode(6) must succeed before the wizard switches to the axis
                            // saved in _nextAxisNo; the applied flag is then cleared for that new
                            // axis.
                            if (!_zeroPointCalibrate.TransformMode(6))
                            {
                                return;
                            }

                            _zeroPointCalibrate.SetCalibratingAxisNo(_nextAxisNo);
                            _zeroPointCalibrate.SetIsApplied(false);
                        }

                        // Shared by indexes 2 and 9. When the pre-calibration flag is set, the
                        // wizard jumps to index 4 and skips the pre-calibration page; otherwise it
                        // goes to index 3. So a return from index 9 lands on "5/10" or "4/10".
                        if (_zeroPointCalibrate.ReadJposPreIsZero((byte)_zeroPointCalibrate.GetCalibratingAxisNo()) != 0)
                        {
                            Logger.PrintTranslatedMessage("读取预校准位置失败!");
                            return;
                        }

                        if (_zeroPointCalibrate.GetJposPreIsZero(_zeroPointCalibrate.GetCalibratingAxisNo()))
                        {
                            view = 4;//跳过预校准，直接进入页面3 安装碰撞工具
                        }
                        else
                        {
                            view = 3;
                        }

                        break;
                    case 3:
                    case 6:
                    case 8:
                        // Indexes 3, 6 and 8 are the motion pages (switchCalibrateMotionType sets
                        // types 0, 1 and 2). Leaving one requires the motion thread to be idle and
                        // the current axis to be marked successful.
                        if (_zeroPointCalibrate.ThreadIsRunning())
                        {
                            CommFunClass.ShowDialogOK(DTOTools.GTR("机器人正在运动，请勿离开！"),
                                CommFunClass.StrPrompt, MessageBoxIcon.Information);
                            return;
                        }

                        if (!_zeroPointCalibrate.GetCalibrateIsSuccess(_zeroPointCalibrate.GetCalibratingAxisNo()))
                        {
                            CommFunClass.ShowDialogOK(DTOTools.GTR("校准未成功，不允许进入下一步！"),
                                CommFunClass.StrPrompt, MessageBoxIcon.Information);
                            return;
                        }

                        // From index 6 there are three outcomes. Collision mode 2 with the
                        // pre-calibration flag set finishes the axis and goes to index 9. Mode 2
                        // without the flag goes to index 8. Any other mode goes to index 7.
                        if (_currentView == 6)
                        {
                            if (_zeroPointCalibrate.GetCollisionMode(_zeroPointCalibrate.GetCalibratingAxisNo()) == 2)
                            {
                                if (_zeroPointCalibrate.GetJposPreIsZero(_zeroPointCalibrate.GetCalibratingAxisNo()))
                                {
                                    if (!operationForFinish())
                                    {
                                        return;
                                    }
                                    view = 9;
                                }
                                else
                                {
                                    view = 8;
                                }
                            }
                            else
                            {
                                view = 7;
                            }
                        }
                        else if (_currentView == 8)
                        {
                            // From index 8 the default target of 9 applies, but only after
                            // operationForFinish succeeds.
                            if (!operationForFinish())
                            {
                                return;
                            }
                        }

                        // The success flag is cleared on the way out, so the next motion page must
                        // report success again on its own.
                        _zeroPointCalibrate.SetCalibrateIsSuccess(_zeroPointCalibrate.GetCalibratingAxisNo(), false);

                        break;
                    case 4:
                        // The collision mode is read from the controller first, because the branch
                        // below and the later pages depend on it.
                        byte axisNo = (byte)_zeroPointCalibrate.GetCalibratingAxisNo();
                        if (_zeroPointCalibrate.ReadAxisCollisionMode(axisNo) != 0)
                        {
                            Logger.PrintTranslatedMessage("读取碰撞方式失败，请检查通讯状态！");
                            return;
                        }

                        if (DialogResult.Yes !=
                            CommFunClass.ShowDialogYesNo(DTOTools.GTR("是否按图示完成碰撞工具安装并进入下一步？"),
                            CommFunClass.StrPrompt, MessageBoxIcon.Information))
                        {
                            return;
                        }

                        // Mode 1 turns the sensor on and continues to index 5, where the
                        // connection is checked. Any other mode skips straight to index 6.
                        if (_zeroPointCalibrate.GetCollisionMode(axisNo) == 1)
                        {
                            M_ZeroPointSensorSwitch sensorSwitch = new M_ZeroPointSensorSwitch();
                            sensorSwitch.i8AxisNo = axisNo;
                            sensorSwitch.bSwitchFlag = true;
                            if (_zeroPointCalibrate.WriteSwitchSensorStatusCheck(sensorSwitch) != 0)
                            {
                                Logger.PrintTranslatedMessage("开启传感器失败，请检查通讯状态！");
                                return;
                            }
                        }
                        else
                        {
                            view = 6;
                        }
                        break;
                    case 5:
                        // Index 5 advances only while the sensor reports a connection.
                        if (!_zeroPointCalibrate.GetSensorConnectionStatus())
                        {
                            CommFunClass.ShowDialogOK(DTOTools.GTR("传感器未连接，不允许进入下一步！"),
                                CommFunClass.StrPrompt, MessageBoxIcon.Information);
                            return;
                        }

                        break;
                    case 7:
                        // Index 7 requires the dowel check to have stopped and the axis UI status
                        // to be 0 before it moves on.
                        if (_zeroPointCalibrate.GetIsDowelChecking())
                        {
                            CommFunClass.ShowDialogOK(DTOTools.GTR("机器人正在运动，不允许进入下一步！"),
                                CommFunClass.StrPrompt, MessageBoxIcon.Information);
                            return;
                        }

                        if (_zeroPointCalibrate.GetUiStatus(_zeroPointCalibrate.GetCalibratingAxisNo()) != 0)
                        {
                            CommFunClass.ShowDialogOK(DTOTools.GTR("验证失败，不允许进入下一步！"),
                                CommFunClass.StrPrompt, MessageBoxIcon.Information);
                            return;
                        }

                        // This is the same finish-or-continue choice as on index 6 in mode 2: with
                        // the flag set it goes to index 9, otherwise to index 8.
                        if (_zeroPointCalibrate.GetJposPreIsZero(_zeroPointCalibrate.GetCalibratingAxisNo()))
                        {
                            if (!operationForFinish())
                            {
                                return;
                            }
                            view = 9;
                        }
                        else
                        {
                            view = 8;
                        }

                        // In mode 1, the sensor that was turned on at index 4 is turned off before
                        // the page changes.
                        if (_zeroPointCalibrate.GetCollisionMode(_zeroPointCalibrate.GetCalibratingAxisNo()) == 1)
                        {
                            M_ZeroPointSensorSwitch sensorSwitch = new M_ZeroPointSensorSwitch();
                            sensorSwitch.i8AxisNo = (byte)_zeroPointCalibrate.GetCalibratingAxisNo();
                            sensorSwitch.bSwitchFlag = false;
                            if (_zeroPointCalibrate.WriteSwitchSensorStatusCheck(sensorSwitch) != 0)
                            {
                                Logger.PrintTranslatedMessage("关闭碰撞传感器失败！");
                                return;
                            }
                        }

                        break;
                }

                // Any index that switchView does not find is ignored, and the current page stays.
                switchView(view);
            }
            catch (Exception eee)
            {
                Logger.LogException(eee);
            }
        }
        /// <summary>
        /// 退出按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStepExit_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->退出");
            try
            {
                if (!_presenter.CheckUserPermission(false, true))
                {
                    return;
                }

                // On the last page, Exit may ask twice: once about values that are not yet applied
                // (with the same test-mode and calibrate-mode exemptions as Next), and once about
                // checked axes still left uncalibrated.
                if (_currentView == 9)
                {
                    if (!_zeroPointCalibrate.IsApplied())
                    {
                        int testMode = 0;
                        int funRes = DataSerManage.Inst().MReadTestMode_RC(ref testMode);
                        if (funRes != 0)
                        {
                            Logger.PrintTranslatedMessage("读取测试模式失败！");
                            return;
                        }

                        int calibrateMode = 0;
                        funRes = MController.GetInstance().GetZeroPointCalibrate().ReadCalibrateMode(ref calibrateMode);
                        if (funRes != 0)
                        {
                            Logger.PrintTranslatedMessage("读取校准模式失败！");
                            return;
                        }

                        if (testMode != ZeroPointCalibrateModel.TEST_MODE && calibrateMode != 2)
                        {
                            if (DialogResult.Yes !=
                                CommFunClass.ShowDialogYesNo(DTOTools.GTR("当前校准值还未应用，确认退出？"),
                                CommFunClass.StrPrompt, MessageBoxIcon.Information))
                            {
                                return;
                            }
                        }
                    }

                    if (_uncalibratedAxisFlag)
                    {
                        if (DialogResult.Yes !=
                            CommFunClass.ShowDialogYesNo(DTOTools.GTR("当前存在选定轴未校准，确认退出？"),
                            CommFunClass.StrPrompt, MessageBoxIcon.Information))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // On other pages, a running motion thread or dowel check produces a stronger
                    // warning; otherwise a plain exit confirmation is shown.
                    if (_zeroPointCalibrate.ThreadIsRunning() || _zeroPointCalibrate.GetIsDowelChecking())
                    {
                        if (DialogResult.Yes !=
                           CommFunClass.ShowDialogYesNo(DTOTools.GTR("机器人正在运动中，确认退出？"),
                           CommFunClass.StrPrompt, MessageBoxIcon.Information))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (DialogResult.Yes !=
                           CommFunClass.ShowDialogYesNo(DTOTools.GTR("确认退出零点校准功能？"),
                           CommFunClass.StrPrompt, MessageBoxIcon.Information))
                        {
                            return;
                        }
                    }
                }

                // Mirrors the Disposed handler: past index 4, a reminder to remove the collision
                // tool for any mode except 2, and the sensor is turned off in mode 1.
                if (_currentView > 4)
                {
                    int mode = _zeroPointCalibrate.GetCollisionMode(_zeroPointCalibrate.GetCalibratingAxisNo());
                    if (mode != 2)
                    {
                        CommFunClass.ShowDialogOK(DTOTools.GTR("请确认碰撞工具已拆除，保障后续运动安全！"),
                                CommFunClass.StrPrompt, MessageBoxIcon.Information);
                    }

                    if (mode == 1)
                    {
                        // This repeats the outer `_currentView > 4` test, so it is always true
                        // once this point is reached.
                        if (_currentView > 4)
                        {
                            M_ZeroPointSensorSwitch sensorSwitch = new M_ZeroPointSensorSwitch();
                            sensorSwitch.i8AxisNo = (byte)_zeroPointCalibrate.GetCalibratingAxisNo();
                            sensorSwitch.bSwitchFlag = false;
                            if (_zeroPointCalibrate.WriteSwitchSensorStatusCheck(sensorSwitch) != 0)
                            {
                                // A failure here is only reported; the exit still continues.
                                Logger.PrintTranslatedMessage("关闭传感器失败，请检查通讯状态！");
                            }
                        }
                    }
                }

                // The result of IsFinished only decides whether "已退出!" is printed; the wizard
                // always returns to page 1 and refreshes it.
                if (_zeroPointCalibrate.IsFinished())
                    Logger.PrintTranslatedMessage("已退出!");
                switchView(0);
                _view1.UpdateView();
            }
            catch (Exception eee)
            {
                Logger.LogException(eee);
            }
        }

        /// <summary>
        /// 完成零点校准流程后的操作，设置选中轴号为下一轴，并退出零点模式
        /// </summary>
        /// <returns></returns>
        private bool operationForFinish()
        {
            // Records whether another checked axis still needs calibration and, by reference,
            // which one, then leaves homing mode. Returning false keeps the caller on its current
            // page.
            _uncalibratedAxisFlag = _zeroPointCalibrate.IsExistUncalibratedAxis(ref _nextAxisNo);
            if (!_zeroPointCalibrate.TransformMode(1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 零点模式开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void switchHomingMode_Toggled(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->零点模式开关");
            try
            {
                // Toggles raised by the timer's own IsOn write return here. A denied permission
                // also returns without reverting the switch; the next timer tick sets it back to
                // match the run mode.
                if (this._periodicUpdate || !_presenter.CheckUserPermission(false, true))
                {
                    return;
                }

                lock (_syncLock)
                {
                    this._manulUpdate = true;
                    // An On position requests homing mode. An Off position calls TransformMode(1)
                    // only when the run mode is not already teach mode.
                    if (switchHomingMode.IsOn)
                    {
                        if (_zeroPointCalibrate.SwitchModeToHoming() != 0)
                        {
                            Logger.PrintTranslatedMessage("开启零点模式失败!");
                        }
                    }
                    else
                    {
                        if (MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH)
                        {
                            if (!_zeroPointCalibrate.TransformMode(1))
                            {
                                Logger.PrintTranslatedMessage("关闭零点模式失败!");
                            }
                        }
                    }
                    // Cleared inside the lock, so a posted timer update cannot run between the
                    // mode command and this reset.
                    this._manulUpdate = false;
                }
            }
            catch (Exception eee)
            {
                Logger.LogException(eee);
            }
        }

        /// <summary>
        /// Maps each motion page to its motion type (index 3 → 0, 6 → 1, 8 → 2); other pages leave
        /// the model's motion type unchanged.
        /// </summary>
        private void switchCalibrateMotionType(int view)
        {
            switch (view)
            {
                case 3:
                    _zeroPointCalibrate.SetMotionType(0);
                    break;
                case 6:
                    _zeroPointCalibrate.SetMotionType(1);
                    break;
                case 8:
                    _zeroPointCalibrate.SetMotionType(2);
                    break;
            }
        }

        /// <summary>
        /// 窗口切换
        /// </summary>
        /// <param name="view"></param>
        private void switchView(int view)
        {
            try
            {
                // An index with no dictionary entry changes nothing, not even _currentView.
                if (!_viewsDic.ContainsKey((ZeroPointCalibrateSubView)view))
                {
                    return;
                }

                this._currentView = view;

                // Clear removes the previous subview without disposing it, so each page object is
                // reused when it is shown again.
                _viewsDic[(ZeroPointCalibrateSubView)view].Dock = DockStyle.Fill;
                this.panelSubView.Controls.Clear();
                this.panelSubView.Controls.Add(_viewsDic[(ZeroPointCalibrateSubView)view]);
                // Subviews are refreshed after they are placed in the panel and before the buttons
                // and motion type are updated.
                setSubView(view);
                controlsVisibleChange();
                switchCalibrateMotionType(view);
                // The label is 1-based, e.g. index 9 shows "10/10".
                labelStep.Text = (view + 1).ToString() + "/10";
            }
            catch (Exception eee)
            {
                Logger.LogException(eee);
            }
        }

        /// <summary>
        /// Refreshes the page about to be shown. Indexes 0 and 1 are not refreshed here; Exit
        /// refreshes the first page itself.
        /// </summary>
        private void setSubView(int view)
        {
            switch (view)
            {
                case 2:
                    _view3.UpdateView(false);
                    break;
                case 3:
                    _view4.UpdateView();
                    break;
                case 4:
                    _view5.UpdateView();
                    break;
                case 5:
                    _view6.UpdateView();
                    break;
                case 6:
                    _view7.UpdateView(true);
                    break;
                case 7:
                    _view8.UpdateView();
                    break;
                case 8:
                    _view9.UpdateView();
                    break;
                case 9:
                    _view10.UpdateView(true);
                    break;
            }
        }

        /// <summary>
        /// 定时器（仅用于按钮状态更新）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // While a manual toggle is being sent, this tick is skipped entirely rather than
                // queued.
                if (this._manulUpdate)
                {
                    return;
                }

                _syncContext.Post(delegate
                {
                    if (sender != null)
                    {
                        lock (_syncLock)
                        {
                            // Set before IsOn is written, so the Toggled event raised by the write
                            // returns early.
                            this._periodicUpdate = true;

                            M_RunMode runMode = MController.GetInstance().GetRunMode().GetMode();
                            bool switchState = false;
                            if (runMode == M_RunMode.RUN_MODE_HOMING)
                                switchState = true;
                            else
                                switchState = false;

                            // IsOn is only assigned when it differs, which avoids raising Toggled
                            // on every tick.
                            if (this.switchHomingMode.IsOn != switchState)
                            {
                                this.switchHomingMode.IsOn = switchState;
                            }

                            this._periodicUpdate = false;
                        }
                    }
                }, null);

            }
            catch (Exception eee)
            {
                Logger.LogException(eee);
            }
        }

        /// <summary>
        /// Returns -1 when the read fails and the mode value otherwise; -1 is distinct from the
        /// mode values 0 to 2 compared elsewhere in this view.
        /// </summary>
        public int GetCalibrateMode()
        {
            int calibrateMode = 0;
            int funRes = _zeroPointCalibrate.ReadCalibrateMode(ref calibrateMode);
            if (funRes != 0)
            {
                Logger.PrintTranslatedMessage("读取校准模式失败！");
                return -1;
            }

            return calibrateMode;
        }

        /// <summary>
        /// 获取Presenter对象
        /// </summary>
        /// <returns></returns>
        public ZeroPointCalibratePresenter GetPresenter()
        {
            return _presenter;
        }

        /// <summary>
        /// 获取Controller对象
        /// </summary>
        /// <returns></returns>
        public Controller GetController()
        {
            return _controller;
        }

        /// <summary>
        /// The explicit interface implementation maps IView.Name to the control's own Name
        /// property.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container. The timer and the subviews are not in it; they are
            // handled by the Disposed handler and the finalizer instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelViewSwitch = new DevExpress.XtraEditors.PanelControl();
            this.labelStep = new InoLabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnStepNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnStepExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnStepLast = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.switchHomingMode = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelSwitchHomingMode = new DevExpress.XtraEditors.LabelControl();
            this.panelView = new InoPanelControl();
            this.panelSubView = new InoPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelViewSwitch)).BeginInit();
            this.panelViewSwitch.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchHomingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelView)).BeginInit();
            this.panelView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSubView)).BeginInit();
            this.SuspendLayout();
            // 
            // messageView
            // 
            this.messageView.Size = new System.Drawing.Size(704, 64);
            // 
            // panelWizard
            // 
            this.panelWizard.Location = new System.Drawing.Point(299, 0);
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.panelView);
            this.panelData.Size = new System.Drawing.Size(704, 516);
            // 
            // panelViewSwitch
            // 
            this.panelViewSwitch.AutoSize = true;
            this.panelViewSwitch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelViewSwitch.Controls.Add(this.labelStep);
            this.panelViewSwitch.Controls.Add(this.tableLayoutPanel2);
            this.panelViewSwitch.Controls.Add(this.tableLayoutPanel1);
            this.panelViewSwitch.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelViewSwitch.Location = new System.Drawing.Point(537, 7);
            this.panelViewSwitch.MinimumSize = new System.Drawing.Size(160, 500);
            this.panelViewSwitch.Name = "panelViewSwitch";
            this.panelViewSwitch.Size = new System.Drawing.Size(160, 502);
            this.panelViewSwitch.TabIndex = 1;
            // 
            // labelStep
            // 
            this.labelStep.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStep.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep.Appearance.Options.UseFont = true;
            this.labelStep.Location = new System.Drawing.Point(58, 218);
            this.labelStep.Margin = new System.Windows.Forms.Padding(5);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(43, 22);
            this.labelStep.TabIndex = 3;
            this.labelStep.Text = UITools.GTR("1/10");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnStepNext, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnStepExit, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnStepLast, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 362);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(156, 138);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // btnStepNext
            // 
            this.btnStepNext.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStepNext.Appearance.Options.UseFont = true;
            this.btnStepNext.AutoSize = true;
            this.btnStepNext.AutoWidthInLayoutControl = true;
            this.btnStepNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStepNext.Location = new System.Drawing.Point(3, 49);
            this.btnStepNext.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnStepNext.Name = "btnStepNext";
            this.btnStepNext.Click += new System.EventHandler(this.btnStepNext_Click);
            this.btnStepNext.Size = new System.Drawing.Size(150, 40);
            this.btnStepNext.TabIndex = 64;
            this.btnStepNext.Text = UITools.GTR("下一步");
            // 
            // btnStepExit
            // 
            this.btnStepExit.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStepExit.Appearance.Options.UseFont = true;
            this.btnStepExit.AutoSize = true;
            this.btnStepExit.AutoWidthInLayoutControl = true;
            this.btnStepExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStepExit.Location = new System.Drawing.Point(3, 95);
            this.btnStepExit.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnStepExit.Name = "btnStepExit";
            this.btnStepExit.Click += new System.EventHandler(this.btnStepExit_Click);
            this.btnStepExit.Size = new System.Drawing.Size(150, 40);
            this.btnStepExit.TabIndex = 63;
            this.btnStepExit.Text = UITools.GTR("退出");
            // 
            // btnStepLast
            // 
            this.btnStepLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStepLast.Appearance.Options.UseFont = true;
            this.btnStepLast.AutoSize = true;
            this.btnStepLast.AutoWidthInLayoutControl = true;
            this.btnStepLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStepLast.Location = new System.Drawing.Point(3, 3);
            this.btnStepLast.MinimumSize = new System.Drawing.Size(150, 40);
            this.btnStepLast.Name = "btnStepLast";
            this.btnStepLast.Click += new System.EventHandler(this.btnStepLast_Click);
            this.btnStepLast.Size = new System.Drawing.Size(150, 40);
            this.btnStepLast.TabIndex = 60;
            this.btnStepLast.Text = UITools.GTR("上一步");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.switchHomingMode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSwitchHomingMode, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(156, 88);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // switchHomingMode
            // 
            this.switchHomingMode.AutoSizeInLayoutControl = true;
            this.switchHomingMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switchHomingMode.Location = new System.Drawing.Point(4, 60);
            this.switchHomingMode.Margin = new System.Windows.Forms.Padding(4);
            this.switchHomingMode.Name = "switchHomingMode";
            this.switchHomingMode.Toggled += new System.EventHandler(this.switchHomingMode_Toggled);
            this.switchHomingMode.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.switchHomingMode.Properties.OffText = UITools.GTR("关闭");
            this.switchHomingMode.Properties.OnText = UITools.GTR("打开");
            this.switchHomingMode.Properties.ShowText = false;
            this.switchHomingMode.Size = new System.Drawing.Size(148, 24);
            this.switchHomingMode.TabIndex = 5;
            // 
            // labelSwitchHomingMode
            // 
            this.labelSwitchHomingMode.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSwitchHomingMode.Appearance.Options.UseFont = true;
            this.labelSwitchHomingMode.Appearance.Options.UseTextOptions = true;
            this.labelSwitchHomingMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelSwitchHomingMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelSwitchHomingMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSwitchHomingMode.Location = new System.Drawing.Point(3, 3);
            this.labelSwitchHomingMode.MinimumSize = new System.Drawing.Size(0, 50);
            this.labelSwitchHomingMode.Name = "labelSwitchHomingMode";
            this.labelSwitchHomingMode.Size = new System.Drawing.Size(150, 50);
            this.labelSwitchHomingMode.TabIndex = 62;
            this.labelSwitchHomingMode.Text = UITools.GTR("零点模式");
            // 
            // panelView
            // 
            this.panelView.AutoSize = true;
            this.panelView.Controls.Add(this.panelSubView);
            this.panelView.Controls.Add(this.panelViewSwitch);
            this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelView.Location = new System.Drawing.Point(0, 0);
            this.panelView.Margin = new System.Windows.Forms.Padding(5);
            this.panelView.MinimumSize = new System.Drawing.Size(550, 0);
            this.panelView.Name = "panelView";
            this.panelView.Padding = new System.Windows.Forms.Padding(5);
            this.panelView.Size = new System.Drawing.Size(704, 516);
            this.panelView.TabIndex = 3;
            // 
            // panelSubView
            // 
            this.panelSubView.AutoSize = true;
            this.panelSubView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSubView.Location = new System.Drawing.Point(7, 7);
            this.panelSubView.Margin = new System.Windows.Forms.Padding(5);
            this.panelSubView.Name = "panelSubView";
            this.panelSubView.Padding = new System.Windows.Forms.Padding(5);
            this.panelSubView.Size = new System.Drawing.Size(530, 502);
            this.panelSubView.TabIndex = 2;
            // 
            // ZeroPointCalibrateViewMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZeroPointCalibrateViewMain";
            this.Size = new System.Drawing.Size(710, 600);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelViewSwitch)).EndInit();
            this.panelViewSwitch.ResumeLayout(false);
            this.panelViewSwitch.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchHomingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelView)).EndInit();
            this.panelView.ResumeLayout(false);
            this.panelView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSubView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
