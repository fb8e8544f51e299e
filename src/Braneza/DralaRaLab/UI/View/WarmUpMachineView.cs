/*
 * Hosts the robot warm-up settings as a DataView, with a sub-view that holds the editable
 * parameters. The public constructor builds an MVVMContext whose presenter receives this view. It
 * then gives the presenter the Controller taken from the document Tag. The sub-view is created
 * only after that, because it needs the presenter. Reading or writing ViewParam and refreshing the
 * view are delegated to the sub-view. Disposal releases the sub-view and the MVVM context.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 预热机器人
    /// </summary>
    public class WarmUpMachineView : DataView, IWarmUpMachineView, IParamSettingsChildView, IView
    {
        #region 字段
        private MVVMContext _mvvmContext;
        private WarmUpMachinePresenter _presenter;

        /// <summary>
        /// 子界面
        /// </summary>
        private WarmUpMachineSubView _subView;

        private IContainer components = null;
        #endregion

        #region 属性
        /// <summary>
        /// Presenter
        /// </summary>
        public IPresenter<IView> Presenter => _presenter;

        /// <summary>
        /// 预热机器人参数
        /// </summary>
        public M_WarmUpMachineParam ViewParam
        {
            // Each read builds a new parameter object from the sub-view, and each write pushes
            // values into it; nothing is cached here.
            get { return _subView.GetDataFromView(); }
            set { _subView.SetDataToView(value); }
        }
        #endregion

        /// <summary>
        /// Only lays out the control; the MVVM context, presenter and sub-view stay null.
        /// </summary>
        private WarmUpMachineView()
        {
            InitializeComponent();
        }

        public WarmUpMachineView(DocumentInfo param)
        {
            // InitializeComponent also subscribes the Load handler that forwards to the presenter.
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            // Set on the presenter directly, which exists only after DoDataBind; a Tag that is not
            // a Controller gives null.
            _presenter.Controller = param.Tag as Controller;
            // The sub-view takes the presenter in its constructor, so this has to follow
            // DoDataBind.
            _subView = new WarmUpMachineSubView(_presenter);
            //默认上下布局
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(WarmUpMachinePresenter) };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<WarmUpMachinePresenter>();
        }

        /// <summary>
        /// 视图实时刷新
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; every refresh goes to the sub-view.
            _subView.ViewShowRefresh();
        }
        public void DoAfterDisposed()
        {
            // Exceptions during cleanup are logged rather than propagated out of disposal.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subView != null)
                        _subView.Dispose();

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

        private void WarmUpMachineView_Load(object sender, EventArgs e)
        {
            _presenter.OnViewLoad(sender, e);
        }

        /// <summary>
        /// 创建View界面
        /// </summary>
        /// <returns></returns>
        public override Control CreateDataPanel()
        {
            return _subView;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panelData.Size = new Size(700, 481);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "WarmUpMachineView";
            this.Size = new Size(700, 536);
            this.Load += new EventHandler(this.WarmUpMachineView_Load);
            this.ResumeLayout(false);
        }

        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }
    }
}
