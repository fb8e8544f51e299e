/*
 * Shows the network debug panel as a document view. The constructor creates a
 * NetworkDebugPresenter through an MVVMContext that passes this view as its argument, binds the
 * NetworkDebugSubView to it, and passes on the Controller from the DocumentInfo tag. Ip reads and
 * writes the sub view's address text, while Result only writes to it, so the sub view holds the
 * displayed state. CreateDataPanel returns that sub view.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils.MVVM;

using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class NetworkDebugView : DataView, INetworkDebugView
    {
        private MVVMContext _mvvmContext;
        private NetworkDebugPresenter _presenter;

        readonly NetworkDebugSubView _subView = new NetworkDebugSubView();

        /// <summary>
        /// The context must exist before DoDataBind, and the presenter must exist before it is
        /// handed the Controller taken from the tag.
        /// </summary>
        public NetworkDebugView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }
        #region IView
        public IPresenter<IView> Presenter { get; private set; }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(NetworkDebugPresenter),
            };
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<NetworkDebugPresenter>();
            _subView.DataBind(_presenter);
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                // Releases the sub view before the context. Any exception is logged rather than
                // thrown from the handler.
                try
                {
                    _subView?.Dispose();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }

        #endregion

        public override Control CreateDataPanel()
        {
            return _subView;
        }
        public string Ip { get { return _subView.Ip; } set { _subView.Ip = value; } }
        public string Result { set { _subView.Result = value; } }
    }
}
