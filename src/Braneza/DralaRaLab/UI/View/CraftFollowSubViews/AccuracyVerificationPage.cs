/*
 * A DevExpress user control for a conveyor accuracy check. The user enters vision coordinates (X,
 * Y, A) and a belt photograph position, and robot teach coordinates and a belt teach position.
 * Read-only boxes show the converted vision values, the travel distance and the X/Y/A error. The
 * constructor builds the controls and creates an MVVMContext whose view model,
 * AccuracyVerificationPagePresenter, receives this view. It then subscribes presenter handlers to
 * the view's events and hands over the controller and parent view. Button clicks only raise
 * events, and the presenter reads inputs and writes results through the typed properties, which
 * format or parse the text boxes. The presenter's Authority flag decides which inputs and buttons
 * are enabled.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// Serves as both IAccuracyVerificationPage, with the typed value properties, and IView, with
    /// Presenter, Name and the refresh and dispose hooks.
    /// </summary>
    public class AccuracyVerificationPage : DevExpress.XtraEditors.XtraUserControl, IAccuracyVerificationPage, IView
    {
        /// <summary>
        /// Set in DoDataBind from the MVVMContext and null before that, so every event subscription
        /// and RefreshControlShow depends on DoDataBind having run.
        /// </summary>
        private AccuracyVerificationPagePresenter _presenter;
        /// <summary>
        /// Created by InitMvvmContext, then disposed and nulled by the Disposed handler that
        /// DoAfterDisposed adds.
        /// </summary>
        private MVVMContext _mvvmContext;

        private InoLabelControl labelTitle;
        private InoSimpleButton btn_OK;
        private InoTextEdit text_ErrY;
        private InoTextEdit text_ErrX;
        private InoLabelControl labelControl10;
        private InoLabelControl labelControl9;
        private InoLabelControl labelControl8;
        private InoSimpleButton btn_Calculate;
        private InoGroupControl groupControl2;
        private InoSimpleButton btn_GetPosOfTeach;
        private InoTextEdit text_BeltTeachPos;
        private InoTextEdit text_RobotPointY;
        private InoTextEdit text_RobotPointX;
        private InoLabelControl labelControl7;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl5;
        private InoGroupControl groupControl1;
        private InoSimpleButton btn_GetPosOfPhotograph;
        private InoTextEdit text_BeltPhotographPos;
        private InoLabelControl labelControl4;
        private InoTextEdit text_VisionPointY;
        private InoTextEdit text_VisionPointX;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl2;
        private InoLabelControl label_RatioDesc;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTextEdit text_VisionPointA;
        private InoLabelControl labelControl23;
        private InoLabelControl labelControl24;
        private InoTextEdit text_RobotPointA;
        private InoLabelControl labelControl11;
        private InoLabelControl labelControl12;
        private InoLabelControl labelControl1;
        private InoTextEdit text_ErrA;
        private InoLabelControl labelControl13;
        private InoLabelControl labelControl14;
        private InoTextEdit text_Mov;
        private InoLabelControl distanceUnit;
        private InoLabelControl labelControl15;
        private InoLabelControl labelControl16;
        private InoTextEdit text_TransX;
        private InoLabelControl labelControl19;
        private InoLabelControl labelControl17;
        private InoTextEdit text_TransY;
        private InoLabelControl labelControl20;
        private InoLabelControl labelControl18;
        private InoTextEdit text_TransA;
        private InoLabelControl labelControl21;
        private InoLabelControl labelControl25;

        /// <summary>
        /// Raised by the OK button. Unlike the other five events, it is not subscribed in
        /// DoDataBind, so only handlers attached from outside this class receive it.
        /// </summary>
        public event EventHandler BackToMainPageEvent;
        public event EventHandler ViewLoadEvent;
        public event EventHandler InitPageEvent;
        public event EventHandler CalculateEvent;
        public event EventHandler GetPosOfTeachEvent;
        public event EventHandler GetPosOfPhotographEvent;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters: InitMvvmContext must run before DoDataBind, which reads _mvvmContext
        /// and fills _presenter, and both must run before the presenter properties are set. Because
        /// of the "as" cast, a controller that is not a Controller leaves the presenter's
        /// Controller null instead of throwing.
        /// </summary>
        public AccuracyVerificationPage(object controller, ICraftFollowView parentView)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            // The first load focuses OK, raises ViewLoadEvent and then applies the Authority-based
            // enabled state.
            this.Load += new EventHandler(OnViewLoad);
            _presenter.Controller = controller as Controller;
            _presenter.ParentView = parentView;
        }

        public IPresenter<IView> Presenter
        {
            // Asks the MVVMContext for the view model each time rather than returning the
            // _presenter field.
            get => _mvvmContext.GetViewModel<AccuracyVerificationPagePresenter>();
        }

        /// <summary>
        /// Explicit IView member that forwards to the control's own Name property.
        /// </summary>
        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }

        public void InitMvvmContext()
        {
            // Passing this as the constructor parameter is how the presenter receives its view.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(AccuracyVerificationPagePresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<AccuracyVerificationPagePresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            InitPageEvent += _presenter.InitShowPage;
            CalculateEvent += _presenter.OnCalculate;
            GetPosOfTeachEvent += _presenter.OnGetPosOfTeach;
            GetPosOfPhotographEvent += _presenter.OnGetPosOfPhotograph;
        }

        /// <summary>
        /// Both arguments are ignored; a refresh only re-applies the enabled state from Authority.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }

        /// <summary>
        /// Only registers a handler; the context is disposed when the control's Disposed event
        /// fires, and only if this method was called. The null check and reset make a second run of
        /// the handler do nothing.
        /// </summary>
        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// Focus moves to OK before InitPageEvent reaches the presenter's InitShowPage, with null
        /// as the sender.
        /// </summary>
        public void InitShowPage()
        {
            SetFocusControl();
            EventTrigger.TriggerEvent(InitPageEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// View在第一次被加载时执行的方法
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            SetFocusControl();
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
            // Runs after the presenter's OnViewLoad, so the enabled state reflects whatever
            // Authority that handler leaves.
            RefreshControlShow();
        }
        /// <summary>
        /// Rebuilds the label texts from translated pieces; in the title, the integer 0 is
        /// concatenated as a literal digit between the two translated words.
        /// </summary>
        private void Language()
        {
            this.labelTitle.Text = UITools.GTR("传送带") + 0 + ":" + UITools.GTR("精度验证");
            this.label_RatioDesc.Text = UITools.GTR("当前编码器分辨率") + "：";
            this.btn_OK.Text = UITools.GTR("确认");
            this.labelControl8.Text = UITools.GTR("误差值");
            this.btn_Calculate.Text = UITools.GTR("计算");
            this.groupControl2.Text = UITools.GTR("示教坐标") + "(" + UITools.GTR("自动输入") + ")";
            this.btn_GetPosOfTeach.Text = UITools.GTR("取当前位置");
            this.labelControl7.Text = UITools.GTR("传送带示教位置");
            this.groupControl1.Text = UITools.GTR("视觉坐标") + "(" + UITools.GTR("手动输入") + ")";
            this.btn_GetPosOfPhotograph.Text = UITools.GTR("取当前位置");
            this.labelControl4.Text = UITools.GTR("传送带拍照位置");
        }
        /// <summary>
        /// 刷新控件的状态显示
        /// </summary>
        private void RefreshControlShow()
        {
            // One flag drives every input box and button. The result, error and distance boxes are
            // not touched here and stay disabled as the designer code sets them.
            bool flag = _presenter.Authority;
            text_VisionPointX.Enabled = flag;
            text_VisionPointY.Enabled = flag;
            text_VisionPointA.Enabled = flag;
            text_BeltPhotographPos.Enabled = flag;

            text_RobotPointX.Enabled = flag;
            text_RobotPointY.Enabled = flag;
            text_RobotPointA.Enabled = flag;
            text_BeltTeachPos.Enabled = flag;
            btn_GetPosOfPhotograph.Enabled = flag;
            btn_GetPosOfTeach.Enabled = flag;

            btn_Calculate.Enabled = flag;
            btn_OK.Enabled = flag;
        }
        /// <summary>
        /// 设置有焦点的控件
        /// </summary>
        private void SetFocusControl()
        {
            this.btn_OK.Focus();
        }
        //Ok
        private void btn_OK_Clicked(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(BackToMainPageEvent, null, EventArgs.Empty);
        }
        //计算
        private void btn_Calculate_Clicked(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(CalculateEvent, null, EventArgs.Empty);
        }
        //取传送带示教点位置
        private void btn_GetPosOfTeach_Clicked(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetPosOfTeachEvent, null, EventArgs.Empty);
        }
        //取当前视觉拍照位置
        private void btn_GetPosOfPhotograph_Clicked(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetPosOfPhotographEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// Blanks only the converted-angle and angle-error boxes; the X and Y results keep their
        /// values.
        /// </summary>
        public void ChangeText()
        {
            this.text_TransA.Text = null;
            this.text_ErrA.Text = null;
        }
        #region 参数
        /// <summary>
        /// 视觉坐标
        /// </summary>
        public double[] VisionPoint
        {
            set
            {
                // An array whose length is not 3 is ignored silently, while a null array throws.
                // Example: {1.23456, 2, -0.5} shows as "1.235", "2.000" and "-0.500", formatted
                // with the current culture.
                if (value.Length != 3) return;
                this.text_VisionPointX.Text = String.Format("{0:F3}", value[0]);
                this.text_VisionPointY.Text = String.Format("{0:F3}", value[1]);
                this.text_VisionPointA.Text = String.Format("{0:F3}", value[2]);
            }
            get
            {
                double[] pos = new double[3];
                // Each call returns a new three-element array parsed with the current culture;
                // text that is not a number throws FormatException.
                pos[0] = Convert.ToDouble(this.text_VisionPointX.Text);
                pos[1] = Convert.ToDouble(this.text_VisionPointY.Text);
                pos[2] = Convert.ToDouble(this.text_VisionPointA.Text);
                return pos;
            }
        }
        /// <summary>
        /// 机器人坐标
        /// </summary>
        public double[] RobotPoint
        {
            set
            {
                // Same rule as VisionPoint: only three-element arrays are shown, each value to
                // three decimals.
                if (value.Length != 3) return;
                this.text_RobotPointX.Text = String.Format("{0:F3}", value[0]);
                this.text_RobotPointY.Text = String.Format("{0:F3}", value[1]);
                this.text_RobotPointA.Text = String.Format("{0:F3}", value[2]);
            }
            get
            {
                double[] pos = new double[3];
                pos[0] = Convert.ToDouble(this.text_RobotPointX.Text);
                pos[1] = Convert.ToDouble(this.text_RobotPointY.Text);
                pos[2] = Convert.ToDouble(this.text_RobotPointA.Text);
                return pos;
            }
        }
        /// <summary>
        /// 传送带拍照位置
        /// </summary>
        public long BeltPhotographPos
        {
            set
            {
                // Belt positions are whole counts written without decimals, which matches the
                // integer "d" mask on this box.
                this.text_BeltPhotographPos.Text = String.Format("{0}", value);
            }
            get
            {
                // Convert.ToInt64 throws on text that is not an integer, so a box cleared to empty
                // text makes this getter fail.
                return Convert.ToInt64(this.text_BeltPhotographPos.Text);
            }
        }
        /// <summary>
        /// 传送带示教位置
        /// </summary>
        public long BeltTeachPos
        {
            set
            {
                this.text_BeltTeachPos.Text = String.Format("{0}", value);
            }
            get
            {
                return Convert.ToInt64(this.text_BeltTeachPos.Text);
            }
        }

        public double[] AccuracyErr
        {
            set
            {
                // No length check: an array shorter than 3 throws IndexOutOfRangeException, and
                // extra elements are ignored.
                this.text_ErrX.Text = String.Format("{0:F3}", value[0]);
                this.text_ErrY.Text = String.Format("{0:F3}", value[1]);
                this.text_ErrA.Text = String.Format("{0:F3}", value[2]);
            }
            get
            {
                double[] errors = new double[3];
                errors[0] = Convert.ToDouble(this.text_ErrX.Text);
                errors[1] = Convert.ToDouble(this.text_ErrY.Text);
                errors[2] = Convert.ToDouble(this.text_ErrA.Text);
                return errors;
            }
        }
        /// <summary>
        /// A single value shown to three decimals in the read-only travel distance box, next to the
        /// unit label that DistanceUnit sets.
        /// </summary>
        public double Distance {
            set
            {
                this.text_Mov.Text = String.Format("{0:F3}", value);
            }
            get
            {
                return Convert.ToDouble(this.text_Mov.Text);
            }
        }

        public double[] VisionResualt
        {
            set
            {
                // Like AccuracyErr, this needs at least three elements, for X, Y and angle in that
                // order.
                this.text_TransX.Text = String.Format("{0:F3}", value[0]);
                this.text_TransY.Text = String.Format("{0:F3}", value[1]);
                this.text_TransA.Text = String.Format("{0:F3}", value[2]);
            }
            get
            {
                double[] result = new double[3];
                result[0] = Convert.ToDouble(this.text_TransX.Text);
                result[1] = Convert.ToDouble(this.text_TransY.Text);
                result[2] = Convert.ToDouble(this.text_TransA.Text);
                return result;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string TitleInfo {set => this.labelTitle.Text = value; }
        /// <summary>
        /// 坐标描述
        /// </summary>
        public string RatioDesc {  set => this.label_RatioDesc.Text = value; }
        /// <summary>
        /// 距离单位
        /// </summary>
        public string DistanceUnit {  set => this.distanceUnit.Text = value; }
        #endregion

        /// <summary>
        /// Disposes only the designer components container; the MVVMContext is released through the
        /// handler that DoAfterDisposed registers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Places the two input groups side by side in row 2 of the twelve-column outer table. The
        /// converted-value, distance and error rows sit below them, and the hint label is in row 7.
        /// The result boxes start disabled, coordinate boxes use a three-decimal numeric mask, and
        /// belt position boxes use an integer mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.btn_OK = new InoSimpleButton();
            this.label_RatioDesc = new InoLabelControl();
            this.text_ErrY = new InoTextEdit();
            this.labelControl10 = new InoLabelControl();
            this.text_ErrX = new InoTextEdit();
            this.btn_Calculate = new InoSimpleButton();
            this.labelControl9 = new InoLabelControl();
            this.labelControl8 = new InoLabelControl();
            this.groupControl2 = new InoGroupControl();
            this.inoTableLayoutPanel3 = new InoTableLayoutPanel();
            this.labelControl5 = new InoLabelControl();
            this.btn_GetPosOfTeach = new InoSimpleButton();
            this.text_RobotPointX = new InoTextEdit();
            this.text_BeltTeachPos = new InoTextEdit();
            this.labelControl6 = new InoLabelControl();
            this.labelControl7 = new InoLabelControl();
            this.text_RobotPointY = new InoTextEdit();
            this.labelControl24 = new InoLabelControl();
            this.text_RobotPointA = new InoTextEdit();
            this.labelControl11 = new InoLabelControl();
            this.labelControl12 = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.text_ErrA = new InoTextEdit();
            this.labelControl13 = new InoLabelControl();
            this.labelControl14 = new InoLabelControl();
            this.text_Mov = new InoTextEdit();
            this.distanceUnit = new InoLabelControl();
            this.labelControl15 = new InoLabelControl();
            this.labelControl16 = new InoLabelControl();
            this.text_TransX = new InoTextEdit();
            this.labelControl19 = new InoLabelControl();
            this.labelControl17 = new InoLabelControl();
            this.text_TransY = new InoTextEdit();
            this.labelControl20 = new InoLabelControl();
            this.labelControl18 = new InoLabelControl();
            this.text_TransA = new InoTextEdit();
            this.labelControl21 = new InoLabelControl();
            this.labelControl25 = new InoLabelControl();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.labelControl2 = new InoLabelControl();
            this.text_VisionPointX = new InoTextEdit();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.text_VisionPointY = new InoTextEdit();
            this.text_BeltPhotographPos = new InoTextEdit();
            this.btn_GetPosOfPhotograph = new InoSimpleButton();
            this.labelControl23 = new InoLabelControl();
            this.text_VisionPointA = new InoTextEdit();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_ErrY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_ErrX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_RobotPointX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_BeltTeachPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_RobotPointY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_RobotPointA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_ErrA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_Mov.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_TransX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_TransY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_TransA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_VisionPointX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_VisionPointY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_BeltPhotographPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_VisionPointA.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelTitle, 11);
            this.labelTitle.Location = new System.Drawing.Point(5, 5);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(103, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = UITools.GTR("传送带0：精度验证");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 12;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_OK, 10, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.label_RatioDesc, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.text_ErrY, 5, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl10, 4, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.text_ErrX, 2, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_Calculate, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl9, 1, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl8, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.groupControl2, 5, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl11, 3, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl12, 6, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 7, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.text_ErrA, 8, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl13, 9, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl14, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.text_Mov, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.distanceUnit, 3, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl15, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl16, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.text_TransX, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl19, 3, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl17, 4, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.text_TransY, 5, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl20, 6, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl18, 7, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.text_TransA, 8, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl21, 9, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl25, 0, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.groupControl1, 0, 2);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 9;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(612, 396);
            this.inoTableLayoutPanel1.TabIndex = 10;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_OK.AutoSize = true;
            this.btn_OK.Location = new System.Drawing.Point(527, 342);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(5);
            this.btn_OK.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = UITools.GTR("确认");
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Clicked);
            // 
            // label_RatioDesc
            // 
            this.label_RatioDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.label_RatioDesc, 11);
            this.label_RatioDesc.Location = new System.Drawing.Point(5, 29);
            this.label_RatioDesc.Margin = new System.Windows.Forms.Padding(5);
            this.label_RatioDesc.Name = "label_RatioDesc";
            this.label_RatioDesc.Size = new System.Drawing.Size(108, 14);
            this.label_RatioDesc.TabIndex = 9;
            this.label_RatioDesc.Text = UITools.GTR("当前编码器分辨率：");
            // 
            // text_ErrY
            // 
            this.text_ErrY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_ErrY.EditValue = "0.000";
            this.text_ErrY.Enabled = false;
            this.text_ErrY.Location = new System.Drawing.Point(282, 344);
            this.text_ErrY.Margin = new System.Windows.Forms.Padding(5);
            this.text_ErrY.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_ErrY.Name = "text_ErrY";
            this.text_ErrY.Properties.AutoHeight = false;
            this.text_ErrY.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_ErrY.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_ErrY.Properties.MaskSettings.Set("mask", "f3");
            this.text_ErrY.Size = new System.Drawing.Size(80, 20);
            this.text_ErrY.TabIndex = 7;
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Location = new System.Drawing.Point(264, 347);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(8, 14);
            this.labelControl10.TabIndex = 5;
            this.labelControl10.Text = UITools.GTR("Y");
            // 
            // text_ErrX
            // 
            this.text_ErrX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_ErrX.EditValue = "0.000";
            this.text_ErrX.Enabled = false;
            this.text_ErrX.Location = new System.Drawing.Point(116, 344);
            this.text_ErrX.Margin = new System.Windows.Forms.Padding(5);
            this.text_ErrX.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_ErrX.Name = "text_ErrX";
            this.text_ErrX.Properties.AutoHeight = false;
            this.text_ErrX.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_ErrX.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_ErrX.Properties.MaskSettings.Set("mask", "f3");
            this.text_ErrX.Size = new System.Drawing.Size(80, 20);
            this.text_ErrX.TabIndex = 6;
            // 
            // btn_Calculate
            // 
            this.btn_Calculate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Calculate.AutoSize = true;
            this.btn_Calculate.Location = new System.Drawing.Point(5, 247);
            this.btn_Calculate.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Calculate.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Calculate.Name = "btn_Calculate";
            this.btn_Calculate.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Calculate.Size = new System.Drawing.Size(80, 25);
            this.btn_Calculate.TabIndex = 2;
            this.btn_Calculate.Text = UITools.GTR("计算");
            this.btn_Calculate.Click += new System.EventHandler(this.btn_Calculate_Clicked);
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(99, 347);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(7, 14);
            this.labelControl9.TabIndex = 4;
            this.labelControl9.Text = UITools.GTR("X");
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(5, 347);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 14);
            this.labelControl8.TabIndex = 3;
            this.labelControl8.Text = UITools.GTR("误差值");
            // 
            // groupControl2
            // 
            this.groupControl2.AutoSize = true;
            this.groupControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.SetColumnSpan(this.groupControl2, 5);
            this.groupControl2.Controls.Add(this.inoTableLayoutPanel3);
            this.groupControl2.Location = new System.Drawing.Point(282, 53);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl2.Size = new System.Drawing.Size(219, 184);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = UITools.GTR("示教坐标(自动输入)");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl5, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.btn_GetPosOfTeach, 1, 4);
            this.inoTableLayoutPanel3.Controls.Add(this.text_RobotPointX, 1, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.text_BeltTeachPos, 0, 4);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl6, 0, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl7, 0, 3);
            this.inoTableLayoutPanel3.Controls.Add(this.text_RobotPointY, 1, 1);
            this.inoTableLayoutPanel3.Controls.Add(this.labelControl24, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.text_RobotPointA, 1, 2);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 6;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(205, 149);
            this.inoTableLayoutPanel3.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(5, 8);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(7, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = UITools.GTR("X");
            // 
            // btn_GetPosOfTeach
            // 
            this.btn_GetPosOfTeach.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_GetPosOfTeach.AutoSize = true;
            this.btn_GetPosOfTeach.Location = new System.Drawing.Point(115, 119);
            this.btn_GetPosOfTeach.Margin = new System.Windows.Forms.Padding(5);
            this.btn_GetPosOfTeach.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_GetPosOfTeach.Name = "btn_GetPosOfTeach";
            this.btn_GetPosOfTeach.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_GetPosOfTeach.Size = new System.Drawing.Size(85, 25);
            this.btn_GetPosOfTeach.TabIndex = 6;
            this.btn_GetPosOfTeach.Text = UITools.GTR("取当前位置");
            this.btn_GetPosOfTeach.Click += new System.EventHandler(this.btn_GetPosOfTeach_Clicked);
            // 
            // text_RobotPointX
            // 
            this.text_RobotPointX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_RobotPointX.EditValue = "0.000";
            this.text_RobotPointX.Location = new System.Drawing.Point(115, 5);
            this.text_RobotPointX.Margin = new System.Windows.Forms.Padding(5);
            this.text_RobotPointX.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_RobotPointX.Name = "text_RobotPointX";
            this.text_RobotPointX.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_RobotPointX.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_RobotPointX.Properties.MaskSettings.Set("mask", "f3");
            this.text_RobotPointX.Size = new System.Drawing.Size(80, 20);
            this.text_RobotPointX.TabIndex = 3;
            // 
            // text_BeltTeachPos
            // 
            this.text_BeltTeachPos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_BeltTeachPos.EditValue = "0";
            this.text_BeltTeachPos.Location = new System.Drawing.Point(5, 121);
            this.text_BeltTeachPos.Margin = new System.Windows.Forms.Padding(5);
            this.text_BeltTeachPos.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_BeltTeachPos.Name = "text_BeltTeachPos";
            this.text_BeltTeachPos.Properties.AutoHeight = false;
            this.text_BeltTeachPos.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_BeltTeachPos.Properties.MaskSettings.Set("mask", "d");
            this.text_BeltTeachPos.Size = new System.Drawing.Size(100, 20);
            this.text_BeltTeachPos.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(5, 38);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(8, 14);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = UITools.GTR("Y");
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel3.SetColumnSpan(this.labelControl7, 2);
            this.labelControl7.Location = new System.Drawing.Point(5, 95);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(84, 14);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = UITools.GTR("传送带示教位置");
            // 
            // text_RobotPointY
            // 
            this.text_RobotPointY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_RobotPointY.EditValue = "0.000";
            this.text_RobotPointY.Location = new System.Drawing.Point(115, 35);
            this.text_RobotPointY.Margin = new System.Windows.Forms.Padding(5);
            this.text_RobotPointY.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_RobotPointY.Name = "text_RobotPointY";
            this.text_RobotPointY.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_RobotPointY.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_RobotPointY.Properties.MaskSettings.Set("mask", "f3");
            this.text_RobotPointY.Size = new System.Drawing.Size(80, 20);
            this.text_RobotPointY.TabIndex = 4;
            // 
            // labelControl24
            // 
            this.labelControl24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl24.Location = new System.Drawing.Point(5, 68);
            this.labelControl24.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(8, 14);
            this.labelControl24.TabIndex = 8;
            this.labelControl24.Text = UITools.GTR("A");
            // 
            // text_RobotPointA
            // 
            this.text_RobotPointA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_RobotPointA.EditValue = "0.000";
            this.text_RobotPointA.Location = new System.Drawing.Point(115, 65);
            this.text_RobotPointA.Margin = new System.Windows.Forms.Padding(5);
            this.text_RobotPointA.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_RobotPointA.Name = "text_RobotPointA";
            this.text_RobotPointA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_RobotPointA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_RobotPointA.Properties.MaskSettings.Set("mask", "f3");
            this.text_RobotPointA.Size = new System.Drawing.Size(80, 20);
            this.text_RobotPointA.TabIndex = 9;
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Location = new System.Drawing.Point(234, 347);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(20, 14);
            this.labelControl11.TabIndex = 13;
            this.labelControl11.Text = UITools.GTR("mm");
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Location = new System.Drawing.Point(372, 347);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(20, 14);
            this.labelControl12.TabIndex = 14;
            this.labelControl12.Text = UITools.GTR("mm");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(402, 347);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(8, 14);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = UITools.GTR("A");
            // 
            // text_ErrA
            // 
            this.text_ErrA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_ErrA.EditValue = "0.000";
            this.text_ErrA.Enabled = false;
            this.text_ErrA.Location = new System.Drawing.Point(420, 344);
            this.text_ErrA.Margin = new System.Windows.Forms.Padding(5);
            this.text_ErrA.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_ErrA.Name = "text_ErrA";
            this.text_ErrA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_ErrA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_ErrA.Properties.MaskSettings.Set("mask", "f3");
            this.text_ErrA.Size = new System.Drawing.Size(80, 20);
            this.text_ErrA.TabIndex = 16;
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(511, 347);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(6, 14);
            this.labelControl13.TabIndex = 17;
            this.labelControl13.Text = UITools.GTR("°");
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl14.Location = new System.Drawing.Point(5, 315);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(48, 14);
            this.labelControl14.TabIndex = 18;
            this.labelControl14.Text = UITools.GTR("移动距离");
            // 
            // text_Mov
            // 
            this.text_Mov.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_Mov.EditValue = "0.000";
            this.text_Mov.Enabled = false;
            this.text_Mov.Location = new System.Drawing.Point(116, 312);
            this.text_Mov.Margin = new System.Windows.Forms.Padding(5);
            this.text_Mov.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_Mov.Name = "text_Mov";
            this.text_Mov.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_Mov.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_Mov.Properties.MaskSettings.Set("mask", "f3");
            this.text_Mov.Size = new System.Drawing.Size(80, 20);
            this.text_Mov.TabIndex = 27;
            // 
            // distanceUnit
            // 
            this.distanceUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.distanceUnit.Location = new System.Drawing.Point(234, 315);
            this.distanceUnit.Margin = new System.Windows.Forms.Padding(5);
            this.distanceUnit.Name = "distanceUnit";
            this.distanceUnit.Size = new System.Drawing.Size(20, 14);
            this.distanceUnit.TabIndex = 28;
            this.distanceUnit.Text = UITools.GTR("mm");
            // 
            // labelControl15
            // 
            this.labelControl15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl15.Location = new System.Drawing.Point(5, 285);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(84, 14);
            this.labelControl15.TabIndex = 29;
            this.labelControl15.Text = UITools.GTR("视觉坐标转化值");
            // 
            // labelControl16
            // 
            this.labelControl16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl16.Location = new System.Drawing.Point(99, 285);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(7, 14);
            this.labelControl16.TabIndex = 30;
            this.labelControl16.Text = UITools.GTR("X");
            // 
            // text_TransX
            // 
            this.text_TransX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_TransX.EditValue = "0.000";
            this.text_TransX.Enabled = false;
            this.text_TransX.Location = new System.Drawing.Point(116, 282);
            this.text_TransX.Margin = new System.Windows.Forms.Padding(5);
            this.text_TransX.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_TransX.Name = "text_TransX";
            this.text_TransX.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_TransX.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_TransX.Properties.MaskSettings.Set("mask", "f3");
            this.text_TransX.Size = new System.Drawing.Size(80, 20);
            this.text_TransX.TabIndex = 31;
            // 
            // labelControl19
            // 
            this.labelControl19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl19.Location = new System.Drawing.Point(234, 285);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(20, 14);
            this.labelControl19.TabIndex = 32;
            this.labelControl19.Text = UITools.GTR("mm");
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl17.Location = new System.Drawing.Point(264, 285);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(8, 14);
            this.labelControl17.TabIndex = 33;
            this.labelControl17.Text = UITools.GTR("Y");
            // 
            // text_TransY
            // 
            this.text_TransY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_TransY.EditValue = "0.000";
            this.text_TransY.Enabled = false;
            this.text_TransY.Location = new System.Drawing.Point(282, 282);
            this.text_TransY.Margin = new System.Windows.Forms.Padding(5);
            this.text_TransY.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_TransY.Name = "text_TransY";
            this.text_TransY.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_TransY.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_TransY.Properties.MaskSettings.Set("mask", "f3");
            this.text_TransY.Size = new System.Drawing.Size(80, 20);
            this.text_TransY.TabIndex = 34;
            // 
            // labelControl20
            // 
            this.labelControl20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl20.Location = new System.Drawing.Point(372, 285);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(20, 14);
            this.labelControl20.TabIndex = 35;
            this.labelControl20.Text = UITools.GTR("mm");
            // 
            // labelControl18
            // 
            this.labelControl18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl18.Location = new System.Drawing.Point(402, 285);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(8, 14);
            this.labelControl18.TabIndex = 36;
            this.labelControl18.Text = UITools.GTR("A");
            // 
            // text_TransA
            // 
            this.text_TransA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_TransA.EditValue = "0.000";
            this.text_TransA.Enabled = false;
            this.text_TransA.Location = new System.Drawing.Point(420, 282);
            this.text_TransA.Margin = new System.Windows.Forms.Padding(5);
            this.text_TransA.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_TransA.Name = "text_TransA";
            this.text_TransA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_TransA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_TransA.Properties.MaskSettings.Set("mask", "f3");
            this.text_TransA.Size = new System.Drawing.Size(80, 20);
            this.text_TransA.TabIndex = 37;
            // 
            // labelControl21
            // 
            this.labelControl21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl21.Location = new System.Drawing.Point(511, 285);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(6, 14);
            this.labelControl21.TabIndex = 38;
            this.labelControl21.Text = UITools.GTR("°");
            // 
            // labelControl25
            // 
            this.labelControl25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl25, 11);
            this.labelControl25.Location = new System.Drawing.Point(5, 377);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(245, 14);
            this.labelControl25.TabIndex = 39;
            this.labelControl25.Text = UITools.GTR("提示：误差值 = 示教坐标 - 偏移后的视觉坐标");
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.SetColumnSpan(this.groupControl1, 3);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel2);
            this.groupControl1.Location = new System.Drawing.Point(5, 53);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(219, 184);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = UITools.GTR("视觉坐标(手动输入)");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl2, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.text_VisionPointX, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl3, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl4, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.text_VisionPointY, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.text_BeltPhotographPos, 0, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.btn_GetPosOfPhotograph, 1, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl23, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.text_VisionPointA, 1, 2);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 28);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 6;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(205, 149);
            this.inoTableLayoutPanel2.TabIndex = 7;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 8);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(7, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = UITools.GTR("X");
            // 
            // text_VisionPointX
            // 
            this.text_VisionPointX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_VisionPointX.EditValue = "0.000";
            this.text_VisionPointX.Location = new System.Drawing.Point(115, 5);
            this.text_VisionPointX.Margin = new System.Windows.Forms.Padding(5);
            this.text_VisionPointX.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_VisionPointX.Name = "text_VisionPointX";
            this.text_VisionPointX.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_VisionPointX.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_VisionPointX.Properties.MaskSettings.Set("mask", "f3");
            this.text_VisionPointX.Size = new System.Drawing.Size(80, 20);
            this.text_VisionPointX.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 38);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(8, 14);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = UITools.GTR("Y");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.labelControl4, 2);
            this.labelControl4.Location = new System.Drawing.Point(5, 95);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(84, 14);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = UITools.GTR("传送带拍照位置");
            // 
            // text_VisionPointY
            // 
            this.text_VisionPointY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_VisionPointY.EditValue = "0.000";
            this.text_VisionPointY.Location = new System.Drawing.Point(115, 35);
            this.text_VisionPointY.Margin = new System.Windows.Forms.Padding(5);
            this.text_VisionPointY.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_VisionPointY.Name = "text_VisionPointY";
            this.text_VisionPointY.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_VisionPointY.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_VisionPointY.Properties.MaskSettings.Set("mask", "f3");
            this.text_VisionPointY.Size = new System.Drawing.Size(80, 20);
            this.text_VisionPointY.TabIndex = 3;
            // 
            // text_BeltPhotographPos
            // 
            this.text_BeltPhotographPos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_BeltPhotographPos.EditValue = "0";
            this.text_BeltPhotographPos.Location = new System.Drawing.Point(5, 121);
            this.text_BeltPhotographPos.Margin = new System.Windows.Forms.Padding(5);
            this.text_BeltPhotographPos.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_BeltPhotographPos.Name = "text_BeltPhotographPos";
            this.text_BeltPhotographPos.Properties.AutoHeight = false;
            this.text_BeltPhotographPos.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_BeltPhotographPos.Properties.MaskSettings.Set("mask", "d");
            this.text_BeltPhotographPos.Size = new System.Drawing.Size(100, 20);
            this.text_BeltPhotographPos.TabIndex = 5;
            // 
            // btn_GetPosOfPhotograph
            // 
            this.btn_GetPosOfPhotograph.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_GetPosOfPhotograph.AutoSize = true;
            this.btn_GetPosOfPhotograph.Location = new System.Drawing.Point(115, 119);
            this.btn_GetPosOfPhotograph.Margin = new System.Windows.Forms.Padding(5);
            this.btn_GetPosOfPhotograph.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_GetPosOfPhotograph.Name = "btn_GetPosOfPhotograph";
            this.btn_GetPosOfPhotograph.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_GetPosOfPhotograph.Size = new System.Drawing.Size(85, 25);
            this.btn_GetPosOfPhotograph.TabIndex = 6;
            this.btn_GetPosOfPhotograph.Text = UITools.GTR("取当前位置");
            this.btn_GetPosOfPhotograph.Click += new System.EventHandler(this.btn_GetPosOfPhotograph_Clicked);
            // 
            // labelControl23
            // 
            this.labelControl23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl23.Location = new System.Drawing.Point(5, 68);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(8, 14);
            this.labelControl23.TabIndex = 8;
            this.labelControl23.Text = UITools.GTR("A");
            // 
            // text_VisionPointA
            // 
            this.text_VisionPointA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_VisionPointA.EditValue = "0.000";
            this.text_VisionPointA.Location = new System.Drawing.Point(115, 65);
            this.text_VisionPointA.Margin = new System.Windows.Forms.Padding(5);
            this.text_VisionPointA.MinimumSize = new System.Drawing.Size(70, 20);
            this.text_VisionPointA.Name = "text_VisionPointA";
            this.text_VisionPointA.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.text_VisionPointA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.text_VisionPointA.Properties.MaskSettings.Set("mask", "f3");
            this.text_VisionPointA.Size = new System.Drawing.Size(80, 20);
            this.text_VisionPointA.TabIndex = 9;
            // 
            // AccuracyVerificationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AccuracyVerificationPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(622, 406);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_ErrY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_ErrX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_RobotPointX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_BeltTeachPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_RobotPointY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_RobotPointA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_ErrA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_Mov.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_TransX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_TransY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_TransA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_VisionPointX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_VisionPointY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_BeltPhotographPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_VisionPointA.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
