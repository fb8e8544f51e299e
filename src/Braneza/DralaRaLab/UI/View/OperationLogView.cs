/*
 * A grid control that shows the operation log, driven by an OperationLogPresenter that an
 * MVVMContext creates with this view as its argument. The constructor runs in a fixed order:
 * designer setup, context, data binding (which creates the presenter and wires the view's private
 * DataSourceChanged and ViewLoad events to it), grid options, capture of the UI
 * SynchronizationContext, creation of the flyout panel, then the presenter's initial load. The
 * presenter pushes rows through BindDataList and positions them with SetSelectRow. Each grid
 * data-source change is forwarded back to it. ShowCalendarView pops a calendar in a flyout near
 * the mouse.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;


namespace Braneza.DralaRaLab.UI.View
{
    public partial class OperationLogView : XtraUserControl, IOperationLogView
    {

        #region 成员变量

        /// <summary>
        /// Captured in the constructor on the thread that builds the control, so other code can
        /// post work back to the UI thread.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        private OperationLogPresenter _presenter;
        private MVVMContext _mvvmContext; //MVVM框架容器

        /// <summary>
        /// Created once in the constructor and reused for every calendar popup.
        /// </summary>
        protected FlyoutPanel FlyoutPanel { get; private set; }

		#endregion

		#region 构造函数

		public OperationLogView()
        {
            InitializeComponent();
            InitMvvmContext(); //初始化mvvmContext
            DoDataBind();      // 执行数据绑定
            InitControls();
            SyncContext = SynchronizationContext.Current;
            FlyoutPanel = new FlyoutPanel();
            // Must follow DoDataBind, which sets _presenter; called earlier it would throw a
            // NullReferenceException.
            _presenter.InitialLoad();
            // Writes a translated operation entry each time this view is constructed.
            Logger.LogTranslatedOperation("启动应用程序");

            DoAfterDisposed();
        }

		#endregion

		#region 成员方法

		public void InitControls()
        {
            // The grid is read-only and does not highlight the focused cell, so a selection shows
            // as a whole row. Customisation and menus are switched off below.
            operationGridView.OptionsBehavior.Editable = false;
            operationGridView.OptionsSelection.EnableAppearanceFocusedCell = false;//设置选择行样式
            operationGridView.FocusRectStyle = DrawFocusRectStyle.None;
            operationGridView.OptionsNavigation.AutoMoveRowFocus = true;
            operationGridView.Appearance.Row.Options.UseTextOptions = true;
            operationGridView.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Near;
            operationGridView.OptionsCustomization.AllowColumnMoving = false;   // 禁止移动表头
            operationGridView.OptionsCustomization.AllowFilter = false;// 禁止筛选
            operationGridView.OptionsCustomization.AllowSort = false; // 禁止排序
            operationGridView.OptionsMenu.EnableColumnMenu = false;// 禁止表头右键菜单
            operationGridView.OptionsMenu.EnableFooterMenu = false; // 禁止底部右键菜单
            operationGridView.OptionsMenu.EnableGroupPanelMenu = false; // 禁止菜单
            operationGridView.OptionsMenu.ShowAutoFilterRowItem = false; // 不能显示自动过滤行项目
            operationGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false; // 不能显示日期Group
            operationGridView.OptionsMenu.ShowGroupSortSummaryItems = false; // 不能显示组Summary
            operationGridView.OptionsMenu.ShowSplitItem = false; // 不能显示拆分的项目
            operationGridView.OptionsView.ShowGroupPanel = false; // 不显示Grid底部Group栏
            // Every data-source change is re-raised through the private DataSourceChanged event,
            // which reaches the presenter.
            operationGridView.DataSourceChanged += OperationLogGridViewDataSourceChanged;
        }

        /// <summary>
        /// 绑定数据集，刷新数据
        /// </summary>
        /// <param name="dt"></param>
        public void BindDataList(object dt)
        {
            // Assigning DataSource raises the grid view's DataSourceChanged, so a bind here also
            // notifies the presenter.
            this.operationGridControl.DataSource = dt;
        }

        public void SetSelectRow(int rowIndex)
        {
            try
            {
                // Scrolls rowIndex to the top only when there are rows. The visible index is then
                // mapped to a row handle and focused only if that handle is valid. An out-of-range
                // index leaves the focus unchanged, and any exception is swallowed so the caller
                // never sees it.
                if (operationGridView.RowCount > 0)
                    operationGridView.TopRowIndex = rowIndex;

                int rowHadle = operationGridView.GetRowHandle(rowIndex);
                if (operationGridView.IsValidRowHandle(rowHadle))
                    operationGridView.FocusedRowHandle = rowHadle;
            }
            catch (Exception)
            {
            }
        }


        #region 事件

        private void OperationLogGridViewDataSourceChanged(object sender, EventArgs e)
        {
            // Forwards the grid's own sender and args unchanged.
            EventTrigger.TriggerEvent(DataSourceChanged, sender, e);
        }


        #endregion


        #region IOperationLogView 接口实现方法

        /// <summary>
        /// 初始化MvvmContext
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(OperationLogPresenter)
            };
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<OperationLogPresenter>();
            // Subscribes the presenter's handlers to the view's private events. These are the only
            // subscribers attached in this class.
            DataSourceChanged += _presenter.DataSourceChanged;
            ViewLoad += _presenter.OnViewLoad;
        }



        /// <summary>
        /// 控制器一次刷新完成通知视图接口
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }


        #endregion

        #region 视图 状态变量

        public IPresenter<IView> Presenter { get; private set; }

        #endregion

        #region 视图 事件

        private event EventHandler DataSourceChanged;
        private event EventHandler ViewLoad;





        #endregion

        #region  主动释放资源

        /// <summary>
        /// 将视图页面中的组件引用进行全部清空，主动释放界面资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // The grid's data source is detached as soon as the window handle goes away. The MVVM
            // context is released only later, on Disposed.
            this.HandleDestroyed += (sender, args) =>
            {
                if (operationGridControl != null) operationGridControl.DataSource = null;
            };
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        #endregion

        public void ShowCalendarView(object sender)
        {
            // A fresh calendar is made on each call. The loop disposes existing children one by
            // one, and each disposed control leaves the Controls collection, so the count drops to
            // zero.
            CalendarView cal = new CalendarView();
            FlyoutPanel.Appearance.BackColor = Color.Transparent;
            FlyoutPanel.Appearance.Options.UseBackColor = true;
            while (FlyoutPanel.Controls.Count > 0)
                FlyoutPanel.Controls[0].Dispose();
            FlyoutPanel.Controls.Add(cal);
            // This location is relative to the grid's right edge. With AnchorType Manual,
            // Options.Location set below decides where the popup actually appears.
            FlyoutPanel.Location = new System.Drawing.Point(operationGridControl.Right - cal.Width, operationGridControl.Top);
            FlyoutPanel.Name = "FlyoutPanel";
            FlyoutPanel.OptionsBeakPanel.BackColor = System.Drawing.Color.Transparent;
            FlyoutPanel.OwnerControl = operationGridControl;
            FlyoutPanel.Size = new Size(cal.Width, cal.Height);
            FlyoutPanel.TabIndex = 10;
            FlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
            FlyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.None;
            FlyoutPanel.Options.CloseOnHidingOwner = true;
            FlyoutPanel.Options.CloseOnOuterClick = true;
            // Uses the size already set from the calendar. The screen point is converted to grid
            // client coordinates because the grid is OwnerControl.
            Point pt = GetPopupLocation();
            FlyoutPanel.Options.Location = operationGridControl.PointToClient(pt);
            this.FlyoutPanel.ShowPopup(true);
        }
        private Point GetPopupLocation()
        {
            // Places the popup 10 px below the mouse and pulls it back inside the working area.
            // Example: area X=0, Width=1920, mouse X=1850 and panel width 200 give 2050 > 1920, so
            // X = 1920 − 200 − 10 = 1710.
            Point pt = MousePosition;
            pt.Y += 10;
            Rectangle rect = Screen.GetWorkingArea(pt);
            if (pt.X + this.FlyoutPanel.Width - rect.X > rect.Width)
            {
                pt.X = rect.X + rect.Width - this.FlyoutPanel.Width - 10;
            }
            if (pt.Y + this.FlyoutPanel.Height - rect.Y > rect.Height)
            {
                pt.Y = rect.Y + rect.Height - this.FlyoutPanel.Height - 10;
            }
            return pt;
        }
        public void OperationLogView_Load(object sender, EventArgs e)
        {
            // Raises ViewLoad with a null sender, which reaches the presenter's OnViewLoad.
            EventTrigger.TriggerEvent(ViewLoad, null, EventArgs.Empty);
        }
        #endregion

    }
}
