/*
 * Shows warning-log rows in a read-only DevExpress grid, with a WarnLogPresenter created by an
 * MVVMContext that gets this view as its constructor argument. The constructor builds the
 * controls, then the context, then binds to the presenter, then sets the grid options; binding
 * needs the context to exist. Changes to the grid's data source go to the presenter through a
 * private event. Double-clicking a row shows its ID, Description, Reason and Resolvent in a flyout
 * placed near the mouse and kept on screen. Destroying the handle clears the grid's data source,
 * and disposal releases the context and the flyout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public class WarnLogView : DevExpress.XtraEditors.XtraUserControl, IWarnLogView, IView
    {
        /// <summary>
        /// Resolved from _mvvmContext in DoDataBind; its handlers are attached to the two private
        /// events below.
        /// </summary>
        private WarnLogPresenter _presenter;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private DevExpress.XtraGrid.GridControl warnLogGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView warnLogGridView;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised only from WarnLogGridViewDataSourceChanged, so the presenter hears of each grid
        /// rebinding.
        /// </summary>
        private event EventHandler DataSourceChanged;
        private event EventHandler RefreshDataShow;

        /// <summary>
        /// Replaced on each row double-click; the previous panel is disposed before a new one is
        /// built, and the last one is disposed by the Disposed handler.
        /// </summary>
        protected DevExpress.Utils.FlyoutPanel FlyoutPanel { get; private set; }

        public WarnLogView()
        {
            InitializeComponent();
            InitMvvmContext();
            // Must follow InitMvvmContext, because DoDataBind reads _mvvmContext to create the
            // presenter.
            DoDataBind();
            InitControls();
            // Holds the UI context only when the view is constructed on the UI thread.
            SyncContext = System.Threading.SynchronizationContext.Current;
            warnLogGridView.DoubleClick += warnLogGridView_DoubleClick;
            DoAfterDisposed();
        }

        public void BindListData(object listData)
        {
            warnLogGridControl.DataSource = listData;
        }

        private void warnLogGridView_DoubleClick(object sender, EventArgs e)
        {
            // A negative handle means no data row has focus, so nothing is shown.
            if (warnLogGridView.FocusedRowHandle >= 0)
            {
                String id = warnLogGridView.GetRowCellValue(warnLogGridView.FocusedRowHandle,"ID").ToString();
                string description = warnLogGridView.GetRowCellValue(warnLogGridView.FocusedRowHandle, "Description").ToString();
                String reason = warnLogGridView.GetRowCellValue(warnLogGridView.FocusedRowHandle, "Reason").ToString();
                String resolvent = warnLogGridView.GetRowCellValue(warnLogGridView.FocusedRowHandle, "Resolvent").ToString();

                // The panel is built first because GetPopupLocation reads its Width and Height.
                NewFlyoutPanel(id, description, reason, resolvent);
                var position = GetPopupLocation();
                // GetPopupLocation gives screen coordinates, so they are converted into the grid
                // control's client coordinates.
                FlyoutPanel.Options.Location = warnLogGridControl.PointToClient(position);
                FlyoutPanel.ShowPopup();
            }
        }

        /// <summary>
        /// Moves the mouse point back inside the working area of its screen when the panel would
        /// overflow. Example: area X=0, Width=1920, panel width 300, cursor X=1800; 1800+300-0=2100
        /// &gt; 1920, so X becomes 0+1920-300-10=1610. Y is treated the same way.
        /// </summary>
        private Point GetPopupLocation()
        {
             var cur = MousePosition;
             var rect = Screen.GetWorkingArea(cur);

            // create point
             if (cur.X + FlyoutPanel.Width - rect.X > rect.Width ) 
                 cur.X = rect.X + rect.Width - FlyoutPanel.Width - 10;
             if (cur.Y + FlyoutPanel.Height - rect.Y > rect.Height ) 
                 cur.Y = rect.Y + rect.Height - FlyoutPanel.Height - 10;
             
             return cur;
        }

        private void NewFlyoutPanel(String reason, string resolvent)
        {
            ReasonResolventView reasonResolventView = new ReasonResolventView(reason, resolvent);
            this.FlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.FlyoutPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.FlyoutPanel.Appearance.Options.UseBackColor = true;
            this.FlyoutPanel.Controls.Add(reasonResolventView);
            this.FlyoutPanel.Location = new System.Drawing.Point(77, 11);
            this.FlyoutPanel.Name = "FlyoutPanel";
            this.FlyoutPanel.OptionsBeakPanel.BackColor = System.Drawing.Color.Transparent;
            this.FlyoutPanel.OwnerControl = warnLogGridControl;
            this.FlyoutPanel.Size = new System.Drawing.Size(reasonResolventView.Width, reasonResolventView.Height);
            this.FlyoutPanel.TabIndex = 10;
            this.FlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Top | DevExpress.Utils.Win.PopupToolWindowAnchor.Left;
            this.FlyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.None;
            this.FlyoutPanel.Options.CloseOnHidingOwner = true;
            this.FlyoutPanel.Options.CloseOnOuterClick = true;
        }

        /// <summary>
        /// Disposing the old panel first keeps repeated double-clicks from leaving panels behind;
        /// the panel takes the size of the detail view it holds.
        /// </summary>
        private void NewFlyoutPanel(String id, string description, String reason, string resolvent)
        {
            if (FlyoutPanel != null) FlyoutPanel.Dispose();
            ErrorDetailInfoView errorDetailInfoView = new ErrorDetailInfoView
                (id, description, reason, resolvent);
            FlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            FlyoutPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            FlyoutPanel.Appearance.Options.UseBackColor = true;
            FlyoutPanel.Controls.Add(errorDetailInfoView);
            // This Location is fixed; the caller sets the shown position through Options.Location
            // before ShowPopup.
            FlyoutPanel.Location = new System.Drawing.Point(77, 11);
            FlyoutPanel.Name = "FlyoutPanel";
            FlyoutPanel.OptionsBeakPanel.BackColor = System.Drawing.Color.Transparent;
            FlyoutPanel.OwnerControl = warnLogGridControl;
            FlyoutPanel.Size = new System.Drawing.Size(errorDetailInfoView.Width,
                errorDetailInfoView.Height);
            FlyoutPanel.TabIndex = 10;
            FlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Top |
                                             DevExpress.Utils.Win.PopupToolWindowAnchor.Left;
            FlyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.None;
            FlyoutPanel.Options.CloseOnHidingOwner = true;
            FlyoutPanel.Options.CloseOnOuterClick = true;
        }

        #region IView implementation

        public SynchronizationContext SyncContext { get; private set; }

        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// Makes the grid read-only and turns off column moving, filtering, sorting, the find
        /// panel's menus and the group panel. It also hooks the grid's DataSourceChanged, so it
        /// must run before the first BindListData for the presenter to be told.
        /// </summary>
        public void InitControls()
        {
            this.warnLogGridView.OptionsBehavior.Editable = false;
            this.warnLogGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.warnLogGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.warnLogGridView.OptionsNavigation.AutoFocusNewRow = false;
            this.warnLogGridView.Appearance.Row.Options.UseTextOptions = false;
            this.warnLogGridView.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.warnLogGridView.OptionsCustomization.AllowColumnMoving = false;
            this.warnLogGridView.OptionsCustomization.AllowFilter = false;
            this.warnLogGridView.OptionsCustomization.AllowSort = false;
            this.warnLogGridView.OptionsMenu.EnableColumnMenu = false;
            this.warnLogGridView.OptionsMenu.EnableFooterMenu = false;
            this.warnLogGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.warnLogGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.warnLogGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.warnLogGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.warnLogGridView.OptionsMenu.ShowSplitItem = false;
            this.warnLogGridView.OptionsView.ShowGroupPanel = false;
            this.warnLogGridView.DataSourceChanged += WarnLogGridViewDataSourceChanged;
        }

        /// <summary>
        /// Notifies the presenter first, then hides columns 4 and 5 by index. This runs on every
        /// data source change, so the hiding is applied again after each BindListData. It relies on
        /// the source giving at least six columns.
        /// </summary>
        private void WarnLogGridViewDataSourceChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(DataSourceChanged, sender, e);
            this.warnLogGridView.Columns[4].Visible = false;
            this.warnLogGridView.Columns[5].Visible = false;
        }

        public void InitMvvmContext()
        {
            // The context constructs WarnLogPresenter itself and passes this view to its
            // constructor.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(WarnLogPresenter)
            };
        }

        public void DoDataBind()
        {
            this._presenter = _mvvmContext.GetViewModel<WarnLogPresenter>();
            this.DataSourceChanged += this._presenter.DataSourceChanged;
            this.RefreshDataShow += this._presenter.OnRefreshDataShow;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        public void DoAfterDisposed()
        {
            //处理Form子类内存释放
            this.HandleDestroyed += (sender, args) =>
            {
                if (this.warnLogGridControl != null)
                    this.warnLogGridControl.DataSource = null;
            };
            // Runs after Dispose, so the context and the current flyout live as long as the view.
            this.Disposed += (sender, args) =>
            {
                if (this._mvvmContext != null)
                    this._mvvmContext.Dispose();
                if (this.FlyoutPanel != null)
                    this.FlyoutPanel.Dispose();
                this._mvvmContext = null;
            };
        }

        public void WarnLogView_Load(object sender, EventArgs e)
        {
            //处理报警窗口置顶后不再刷新问题
            Control dockpanel = this.Parent.Parent;
            dockpanel.ParentChanged += new EventHandler((sender1, args) =>
            {
                Form form = dockpanel.FindForm();
                if (form is DevExpress.XtraBars.Docking.FloatForm)
                {
                    ((Form)form).Activated += (o, eventArgs) =>
                    {
                        this._presenter.ReadErrorRecordFile();
                    };
                }
            });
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

        private void InitializeComponent()
        {
            this.warnLogGridControl = new DevExpress.XtraGrid.GridControl();
            this.warnLogGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.warnLogGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnLogGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // warnLogGridControl
            // 
            this.warnLogGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warnLogGridControl.Location = new System.Drawing.Point(0, 0);
            this.warnLogGridControl.MainView = this.warnLogGridView;
            this.warnLogGridControl.Name = "warnLogGridControl";
            this.warnLogGridControl.Size = new System.Drawing.Size(647, 292);
            this.warnLogGridControl.TabIndex = 0;
            this.warnLogGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.warnLogGridView});
            // 
            // warnLogGridView
            // 
            this.warnLogGridView.GridControl = this.warnLogGridControl;
            this.warnLogGridView.Name = "warnLogGridView";
            this.warnLogGridView.OptionsFind.AllowFindPanel = false;
            // 
            // WarnLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.warnLogGridControl);
            this.Name = "WarnLogView";
            this.Size = new System.Drawing.Size(647, 292);
            ((System.ComponentModel.ISupportInitialize)(this.warnLogGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnLogGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
