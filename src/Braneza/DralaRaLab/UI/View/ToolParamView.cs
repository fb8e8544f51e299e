/*
 * Shows a project's tool parameters as a read-only banded grid, with a note above it in a two-row
 * table layout. The constructor takes a Controller from the document tag when that tag is an
 * RcProject. It then creates an MVVM context whose presenter is built with this view, and hands
 * the presenter the project. Loading the control raises ViewLoadEvent to the presenter. The
 * presenter is expected to supply data through BindData, while InitGridControl sorts the generated
 * columns into six captioned bands. Teardown clears the grid and disposes the context.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraGrid.Columns;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Data.ExpressionEditor;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ToolParamView : DevExpress.XtraEditors.XtraUserControl, IToolParamView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        private ToolParamViewPresenter _presenter;

        public event System.EventHandler ViewLoadEvent;

        #region [IView]方法
        public Controller Controller { get; set; }

        public bool ReadOnly { get; set; }
        #endregion

        public ToolParamView(DocumentInfo param)
        {
            // When the tag is not an RcProject, Controller stays null and InitView passes a null
            // project to the presenter.
            if (param.Tag is RcProject)
            {
                Controller = (param.Tag as RcProject).Controller;
            }
            InitializeComponent();
            // Order matters: DoDataBind reads _mvvmContext, and InitView writes to _presenter, so
            // each step depends on the one before it.
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            DoAfterDisposed();
            layoutControl1.SizeChanged += LabelMaxSizeChanged;
        }

        /// <summary>
        /// Pins the grid and label to the panel's width, keeping the label's vertical autosize
        /// wrapping inside it; a height of 0 leaves height unconstrained. For a 1015-pixel panel,
        /// the grid becomes 999 wide and the label 995.
        /// </summary>
        private void LabelMaxSizeChanged(object sender,EventArgs args)
        {
            gridControl.MinimumSize = new System.Drawing.Size(layoutControl1.Width-16, 0);
            gridControl.MaximumSize = new System.Drawing.Size(layoutControl1.Width - 16, 0);

            labelControl1.MinimumSize = new System.Drawing.Size(layoutControl1.Width - 20, 0);
            labelControl1.MaximumSize = new System.Drawing.Size(layoutControl1.Width - 20, 0);
        }

        private void InitView(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
            _presenter.RcProject = param.Tag as RcProject;
        }

        #region [IView]方法
        /// <summary>
        /// Resolves the view model from the context on each read; after disposal the context is
        /// null, so this must not be read then.
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<ToolParamViewPresenter>();
        public void InitMvvmContext()
        {
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ToolParamViewPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ToolParamViewPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            this.HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// 刷新数据接口
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            gridControl.RefreshDataSource();
        }

        public void DoAfterDisposed()
        {
            // Clearing the grid on handle destruction during disposal drops the bound data and
            // editors before the control itself is disposed.
            this.HandleDestroyed += (object sender, EventArgs args) =>
            {
                // Handles are also destroyed when a control recreates its handle, so the grid is
                // cleared only during or after disposal.
                if (gridControl != null && (this.Disposing || this.IsDisposed))
                {
                    gridControl.RepositoryItems.Clear();
                    gridControl.DataSource = null;
                }
            };

            this.Disposed += (object sender, EventArgs args) =>
            {
                // The null check and reset keep the context from being disposed twice.
                if (_mvvmContext != null)
                    ((IDisposable)_mvvmContext).Dispose();
                _mvvmContext = null;
            };

        }
        public void BindData(object dataObj)
        {       
            gridControl.DataSource = dataObj;
            // With auto width off, the BestFit widths below are kept instead of being squeezed to
            // fit the view.
            toolParamGridView.OptionsView.ColumnAutoWidth = false;
            for (int i = 0; i < toolParamGridView.Columns.Count; i++)
            {
                toolParamGridView.Columns[i].BestFit();
            }
        }

        public void ClearData()
        {
            // Removes every column, so InitGridControl has to run again once new columns exist
            // before they are placed in bands.
            toolParamGridView.Columns.Clear();
        }

        /// <summary>
        /// Looks columns up by field name, so it only works after BindData has produced columns for
        /// those names.
        /// </summary>
        public void InitGridControl()
        {
            // The base band has no caption in the designer; it holds the index and the
            // holding-flag columns.
            gridBand_Base.Columns.Add(toolParamGridView.Columns[ToolParamViewPresenter.IndexName]);
            gridBand_Base.Columns.Add(toolParamGridView.Columns[ToolParamViewPresenter.IsRobHoldName]);

            gridBand_ToolCoord.Columns.Add(toolParamGridView.Columns["X(mm)"]);
            gridBand_ToolCoord.Columns.Add(toolParamGridView.Columns["Y(mm)"]);
            gridBand_ToolCoord.Columns.Add(toolParamGridView.Columns["Z(mm)"]);
            gridBand_ToolCoord.Columns.Add(toolParamGridView.Columns["A(°)"]);
            gridBand_ToolCoord.Columns.Add(toolParamGridView.Columns["B(°)"]);
            gridBand_ToolCoord.Columns.Add(toolParamGridView.Columns["C(°)"]);

            gridBand_Mass.Columns.Add(toolParamGridView.Columns[ToolParamViewPresenter.MassName]);

            gridBand_Cog.Columns.Add(toolParamGridView.Columns["CogX(mm)"]);
            gridBand_Cog.Columns.Add(toolParamGridView.Columns["CogY(mm)"]);
            gridBand_Cog.Columns.Add(toolParamGridView.Columns["CogZ(mm)"]);

            gridBand_Orient.Columns.Add(toolParamGridView.Columns["OrientA(°)"]);
            gridBand_Orient.Columns.Add(toolParamGridView.Columns["OrientB(°)"]);
            gridBand_Orient.Columns.Add(toolParamGridView.Columns["OrientC(°)"]);

            gridBand_Inertial.Columns.Add(toolParamGridView.Columns["IX(kg·m²)"]);
            gridBand_Inertial.Columns.Add(toolParamGridView.Columns["IY(kg·m²)"]);
            gridBand_Inertial.Columns.Add(toolParamGridView.Columns["IZ(kg·m²)"]);

            toolParamGridView.OptionsView.ShowGroupPanel = false;
            toolParamGridView.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            toolParamGridView.Columns[ToolParamViewPresenter.IndexName].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            toolParamGridView.Columns[ToolParamViewPresenter.IsRobHoldName].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            toolParamGridView.OptionsBehavior.Editable = false;
            toolParamGridView.OptionsBehavior.ReadOnly = true;
            // With sorting and filtering disabled, rows stay in the order the data source gives
            // them.
            toolParamGridView.OptionsCustomization.AllowSort = false;
            toolParamGridView.OptionsCustomization.AllowFilter = false;

        }
        #endregion
        private void ToolParamView_Load(object sender, EventArgs e)
        {
            // DoDataBind subscribed the presenter's OnViewLoad to this event, so loading the
            // control starts the presenter's work.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
        }
    }
}
