/*
 * Developer debug view that exposes two toggle switches, axis-number no-difference and OS
 * diagnosis, to a presenter created through a DevExpress MVVM context. Construction lays out the
 * control, builds the context, takes the controller from the document's Tag, creates the presenter
 * and gives it that controller, then sets up the panel and the dispose hook. Only after that is
 * the sub-view created, with this view passed in. The presenter is then asked once to refresh the
 * debug data. The toggle methods forward to the sub-view, turning the DeveloperSwitchSts enum into
 * a number on the way in.
 */
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 开发者调试
    /// </summary>
    public class DeveloperDebuggingView : DataView, IDeveloperDebuggingView
    {
        #region 成员

        /// <summary>
        /// Built in InitMvvmContext; DoDataBind needs it, and the Disposed handler disposes it and
        /// sets it to null.
        /// </summary>
        private MVVMContext _mvvmContext = null;
        /// <summary>
        /// 表示器
        /// </summary>
        private DeveloperDebuggingPresenter _presenter;


        #region IParamSettingsChildView Members

        public IPresenter<IView> Presenter { get; private set; }

        public Controller Controller { get; set; }
        #endregion
        #endregion

        #region 构造函数

        public DeveloperDebuggingView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // Direct cast: a Tag of another type throws InvalidCastException; a null Tag gives a
            // null Controller.
            Controller = (Controller)param.Tag;
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();


            // Created last, after the presenter exists, and given this view.
            _subview = new DeveloperDebuggingSubView(this);
            // The refresh runs at construction rather than on Load, and only after _subview is
            // assigned, so toggle calls made through this view reach a sub-view.
            _presenter.RefreshData_DeveloperDebugging(null, null);
        }
        #endregion

        #region init

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(DeveloperDebuggingPresenter),
            };
        }
        #endregion
        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<DeveloperDebuggingPresenter>();
            Presenter = _presenter;
            // Hands the presenter the controller read from the Tag, which is why the constructor
            // sets Controller before calling this method.
            _presenter.Controller = Controller;
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType">刷新状态及刷新控制器使用状态</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        #region After Disposed While Do Somthing

        public void DoAfterDisposed()
        {
            // Releases only the MVVM context and clears the field.
            this.Disposed += (sender, args) =>
            {
                //解绑mvvm session
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        #region IView

        public override Control CreateDataPanel()
        {
            return _subview;
        }

        public override Control CreateWizardPanel()
        {
            // No wizard panel is offered; this view returns null for it.
            return null;
        }
        #endregion

        #region IDeveloperDebuggingView
        private DeveloperDebuggingSubView _subview = null;
        /// <summary>
        /// Returns the sub-view's int value as it stands, not a DeveloperSwitchSts.
        /// </summary>
        public int GetAxisNumNoDiffernceToggle()
        {
            return _subview.GetAxisNumNoDiffernceToggle();
        }
        public void SetAxisNumNoDiffernceToggle(DeveloperSwitchSts toggleSwitchStatus)
        {
            // The enum reaches the sub-view as its int value.
            _subview.SetAxisNumNoDiffernceToggle((int)toggleSwitchStatus);
        }
        public sbyte GetOSDiagnosisToggle()
        {
            return _subview.GetOSDiagnosisToggle();
        }
        public void SetOSDiagnosisToggle(DeveloperSwitchSts toggleSwitchStatus)
        {
            // The enum is passed as sbyte, the same type GetOSDiagnosisToggle returns.
            _subview.SetOSDiagnosisToggle((sbyte)toggleSwitchStatus);
        }

        #endregion

        #region 方法实现

        #region 清理所有正在使用的资源。
        //释放所有正在使用的资源。
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        #endregion
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null; base disposal
            // always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        #region 设计器支持所需的方法 - 不要
        //使用代码编辑器修改此方法的内容。
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        #endregion
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeveloperDebuggingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DeveloperDebuggingView";
            this.Size = new System.Drawing.Size(293, 271);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region ParamSettings 声明

        private IContainer components = null;
        #endregion
 
    }
}
