/*
 * Shows a page with two captured positions, each with X, Y, Z and an encoder count, and three
 * read-only results: resolution, resolution error and movement deviation. Each button click raises
 * a private event that DoDataBind subscribed to the presenter. The presenter reads the inputs
 * through the public properties and writes the results back through their setters. The MVVM
 * context creates that presenter with this page as its constructor argument. The presenter's
 * Authority value decides whether the capture inputs are enabled, both on load and on every
 * ViewShowRefresh.
 */
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Utils.IoC;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public class EncoderResolutionVerificationPage : DevExpress.XtraEditors.XtraUserControl, IEncoderResolutionVerificationPage, IView, IStepPage
    {
        /// <summary>
        /// Fetched once from the MVVM context in DoDataBind and read by RefreshControlShow. The
        /// Disposed handler clears only _mvvmContext, never this field.
        /// </summary>
        private EncoderResolutionVerificationPresenter _presenter;
        /// <summary>
        /// Holds the presenter instance that both _presenter and the Presenter property resolve.
        /// The Disposed handler set up in DoAfterDisposed sets it to null.
        /// </summary>
        private MVVMContext _mvvmContext;

        private InoSimpleButton btnGetPoint1;
        private InoSimpleButton btnGetPoint2;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoTextEdit editP1_x;
        private InoTextEdit editP1_y;
        private InoTextEdit editP1_z;
        private InoTextEdit editP1_Encoder;
        private InoTextEdit editP2_x;
        private InoTextEdit editP2_y;
        private InoTextEdit editP2_z;
        private InoTextEdit editP2_Encoder;
        private InoSimpleButton btnCalculate;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControl6;
        private InoLabelControl labelMovingDirectionError;
        private InoTextEdit editEncoderResolution;
        private InoTextEdit editResolutionErr;
        private InoTextEdit editMovingDirectionErr;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        private System.ComponentModel.IContainer components = null;

        #region IView 必备项

        /// <summary>
        /// The page passes controller on to the presenter and keeps no reference to it.
        /// </summary>
        public EncoderResolutionVerificationPage(object controller)
        {
            // Order matters. The controls must exist before handlers use them, and the MVVM
            // context must exist before DoDataBind asks it for the view model.
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            this.Load += OnViewLoad;
            // Runs after DoDataBind, because _presenter is only assigned there. If the controller
            // is not a Controller, the presenter receives null.
            _presenter.Controller = controller as BLL.ControllerManager.Controller;
            DoAfterDisposed();
        }

        public IPresenter<IView> Presenter
        {
            // Resolves through the same MVVM context as _presenter, so both refer to one view
            // model instance.
            get { return _mvvmContext.GetViewModel<EncoderResolutionVerificationPresenter>(); }
        }

        /// <summary>
        /// Explicit implementation that forwards to Control.Name. The designer sets that name to
        /// the class name.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        public void InitMvvmContext()
        {
            // The view passes itself as the constructor argument, so the presenter can read and
            // write this page's properties.
            _mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(EncoderResolutionVerificationPresenter) };
        }

        public void DoDataBind()
        {
            // Every page event is routed to this one presenter. A handler is subscribed once per
            // construction.
            _presenter = _mvvmContext.GetViewModel<EncoderResolutionVerificationPresenter>();
            this.ViewLoadEvent += _presenter.OnViewLoad;
            this.GetPoint1Event += _presenter.OnGetPoint1;
            this.GetPoint2Event += _presenter.OnGetPoint2;
            this.CalculateEvent += _presenter.OnCalculate;
            this.InitShowPageEvent += _presenter.OnInitShowPage;
        }

        /// <summary>
        /// Both arguments are ignored. Every refresh type only re-applies enabling from the
        /// presenter's current Authority.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }

        /// <summary>
        /// Called once from the constructor, so one handler is registered. Because of the
        /// null-conditional call and the null assignment, a second Disposed notification does
        /// nothing.
        /// </summary>
        public void DoAfterDisposed()
        {
            // The MVVM context and its view model live exactly as long as this control. After
            // disposal, _mvvmContext is null.
            this.Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        #endregion

        /// <summary>
        /// 刷新控件的可用性等
        /// </summary>
        private void RefreshControlShow()
        {
            // Only the capture inputs and the calculate button follow authority. The three result
            // fields are disabled in the designer and stay read-only.
            bool authority = _presenter.Authority;
            this.btnGetPoint1.Enabled = authority;
            this.editP1_x.Enabled = authority;
            this.editP1_y.Enabled = authority;
            this.editP1_z.Enabled = authority;
            this.editP1_Encoder.Enabled = authority;
            this.btnGetPoint2.Enabled = authority;
            this.editP2_x.Enabled = authority;
            this.editP2_y.Enabled = authority;
            this.editP2_z.Enabled = authority;
            this.editP2_Encoder.Enabled = authority;
            this.btnCalculate.Enabled = authority;
            
        }

        /// <summary>
        /// 本页面第一次加载的时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnViewLoad(object sender, EventArgs e)
        {
            // Raised before the refresh so the presenter can update Authority during load, before
            // the controls read it.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
            //刷新可用性
            RefreshControlShow();
        }

        /// <summary>
        /// 根据当前的语言更改显示内容
        /// </summary>
        private void Language()
        {
            // Must cover every caption that depends on language. labelControl1 to labelControl3
            // show axis letters and are set only in the designer.
            this.btnGetPoint1.Text = UITools.GTR("取第一点");
            this.btnGetPoint2.Text = UITools.GTR("取第二点");
            this.labelControl4.Text = UITools.GTR("编码器");
            this.btnCalculate.Text = UITools.GTR("计算");
            this.labelControl5.Text = UITools.GTR("本次分辨率");
            this.labelControl6.Text = UITools.GTR("分辨率误差值");
            this.labelMovingDirectionError.Text = UITools.GTR("传送带运动方向偏差");
        }

        #region IPage接口

        /// <summary>
        /// 页面进入
        /// </summary>
        public void PageEnter()
        {
            
        }

        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            
        }

        /// <summary>
        /// Defers entirely to the presenter. The page itself holds no state to reset.
        /// </summary>
        public void InitShowPage()
        {
            EventTrigger.TriggerEvent(InitShowPageEvent, null, EventArgs.Empty);
        }

        #endregion

        #region 触发事件

        /// <summary>
        /// Raised from OnViewLoad with null EventArgs, unlike the other events here, which pass
        /// EventArgs.Empty. Handlers must accept a null argument.
        /// </summary>
        private event EventHandler ViewLoadEvent;

        /// <summary>
        /// Raised only by InitShowPage and handled by the presenter's OnInitShowPage.
        /// </summary>
        private event EventHandler InitShowPageEvent;

        /// <summary>
        /// 读取当前点事件
        /// </summary>
        private event EventHandler GetPoint1Event;

        /// <summary>
        /// Counterpart of GetPoint1Event for the second point, raised only by btnGetPoint2_Click.
        /// </summary>
        private event EventHandler GetPoint2Event;

        #endregion

        #region 界面动作

        /// <summary>
        /// Wired in InitializeComponent. The presenter receives a null sender, so it tells the two
        /// points apart only by which event was raised.
        /// </summary>
        private void btnGetPoint1_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetPoint1Event, null, EventArgs.Empty);
            
        }

        private void btnGetPoint2_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetPoint2Event, null, EventArgs.Empty);
        }

        
        /// <summary>
        /// Declared among the point actions but raised only from btnCalculate_Click.
        /// </summary>
        private event EventHandler CalculateEvent;

        #endregion

        #region 点击事件

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(CalculateEvent, null, EventArgs.Empty);
        }

        #endregion

        #region 属性

        #region Point 

        /// <summary>
        /// 获取到的Point的位置信息,double[]
        /// </summary>
        public double[] Point1
        {
            get
            {
                // Parses with the current culture. Text that is empty or not numeric throws
                // FormatException instead of returning a default.
                double[] p = { Convert.ToDouble(this.editP1_x.Text), Convert.ToDouble(this.editP1_y.Text), 
                               Convert.ToDouble(this.editP1_z.Text) };

                return p;
            }
            set
            {
                // Arrays that do not hold exactly x, y and z are ignored, so the fields keep their
                // previous values.
                if (value.Length != 3) return;
                // Rounded to three decimals for display, e.g. 12.3456 becomes "12.346". Reading it
                // back through the getter returns the rounded value.
                this.editP1_x.Text = String.Format("{0:F3}", value[0]);
                this.editP1_y.Text = String.Format("{0:F3}", value[1]);
                this.editP1_z.Text = String.Format("{0:F3}", value[2]);
            }
        }

        /// <summary>
        /// The designer gives this field an integer "d" mask and the initial text "0", so the
        /// getter returns 0 until a value is written.
        /// </summary>
        public long Encoder1
        {
            // Throws on empty or non-integer text. An overflowing value throws OverflowException.
            get { return Convert.ToInt64(this.editP1_Encoder.Text); }
            // "D" writes the plain integer with no grouping, e.g. -15000 becomes "-15000".
            set { this.editP1_Encoder.Text = String.Format("{0:D}", value); }
        }

        /// <summary>
        /// Second captured position, laid out in table row 2 beside btnGetPoint2, with the same
        /// formatting as Point1.
        /// </summary>
        public double[] Point2
        {
            get
            {
                // Same parsing rules as Point1: culture-dependent, and throws on empty or invalid
                // text.
                double[] p = { Convert.ToDouble(this.editP2_x.Text), Convert.ToDouble(this.editP2_y.Text),
                               Convert.ToDouble(this.editP2_z.Text) };

                return p;
            }
            set
            {
                // Only a three-element array updates the fields. Any other length leaves them
                // unchanged.
                if (value.Length != 3) return;
                this.editP2_x.Text = String.Format("{0:F3}", value[0]);
                this.editP2_y.Text = String.Format("{0:F3}", value[1]);
                this.editP2_z.Text = String.Format("{0:F3}", value[2]);
            }
        }

        /// <summary>
        /// Same rules as Encoder1. The text is a plain integer written with "D", and the getter
        /// throws on empty or non-integer text.
        /// </summary>
        public long Encoder2
        {
            get { return Convert.ToInt64(this.editP2_Encoder.Text); }
            set { this.editP2_Encoder.Text = String.Format("{0:D}", value); }
        }

        /// <summary>
        /// The getter parses with the current culture. The setter rounds to three decimals, for
        /// example 2048.4567 is shown as "2048.457". The field is disabled in the designer, so this
        /// setter is the only way its text changes after start-up.
        /// </summary>
        public double Resolution
        {
            get { return Convert.ToDouble(this.editEncoderResolution.Text); }
            set { this.editEncoderResolution.Text = String.Format("{0:F3}", value); }
        }

        /// <summary>
        /// Written in the same three-decimal form as Resolution. The field starts as "0.000", so
        /// the getter returns 0 before any calculation.
        /// </summary>
        public double ResolutionErr
        {
            get { return Convert.ToDouble(this.editResolutionErr.Text); }
            set { this.editResolutionErr.Text = String.Format("{0:F3}", value); }
        }

        /// <summary>
        /// The field shows the deviation in degrees or in millimetres, depending on the captions
        /// BeltType last set.
        /// </summary>
        public double MovingDirectionErr
        {
            get { return Convert.ToDouble(this.editMovingDirectionErr.Text); }
            // Double.Equals treats NaN as equal to NaN, unlike ==, so this branch does catch a NaN
            // result and shows it literally.
            set { if (value.Equals(Double.NaN))
                    this.editMovingDirectionErr.Text = "NaN";
                else
                    this.editMovingDirectionErr.Text = String.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// There is no getter, so the page cannot report which mode it shows. The captions set here
        /// replace the designer defaults, which match the 0 case.
        /// </summary>
        public int BeltType
        {
            // Write-only. It changes label captions only, never the numeric fields.
            set
            {
                // A value of 0 labels the results in linear units: deviation in degrees and
                // resolution in pulse/mm. Any other value switches to position deviation in mm and
                // resolution per degree.
                this.labelMovingDirectionError.Text = 0 == value ? DTOTools.GTR("传送带运动方向偏差(°)") : DTOTools.GTR("传送带运动位置偏差(mm)");
                this.labelControl6.Text = 0 == value ? DTOTools.GTR("分辨率误差值(pulse/mm)") : DTOTools.GTR("分辨率误差值") + "(pluse/°)";
                this.labelControl5.Text = 0 == value ? DTOTools.GTR("本次分辨率(pulse/mm)") : DTOTools.GTR("本次分辨率") + "(pluse/°)";
            }
        }

        #endregion

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// base.Dispose raises the Disposed event, so the handler from DoAfterDisposed releases the
        /// MVVM context after the components here are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components. The check
            // keeps disposal from throwing in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table of 6 columns and 8 rows. Row 0 holds the axis and encoder headers. Rows 1
        /// and 2 each hold a capture button followed by X, Y, Z and encoder fields. Row 3 holds the
        /// calculate button, and rows 4 to 6 hold the labelled results. Coordinate and result
        /// fields use a three-decimal numeric mask and encoder fields an integer mask, matching the
        /// F3 and D formats the property setters write. The BeginInit and EndInit calls bracket
        /// each editor's property setup, and the layout calls do the same for the table.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGetPoint1 = new InoSimpleButton();
            this.btnGetPoint2 = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.btnCalculate = new InoSimpleButton();
            this.labelControl5 = new InoLabelControl();
            this.labelControl6 = new InoLabelControl();
            this.labelMovingDirectionError = new InoLabelControl();
            this.editMovingDirectionErr = new InoTextEdit();
            this.editResolutionErr = new InoTextEdit();
            this.editEncoderResolution = new InoTextEdit();
            this.editP2_Encoder = new InoTextEdit();
            this.editP2_z = new InoTextEdit();
            this.editP2_y = new InoTextEdit();
            this.editP2_x = new InoTextEdit();
            this.editP1_Encoder = new InoTextEdit();
            this.editP1_z = new InoTextEdit();
            this.editP1_y = new InoTextEdit();
            this.editP1_x = new InoTextEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.editMovingDirectionErr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editResolutionErr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editEncoderResolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP2_Encoder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP2_z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP2_y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP2_x.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP1_Encoder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP1_z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP1_y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP1_x.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGetPoint1
            // 
            this.btnGetPoint1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetPoint1.AutoSize = true;
            this.btnGetPoint1.Location = new System.Drawing.Point(5, 29);
            this.btnGetPoint1.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetPoint1.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetPoint1.Name = "btnGetPoint1";
            this.btnGetPoint1.Size = new System.Drawing.Size(80, 25);
            this.btnGetPoint1.TabIndex = 0;
            this.btnGetPoint1.Text = UITools.GTR("取第一点");
            this.btnGetPoint1.Click += new System.EventHandler(this.btnGetPoint1_Click);
            // 
            // btnGetPoint2
            // 
            this.btnGetPoint2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetPoint2.AutoSize = true;
            this.btnGetPoint2.Location = new System.Drawing.Point(5, 64);
            this.btnGetPoint2.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetPoint2.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetPoint2.Name = "btnGetPoint2";
            this.btnGetPoint2.Size = new System.Drawing.Size(80, 25);
            this.btnGetPoint2.TabIndex = 1;
            this.btnGetPoint2.Text = UITools.GTR("取第二点");
            this.btnGetPoint2.Click += new System.EventHandler(this.btnGetPoint2_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(95, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(7, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = UITools.GTR("X");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(192, 5);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(8, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = UITools.GTR("Y");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(289, 5);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(7, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = UITools.GTR("Z");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(386, 5);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = UITools.GTR("编码器");
            // 
            // btnCalculate
            // 
            this.btnCalculate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalculate.AutoSize = true;
            this.btnCalculate.Location = new System.Drawing.Point(5, 99);
            this.btnCalculate.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalculate.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(80, 25);
            this.btnCalculate.TabIndex = 14;
            this.btnCalculate.Text = UITools.GTR("计算");
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl5, 2);
            this.labelControl5.Location = new System.Drawing.Point(5, 137);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(123, 14);
            this.labelControl5.TabIndex = 15;
            this.labelControl5.Text = UITools.GTR("本次分辨率(pulse/mm)");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl6, 2);
            this.labelControl6.Location = new System.Drawing.Point(5, 167);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(135, 14);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = UITools.GTR("分辨率误差值(pulse/mm)");
            // 
            // labelMovingDirectionError
            // 
            this.labelMovingDirectionError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelMovingDirectionError, 2);
            this.labelMovingDirectionError.Location = new System.Drawing.Point(5, 197);
            this.labelMovingDirectionError.Margin = new System.Windows.Forms.Padding(5);
            this.labelMovingDirectionError.Name = "labelMovingDirectionError";
            this.labelMovingDirectionError.Size = new System.Drawing.Size(124, 14);
            this.labelMovingDirectionError.TabIndex = 17;
            this.labelMovingDirectionError.Text = UITools.GTR("传送带运动方向偏差(°)");
            // 
            // editMovingDirectionErr
            // 
            this.editMovingDirectionErr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editMovingDirectionErr.EditValue = "0.000";
            this.editMovingDirectionErr.Enabled = false;
            this.editMovingDirectionErr.Location = new System.Drawing.Point(192, 194);
            this.editMovingDirectionErr.Margin = new System.Windows.Forms.Padding(5);
            this.editMovingDirectionErr.MinimumSize = new System.Drawing.Size(70, 20);
            this.editMovingDirectionErr.Name = "editMovingDirectionErr";
            this.editMovingDirectionErr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editMovingDirectionErr.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editMovingDirectionErr.Properties.MaskSettings.Set("mask", "f3");
            this.editMovingDirectionErr.Size = new System.Drawing.Size(87, 20);
            this.editMovingDirectionErr.TabIndex = 20;
            // 
            // editResolutionErr
            // 
            this.editResolutionErr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editResolutionErr.EditValue = "0.000";
            this.editResolutionErr.Enabled = false;
            this.editResolutionErr.Location = new System.Drawing.Point(192, 164);
            this.editResolutionErr.Margin = new System.Windows.Forms.Padding(5);
            this.editResolutionErr.MinimumSize = new System.Drawing.Size(70, 20);
            this.editResolutionErr.Name = "editResolutionErr";
            this.editResolutionErr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editResolutionErr.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editResolutionErr.Properties.MaskSettings.Set("mask", "f3");
            this.editResolutionErr.Size = new System.Drawing.Size(87, 20);
            this.editResolutionErr.TabIndex = 19;
            // 
            // editEncoderResolution
            // 
            this.editEncoderResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editEncoderResolution.EditValue = "0.000";
            this.editEncoderResolution.Enabled = false;
            this.editEncoderResolution.Location = new System.Drawing.Point(192, 134);
            this.editEncoderResolution.Margin = new System.Windows.Forms.Padding(5);
            this.editEncoderResolution.MinimumSize = new System.Drawing.Size(70, 20);
            this.editEncoderResolution.Name = "editEncoderResolution";
            this.editEncoderResolution.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editEncoderResolution.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editEncoderResolution.Properties.MaskSettings.Set("mask", "f3");
            this.editEncoderResolution.Size = new System.Drawing.Size(87, 20);
            this.editEncoderResolution.TabIndex = 18;
            // 
            // editP2_Encoder
            // 
            this.editP2_Encoder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editP2_Encoder.EditValue = "0";
            this.editP2_Encoder.Location = new System.Drawing.Point(386, 66);
            this.editP2_Encoder.Margin = new System.Windows.Forms.Padding(5);
            this.editP2_Encoder.MinimumSize = new System.Drawing.Size(70, 20);
            this.editP2_Encoder.Name = "editP2_Encoder";
            this.editP2_Encoder.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editP2_Encoder.Properties.MaskSettings.Set("mask", "d");
            this.editP2_Encoder.Size = new System.Drawing.Size(87, 20);
            this.editP2_Encoder.TabIndex = 13;
            // 
            // editP2_z
            // 
            this.editP2_z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editP2_z.EditValue = "0.000";
            this.editP2_z.Location = new System.Drawing.Point(289, 66);
            this.editP2_z.Margin = new System.Windows.Forms.Padding(5);
            this.editP2_z.MinimumSize = new System.Drawing.Size(70, 20);
            this.editP2_z.Name = "editP2_z";
            this.editP2_z.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editP2_z.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editP2_z.Properties.MaskSettings.Set("mask", "f3");
            this.editP2_z.Size = new System.Drawing.Size(87, 20);
            this.editP2_z.TabIndex = 12;
            // 
            // editP2_y
            // 
            this.editP2_y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editP2_y.EditValue = "0.000";
            this.editP2_y.Location = new System.Drawing.Point(192, 66);
            this.editP2_y.Margin = new System.Windows.Forms.Padding(5);
            this.editP2_y.MinimumSize = new System.Drawing.Size(70, 20);
            this.editP2_y.Name = "editP2_y";
            this.editP2_y.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editP2_y.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editP2_y.Properties.MaskSettings.Set("mask", "f3");
            this.editP2_y.Size = new System.Drawing.Size(87, 20);
            this.editP2_y.TabIndex = 11;
            // 
            // editP2_x
            // 
            this.editP2_x.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editP2_x.EditValue = "0.000";
            this.editP2_x.Location = new System.Drawing.Point(95, 66);
            this.editP2_x.Margin = new System.Windows.Forms.Padding(5);
            this.editP2_x.MinimumSize = new System.Drawing.Size(70, 20);
            this.editP2_x.Name = "editP2_x";
            this.editP2_x.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editP2_x.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editP2_x.Properties.MaskSettings.Set("mask", "f3");
            this.editP2_x.Size = new System.Drawing.Size(87, 20);
            this.editP2_x.TabIndex = 10;
            // 
            // editP1_Encoder
            // 
            this.editP1_Encoder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editP1_Encoder.EditValue = "0";
            this.editP1_Encoder.Location = new System.Drawing.Point(386, 31);
            this.editP1_Encoder.Margin = new System.Windows.Forms.Padding(5);
            this.editP1_Encoder.MinimumSize = new System.Drawing.Size(70, 20);
            this.editP1_Encoder.Name = "editP1_Encoder";
            this.editP1_Encoder.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editP1_Encoder.Properties.MaskSettings.Set("mask", "d");
            this.editP1_Encoder.Size = new System.Drawing.Size(87, 20);
            this.editP1_Encoder.TabIndex = 9;
            // 
            // editP1_z
            // 
            this.editP1_z.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editP1_z.EditValue = "0.000";
            this.editP1_z.Location = new System.Drawing.Point(289, 31);
            this.editP1_z.Margin = new System.Windows.Forms.Padding(5);
            this.editP1_z.MinimumSize = new System.Drawing.Size(70, 20);
            this.editP1_z.Name = "editP1_z";
            this.editP1_z.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editP1_z.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editP1_z.Properties.MaskSettings.Set("mask", "f3");
            this.editP1_z.Size = new System.Drawing.Size(87, 20);
            this.editP1_z.TabIndex = 8;
            // 
            // editP1_y
            // 
            this.editP1_y.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editP1_y.EditValue = "0.000";
            this.editP1_y.Location = new System.Drawing.Point(192, 31);
            this.editP1_y.Margin = new System.Windows.Forms.Padding(5);
            this.editP1_y.MinimumSize = new System.Drawing.Size(70, 20);
            this.editP1_y.Name = "editP1_y";
            this.editP1_y.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editP1_y.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editP1_y.Properties.MaskSettings.Set("mask", "f3");
            this.editP1_y.Size = new System.Drawing.Size(87, 20);
            this.editP1_y.TabIndex = 7;
            // 
            // editP1_x
            // 
            this.editP1_x.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editP1_x.EditValue = "0.000";
            this.editP1_x.Location = new System.Drawing.Point(95, 31);
            this.editP1_x.Margin = new System.Windows.Forms.Padding(5);
            this.editP1_x.MinimumSize = new System.Drawing.Size(70, 20);
            this.editP1_x.Name = "editP1_x";
            this.editP1_x.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editP1_x.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editP1_x.Properties.MaskSettings.Set("mask", "f3");
            this.editP1_x.Size = new System.Drawing.Size(87, 20);
            this.editP1_x.TabIndex = 6;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetPoint1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.editP1_x, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.editMovingDirectionErr, 1, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.editP1_y, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMovingDirectionError, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.editResolutionErr, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.editP1_z, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.editEncoderResolution, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.editP1_Encoder, 4, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCalculate, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.editP2_Encoder, 4, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetPoint2, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.editP2_z, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.editP2_x, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.editP2_y, 2, 2);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 8;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(478, 219);
            this.inoTableLayoutPanel1.TabIndex = 25;
            // 
            // EncoderResolutionVerificationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "EncoderResolutionVerificationPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(498, 239);
            ((System.ComponentModel.ISupportInitialize)(this.editMovingDirectionErr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editResolutionErr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editEncoderResolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP2_Encoder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP2_z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP2_y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP2_x.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP1_Encoder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP1_z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP1_y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editP1_x.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
