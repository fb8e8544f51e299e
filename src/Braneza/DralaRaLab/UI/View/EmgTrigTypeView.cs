/*
 * Emergency-trigger type view: a sub-view shows the chosen EmgTrigType, and a presenter from a
 * DevExpress MVVM context reads and sets it. The designer layout runs first and subscribes the
 * Load handler. The constructor then builds the context, takes the controller from the document
 * Tag, creates the presenter with that controller and sets up the panel. When the view loads, the
 * presenter's RefreshData is called with this view and uses GetTypeSelection and SetType, both of
 * which forward to the sub-view. Disposal releases the sub-view and the MVVM context, logging any
 * exception.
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
    public class EmgTrigTypeView : DataView, IEmgTrigTypeView
    {
        #region 成员
        private MVVMContext _mvvmContext = null;

        /// <summary>
        /// 表示器
        /// </summary>
        private EmgTrigTypePresenter _presenter;

        #region IParamSettingsChildView Members

        public IPresenter<IView> Presenter { get; private set; }

        public Controller Controller { get; set; }
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// Created by its initializer, ahead of every constructor step, so CreateDataPanel always
        /// has it to return.
        /// </summary>
        private EmgTrigTypeSubView _subview = new EmgTrigTypeSubView();

        public EmgTrigTypeView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // Direct cast: a Tag of another type throws InvalidCastException; a null Tag gives a
            // null Controller.
            Controller = (Controller)param.Tag;
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }
        #endregion

        #region init

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(EmgTrigTypePresenter),
            };
        }
        #endregion

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<EmgTrigTypePresenter>();
            Presenter = _presenter;
            // The presenter gets the controller set just before this call in the constructor.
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
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subview != null)
                    {
                        _subview.Dispose();
                    }
                    // Skipped by the null-conditional when the context is already gone, then
                    // cleared.
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    // Exceptions from the dispose steps are logged and not rethrown.
                    Logger.LogException(e);
                }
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
            return null;
        }
        #endregion
        
        #region EmgTrigTypeView

        /// <summary>
        /// Subscribed in InitializeComponent, while _presenter is still null; Load only fires after
        /// construction, when DoDataBind has set it.
        /// </summary>
        private void EmgTrigTypeView_Load(object sender, EventArgs e)
        {
            // Sends this view with EventArgs.Empty rather than the event's own arguments.
            _presenter.RefreshData(this, EventArgs.Empty);
        }

        /// <summary>
        /// The selection lives in the sub-view and is read from there.
        /// </summary>
        public EmgTrigType GetTypeSelection()
        {
            return _subview.GetTypeSelection();
        }

        public void SetType(EmgTrigType trigType)
        {
            // Pushes the type into the sub-view, which holds the displayed choice.
            _subview.SetType(trigType);
        }
        #endregion

        #region override
        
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
            // always follows.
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
            // EmgTrigTypeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EmgTrigTypeView";
            this.Size = new System.Drawing.Size(361, 341);
            this.Load += new System.EventHandler(this.EmgTrigTypeView_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region ParamSettings 声明

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
