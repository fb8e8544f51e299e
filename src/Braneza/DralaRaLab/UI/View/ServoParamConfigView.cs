using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服参数设置: the parameter-tree page that shows ServoParamConfigSubView. Refresh starts the
    /// presenter's servo monitoring, whose values land in the sub-view; save writes the sub-view's
    /// values back.
    /// </summary>
    public partial class ServoParamConfigView : DataView, IServoParamConfigView
    {
        private MVVMContext _mvvmContext;

        private ServoParamConfigViewPresenter _presenter;

        private ServoParamConfigSubView _subview;

        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<ServoParamConfigViewPresenter>(); }
        }

        /// <summary>
        /// The sub-view takes the controller from the presenter when it is built, so the
        /// presenter gets the document's controller first.
        /// </summary>
        public ServoParamConfigView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            _presenter.Controller = param.Tag as Controller;
            _subview = new ServoParamConfigSubView(_presenter);
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ServoParamConfigViewPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ServoParamConfigViewPresenter>();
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

        public override Control CreateDataPanel()
        {
            return _subview;
        }

        public void UpdateMonitorData(List<ServoResult> servoResults)
        {
            _subview.UpdateMonitorData(servoResults);
        }

        public List<ServoUIParam> GetServoUIParams()
        {
            return _subview.GetServoUIParams();
        }

        public void SaveServoData()
        {
            _subview.SaveServoData();
        }
    }
}
