/*
 * Load settings view: a presenter created by a DevExpress MVVM context edits load data held by a
 * sub-view, which gets the presenter through its DataBind. Load runs the sub-view's InitControls
 * before the presenter's load handler. HandleDestroyed goes to the presenter. LoadId, LoadData,
 * IsSaved and LoadDescription pass straight to the sub-view. SetButtonVisable raises
 * ButtonVisableChanged with the sub-view's ButtonVisable value. The parameterless constructor only
 * lays out the control, so that instance has no presenter. Disposal releases the sub-view's model
 * events, the context, the load picture and the sub-view in that order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public class LoadSettingsView : DataView, ILoadSettingsView
    {
        #region 成员
        private MVVMContext _mvvmContext = null;

        /// <summary>
        /// 表示器
        /// </summary>
        private LoadSettingsPresenter _presenter;

        #region ParamSettings 声明
        /// <summary>
        /// Read-only mirror of the sub-view's ButtonVisable.
        /// </summary>
        public bool ButtonVisable => _subView.ButtonVisable;

        /// <summary>
        /// The sub-view's bool is boxed and passed as the event's sender, with null args, so
        /// handlers must read the sender as a bool; when ButtonVisable is true, sender is a boxed
        /// true.
        /// </summary>
        public void SetButtonVisable()
        {
            var sender = _subView.ButtonVisable;
            ButtonVisableChanged(sender, null);
        }

        /// <summary>
        /// Kept only in the sub-view; get and set both go there.
        /// </summary>
        public int LoadId { get => _subView.LoadId;
            set
            {
                _subView.LoadId = value;
            }
        }

        public M_LoadData LoadData
        {
            get => _subView.LoadData;
            set
            {
                _subView.LoadData = value;
            }
        }

        public bool IsSaved
        {
            get => _subView.IsSaved;
            set
            {
                _subView.IsSaved = value;
            }
        }

        public string LoadDescription
        {
            get => _subView.LoadDescription;
            set
            {
                _subView.LoadDescription = value;
            }
        }

        /// <summary>
        /// Write-only switch the presenter uses to enable or disable the sub-view's description.
        /// </summary>
        public bool LoadDescriptionEnable
        {
            set
            {
                _subView.LoadDescriptionEnable = value;
            }
        }

        /// <summary>
        /// Starts with an empty delegate, so SetButtonVisable can raise it without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event EventHandler ButtonVisableChanged = delegate { };
        #endregion

        #region IParamSettingsChildView Members

        public IPresenter<IView> Presenter { get; private set; }

        #endregion
        #endregion

        #region 构造函数
        private LoadSettingsSubView _subView = new LoadSettingsSubView();


        /// <summary>
        /// Lays out the control only: no MVVM context, presenter, event wiring or dispose hook, so
        /// Presenter stays null.
        /// </summary>
        public LoadSettingsView()
        {
            InitializeComponent();
        }

        public LoadSettingsView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            // Soft cast after DoDataBind, once the presenter exists; a non-Controller Tag gives
            // null.
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }
        #endregion
       
        #region init

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(LoadSettingsPresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<LoadSettingsPresenter>();
            Presenter = _presenter;
            // The sub-view receives the presenter here, before the Load and HandleDestroyed
            // wiring.
            _subView.DataBind(_presenter);
            // Load goes through OnLoad rather than straight to the presenter, so the sub-view's
            // controls exist before the presenter's load logic runs.
            Load += OnLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }
        #endregion
       
        /// <summary>
        /// 刷新数据显示
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType">刷新状态及刷新控制器使用状态</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; the sub-view refreshes itself.
            _subView.ViewShowRefresh();
        }

        #region After Disposed While Do Somthing

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                try
                {
                    //解绑mvvm session
                    _subView.ReleaseModelEvents();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                    // The load picture's image is disposed on its own before the sub-view is
                    // disposed.
                    if (_subView._panelLoad.picLoad.Image != null)
                        _subView._panelLoad.picLoad.Image.Dispose();
                    if (_subView != null)
                    {
                        _subView.Dispose();
                    }
                }
                catch (Exception e)
                {
                    // Any exception in these steps is logged instead of escaping the Disposed
                    // event.
                    Logger.LogException(e);
                }
            };
        }
        #endregion

        #region IView
       
        public override Control CreateDataPanel()
        {
            return _subView;
        }
        #endregion

        #region Handle Events
        /// <summary>
        /// Order matters: controls are initialised first, then the presenter's load handler runs
        /// with the same sender and args.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            _subView.InitControls();
            _presenter.OnViewLoad(sender, e);
        }
        #endregion

        #region Method

        public void ShowMessage(string message)
        {
            // Passes the text to the base view's SetMessage as NotifyType.Message.
            SetMessage(message, NotifyType.Message);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            // SerialPortSwitchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerialPortSwitchView";
            this.ResumeLayout(false);

        }

        #endregion
        
        #endregion

        #region ParamSettings 声明

        private IContainer components = null;
        #endregion
    }
}
