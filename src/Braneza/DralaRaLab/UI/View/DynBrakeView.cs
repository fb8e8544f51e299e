/*
 * Dynamic brake settings view: a DevExpress MVVM presenter drives a sub-view that holds the brake
 * switch and the current switch status. The constructor lays out the control, creates the context,
 * binds the presenter and sets up the panel. Only then does it give the presenter the controller
 * from the document's Tag. The presenter handles this view's Load and the sub-view's
 * confirm-change event, and reads or writes both switch states through properties that pass
 * straight to the sub-view.
 */
using DevExpress.Utils.MVVM;
using System.ComponentModel;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public class DynBrakeView : DataView, IDynBrakeView
    {
        #region 成员
        /// <summary>
        /// Set by DoDataBind; the constructor uses it afterwards to store the controller.
        /// </summary>
        private DynBrakePresenter _presenter;
        private MVVMContext _mvvmContext = null;

        #endregion

        #region IParamSettingsChildView Members

        public IPresenter<IView> Presenter { get;private set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Readonly and created by its initializer, so DoDataBind can subscribe to its confirm
        /// event during construction.
        /// </summary>
        private readonly DynBrakeSubView _subView = new DynBrakeSubView();

        public DynBrakeView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            // Soft cast: a Tag that is not a Controller leaves the presenter's Controller null
            // instead of throwing. It comes after DoDataBind because the presenter exists only
            // from that call on.
            _presenter.Controller = param.Tag as Controller;


            DoAfterDisposed();
        }
        #endregion

        #region Props

        /// <summary>
        /// Forwards to the sub-view; this view keeps no copy of its own.
        /// </summary>
        public bool DynBrakeSwitch
        {
            get
            {
                return _subView.DynBrakeSwitch;
            }
            set
            {
                _subView.DynBrakeSwitch = value;
            }
        }

        /// <summary>
        /// Same pass-through as DynBrakeSwitch, backed by the sub-view.
        /// </summary>
        public bool CurrentSwitchStatus
        {
            get
            {
                return _subView.CurrentSwitchStatus;
            }
            set
            {
                _subView.CurrentSwitchStatus = value;
            }
        }
        #endregion

        #region init

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(DynBrakePresenter),
            };
        }
        #endregion

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<DynBrakePresenter>();
            Presenter = _presenter;
            Load += _presenter.OnViewLoad;
            // The sub-view's confirm-change goes straight to the presenter's handler, without
            // passing through this view.
            _subView.ConfirmChangeEvent += _presenter.OnConfirmChange;
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType">刷新状态及刷新控制器使用状态</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        #region After Disposed While Do Somthing

        public void DoAfterDisposed()
        {
            // On disposal only the MVVM context is disposed, and the field is cleared so a later
            // run skips it.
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

        #region 设计器支持所需的方法 - 不要
        //使用代码编辑器修改此方法的内容。
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        #endregion
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DynBrakeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DynBrakeView";
            this.Size = new System.Drawing.Size(481, 354);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region ParamSettings 声明
        private IContainer components = null;
        #endregion
    }
}
