/*
 * Shows axis limit parameters in the inherited grid, grouped by the level-A group field, with
 * values loaded by a presenter that a DevExpress MVVM context creates using this view. The
 * constructor creates the context, fetches the presenter, gives it the controller from the
 * document info, and ties the context's disposal to the Disposed event. The Load handler then
 * builds, groups, refreshes and expands the grid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisLimitSettingsView : SimpleParamSetView, IAxisLimitSettingsView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext = null;
        private AxisLimitSettingsPresenter _presenter = null;
        public IPresenter<IView> Presenter { get; private set; }

        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// InitMvvmContext runs before data binding and before the presenter is used below, because
        /// the context creates the presenter type with this view as its constructor argument.
        /// </summary>
        public AxisLimitSettingsView(DocumentInfo param)
        {
            InitializeComponent();
            this.InitMvvmContext();
            this.DoDataBind();
            this.InitPanel(param.Name, param.Text);
            // A Tag that is not a Controller yields null here rather than an exception.
            _presenter.Controller = param.Tag as Controller;
            this.DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            // This context is disposed by the handler added in DoAfterDisposed, not through
            // components.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(AxisLimitSettingsPresenter)
            };
        }
        #endregion

        #region 接口实现
        string IView.Name { get { return this.Name; } set { this.Name = value; } }
        public void ViewShowRefresh(object controller, uint refreshType) { }
        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<AxisLimitSettingsPresenter>();
            // The interface property and the typed field refer to the same presenter.
            Presenter = _presenter;
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                // Clearing the field means a repeated Disposed event does not dispose the context
                // twice.
                _mvvmContext = null;
            };
        }
        #endregion

        #region 事件处理
        private void AxisLimitSettingsView_Load(object sender, EventArgs e)
        {
            // The base grid is built from the presenter's parameter list before grouping and data
            // loading act on it.
            InitBaseView(_presenter.Parameters);
            // Rows are grouped by the level-A group field. ExpandAllGroups runs after the refresh
            // so those groups open once the data is present.
            AddColumnGroup(Parameter.FieldGroupLevelNameA, null);

            _presenter.RefreshData(this, EventArgs.Empty);
            this.ExpandAllGroups();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only Load is wired to the handler, so the grid is built and refreshed once, when the
        /// control first loads, and not on later show or hide.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ToolLoadSettingsView";
            this.Size = new System.Drawing.Size(663, 385);
            this.Load += new System.EventHandler(this.AxisLimitSettingsView_Load);
            this.ResumeLayout(false);
        }
    }
}
