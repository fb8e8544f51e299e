/*
 * Network configuration view: a presenter from a DevExpress MVVM context reads and writes the IP,
 * the auto-IP choice, the Ethernet config and the comm status description held on a sub-view. The
 * presenter is created inside InitMvvmContext, so the constructor can give it the controller
 * before the sub-view exists. The sub-view is then created and bound to the presenter, and it
 * builds the list of control items. ViewShowRefresh walks that list with the presenter's
 * controller. HandleDestroyed and Load go to the presenter.
 */
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public class NetWorkConfigView : DataView, INetWorkConfigView
    {
        #region 成员
        /// <summary>
        /// Not set at declaration; the constructor creates it before DoDataBind, which dereferences
        /// it.
        /// </summary>
        private NetWorkConfigSubView _subView;
        private MVVMContext _mvvmContext = null;

        /// <summary>
        /// 表示器
        /// </summary>
        private NetWorkConfigPresenter _presenter { get; set; }

        #region ParamSettings 声明
        public string IP
        {
            get
            {
                return _subView.IP;
            }
            set
            {
                _subView.IP = value;
            }
        }

        public bool AutoGetIpSelect
        {
            get
            {
                return _subView.AutoGetIpSelect;
            }
            set
            {
                _subView.AutoGetIpSelect = value;
            }
        }

        public M_ControllerEthCfg ControllerEthCfg
        {
            get { return _subView.ControllerEthCfg; }
            set
            {
                _subView.ControllerEthCfg = value;
            }
        }

        public M_DeviceCommStatusDesc DeviceCommStatusDesc
        {
            get { return _subView.DeviceCommStatusDesc; }
            set
            {
                _subView.DeviceCommStatusDesc = value;
            }
        }
        #endregion

        #region IParamSettingsChildView Members

        /// <summary>
        /// Unlike the other views here, the setter is public.
        /// </summary>
        public IPresenter<IView> Presenter { get; set; }

        #endregion
        #endregion

        #region 构造函数

        public NetWorkConfigView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // Possible because InitMvvmContext already created the presenter; a Tag that is not a
            // Controller gives null.
            _presenter.Controller = param.Tag as Controller;
            // Must come before DoDataBind, which calls DataBind and GetListControl on it; without
            // it those calls throw NullReferenceException.
            _subView = new NetWorkConfigSubView();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }
        #endregion
        #region init

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(NetWorkConfigPresenter),
            };
            // The presenter is created here rather than in DoDataBind, which only publishes it as
            // Presenter.
            _presenter = _mvvmContext.GetViewModel<NetWorkConfigPresenter>();
        }

        /// <summary>
        /// 数据绑定：子视图取控制器并在加载时读数据，其控件按策略刷新
        /// </summary>
        public void DoDataBind()
        {
            Presenter = _presenter;
            _subView.DataBind(_presenter);
            // Fills ListControlItem, the list ViewShowRefresh walks.
            _subView.GetListControl();
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }
        #endregion

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType">刷新状态及刷新控制器使用状态</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            foreach (var item in _subView.ListControlItem)
            {
                // Uses the presenter's controller, not the controller argument, and ignores
                // refreshType.
                item.RefreshShow(_presenter.Controller, false);
            }
        }

        #region After Disposed While Do Somthing

        public void DoAfterDisposed()
        {
            // Only the MVVM context is released and its field cleared here.
            this.Disposed += (sender, args) =>
            {
                //解绑mvvm session
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        #region IView

        public override Control CreateDataPanel()
        {
            return _subView;
        }
        #endregion
        #region Method

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null; base disposal
            // always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NetWorkConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NetWorkConfigView";
            this.Size = new System.Drawing.Size(392, 350);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        private IContainer components = null;
    }
}
