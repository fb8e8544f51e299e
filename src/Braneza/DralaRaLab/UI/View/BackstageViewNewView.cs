using System;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 后台视图的"新建"页
    /// </summary>
    public class BackstageViewNewView : XtraUserControl, IBackstageViewNewView
    {
        private MVVMContext _mvvmContext;

        public BackstageViewNewView()
        {
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }

        public IPresenter<IView> Presenter { get; private set; }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(BackstageNewViewPresenter)
            };
        }

        public void DoDataBind()
        {
            Presenter = _mvvmContext.GetViewModel<BackstageNewViewPresenter>();
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
    }
}
