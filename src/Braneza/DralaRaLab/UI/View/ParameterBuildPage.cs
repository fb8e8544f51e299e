/*
 * Shows a grid and two radio buttons that switch the grid between the presenter's robot coordinate
 * table and its vision coordinate table, and keeps the choice in the shared VisionCaliManager
 * instance. Construction runs in a fixed order. The designer code builds the controls and wires
 * the radio handlers. The MVVM context then creates the presenter with this view, the save
 * delegate is taken from the presenter, and LoadData has the presenter build both tables before
 * one radio button is checked. Checking a button clears the grid's columns and binds the matching
 * table. It then keeps the order-number column read-only and gives the other columns a
 * three-decimal numeric editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// View side of ParameterBuildPagePresenter. The grid is bound straight to DataTables held by
    /// the presenter, so cell edits change the presenter's tables.
    /// </summary>
    public class ParameterBuildPage : DevExpress.XtraEditors.XtraUserControl, ISubPage, IParameterBuildPage, IView
    {
        private MVVMContext _mvvmContext;

        /// <summary>
        /// Cached presenter from the MVVM context. The constructor, handlers and LoadData use it
        /// directly rather than going through Presenter.
        /// </summary>
        private ParameterBuildPagePresenter _presenter;

        /// <summary>
        /// 参数保存回调
        /// </summary>
        public Action OnSaveData;

        private InoRadioButton radioButtonVision;
        private InoRadioButton radioButtonRobot;
        private RenroRix GridControl;
        private GridView GridView;
        private InoTableLayoutPanel tableLayoutPanel1;
        #region 构造方法(初始化变量)
        public ParameterBuildPage(Controller controller)
        {
            // Must run first: the radio handlers are wired here, and LoadData below needs
            // GridControl and GridView to exist.
            InitializeComponent();
            // Set before InitMvvmContext because that method copies Controller into the presenter.
            Controller = controller;
            InitMvvmContext();
            // Reads _presenter, so it has to follow InitMvvmContext.
            DoDataBind();
            // Checking a radio button inside LoadData fires its handler, which binds a table and
            // writes RaidoChecked.
            LoadData();
            // By this point a handler has already stored 0 or 1, and RaidoChecked reads and writes
            // that same manager value.
            RaidoChecked = VisionCaliManager.Instance.RaidoChecked;
            DoAfterDisposed();
        }

        /// <summary>
        /// Re-applies the translated radio texts through UITools.GTR, the same calls
        /// InitializeComponent makes.
        /// </summary>
        private void Language()
        {

            this.radioButtonVision.Text = UITools.GTR("相机");
            this.radioButtonRobot.Text = UITools.GTR("机器人");
        }
        #endregion
    
        #region 属性
        /// <summary>
        /// 机器人
        /// </summary>
        public Controller Controller
        {
            get;
            set;
        }
        public IPresenter<IView> Presenter
        {
            get
            {
                return _mvvmContext.GetViewModel<ParameterBuildPagePresenter>();
            }
        }
        #endregion

        #region 初始化操作
        /// <summary>
        /// 初始化mvvmConext
        /// </summary>
        public void InitMvvmContext()
        {
            // Passing this as the constructor parameter hands the view to the presenter's
            // constructor.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ParameterBuildPagePresenter)
            };
            _presenter = _mvvmContext.GetViewModel<ParameterBuildPagePresenter>();
            // Copies the value current at this moment; a later change to the page's Controller
            // property is not passed to the presenter.
            _presenter.Controller = Controller;
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // Captures the presenter's save handler once, so SaveData can fire it without going
            // through the presenter.
            OnSaveData = _presenter.OnSaveData;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        /// 释放数据
        /// </summary>
        public void DoAfterDisposed()
        {
            // When the window handle is destroyed, the grid drops its reference to the presenter's
            // DataTable.
            HandleDestroyed += (sender, args) =>
            {
                if (GridControl != null)
                    GridControl.DataSource = null;
            };
            Disposed += (sender, args) =>
            {
                // Disposes the MVVM context that created the presenter, then clears the field so
                // the page holds no reference to it.
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion
        #region 主页面UI

        private void InitControl()
        {
            var gridControlTemp = GetGridControl();
        }

        public event EventHandler OnViewLoadEvent;


        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Builds a new grid and view and stores them in the GridControl and GridView fields. Setup
        /// is wrapped in BeginInit/EndInit so the property changes are applied together.
        /// </summary>
        private Control GetGridControl()
        {
            GridControl = new RenroRix();
            // Created before InitGridControl, which assigns this.GridView as the main view.
            // InitGridView then points the view back at this.GridControl, so both fields must be
            // set first.
            GridView = new GridView();
            ((System.ComponentModel.ISupportInitialize)(GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(GridView)).BeginInit();
            InitGridControl(GridControl);
            GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.GridView});
            GridView.Name = "gridView";
            InitGridView(GridView);

            ((System.ComponentModel.ISupportInitialize)(GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(GridView)).EndInit();
            return GridControl;
        }

        private void InitGridControl(GridControl gridControl)
        {
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = this.GridView;
            gridControl.Margin = new System.Windows.Forms.Padding(0);
            gridControl.Name = "gridControl";
            gridControl.Size = new System.Drawing.Size(100, 100);
        }



        private void InitGridView(GridView gridView)
        {
            gridView.GridControl = this.GridControl;
            // 关闭分组排序
            gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;

            // 取消下方筛选框
            gridView.OptionsCustomization.AllowFilter = false;

            // 不允许从Grid中弹出筛选框
            gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            gridView.OptionsFilter.AllowFilterEditor = false;
            gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            gridView.OptionsFilter.AllowMRUFilterList = false;
            gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;

            // 取消查找框
            gridView.OptionsFind.AllowFindPanel = false;

            // 取消系统右键菜单
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;


            // 不显示分组条
            gridView.OptionsView.ShowGroupPanel = false;

            // 不显示左边行数
            gridView.OptionsView.ShowIndicator = false;


            // 关闭子表绑定引用
            gridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;

            // 禁止排序
            gridView.OptionsCustomization.AllowSort = false;
            // 禁止拖住移动列
            gridView.OptionsCustomization.AllowColumnMoving = false;

            gridView.GroupFormat = "[#image]{1}{2}";
        }



        #region 事件处理

        /// <summary>
        /// Stores 0 in the shared manager, then rebinds the grid to the robot table. The handler
        /// does not test the button's Checked value.
        /// </summary>
        private void radioButtonRobot_CheckedChanged(object sender, EventArgs e)
        {
            RaidoChecked = 0;
            // With no columns left, the grid builds its column set from the newly bound table
            // instead of keeping the previous table's columns.
            if (GridView.Columns.Count > 0)
            {
                // 清除视图中已有的列
                GridView.Columns.Clear();
            }
            GridControl.DataSource = _presenter.RobotCoordDT;
            // With flag false and only OrderNum listed, the order-number column becomes read-only;
            // other columns keep their editing setting.
            SetColunmEdit(_presenter.RobotCoordDT, GridView, false, new string[] { ParameterBuildPagePresenter.OrderNum });
            // Every column except OrderNum gets the shared three-decimal numeric editor.
            SetColunmRepositoryItem(_presenter.RobotCoordDT, GridView, false, new string[] { ParameterBuildPagePresenter.OrderNum });
            GridControl.InoResizeGridControlWidth(null, null);
        }
        private void radioButtonVision_CheckedChanged(object sender, EventArgs e)
        {
            // Stores 1 in the shared manager, then rebinds the grid to the vision table, following
            // the same steps as the robot handler.
            RaidoChecked = 1;
            if (GridView.Columns.Count > 0)
            {
                // 清除视图中已有的列
                GridView.Columns.Clear();
            }
            GridControl.DataSource = _presenter.VisionCoordDT;
            SetColunmEdit(_presenter.VisionCoordDT, GridView, false, new string[] { ParameterBuildPagePresenter.OrderNum });
            SetColunmRepositoryItem(_presenter.VisionCoordDT, GridView, false, new string[] { ParameterBuildPagePresenter.OrderNum });
            GridControl.InoResizeGridControlWidth(null, null);
        }
        #endregion




        /// <summary>
        /// 记录选中几何标定的单选按钮索引
        /// </summary>
        public int RaidoChecked
        {
            // Has no backing field. The value lives in VisionCaliManager.Instance, so it outlives
            // this page; the handlers write 0 for robot and 1 for vision.
            get { return VisionCaliManager.Instance.RaidoChecked; }
            set { VisionCaliManager.Instance.RaidoChecked = value; }
        }

        /// <summary>
        /// 是否计算
        /// </summary>
        public bool IsCalculateFlag { get => _presenter.isCalculateFlag; set => _presenter.isCalculateFlag = value; }

        /// <summary>
        /// 对表格进行数据绑定
        /// </summary>
        public void LoadData()
        {
            // The presenter sets up the columns, then loads the content of both tables, so either
            // table is ready when a radio handler binds it.
            this._presenter.GetTableColunm();
            this._presenter.GetTableContent();
            // Example: a stored 0 checks the robot button and binds RobotCoordDT. Any other stored
            // value checks the vision button, whose handler then stores 1.
            if(VisionCaliManager.Instance.RaidoChecked == 0) radioButtonRobot.Checked = true;
            else radioButtonVision.Checked = true;
            
            // Applied to both tables against the one view. Names the current view has no column
            // for return null and are skipped.
            SetColunmEdit(_presenter.RobotCoordDT, GridView, false, new string[] { ParameterBuildPagePresenter.OrderNum });
            SetColunmRepositoryItem(_presenter.RobotCoordDT, GridView, false, new string[] { ParameterBuildPagePresenter.OrderNum });
            SetColunmEdit(_presenter.VisionCoordDT, GridView, false , new string[] { ParameterBuildPagePresenter.OrderNum });
            SetColunmRepositoryItem(_presenter.VisionCoordDT, GridView, false, new string[] { ParameterBuildPagePresenter.OrderNum });
        }

        /// <summary>
        /// 设置表格是否可编辑
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="gridView"></param>
        protected void SetColunmEdit(DataTable dataTable, GridView gridView, bool flag, string[] colunmArray)
        {
            // Only data columns whose names appear in colunmArray are touched, and only when the
            // view has a column of that name; AllowEdit is then set to flag.
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                if (colunmArray.Contains(dataColumn.ColumnName)){
                    if (gridView.Columns[dataColumn.ColumnName] != null) gridView.Columns[dataColumn.ColumnName].OptionsColumn.AllowEdit = flag;
                }
                else
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// 设置Repository及格式
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="gridView"></param>
        /// <param name="flag"></param>
        /// <param name="colunmArray"></param>
        private void SetColunmRepositoryItem(DataTable dataTable, GridView gridView, bool flag, string[] colunmArray)
        {
            // One editor instance is shared by every matching column. A numeric mask "f3" edits
            // with three fixed decimals, and UseMaskAsDisplayFormat shows that format outside
            // editing too, e.g. 12.5 is shown as 12.500.
            RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();
            repositoryItemTextEdit.Mask.MaskType = MaskType.Numeric;
            repositoryItemTextEdit.Mask.EditMask = "f3";
            repositoryItemTextEdit.Mask.UseMaskAsDisplayFormat = true;
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                // The inverse of SetColunmEdit's test: columns named in colunmArray are left
                // alone, and each other column present in the view gets the editor.
                if (!colunmArray.Contains(dataColumn.ColumnName))
                {
                    if (gridView.Columns[dataColumn.ColumnName] != null) gridView.Columns[dataColumn.ColumnName].ColumnEdit = repositoryItemTextEdit;
                }
                else
                {
                    continue;
                }
            }



        }
        #endregion
        #region 数据保存
        /// <summary>
        /// 参数保存
        /// </summary>
        public void SaveData()
        {
            // Fires the delegate captured in DoDataBind, passing null for both sender and
            // arguments.
            EventTrigger.TriggerEvent(OnSaveData, null, null);
        }
        #endregion

        #region 释放代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the managed-dispose path; base disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 页面代码

        /// <summary>
        /// Lays out a two-column, four-row table panel. The grid sits at column 0 and spans all
        /// four rows, and the robot and vision radio buttons sit in column 1 at rows 1 and 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonVision = new InoRadioButton();
            this.radioButtonRobot = new InoRadioButton();


            this.GridControl = new RenroRix();
            this.GridView = new GridView();
            this.tableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // 
            // radioButtonVision
            //
            this.radioButtonVision.Anchor = AnchorStyles.Left;
            this.radioButtonVision.AutoSize = true;
            this.radioButtonVision.Location = new System.Drawing.Point(140, 168);
            this.radioButtonVision.Margin = new Padding(5);
            this.radioButtonVision.Name = "radioButtonVision";
            this.radioButtonVision.Padding = new System.Windows.Forms.Padding(5);
            this.radioButtonVision.Size = new System.Drawing.Size(59, 28);
            this.radioButtonVision.TabIndex = 1;
            this.radioButtonVision.TabStop = true;
            this.radioButtonVision.Text = UITools.GTR("相机");
            this.radioButtonVision.UseVisualStyleBackColor = true;
            this.radioButtonVision.CheckedChanged += new EventHandler(radioButtonVision_CheckedChanged);



            //
            // radioButtonRobot
            //
            this.radioButtonRobot.Anchor = AnchorStyles.Left;
            this.radioButtonRobot.AutoSize = true;
            this.radioButtonRobot.Location = new System.Drawing.Point(140, 130);
            this.radioButtonRobot.Margin = new Padding(5);
            this.radioButtonRobot.Name = "radioButtonRobot";
            this.radioButtonRobot.Padding = new System.Windows.Forms.Padding(5);
            this.radioButtonRobot.Size = new System.Drawing.Size(71, 28);
            this.radioButtonRobot.TabIndex = 0;
            this.radioButtonRobot.TabStop = true;
            this.radioButtonRobot.Text = UITools.GTR("机器人");
            this.radioButtonRobot.UseVisualStyleBackColor = true;
            this.radioButtonRobot.CheckedChanged += new System.EventHandler(this.radioButtonRobot_CheckedChanged);
            //
            // GridControl
            //
            this.GridControl.Anchor = AnchorStyles.Left;
            this.GridControl.Location = new System.Drawing.Point(5, 5);
            this.GridControl.MainView = this.GridView;
            this.GridControl.Margin = new Padding(5);
            this.GridControl.Name = "GridControl";
            this.tableLayoutPanel1.SetRowSpan(this.GridControl, 4);
            this.GridControl.Size = new System.Drawing.Size(125,317);
            this.GridControl.TabIndex = 3;
            this.GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView});
            //
            // GridView
            //
            this.GridView.ActiveFilterEnabled = false;
            this.GridView.DetailHeight = 408;
            this.GridView.GridControl = this.GridControl;
            this.GridView.Name = "GridView";
            this.GridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.GridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.GridView.OptionsCustomization.AllowFilter = false;
            this.GridView.OptionsCustomization.AllowSort = false;
            this.GridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.GridView.OptionsFilter.AllowFilterEditor = false;
            this.GridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.GridView.OptionsFilter.AllowMRUFilterList = false;
            this.GridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.GridView.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.GridView.OptionsFind.AllowFindPanel = false;
            this.GridView.OptionsMenu.EnableColumnMenu = false;
            this.GridView.OptionsMenu.EnableFooterMenu = false;
            this.GridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.GridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.GridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.GridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.GridView.OptionsMenu.ShowSplitItem = false;
            this.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.GridView.OptionsView.ShowGroupPanel = false;
            this.GridView.OptionsView.ShowIndicator = false;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.radioButtonRobot, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonVision, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.GridControl, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(216,327);
            this.tableLayoutPanel1.TabIndex = 4;
            //
            // ParameterBuildPage
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "ParameterBuildPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(242,353);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Explicit implementation that maps IView's Name onto the control's own Name, so both
        /// always hold the same value.
        /// </summary>
        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }
    }
}
