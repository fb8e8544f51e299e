/*
 * Runs a four-page zero-point calibration wizard: a pre step, then steps 1 to 3, shown one at a
 * time inside panelSubView. The back and next handlers branch on currentPage and ask the presenter
 * for permission. They then call ShowPage, which swaps the hosted page control and has
 * swichBtnLable recolour the step labels and relabel the buttons. Controller state (connection,
 * drive enable, calibration thread, dowel check) is read through the MController singleton, and
 * presenter calls record the pose, read modes and finish calibration. InitMvvmContext must run
 * before DoDataBind or Presenter, and the page map must be filled before ShowPage can switch
 * anything.
 */
using System;

using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

using MelraLia;

using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Braneza.DralaRaLab.BLL.ControllerManager;


using DevExpress.Utils.MVVM;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ZeroPointCalibrateView : DataView, IZeroPointCalibrateView
    {
        #region 字段

        /// <summary>
        /// Creates and holds the presenter as its view model. It stays null until InitMvvmContext
        /// runs, and the Disposed handler sets it back to null.
        /// </summary>
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Cached by DoDataBind. The click handlers, RefreshData, ViewShowRefresh and the Disposed
        /// handler call it without a null check, so DoDataBind must run before any of them.
        /// </summary>
        public ZeroPointCalibratePresenter _presenter;
        /// <summary>
        /// Holds one reusable control per page. ShowPage looks pages up here and Dispose walks its
        /// values. Dictionary.Add throws on an existing key, so filling the map a second time would
        /// fail.
        /// </summary>
        public Dictionary<ZeroPointCalibratePage, Control> _pagesDic;
        /// <summary>
        /// Holds a ZeroPointCalibratePage value as an int so it can be compared directly with the
        /// page cases.
        /// </summary>
        private int currentPage = (int)ZeroPointCalibratePage.SubViewPre;

        /// <summary>
        /// Pre-step page, shared by the page map and the Disposed handler, which releases its model
        /// events.
        /// </summary>
        private ZeroPointCalibrateSubViewPre _subViewPre;
        /// <summary>
        /// Step 3 page, also called directly outside ShowPage: RefreshData and ViewShowRefresh
        /// refresh it, and the next handler prepares it before showing it.
        /// </summary>
        private ZeroPointCalibrateSubView3 _subView3;

        /// <summary>
        /// Number of axes checked for unapplied calibration results.
        /// </summary>
        private const int AXIS_NUM_SIX = 6;

        /// <summary>
        /// Compared with the value that MReadTestMode_RC writes into testmode; when they are equal,
        /// the unapplied-result prompt is skipped.
        /// </summary>
        private const int TEST_MODE = 4;

        /// <summary>
        /// Label colour for inactive steps; swichBtnLable pairs it with colorBlue for the active
        /// one.
        /// </summary>
        private readonly Color colorBlack = Color.FromArgb( 31, 31, 31 );
        private readonly Color colorBlue = Color.FromArgb( 19, 115, 210 );

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnStepNext;
        private DevExpress.XtraEditors.SimpleButton nextPic2;
        private DevExpress.XtraEditors.SimpleButton nextPic1;
        private DevExpress.XtraEditors.LabelControl labelStep3;
        private DevExpress.XtraEditors.LabelControl labelStep2;
        private DevExpress.XtraEditors.LabelControl labelStep1;
        private DevExpress.XtraEditors.SimpleButton btnStepLast;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelStepPre;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private InoPanelControl panelSubView;

        #endregion 字段

        #region 属性

        /// <summary>
        /// Handed to the step 1 and step 2 page constructors when the page map is built.
        /// </summary>
        public Controller Controller { get; set; } //控制器对象

        /// <summary>
        /// Forwards the IView name to the control's own Name, so both always hold the same value.
        /// </summary>
        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }

        #endregion 属性

        #region 方法

        /// <summary>
        /// Builds the page map once. Steps 1 and 2 are created here with the Controller, so
        /// Controller must already be set; the pre page and step 3 reuse their existing instances,
        /// so _subView3 must not be null when this runs.
        /// </summary>
        private void GetPageDictionary()
        {
            _pagesDic.Add( ZeroPointCalibratePage.SubViewPre, _subViewPre );
            _pagesDic.Add( ZeroPointCalibratePage.SubView1, new ZeroPointCalibrateSubView1( Controller ) );
            _pagesDic.Add( ZeroPointCalibratePage.SubView2, new ZeroPointCalibrateSubView2( Controller ) );
            _pagesDic.Add( ZeroPointCalibratePage.SubView3, _subView3 );
        }

        #endregion 方法

        #region 函数

        /// <summary>
        /// Asks the MVVM context for the view model on each read rather than returning _presenter,
        /// so it also needs InitMvvmContext to have run first.
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<ZeroPointCalibratePresenter>();

        public void InitMvvmContext()
        {
            // The view passes itself as the presenter's constructor argument, so the presenter is
            // built around this view instance.
            _mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof( ZeroPointCalibratePresenter ) };
        }

        public void DoDataBind()
        {
            // Later handlers use this field rather than the Presenter property.
            _presenter = _mvvmContext.GetViewModel<ZeroPointCalibratePresenter>();
        }

        /// <summary>
        /// Step 3 is refreshed first, then the same sender and arguments are forwarded to the
        /// presenter.
        /// </summary>
        private void RefreshData(object sender, EventArgs e)
        {
            _subView3.RefreshAfterExit();
            _presenter.RefreshData( sender, e );
        }

        /// <summary>
        /// The page is reset to the first step only while the controller is connected; when
        /// disconnected, only the reset button visibility of step 3 is refreshed.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            _subView3.btnReset_VisibleChanged();
            if (MController.GetInstance().GetConnection().GetConnectionStatus() ==
                MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                ShowPage( ZeroPointCalibratePage.SubViewPre );
                _subView3.RefreshAfterExit();
                _presenter.IsFinished();
            }
        }

        /// <summary>
        /// Cleanup is attached to Disposed: model event handlers are released, calibration is
        /// finished, and the MVVM context is disposed and cleared. Calling this more than once adds
        /// the handler again.
        /// </summary>
        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                _subViewPre.ReleaseModelEvents();
                _presenter.IsFinished();
                _subView3.ReleaseModelEvents();
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// Moves one page back: step 1 to the pre step, step 2 to step 1, and step 3 to step 2 when
        /// no run is active. On the pre page nothing happens, and swichBtnLable hides the button
        /// there anyway. Exceptions are logged and not rethrown.
        /// </summary>
        private void btnStepLast_Click(object sender, EventArgs e)
        {
            try
            {
                // Permission is checked before any navigation; a refusal leaves the current page
                // unchanged.
                if (_presenter.CheckUserPermission(false, true) == false)
                    return;
                if (currentPage == (int)ZeroPointCalibratePage.SubView1)
                {
                    ShowPage( ZeroPointCalibratePage.SubViewPre );
                }
                else if (currentPage == (int)ZeroPointCalibratePage.SubView2)
                {
                    ShowPage( ZeroPointCalibratePage.SubView1 );
                }
                else if (currentPage == (int)ZeroPointCalibratePage.SubView3)
                {
                    // Going back from step 3 is refused while the calibration thread runs or a
                    // dowel check is active, because leaving mid-run would abandon a controller
                    // operation in progress.
                    if (MController.GetInstance().GetZeroPointCalibrate().ThreadIsRunning())
                    {
                        DialogResult res2 =
                            CommFunClass.ShowDialogOK(
                                "当前正在校准中！请勿离开！", "提示", MessageBoxIcon.Asterisk );
                        // The exit command is sent after each refusal dialog as well, matching how
                        // every dialog in this view is closed.
                        DralaRaLabBllCore.OperationExit();
                        return;
                    }
                    if (MController.GetInstance().GetZeroPointCalibrate().GetIsDowelChecking())
                    {
                        DialogResult res2 =
                            CommFunClass.ShowDialogOK(
                                "当前正在验证中！请勿离开！", "提示", MessageBoxIcon.Asterisk );
                        DralaRaLabBllCore.OperationExit();
                        return;
                    }
                    ShowPage(ZeroPointCalibratePage.SubView2);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException( ex );
            }
        }


        /// <summary>
        /// Moves forward and, on step 3, acts as exit. For example, the pre step goes straight to
        /// step 1. Step 1 reaches step 2 only after confirmation and a recorded pose. Step 2
        /// reaches step 3 after refreshing it, and step 3 returns to the pre step once finishing
        /// succeeds. Exceptions are logged and not rethrown.
        /// </summary>
        private void btnStepNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (_presenter.CheckUserPermission(false, true) == false)
                    return;
                if (currentPage == (int)ZeroPointCalibratePage.SubViewPre)
                {
                    ShowPage( ZeroPointCalibratePage.SubView1 );
                }
                else if (currentPage == (int)ZeroPointCalibratePage.SubView1)
                {
                    // Only OK continues; Cancel sends the exit command and leaves the operator on
                    // step 1 with nothing recorded.
                    DialogResult res2 =
                        CommFunClass.ShowDialogOKCancel(
                            "即将记录当前位置，未对准零点卡槽会影响精度，确认对准并进入下一步？",
                            "提示", MessageBoxIcon.Asterisk );
                    if (res2 == DialogResult.OK)
                    {
                        //发退出命令
                        DralaRaLabBllCore.OperationExit();
                        //35kg以下机型，点击“下一步”，弹窗提示用户上使能，使能成功后
                        //点击底部“确定”，机械手J5关节往正方向转动40°
                        if (MController.GetInstance().GetZeroPointCalibrate().ControllerIs35kgType())
                        {
                            // Controllers that do not report this type skip the second prompt and
                            // the enable check and go straight to recording the pose.
                            res2 =
                            CommFunClass.ShowDialogOKCancel(
                                "为方便安装定位销，请手动上使能后等待J5关节+40度旋转运动，请注意安全！",
                                "提示", MessageBoxIcon.Asterisk );
                            if (res2 == DialogResult.OK)
                            {
                                //发退出命令
                                DralaRaLabBllCore.OperationExit();
                                // Enable status is read after the confirmation; if drives are
                                // still off, the step stops here without recording the position or
                                // advancing.
                                if (MController.GetInstance().GetEnable().GetStatus() == false)
                                {
                                    Logger.PrintTranslatedMessage( "请上使能后再进行操作！" );
                                    return;
                                }
                            }
                            else
                            {
                                //发退出命令
                                DralaRaLabBllCore.OperationExit();
                                return;
                            }
                        }
                        // The current position is recorded only after the alignment confirmation
                        // and, where it applies, the enable check, so step 2 always starts from a
                        // recorded pose.
                        _presenter.RecordCurrentPos();
                        ShowPage( ZeroPointCalibratePage.SubView2 );

                    }
                    else
                    {
                        //发退出命令
                        DralaRaLabBllCore.OperationExit();
                        return;
                    }

                }

                else if (currentPage == (int)ZeroPointCalibratePage.SubView2)
                {
                    // Step 3 is refreshed for the current calibration mode and its reset button
                    // visibility is updated before it is shown, so it opens with current state.
                    _subView3.RefreshAfterTransformCalibrateMode();
                    _subView3.btnReset_VisibleChanged();
                    ShowPage( ZeroPointCalibratePage.SubView3 );
                }
                else if (currentPage == (int)ZeroPointCalibratePage.SubView3)
                {
                    //我要退出，读取校准模式，若校准模式为cali,但未应用，则提示一下，点确认，退出
                    if (!_presenter.IsApplied())
                    {
                        // Starts at 0 and is filled by reference. The read's outcome is not
                        // checked, so if the value is left at 0 it differs from TEST_MODE and the
                        // checks below run.
                        int testmode = 0;
                        var dataSerManage = new DataSerManage();
                        dataSerManage.MReadTestMode_RC( ref testmode );
                        // Test mode 4 skips the unapplied-value prompt entirely; only outside that
                        // mode are calibration results checked before exit.
                        if (testmode != TEST_MODE)
                        {
                            // Filled by reference through the presenter; a value left at 0 is
                            // compared with the tool-load record mode like any other.
                            int calibratemode = 0;
                            _presenter.ReadCalibrateMode( ref calibratemode );
                            // Tool-load record mode (it gives no calibration value) never prompts; other modes can
                            // leave per-axis values that still need applying.
                            if (calibratemode != (int)EZeroPointCalibrateMode.E_TOOL_LOAD_RECORD )
                            {
                                // Axes are indexed 0 to 5. The prompt appears at most once: the
                                // first axis reporting success triggers it, then the loop breaks
                                // whether or not the operator confirms.
                                for (int i = 0; i < AXIS_NUM_SIX; i++)
                                {
                                    // If no axis from 0 to 5 reports success, the loop ends with
                                    // no prompt and the exit continues straight to the dowel check
                                    // and finish.
                                    if (_presenter.CalibrateIsSuccess( i ))
                                    {
                                        DialogResult res2 =
                                            CommFunClass.ShowDialogOKCancel(
                                                "当前有校准值还未应用，是否退出？",
                                                "提示", MessageBoxIcon.Asterisk );
                                        // Both answers send the exit command; only Cancel stays on
                                        // this page, while OK falls through to stop dowel checking
                                        // and finish.
                                        if (res2 == DialogResult.OK)
                                        {
                                            //发退出命令
                                            DralaRaLabBllCore.OperationExit();
                                        }
                                        else
                                        {
                                            //发退出命令
                                            DralaRaLabBllCore.OperationExit();
                                            return;
                                        }

                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Dowel checking is stopped on the controller and the local flag cleared
                    // before finishing, so a check left running does not outlive the page.
                    if (MController.GetInstance().GetZeroPointCalibrate().GetIsDowelChecking())
                    {
                        //退出定位销验证
                        MController.GetInstance().GetZeroPointCalibrate().WriteStopDowelCheck();
                        // Clearing the local flag after the stop command means btnStepLast_Click
                        // no longer refuses to leave step 3 on the dowel-check condition.
                        MController.GetInstance().GetZeroPointCalibrate().SetIsDowelChecking( false );
                    }
                    // The page returns to the first step only when finishing succeeds; otherwise
                    // the operator stays on step 3.
                    if (_presenter.IsFinished())
                    {
                        // Runs only when IsFinished returns true. The pre step is shown after the
                        // message, so a failed finish leaves the page, labels and buttons
                        // untouched.
                        Logger.PrintTranslatedMessage("已退出零点校准！");
                        ShowPage( ZeroPointCalibratePage.SubViewPre );
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException( ex );
            }
        }

        /// <summary>
        /// Pages not present in the dictionary are ignored, and currentPage keeps its old value.
        /// currentPage is set before swichBtnLable because the labels and buttons are chosen from
        /// it.
        /// </summary>
        public void ShowPage(ZeroPointCalibratePage page)
        {
            // Created on every call but shown only for step 3. It is constructed before the try,
            // so a failure while constructing it is not caught here.
            var waitCustom = new WaitFormCustom( ParentForm );
            try
            {
                if (!_pagesDic.ContainsKey( page ))
                {
                    return;
                }
                currentPage = (int)page;

                // Docking is set each time the page is shown, so a reused control always fills the
                // panel whichever page held it before.
                _pagesDic[page].Dock = DockStyle.Fill;
                // Only step 3 shows a wait form while it loads; on an exception the form is closed
                // in the catch so it is not left open.
                if (page == ZeroPointCalibratePage.SubView3)
                {
                    waitCustom.ShowForm(DTOTools.GTR("加载中..."), DTOTools.GTR("请稍候..."));
                    // The panel holds exactly one page at a time; pages are reused instances kept
                    // in _pagesDic, not recreated on each switch.
                    panelSubView.Controls.Clear();
                    panelSubView.Controls.Add( _pagesDic[page] );
                    swichBtnLable();
                    waitCustom.CloseForm();
                }
                else
                {
                    // Pages other than step 3 switch immediately, with no wait form.
                    panelSubView.Controls.Clear();
                    panelSubView.Controls.Add( _pagesDic[page] );
                    swichBtnLable();
                }

            }
            catch (Exception ex)
            {
                waitCustom.CloseForm();
                Logger.LogException( ex );
            }
        }

        /// <summary>
        /// The highlight follows the current step: blue for the active label and black for the
        /// rest. Back is hidden on the first page, and on step 3 the next button reads as exit.
        /// </summary>
        private void swichBtnLable()
        {
            switch (currentPage)
            {
                case (int)ZeroPointCalibratePage.SubViewPre:
                    labelStepPre.ForeColor = colorBlue;
                    labelStep1.ForeColor = colorBlack;
                    labelStep2.ForeColor = colorBlack;
                    labelStep3.ForeColor = colorBlack;
                    btnStepLast.Visible = false;
                    btnStepNext.Text = DTOTools.GTR("下一步");
                    break;

                case (int)ZeroPointCalibratePage.SubView1:
                    labelStepPre.ForeColor = colorBlack;
                    labelStep1.ForeColor = colorBlue;
                    labelStep2.ForeColor = colorBlack;
                    labelStep3.ForeColor = colorBlack;
                    btnStepLast.Visible = true;
                    btnStepNext.Text = DTOTools.GTR("下一步");
                    break;

                case (int)ZeroPointCalibratePage.SubView2:
                    labelStepPre.ForeColor = colorBlack;
                    labelStep1.ForeColor = colorBlack;
                    labelStep2.ForeColor = colorBlue;
                    labelStep3.ForeColor = colorBlack;
                    btnStepLast.Visible = true;
                    btnStepNext.Text = DTOTools.GTR("下一步");
                    break;
                case (int)ZeroPointCalibratePage.SubView3:
                    labelStepPre.ForeColor = colorBlack;
                    labelStep1.ForeColor = colorBlack;
                    labelStep2.ForeColor = colorBlack;
                    labelStep3.ForeColor = colorBlue;
                    btnStepLast.Visible = true;
                    btnStepNext.Text = DTOTools.GTR("退出");
                    break;
            }
        }

        /// <summary>
        /// Pages with no parent are outside the control tree, so nothing else would dispose them;
        /// they are disposed here. The page currently in panelSubView has a parent and is disposed
        /// with its container when base.Dispose disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && _pagesDic != null)
            {
                foreach (Control page in _pagesDic.Values)
                {
                    if (page.Parent == null) page.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out a right-docked column that stacks the four step labels with arrow images
        /// between them, above a bottom table holding the back and next buttons. panelSubView fills
        /// the remaining space and hosts whichever page ShowPage adds. The inherited panelWizard is
        /// given zero width and the message view a fixed height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ZeroPointCalibrateView ) );
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btnStepLast = new DevExpress.XtraEditors.SimpleButton();
            this.btnStepNext = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelStepPre = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelStep1 = new DevExpress.XtraEditors.LabelControl();
            this.nextPic1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelStep3 = new DevExpress.XtraEditors.LabelControl();
            this.labelStep2 = new DevExpress.XtraEditors.LabelControl();
            this.nextPic2 = new DevExpress.XtraEditors.SimpleButton();
            this.panelSubView = new InoPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSubView)).BeginInit();
            this.SuspendLayout();
            // 
            // messageView
            // 
            this.messageView.MinimumSize = new Size( 784, 82 );
            this.messageView.Size = new Size( 784, 82 );
            // 
            // panelWizard
            // 
            this.panelWizard.Location = new Point( 704, 0 );
            this.panelWizard.Size = new Size( 0, 516 );
            // 
            // panelData
            // 
            this.panelData.AutoScroll = false;
            this.panelData.Controls.Add( this.panelSubView );
            this.panelData.Controls.Add( this.panelControl1 );
            this.panelData.Size = new Size( 704, 516 );
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSize = true;
            this.panelControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelControl1.Controls.Add( this.tableLayoutPanel2 );
            this.panelControl1.Controls.Add( this.tableLayoutPanel1 );
            this.panelControl1.Dock = DockStyle.Right;
            this.panelControl1.Location = new Point( 538, 0 );
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size( 166, 516 );
            this.panelControl1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add( new ColumnStyle() );
            this.tableLayoutPanel2.Controls.Add( this.btnStepLast, 0, 0 );
            this.tableLayoutPanel2.Controls.Add( this.btnStepNext, 0, 1 );
            this.tableLayoutPanel2.Dock = DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new Point( 2, 402 );
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel2.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel2.Size = new Size( 162, 112 );
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // btnStepLast
            // 
            this.btnStepLast.Anchor = AnchorStyles.Bottom;
            this.btnStepLast.Appearance.Font = new Font( "Tahoma", 10.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.btnStepLast.Appearance.Options.UseFont = true;
            this.btnStepLast.Location = new Point( 6, 3 );
            this.btnStepLast.MinimumSize = new Size( 150, 50 );
            this.btnStepLast.Name = "btnStepLast";
            this.btnStepLast.Size = new Size( 150, 50 );
            this.btnStepLast.TabIndex = 62;
            this.btnStepLast.Text = UITools.GTR( "上一步" );
            // 
            // btnStepNext
            // 
            this.btnStepNext.Anchor = AnchorStyles.Bottom;
            this.btnStepNext.Appearance.Font = new Font( "Tahoma", 10.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.btnStepNext.Appearance.Options.UseFont = true;
            this.btnStepNext.Location = new Point( 6, 59 );
            this.btnStepNext.MinimumSize = new Size( 150, 50 );
            this.btnStepNext.Name = "btnStepNext";
            this.btnStepNext.Size = new Size( 150, 50 );
            this.btnStepNext.TabIndex = 60;
            this.btnStepNext.Text = UITools.GTR( "下一步" );
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add( new ColumnStyle() );
            this.tableLayoutPanel1.Controls.Add( this.labelStepPre, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.simpleButton1, 0, 1 );
            this.tableLayoutPanel1.Controls.Add( this.labelStep1, 0, 2 );
            this.tableLayoutPanel1.Controls.Add( this.nextPic1, 0, 3 );
            this.tableLayoutPanel1.Controls.Add( this.labelStep3, 0, 6 );
            this.tableLayoutPanel1.Controls.Add( this.labelStep2, 0, 4 );
            this.tableLayoutPanel1.Controls.Add( this.nextPic2, 0, 5 );
            this.tableLayoutPanel1.Location = new Point( 27, 15 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new RowStyle() );
            this.tableLayoutPanel1.Size = new Size( 132, 359 );
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // labelStepPre
            // 
            this.labelStepPre.Anchor = AnchorStyles.Top;
            this.labelStepPre.Appearance.Font = new Font( "Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.labelStepPre.Appearance.Options.UseFont = true;
            this.labelStepPre.Appearance.Options.UseTextOptions = true;
            this.labelStepPre.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStepPre.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStepPre.Location = new Point( 3, 3 );
            this.labelStepPre.MinimumSize = new Size( 0, 50 );
            this.labelStepPre.Name = "labelStepPre";
            this.labelStepPre.Size = new Size( 126, 50 );
            this.labelStepPre.TabIndex = 62;
            this.labelStepPre.Text = UITools.GTR( "校准模式" );
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Anchor = AnchorStyles.Top;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.simpleButton1.ImageOptions.Image = ((Image)(resources.GetObject( "simpleButton1.ImageOptions.Image" )));
            this.simpleButton1.Location = new Point( 49, 60 );
            this.simpleButton1.Margin = new Padding( 3, 4, 3, 4 );
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size( 34, 37 );
            this.simpleButton1.TabIndex = 62;
            // 
            // labelStep1
            // 
            this.labelStep1.Anchor = AnchorStyles.Top;
            this.labelStep1.Appearance.Font = new Font( "Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.labelStep1.Appearance.Options.UseFont = true;
            this.labelStep1.Appearance.Options.UseTextOptions = true;
            this.labelStep1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStep1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStep1.Location = new Point( 3, 104 );
            this.labelStep1.MinimumSize = new Size( 0, 50 );
            this.labelStep1.Name = "labelStep1";
            this.labelStep1.Size = new Size( 126, 50 );
            this.labelStep1.TabIndex = 61;
            this.labelStep1.Text = UITools.GTR( "对准零点卡槽" );
            // 
            // nextPic1
            // 
            this.nextPic1.AllowFocus = false;
            this.nextPic1.Anchor = AnchorStyles.Top;
            this.nextPic1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.nextPic1.ImageOptions.Image = ((Image)(resources.GetObject( "nextPic1.ImageOptions.Image" )));
            this.nextPic1.Location = new Point( 49, 161 );
            this.nextPic1.Margin = new Padding( 3, 4, 3, 4 );
            this.nextPic1.Name = "nextPic1";
            this.nextPic1.Size = new Size( 34, 37 );
            this.nextPic1.TabIndex = 57;
            // 
            // labelStep3
            // 
            this.labelStep3.Anchor = AnchorStyles.Top;
            this.labelStep3.Appearance.Font = new Font( "Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.labelStep3.Appearance.Options.UseFont = true;
            this.labelStep3.Appearance.Options.UseTextOptions = true;
            this.labelStep3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStep3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStep3.Location = new Point( 3, 306 );
            this.labelStep3.MinimumSize = new Size( 0, 50 );
            this.labelStep3.Name = "labelStep3";
            this.labelStep3.Size = new Size( 126, 50 );
            this.labelStep3.TabIndex = 2;
            this.labelStep3.Text = UITools.GTR( "零点校准" );
            // 
            // labelStep2
            // 
            this.labelStep2.Anchor = AnchorStyles.Top;
            this.labelStep2.Appearance.Font = new Font( "Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)) );
            this.labelStep2.Appearance.Options.UseFont = true;
            this.labelStep2.Appearance.Options.UseTextOptions = true;
            this.labelStep2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelStep2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStep2.Location = new Point( 3, 205 );
            this.labelStep2.MinimumSize = new Size( 0, 50 );
            this.labelStep2.Name = "labelStep2";
            this.labelStep2.Size = new Size( 126, 50 );
            this.labelStep2.TabIndex = 1;
            this.labelStep2.Text = UITools.GTR( "安装定位销" );
            // 
            // nextPic2
            // 
            this.nextPic2.AllowFocus = false;
            this.nextPic2.Anchor = AnchorStyles.Top;
            this.nextPic2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.nextPic2.ImageOptions.Image = ((Image)(resources.GetObject( "nextPic2.ImageOptions.Image" )));
            this.nextPic2.Location = new Point( 49, 262 );
            this.nextPic2.Margin = new Padding( 3, 4, 3, 4 );
            this.nextPic2.Name = "nextPic2";
            this.nextPic2.Size = new Size( 34, 37 );
            this.nextPic2.TabIndex = 58;
            // 
            // panelSubView
            // 
            this.panelSubView.AutoSize = true;
            this.panelSubView.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelSubView.Dock = DockStyle.Fill;
            this.panelSubView.Location = new Point( 0, 0 );
            this.panelSubView.Margin = new Padding( 5 );
            this.panelSubView.Name = "panelSubView";
            this.panelSubView.Padding = new Padding( 5 );
            this.panelSubView.Size = new Size( 538, 516 );
            this.panelSubView.TabIndex = 1;
            // 
            // ZeroPointCalibrateView
            // 
            this.Appearance.BorderColor = Color.Transparent;
            this.Appearance.Options.UseBorderColor = true;
            this.AutoScaleDimensions = new SizeF( 8F, 18F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ZeroPointCalibrateView";
            this.Size = new Size( 710, 600 );
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout( false );
            this.panelData.ResumeLayout( false );
            this.panelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout( false );
            this.panelControl1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout( false );
            this.tableLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSubView)).EndInit();
            this.ResumeLayout( false );
        }

        #endregion 函数

        /// <summary>
        /// The order sets the wizard order: the pre step first, then steps 1 to 3.
        /// </summary>
        public enum ZeroPointCalibratePage
        {
            /// <summary>
            /// These values are stored in currentPage as int and matched by casting in every switch
            /// and comparison, so renumbering them changes nothing as long as the cases still cast
            /// the same members.
            /// </summary>
            SubViewPre = 0,
            SubView1 = 1,
            SubView2 = 2,
            SubView3 = 3,
        }
    }
}
