/*
 * Hosts four read-only grids that show a controller's general status. The constructor must run its
 * steps in order: InitMvvmContext builds the context, DoDataBind gets the GeneralPresenter from it
 * and subscribes it to OnViewLoadEvent, and only then can the presenter's Controller be set from
 * the DocumentInfo tag. When the control loads, it raises OnViewLoadEvent so the presenter runs
 * OnViewLoad. InitControls later binds each grid to one of the presenter's tables.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class GeneralView : XtraUserControl, IGeneralView
    {
        #region Private

        /// <summary>
        /// Owned by this view; the handler added in DoAfterDisposed disposes it and sets it to
        /// null.
        /// </summary>
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Comes from _mvvmContext, so it is null until DoDataBind runs. AssignmentOfGridView reads
        /// its tables.
        /// </summary>
        private GeneralPresenter _presenter;

        #endregion Private

        #region Event

        /// <summary>
        /// OnViewLoadEvent
        /// </summary>
        public EventHandler OnViewLoadEvent;

        public EventHandler DataChangedEvent;

        #endregion Event

        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// The order matters: swapping the first two calls makes DoDataBind use a null context, and
        /// setting the Controller before DoDataBind dereferences a null presenter.
        /// </summary>
        public GeneralView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            // The as cast gives null, not an exception, when Tag is not a Controller.
            _presenter.Controller = param.Tag as BLL.ControllerManager.Controller;
            DoAfterDisposed();
        }

        private void InitPanel(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }
        #region IView 成员

        public void InitMvvmContext()
        {
            // Passing this as the constructor parameter gives the presenter a reference to this
            // view.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(GeneralPresenter),
            };
        }

        public void DoDataBind()
        {
            // The context creates this instance from ViewModelType, so GeneralPresenter receives
            // the view passed in InitMvvmContext.
            _presenter = _mvvmContext.GetViewModel<GeneralPresenter>();
            //界面初始化加载事件
            OnViewLoadEvent += _presenter.OnViewLoad;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        public void DoAfterDisposed()
        {
            // Runs once, when the control is disposed.
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();

                _mvvmContext = null;
            };
        }
        #endregion
        #region UI事件
        /// <summary>
        /// The presenter's OnViewLoad runs first, before the refresh that follows.
        /// </summary>
        private void GeneralView_Load(object sender, EventArgs e)
        {
            //触发界面初始化加载事件
            EventTrigger.TriggerEvent(OnViewLoadEvent, null, null);
            //首次打开视图界面，刷新页面
            ViewShowRefresh(null, 0);
        }

        #endregion UI事件
        /// <summary>
        /// 初始化设置表格属性等
        /// </summary>
        public void InitControls()
        {
            // Call this only after construction, because it needs _presenter's data tables.
            AssignmentOfGridView();
        }

        /// <summary>
        /// 对gridview进行赋值操作
        /// </summary>
        private void AssignmentOfGridView()
        {
            //控制器基本信息
            gridControlBasic.Height = 160;
            gridControlBasic.DataSource = _presenter.ControllerBasicInfoDt;
            SetDTColumnsOption(gridViewBasic);
            //通信设备连接状态
            gridControlCommStatus.Height = 160;
            gridControlCommStatus.DataSource = _presenter.DeviceCommStatusDt;
            SetDTColumnsOption(gridViewCommStatus);
            //通讯网络状态
            gridControlCommNetStatus.Height = 130;
            gridControlCommNetStatus.DataSource = _presenter.CommNetStatusDt;
            SetDTColumnsOption(gridViewCommNetStatus);
            //总线连接状态
            gridControlBusConnStatus.Height = 120;
            gridControlBusConnStatus.DataSource = _presenter.BusConnectionStatusDt;
            // Each grid gets its DataSource first and then its column options, so the grids stay
            // non-editable, unsortable and unfiltered.
            SetDTColumnsOption(gridViewBusConnStatus);
        }

        /// <summary>
        /// 设置表格属性
        /// </summary>
        /// <param name="gridView"></param>
        private void SetDTColumnsOption(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            //不自动调整列宽
            gridView.OptionsView.ColumnAutoWidth = false;
            //不启用菜单
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowSort = false;
            //关闭单元格可编辑状态
            gridView.OptionsBehavior.Editable = false;
        }
        #region 废弃的接口，用不到，
        /// <summary>
        /// 树形视图定位到指定节点
        /// </summary>
        /// <param name="id"></param>
        public void SetFocusNode(uint id)
        {
        }

        /// <summary>
        /// 展开指定节点
        /// </summary>
        /// <param name="nodeId"></param>
        public void Expand(uint nodeId)
        {
        }

        /// <summary>
        /// 关闭编辑状态下的所有单元格编辑器
        /// </summary>
        public void CloseEditors()
        {
        }

        public bool ReadOnly { get; set; }
        #endregion
    }
}
