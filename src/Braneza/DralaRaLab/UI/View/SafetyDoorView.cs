/*
 * Hosts the safety door page. A DevExpress MVVM context builds a SafetyDoorPresenter with this
 * view as its constructor argument, and a SafetyDoorSubView, created together with the view, is
 * the data panel. The door state, stop-machine state, operate-state text and confirm flag are
 * properties that read and write the sub-view directly, so whoever uses them sees the sub-view's
 * current values. DoDataBind only fetches the presenter and does not pass the controller to it.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;

namespace Braneza.DralaRaLab.UI.View
{
    public class SafetyDoorView : DataView, ISafetyDoorView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Braneza.DralaRaLab.UI.Presenter.SafetyDoorPresenter _presenter;

        public BLL.ControllerManager.Controller Controller { get; set; }

        /// <summary>
        /// These properties have no backing field of their own. Each one reads and writes the
        /// sub-view, so a value set here is held only by the sub-view.
        /// </summary>
        public SafetyDoorState SafetyDoorChecked
        {
            get => _subView.SafetyDoorChecked;
            set => _subView.SafetyDoorChecked = value;
        }

        public StopMachineState StopMachineChecked
        {
            get => _subView.StopMachineChecked;
            set => _subView.StopMachineChecked = value;
        }

        public string OperateState
        {
            get => _subView.OperateState;
            set => _subView.OperateState = value;
        }

        public bool IsConfirm
        {
            get => _subView.IsConfirm;
            set => _subView.IsConfirm = value;
        }

        /// <summary>
        /// The field is readonly and set at construction, so CreateDataPanel and the forwarding
        /// properties never see null.
        /// </summary>
        private readonly SafetyDoorSubView _subView = new SafetyDoorSubView();

        private System.ComponentModel.IContainer components = null;

        public SafetyDoorView(DocumentInfo Param)
        {
            InitializeComponent();
            InitMvvmContext();

            // The as-cast leaves Controller null without throwing when Tag is not a Controller.
            Controller = Param.Tag as BLL.ControllerManager.Controller;
            DoDataBind();

            this.InitPanel(Param.Name, Param.Text);
            DoAfterDisposed();
        }

        #region --方法---
        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(Braneza.DralaRaLab.UI.Presenter.SafetyDoorPresenter)
            };

        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<Braneza.DralaRaLab.UI.Presenter.SafetyDoorPresenter>();
        }

        public void InitTreeList()
        {
        }

        public void ShowPanel(object tag)
        {
        }

        public void AddPanel(object document)
        {
        }
        /// <summary>
        /// This is expression-bodied, so it returns whatever DoDataBind stored and is null before
        /// that call.
        /// </summary>
        public IPresenter<IView> Presenter => _presenter;

        #endregion

        public override System.Windows.Forms.Control CreateDataPanel()
        {
            return _subView;
        }
        public void ViewShowRefresh(object controller,uint refreshType)
        {
        }
        public void DoAfterDisposed()
        {
            // After disposal, this handler releases the MVVM context and clears the field.
            this.Disposed += new System.EventHandler((sender, args) =>
            {
                 _mvvmContext?.Dispose();

                _mvvmContext = null;

            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SafetyDoorView";
            this.Size = new System.Drawing.Size(600, 500);
            this.ResumeLayout(false);
        }

    }
}
