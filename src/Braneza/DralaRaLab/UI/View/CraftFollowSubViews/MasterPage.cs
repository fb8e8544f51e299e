/*
 * Shows a master device's address, member count and a read-only grid of slave connection states,
 * with buttons to disconnect all slaves and to go back. The constructor builds an MVVMContext
 * whose view model is a MasterPagePresenter given this view, then subscribes the presenter's
 * handlers to the view's events. User actions and outside calls only raise those events, and the
 * presenter writes results back through BindDataSource, SetGridViewAttribute and the write-only
 * text properties. Each time the view loads or is refreshed, the disconnect button is re-enabled
 * or disabled from the presenter's Authority, and disposing the view unhooks the presenter and
 * releases the context.
 */
using System;
using System.Data;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class MasterPage : DevExpress.XtraEditors.XtraUserControl, IMasterPage, IView
    {
        /// <summary>
        /// The order matters: DoDataBind reads _mvvmContext, so InitMvvmContext must run first. The
        /// Controller and ParentView assignments need the _presenter that DoDataBind sets. A
        /// controller of any other type arrives as null because of the as cast.
        /// </summary>
        public MasterPage(object controller, ICraftFollowView parentView)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            _presenter.Controller = controller as BLL.ControllerManager.Controller;
            Load += OnViewLoad;
            _presenter.ParentView = parentView;
            DoAfterDisposed();
        }

        #region 事件定义

        /// <summary>
        /// View加载
        /// </summary>
        public event EventHandler ViewLoadEvent;

        /// <summary>
        /// 界面初始化显示事件
        /// </summary>
        public event EventHandler InitShowPageEvent;

        /// <summary>
        /// 返回主页面
        /// </summary>
        public event EventHandler BackToMainPageEvent;

        /// <summary>
        /// 断开所有从站连接
        /// </summary>
        public event EventHandler DisconnectAllSlaveEvent;

        /// <summary>
        /// 刷新数据
        /// </summary>
        public event EventHandler RefreshData;

        #endregion End 事件定义

        #region 内部变量及其属性定义

        /// <summary>
        /// Last value read from the presenter's Authority; it decides whether the disconnect button
        /// is enabled.
        /// </summary>
        private bool _haveAuthority = false;

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        /// <summary>
        /// Asks the context for the view model on every read, so it depends on _mvvmContext, which
        /// is set to null on disposal.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<MasterPagePresenter>(); }
        }

        private MasterPagePresenter _presenter;

        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }

        #endregion End 内部变量及其属性定义

        #region 接口方法实现

        public void InitMvvmContext( )
        {
            // Passing this as the constructor parameter gives the presenter a reference to the
            // view it drives.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext() { ViewModelConstructorParameter = this,
                                                                     ViewModelType = typeof(MasterPagePresenter)};
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // Wires four events to the presenter. BackToMainPageEvent is left for other
            // subscribers.
            _presenter = _mvvmContext.GetViewModel<MasterPagePresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            InitShowPageEvent += _presenter.InitShowPage;
            DisconnectAllSlaveEvent += _presenter.DisconnectAllSlave;
            RefreshData += _presenter.OnRefreshData;
        }

        /// <summary>
        /// 数据源绑定
        /// </summary>
        /// <param name="dt"></param>
        public void BindDataSource(DataTable dt)
        {
            connStatusGridControl.DataSource = dt;
            // Turns off editing on every column the new table produced, in addition to the
            // view-level ReadOnly setting.
            for (int i = 0; i < connStatusGridView.Columns.Count; i++)
            {
                connStatusGridView.Columns[i].OptionsColumn.AllowEdit = false;
            }
            connStatusGridView.RefreshData();
        }
        /// <summary>
        /// Looks columns up by the presenter's field names, so it should run after BindDataSource
        /// has supplied a table containing them. ColumnAutoWidth is turned off so the fixed widths
        /// of 80, 180, 180 and 80 are kept.
        /// </summary>
        public void SetGridViewAttribute()
        {
            connStatusGridView.OptionsView.ColumnAutoWidth = false;
            connStatusGridView.Columns[MasterPagePresenter.SlaveIDName].Width = 80;
            connStatusGridView.Columns[MasterPagePresenter.MasterInfoName].Width = 180;
            connStatusGridView.Columns[MasterPagePresenter.SlaveInfoName].Width = 180;
            connStatusGridView.Columns[MasterPagePresenter.ConnStatusName].Width = 80;
        }
        /// <summary>
        /// 视图显示类型
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType">预留显示类型，后续如有多种显示类型，根据传入的类型分类显示</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }
        /// <summary>
        /// 视图关闭后
        /// </summary>
        public void DoAfterDisposed()
        {
            // On disposal the presenter drops its own event bindings, and then the context is
            // disposed and cleared so it is not disposed twice.
            Disposed += (sender, args) =>
            {
                _presenter.DisconnectEventBind();
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion End 接口方法实现

        #region 外部数据属性
        public void InitShowPage()
        {
            EventTrigger.TriggerEvent(InitShowPageEvent, null, EventArgs.Empty);
        }

        #endregion

        #region 窗体中触发事件

        /// <summary>
        /// 控件加载化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnViewLoad(object sender, EventArgs e)
        {
            // Raises the event with a null sender, so handlers cannot rely on the sender. The
            // permission check runs after the presenter's load handling.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }
        /// <summary>
        /// 界面语言
        /// </summary>
        private void language()
        {
            masterTitleLabel.Text = string.Format(UITools.GTR("传送带{0}：主控"), 0);
            masterLabel.Text = UITools.GTR("主控");
            masterIPLabel.Text = UITools.GTR("主控设备IP地址");
            memberNumLabel.Text = UITools.GTR("成员数量");
            deviceIndexLabel.Text = UITools.GTR("成员索引");
            deviceIndex.Text = UITools.GTR("1(主控设备索引为1)");
            connStateLabel.Text = UITools.GTR("连接状态");
            btnDisconnect.Text = UITools.GTR("断开连接");
            btnBack.Text = UITools.GTR("返回");
        }

        private void RefreshControlShow()
        {
            // The permission is read again on each refresh, so a change in Authority only shows at
            // the next load or ViewShowRefresh.
            _haveAuthority = _presenter.Authority;//权限控制
            btnDisconnect.Enabled = _haveAuthority;
        }

        /// <summary>
        /// 断开所有从站连接事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisconnectClicked(object sender, EventArgs e)
        {
            // The button click and DisconnAllSlave raise the same event, so both reach the
            // presenter's DisconnectAllSlave.
            EventTrigger.TriggerEvent(DisconnectAllSlaveEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 返回按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnBackClicked(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(BackToMainPageEvent, null, EventArgs.Empty);
        }
        #endregion

        #region 外部触发事件
        /// <summary>
        /// 进入界面
        /// </summary>
        public void PageEnter()
        {
            // Entering the page asks the presenter, through OnRefreshData, to reload its data.
            EventTrigger.TriggerEvent(RefreshData, null, EventArgs.Empty);
        }
        /// <summary>
        /// 断开所有从站连接事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DisconnAllSlave(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(DisconnectAllSlaveEvent, null, EventArgs.Empty);
        }
        #endregion
        #region 属性
        /// <summary>
        /// 标题
        /// </summary>
        public string TitleInfo
        {
            // These properties only have setters; the presenter pushes text into the labels and
            // nothing reads it back.
            set => masterTitleLabel.Text = value;
        }
        public string MasterIPAndPort
        {
            set => masterIPAndPort.Text = value;
        }
        public string MemberNum
        {
            set => memberNum.Text = value;
        }
        #endregion
    }
}
