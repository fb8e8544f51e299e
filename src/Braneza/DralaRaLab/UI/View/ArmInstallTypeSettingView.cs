/*
 * A settings page that hosts an install-type sub-panel and passes install parameters and the
 * install-monitor toggle state between that sub-panel and ArmInstallTypeViewPresenter. The
 * constructor builds an MVVMContext that creates the presenter with this view as its constructor
 * argument. It then takes the Controller from the document info's Tag, hands it to the presenter
 * and subscribes to the sub-panel's tips event. On Load the presenter refreshes the data, and the
 * Get/Set methods delegate to the sub-panel. Disposing the view disposes the context, the
 * sub-panel's picture image and the sub-panel.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ArmInstallTypeSettingView : DataView, IArmInstallTypeSettingView
    {
        #region 成员
        public IPresenter<IView> Presenter { get; private set; }
        private MVVMContext _mvvmContext;
        private ArmInstallTypeViewPresenter _presenter = null;
        #endregion

        #region 属性

        public Controller Controller { get; set; }
        #endregion

        private ArmInstallTypeSubView _subview = new ArmInstallTypeSubView();

        public ArmInstallTypeSettingView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext(); //初始化mvvmContext
            // Must run before DoDataBind, which copies Controller into the presenter; in the other
            // order the presenter would receive null. The cast throws if Tag holds another type.
            Controller = (Controller)param.Tag;
            DoDataBind();      // 执行数据绑定
            InitPanel(param.Name, param.Text);

            // Only registers the cleanup handler; nothing is released until the control is
            // disposed.
            DoAfterDisposed();
        }

        #region IParamSettingsChildView 接口实现
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ArmInstallTypeViewPresenter)
            };
        }

        public void DoDataBind()
        {
            // Requires InitMvvmContext to have run first. The context builds the presenter from
            // ViewModelType and passes this view as the constructor parameter.
            _presenter = _mvvmContext.GetViewModel<ArmInstallTypeViewPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            _subview.RefreshTipsMessageEvent += OnRefreshRefreshTipsMessage;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        #endregion
        #region  主动释放资源

        /// <summary>
        /// 将视图页面中的组件引用进行全部清空，主动释放界面资源
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_mvvmContext != null) _mvvmContext.Dispose();
                    _mvvmContext = null;

                    // The picture's image is disposed explicitly before the sub-panel itself. Any
                    // exception here is logged, so Disposed never throws.
                    if (_subview._pictureEdit.Image != null)
                        _subview._pictureEdit.Image.Dispose();

                    if (_subview != null)
                    {
                        _subview.Dispose();
                    }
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
            // Returns the same sub-panel instance that was created with the field, so every caller
            // gets the one panel that the Get/Set methods talk to.
            return _subview;
        }

        public override Control CreateWizardPanel()
        {
            return null;
        }

        private void ArmInstallTypeSettingView_Load(object sender, EventArgs e)
        {
            // The view itself is passed as sender, so the presenter refreshes against this view
            // once the control has loaded.
            _presenter.RefreshData(this, EventArgs.Empty);
        }

        #region 与视图UI交互方法

        public  void SetInstallPara(double gravAlpha, double gravBeta, double gravGamma, InstallType showType)
        {
            _subview.SetInstallPara(gravAlpha, gravBeta, gravGamma, showType);
        }

        public void GetInstallPara(ref double gravAlpha, ref double gravBeta, ref double gravGamma, ref InstallType showType)
        {
            // The ref arguments go straight through, and the sub-panel writes its current values
            // into the caller's variables.
            _subview.GetInstallPara(ref gravAlpha, ref gravBeta, ref gravGamma, ref showType);
        }

        public void GetInstallMonitorToggleState(ref ushort state)
        {
            _subview.GetInstallMonitorToggleState(ref state);
        }

        /// <summary>
        /// 在安装形态面板下方提示栏中，显示信息。
        /// </summary>
        /// <param name="msg"></param>
        public void SetMsg(string msg) {
            this.SetMessage(msg, NotifyType.Message);
        }

        public void SetInstallMonitorState(ushort state)
        {
            _subview.SetInstallMonitorToggle(state);
        }

        public void GetInstallMonitorState(ushort state)
        {
            _subview.SetInstallMonitorToggle(state);
        }

        #endregion

        //根据安装形态检测开关状态，刷新提示信息
        private void OnRefreshRefreshTipsMessage(object sender, EventArgs e)
        {
            // The sub-panel raises this event with its toggle state boxed as an int in sender; any
            // other type throws here. State 0 selects the note about non-upright installation
            // reducing performance. Any other value selects the gyroscope-alarm note. Each line is
            // translated separately by DTOTools.GTR and then concatenated.
            int state = (int)sender;
            string msg = "";
            if (state == 0)
            {
                msg = DTOTools.GTR("注意：\n") +
                    DTOTools.GTR("1、选择除正装外的安装形态，机器人的性能与精度可能下降；\n")+
                    DTOTools.GTR("2、请确保机器人实际的安装方式与设置相同。");
            }
            else
            {
                msg = DTOTools.GTR("注意：\n") +
                    DTOTools.GTR("1、若需使用安装形态检测功能，请保证陀螺仪报警开关处于打开状态（此开关出厂默认状态为打开）。");
            }
            this.SetMsg(msg);
        }



    }

}
