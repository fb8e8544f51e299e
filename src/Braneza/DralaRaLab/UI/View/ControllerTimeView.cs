/*
 * Shows and edits a controller's time through a DevExpress MVVM presenter and a sub-view that
 * holds the controls. The constructor runs a fixed order: designer layout, MVVM context,
 * controller taken from the document's Tag, presenter binding, panel setup, then the dispose hook.
 * Binding gives the sub-view the controller and the presenter before it builds its control list
 * and initial time. It also wires the presenter to this view's Load and HandleDestroyed events.
 * ControllerTime passes straight through to the sub-view, so the presenter and the sub-view work
 * on one shared value.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class ControllerTimeView : DataView, IControllerTimeView
    {
        #region 控制器参数
        /// <summary>
        /// Created in InitMvvmContext and disposed and cleared by the Disposed handler; it must
        /// exist before DoDataBind asks it for the presenter.
        /// </summary>
        private MVVMContext _mvvmContext = null;
        public Controller Controller { get; set; }
        private ControllerTimePresenter _presenter { get; set; }
        #endregion

        #region 局部变量
        /// <summary>
        /// Created by the field initializer, so it already exists when DoDataBind hands it the
        /// controller and presenter.
        /// </summary>
        private ControllerTimeSubView _subView = new ControllerTimeSubView();
        #endregion

        #region 私有成员
        private IContainer components = null;
        #endregion

        #region 构造函数
        public ControllerTimeView(DocumentInfo Param)
        {
            InitializeComponent();

            InitMvvmContext();
            // Direct cast: a Tag of another type throws InvalidCastException here, while a null
            // Tag leaves Controller null.
            Controller = (Controller)Param.Tag;
            // Must follow the Controller assignment, because DoDataBind copies Controller into the
            // sub-view.
            DoDataBind();
            InitPanel(Param.Name, Param.Text);
            DoAfterDisposed();
        }
        #endregion

        #region IView

        public IPresenter<IView> Presenter { get; private set; }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ControllerTimePresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ControllerTimePresenter>();
            Presenter = _presenter;

            // Controller and Presenter are set before GetListControl and InitTime, so those calls
            // can use both.
            _subView.Controller = Controller;
            _subView.Presenter = _presenter;
            _subView.GetListControl();
            _subView.InitTime();

            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Refreshes each control item collected by GetListControl, passing the controller
            // argument on; refreshType is not used.
            foreach (var item in _subView.ListControlItem)
                item.RefreshShow(controller, false);
        }

        public void DoAfterDisposed()
        {
            // Disposes the sub-view first, then the MVVM context; any exception is logged instead
            // of escaping the dispose path.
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
                    // Cleared so a later run of this handler skips the context.
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }

        /// <summary>
        /// Hides the base InitPanel with new and only forwards to it, so calls through either type
        /// reach the same code.
        /// </summary>
        public new void InitPanel(string name, string text)
        {
            base.InitPanel(name, text);
        }

        public override Control CreateDataPanel()
        {
            return _subView;
        }
        #endregion

        #region IControllerTimeView

        public DateTime ControllerTime
        {
            set { _subView.ControllerTime = value; }
            get { return _subView.ControllerTime; }
        }

        /// <summary>
        /// Kept on this view itself, not forwarded to the sub-view.
        /// </summary>
        public bool GetTimeSucess { set; get; }

        #endregion

        #region ViewMethod

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been created; base
            // disposal always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControllerTimeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ControllerTimeView";
            this.Size = new System.Drawing.Size(445, 412);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
