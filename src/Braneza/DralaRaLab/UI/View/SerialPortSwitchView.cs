/*
 * Hosts a serial-port switch panel: the constructor builds an MVVM context whose view model, a
 * SerialPortSwitchPresenter, receives this view as its constructor argument, then fetches that
 * presenter, subscribes it to the load event and hands it the controller carried in the
 * DocumentInfo Tag. The order matters, since the context must exist before DoDataBind asks it for
 * the presenter, and the presenter must exist before Controller is assigned. The data panel is a
 * SerialPortSwitchSubView, and both interface properties forward straight to it. On disposal the
 * sub view and the MVVM context are released, and any exception is logged.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;


namespace Braneza.DralaRaLab.UI.View
{
    public partial class SerialPortSwitchView : DataView, ISerialPortSwitchView, IParamSettingsChildView, IView
    {
        #region 事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        public event EventHandler ViewLoadEvent;
        #endregion

        #region 变量

        private SerialPortSwitchSubView _subView = new SerialPortSwitchSubView();
        private MVVMContext _mvvmContext;
        private SerialPortSwitchPresenter _presenter;

        #endregion

        #region 构造函数
        public SerialPortSwitchView(DocumentInfo param)
        {
            InitializeComponent();
            //初始化MVVM上下文
            InitMvvmContext();
            DoDataBind();   //执行数据绑定
            InitPanel(param.Name, param.Text);
            // The Tag is cast with as, so a Tag that is not a Controller leaves the presenter's
            // Controller null.
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }
        #endregion

        public IPresenter<IView> Presenter
        {
            get;
            private set;
        }

        #region init方法
        /// <summary>
        /// 初始化MVVM
        /// </summary>
        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SerialPortSwitchPresenter)
            };
        }

        public void DoDataBind()
        {
            // The context creates the presenter on first request, passing this view as the
            // constructor parameter set in InitMvvmContext.
            _presenter = _mvvmContext.GetViewModel<SerialPortSwitchPresenter>();
            // This subscription is how the form's Load, raised through SerialPortSwitchView_Load,
            // reaches the presenter.
            ViewLoadEvent += _presenter.OnViewLoad;
        }
        #endregion

        /// <summary>
        /// 示教过程状态改变后，界面刷新操作
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        #region 重写父类的方法和属性

        /// <summary>
        /// 窗体释放后释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // The cleanup runs inside a handler, so it happens only after the form itself has been
            // disposed.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (null != _subView)
                    {
                        _subView.Dispose();
                    }
                    this._mvvmContext?.Dispose();
                    this._mvvmContext = null;
                }
                catch (Exception e)
                {
                    BLL.Log.Logger.LogException(e);
                }
            };
        }

        /// <summary>
        /// 实现父类的创建数据面板
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.Control CreateDataPanel()
        {
            // The same sub view instance created with the field is returned on every call.
            return _subView;
        }
        #endregion


        #region 接口属性
        /// <summary>
        /// 串口示教状态显示
        /// </summary>
        public string SerialPortStatusStr
        {
            set
            {
                _subView.SerialPortStatusStr = value;
            }
        }

        /// <summary>
        /// 串口开关状态
        /// </summary>
        public int IsOpenSelected
        {
            get
            {
                return _subView.IsOpenSelected;
            }
            set
            {
                _subView.IsOpenSelected = value;
            }
        }

        #endregion

        private void SerialPortSwitchView_Load(object sender, EventArgs e)
        {
            // The presenter's OnViewLoad is invoked with a null sender and null arguments, not the
            // form's own.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
        }
    }
}
