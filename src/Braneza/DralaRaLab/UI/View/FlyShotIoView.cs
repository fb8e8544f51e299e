/*
 * Fly-shot IO view: a DevExpress MVVM presenter reads and writes the IO selection and status held
 * by a sub-view, and can set FlyShotIoOut15Visible on it. Construction creates the context, binds
 * the presenter to this view's Load event, sets up the panel, then gives the presenter the
 * controller from the document Tag. This class has no designer layout call and no Dispose
 * override. Its Disposed handler releases the sub-view and the context.
 */
using DevExpress.Utils.MVVM;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public class FlyShotIoView : DataView, IFlyShotIoView
    {
        private FlyShotIoPresenter _presenter;
        private MVVMContext _mvvmContext = null;

        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// Readonly and created by its initializer, so it exists before the constructor body runs.
        /// </summary>
        private readonly FlyShotIoSubView _subView = new FlyShotIoSubView();

        public FlyShotIoView(DocumentInfo param)
        {
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            // Soft cast after DoDataBind, once the presenter exists; a Tag that is not a
            // Controller leaves it null.
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }

        /// <summary>
        /// Write-only: the presenter can set FlyShotIoOut15Visible on the sub-view but cannot read
        /// it back here.
        /// </summary>
        public bool FlyShotIoVisible
        {
            set
            {
                _subView.FlyShotIoOut15Visible = value;
            }
        }

        /// <summary>
        /// ushort pass-through to the sub-view's selection.
        /// </summary>
        public ushort FlyShotIoSelect
        {
            get
            {
                return _subView.FlyShotIoSelect;
            }
            set
            {
                _subView.FlyShotIoSelect = value;
            }
        }

        /// <summary>
        /// ushort pass-through to the sub-view's status.
        /// </summary>
        public ushort FlyShotIoStatus
        {
            get
            {
                return _subView.FlyShotIoStatus;
            }
            set
            {
                _subView.FlyShotIoStatus = value;
            }
        }

        #region init

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(FlyShotIoPresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<FlyShotIoPresenter>();
            Presenter = _presenter;
            // Load goes straight to the presenter; no HandleDestroyed handler is wired in this
            // view.
            Load += _presenter.OnViewLoad;
        }
        #endregion

        #region Overrides



        /// <summary>
        /// 刷新数据显示
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType">刷新状态及刷新控制器使用状态</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // Disposes the sub-view and then the MVVM context, logging any exception instead of
            // throwing it.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subView != null)
                    {
                        _subView.Dispose();
                    }
                    //解绑mvvm session
                    if (_mvvmContext != null) _mvvmContext.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }

        public override Control CreateDataPanel()
        {
            return _subView;
        }
        #endregion
    }
}
