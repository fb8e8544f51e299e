/*
 * Hosts the project settings page, with a ProjectConfigSubview as the data panel and the source of
 * the operate panel. The constructor creates the MVVM context before DoDataBind fetches the
 * presenter from it. Controller comes from param.Tag first so the presenter receives it. Data
 * loading is deferred to the Load event, which the designer wires up. Disposing the view also
 * disposes the subview and the context.
 */
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.Common;
namespace Braneza.DralaRaLab.UI.View
{
    public partial class ProjectConfigView : DataView, IProjectConfigView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private ProjectConfigPresenter _presenter;
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// 关联控制器
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// 参数设置子页面
        /// </summary>
        private ProjectConfigSubview _subview = new ProjectConfigSubview();

        /// <summary>
        /// ProjectConfigView窗体
        /// </summary>
        public ProjectConfigView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // A null Tag leaves Controller null; a Tag of another type throws
            // InvalidCastException.
            Controller = (Controller)param.Tag;
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        /// <summary>
        /// 数据绑定：表示器取控制器
        /// </summary>
        public void DoDataBind()
        {
            // Needs _mvvmContext, so InitMvvmContext must have run.
            _presenter = _mvvmContext.GetViewModel<ProjectConfigPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ProjectConfigPresenter),
            };
        }

        /// <summary>
        /// Empty, so refresh requests do not change this page.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        public void DoAfterDisposed()
        {
            this.Disposed += (object sender, EventArgs args) =>
            {
                // Exceptions while disposing are logged so they do not escape the Disposed
                // handler.
                try
                {
                    //释放资源              
                    if (_subview != null)
                    {
                        _subview.Dispose();
                    }
                    if (_mvvmContext != null)
                        _mvvmContext.Dispose();
                    // Clearing the field means a later Disposed call skips the context.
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
            return _subview;
        }
        public override Control CreateWizardPanel()
        {
            return null;
        }
        public override Control CreateOperatePanel()
        {
            return _subview.GetOperatePanel();
        }
        private void ProjectConfigView_Load(object sender, EventArgs e)
        {
            // Creates the table, fills it, then gives the presenter to the subview, so the subview
            // is set up only after data has loaded.
            _presenter.InitialDataTable();
            _presenter.RefreshData(this, new EventArgs());
            Initial();
        }
        public void Initial()
        {
            _subview.Initial(_presenter);
        }

    }
}
