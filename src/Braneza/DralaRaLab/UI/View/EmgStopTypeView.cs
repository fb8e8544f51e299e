/*
 * Emergency-stop type view: the user picks an EmgStopType on a sub-view while a presenter created
 * by a DevExpress MVVM context reads and writes it. Construction runs the designer layout, which
 * hooks the Load handler. It then builds the context, reads the controller from the document Tag,
 * creates the presenter with that controller and sets up the panel. On Load the presenter's
 * RefreshData runs with this view as sender and reaches the choice through GetTypeSelection and
 * SetType, which forward to the sub-view. On disposal the sub-view and the context are released,
 * and failures are logged.
 */
using DevExpress.Utils.MVVM;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public class EmgStopTypeView : DataView, IEmgStopTypeView
    {
        #region 成员
        private MVVMContext _mvvmContext = null;

        /// <summary>
        /// 表示器
        /// </summary>
        private EmgStopTypePresenter _presenter;

        #region IParamSettingsChildView Members
        public IPresenter<IView> Presenter { get; private set; }

        public Controller Controller { get; set; }
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// Built by its field initializer, so it exists before InitializeComponent and before the
        /// data panel is requested.
        /// </summary>
        private EmgStopTypeSubView _subview = new EmgStopTypeSubView();

        public EmgStopTypeView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // Direct cast throws InvalidCastException for a Tag of another type; a null Tag gives
            // a null Controller, which DoDataBind passes on.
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
                ViewModelType = typeof(EmgStopTypePresenter),
            };
        }
        #endregion
       
        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<EmgStopTypePresenter>();
            Presenter = _presenter;
            // Copies the controller into the presenter, so Controller must be set before this
            // call.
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
                    // Null-conditional, so a context that has already been cleared is skipped.
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {
                    // Any exception while disposing is logged instead of being thrown out of the
                    // dispose path.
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


        #region IEmgStopTypeView

        /// <summary>
        /// Wired in InitializeComponent before the presenter exists, but Load fires later, after
        /// DoDataBind has set _presenter.
        /// </summary>
        private void EmgStopTypeView_Load(object sender, EventArgs e)
        {
            // Passes this view and EventArgs.Empty, not the sender and args received.
            _presenter.RefreshData(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the current choice from the sub-view; this view stores none.
        /// </summary>
        public EmgStopType GetTypeSelection()
        {
            return _subview.GetTypeSelection();
        }

        /// <summary>
        /// Forwards the type to the sub-view, so the shown choice changes there.
        /// </summary>
        public void SetType(EmgStopType trigType)
        {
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
            // EmgStopTypeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EmgStopTypeView";
            this.Size = new System.Drawing.Size(259, 264);
            this.Load += new System.EventHandler(this.EmgStopTypeView_Load);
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
