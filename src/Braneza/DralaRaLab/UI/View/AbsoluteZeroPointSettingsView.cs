/*
 * Shows absolute zero point parameters in the inherited grid. A DevExpress MVVM context creates
 * the presenter, which supplies the rows and handles value requests. The constructor builds the
 * context, fetches the presenter, then gives it the controller from the document info, and the
 * context is disposed when the control's Disposed event fires. Each load or visibility change
 * rebuilds the grid from the presenter's parameters and refreshes it. A right click on a data row
 * rebuilds a one-item popup menu, and clicking that item asks the presenter for the current value
 * of the focused row, while the operate panel forwards its get-current and get-default requests to
 * the same presenter.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.EventArgs;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AbsoluteZeroPointSettingsView : SimpleParamSetView, IAbsoluteZeroPointSettingsView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext = null;
        /// <summary>
        /// Created by the MVVM context in DoDataBind; the handlers and CreateOperatePanel
        /// dereference it, so none of them may run before the constructor's binding step.
        /// </summary>
        private AbsoluteZeroPointSettingsPresenter _presenter = null;
        /// <summary>
        /// Exposes the same presenter instance through the generic interface.
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Refilled on each right click by gridView_MouseUp and owned by components, so Dispose
        /// releases it together with barManager.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// InitializeComponent runs first so barManager and popupMenu exist. The context must exist
        /// before DoDataBind asks it for the presenter, and the presenter must exist before its
        /// Controller is set.
        /// </summary>
        public AbsoluteZeroPointSettingsView(DocumentInfo param)
        {
            InitializeComponent();
            this.InitMvvmContext();
            this.DoDataBind();
            this.InitPanel(param.Name, param.Text);
            // With as, a Tag that is not a Controller leaves the presenter's Controller null
            // instead of throwing.
            _presenter.Controller = param.Tag as Controller;
            this.DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(AbsoluteZeroPointSettingsPresenter)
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
            _presenter = _mvvmContext.GetViewModel<AbsoluteZeroPointSettingsPresenter>();
            Presenter = _presenter;
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                // Setting the field to null afterwards keeps a second Disposed event from
                // disposing the context again.
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        #endregion

        #region 重写
        /// <summary>
        /// The operate panel sends its get-current and get-default requests to the presenter, so
        /// this must not be called before _presenter is set.
        /// </summary>
        public override Control CreateOperatePanel()
        {
            var operatePanel = new ZeroPointSetView();

            operatePanel.GetCurrentEvent += _presenter.GetCurrentValue;
            operatePanel.GetDefaultEvent += _presenter.GetDefaultValue;

            // Puts the shared panel type into its absolute zero point mode.
            operatePanel.SetViewState(ZeroPointSetView.ZeroSetViewState.AbsZeroPoint);
            return operatePanel;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// This handler is also attached to VisibleChanged. It therefore runs again on every show
        /// and hide, rebuilding the base view and refreshing data each time.
        /// </summary>
        private void AbsoluteZeroPointSettingsView_Load(object sender, EventArgs e)
        {
            // The grid layout comes from the presenter's parameter list and is set up before
            // RefreshData loads values into it.
            InitBaseView(_presenter.Parameters);

            _presenter.RefreshData(this, EventArgs.Empty);
            this.ExpandAllGroups();
        }

        /// <summary>
        /// Only right clicks open the menu. The menu is rebuilt on every click: links and items are
        /// cleared first, so ids restart at zero and nothing from an earlier click remains.
        /// </summary>
        protected override void gridView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            DataRow dataRow = MainGridView.GetFocusedDataRow();
            GridHitInfo hitInfo = this.MainGridView.CalcHitInfo(e.Location);

            this.popupMenu.LinksPersistInfo.Clear();
            this.barManager.Items.Clear();

            // BeginInit and EndInit bracket the item changes so that the manager and the menu
            // apply them as one update.
            this.barManager.BeginInit();
            this.popupMenu.BeginInit();

            // Example: a right click on a column header leaves InDataRow false, so no item is
            // added and MaxItemId becomes -1. The popup is still shown, but empty.
            this.UpdateContent(hitInfo);

            // Item ids run from 0 to Count - 1. With the single capture item, MaxItemId becomes 0;
            // with no item, it becomes -1.
            this.barManager.MaxItemId = this.barManager.Items.Count - 1;

            this.barManager.EndInit();
            this.popupMenu.EndInit();

            // The menu is placed at the screen position. e.Location is relative to the grid and is
            // only used for the hit test.
            this.popupMenu.ShowPopup(Control.MousePosition);
           
        }
        /// <summary>
        /// The single-axis zero capture item is added only when the click hit a data row. Anywhere
        /// else, no item is added.
        /// </summary>
        private void UpdateContent(GridHitInfo hitInfo)
        {
            if (!hitInfo.InDataRow)
            {
                return;
            }
            // The id is taken from the count before the item is added, so the first item gets 0.
            DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem
            {
                Caption = UITools.GTR("单轴取零点"),
                Name = "GetSingleAxisZeroPointBtn",
                Id = this.barManager.Items.Count,
                Enabled = true
            };
            this.popupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(item));

            this.barManager.Items.Add(item);
        }

        /// <summary>
        /// This handles every item click of barManager; the capture item is the only item it ever
        /// holds.
        /// </summary>
        private void barManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // In the grid, group rows and the no-focus state have negative row handles, so the
            // capture runs only when a data row has focus.
            if (this.MainGridView != null)
                if (this.MainGridView.FocusedRowHandle >= 0)
                {
                    int currentRow = this.MainGridView.FocusedRowHandle;
                    _presenter.GetCurrentValueSingleAxis(this.MainGridView.FocusedRowHandle);
                    // Focus is put back on the captured row in case the presenter's update moved
                    // it.
                    this.MainGridView.FocusedRowHandle = currentRow;
                }

        }
        #endregion

        /// <summary>
        /// components owns barManager and popupMenu, so disposing it releases the menu. The MVVM
        /// context is released separately by the Disposed handler.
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
        /// barManager is bound to this control and routes every item click to barManager_ItemClick.
        /// The four dock controls have zero thickness, so no bar area takes up space in the view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(627, 338);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(627, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 393);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(627, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 393);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(627, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 393);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // AbsoluteZeroPointSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AbsoluteZeroPointSettingsView";
            this.Size = new System.Drawing.Size(627, 393);
            this.Load += new System.EventHandler(this.AbsoluteZeroPointSettingsView_Load);
            this.VisibleChanged += new System.EventHandler(this.AbsoluteZeroPointSettingsView_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
