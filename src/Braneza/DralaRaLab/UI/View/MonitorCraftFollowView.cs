/*
 * Shows a monitoring page for one conveyor belt: encoder position, belt speed, detected and
 * out-of-bound workpiece counts, and a grid of tracked workpieces. Each constructor builds the
 * designer controls, creates an MVVMContext whose view model is a MonitorCraftFollowPresenter
 * built with this view, wires the load, recount and handle-destroyed events to that presenter,
 * gives it the Controller, styles the grid and registers cleanup for disposal. Values come in
 * through write-only setters and BindDataSource, while CurConveyorNo and BeltType report the
 * selected belt and the speed-label mode. The presenter's Authority enables or disables the belt
 * combo and both buttons, on load and on every ViewShowRefresh.
 */
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 监控页面 跟随机构
    /// </summary>
    public partial class MonitorCraftFollowView : XtraUserControl, IMonitorCraftFollowView, IView
    {
        #region 成员变量
        /// <summary>
        /// Created in InitMvvmContext, then disposed and set to null by the handler added in
        /// DoAfterDisposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        private MonitorCraftFollowPresenter _presenter;
        /// <summary>
        /// Private events; DoDataBind attaches the presenter's handlers, and they are raised
        /// through EventTrigger with a null sender.
        /// </summary>
        private event EventHandler ViewLoadEvent;
        private event EventHandler RecountEvent;
        #endregion

        #region 构造函数
        /// <summary>
        /// 带文档信息的构造函数
        /// </summary>
        /// <param name="param"></param>
        public MonitorCraftFollowView(DocumentInfo param)
        {
            // The order matters: DoDataBind reads the view model from the context that
            // InitMvvmContext creates, and the Controller assignment needs the _presenter that
            // DoDataBind sets.
            InitializeComponent();

            //初始化MVVMContext
            this.InitMvvmContext();
            //初始化view
            InitView(param);
            //数据绑定
            this.DoDataBind();
            //设置controller
            this._presenter.Controller = param.Tag as Controller;

            //初始化控件的显示
            InitControls();

            // Only registers a Disposed handler here; the presenter is closed when the control is
            // disposed.
            DoAfterDisposed();
        }

        /// <summary>
        /// 普通构造函数
        /// </summary>
        /// <param name="controller"></param>
        public MonitorCraftFollowView(object controller)
        {
            // Unlike the DocumentInfo constructor, this one skips InitView, so Name and Text keep
            // their designer values.
            InitializeComponent();
            //初始化MVVMContext
            this.InitMvvmContext();
            //数据绑定
            this.DoDataBind();
            //设置controller
            this._presenter.Controller = controller as Controller;

            //初始化控件的显示
            InitControls();

            DoAfterDisposed();
        }
        #endregion

        #region 属性
        /// <summary>
        /// MVVM绑定类
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                // Reads the view model from the context each time instead of returning the
                // _presenter field.
                return _mvvmContext.GetViewModel<MonitorCraftFollowPresenter>();
            }
        }
        #endregion

        #region 函数（初始化
        /// <summary>
        /// 初始化视图
        /// </summary>
        /// <param name="param"></param>
        private void InitView(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
        }

        /// <summary>
        /// MVVM初始化
        /// </summary>
        public void InitMvvmContext()
        {
            // Passing this as the constructor parameter makes the context build the presenter with
            // this view as its argument.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MonitorCraftFollowPresenter)
            };
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            this._presenter = this._mvvmContext.GetViewModel<MonitorCraftFollowPresenter>();
            this.ViewLoadEvent += this._presenter.OnViewLoad;
            this.RecountEvent += this._presenter.OnRecount;
            // HandleDestroyed goes straight to the presenter, not through a private event.
            this.HandleDestroyed += this._presenter.OnViewDestroyed;
        }
        #endregion
        #region 函数（显示
        /// <summary>
        /// 控制器刷新
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; only the authority-based enabling is reapplied.
            this.RefreshControlShow();
        }
        /// <summary>
        /// 绑定表数据
        /// </summary>
        /// <param name="dt"></param>
        public void BindDataSource(DataTable dt)
        {
            // Keeps the focus on the same row position across a data refresh. Example: row 7 was
            // focused and the new table has 5 rows, so focus moves to row 4; with an empty table
            // it becomes -1.
            _curGridViewClickRow = gridView.FocusedRowHandle;
            this.gridControl_CraftFollow.DataSource = dt;

            if (_curGridViewClickRow >= dt.Rows.Count)
            {
                _curGridViewClickRow = dt.Rows.Count - 1;
            }

            this.gridView.FocusedRowHandle = _curGridViewClickRow;
        }

        /// <summary>
        /// 窗口显示时，设置GridView属性
        /// </summary>
        public void SetGridViewAttribute()
        {
            #region 居中
            // Indexes columns by the presenter's field-name constants, so this is meant to run
            // after a table with those four columns has been bound.
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceIndex].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceType].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceDist].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceCoordinates].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            #endregion

            // Cells are read-only and sorting is off, so the rows stay in the order the DataTable
            // gives.
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceIndex].OptionsColumn.AllowEdit = false;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceType].OptionsColumn.AllowEdit = false;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceDist].OptionsColumn.AllowEdit = false;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceCoordinates].OptionsColumn.AllowEdit = false;

            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceIndex].OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceType].OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceDist].OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridView.Columns[MonitorCraftFollowPresenter.WorkpieceCoordinates].OptionsColumn.AllowSort = DefaultBoolean.False;
        }
        #endregion

        #region 事件
        private void OnViewLoad(object sender, EventArgs e)
        {
            // Applies authority before telling the presenter the view has loaded.
            this.RefreshControlShow();

            EventTrigger.TriggerEvent(this.ViewLoadEvent, null, EventArgs.Empty);
        }
        #endregion


        #region UI界面
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitControls()
        {
            InitGridView();
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitGridView()
        {
            // The focused row uses a fixed blue background with white text; the SelectedRow
            // settings below do the same with DeepSkyBlue.
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(0, 140, 207);
            this.gridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(0, 140, 207);
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.gridView.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            // Clipboard copy, filtering, find panel and grid menus are turned off, so the grid
            // only displays data.
            this.gridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;
            this.gridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;
            this.gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsFind.AllowFindPanel = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView.OptionsMenu.ShowSplitItem = false;
            // Single selection only, so one focused row is the whole selection that BindDataSource
            // keeps.
            this.gridView.OptionsSelection.MultiSelect = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// 控件释放时释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // CloseMonitor runs before the context is disposed; any exception is logged and not
            // rethrown, so disposal of the control goes on.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    this._presenter.CloseMonitor();

                    if (this._mvvmContext != null) _mvvmContext.Dispose();
                    this._mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }
        #endregion

        #region 其他事件
        public void SetCmbBeltItems(List<int> items)
        {
            // Each item is the translated belt prefix plus the number, the form that CurConveyorNo
            // parses back.
            this.cmb_Belt.Properties.Items.Clear();
            foreach(int item in items)
            {
                string strItem = UITools.GTR("传送带") + item.ToString();
                this.cmb_Belt.Properties.Items.Add(strItem);
            }
            // Setting the index raises SelectedIndexChanged, which calls the presenter's
            // OnBeltChange.
            this.cmb_Belt.SelectedIndex = 0;
        }

        private void RefreshControlShow()
        {
            // One flag gates all three interactive controls together.
            bool authority = this._presenter.Authority;

            this.cmb_Belt.Enabled = authority;
            this.btn_Recount.Enabled = authority;
            this.btn_Pause_Refresh.Enabled = authority;
        }

        private void cmb_Belt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The belt change goes directly to the presenter rather than through an event.
            this._presenter.OnBeltChange();
        }

        private void btn_Recount_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(RecountEvent, null, EventArgs.Empty);
        }

        private void btn_Pause_Refresh_Click(object sender, EventArgs e)
        {
            // The pause state is kept only in the button text. Text equal to GTR("暂停") stops
            // refreshing and switches the label, and GTR("刷新") resumes it. Any other text changes
            // nothing.
            if(this.btn_Pause_Refresh.Text==UITools.GTR("暂停"))
            {
                this._presenter.RefreshStatus = false;
                this.btn_Pause_Refresh.Text = UITools.GTR("刷新");
            }
            else if(this.btn_Pause_Refresh.Text == UITools.GTR("刷新"))
            {
                this._presenter.RefreshStatus = true;
                this.btn_Pause_Refresh.Text = UITools.GTR("暂停");
            }
        }
        #endregion

        #region 接口实现
        public long EncoderPos
        {
            set
            {
                // Plain integer text, no grouping or units.
                this.txt_EncoderPos.Text = string.Format("{0}", value);
            }
        }

        public double ConveyorSpeed
        {
            set
            {
                // Three decimals, for example 12.5 shows as "12.500", with the current culture's
                // decimal separator.
                this.txt_ConveyorSpeed.Text = string.Format("{0:F3}", value);
            }
        }

        public int ObjDetectNum
        {
            set
            {
                this.txt_ObjDetectNum.Text = string.Format("{0}", value);
            }
        }

        public int ObjOutOfBoundNum
        {
            set
            {
                this.txt_ObjOutOfBoundNum.Text = string.Format("{0}", value);
            }
        }

        public int CurConveyorNo
        {
            get
            {
                // Text without the prefix, such as an empty combo before items are set, gives 0.
                if(this.cmb_Belt.Text.StartsWith(UITools.GTR("传送带")))
                {
                    // The text after the prefix is converted. For example, an item
                    // built from belt number 12 ends in "12" and gives 12.
                    return Convert.ToInt32(this.cmb_Belt.Text.Substring(UITools.GTR("传送带").Length));
                }
                return 0;
            }
        }

        /// <summary>
        /// Speed label texts for the two belt modes, used by BeltType both to set the label and to
        /// read the mode back.
        /// </summary>
        public string craftStr1 = UITools.GTR("传送带速度") + "(mm/s)";
        public string craftStr2 = UITools.GTR("传送带速度") + "(°/s)";
        public int BeltType
        {
            get
            {
                // The mode is read back from the label: 0 only when the text equals craftStr1, and
                // 1 for any other text.
                return this.labelSpeedDesc.Text == this.craftStr1 ? 0 : 1;
            }
            set
            {
                // 0 selects craftStr1; any other value, not just 1, selects craftStr2.
                this.labelSpeedDesc.Text = value == 0 ? craftStr1 : craftStr2;
            }
        }

        /// <summary>
        /// Explicit IView.Name maps straight to the control's Name, which InitView sets from
        /// DocumentInfo.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        #endregion

        /// <summary>
        /// Only BindDataSource reads and writes this, to carry the focused row handle across a
        /// rebind.
        /// </summary>
        private int _curGridViewClickRow = 0;
    }
}
