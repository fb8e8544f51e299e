/*
 * Hosts an empty, fixed-size user control and hands its native window handle to a
 * SimulatorViewPresenter when the control loads. The constructor applies the document's name and
 * text and creates the MVVM context with this view as the presenter's constructor argument. It
 * then subscribes the presenter's OnRegisterWndHandle to the private load event and disposes the
 * context together with the control.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SimulatorView : DevExpress.XtraEditors.XtraUserControl, ISimulatorView
    {
        private MVVMContext _mvvmContext = null;
        public SimulatorView(DocumentInfo param)
        {
            InitializeComponent();
            InitView(param);
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }
        private void InitView(DocumentInfo param)
        {
            // A null param leaves the designer's Name and Text in place.
            if (param == null)
            {
                return;
            }
            else
            {
                this.Name = param.Name;
                this.Text = param.Text;
            }
        }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SimulatorViewPresenter)
            };
        }

        /// <summary>
        /// 视图相关的数据绑定方法:绑定ViewPresenter中的方法
        /// </summary>
        public void DoDataBind()
        {
            var presenter = _mvvmContext.GetViewModel<SimulatorViewPresenter>();
            // This is the presenter's only hook into this view; it receives the handle raised in
            // SimulatorView_Load.
            this.SimulatorViewLoaded += presenter.OnRegisterWndHandle;
        }

        /// <summary>
        /// The body is empty, so a refresh request leaves the view unchanged.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        /// <summary>
        /// 视图销毁后释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        //视图持有ViewModel接口引用
        public IPresenter<IView> Presenter { get; private set; }

        #region 视图相关事件回调

        private void SimulatorView_Load(object sender, EventArgs e)
        {
            // Reading Handle makes the window handle exist, and that handle travels in the event
            // args to the presenter.
            WndHandleRegisterEventArgs args = new WndHandleRegisterEventArgs(this.Handle);
            EventTrigger.TriggerEvent<WndHandleRegisterEventArgs>(this.SimulatorViewLoaded, this, args);
        }
        #endregion

        #region 视图相关事件定义
        private event EventHandler<WndHandleRegisterEventArgs> SimulatorViewLoaded;
        string IView.Name { get => base.Name; set => base.Name = value; }
        #endregion

    }
}
