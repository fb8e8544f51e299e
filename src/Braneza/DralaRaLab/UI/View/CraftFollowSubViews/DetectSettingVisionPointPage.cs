/*
 * A settings page where the user edits a grid of vision points (numeric X and Y columns) and a
 * belt picture position, and triggers camera, belt-position, one-key point and
 * vision-communication actions. Button clicks and edits raise private events that DoDataBind
 * routes to a presenter taken from an MVVMContext, and the presenter supplies the grid's table and
 * the enable flags. The constructor's order matters: InitializeComponent builds the controls,
 * InitMvvmContext creates the context, DoDataBind fetches the presenter and subscribes its
 * handlers, and only then is the controller handed to the presenter. On Load the grid is bound to
 * the presenter's table. PageEnter and PageDataSave are the step-page hooks for refreshing and
 * saving.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// 检测参数设置视野点Page
    /// </summary>
    public class DetectSettingVisionPointPage : XtraUserControl, IDetectSettingVisionPointPage, IView, IStepPage
    {
        /// <summary>
        /// Set in DoDataBind and read by the refresh, enable and save methods, so it is null until
        /// DoDataBind has run.
        /// </summary>
        private DetectSettingVisionPointPresenter _presenter;
        private MVVMContext _mvvmContext;

        private InoSimpleButton btnCameraTrig;
        private InoLabelControl labelControl1;
        private InoTextEdit editCurBeltPicturePos;
        private InoSimpleButton btnGetCurBeltPos;
        private RenroRix gridControl;
        private GridView gridView;
        private InoSimpleButton btnVisionCommunication;
        private InoSimpleButton btnImmediatelyGetPoint;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        private IContainer components = null;

        /// <summary>
        ///同步上下文UI线程
        /// </summary>
        public SynchronizationContext SyncContext { get; }

        /// <summary>
        /// Public, unlike the other events, and not wired to the presenter here; it is raised only
        /// after the vision-communication button has saved the page.
        /// </summary>
        public event EventHandler VisionCommunicationEvent;

        #region Event

        /// <summary>
        /// 界面加载事件
        /// </summary>
        private event EventHandler ViewLoadEvent;

        /// <summary>
        /// 界面刷新事件
        /// </summary>
        private event EventHandler RefreshDataEvent;

        /// <summary>
        /// 保存事件
        /// </summary>
        private event EventHandler SaveDataEvent;

        /// <summary>
        /// 数据改变事件
        /// </summary>
        private event EventHandler SettingChangedEvent;

        /// <summary>
        /// 相机触发拍照事件
        /// </summary>
        private event EventHandler CameraTrigEvent;

        /// <summary>
        /// 获取传送带拍照位置事件
        /// </summary>
        private event EventHandler GetCurBeltPosEvent;

        /// <summary>
        /// 一键获取点位
        /// </summary>
        private event EventHandler ImmediatelyGetPointEvent;

        #endregion

        #region Constructor

        /// <summary>
        /// One editor instance is shared by the X and Y columns; the "f3" numeric mask shows and
        /// edits values with three decimals, e.g. 12.5 displays as 12.500.
        /// </summary>
        private RepositoryItemTextEdit _doubleEdit;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DetectSettingVisionPointPage(object controller)
        {
            InitializeComponent();
            // InitMvvmContext must precede DoDataBind, because DoDataBind calls GetViewModel on
            // _mvvmContext.
            InitMvvmContext();
            DoDataBind();

            //界面初始化
            SyncContext = SynchronizationContext.Current;
            Load += OnViewLoad;
            // Must follow DoDataBind, which assigns _presenter; the "as" cast leaves Controller
            // null when another type is passed.
            _presenter.Controller = controller as Controller;
            _doubleEdit = new RepositoryItemTextEdit()
            {
                Mask = { MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric, EditMask = "f3", UseMaskAsDisplayFormat = true },
                AccessibleName = "VisionPointsEditors"//排除多语言控件过滤
            };
            // Registers the Disposed handler that releases the MVVM context.
            DoAfterDisposed();
        }
        #endregion

        #region Property
        /// <summary>
        /// 传送带拍照位置
        /// </summary>
        public Int64 CurBeltPicturePos
        {
            get
            {
                // The editor's "d" mask keeps the text to whole numbers, but Convert.ToInt64 still
                // throws if the text is empty or outside the Int64 range.
                return Convert.ToInt64(editCurBeltPicturePos.Text);
            }
            set
            {
                editCurBeltPicturePos.Text = $"{value}";
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the control's own Name.
        /// </summary>
        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }

        #endregion

        #region 视图事件

        /// <summary>
        /// The presenter receives the load event before the grid is bound to its Dt table. The
        /// columns "X" and "Y" are then looked up by name, so Dt must contain them.
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            //触发视图加载事件
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);

            //界面初始化
            gridControl.DataSource = _presenter.Dt;
            gridView.Columns["X"].ColumnEdit = _doubleEdit;
            gridView.Columns["Y"].ColumnEdit = _doubleEdit;
            // Opens the cell editor on a single click instead of the default show mode.
            gridView.OptionsBehavior.EditorShowMode = EditorShowMode.Click;

            //刷新界面显示
            RefreshControlShow();
        }

        /// <summary>
        /// 界面文本多语言
        /// </summary>
        private void Language()
        {
            btnCameraTrig.Text = UITools.GTR("相机触发");
            labelControl1.Text = UITools.GTR("传送带拍照位置");
            btnGetCurBeltPos.Text = UITools.GTR("取当前位置");
            btnVisionCommunication.Text = UITools.GTR("视觉通讯");
            btnImmediatelyGetPoint.Text = UITools.GTR("一键获取");
        }

        #endregion

        #region Override Function
        /// <summary>
        /// 界面ViewModel
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<DetectSettingVisionPointPresenter>();
        /// <summary>
        /// 初始化界面框架
        /// </summary>
        public void InitMvvmContext()
        {
            // The view itself is passed as the presenter's constructor argument, which is how the
            // presenter gets back to this page.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(DetectSettingVisionPointPresenter)
            };
        }

        /// <summary>
        /// 界面数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // Each presenter handler is attached once here; calling DoDataBind again would
            // subscribe them twice.
            _presenter = _mvvmContext.GetViewModel<DetectSettingVisionPointPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            RefreshDataEvent += _presenter.OnRefreshData;
            SaveDataEvent += _presenter.OnSaveData;
            CameraTrigEvent += _presenter.OnCameraTrig;
            GetCurBeltPosEvent += _presenter.OnGetCurBeltPosEvent;
            ImmediatelyGetPointEvent += _presenter.OnImmediatelyGetPoint;
            SettingChangedEvent += _presenter.OnSettingChanged;
        }

        /// <summary>
        /// 视图刷新入口
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both parameters are ignored; this only reapplies the enable states.
            RefreshControlShow();
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // The null-conditional and the reset to null mean a second Disposed notification does
            // nothing.
            Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 刷新可视化界面
        /// </summary>
        private void RefreshControlShow()
        {
            // Authority gates the camera trigger, the belt position edit and its button.
            // SetControlsEnable separately gates the grid and the other two buttons through
            // AllowEnable.
            bool authority = _presenter.Authority;
            btnCameraTrig.Enabled = authority;
            editCurBeltPicturePos.Enabled = authority;
            btnGetCurBeltPos.Enabled = authority;
            SetControlsEnable();
        }

        #endregion

        #region IStepPage 成员

        /// <summary>
        /// 界面显示到最前端
        /// </summary>
        public void PageEnter()
        {
            // Enable states are set before the refresh event, so controls reflect AllowEnable
            // while the presenter reloads data.
            SetControlsEnable();
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 界面保存
        /// </summary>
        /// <param name="isForce"></param>
        /// <param name="isInquireSave"></param>
        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            //关闭视觉连接          
            bool[] args = new bool[] { isForce, isInquireSave };
            // The vision connection is closed before saving. The args array is passed as the
            // event's sender, in the order isForce, isInquireSave.
            _presenter.CloseVisionConnect();
            EventTrigger.TriggerEvent(SaveDataEvent, args, EventArgs.Empty);
        }

        private void btnCameraTrig_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(CameraTrigEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 获取当前传送带位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetCurBeltPos_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetCurBeltPosEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 视觉通讯
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVisionCommunication_Click(object sender, EventArgs e)
        {
            // Both flags are false, so the save runs with isForce = false and isInquireSave =
            // false before VisionCommunicationEvent is raised.
            bool[] args = new bool[2];
            EventTrigger.TriggerEvent(SaveDataEvent, args, EventArgs.Empty);
            EventTrigger.TriggerEvent(VisionCommunicationEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 一键获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImmediatelyGetPoint_Click(object sender, EventArgs e)
        {
            // When OperationEnter(500) returns false the click is ignored; otherwise the handler
            // runs between the Enter and OperationExit calls.
            if (!DralaRaLabBllCore.OperationEnter(500))
            {
                return;
            }
            EventTrigger.TriggerEvent(ImmediatelyGetPointEvent, null, EventArgs.Empty);
            DralaRaLabBllCore.OperationExit();
        }

        /// <summary>
        /// 点位序号列不可修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Cancels editing only in the point index column; every other column stays editable.
            if (gridView.FocusedColumn.FieldName == DetectSettingVisionPointPresenter.PointIndexName)
                e.Cancel = true;
        }

        /// <summary>
        /// Shared by the belt edit's EditValueChanged and the grid's CellValueChanged;
        /// CellValueChangedEventArgs derives from EventArgs, so one handler fits both.
        /// </summary>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(SettingChangedEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        private void SetControlsEnable()
        {
            // AllowEnable decides the grid and the vision and one-key buttons; the authority-based
            // controls are set in RefreshControlShow.
            bool censored = _presenter.AllowEnable();
            gridControl.Enabled = censored;
            btnVisionCommunication.Enabled = censored;
            btnImmediatelyGetPoint.Enabled = censored;
        }
        #endregion

        #region Designer

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing, then lets the base control
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out in a 5-column, 4-row table. The grid sits in column 0 and spans
        /// three rows; the camera, vision and one-key buttons fill row 0, columns 1–3; the label,
        /// belt edit and get-position button fill row 1. BeginInit/EndInit pairs wrap the
        /// DevExpress setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCameraTrig = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.editCurBeltPicturePos = new InoTextEdit();
            this.btnGetCurBeltPos = new InoSimpleButton();
            this.gridControl = new RenroRix();
            this.gridView = new GridView();
            this.btnVisionCommunication = new InoSimpleButton();
            this.btnImmediatelyGetPoint = new InoSimpleButton();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((ISupportInitialize)(this.editCurBeltPicturePos.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCameraTrig
            // 
            this.btnCameraTrig.Anchor = AnchorStyles.Left;
            this.btnCameraTrig.AutoSize = true;
            this.btnCameraTrig.Location = new System.Drawing.Point(81, 5);
            this.btnCameraTrig.Margin = new Padding(5);
            this.btnCameraTrig.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCameraTrig.Name = "btnCameraTrig";
            this.btnCameraTrig.Padding = new Padding(9, 0, 9, 0);
            this.btnCameraTrig.Size = new System.Drawing.Size(80, 25);
            this.btnCameraTrig.TabIndex = 0;
            this.btnCameraTrig.Text = UITools.GTR("相机触发");
            this.btnCameraTrig.Click += new EventHandler(this.btnCameraTrig_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(81, 45);
            this.labelControl1.Margin = new Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("传送带拍照位置");
            // 
            // editCurBeltPicturePos
            // 
            this.editCurBeltPicturePos.Anchor = AnchorStyles.Left;
            this.editCurBeltPicturePos.EditValue = "0";
            this.editCurBeltPicturePos.Location = new System.Drawing.Point(175, 42);
            this.editCurBeltPicturePos.Margin = new Padding(5);
            this.editCurBeltPicturePos.MinimumSize = new System.Drawing.Size(70, 20);
            this.editCurBeltPicturePos.Name = "editCurBeltPicturePos";
            this.editCurBeltPicturePos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editCurBeltPicturePos.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editCurBeltPicturePos.Properties.MaskSettings.Set("mask", "d");
            this.editCurBeltPicturePos.Size = new System.Drawing.Size(106, 20);
            this.editCurBeltPicturePos.TabIndex = 2;
            this.editCurBeltPicturePos.EditValueChanged += new EventHandler(this.OnSettingChanged);
            // 
            // btnGetCurBeltPos
            // 
            this.btnGetCurBeltPos.Anchor = AnchorStyles.Left;
            this.btnGetCurBeltPos.AutoSize = true;
            this.btnGetCurBeltPos.Location = new System.Drawing.Point(291, 40);
            this.btnGetCurBeltPos.Margin = new Padding(5);
            this.btnGetCurBeltPos.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetCurBeltPos.Name = "btnGetCurBeltPos";
            this.btnGetCurBeltPos.Padding = new Padding(9, 0, 9, 0);
            this.btnGetCurBeltPos.Size = new System.Drawing.Size(85, 25);
            this.btnGetCurBeltPos.TabIndex = 3;
            this.btnGetCurBeltPos.Text = UITools.GTR("取当前位置");
            this.btnGetCurBeltPos.Click += new EventHandler(this.btnGetCurBeltPos_Click);
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(3, 3);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControl, 3);
            this.gridControl.Size = new System.Drawing.Size(70, 196);
            this.gridControl.TabIndex = 4;
            this.gridControl.ViewCollection.AddRange(new BaseView[] { this.gridView });
            // 
            // gridView
            // 
            this.gridView.ActiveFilterEnabled = false;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView.OptionsFilter.AllowMRUFilterList = false;
            this.gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView.OptionsFind.AllowFindPanel = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.ShowingEditor += new CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView.CellValueChanged += new CellValueChangedEventHandler(this.OnSettingChanged);
            // 
            // btnVisionCommunication
            // 
            this.btnVisionCommunication.Anchor = AnchorStyles.None;
            this.btnVisionCommunication.AutoSize = true;
            this.btnVisionCommunication.Location = new System.Drawing.Point(188, 5);
            this.btnVisionCommunication.Margin = new Padding(5);
            this.btnVisionCommunication.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnVisionCommunication.Name = "btnVisionCommunication";
            this.btnVisionCommunication.Padding = new Padding(9, 0, 9, 0);
            this.btnVisionCommunication.Size = new System.Drawing.Size(80, 25);
            this.btnVisionCommunication.TabIndex = 6;
            this.btnVisionCommunication.Text = UITools.GTR("视觉通讯");
            this.btnVisionCommunication.Click += new EventHandler(this.btnVisionCommunication_Click);
            // 
            // btnImmediatelyGetPoint
            // 
            this.btnImmediatelyGetPoint.Anchor = AnchorStyles.Left;
            this.btnImmediatelyGetPoint.AutoSize = true;
            this.btnImmediatelyGetPoint.Location = new System.Drawing.Point(291, 5);
            this.btnImmediatelyGetPoint.Margin = new Padding(5);
            this.btnImmediatelyGetPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnImmediatelyGetPoint.Name = "btnImmediatelyGetPoint";
            this.btnImmediatelyGetPoint.Padding = new Padding(9, 0, 9, 0);
            this.btnImmediatelyGetPoint.Size = new System.Drawing.Size(80, 25);
            this.btnImmediatelyGetPoint.TabIndex = 7;
            this.btnImmediatelyGetPoint.Text = UITools.GTR("一键获取");
            this.btnImmediatelyGetPoint.Click += new EventHandler(this.btnImmediatelyGetPoint_Click);
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.btnCameraTrig, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnImmediatelyGetPoint, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetCurBeltPos, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnVisionCommunication, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.editCurBeltPicturePos, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 1);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(381, 202);
            this.inoTableLayoutPanel1.TabIndex = 8;
            // 
            // DetectSettingVisionPointPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "DetectSettingVisionPointPage";
            this.Padding = new Padding(5);
            this.Size = new System.Drawing.Size(391, 212);
            ((ISupportInitialize)(this.editCurBeltPicturePos.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.gridView)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
