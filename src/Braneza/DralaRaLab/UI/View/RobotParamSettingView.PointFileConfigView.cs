/*
 * Hosts the point file settings page, with a PointFileConfigSubView as both the data panel and the
 * source of the operate panel. The constructor creates the MVVM context before DoDataBind pulls
 * the presenter from it. It sets Controller first so the presenter gets the controller and its
 * default RcProject. Loading the data waits for the Load event, which the designer wires up.
 * Disposing the view also disposes the subview and the context.
 */
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core ;
using Braneza.DralaRaLab.BLL.ControllerManager;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.Common;
namespace Braneza.DralaRaLab.UI.View
{
    public partial class PointFileConfigView : DataView, IPointFileConfigView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private PointFileConfigPresenter _presenter ;
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// 关联控制器
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// 参数设置子页面
        /// </summary>
        private PointFileConfigSubView _subview= new PointFileConfigSubView();
        /// <summary>
        /// PointFileConfigView窗体
        /// </summary>
        public PointFileConfigView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            Controller = (Controller)param.Tag;
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }
       
        /// <summary>
        /// 数据绑定：表示器取控制器及其当前工程
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<PointFileConfigPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            // A null Controller leaves RcProject null rather than throwing.
            _presenter.RcProject = Controller?.GetDefaultRcProject();
        }
        public  void InitMvvmContext() {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(PointFileConfigPresenter),
            };
        }
        /// <summary>
        /// Empty, so refresh requests have no effect on this page.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
           
        }
        public  void DoAfterDisposed() {
            this.Disposed += (object sender, EventArgs args) => {
                // Any exception from disposing the subview or context is logged, not raised from
                // the Disposed handler.
                try
                {
                    //释放资源              
                    if (_subview != null)
                    {
                        _subview.Dispose();
                    }
                    if (_mvvmContext != null)
                        _mvvmContext.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }
        public void SetMsg(string msg)
        {
            // Every text sent here is shown with NotifyType.Message.
            this.SetMessage(msg,NotifyType.Message);
        }
        public override Control CreateDataPanel()
        {
            return _subview;
        }
        public override Control CreateWizardPanel()
        {
            return null;
        }
        public override Control CreateOperatePanel()
        {
           // The operate panel is whatever the subview builds.
           return _subview.GetOperatePanel();
        }
        public  void Initial()
        {
            // Called from the Load handler after the presenter's data is ready.
            _subview.Initial(_presenter);
        }
        private void PointFileConfigView_Load(object sender, EventArgs e)
        {
            // The table is created, then filled, and only then is the presenter given to the
            // subview, so the subview starts from loaded data.
            _presenter.InitialDataTable();
            _presenter.RefreshData(this, new EventArgs());
            Initial();
        }
    }
}
