/*
 * Hosts the operation-log grid, plus a button that pops up a calendar for picking which day's log
 * file to show. The constructor builds the presenter through a DevExpress MVVMContext with this
 * view as its constructor argument, links the grid's DataSourceChanged event to the presenter,
 * styles the grid, and then asks the presenter for its first load. The order matters because each
 * step uses what the step before it created. The presenter's OnViewLoad runs again on Load and on
 * RefreshControls. The button opens CalendarSystemView inside a FlyoutPanel and passes it the same
 * presenter, so a clicked date refills this grid.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Config;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class OperationLogSystemView : DevExpress.XtraEditors.XtraUserControl, IOperationLogSystemView, IComSystemDiagnoseView, IView
    {
        #region 私有成员
        /// <summary>
        /// Presenter obtained from _mvvmContext; it is also exposed as Presenter and handed to each
        /// calendar popup.
        /// </summary>
        OperationLogSystemPresenter _presenter;
        /// <summary>
        /// Creates and holds the presenter; it is disposed and set to null when this control is
        /// disposed.
        /// </summary>
        MVVMContext _mvvmContext;
        /// <summary>
        /// File information for the log files; it is passed on to each calendar popup and replaced
        /// by RefreshControls.
        /// </summary>
        public SystemDiagnoseFileInfo SystempDiagnoseLogFile { get; set; }
        #endregion
        #region 事件
        /// <summary>
        /// Raised when the grid's data source changes; DoDataBind subscribes the presenter's
        /// DataSourceChanged handler to it.
        /// </summary>
        event EventHandler DataSourceChanged;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Param"></param>
        public OperationLogSystemView(DocumentInfo Param)
        {
            // Param.ControllerStatusInfo must hold a SystemDiagnoseFileInfo, or the cast throws.
            SystempDiagnoseLogFile = (SystemDiagnoseFileInfo)Param.ControllerStatusInfo;
            InitializeComponent();
            // InitMvvmContext has to come before DoDataBind, which reads _mvvmContext, and
            // DoDataBind has to come before InitialLoad, which uses _presenter.
            InitMvvmContext();
            DoDataBind();
            InitControls();
            // The context comes from the thread that builds the control; on a thread without one,
            // SynchronizationContext.Current is null.
            SyncContext = SynchronizationContext.Current;
            // The flyout must exist before the popup button is used; ShowCalendarView fills it
            // each time.
            FlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            _presenter.InitialLoad();
            DoAfterDisposed();
        }
        #endregion

        #region 公有属性
        /// <summary>
        /// Explicit IView implementation that maps the interface's Name onto the control's own
        /// Name.
        /// </summary>
        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }
        /// <summary>
        /// 系统诊断日期弹出选择框
        /// </summary>
        protected FlyoutPanel FlyoutPanel { get; private set; }
        /// <summary>
        /// 这个视图相关的 Presenter
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// 界面同步上下文
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        #endregion

        #region 公有方法
        /// <summary>
        /// 界面初始化
        /// </summary>
        public void InitControls()
        {
            // The grid is made read-only and loses sorting, filtering, column moving and menus, so
            // rows keep the order the presenter supplies.
            operationGridView.OptionsBehavior.Editable = false;
            operationGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            operationGridView.FocusRectStyle = DrawFocusRectStyle.None;
            operationGridView.OptionsNavigation.AutoMoveRowFocus = true;
            operationGridView.Appearance.Row.Options.UseTextOptions = true;
            operationGridView.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            operationGridView.OptionsCustomization.AllowColumnMoving = false;
            operationGridView.OptionsCustomization.AllowFilter = false;
            operationGridView.OptionsCustomization.AllowSort = false;
            operationGridView.OptionsMenu.EnableColumnMenu = false;
            operationGridView.OptionsMenu.EnableFooterMenu = false;
            operationGridView.OptionsMenu.EnableGroupPanelMenu = false;
            operationGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            operationGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            operationGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            operationGridView.OptionsMenu.ShowSplitItem = false;
            operationGridView.OptionsView.ShowGroupPanel = false;
            // Forwards grid data-source changes to this view's DataSourceChanged event.
            this.operationGridView.DataSourceChanged += OperationLogGridViewDataSourceChanged;
        }

        /// <summary>
        /// 刷新界面控件
        /// </summary>
        /// <param name="obj"></param>
        public void RefreshControls(object obj)
        {
            SystempDiagnoseLogFile = (SystemDiagnoseFileInfo)obj;
            // The old flyout and its calendar child are disposed and a new one is made, so a popup
            // built for the previous file info is not reused.
            FlyoutPanel?.Dispose();
            FlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            // OnViewLoad is called with a null sender and null arguments, the same as from the
            // Load handler.
            _presenter.OnViewLoad(null, null);
        }
        /// <summary>
        /// 显示/更新操作日志列表
        /// </summary>
        /// <param name="dt"></param>
        public void BindDataList(object dt)
        {
            // Only the first non-null binding takes effect; later calls leave the existing object
            // bound, so further changes reach the grid only through that same object.
            if (this.operationGridControl.DataSource == null)
                this.operationGridControl.DataSource = dt;
        }

        /// <summary>
        /// 设置操作日志的选择索引
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        public void SetSelectRow(int rowIndex)
        {
            // Exceptions from scrolling or focusing are caught and dropped, so a bad index never
            // reaches the caller.
            try
            {
                // Scrolls first so the row is in view, then focuses it; with no rows the scroll is
                // skipped.
                if (operationGridView.RowCount > 0)
                    operationGridView.TopRowIndex = rowIndex;
                // The visible row position is turned into a grid row handle, and focus moves only
                // when that handle is valid.
                int rowHandle = operationGridView.GetRowHandle(rowIndex);

                if (operationGridView.IsValidRowHandle(rowHandle))
                    operationGridView.FocusedRowHandle = rowHandle;
            }
            catch (Exception) { }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 表格数据源变化时转发事件
        /// </summary>
        private void OperationLogGridViewDataSourceChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(DataSourceChanged, sender, e);
        }
        /// <summary>
        /// 初始化MVVMContext
        /// </summary>
        public void InitMvvmContext()
        {
            //添加模型容器context
            _mvvmContext = new MVVMContext
            {
                // 初始化的时候直接赋值
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(OperationLogSystemPresenter)
            };
        }
        /// <summary>
        /// 实例化对应的viewModel，并绑定DataSource/ViewModel信息,并且MVVM库依靠反射进行绑定
        /// </summary>
        public void DoDataBind()
        {
            //得到binding后的内容
            _presenter = _mvvmContext.GetViewModel<OperationLogSystemPresenter>();
            // Presenter exposes the same instance through the IPresenter<IView> interface.
            Presenter = _presenter;
            //绑定数据源
            this.DataSourceChanged += _presenter.DataSourceChanged;
            // Load runs the presenter's OnViewLoad when the control is first loaded.
            this.Load += OperationLogSystemView_Load;
        }
        /// <summary>
        ///界面刷新
        /// </summary>
        /// <param name="controller">控制器</param>
        /// <param name="refreshType">刷新类型</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        /// <summary>
        /// 界面关闭时销毁对象
        /// </summary>
        public void DoAfterDisposed()
        {
            // When the window handle is destroyed the grid is unbound from the presenter's data,
            // before the control is disposed.
            this.HandleDestroyed += (object sender, EventArgs args) =>
            {
                if (this.operationGridControl != null)
                    this.operationGridControl.DataSource = null;
            };
            // The MVVM context is released and cleared once the control is disposed.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        private void OperationLogSystemView_Load(object sender, EventArgs e)
        {
            //初始化GridControl事件
            EventTrigger.TriggerEvent(new EventHandler(_presenter.OnViewLoad), null, null);
        }

        #region 自动生成代码，勿动
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// 选择历史操作日志：打开日期选择弹窗
        /// </summary>
        private void SelectHistoryOperationLog(object sender, EventArgs e)
        {
            ShowCalendarView(sender);
        }

        /// <summary>
        /// 操作记录日志查看弹窗
        /// </summary>
        public void ShowCalendarView(object sender) 
        {
            // Each popup gets a new calendar bound to the current file info and to this view's
            // presenter, so a date clicked there clears and refills this grid.
            CalendarSystemView calendarSystemView = new CalendarSystemView(SystempDiagnoseLogFile)
            {
                _presenterCalendar = _presenter,
            };
            FlyoutPanel.Appearance.BackColor = Color.Transparent;
            FlyoutPanel.Appearance.Options.UseBackColor = true;
            // Earlier calendars are disposed one at a time; disposing a control removes it from
            // its parent, so index 0 then points to the next one.
            while (FlyoutPanel.Controls.Count > 0)
                FlyoutPanel.Controls[0].Dispose();
            FlyoutPanel.Controls.Add(calendarSystemView);
            FlyoutPanel.Location = new System.Drawing.Point(operationGridControl.Right - calendarSystemView.Width, operationGridControl.Top);
            FlyoutPanel.Name = "FlyoutPanel";
            FlyoutPanel.OptionsBeakPanel.BackColor = Color.Transparent;
            FlyoutPanel.OwnerControl = operationGridControl;
            // The panel takes the calendar's size, which GetPopupLocation reads next to keep the
            // popup on screen.
            FlyoutPanel.Size = new System.Drawing.Size(calendarSystemView.Width, calendarSystemView.Height);
            FlyoutPanel.TabIndex = 10;
            // Manual anchoring places the popup at Options.Location instead of next to the owner.
            FlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
            FlyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Slide;
            FlyoutPanel.Options.CloseOnHidingOwner = true;
            // Clicking outside the popup, or hiding the grid, closes the popup.
            FlyoutPanel.Options.CloseOnOuterClick = true;
            Point popupLocation = GetPopupLocation();
            // The screen point from GetPopupLocation is converted into grid client coordinates.
            FlyoutPanel.Options.Location = operationGridControl.PointToClient(popupLocation);
            FlyoutPanel.ShowPopup(true);
        }

        private Point GetPopupLocation()
        {
            Point result = Control.MousePosition;

            // Starts from the mouse position in screen coordinates and moves it 10 pixels below
            // the pointer.
            result.Y += 10;

            // The working area comes from the screen that holds the pointer and excludes taskbars.
            Rectangle area = Screen.GetWorkingArea(result);

            // If the panel would pass the right edge of the working area, it is pulled back with a
            // 10-pixel gap; for an area starting at X 0 with width 1920, a 341-wide panel and a
            // pointer at X 1800, 2141 exceeds 1920, so X becomes 1569.
            if (result.X + FlyoutPanel.Width - area.X > area.Width)
            {
                result.X = area.X + area.Width - FlyoutPanel.Width - 10;
            }

            // The same clamp applies vertically against the bottom of the working area.
            if (result.Y + FlyoutPanel.Height - area.Y > area.Height)
            {
                result.Y = area.Y + area.Height - FlyoutPanel.Height - 10;
            }

            return result;
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxValue = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.operationGridControl = new Braneza.DralaRaLab.UI.View.RenroRix();
            this.operationGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SelectDates = new SyvaTia.Business.InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operationGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.AutoSize = true;
            this.groupBoxValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxValue.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxValue.Dock = DockStyle.Fill;
            this.groupBoxValue.Location = new System.Drawing.Point(5, 5);
            this.groupBoxValue.Margin = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxValue.Size = new System.Drawing.Size(224, 278);
            this.groupBoxValue.TabIndex = 3;
            this.groupBoxValue.Text = UITools.GTR("操作日志");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 1;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.operationGridControl, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.SelectDates, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(210, 245);
            this.inoTableLayoutPanel1.TabIndex = 3;
            // 
            // operationGridControl
            // 
            this.operationGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operationGridControl.Location = new System.Drawing.Point(5, 40);
            this.operationGridControl.MainView = this.operationGridView;
            this.operationGridControl.Margin = new System.Windows.Forms.Padding(5);
            this.operationGridControl.MinimumSize = new System.Drawing.Size(200, 200);
            this.operationGridControl.Name = "operationGridControl";
            this.operationGridControl.Size = new System.Drawing.Size(200, 200);
            this.operationGridControl.TabIndex = 0;
            this.operationGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.operationGridView});
            // 
            // operationGridView
            // 
            this.operationGridView.GridControl = this.operationGridControl;
            this.operationGridView.Name = "operationGridView";
            this.operationGridView.OptionsFind.AllowFindPanel = false;
            // 
            // SelectDates
            // 
            this.SelectDates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectDates.Appearance.BackColor = System.Drawing.Color.White;
            this.SelectDates.Appearance.BackColor2 = System.Drawing.Color.White;
            this.SelectDates.Appearance.BorderColor = System.Drawing.Color.White;
            this.SelectDates.Appearance.Options.UseBackColor = true;
            this.SelectDates.Appearance.Options.UseBorderColor = true;
            this.SelectDates.AutoSize = true;
            this.SelectDates.AutoWidthInLayoutControl = true;
            this.SelectDates.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.选择;
            this.SelectDates.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.SelectDates.Location = new System.Drawing.Point(180, 5);
            this.SelectDates.Margin = new System.Windows.Forms.Padding(5);
            this.SelectDates.MinimumSize = new System.Drawing.Size(25, 25);
            this.SelectDates.Name = "SelectDates";
            this.SelectDates.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.SelectDates.Size = new System.Drawing.Size(25, 25);
            this.SelectDates.TabIndex = 2;
            this.SelectDates.ToolTip = UITools.GTR("选择历史操作日志");
            this.SelectDates.Click += new System.EventHandler(this.SelectHistoryOperationLog);
            // 
            // OperationLogSystemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBoxValue);
            this.DoubleBuffered = true;
            this.Name = "OperationLogSystemView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(234, 288);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operationGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operationGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoGroupControl groupBoxValue;
        private RenroRix operationGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView operationGridView;
        private InoSimpleButton SelectDates;
        private InoTableLayoutPanel inoTableLayoutPanel1;
      #endregion

    }

}
