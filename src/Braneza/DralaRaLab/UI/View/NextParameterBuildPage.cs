/*
 * Shows eight calibration values (average and maximum error, millimetres per pixel and tool
 * offset, each for X and Y) in a grid of numeric text edits. The constructor builds the controls,
 * has a DevExpress MVVM context create the presenter with this view as its argument, and gives
 * that presenter the Controller. It then copies the presenter's load and save handlers into the
 * page. Showing or refreshing the page runs the load handler, which fills the edits through the
 * write-only ErrorParameters array; SaveData runs the save handler. Disposing the control releases
 * the MVVM context.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Serves as an ISubPage, so a host can call ViewShowRefresh, and as an IView, whose Name is
    /// mapped explicitly at the end of the class.
    /// </summary>
    public class NextParameterBuildPage : XtraUserControl, ISubPage, INextParameterBuildPage, IView
    {
        /// <summary>
        /// Owns the presenter instance; it is null once the control has been disposed.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        /// <summary>
        /// Holds the same presenter instance the context returns, so DoDataBind can read its
        /// handlers without asking the context again.
        /// </summary>
        private NextParameterBuildPagePresenter _presenter;
        /// <summary>
        /// The presenter receives this value only once, in InitMvvmContext, so assigning this
        /// property after construction does not reach the presenter.
        /// </summary>
        public Controller Controller { get; set; }

        #region 
        /// <summary>
        /// LoadData invokes whatever delegate this field holds when it runs, so code that replaces
        /// the field changes what loading does.
        /// </summary>
        public Action OnViewLoad;
        /// <summary>
        /// SaveData invokes this delegate when it runs; nothing in this class calls SaveData
        /// itself.
        /// </summary>
        public Action OnSaveData;
        #endregion

        #region 
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The eight edits are written only by the ErrorParameters setter, in array order from
        /// index 0 to 7.
        /// </summary>
        private InoTextEdit editXavgError;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoTextEdit editYavgError;
        private InoTextEdit editXmaxError;
        private InoLabelControl labelControl6;
        private InoLabelControl labelControl5;
        private InoTextEdit editYmaxError;
        private InoTextEdit editXmmPerPixel;
        private InoLabelControl labelControl8;
        private InoLabelControl labelControl7;
        private InoTextEdit editYmmPerPixel;
        private InoTextEdit editToolOffsetX;
        private InoLabelControl labelControl10;
        private InoLabelControl labelControl9;
        private InoTextEdit editToolOffsetY;
        /// <summary>
        /// Hosts the layout table; the constructor passes it to SetEditListControlEnable.
        /// </summary>
        private InoGroupControl groupControlError;
        /// <summary>
        /// A 4 by 4 grid: labels sit in columns 0 and 2 and edits in columns 1 and 3, with one row
        /// each for average error, maximum error, mm per pixel and tool offset.
        /// </summary>
        private InoTableLayoutPanel tableLayoutPanel1;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public NextParameterBuildPage(Controller controller)
        {
            // Every control must exist before the constructor's later steps, since the group
            // control call and the presenter's load path both use them.
            InitializeComponent();
            this.Controller = controller;
            // InitMvvmContext must run after Controller is set so that the presenter receives the
            // controller, and before DoDataBind, which reads _presenter.
            this.InitMvvmContext();
            this.DoDataBind();
            CommonHandleControl.SetEditListControlEnable(this.groupControlError);
            // Registers the release of the MVVM context when the control is disposed.
            DoAfterDisposed();
        }

        /// <summary>
        /// 多语言设置 所有显示控件均设置多语言
        /// </summary>
        private void Language()
        {
            // The unit and colon are appended outside the translation key, so only the descriptive
            // text is looked up.
            this.labelControl3.Text = UITools.GTR("X方向平均误差") + "(mm)：";
            this.labelControl4.Text = UITools.GTR("Y方向平均误差") + "(mm)：";
            this.labelControl6.Text = UITools.GTR("X方向最大误差") + "(mm)：";
            this.labelControl5.Text = UITools.GTR("Y方向最大误差") + "(mm)：";
            this.labelControl8.Text = UITools.GTR("X方向单位像素尺寸") + "(mm)：";
            this.labelControl7.Text = UITools.GTR("Y方向单位像素尺寸") + "(mm)：";
            this.labelControl10.Text = UITools.GTR("标定工具x方向偏移") + "(mm)：";
            this.labelControl9.Text = UITools.GTR("标定工具Y方向偏移") + "(mm)：";
            this.groupControlError.Text = UITools.GTR("误差参数");
        }

        /// <summary>
        /// this view控制类
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                // Returns the view model held by the MVVM context, the same one stored in
                // _presenter when the page was built.
                return this._mvvmContext.GetViewModel<NextParameterBuildPagePresenter>();
            }
        }

        #region 窗口初始化

        /// <summary>  
        /// 初始化MVVM关系，并自动生成对应的 Presenter,第一个泛型参数是View类型，第二个泛型参数是 Presenter类型  
        /// </summary>  
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter passes this view to the presenter's constructor, and
            // ViewModelType selects which class the context creates.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(NextParameterBuildPagePresenter) };
            // The presenter is created by the MVVM context with this view as its constructor
            // argument, so it only exists after the context is set up, and the Controller must be
            // handed to it here.
            this._presenter = _mvvmContext.GetViewModel<NextParameterBuildPagePresenter>();
            this._presenter.Controller = this.Controller;
        }

        /// <summary>  
        /// 数据绑定  
        /// </summary>  
        public void DoDataBind()
        {
            // The Load handler only fires once the control is first shown, so the presenter fills
            // the fields when the page opens rather than during construction.
            this.Load += NextParameterBuildPage_Load;
            // The presenter's handlers are copied into these fields, so they must be bound after
            // InitMvvmContext has set _presenter.
            this.OnViewLoad = _presenter.OnViewLoad;
            this.OnSaveData = _presenter.OnSaveData;
        }

        /// <summary>
        /// Routes first display through LoadData, the same path ViewShowRefresh uses, so both cases
        /// fill the edits in the same way.
        /// </summary>
        private void NextParameterBuildPage_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }

        /// <summary>
        /// 子页面生命周期绑定
        /// </summary>
        /// <param name="controller">页面数据源</param>
        /// <param name="refreshType">界面刷新类型</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Reloads the fields on a refresh (showing the page reloads them through LoadData);
            // the MVVM context is released once by the handler registered in DoAfterDisposed.
            this.LoadData();
        }

        /// <summary>  
        /// 窗体销毁完成后执行方法，将MVVM关系释放掉  
        /// </summary>  
        public void DoAfterDisposed()
        {
            // The context is set to null after disposal so that any other Disposed handler skips
            // it.
            this.Disposed += new EventHandler((object sender, EventArgs args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            });
        }

        #endregion

        #region

        /// <summary>
        /// 误差参数
        /// </summary>
        public double[] ErrorParameters
        {
            // Write-only: there is no getter, so values typed into the edits cannot be read back
            // through this property.
            set
            {
                // Requires at least 8 elements (index 0 to 7), or the setter throws
                // IndexOutOfRangeException; any elements past index 7 are ignored. The order is
                // fixed: average X, average Y, maximum X, maximum Y, mm per pixel X and Y, tool
                // offset X and Y.
                this.editXavgError.Text = string.Format("{0:F3}", value[0]);
                // Each value is rounded to three decimals to match the "f3" edit mask, e.g.
                // 0.12345 is shown as "0.123".
                this.editYavgError.Text = string.Format("{0:F3}", value[1]);
                // string.Format uses the current culture, so the decimal separator follows the
                // thread culture; under a culture that uses a comma, 0.5 is shown as "0,500".
                this.editXmaxError.Text = string.Format("{0:F3}", value[2]);
                this.editYmaxError.Text = string.Format("{0:F3}", value[3]);
                this.editXmmPerPixel.Text = string.Format("{0:F3}", value[4]);
                this.editYmmPerPixel.Text = string.Format("{0:F3}", value[5]);
                this.editToolOffsetX.Text = string.Format("{0:F3}", value[6]);
                this.editToolOffsetY.Text = string.Format("{0:F3}", value[7]);
            }
        }

        #endregion

        #region 数据操作
        /// <summary>
        /// 数据欲在界面显示
        /// </summary>
        public void LoadData()
        {
            // Passes no sender or arguments; the presenter's OnViewLoad is expected to push values
            // back through ErrorParameters.
            EventTrigger.TriggerEvent(this.OnViewLoad, null, null);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData()
        {
            // Nothing is read from the edits here; whatever delegate OnSaveData holds at this
            // point does all the work.
            EventTrigger.TriggerEvent(this.OnSaveData, null, null);
        }
        #endregion

        #region 控件类别

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so this branch runs only if other code
            // assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class disposes the child controls and raises Disposed, which runs the
            // handler from DoAfterDisposed that releases the MVVM context.
            base.Dispose(disposing);
        }

        #region 代码生成的初始化

        /// <summary>
        /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket the setup so that
        /// layout runs once at the end. The table places each control by its cell, so the Location
        /// values set here are replaced. Each edit uses a numeric "f3" mask that also serves as its
        /// display format.
        /// </summary>
        private void InitializeComponent()
        {
            this.editXavgError = new SyvaTia.Business.InoTextEdit();
            this.labelControl3 = new SyvaTia.Business.InoLabelControl();
            this.labelControl4 = new SyvaTia.Business.InoLabelControl();
            this.editYavgError = new SyvaTia.Business.InoTextEdit();
            this.editXmaxError = new SyvaTia.Business.InoTextEdit();
            this.labelControl6 = new SyvaTia.Business.InoLabelControl();
            this.labelControl5 = new SyvaTia.Business.InoLabelControl();
            this.editYmaxError = new SyvaTia.Business.InoTextEdit();
            this.editXmmPerPixel = new SyvaTia.Business.InoTextEdit();
            this.labelControl8 = new SyvaTia.Business.InoLabelControl();
            this.labelControl7 = new SyvaTia.Business.InoLabelControl();
            this.editYmmPerPixel = new SyvaTia.Business.InoTextEdit();
            this.editToolOffsetX = new SyvaTia.Business.InoTextEdit();
            this.labelControl10 = new SyvaTia.Business.InoLabelControl();
            this.labelControl9 = new SyvaTia.Business.InoLabelControl();
            this.editToolOffsetY = new SyvaTia.Business.InoTextEdit();
            this.groupControlError = new SyvaTia.Business.InoGroupControl();
            this.tableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.editXavgError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYavgError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editXmaxError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYmaxError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editXmmPerPixel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYmmPerPixel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editToolOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editToolOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlError)).BeginInit();
            this.groupControlError.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editXavgError
            // 
            this.editXavgError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editXavgError.EditValue = "0";
            this.editXavgError.Location = new System.Drawing.Point(180, 12);
            this.editXavgError.Margin = new System.Windows.Forms.Padding(5);
            this.editXavgError.MinimumSize = new System.Drawing.Size(70, 20);
            this.editXavgError.Name = "editXavgError";
            this.editXavgError.Properties.Mask.EditMask = "f3";
            this.editXavgError.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editXavgError.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editXavgError.Size = new System.Drawing.Size(70, 20);
            this.editXavgError.TabIndex = 44;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(15, 15);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(121, 14);
            this.labelControl3.TabIndex = 45;
            this.labelControl3.Text = UITools.GTR("X方向平均误差(mm):");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(270, 15);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(122, 14);
            this.labelControl4.TabIndex = 46;
            this.labelControl4.Text = UITools.GTR("Y方向平均误差(mm):");
            // 
            // editYavgError
            // 
            this.editYavgError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editYavgError.EditValue = "0";
            this.editYavgError.Location = new System.Drawing.Point(436, 12);
            this.editYavgError.Margin = new System.Windows.Forms.Padding(5);
            this.editYavgError.MinimumSize = new System.Drawing.Size(70, 20);
            this.editYavgError.Name = "editYavgError";
            this.editYavgError.Properties.Mask.EditMask = "f3";
            this.editYavgError.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editYavgError.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editYavgError.Size = new System.Drawing.Size(70, 20);
            this.editYavgError.TabIndex = 47;
            // 
            // editXmaxError
            // 
            this.editXmaxError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editXmaxError.EditValue = "0";
            this.editXmaxError.Location = new System.Drawing.Point(180, 56);
            this.editXmaxError.Margin = new System.Windows.Forms.Padding(5);
            this.editXmaxError.MinimumSize = new System.Drawing.Size(70, 20);
            this.editXmaxError.Name = "editXmaxError";
            this.editXmaxError.Properties.Mask.EditMask = "f3";
            this.editXmaxError.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editXmaxError.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editXmaxError.Size = new System.Drawing.Size(70, 20);
            this.editXmaxError.TabIndex = 48;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(15, 59);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(15);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(121, 14);
            this.labelControl6.TabIndex = 49;
            this.labelControl6.Text = UITools.GTR("X方向最大误差(mm):");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(270, 59);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(15);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(122, 14);
            this.labelControl5.TabIndex = 50;
            this.labelControl5.Text = UITools.GTR("Y方向最大误差(mm):");
            // 
            // editYmaxError
            // 
            this.editYmaxError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editYmaxError.EditValue = "0";
            this.editYmaxError.Location = new System.Drawing.Point(436, 56);
            this.editYmaxError.Margin = new System.Windows.Forms.Padding(5);
            this.editYmaxError.MinimumSize = new System.Drawing.Size(70, 20);
            this.editYmaxError.Name = "editYmaxError";
            this.editYmaxError.Properties.Mask.EditMask = "f3";
            this.editYmaxError.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editYmaxError.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editYmaxError.Size = new System.Drawing.Size(70, 20);
            this.editYmaxError.TabIndex = 51;
            // 
            // editXmmPerPixel
            // 
            this.editXmmPerPixel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editXmmPerPixel.EditValue = "0";
            this.editXmmPerPixel.Location = new System.Drawing.Point(180, 100);
            this.editXmmPerPixel.Margin = new System.Windows.Forms.Padding(5);
            this.editXmmPerPixel.MinimumSize = new System.Drawing.Size(70, 20);
            this.editXmmPerPixel.Name = "editXmmPerPixel";
            this.editXmmPerPixel.Properties.Mask.EditMask = "f3";
            this.editXmmPerPixel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editXmmPerPixel.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editXmmPerPixel.Size = new System.Drawing.Size(70, 20);
            this.editXmmPerPixel.TabIndex = 52;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(15, 103);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(15);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(145, 14);
            this.labelControl8.TabIndex = 53;
            this.labelControl8.Text = UITools.GTR("X方向单位像素尺寸(mm):");
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(270, 103);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(15);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(146, 14);
            this.labelControl7.TabIndex = 54;
            this.labelControl7.Text = UITools.GTR("Y方向单位像素尺寸(mm):");
            // 
            // editYmmPerPixel
            // 
            this.editYmmPerPixel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editYmmPerPixel.EditValue = "0";
            this.editYmmPerPixel.Location = new System.Drawing.Point(436, 100);
            this.editYmmPerPixel.Margin = new System.Windows.Forms.Padding(5);
            this.editYmmPerPixel.MinimumSize = new System.Drawing.Size(70, 20);
            this.editYmmPerPixel.Name = "editYmmPerPixel";
            this.editYmmPerPixel.Properties.Mask.EditMask = "f3";
            this.editYmmPerPixel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editYmmPerPixel.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editYmmPerPixel.Size = new System.Drawing.Size(70, 20);
            this.editYmmPerPixel.TabIndex = 55;
            // 
            // editToolOffsetX
            // 
            this.editToolOffsetX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editToolOffsetX.EditValue = "0";
            this.editToolOffsetX.Location = new System.Drawing.Point(180, 144);
            this.editToolOffsetX.Margin = new System.Windows.Forms.Padding(5);
            this.editToolOffsetX.MinimumSize = new System.Drawing.Size(70, 20);
            this.editToolOffsetX.Name = "editToolOffsetX";
            this.editToolOffsetX.Properties.Mask.EditMask = "f3";
            this.editToolOffsetX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editToolOffsetX.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editToolOffsetX.Size = new System.Drawing.Size(70, 20);
            this.editToolOffsetX.TabIndex = 56;
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Location = new System.Drawing.Point(15, 147);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(15);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(144, 14);
            this.labelControl10.TabIndex = 57;
            this.labelControl10.Text = UITools.GTR("标定工具X方向偏移(mm)：");
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(270, 147);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(15);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(146, 14);
            this.labelControl9.TabIndex = 58;
            this.labelControl9.Text = UITools.GTR("标定工具Y方向偏移(mm)：");
            // 
            // editToolOffsetY
            // 
            this.editToolOffsetY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editToolOffsetY.EditValue = "0";
            this.editToolOffsetY.Location = new System.Drawing.Point(436, 144);
            this.editToolOffsetY.Margin = new System.Windows.Forms.Padding(5);
            this.editToolOffsetY.MinimumSize = new System.Drawing.Size(70, 20);
            this.editToolOffsetY.Name = "editToolOffsetY";
            this.editToolOffsetY.Properties.Mask.EditMask = "f3";
            this.editToolOffsetY.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editToolOffsetY.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editToolOffsetY.Size = new System.Drawing.Size(70, 20);
            this.editToolOffsetY.TabIndex = 59;
            // 
            // groupControlError
            // 
            this.groupControlError.AutoSize = true;
            this.groupControlError.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControlError.Controls.Add(this.tableLayoutPanel1);
            this.groupControlError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlError.Location = new System.Drawing.Point(10, 10);
            this.groupControlError.Margin = new System.Windows.Forms.Padding(5);
            this.groupControlError.Name = "groupControlError";
            this.groupControlError.Padding = new System.Windows.Forms.Padding(5);
            this.groupControlError.Size = new System.Drawing.Size(526, 221);
            this.groupControlError.TabIndex = 48;
            this.groupControlError.Text = UITools.GTR("误差参数");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.editToolOffsetY), 3, 3);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.labelControl3), 0, 0);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.editYmmPerPixel), 3, 2);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.labelControl9), 2, 3);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.editYmaxError), 3, 1);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.labelControl6), 0, 1);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.editYavgError), 3, 0);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.editToolOffsetX), 1, 3);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.labelControl7), 2, 2);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.labelControl8), 0, 2);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.labelControl10), 0, 3);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.labelControl5), 2, 1);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.editXavgError), 1, 0);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.editXmmPerPixel), 1, 2);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.labelControl4), 2, 0);
            this.tableLayoutPanel1.Controls.Add((System.Windows.Forms.Control)(this.editXmaxError), 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 35);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(511, 176);
            this.tableLayoutPanel1.TabIndex = 49;
            // 
            // NextParameterBuildPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupControlError);
            this.DoubleBuffered = true;
            this.Name = "NextParameterBuildPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(546, 241);
            ((System.ComponentModel.ISupportInitialize)(this.editXavgError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYavgError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editXmaxError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYmaxError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editXmmPerPixel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYmmPerPixel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editToolOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editToolOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlError)).EndInit();
            this.groupControlError.ResumeLayout(false);
            this.groupControlError.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Explicitly maps IView.Name onto the control's own Name.
        /// </summary>
        string IView.Name { get { return base.Name; } set { base.Name = value; } }

        #endregion

        #endregion
    }
}
