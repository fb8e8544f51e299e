/*
 * A DevExpress page for four numeric settings (upper, pick-down and lower boundary, plus stop
 * distance) that forwards user actions to a BoundarySettingForLinePresenter. The constructor
 * builds the presenter through an MVVMContext, passing this page as its constructor argument, and
 * wires the page's private events to its handlers. Control then flows outward as events: load,
 * page enter, save with two flags, three take-current-point buttons, and any editor change. Values
 * cross between the editors and the double properties as three-decimal text. The page reads the
 * presenter's Authority to enable or disable its editors and buttons, and disposes the context
 * when the page is disposed.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// 设置边界
    /// </summary>
    public class BoundarySettingForLinePage : DevExpress.XtraEditors.XtraUserControl, IBoundarySettingForLinePage, IView, IStepPage
    {
        /// <summary>
        /// Set in DoDataBind and null before it. Every private event is wired to this single
        /// instance, and RefreshControlShow reads its Authority.
        /// </summary>
        private BoundarySettingForLinePresenter _presenter;
        /// <summary>
        /// Created in InitMvvmContext and cleared in the Disposed handler, after which the
        /// Presenter property has no context to ask.
        /// </summary>
        private MVVMContext _mvvmContext;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit editUpBoundary;
        private DevExpress.XtraEditors.TextEdit editPickDownBoundary;
        private DevExpress.XtraEditors.TextEdit editDownBoundary;
        private DevExpress.XtraEditors.SimpleButton btnGetUpBoundaryPoint;
        private DevExpress.XtraEditors.SimpleButton btnGetPickDownBoundaryPoint;
        private DevExpress.XtraEditors.SimpleButton btnGetDownBoundaryPoint;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit editStopDistance;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        /// <summary>
        /// View加载
        /// </summary>
        private event EventHandler ViewLoadEvent;

        /// <summary>
        /// 刷新视图
        /// </summary>
        private event EventHandler RefreshDataEvent;

        /// <summary>
        /// 数据保存
        /// </summary>
        private event EventHandler SaveDataEvent;

        /// <summary>
        /// 获取上界事件
        /// </summary>
        private event EventHandler GetUpBoundaryEvent;

        /// <summary>
        /// 获取下界事件
        /// </summary>
        private event EventHandler GetDownBoundaryEvent;

        /// <summary>
        /// 获取拾取下界事件
        /// </summary>
        private event EventHandler GetPickDownBoundaryEvent;

        /// <summary>
        /// 设置更改事件
        /// </summary>
        private event EventHandler SettinsChangedEvent;

        private IContainer components = null;

        /// <summary>
        /// Order matters: InitMvvmContext must run before DoDataBind, which fetches the presenter
        /// from the context. DoDataBind must run before the Controller assignment, which needs
        /// _presenter. A controller that is not a Controller is passed on as null.
        /// </summary>
        public BoundarySettingForLinePage(object controller)
        {
            // The designer sets each editor's EditValue before hooking EditValueChanged, so the
            // "0.000" defaults never raise a settings change. Until DoDataBind runs, the change
            // event has no presenter handler.
            InitializeComponent();
            //初始化MvvmContext
            InitMvvmContext();
            //DataBind 
            DoDataBind();
            // Load fires only when the control is first shown, so by the time the presenter's load
            // runs, the Controller set on the next line is already in place.
            this.Load += OnViewLoad;
            _presenter.Controller = controller as Controller;

            DoAfterDisposed();
        }

        public double UpEdge
        {
            // Parses with the current culture. It relies on the numeric "f3" mask to keep the text
            // parseable.
            get { return Convert.ToDouble(editUpBoundary.Text); }
            // Always three decimals, matching the editor mask: 12.5 becomes "12.500".
            set { editUpBoundary.Text = string.Format("{0:F3}", value); }
        }

        /// <summary>
        /// Works the same way as UpEdge, but for the lower working boundary editor.
        /// </summary>
        public double DownEdge
        {
            get { return Convert.ToDouble(editDownBoundary.Text); }
            set { editDownBoundary.Text = string.Format("{0:F3}", value); }
        }

        /// <summary>
        /// Maps to the pick-down boundary editor, editPickDownBoundary, with the same three-decimal
        /// formatting.
        /// </summary>
        public double AcptEdge
        {
            get { return Convert.ToDouble(editPickDownBoundary.Text); }
            set { editPickDownBoundary.Text = string.Format("{0:F3}", value); }
        }

        /// <summary>
        /// Maps to editStopDistance; setting it raises EditValueChanged like the other three.
        /// </summary>
        public double StopLength
        {
            get { return Convert.ToDouble(editStopDistance.Text); }
            set { editStopDistance.Text = string.Format("{0:F3}", value); }
        }
        /// <summary>
        /// Runs the presenter's load first, then applies its Authority to the controls, so the
        /// enabled state reflects whatever the load set.
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            // Passes null for both the sender and the args, whereas the other page events pass
            // EventArgs.Empty.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
            RefreshControlShow();
        }

        #region 语言
        /// <summary>
        /// Applies UITools.GTR to the four labels and the three buttons, the same texts the
        /// designer code assigns; the editors and the picture carry no text.
        /// </summary>
        private void Language()
        {
            //工作上界
            this.labelControl1.Text = UITools.GTR("工作上界");
            //拾取下界
            this.labelControl2.Text = UITools.GTR("拾取下界");
            //工作下界
            this.labelControl3.Text = UITools.GTR("工作下界");
            //取当前点
            this.btnGetUpBoundaryPoint.Text = UITools.GTR("取当前点");
            //取当前点
            this.btnGetPickDownBoundaryPoint.Text = UITools.GTR("取当前点");
            //取当前点
            this.btnGetDownBoundaryPoint.Text = UITools.GTR("取当前点");
            //停止距离
            this.labelControl7.Text = UITools.GTR("停止距离");
        }
        #endregion

        /// <summary>
        /// Asks the context on every call instead of returning _presenter. Once Disposed has nulled
        /// _mvvmContext, this getter has no context to call.
        /// </summary>
        public IPresenter<IView> Presenter { get { return _mvvmContext.GetViewModel<BoundarySettingForLinePresenter>(); } }

        /// <summary>
        /// The explicit IView implementation forwards straight to the control's own Name.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        public void InitMvvmContext()
        {
            // Setting ViewModelConstructorParameter to this hands the page to the presenter's
            // constructor, so the presenter is built around this exact view.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(BoundarySettingForLinePresenter)
            };
        }

        public void DoDataBind()
        {
            // Any subscription added before this line would have no handler target; all seven
            // events below bind to this one presenter.
            _presenter = _mvvmContext.GetViewModel<BoundarySettingForLinePresenter>();
            this.ViewLoadEvent += _presenter.OnViewLoad;
            this.RefreshDataEvent += _presenter.OnRefreshData;
            this.SaveDataEvent += _presenter.OnSaveData;
            this.GetUpBoundaryEvent += _presenter.OnGetUpBoundary;
            this.GetDownBoundaryEvent += _presenter.OnGetDownBoundary;
            this.GetPickDownBoundaryEvent += _presenter.OnGetPickDownBoundary;
            // The settings-changed event has no handler until this point, so editor changes made
            // earlier do not reach the presenter.
            SettinsChangedEvent += _presenter.OnSettinsChanged;
        }

        /// <summary>
        /// Both arguments are ignored; only the enabled state is refreshed.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }

        /// <summary>
        /// Only registers the handler. Calling it again would add a second handler, which the null
        /// check makes harmless.
        /// </summary>
        public void DoAfterDisposed()
        {
            // Disposes the MVVM context once the page goes away. Nulling it means a second
            // Disposed raise skips the call.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// All four editors and three "take current point" buttons share one authority flag.
        /// Without authority, neither typing nor taking the robot position is possible.
        /// </summary>
        private void RefreshControlShow()
        {
            // Read once, so all seven controls get the same value even if Authority changes during
            // the assignments.
            var auth = _presenter.Authority;
            this.editDownBoundary.Enabled = auth;
            this.editPickDownBoundary.Enabled = auth;
            this.editStopDistance.Enabled = auth;
            this.editUpBoundary.Enabled = auth;
            this.btnGetDownBoundaryPoint.Enabled = auth;
            this.btnGetPickDownBoundaryPoint.Enabled = auth;
            this.btnGetUpBoundaryPoint.Enabled = auth;
        }

        /// <summary>
        /// Raises only the refresh event. Unlike OnViewLoad, it does not call RefreshControlShow
        /// afterwards, so the enabled state stays as last set.
        /// </summary>
        public void PageEnter()
        {
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// The two flags travel as the sender in this order: index 0 is isForce and index 1 is
        /// isInquireSave. The presenter must read them by the same positions.
        /// </summary>
        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            bool[] flagArray = new bool[] { isForce, isInquireSave };
            EventTrigger.TriggerEvent(SaveDataEvent, flagArray, EventArgs.Empty);
        }

        public void SetImage(string fileName)
        {
            // Image.FromFile keeps the file locked while the image is alive, and throws if the
            // file is missing or not a valid image.
            this.pictureEdit.Image = System.Drawing.Image.FromFile(fileName);
        }

        #region 上工作点

        /// <summary>
        /// 获取上工作点
        /// </summary>
        private void btnGetUpBoundaryPoint_Click(object sender, EventArgs e)
        {
            // Each take-point button has its own event, so the presenter knows which boundary to
            // fill from the event alone; the sender is always null.
            EventTrigger.TriggerEvent(GetUpBoundaryEvent, null, EventArgs.Empty);
        }

        #endregion

        #region 拾取下界

        /// <summary>
        /// 获取拾取下界
        /// </summary>
        private void btnGetPickDownBoundaryPoint_Click(object sender, EventArgs e)
        {
            // Targets the pick-down boundary, the middle of the three button rows.
            EventTrigger.TriggerEvent(GetPickDownBoundaryEvent, null, EventArgs.Empty);
        }
        #endregion

        #region 下工作点

        /// <summary>
        /// 获取下工作点
        /// </summary>
        private void btnGetDownBoundaryPoint_Click(object sender, EventArgs e)
        {
            // Targets the lower working boundary in table row 3.
            EventTrigger.TriggerEvent(GetDownBoundaryEvent, null, EventArgs.Empty);
        }
        #endregion

        #region 设置变更
        /// <summary>
        /// Shared by all four editors. Any edit, typed or set in code, reaches the presenter as one
        /// settings-changed event without saying which field changed.
        /// </summary>
        private void OnSettinsChanged(object sender, EventArgs e)
        {
            // The sender of the editor is dropped here and null is passed on instead.
            EventTrigger.TriggerEvent(SettinsChangedEvent, null, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// Lays out a four-column, five-row table. Row 0 holds the picture, spanning every column.
        /// Rows 1 to 4 hold label, editor and button for the upper, pick-down and lower boundaries,
        /// then stop distance, which has no button. Each editor uses a numeric "f3" mask that also
        /// serves as its display format.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.editUpBoundary = new DevExpress.XtraEditors.TextEdit();
            this.editPickDownBoundary = new DevExpress.XtraEditors.TextEdit();
            this.editDownBoundary = new DevExpress.XtraEditors.TextEdit();
            this.btnGetUpBoundaryPoint = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetPickDownBoundaryPoint = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetDownBoundaryPoint = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.editStopDistance = new DevExpress.XtraEditors.TextEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUpBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPickDownBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDownBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStopDistance.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureEdit
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.pictureEdit, 4);
            this.pictureEdit.Location = new System.Drawing.Point(3, 3);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowFocused = false;
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Size = new System.Drawing.Size(462, 154);
            this.pictureEdit.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 163);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = UITools.GTR("工作上界");
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(3, 194);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = UITools.GTR("拾取下界");
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(3, 225);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = UITools.GTR("工作下界");
            // 
            // editUpBoundary
            // 
            this.editUpBoundary.EditValue = "0.000";
            this.editUpBoundary.Location = new System.Drawing.Point(57, 163);
            this.editUpBoundary.Name = "editUpBoundary";
            this.editUpBoundary.Properties.AutoHeight = false;
            this.editUpBoundary.Properties.Mask.EditMask = "f3";
            this.editUpBoundary.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editUpBoundary.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editUpBoundary.Size = new System.Drawing.Size(89, 20);
            this.editUpBoundary.TabIndex = 4;
            this.editUpBoundary.EditValueChanged += OnSettinsChanged;
            // 
            // editPickDownBoundary
            // 
            this.editPickDownBoundary.EditValue = "0.000";
            this.editPickDownBoundary.Location = new System.Drawing.Point(57, 194);
            this.editPickDownBoundary.Name = "editPickDownBoundary";
            this.editPickDownBoundary.Properties.AutoHeight = false;
            this.editPickDownBoundary.Properties.Mask.EditMask = "f3";
            this.editPickDownBoundary.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editPickDownBoundary.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editPickDownBoundary.Size = new System.Drawing.Size(89, 20);
            this.editPickDownBoundary.TabIndex = 5;
            this.editPickDownBoundary.EditValueChanged += OnSettinsChanged;
            // 
            // editDownBoundary
            // 
            this.editDownBoundary.EditValue = "0.000";
            this.editDownBoundary.Location = new System.Drawing.Point(57, 225);
            this.editDownBoundary.Name = "editDownBoundary";
            this.editDownBoundary.Properties.AutoHeight = false;
            this.editDownBoundary.Properties.Mask.EditMask = "f3";
            this.editDownBoundary.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editDownBoundary.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editDownBoundary.Size = new System.Drawing.Size(89, 20);
            this.editDownBoundary.TabIndex = 6;
            this.editDownBoundary.EditValueChanged += OnSettinsChanged;
            // 
            // btnGetUpBoundaryPoint
            // 
            this.btnGetUpBoundaryPoint.AutoSize = true;
            this.btnGetUpBoundaryPoint.Location = new System.Drawing.Point(152, 163);
            this.btnGetUpBoundaryPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetUpBoundaryPoint.Name = "btnGetUpBoundaryPoint";
            this.btnGetUpBoundaryPoint.Size = new System.Drawing.Size(80, 25);
            this.btnGetUpBoundaryPoint.TabIndex = 10;
            this.btnGetUpBoundaryPoint.Text = UITools.GTR("取当前点");
            this.btnGetUpBoundaryPoint.Click += new System.EventHandler(this.btnGetUpBoundaryPoint_Click);
            // 
            // btnGetPickDownBoundaryPoint
            // 
            this.btnGetPickDownBoundaryPoint.AutoSize = true;
            this.btnGetPickDownBoundaryPoint.Location = new System.Drawing.Point(152, 194);
            this.btnGetPickDownBoundaryPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetPickDownBoundaryPoint.Name = "btnGetPickDownBoundaryPoint";
            this.btnGetPickDownBoundaryPoint.Size = new System.Drawing.Size(80, 25);
            this.btnGetPickDownBoundaryPoint.TabIndex = 11;
            this.btnGetPickDownBoundaryPoint.Text = UITools.GTR("取当前点");
            this.btnGetPickDownBoundaryPoint.Click += new System.EventHandler(this.btnGetPickDownBoundaryPoint_Click);
            // 
            // btnGetDownBoundaryPoint
            // 
            this.btnGetDownBoundaryPoint.AutoSize = true;
            this.btnGetDownBoundaryPoint.Location = new System.Drawing.Point(152, 225);
            this.btnGetDownBoundaryPoint.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnGetDownBoundaryPoint.Name = "btnGetDownBoundaryPoint";
            this.btnGetDownBoundaryPoint.Size = new System.Drawing.Size(80, 25);
            this.btnGetDownBoundaryPoint.TabIndex = 12;
            this.btnGetDownBoundaryPoint.Text = UITools.GTR("取当前点");
            this.btnGetDownBoundaryPoint.Click += new System.EventHandler(this.btnGetDownBoundaryPoint_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(3, 256);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = UITools.GTR("停止距离");
            // 
            // editStopDistance
            // 
            this.editStopDistance.EditValue = "0.000";
            this.editStopDistance.Location = new System.Drawing.Point(57, 256);
            this.editStopDistance.Name = "editStopDistance";
            this.editStopDistance.Properties.AutoHeight = false;
            this.editStopDistance.Properties.Mask.EditMask = "f3";
            this.editStopDistance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.editStopDistance.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editStopDistance.Size = new System.Drawing.Size(89, 20);
            this.editStopDistance.TabIndex = 14;
            this.editStopDistance.EditValueChanged += OnSettinsChanged;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.editUpBoundary, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.editStopDistance, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.editPickDownBoundary, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetDownBoundaryPoint, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetPickDownBoundaryPoint, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.editDownBoundary, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetUpBoundaryPoint, 2, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(468, 279);
            this.inoTableLayoutPanel1.TabIndex = 16;
            // 
            // BoundarySettingForLinePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "BoundarySettingForLinePage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(478, 289);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUpBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPickDownBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDownBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editStopDistance.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// base.Dispose raises the Disposed event, which runs the handler from DoAfterDisposed and
        /// disposes the MVVM context.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
