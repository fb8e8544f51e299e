/*
 * Shows the load parameters of the project passed in a DocumentInfo in a read-only banded grid,
 * driven by a LoadParamViewPresenter that a DevExpress MVVMContext creates with this view as its
 * constructor argument. The constructor order matters: the designer controls come first, then the
 * context, then the presenter's subscriptions, and only then is the project handed to the
 * presenter. BindData, ClearData, InitGridControl and ViewShowRefresh are the public operations on
 * the grid. Disposal first empties the grid's repository items and data source, then releases the
 * context.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class LoadParamView : XtraUserControl, ILoadParamView, IView
    {
        #region MVVM相关对象定义
        private MVVMContext _mvvmContext;
        private LoadParamViewPresenter _presenter;
        #endregion MVVM相关对象定义

        #region 构造函数
        public LoadParamView(DocumentInfo param)//带参构造函数，传入页面名称及页面标题
        {
            // Controller stays null unless the document's Tag is an RcProject.
            if (param.Tag is RcProject) Controller = (param.Tag as RcProject)?.Controller;
            InitializeComponent();
            InitMvvmContext();      // 初始化MVVM上下文并绑定数据
            // Must follow InitMvvmContext, because DoDataBind reads _mvvmContext, which is null
            // before then.
            DoDataBind();           // 初始化绑定,迁移：DoDataBind
            // Must follow DoDataBind, because InitView writes to _presenter.
            InitView(param);        // 代码实现，初始化界面控件
            DoAfterDisposed();      // 资源释放
            this.layoutControl1.SizeChanged += LabelMaxSizeChanged;
        }
        #endregion 构造函数

        #region 方法定义
        private void LabelMaxSizeChanged(object sender, System.EventArgs args)
        {
            // The 16 pixels cover the grid's 8-pixel margin on each side: a layout width of 1019
            // gives 1003, the designer width. A height of 0 leaves the height unconstrained.
            this.gridControl.MinimumSize = new System.Drawing.Size(this.layoutControl1.Width - 16, 0);
            this.gridControl.MaximumSize = new System.Drawing.Size(this.layoutControl1.Width - 16, 0);

            // A layout width of 1019 gives 999, the label's designer MaximumSize, so the long
            // caption wraps inside the panel.
            this.labelControl1.MinimumSize = new System.Drawing.Size(this.layoutControl1.Width - 20, 0);
            this.labelControl1.MaximumSize = new System.Drawing.Size(this.layoutControl1.Width - 20, 0);
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitView(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;
            // Null when the Tag is not an RcProject.
            _presenter.RcProject = param.Tag as RcProject;
        }

        /// <summary>
        /// 界面对应的Presenter
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<LoadParamViewPresenter>();

        /// <summary>
        /// MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // With the view as the constructor parameter, the presenter is built with a reference
            // to this control.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(LoadParamViewPresenter)
            };
        }

        public void DoDataBind()
        {
            // The same context also serves the Presenter property.
            _presenter = _mvvmContext.GetViewModel<LoadParamViewPresenter>();
            // ViewLoadEvent is raised from LoadParamView_Load, so OnViewLoad runs when the control
            // first loads.
            ViewLoadEvent += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// 界面刷新
        /// </summary>
        /// <param name="controller">当前选中的总线或控制器</param>
        /// <param name="refreshType">窗口刷新参数内容类型</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Automatic column width is turned off before BestFit; otherwise the grid would
            // stretch the columns back to fill its width.
            this.gridControl.RefreshDataSource();
            //设置禁止自动调整
            this.loadParamGridView.OptionsView.ColumnAutoWidth = false;
            for (int i = 0; i < this.loadParamGridView.Columns.Count; i++)
            {
                this.loadParamGridView.Columns[i].BestFit();
            }
        }

        public void DoAfterDisposed()
        {
            // Repository items and the data source are released when the handle goes away while
            // the control is being disposed, which can happen before Disposed.
            HandleDestroyed += (sender, args) =>
            {
                // Clearing only while disposing keeps the data if the handle is recreated for a
                // live control.
                if (this.gridControl != null && (this.Disposing || this.IsDisposed))
                {
                    this.gridControl.RepositoryItems.Clear();
                    this.gridControl.DataSource = null;
                }
            };

            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        public void BindData(object dataObj)
        {
            // The grid builds its columns from this object, and InitGridControl later looks those
            // columns up by name.
            gridControl.DataSource = dataObj;
        }

        public void ClearData()
        {
            // Only the columns are removed; the data source stays bound.
            this.loadParamGridView.Columns.Clear();
        }

        public void InitGridControl()
        {
            // The literal names below must match the data's column names exactly, units included,
            // or the lookup finds no column.
            this.gridBand_Base.Columns.Add(this.loadParamGridView.Columns[LoadParamViewPresenter.IndexName]);
            this.gridBand_Mass.Columns.Add(this.loadParamGridView.Columns[LoadParamViewPresenter.MassName]);
            this.gridBand_Cog.Columns.Add(this.loadParamGridView.Columns["CogX(mm)"]);
            this.gridBand_Cog.Columns.Add(this.loadParamGridView.Columns["CogY(mm)"]);
            this.gridBand_Cog.Columns.Add(this.loadParamGridView.Columns["CogZ(mm)"]);
            this.gridBand_Orient.Columns.Add(this.loadParamGridView.Columns["OrientA(°)"]);
            this.gridBand_Orient.Columns.Add(this.loadParamGridView.Columns["OrientB(°)"]);
            this.gridBand_Orient.Columns.Add(this.loadParamGridView.Columns["OrientC(°)"]);
            this.gridBand_Inertial.Columns.Add(this.loadParamGridView.Columns["IX(kg·m²)"]);
            this.gridBand_Inertial.Columns.Add(this.loadParamGridView.Columns["IY(kg·m²)"]);
            this.gridBand_Inertial.Columns.Add(this.loadParamGridView.Columns["IZ(kg·m²)"]);

            this.loadParamGridView.OptionsView.ShowGroupPanel = false;//取消顶部必须拖动标题分组

            this.loadParamGridView.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;//表头居中
            this.loadParamGridView.Columns[LoadParamViewPresenter.IndexName].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

            this.loadParamGridView.OptionsBehavior.Editable = false;//表格不可编辑
            // ReadOnly is set together with Editable = false, so the cells stay read-only.
            this.loadParamGridView.OptionsBehavior.ReadOnly = true;
            this.loadParamGridView.OptionsCustomization.AllowSort = false;//禁用表格排序
            this.loadParamGridView.OptionsCustomization.AllowFilter = false;//禁用表格列筛选
        }

        private void LoadParamView_Load(object sender, System.EventArgs e)
        {
            // The event is raised with a null sender and null arguments.
            EventTrigger.TriggerEvent(this.ViewLoadEvent, null, null);
        }
        #endregion
       
        #region 属性定义
        /// <summary>
        /// Taken from the RcProject in the constructor.
        /// </summary>
        public Controller Controller { get; set; }
        #endregion

        #region 接口定义

        #region ILoadParamView接口
        public event System.EventHandler ViewLoadEvent;
        public bool ReadOnly { get; set; }
        #endregion ILoadParamView接口
        #endregion 接口定义
    }
}
