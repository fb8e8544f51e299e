/*
 * Shows historical alarm records from system diagnose files in a DevExpress grid, with a combo box
 * that picks which file to show. The constructor's steps run in a fixed order: build the controls,
 * create an MVVM context whose view model is a HistoricalAlarmPresenter built with this view, fill
 * the combo from the file list, fetch the presenter and wire events, then hand the presenter its
 * Controller. HistoricalAlarmFilePath holds the chosen file's full path and is updated before the
 * presenter's load or settings-changed handlers are raised. Double-clicking a row opens a flyout
 * with that alarm's details; the flyout is rebuilt on each double-click and disposed with the
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class HistoricalAlarmView : DevExpress.XtraEditors.XtraUserControl, IHistoricalAlarmView, IComSystemDiagnoseView, IView
    {
        DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        HistoricalAlarmPresenter _presenter;
        private RenroRix gridControlAlarm;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAlarm;
        private InoComboBoxEdit comboBoxFile;
        private InoTableLayoutPanel evbevioTableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;
        public SystemDiagnoseFileInfo SystempDiagnoseHisFile { get; set; }

        public string HistoricalAlarmFilePath { get; set; }
        /// <summary>
        /// Maps each bare file name to its full path; two paths with the same file name keep only
        /// the last one. It is used only to check that the combo text is a known file.
        /// </summary>
        Dictionary<string, string> _fileList = new Dictionary<string, string>();
        public IPresenter<IView> Presenter { get; private set; }
        protected FlyoutPanel FlyoutPanel { get; private set; }
        /// <summary>
        /// 初始化
        /// </summary>
        public HistoricalAlarmView(DocumentInfo param)
        {
            // A ControllerStatusInfo of another type gives null here, and InitPanel then fails
            // when it reads FileList.
            this.SystempDiagnoseHisFile = param.ControllerStatusInfo as SystemDiagnoseFileInfo;

            InitializeComponent();
            // Must run before DoDataBind, which takes the presenter from this context; _presenter
            // stays null until DoDataBind, so Controller can only be set after it.
            InitMvvmContext();
            InitPanel(param.Name, param.Text);
            DoDataBind();
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }

        /// <summary>
        /// Forwards the interface's Name to the control's own Name.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        //初始化Mvvm
        public void InitMvvmContext()
        {
            // The context builds the presenter lazily on GetViewModel, passing this view to its
            // constructor.
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(HistoricalAlarmPresenter)
            };
        }

        public void InitPanel(string name, string text)
        {
            this.Name = name;
            this.Text = text;

            // FileList needs at least one entry, because the first path is read by index zero
            // below.
            foreach (var file in this.SystempDiagnoseHisFile.FileList)
            {
                string fileName = System.IO.Path.GetFileName(file);
                this._fileList[System.IO.Path.GetFileName(file)] = file;
                this.comboBoxFile.Properties.Items.Add(fileName);
            }  
            // Stops the mouse wheel from changing the selected file while scrolling over the
            // combo.
            this.comboBoxFile.Properties.AllowMouseWheel = false;
            // This runs before DoDataBind subscribes SelectedIndexChanged, so the first selection
            // raises no settings change.
            this.comboBoxFile.EditValue = System.IO.Path.GetFileName(this.SystempDiagnoseHisFile.FileList[0]);
        }
        
        public void DoDataBind()
        {
            this._presenter = this._mvvmContext.GetViewModel<HistoricalAlarmPresenter>();
            this.HistoricalAlarmFilePath = this.SystempDiagnoseHisFile.FileList[0];
            this.Presenter = this._presenter;
            this.Load += HistoricalAlarmView_Load;
            this.gridViewAlarm.DoubleClick += gridViewAlarm_DoubleClick;
            comboBoxFile.SelectedIndexChanged += comboBoxFile_SelectedIndexChanged;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // Detaching the grid from the presenter's table when the window handle goes away.
            this.HandleDestroyed += (object sender, EventArgs args) =>
            {
                if (this.gridControlAlarm != null)
                {
                    this.gridControlAlarm.DataSource = null;
                }
            };
            // Disposes the MVVM context and the last flyout, which the designer container does not
            // own.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                if (this.FlyoutPanel != null) this.FlyoutPanel.Dispose();
                this.SystempDiagnoseHisFile = null;
                this._mvvmContext = null;
            };
        }

        public void InitControls()
        {
            InitialGridControl(this.gridControlAlarm, this.gridViewAlarm);
        }

        /// <summary>
        /// Replaces the file list and combo items with the new info, points at its first file, then
        /// reruns the presenter's load handler directly.
        /// </summary>
        public void RefreshControls(object obj)
        {
            this.SystempDiagnoseHisFile = obj as SystemDiagnoseFileInfo;
            this.HistoricalAlarmFilePath = this.SystempDiagnoseHisFile.FileList[0];
            this._fileList.Clear();
            this.comboBoxFile.Properties.Items.Clear();
            foreach (var file in this.SystempDiagnoseHisFile.FileList)
            {
                string fileName = System.IO.Path.GetFileName(file);
                this._fileList[System.IO.Path.GetFileName(file)] = file;
                this.comboBoxFile.Properties.Items.Add(fileName);
            }
            this.comboBoxFile.EditValue = System.IO.Path.GetFileName(this.SystempDiagnoseHisFile.FileList[0]);
            _presenter.OnViewLoad(null, null);
        }

        #region Device Controls 

        public void InitialGridControl(RenroRix gridControl, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // The presenter's table must already have columns with the HistoricalAlarmDataStr
            // names, since columns are looked up by name. Reason and resolvent stay in the rows
            // while hidden, so the double-click handler can still read them.
            gridControl.DataSource = _presenter.HistoricalAlarmDt;
            gridView.Columns[HistoricalAlarmDataStr.IndexFieldName].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gridView.Columns[HistoricalAlarmDataStr.ReasonFieldName].Visible = false;
            gridView.Columns[HistoricalAlarmDataStr.ResolventFieldName].Visible = false;

            UIHelper.GridviewSetting(gridView);
            UIHelper.IsAllowEditGridView(gridView, false);
            gridView.OptionsView.ColumnAutoWidth = false;
        }
        #endregion
        #region Events Methods

        private void HistoricalAlarmView_Load(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent((EventHandler)_presenter.OnViewLoad, sender, e);
        }

        private void gridViewAlarm_DoubleClick(object sender, EventArgs e)
        {
            // Data rows have non-negative handles, so group rows and other special rows are
            // skipped.
            if (gridViewAlarm.FocusedRowHandle >= 0)
            {
                var id = gridViewAlarm.GetFocusedRowCellValue(HistoricalAlarmDataStr.ErrorCodeFieldName).ToString();
                var description = gridViewAlarm.GetFocusedRowCellValue(HistoricalAlarmDataStr.DescribeFieldName).ToString();
                var reason = gridViewAlarm.GetFocusedRowCellValue(HistoricalAlarmDataStr.ReasonFieldName).ToString();
                var resolvent = gridViewAlarm.GetFocusedRowCellValue(HistoricalAlarmDataStr.ResolventFieldName).ToString();
                NewFlyoutPanel(id, description, reason, resolvent);
                // The flyout is created first because its size feeds the position. The screen
                // point is then turned into grid client coordinates, since the grid owns the
                // flyout.
                Point location = GetPopupLocation();
                FlyoutPanel.Options.Location = gridControlAlarm.PointToClient(location);
                FlyoutPanel.ShowPopup();
            }
        }

        private Point GetPopupLocation()
        {
            Point location = Control.MousePosition;
            Rectangle screen = Screen.GetWorkingArea(location);
            // Example: working area X 0, width 1920, flyout width 400, mouse X 1700: 1700+400 >
            // 1920, so X becomes 1920-400-10 = 1510, a 10-pixel gap from the right edge. Y is
            // clamped the same way against the bottom edge.
            if (location.X + FlyoutPanel.Width - screen.X > screen.Width)
            {
                location.X = screen.X + screen.Width - FlyoutPanel.Width - 10;
            }
            if (location.Y + FlyoutPanel.Height - screen.Y > screen.Height)
            {
                location.Y = screen.Y + screen.Height - FlyoutPanel.Height - 10;
            }
            return location;
        }

        private void NewFlyoutPanel(string id, string description, string reason, string resolvent)
        {
            // Disposing the previous flyout keeps only one detail popup alive.
            if (FlyoutPanel != null) FlyoutPanel.Dispose();
            ErrorDetailInfoView errorDescription = new ErrorDetailInfoView(id, description, reason, resolvent);
            FlyoutPanel = new FlyoutPanel();
            FlyoutPanel.Appearance.BackColor = Color.Transparent;
            FlyoutPanel.Appearance.Options.UseBackColor = true;
            FlyoutPanel.Controls.Add(errorDescription);
            FlyoutPanel.Location = new System.Drawing.Point(77, 11);
            FlyoutPanel.Name = "FlyoutPanel";
            FlyoutPanel.OptionsBeakPanel.BackColor = Color.Transparent;
            FlyoutPanel.OwnerControl = gridControlAlarm;
            // Sized to the detail view so the whole error text fits.
            FlyoutPanel.Size = new System.Drawing.Size(errorDescription.Width, errorDescription.Height);
            FlyoutPanel.TabIndex = 10;
            FlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.BottomLeft;
            FlyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.None;
            // Hides the popup when the grid is hidden or the user clicks outside it.
            FlyoutPanel.Options.CloseOnHidingOwner = true;
            FlyoutPanel.Options.CloseOnOuterClick = true;
        }

        private void comboBoxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores text that is not a listed file name, such as while the items are being
            // cleared.
            if (!this._fileList.ContainsKey(comboBoxFile.Text)) return;
            // The combo index maps straight into FileList because items are added in FileList
            // order, so duplicate names still resolve to the right path.
            this.HistoricalAlarmFilePath = this.SystempDiagnoseHisFile.FileList[comboBoxFile.SelectedIndex];
            EventTrigger.TriggerEvent((EventHandler)this._presenter.SettingsChangedEvent, sender, e);
        }
        #endregion

        /// <summary>
        /// The Disposed handlers added in DoAfterDisposed run from base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout puts the file combo in row 0 and the docked grid in row 1 of a single-column
        /// table.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlAlarm = new RenroRix();
            this.gridViewAlarm = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxFile = new InoComboBoxEdit();
            this.evbevioTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFile.Properties)).BeginInit();
            this.evbevioTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlAlarm
            // 
            this.gridControlAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlAlarm.Location = new System.Drawing.Point(5, 35);
            this.gridControlAlarm.MainView = this.gridViewAlarm;
            this.gridControlAlarm.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlAlarm.Name = "gridControlAlarm";
            this.gridControlAlarm.Size = new System.Drawing.Size(277, 275);
            this.gridControlAlarm.TabIndex = 2;
            this.gridControlAlarm.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAlarm});
            // 
            // gridViewAlarm
            // 
            this.gridViewAlarm.GridControl = this.gridControlAlarm;
            this.gridViewAlarm.Name = "gridViewAlarm";
            // 
            // comboBoxFile
            // 
            this.comboBoxFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxFile.Location = new System.Drawing.Point(5, 5);
            this.comboBoxFile.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxFile.Name = "comboBoxFile";
            this.comboBoxFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFile.Size = new System.Drawing.Size(250, 20);
            this.comboBoxFile.TabIndex = 0;
            // 
            // evbevioTableLayoutPanel1
            // 
            this.evbevioTableLayoutPanel1.AutoSize = true;
            this.evbevioTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.evbevioTableLayoutPanel1.ColumnCount = 1;
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.evbevioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel1.Controls.Add(this.gridControlAlarm, 0, 1);
            this.evbevioTableLayoutPanel1.Controls.Add(this.comboBoxFile, 0, 0);
            this.evbevioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evbevioTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.evbevioTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.evbevioTableLayoutPanel1.Name = "evbevioTableLayoutPanel1";
            this.evbevioTableLayoutPanel1.RowCount = 2;
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.evbevioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.evbevioTableLayoutPanel1.Size = new System.Drawing.Size(287, 315);
            this.evbevioTableLayoutPanel1.TabIndex = 3;
            // 
            // HistoricalAlarmView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.evbevioTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "HistoricalAlarmView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(297, 325);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFile.Properties)).EndInit();
            this.evbevioTableLayoutPanel1.ResumeLayout(false);
            this.evbevioTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
