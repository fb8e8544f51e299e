/*
 * Hosts the fieldbus address settings panel as a data view whose presenter is created by a
 * DevExpress MVVMContext, with this view passed as the constructor argument. The constructor takes
 * the controller from the document info's Tag and hands it to the presenter and the single
 * subview. It also wires the presenter to Load and HandleDestroyed. Every size, address and
 * machine-number property only forwards to the subview, so the values live in the subview and this
 * class keeps no copy. A Disposed handler releases the subview and the MVVM context and logs any
 * exception instead of throwing it.
 */
namespace Braneza.DralaRaLab.UI.View
{
    using DevExpress.Utils.MVVM;
    using DTO.Core;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Braneza.DralaRaLab.BLL.ControllerManager;
    using DevExpress.XtraEditors;
    using UI.Presenter;
    using BLL.Log;

    public partial class FieldBusAddrAssignView : DataView, IFieldBusAddrAssignView, IParamSettingsChildView, IView
    {
        /// <summary>
        /// This is created in InitMvvmContext, and it is disposed and set to null when the control
        /// is disposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        private FieldBusAddrAssignPresenter _presenter { get; set; }
        /// <summary>
        /// This holds the same object as _presenter, exposed through the generic presenter
        /// interface.
        /// </summary>
        public Braneza.DralaRaLab.UI.Presenter.IPresenter<Braneza.DralaRaLab.UI.Presenter.IView> Presenter { get; private set; }
        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        /// <summary>
        /// The subview is created during field initialization, before the constructor body runs, so
        /// DoDataBind can use it. CreateDataPanel returns this same instance every time.
        /// </summary>
        private FieldBusAddrAssignSubView _subview = new FieldBusAddrAssignSubView();
        private System.ComponentModel.IContainer components = null;

        public FieldBusAddrAssignView(DocumentInfo Param)
        {
            InitializeComponent();
            // This must run before DoDataBind, which asks this context for the presenter.
            InitMvvmContext();
            // The controller is set before DoDataBind because binding copies it into the presenter
            // and the subview. Assigning Controller afterwards does not reach either of them.
            this.Controller = (BLL.ControllerManager.Controller)Param.Tag;
            DoDataBind();
            InitPanel(Param.Name, Param.Text);

            // This only registers the cleanup; the cleanup itself runs when the control is
            // disposed.
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(FieldBusAddrAssignPresenter)
            };
        }

        public void DoDataBind()
        {
            // Returns the presenter built from the type and constructor parameter set in
            // InitMvvmContext.
            _presenter = _mvvmContext.GetViewModel<FieldBusAddrAssignPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            // The subview gets the controller before it is bound to the presenter.
            _subview.Controller = Controller;
            _subview.DataBind(_presenter);
            _subview.GetListControl();
            Load += _presenter.OnViewLoad;
            // HandleDestroyed also fires when the window handle is recreated, not only at
            // teardown, so OnViewDestroyed can run more than once during the control's lifetime.
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; only the subview is refreshed.
            _subview.Refresh();
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                try
                {
                    // The subview is disposed before the MVVM context. An exception from either
                    // disposal is logged and swallowed, so disposing the view does not throw.
                    if (_subview != null) { _subview.Dispose(); }
                    if (_mvvmContext != null) _mvvmContext.Dispose();
                    // Clearing the reference stops a second disposal from reaching the context
                    // again.
                    _mvvmContext = null;
                } catch (Exception e) { Logger.LogException(e); }
            };
        }

        public override System.Windows.Forms.Control CreateDataPanel()
        {
            return _subview;
        }

        public override System.Windows.Forms.Control CreateWizardPanel()
        {
            // This view has no wizard panel.
            return null;
        }

        private void OnVisibleChangedEvent(object sender, EventArgs e)
        {
            // Asks the presenter to push its data into the view. This only works after DoDataBind
            // has set _presenter.
            _presenter.SetDataToView();
        }

        /// <summary>
        /// This property and the size, address and machine-number properties below read and write
        /// the subview directly. A value set before the subview shows it is kept only as far as the
        /// subview keeps it.
        /// </summary>
        public FieldBusType FieldBusType
        {
            get
            {
                return _subview.FieldBusType;
            }
            set
            {
                _subview.FieldBusType = value;
            }
        }
        public int InputSize
        {
            get
            {
                return _subview.InputSize;
            }
            set
            {
                _subview.InputSize = value;
            }
        }
        public int InputCoilSize
        {
            get
            {
                return _subview.InputCoilSize;
            }
            set
            {
                _subview.InputCoilSize = value;
            }
        }
        public int InputRegSize
        {
            get
            {
                return _subview.InputRegSize;
            }
            set
            {
                _subview.InputRegSize = value;
            }
        }
        public int InputStartAddr
        {
            get
            {
                return _subview.InputStartAddr;
            }
            set
            {
                _subview.InputStartAddr = value;
            }
        }
        public int OutputSize
        {
            get
            {
                return _subview.OutputSize;
            }
            set
            {
                _subview.OutputSize = value;
            }
        }

        public int OutputCoilSize
        {
            get
            {
                return _subview.OutputCoilSize;
            }
            set
            {
                _subview.OutputCoilSize = value;
            }
        }
        public int OutputRegSize
        {
            get
            {
                return _subview.OutputRegSize;
            }
            set
            {
                _subview.OutputRegSize = value;
            }
        }
        public int OutputStartAddr
        {
            get
            {
                return _subview.OutputStartAddr;
            }
            set
            {
                _subview.OutputStartAddr = value;
            }
        }
        public int InputDRegSize
        {
            get
            {
                return _subview.InputDRegSize;
            }
            set
            {
                _subview.InputDRegSize = value;
            }
        }
        public int OutputDRegSize
        {
            get
            {
                return _subview.OutputDRegSize;
            }
            set
            {
                _subview.OutputDRegSize = value;
            }
        }

        /// <summary>
        /// This forwards to the subview like the other properties, with no range check at this
        /// level.
        /// </summary>
        public int CurrentMcNo
        {
            get
            {
                return _subview.CurrentMcNo;
            }
            set
            {
                _subview.CurrentMcNo = value;
            }
        }

        public int InputMCSize
        {
            get
            {
                return _subview.InputMCSize;
            }
            set
            {
                _subview.InputMCSize = value;
            }
        }

        public int OutputMCSize
        {
            get
            {
                return _subview.OutputMCSize;
            }
            set
            {
                _subview.OutputMCSize = value;
            }
        }

        /// <summary>
        /// The explicit IView.Name maps to Control.Name through base, so renaming the view through
        /// the interface renames the control itself.
        /// </summary>
        string IView.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose raises Disposed, which runs the cleanup registered in DoAfterDisposed.
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FieldBusAddrAssignView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FieldBusAddrAssignView";
            this.Size = new System.Drawing.Size(334, 311);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
