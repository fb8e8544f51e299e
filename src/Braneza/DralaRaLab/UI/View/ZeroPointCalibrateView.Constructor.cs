using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ZeroPointCalibrateView
    {
        /// <summary>
        /// Opened from the tree (零点校准) with the controller as the document's Tag: the presenter
        /// comes from the MVVM context, the four steps are built with it and the pre step is shown.
        /// </summary>
        public ZeroPointCalibrateView(DocumentInfo param)
        {
            InitializeComponent();
            Controller = param.Tag as Controller;
            InitMvvmContext();
            DoDataBind();
            _presenter.Controller = Controller;
            _subViewPre = new ZeroPointCalibrateSubViewPre(Controller, _presenter);
            _subView3 = new ZeroPointCalibrateSubView3(Controller, _presenter);
            _pagesDic = new Dictionary<ZeroPointCalibratePage, Control>();
            GetPageDictionary();
            InitPanel(param.Name, param.Text);
            btnStepLast.Click += btnStepLast_Click;
            btnStepNext.Click += btnStepNext_Click;
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
            ShowPage(ZeroPointCalibratePage.SubViewPre);
            DoAfterDisposed();
        }
    }
}
