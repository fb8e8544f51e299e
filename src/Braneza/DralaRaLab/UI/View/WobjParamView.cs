/*
 * Shows a project's work-object parameters in a read-only banded grid under an explanatory note.
 * Data loading is left to a WobjParamViewPresenter created through a DevExpress MVVMContext. The
 * constructor builds the context and takes the presenter from it. It subscribes the presenter to
 * the view's load and handle-destroyed events and passes it the project from the document's Tag.
 * BindData, ClearData, InitGridControl and ViewShowRefresh fill and refresh the grid, though none
 * of them is called from this file. Teardown clears the grid when the handle goes away during
 * disposal, and disposes the context once the control is disposed.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;

using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class WobjParamView : XtraUserControl, IWobjParamView
    {
        #region Events.

        /// <summary>
        /// View加载事件.
        /// </summary>
        public event EventHandler ViewLoadEvent;
        #endregion

        #region 字段.
        /// <summary>
        /// mvvm框架关联上下文.
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// 关联的Presenter对象.
        /// </summary>
        private WobjParamViewPresenter _presenter;

        #endregion

        #region 属性.
        /// <summary>
        /// 控制器属性.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// ReadOnly 属性.
        /// </summary>
        public bool ReadOnly { get; set; }

        #endregion
        #region 构造数据.
        /// <summary>
        /// 构造数据.
        /// </summary>
        /// <param name="param"></param>
        public WobjParamView(DocumentInfo param)
        {
            // Controller is set only when the Tag is an RcProject and otherwise stays null; a null
            // param throws here.
            if (param.Tag is RcProject)
            {
                Controller = (param.Tag as RcProject).Controller;
            }
            // The calls that follow must keep their order. The context must exist before
            // DoDataBind asks it for the presenter, and the presenter must exist before InitView
            // hands it the project.
            InitializeComponent();

            // 初始化MVVm.
            InitMvvmContext();
            // 数据绑定.
            DoDataBind();
            //Init.
            InitView(param);
            // 界面释放后取消侦听
            DoAfterDisposed();
            layoutControl1.SizeChanged += LabelMaxSizeChanged;
        }

        private void LabelMaxSizeChanged(object sender, EventArgs args)
        {
            // Grid and label are fixed to the layout width less their margins: 16 for the grid's
            // two 8-pixel margins, 20 for the label, with a height of 0 leaving height
            // unconstrained. A layout 1015 wide gives 999 and 995, and the vertically auto-sizing
            // label then wraps its text at that width instead of widening the layout.
            gridControl.MinimumSize = new Size(layoutControl1.Width - 16, 0);
            gridControl.MaximumSize = new Size(layoutControl1.Width - 16, 0);

            labelControl1.MinimumSize = new Size(layoutControl1.Width - 20, 0);
            labelControl1.MaximumSize = new Size(layoutControl1.Width - 20, 0);
        }

        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            // A Tag that is not an RcProject hands the presenter null.
            _presenter.RcProject = param.Tag as RcProject;
        }
        #endregion

        #region 实现接口IView.
        /// <summary>
        /// 关联的Presenter对象.
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<WobjParamViewPresenter>();

        /// <summary>
        /// 初始化MVVm框架上下文.
        /// </summary>
        public void InitMvvmContext()
        {
            // 对View的Model赋值.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(WobjParamViewPresenter),
            };
        }

        public void DoDataBind()
        {
            // Comes from the context built in InitMvvmContext, which passes this view as the
            // presenter's constructor argument.
            _presenter = _mvvmContext.GetViewModel<WobjParamViewPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            // The presenter is notified on handle destruction, which WinForms also raises when a
            // handle is only recreated.
            this.HandleDestroyed += _presenter.OnViewDestroyed;
        }
        #endregion
        #region IWobjParamView.

        /// <summary>
        /// 显示刷新.
        /// </summary>
        /// <param name="controller">控制器信息.</param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; the grid simply re-reads its current data source.
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// 控件释放时触发.
        /// </summary>
        public void DoAfterDisposed()
        {
            // Repository items and the data source are dropped when the window handle goes away
            // while the control is being disposed, which happens before Disposed.
            HandleDestroyed += (sender, args) =>
            {
                // HandleDestroyed also fires on handle recreation, so the grid is cleared only
                // when the control is really being disposed.
                if (gridControl != null && (this.Disposing || this.IsDisposed))
                {
                    gridControl.RepositoryItems.Clear();
                    gridControl.DataSource = null;
                }
            };

            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 绑定数据.
        /// </summary>
        /// <param name="dataObj"></param>
        public void BindData(object dataObj)
        {
            // When no columns are defined, assigning the source makes the grid create one column
            // per field. ColumnAutoWidth is then turned off so the BestFit widths stick and wide
            // tables scroll sideways instead of squeezing.
            gridControl.DataSource = dataObj;

            wobjParamGridView.OptionsView.ColumnAutoWidth = false;
            for (int i = 0; i < wobjParamGridView.Columns.Count; i++)
            {
                wobjParamGridView.Columns[i].BestFit();
            }
        }

        /// <summary>
        /// Clear Data.
        /// </summary>
        public void ClearData()
        {
            // Removing the columns lets the next BindData generate a fresh set from its source.
            wobjParamGridView.Columns.Clear();
        }

        /// <summary>
        /// 初始化表格视图.
        /// </summary>
        public void InitGridControl()
        {
            // Must run after BindData. It looks up the generated columns by field name, so the
            // source must expose exactly these names, units included, and it moves them into the
            // three bands in this order.
            gridBand_Base.Columns.Add(wobjParamGridView.Columns[WobjParamViewPresenter.IndexName]);
            gridBand_Base.Columns.Add(wobjParamGridView.Columns[WobjParamViewPresenter.IsRobHoldName]);
            gridBand_Base.Columns.Add(wobjParamGridView.Columns[WobjParamViewPresenter.IsUFFixName]);
            gridBand_Base.Columns.Add(wobjParamGridView.Columns[WobjParamViewPresenter.UFMecName]);

            gridBand_UserCoord.Columns.Add(wobjParamGridView.Columns["UFrameX(mm)"]);
            gridBand_UserCoord.Columns.Add(wobjParamGridView.Columns["UFrameY(mm)"]);
            gridBand_UserCoord.Columns.Add(wobjParamGridView.Columns["UFrameZ(mm)"]);
            gridBand_UserCoord.Columns.Add(wobjParamGridView.Columns["UFrameA(°)"]);
            gridBand_UserCoord.Columns.Add(wobjParamGridView.Columns["UFrameB(°)"]);
            gridBand_UserCoord.Columns.Add(wobjParamGridView.Columns["UFrameC(°)"]);

            gridBand_ToolCoord.Columns.Add(wobjParamGridView.Columns["OFrameX(mm)"]);
            gridBand_ToolCoord.Columns.Add(wobjParamGridView.Columns["OFrameY(mm)"]);
            gridBand_ToolCoord.Columns.Add(wobjParamGridView.Columns["OFrameZ(mm)"]);
            gridBand_ToolCoord.Columns.Add(wobjParamGridView.Columns["OFrameA(°)"]);
            gridBand_ToolCoord.Columns.Add(wobjParamGridView.Columns["OFrameB(°)"]);
            gridBand_ToolCoord.Columns.Add(wobjParamGridView.Columns["OFrameC(°)"]);

            wobjParamGridView.OptionsView.ShowGroupPanel = false;
            // The header and the three base flag and index columns are centred.
            wobjParamGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            wobjParamGridView.Columns[WobjParamViewPresenter.IndexName].AppearanceCell.TextOptions.HAlignment
                    = DevExpress.Utils.HorzAlignment.Center;
            wobjParamGridView.Columns[WobjParamViewPresenter.IsRobHoldName].AppearanceCell.TextOptions.HAlignment
                = DevExpress.Utils.HorzAlignment.Center;
            wobjParamGridView.Columns[WobjParamViewPresenter.IsUFFixName].AppearanceCell.TextOptions.HAlignment
                = DevExpress.Utils.HorzAlignment.Center;
            wobjParamGridView.OptionsBehavior.Editable = false;
            wobjParamGridView.OptionsBehavior.ReadOnly = true;

            // Sorting and filtering are switched off so rows keep the order of the data source.
            wobjParamGridView.OptionsCustomization.AllowSort = false;
            wobjParamGridView.OptionsCustomization.AllowFilter = false;
        }
        #endregion

        #region 事件.

        private void WobjParamView_Load(object sender, EventArgs e)
        {
            // Raised with a null sender and null arguments, so the presenter's OnViewLoad gets no
            // view reference through them.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
        }
        #endregion
    }
}
