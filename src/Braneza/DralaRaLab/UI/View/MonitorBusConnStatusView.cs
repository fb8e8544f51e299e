/*
 * Shows the connection status of Modbus TCP, EtherNet/IP, EtherCAT, MC and Profinet links in a
 * read-only grid, with one presenter table per tree node and MonitorBusConnStatusPresenter as the
 * MVVM view model. Construction follows the numbered steps in the constructor. InitControls binds
 * the tree, registers a green/red picture editor for status and starts a 200 ms timer ticking into
 * the presenter. Focusing a node rebinds the grid and puts the picture editor back on the status
 * column. RowsVisibleChange shows or hides the third tree node according to EtherCAT
 * authorization.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View
{
    public class MonitorBusConnStatusView : TreeSwitchShowView, IMonitorBusConnStatusView
    {
        #region Fields

        /// <summary>
        /// Fetched once in DoDataBind; the handlers in this view use this reference.
        /// </summary>
        private MonitorBusConnStatusPresenter _presenter;
        private MVVMContext _mvvmContext;
        /// <summary>
        /// A 200 ms timer created in InitControls and stopped by the HandleDestroyed handler.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Picture-style check editor, registered once and put back on the status column after
        /// every table swap.
        /// </summary>
        private RepositoryItemCheckEdit _checkEdit;

        #endregion

        #region Properties

        public RenroRix GridControl { get; set; }
        public GridView MainGridView { get; set; }

        public IPresenter<IView> Presenter
        {
            // Asks the MVVM context on each call, so it can only be used until the Disposed
            // handler sets _mvvmContext to null.
            get { return _mvvmContext.GetViewModel<MonitorBusConnStatusPresenter>(); }
        }

        #endregion

        #region Construct

        public MonitorBusConnStatusView(DocumentInfo param)
        {
            InitializeComponent();
            // 【1】构造当前界面的MVVM体系
            InitMvvmContext();
            // 【2】获取ViewModel并绑定界面事件
            DoDataBind();
            // 【3】按参数初始化界面
            InitView(param);
            // 【4】界面注销时做善后处理
            DoAfterDisposed();
        }

        #endregion

        #region Init

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MonitorBusConnStatusPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MonitorBusConnStatusPresenter>();
            // Only Load is forwarded, since this view raises no events of its own.
            Load += _presenter.OnViewLoad;
        }

        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            // The as cast means a Tag that is not a Controller leaves the presenter's Controller
            // null.
            _presenter.Controller = param.Tag as Controller;
        }

        #region RepositoryItem

        /// <summary>
        /// Makes the grid view the MainView and adds it to ViewCollection before configuring it.
        /// Only the view is wrapped in BeginInit/EndInit.
        /// </summary>
        protected override Control CreateShowPanel()
        {
            GridControl = new RenroRix();
            MainGridView = new GridView();

            ((System.ComponentModel.ISupportInitialize)MainGridView).BeginInit();

            GridControl.MainView = MainGridView;
            GridControl.ViewCollection.AddRange(new BaseView[] { MainGridView });

            MainGridView.Name = "mainGridView";

            InitGridView(MainGridView);

            ((System.ComponentModel.ISupportInitialize)MainGridView).EndInit();

            return GridControl;
        }

        private void InitGridControl(GridControl gridControl)
        {
            gridControl.Dock = DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = MainGridView;
            gridControl.Margin = new System.Windows.Forms.Padding(0);
            gridControl.Name = "gridControl";
            gridControl.Size = new System.Drawing.Size(395, 495);
            gridControl.TabIndex = 0;
        }

        /// <summary>
        /// Applies the same lockdown as the AD view and also makes the grid read-only, non-editable
        /// and not copyable, since it only reports status.
        /// </summary>
        private void InitGridView(GridView gridView)
        {
            gridView.GridControl = GridControl;

            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsBehavior.Editable = false;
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

            gridView.OptionsDetail.DetailMode = DetailMode.CaptionsOnlyExpanded;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;

            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;

            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;

        }
        #endregion
        /// <summary>
        /// 当节点显示时调用
        /// </summary>
        public void RowsVisibleChange()
        {
            // The tree's CurrencyManager is suspended while the visibility changes and resumed
            // afterwards. Nodes[2] is the third top-level node, so TreeDt must supply at least
            // three, and that node shows only when the presenter reports the EtherCAT module as
            // authorized.
            CurrencyManager cm = (CurrencyManager)this.BindingContext[TreeList.DataSource];
            cm.SuspendBinding();
            {
                if (_presenter.EtherCAT_ModuleAuthorized)
                    TreeList.Nodes[2].Visible = true;
                else
                    TreeList.Nodes[2].Visible = false;
            }
            cm.ResumeBinding();
        }
        /// <summary>
        /// Binds the tree, registers the status editor and then starts the timer, which calls
        /// OnTimer five times a second.
        /// </summary>
        public void InitControls()
        {
            InitTreeList();
            InitRepositoryEdit();
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 200;
            _timer.Tick += _presenter.OnTimer;
            _timer.Start();
        }


        private void InitTreeList()
        {
            TreeList.DataSource = _presenter.TreeDt;
            TreeList.KeyFieldName = "ID";
            TreeList.ParentFieldName = "ParentID";
            TreeList.OptionsBehavior.Editable = false;
            // With ShowRoot off the root lines are hidden; unlike the AD view, the tree is not
            // expanded here, and its Tag column is hidden.
            TreeList.OptionsView.ShowRoot = false;
            TreeList.Columns["Tag"].Visible = false;
            TreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(OnFocusNodeChanged);
        }

        /// <summary>
        /// Checked cells show the StatusGreen picture and unchecked cells the StatusRed picture.
        /// Adding the editor to RepositoryItems lets the grid use it on the ConnSts column.
        /// </summary>
        private void InitRepositoryEdit()
        {
            _checkEdit = new RepositoryItemCheckEdit();
            _checkEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            _checkEdit.PictureChecked = Properties.Resources.StatusGreen;
            _checkEdit.PictureUnchecked = Properties.Resources.StatusRed;
            GridControl.RepositoryItems.Add(_checkEdit);
        }

        private void OnFocusNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            AssignmentOfMainGridView();
        }

        private void AssignmentOfMainGridView()
        {
            // The node ID is a MonitorBusConnType value that picks which bus table the grid shows; any
            // other ID leaves the grid as it is.
            uint id = (uint)TreeList.FocusedNode[MonitorBusConnStatusPresenter.IdName];
            // Starts as the bound source, so the reference check below sees only a real change.
            object dt = GridControl.DataSource;
            switch (id)
            {
                case (uint)MonitorBusConnType.ModbusConnectStatus:
                    dt = _presenter.ModbusTcpDt;
                    break;
                case (uint)MonitorBusConnType.EthernetIpConnectStatus:
                    dt = _presenter.EthernetIpDt;
                    break;
                case (uint)MonitorBusConnType.EthercatConnectStatus:
                    dt = _presenter.EtherCATDt;
                    break;
                case (uint)MonitorBusConnType.MCConnectStatus:
                    dt = _presenter.MCDt;
                    break;
                case (uint)MonitorBusConnType.ProfinetConnectStatus:
                    dt = _presenter.ProfinetDt;
                    break;
                default:
                    return;
            }

            try
            {
                // Clearing the columns also drops any earlier ColumnEdit, so the status editor is
                // assigned again after each rebind; focusing the same table again skips all of
                // this. Exceptions, such as a table without the status column, are caught and
                // ignored.
                if (dt != GridControl.DataSource)
                {
                    MainGridView.Columns.Clear();
                    GridControl.DataSource = dt;
                    MainGridView.Columns[MonitorBusConnStatusPresenter.ConnStsName].ColumnEdit = _checkEdit;
                }

            }
            catch (Exception)
            {
            }
        }

        public void ViewShowRefresh(object controller,uint refreshType)
        {
           
        }

        /// <summary>
        /// When the handle goes, the timer stops and the grid drops its data source. When the view
        /// is disposed, the MVVM context is released, and any failure is only logged.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (sender, args) =>
            {
                _timer.Stop();
                if (GridControl != null) GridControl.DataSource = null;
            };

            this.Disposed += (sender, args) =>
            {
                try
                {
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }

        #endregion
        public uint CurNodeType
        {
            // Reads the focused node live, unlike the stored value in the AD view; the setter
            // focuses the node with that key, which fires OnFocusNodeChanged and rebinds the grid.
            get { return (uint)TreeList.FocusedNode[MonitorBusConnStatusPresenter.IdName]; }
            set
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeList.FindNodeByKeyID(value);
                TreeList.SetFocusedNode(node);
            }
        }
        #region Component Designer generated code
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MonitorBusConnStatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MonitorBusConnStatusView";
            this.Size = new System.Drawing.Size(709, 487);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
