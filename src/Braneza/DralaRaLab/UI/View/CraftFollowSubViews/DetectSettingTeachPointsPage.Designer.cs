using System;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class DetectSettingTeachPointsPage
    {
        #region Code previously on partial class

        private System.Threading.SynchronizationContext _syncContext;
        private Presenter.CraftFollowSubPresenters.DetectSettingTeachPointsPresenter _presenter;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _doubleEdit;//保存点坐标输入框
        private bool _isNoOffsetBefore;//判断是否为未偏移，当为偏移时，不执行开始偏移。

        private event EventHandler ViewLoadEvent;
        private event EventHandler RefreshDataEvent;
        private event EventHandler SaveDataEvent;
        //传送带编码器
        private event EventHandler GetBeltCurTeachPosEvent;
        //机器人
        private event EventHandler GetRobotCurTeachPosEvent;
        private event EventHandler CalibAndWriteEvent;
        private event EventHandler OffsentCheckedChangedEvent;
        private event EventHandler SettingsChangedEvent;

        public System.Threading.SynchronizationContext SyncContext { get => _syncContext; set => _syncContext = value; }

        #endregion
      
        #region 属性

        /// <summary>
        /// 传送带示教位置
        /// </summary>
        public long CurTeachBeltPos
        {
            get { return Convert.ToInt64(this.editBeltTeachPos.Text); }
            set { this.editBeltTeachPos.Text = String.Format("{0}", value); }
        }

        /// <summary>
        /// 机器人示教位置
        /// </summary>
        public int CurRobotTeachPos
        {
            get { return Convert.ToInt32(this.editRobotTeachPoint.Text); }
            set { this.editRobotTeachPoint.Text = String.Format("{0}", value); }
        }

        /// <summary>
        /// 偏移设置页面是否选中未偏移单选
        /// </summary>
        public bool IsNoOffSet
        {
            get { return this.radioNoOffset.Checked; }
            set
            {
                radioNoOffset.Checked = value;
                radioOffset.Checked = !value;
            }
        }

        /// <summary>
        /// 偏移值
        /// </summary>
        public double OffsetValue
        {
            set { this.labelOffsetValue.Text = string.Format("{0:F3}", value); }
        }

        #endregion

        #region private methods

        /// <summary>
        /// 界面加载时出发
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);

            this.gridControl.DataSource = _presenter.Dt;

            this.gridView.Columns["X"].ColumnEdit = _doubleEdit;
            this.gridView.Columns["Y"].ColumnEdit = _doubleEdit;
            this.gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;

            RefreshControlShow();
        }

        private void Language()
        {
            this.labelControl1.Text = UITools.GTR("传送带示教位置");
            this.labelControl2.Text = UITools.GTR("机器人示教位置");
            this.btnGetBeltTeachPos.Text = UITools.GTR("取当前位置");
            this.btnGetRobotTeachPoint.Text = UITools.GTR("取当前点");
            this.radioNoOffset.Text = UITools.GTR("未偏移");
            this.radioOffset.Text = UITools.GTR("偏移");
            this.btnCalibration.Text = UITools.GTR("标定");
        }
        #endregion

        #region IView 成员
        public Presenter.IPresenter<Presenter.IView> Presenter => _mvvmContext.GetViewModel<Presenter.CraftFollowSubPresenters.DetectSettingTeachPointsPresenter>();

        string Braneza.DralaRaLab.UI.Presenter.IView.Name { get => base.Name; set => base.Name = value; }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(Presenter.CraftFollowSubPresenters.DetectSettingTeachPointsPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<Presenter.CraftFollowSubPresenters.DetectSettingTeachPointsPresenter>();
            this.ViewLoadEvent += new EventHandler(_presenter.OnViewLoad);
            this.RefreshDataEvent += _presenter.OnRefreshData;
            this.SaveDataEvent += new EventHandler(_presenter.OnSaveData);
            //传送带编码器
            this.GetBeltCurTeachPosEvent += new EventHandler(_presenter.OnGetBeltCurTeachPos);
            //机器人
            this.GetRobotCurTeachPosEvent += new EventHandler(_presenter.OnGetRobotCurTeachPos);
            this.CalibAndWriteEvent += new EventHandler(_presenter.OnCalibration);
            this.OffsentCheckedChangedEvent += new EventHandler(_presenter.OnOffsentCheckedChanged);
            this.SettingsChangedEvent += new EventHandler(_presenter.OnSettingsChanged);
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }

        public void DoAfterDisposed()
        {
            this.Disposed += delegate (object sender, EventArgs args)
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        private void RefreshControlShow()
        {
            var authority = this._presenter.Authority;
            this.editBeltTeachPos.Enabled = authority;
            this.editRobotTeachPoint.Enabled = authority;
            this.btnGetBeltTeachPos.Enabled = authority;
            this.btnGetRobotTeachPoint.Enabled = authority;
            this.radioNoOffset.Enabled = authority;
            this.radioOffset.Enabled = authority;
            if (IsNoOffSet)
                this.gridControl.Enabled = authority;
            else
                this.gridControl.Enabled = false;
            SetBtnCalibrationEnable();
        }

        private async void SetBtnCalibrationEnable()
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                bool flag = _presenter.AllowCalibration();
                if (!this.IsHandleCreated) return;
                this.btnCalibration.Invoke(new EventHandler(delegate
                {
                    this.btnCalibration.Enabled = flag;
                }));
            });
        }

        #region IStepPage 成员

        public void PageEnter()
        {
            //每次进入界面都是重新标定，
            CurRobotTeachPos = 1;           //进入界面隐藏离Y轴距离，设置机器人示教点为1！！！
            SetBtnCalibrationEnable();
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
            SetButtonVisibleAndEnable();
            _isNoOffsetBefore = IsNoOffSet;
        }

        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            bool[] param = new bool[] { isForce, isInquireSave };
            EventTrigger.TriggerEvent(SaveDataEvent, param, EventArgs.Empty);
        }
        #endregion

        #region 工具栏点击事件
        private void btnGetBeltTeachPos_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetBeltCurTeachPosEvent, null, EventArgs.Empty);
        }

        private void btnGetRobotTeachPoint_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetRobotCurTeachPosEvent, null, EventArgs.Empty);
        }

        private void btnCalibAndWrite_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(CalibAndWriteEvent, null, EventArgs.Empty);
        }

        //已恢复只读模式
        private void gridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (gridView.FocusedColumn.FieldName == DetectSettingTeachPointsPresenter.PointIndexName)
                e.Cancel = true;
        }

        #endregion
        private void radioNoOffset_Click(object sender, EventArgs e)
        {
            if (_isNoOffsetBefore)//如果本来就是无偏移则退出
                return;
            EventTrigger.TriggerEvent(OffsentCheckedChangedEvent, null, EventArgs.Empty);
            SetButtonVisibleAndEnable();
            _isNoOffsetBefore = IsNoOffSet;
        }

        private void radioOffset_Click(object sender, EventArgs e)
        {
            if (!_isNoOffsetBefore)//如果本来就是偏移则退出
                return;
            EventTrigger.TriggerEvent(OffsentCheckedChangedEvent, null, EventArgs.Empty);
            this.labelOffsetDesc.Location = new Point(this.labelOffsetValue.Location.X + this.labelOffsetValue.Width + 10, this.labelOffsetValue.Location.Y);

            SetButtonVisibleAndEnable();
            _isNoOffsetBefore = IsNoOffSet;
        }

        private void SetButtonVisibleAndEnable()
        {
            if (!IsNoOffSet)
            {
                this.labelOffsetDesc.Text = this._presenter.GetBeltType() == 0 ? "mm" : "°";
                this.labelOffsetDesc.Location = new Point(this.labelOffsetValue.Location.X + this.labelOffsetValue.Width + 10, this.labelOffsetValue.Location.Y);
            }
            this.labelOffsetDesc.Visible = !IsNoOffSet;
            this.labelOffsetValue.Visible = !IsNoOffSet;

            var authority = _presenter.Authority;
            this.btnGetRobotTeachPoint.Enabled = IsNoOffSet && authority;
            this.gridControl.Enabled = IsNoOffSet && authority;
            this.editBeltTeachPos.Enabled = IsNoOffSet && authority;
            this.btnGetBeltTeachPos.Enabled = IsNoOffSet && authority;
            this.editRobotTeachPoint.Enabled = IsNoOffSet && authority;
        }

        /// <summary>
        /// 设置改变
        /// </summary>
        private void OnSettingsChanged(object sender,EventArgs e)
        {
            EventTrigger.TriggerEvent(SettingsChangedEvent, null, EventArgs.Empty);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private RenroRix gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private InoTextEdit editBeltTeachPos;
        private InoSimpleButton btnGetBeltTeachPos;
        private InoTextEdit editRobotTeachPoint;
        private InoSimpleButton btnGetRobotTeachPoint;
        private InoRadioButton radioNoOffset;
        private InoRadioButton radioOffset;
        private InoSimpleButton btnCalibration;
        private InoLabelControl labelOffsetValue;
        private InoLabelControl labelOffsetDesc;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.gridControl = new RenroRix();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.editBeltTeachPos = new InoTextEdit();
            this.btnGetBeltTeachPos = new InoSimpleButton();
            this.editRobotTeachPoint = new InoTextEdit();
            this.btnGetRobotTeachPoint = new InoSimpleButton();
            this.radioNoOffset = new InoRadioButton();
            this.radioOffset = new InoRadioButton();
            this.btnCalibration = new InoSimpleButton();
            this.labelOffsetValue = new InoLabelControl();
            this.labelOffsetDesc = new InoLabelControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editBeltTeachPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRobotTeachPoint.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Location = new Point(94, 10);
            this.labelControl1.Margin = new Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(84, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("传送带示教位置");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Left;
            this.labelControl2.Location = new Point(94, 45);
            this.labelControl2.Margin = new Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(84, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = UITools.GTR("机器人示教位置");
            // 
            // gridControl
            // 
            this.gridControl.Location = new Point(3, 3);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControl, 5);
            this.gridControl.Size = new Size(83, 269);
            this.gridControl.TabIndex = 2;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsFind.AllowFindPanel = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnSettingsChanged);
            // 
            // editBeltTeachPos
            // 
            this.editBeltTeachPos.Anchor = AnchorStyles.Left;
            this.editBeltTeachPos.EditValue = "0";
            this.editBeltTeachPos.Location = new Point(188, 7);
            this.editBeltTeachPos.Margin = new Padding(5);
            this.editBeltTeachPos.MinimumSize = new Size(70, 20);
            this.editBeltTeachPos.Name = "editBeltTeachPos";
            this.editBeltTeachPos.Properties.AutoHeight = false;
            this.editBeltTeachPos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editBeltTeachPos.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editBeltTeachPos.Properties.MaskSettings.Set("mask", "d");
            this.editBeltTeachPos.Size = new Size(115, 20);
            this.editBeltTeachPos.TabIndex = 3;
            this.editBeltTeachPos.EditValueChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // btnGetBeltTeachPos
            // 
            this.btnGetBeltTeachPos.Anchor = AnchorStyles.Left;
            this.btnGetBeltTeachPos.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.btnGetBeltTeachPos, 2);
            this.btnGetBeltTeachPos.Location = new Point(313, 5);
            this.btnGetBeltTeachPos.Margin = new Padding(5);
            this.btnGetBeltTeachPos.MinimumSize = new Size(80, 25);
            this.btnGetBeltTeachPos.Name = "btnGetBeltTeachPos";
            this.btnGetBeltTeachPos.Size = new Size(80, 25);
            this.btnGetBeltTeachPos.TabIndex = 4;
            this.btnGetBeltTeachPos.Text = UITools.GTR("取当前位置");
            this.btnGetBeltTeachPos.Click += new EventHandler(this.btnGetBeltTeachPos_Click);
            // 
            // editRobotTeachPoint
            // 
            this.editRobotTeachPoint.Anchor = AnchorStyles.Left;
            this.editRobotTeachPoint.EditValue = "1";
            this.editRobotTeachPoint.Location = new Point(188, 42);
            this.editRobotTeachPoint.Margin = new Padding(5);
            this.editRobotTeachPoint.MinimumSize = new Size(70, 20);
            this.editRobotTeachPoint.Name = "editRobotTeachPoint";
            this.editRobotTeachPoint.Properties.AutoHeight = false;
            this.editRobotTeachPoint.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editRobotTeachPoint.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.editRobotTeachPoint.Properties.MaskSettings.Set("allowBlankInput", true);
            this.editRobotTeachPoint.Properties.MaskSettings.Set("mask", "[1-9]");
            this.editRobotTeachPoint.Size = new Size(115, 20);
            this.editRobotTeachPoint.TabIndex = 5;
            // 
            // btnGetRobotTeachPoint
            // 
            this.btnGetRobotTeachPoint.Anchor = AnchorStyles.Left;
            this.btnGetRobotTeachPoint.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.btnGetRobotTeachPoint, 2);
            this.btnGetRobotTeachPoint.Location = new Point(313, 40);
            this.btnGetRobotTeachPoint.Margin = new Padding(5);
            this.btnGetRobotTeachPoint.MinimumSize = new Size(80, 25);
            this.btnGetRobotTeachPoint.Name = "btnGetRobotTeachPoint";
            this.btnGetRobotTeachPoint.Size = new Size(80, 25);
            this.btnGetRobotTeachPoint.TabIndex = 6;
            this.btnGetRobotTeachPoint.Text = UITools.GTR("取当前点");
            this.btnGetRobotTeachPoint.Click += new EventHandler(this.btnGetRobotTeachPoint_Click);
            // 
            // radioNoOffset
            // 
            this.radioNoOffset.Anchor = AnchorStyles.Left;
            this.radioNoOffset.AutoSize = true;
            this.radioNoOffset.Checked = true;
            this.radioNoOffset.Location = new Point(94, 75);
            this.radioNoOffset.Margin = new Padding(5);
            this.radioNoOffset.Name = "radioNoOffset";
            this.radioNoOffset.Size = new Size(61, 18);
            this.radioNoOffset.TabIndex = 7;
            this.radioNoOffset.TabStop = true;
            this.radioNoOffset.Text = UITools.GTR("未偏移");
            this.radioNoOffset.UseVisualStyleBackColor = true;
            this.radioNoOffset.Click += new EventHandler(this.radioNoOffset_Click);
            // 
            // radioOffset
            // 
            this.radioOffset.Anchor = AnchorStyles.Left;
            this.radioOffset.AutoSize = true;
            this.radioOffset.Location = new Point(188, 75);
            this.radioOffset.Margin = new Padding(5);
            this.radioOffset.Name = "radioOffset";
            this.radioOffset.Size = new Size(49, 18);
            this.radioOffset.TabIndex = 8;
            this.radioOffset.Text = UITools.GTR("偏移");
            this.radioOffset.UseVisualStyleBackColor = true;
            this.radioOffset.Click += new EventHandler(this.radioOffset_Click);
            // 
            // btnCalibration
            // 
            this.btnCalibration.Anchor = AnchorStyles.Left;
            this.btnCalibration.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.btnCalibration, 2);
            this.btnCalibration.Location = new Point(313, 103);
            this.btnCalibration.Margin = new Padding(5);
            this.btnCalibration.MinimumSize = new Size(80, 25);
            this.btnCalibration.Name = "btnCalibration";
            this.btnCalibration.Size = new Size(80, 25);
            this.btnCalibration.TabIndex = 9;
            this.btnCalibration.Text = UITools.GTR("标定");
            this.btnCalibration.Click += new EventHandler(this.btnCalibAndWrite_Click);
            // 
            // labelOffsetValue
            // 
            this.labelOffsetValue.Anchor = AnchorStyles.Left;
            this.labelOffsetValue.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelOffsetValue.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelOffsetValue.Location = new Point(313, 77);
            this.labelOffsetValue.Margin = new Padding(5);
            this.labelOffsetValue.Name = "labelOffsetValue";
            this.labelOffsetValue.Size = new Size(18, 14);
            this.labelOffsetValue.TabIndex = 10;
            this.labelOffsetValue.Text = UITools.GTR("0.0");
            // 
            // labelOffsetDesc
            // 
            this.labelOffsetDesc.Anchor = AnchorStyles.Left;
            this.labelOffsetDesc.Location = new Point(341, 77);
            this.labelOffsetDesc.Margin = new Padding(5);
            this.labelOffsetDesc.Name = "labelOffsetDesc";
            this.labelOffsetDesc.Size = new Size(20, 14);
            this.labelOffsetDesc.TabIndex = 11;
            this.labelOffsetDesc.Text = UITools.GTR("mm");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 7;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.gridControl, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelOffsetDesc, 4, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.editBeltTeachPos, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelOffsetValue, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetBeltTeachPos, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioOffset, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.editRobotTeachPoint, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.radioNoOffset, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.btnGetRobotTeachPoint, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnCalibration, 3, 3);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new Size(398, 275);
            this.inoTableLayoutPanel1.TabIndex = 12;
            // 
            // DetectSettingTeachPointsPage
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "DetectSettingTeachPointsPage";
            this.Padding = new Padding(5);
            this.Size = new Size(418, 295);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editBeltTeachPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRobotTeachPoint.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
