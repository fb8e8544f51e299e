/*
 * Hosts the mechanical unit parameter screen. It builds an MVVM context for
 * MechUnitConfigPresenter with itself as the constructor argument, hands the resulting presenter
 * to the sub view, and returns that sub view as the data panel. The constructor works in a fixed
 * order: it builds the context, reads the Controller from Param.Tag, binds the presenter,
 * initialises the panel and then attaches cleanup. Refresh requests and the add button flag go to
 * or come from the sub view. The sub view and the context are released when the control is
 * disposed.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Parameter screen for mechanical units; display and data refresh go to the sub view, and the
    /// add button's visibility is reported through ButtonVisableChanged.
    /// </summary>
    public class MechUnitConfigView : DataView, IMechUnitConfigView, IParamSettingsChildView
    {
        /// <summary>
        /// Created in InitMvvmContext, then disposed and set to null by the Disposed handler.
        /// </summary>
        private MVVMContext _mvvmContext;
        /// <summary>
        /// This is the same instance that Presenter exposes as IPresenter&lt;IView&gt;, and the sub
        /// view is bound to it as well.
        /// </summary>
        private MechUnitConfigPresenter _presenter { get; set; }
        public IPresenter<IView> Presenter { get; private set; }
        public Controller Controller { get; set; }

        /// <summary>
        /// Starting with an empty delegate lets the event be raised with no subscriber and no null
        /// check.
        /// </summary>
        public event EventHandler ButtonVisableChanged = delegate { };//修改新增按钮是否可见
        /// <summary>
        /// Created along with the view, and every CreateDataPanel call returns it. It is not placed
        /// in components, so the Disposed handler has to release it.
        /// </summary>
        private MechUnitConfigSubView _subview = new MechUnitConfigSubView();
        private IContainer components = null;
        #region 构造函数
        /// <summary>
        /// Param.Tag must hold a Controller; the MVVM context must exist before DoDataBind.
        /// </summary>
        public MechUnitConfigView(DocumentInfo Param)
        {
            this.InitializeComponent();
            InitMvvmContext();
            Controller = (Controller)Param.Tag;
            this.DoDataBind();
            this.InitPanel(Param.Name, Param.Text);
            this.DoAfterDisposed();
        }
        #endregion
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MechUnitConfigPresenter)
            };
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MechUnitConfigPresenter>();
            Presenter = _presenter;
            _subview.DataBind(_presenter);
            // OnLoad is subscribed in place of the presenter's handler so that the sub view is
            // initialised before the presenter's OnViewLoad runs.
            Load += OnLoad;
        }
        /// <summary>
        /// Redraws controls only; ViewDataRefresh reloads the data.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            _subview.RefreshControlShow();
        }
        public void ViewDataRefresh()
        {
            _subview.RefreshDataShow();
        }
        public void ShowMessageDialog(M_PromptMsg msg)
        {
            // Shows an OK-only information box with the message's text and caption, and blocks
            // until the user closes it.
            XtraMessageBox.Show(msg.TextMessage, msg.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        public void DoAfterDisposed()
        {
            this.Disposed += (object sender, EventArgs args) =>
            {
                // Model events are released first and outside the try, so an exception here skips
                // disposing the sub view and context.
                _subview.ReleaseModelEvents();
                try
                {
                    if (null != _subview)
                        _subview.Dispose();

                    _mvvmContext?.Dispose();
                    // Setting the field to null means a repeated Disposed call skips the context
                    // instead of disposing it twice.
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
        /// <summary>
        /// Reads the sub view's flag on every access, so the value is always current and nothing is
        /// cached here.
        /// </summary>
        public bool ButtonVisable
        {
            get
            {
                return _subview.ButtonVisable;
            }
        }
        public void SetButtonVisable()
        {
            bool isVisable = _subview.ButtonVisable;
            // The visibility flag is passed as the sender argument, so handlers read it from
            // sender instead of the event args.
            this.ButtonVisableChanged(isVisable, null);
        }

        #region Event
        private void OnLoad(object sender, EventArgs e)
        {
            // 初始化子视图
            _subview.InitSubView();
            _presenter.OnViewLoad(sender, e);
        }
        #endregion

        #region add dispose
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The Disposed handler attached in DoAfterDisposed is raised from within base.Dispose,
            // so the sub view and the context are released during this call.
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageView
            // 
            this.messageView.Size = new System.Drawing.Size(735, 50);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(12, 336);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Size = new System.Drawing.Size(735, 523);
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(735, 461);
            // 
            // MechUnitConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MechUnitConfigView";
            this.Size = new System.Drawing.Size(735, 523);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            this.splitContainerControl.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            this.splitContainerControl.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// This explicit implementation maps IView.Name onto the control's own Name, so setting it
        /// through the interface renames the control.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }
    }

}
