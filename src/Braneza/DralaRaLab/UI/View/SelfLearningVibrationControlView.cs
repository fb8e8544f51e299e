/*
 * Hosts the self-learning vibration suppression screen, using a subview built with a reference
 * back to this view as its data panel. A presenter is created through an MVVMContext that receives
 * this view, gets the Controller from the document's Tag, and is attached to the view's Load and
 * HandleDestroyed events. Backup, upload, upgrade, restore and position-clearing requests pass
 * straight to the presenter. On load, the subview is enabled according to the presenter's
 * authority check. The learning-data version read from the controller then decides whether parts
 * of the subview are shown.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View.SelfLearningVibrationControlSubs;
using MelraLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 自学习振动抑制
    /// </summary>
    public class SelfLearningVibrationControlView : DataView, ISelfLearningVibrationControlView
    {
        #region 成员变量
        /// <summary>
        /// Presenter 接口
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }
        private MVVMContext _mvvmContext;
        private SelfLearningVibrationControlPresenter _presenter;
        /// <summary>
        /// 子界面
        /// </summary>
        private SelfLearningVibrationControlSubView _subView;
        private IContainer components = null;
        #endregion

        #region 事件触发
        /// <summary>
        /// Controller
        /// </summary>
        public Controller Controller { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SelfLearningVibrationControlView(DocumentInfo param)
        {
            InitializeComponent();          
            // The subview is created before the presenter and is returned later by
            // CreateDataPanel.
            _subView = new SelfLearningVibrationControlSubView(this);
            InitMvvmContext();
            // The Controller is set before DoDataBind, which copies it onto the presenter.
            Controller = (Controller)param.Tag;
            
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }
        #endregion

        #region 初始化和绑定ViewModel
        /// <summary>
        /// 进行绑定
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SelfLearningVibrationControlPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<SelfLearningVibrationControlPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            // Load handlers run in the order they are added, so the presenter's OnViewLoad runs
            // before OnViewLoaded.
            Load += _presenter.OnViewLoad;
            Load += OnViewLoaded;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }
        #endregion

        #region 界面刷新
        /// <summary>
        /// 界面刷新
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored. The subview's enabled state follows the presenter's
            // authority check alone.
            bool result = _presenter.CheckAuthority();
            _subView.SetEnable(result);
        }
        #endregion

        #region 释放assert对象
        /// <summary>
        /// 窗口释放执行清除方法
        /// </summary>
        public void DoAfterDisposed()
        {
            // An exception during cleanup is logged and not rethrown.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subView != null)
                    {
                        _subView.Dispose();
                    }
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

        #region 信号勾选状态
        public void SetCheckState(bool visible)
        {
            _subView.SetCheckState(visible);
        }
        #endregion

        #region 设置UI可见性
        public void SetVisible(bool visible)
        {
            _subView.SetVisible(visible);
        }
        #endregion

        public override Control CreateDataPanel()
        {
            return _subView;
        }

        public override Control CreateWizardPanel()
        {
            return null;
        }

        public void SetShowToMenu(bool ischecked)
        {
            _presenter.SetShowToMenu(ischecked);
        }

        /// <summary>
        /// These operations hold no view logic and only forward to the presenter.
        /// </summary>
        public void Backup()
        {
            _presenter.Backup();
        }
        public void Upload()
        {
            _presenter.Upload();
        }
        public void Upgrade()
        {
            _presenter.Upgrade();
        }
        public void Restore()
        {
            _presenter.Restore();
        }
        public void ClearCurPos()
        {
            _presenter.ClearCurPos();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// components is created here, so the Dispose override disposes this container.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// Runs after the presenter's load handler and first applies the authority-based enabled
        /// state.
        /// </summary>
        private void OnViewLoaded(object sender, EventArgs args)    
        {
            //更新页面使能状态
            ViewShowRefresh(null, 0);

            //初始化状态
            if (Controller == null)
            {
                // Without a controller, only the enabled state is applied and the subview's
                // visibility is left unchanged.
                return;
            }

            // The data service manager is looked up by the controller's PathCode, and a missing
            // one ends the method.
            DataSerManage resManager = RobotController.GetDataSvrManage(Controller.PathCode);
            if (resManager == null)
            {
                return;
            }

            string lerVersion = string.Empty;
            // The version is assumed to be new unless the read returns 0. Only then is the version
            // string checked by MSelfLearningVibrationControlFile.IsNewVersion.
            bool isNewVersion = true;
            if (resManager.MReadLearnDataVersionInRc(ref lerVersion) == 0)
            {
                isNewVersion = MSelfLearningVibrationControlFile.IsNewVersion(lerVersion);
            }

            // The flag is inverted. A failed read keeps isNewVersion true and calls
            // SetVisible(false).
            SetVisible(!isNewVersion);
        }
    }
}
