/*
 * A tree-plus-grid view that shows servo status per axis. Construction builds an MVVM context that
 * creates MonitorServoStatusPresenter with this view as its argument, wires the view's events to
 * presenter handlers, and hands over the name, text and controller. The tree is bound to
 * presenter.TreeDt. Focusing a node named like "J3" stores the zero-based axis index (2), raises
 * AixsSelectChangedEvent, and rebinds the grid to presenter.AxisDtDict[2]. Releasing a non-left
 * mouse button in the grid shows a one-item menu that raises ManualRefreshEvent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils.Menu;
using DevExpress.Utils.MVVM;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class MonitorServoStatusView : TreeSwitchShowView, IMonitorServoStatusView
    {
        /// <summary>
        /// Filled in InitGridView with a single refresh item.
        /// </summary>
        private DXPopupMenu _menu = new DXPopupMenu();
        private MonitorServoStatusPresenter _presenter;
        private MVVMContext _mvvmContext;
		/// <summary>
		/// Zero-based axis index. It starts at 0, so the first axis's table is used until a "J"
		/// node is focused.
		/// </summary>
		private int _currentSelectedAxis = 0;
        private System.ComponentModel.IContainer components = null;
        public event EventHandler ViewLoadEvent;
		public event EventHandler AixsSelectChangedEvent;
        public event EventHandler ManualRefreshEvent;

        public DevExpress.XtraGrid.GridControl GridControl { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridView MainGridView { get; set; }

        /// <summary>
        /// The order is required: DoDataBind needs _mvvmContext from InitMvvmContext, and InitView
        /// writes _presenter.Controller, so it must follow DoDataBind.
        /// </summary>
        public MonitorServoStatusView(DocumentInfo param)
        {
            //绑定界面。
            InitializeComponent();

            InitMvvmContext();
            DoDataBind();

            //初始化界面。
            InitView(param);

            //设置释放条件
            DoAfterDisposed();
        }

        public IPresenter<IView> Presenter { get; private set; }

        public void InitMvvmContext()
        {
            // Passing this as the constructor parameter gives the presenter a reference back to
            // this view.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MonitorServoStatusPresenter)
            };
        }

        public void DoDataBind()
        {
            // Presenter exposes the same instance through the IView interface.
            _presenter = _mvvmContext.GetViewModel<MonitorServoStatusPresenter>();
            Presenter = _presenter;
            ViewLoadEvent += _presenter.OnViewLoad;
            AixsSelectChangedEvent += _presenter.OnAxisSelectChanged;
            ManualRefreshEvent += _presenter.OnManualRefresh;
            // DoAfterDisposed adds a second HandleDestroyed handler, and both run: this one
            // notifies the presenter, the other clears the grid's data source.
            HandleDestroyed += MonitorServoStatusView_HandleDestroyed;
        }

        private void MonitorServoStatusView_HandleDestroyed(object sender, EventArgs e)
        {
            _presenter.OnViewDestroyed(null, null);
        }

        /// <summary>
        /// Both arguments are ignored; every call reloads through the presenter.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            _presenter.LoadView();
        }

        /// <summary>
        /// 视图销毁后事件
        /// </summary>
        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (object sender, EventArgs args) =>
            {
                if (GridControl != null)
                    GridControl.DataSource = null;
            };

            // Setting the field to null makes any later ?.Dispose call a no-op.
            this.Disposed += (object sender, EventArgs args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
            
        }


        /// <summary>
        /// The tree is self-referencing through ID/ParentID, and every column except index 0 is
        /// hidden.
        /// </summary>
        public void InitControls()
        {
            TreeList.ClearNodes();
            TreeList.DataSource = _presenter.TreeDt;
            TreeList.KeyFieldName = "ID";
            TreeList.ParentFieldName = "ParentID";
            for (int i = 1; i < TreeList.Columns.Count; i++)
            {
                TreeList.Columns[i].Visible = false;
            }

            TreeList.OptionsView.ShowRoot = false;
            TreeList.ExpandAll();

            // Each call subscribes these handlers again, so calling this method twice makes them
            // run twice per event.
            TreeList.ShowingEditor += OnTreeList_ShowingEditor;
            TreeList.FocusedNodeChanged += OnTreeList_FocusNodeChanged;

            MainGridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            MainGridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            MainGridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
        }

		public int CurrentSelectedAxis()
        {
			return _currentSelectedAxis;
		}

        /// <summary>
        /// Example: "J3" loses every "J" and becomes 3, giving index 2. A node not starting with
        /// "J" keeps the previous index. Exceptions here are caught and ignored, and the event and
        /// grid update below still run.
        /// </summary>
        private void OnTreeList_FocusNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
			var sels = TreeList.Selection;
            if (sels.Count > 0)
            {
                string strAxix = sels[0]["SelfName"] as string;
                if (strAxix.StartsWith("J"))
                {
                    strAxix = strAxix.Replace("J", "");
					_currentSelectedAxis = Convert.ToInt32(strAxix) - 1;
				}
			}
            }
            catch (Exception ex)
            {
            }

			// Raised on every focus change, even when the axis index did not change.
			EventTrigger.TriggerEvent(AixsSelectChangedEvent, null, null);

            UpdateDataShow();
		}

		/// <summary>
		/// An index of -1 returns without touching the grid.
		/// </summary>
		public void UpdateDataShow()
		{
			int index = CurrentSelectedAxis();
			if(-1 == index)
				return;
            try
            {
                GridControl.DataSource = null;
                // A missing key in AxisDtDict, or a missing named column below, throws and is
                // logged, which can leave the grid empty or only partly styled.
                GridControl.DataSource = _presenter.AxisDtDict[index];

                //设置列宽
                MainGridView.OptionsView.ColumnAutoWidth = false;
                // Every column is made fixed-width and read-only before the four named columns get
                // their widths below.
                for (int i = 0; i < MainGridView.Columns.Count; i++)
                {
                    MainGridView.Columns[i].OptionsColumn.FixedWidth = true;
                    MainGridView.Columns[i].OptionsColumn.AllowEdit = false;
                }

                // These widths add up to 440 pixels (50 + 150 + 120 + 120).
                MainGridView.Columns[MonitorServoStatusPresenter.IndexName].Width = 50;
                MainGridView.Columns[MonitorServoStatusPresenter.VariableName].Width = 150;
                MainGridView.Columns[MonitorServoStatusPresenter.CurValueName].Width = 120;
                MainGridView.Columns[MonitorServoStatusPresenter.CommentName].Width = 120;
            }
            catch (Exception ex)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
            }	
		}

        /// <summary>
        /// Cancelling every editor keeps the tree read-only.
        /// </summary>
        private void OnTreeList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;

            // The "as" cast gives a null Controller when Tag is not a Controller.
            _presenter.Controller = param.Tag as BLL.ControllerManager.Controller;
        }

        private void MonitorServoStatusView_Load(object sender, EventArgs e)
        {
            // Passes the view's Load on to presenter.OnViewLoad through the subscription made in
            // DoDataBind.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
        }
        #region 界面初始化
        /// <summary>
        /// Builds the grid and its main view between BeginInit and EndInit, and returns the grid as
        /// the panel. MainGridView is created before InitGridControl because that method assigns it
        /// as MainView.
        /// </summary>
        protected override Control CreateShowPanel()
        {
            this.GridControl = new DevExpress.XtraGrid.GridControl();
            this.MainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainGridView)).BeginInit();
            // 
            // gridControl
            //
            InitGridControl(this.GridControl);
            this.GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MainGridView});

            
            // 
            // mainGridView
            // 
            this.MainGridView.Name = "mainGridView";
            InitGridView(this.MainGridView);


            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainGridView)).EndInit();

            return this.GridControl;
        }

        private void InitGridControl(DevExpress.XtraGrid.GridControl gridControl)
        {
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = this.MainGridView;
            gridControl.Margin = new System.Windows.Forms.Padding(0);
            gridControl.Name = "gridControl";
            gridControl.Size = new System.Drawing.Size(395, 495);
            gridControl.TabIndex = 0;
        }

        private void InitGridView(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            gridView.GridControl = this.GridControl;
            gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            gridView.OptionsFilter.AllowFilterEditor = false;
            gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            gridView.OptionsFilter.AllowMRUFilterList = false;
            gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;
            //禁用列排序
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.GroupFormat = "[#image]{1}{2}";
            gridView.MouseUp += gridView_MouseUp;
            //初始化
            this._menu.Items.Clear();
            this._menu.Items.Add(new DXMenuItem(UITools.GTR("刷新"), OnManualRefresh));
            gridView.Click += gridView_Click;                  
        }


        private void gridView_Click(object sender, EventArgs e)
        {}

        void gridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Right or middle button shows the menu at the cursor position, relative to the grid.
            if (e.Button == MouseButtons.Left) return;
            this._menu.ShowPopup(this.GridControl, e.Location);
        }

        private void OnManualRefresh(object sender, EventArgs e)
        {
            // Reaches presenter.OnManualRefresh, passing EventArgs.Empty.
            EventTrigger.TriggerEvent(ManualRefreshEvent, null, EventArgs.Empty);
        }
        #endregion

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Name = "MonitorServoStatusView";
            this.Load += new System.EventHandler(this.MonitorServoStatusView_Load);
            base.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Explicit IView implementation that maps straight onto the control's Name.
        /// </summary>
        string IView.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }
    }
}
