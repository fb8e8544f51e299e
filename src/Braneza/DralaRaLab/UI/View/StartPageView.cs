/*
 * A start-page control that offers new, open and load-from-controller actions and a growing list
 * of recently opened solutions, and forwards every user action to a StartPagePresenter through
 * view events. The constructor builds the designer controls, takes Name, Text and Controller from
 * the DocumentInfo, creates the MVVM context, and then wires the presenter's handlers to the view
 * events. The presenter fills the list through AddRecentSolutionItem and ClearRecentSolutionItems.
 * Both methods share SolutionItemCount, the reused first item, the extra items in _solutionItems
 * and the table rows. Button enabled state comes from the controller and is recomputed on load and
 * on each refresh notification.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.Utils.MVVM;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class StartPageView : XtraUserControl, IStartPageView
    {
        #region fields
        /// <summary>
        /// Set once in DoDataBind. After that, raising any view event below calls the matching
        /// handler on this presenter.
        /// </summary>
        private StartPagePresenter _presenter;
        private MVVMContext _mvvmContext;

        public event EventHandler ViewLoadEvent;
        public event EventHandler ViewDestroyedEvent;
        #endregion

        #region properties
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<StartPagePresenter>();
        /// <summary>
        /// Assigned from DocumentInfo.Tag in InitView. GetEnable reads it on every refresh.
        /// </summary>
        public Controller Controller { get; set; }
        #endregion

        #region events
        public event EventHandler NewSolutionEvent;
        public event EventHandler OpenSolutionEvent;
        public event EventHandler RecentRcSolutionItemDoubleClicked;
        public event EventHandler LoadRcSolutionFromController;
        public event EventHandler ClearRecentPrjEvent;
        public event EventHandler ClearThisPrjEvent;
        #endregion

        /// <summary>
        /// Holds only the items created after the first one. The designer's firestSolutionItem is
        /// never added here.
        /// </summary>
        private readonly IList<RecentSolutionItemView> _solutionItems = new List<RecentSolutionItemView>();
        /// <summary>
        /// The most recently added item. The subscriptions in AddRecentSolutionItem are made
        /// through this field.
        /// </summary>
        private RecentSolutionItemView _lastSolutionItem;
        private InoSimpleButton btnNewSolution;
        private InoSimpleButton btnOpenSolution;
        private InoLabelControl labelRecent;
        private RecentSolutionItemView firestSolutionItem;
        /// <summary>
        /// Counts every visible recent entry, including the first item. It chooses the branch in
        /// AddRecentSolutionItem and becomes each item's SolutionIndex.
        /// </summary>
        public int SolutionItemCount { get; private set; }

        #region VIEW可配置区域，
        private InoLabelControl labelEmpty;
        private InoSimpleButton btnLoadSolutionFromController;
        public InoSimpleButton btnClearRecentPrj;
        #endregion

        private InoTableLayoutPanel tableLayout;
        private IContainer components = null;

        #region ----构造方法----
        public StartPageView(DocumentInfo param)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so param.Name replaces the designer's
            // "StartPageView" name.
            InitView(param);
            InitMvvmContext();
            // Must follow InitMvvmContext, because it reads _mvvmContext to obtain the presenter.
            DoDataBind();
            // The recent-projects section stays hidden until the first item is added.
            this.firestSolutionItem.Visible = false;
            this.labelRecent.Visible = false;
            this.btnClearRecentPrj.Visible = false;
            DoAfterDisposed();
        }

        #endregion

        public void InitMvvmContext()
        {
            // The presenter is created by MVVMContext with this view as its constructor argument.
            // The Presenter property resolves through this context, so it is unavailable once the
            // context is disposed.
            _mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(StartPagePresenter) };
        }

        public void DoDataBind()
        {
            // Call this only once: a second call would attach each presenter handler again, and
            // every action would then run twice.
            _presenter = _mvvmContext.GetViewModel<StartPagePresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            ViewDestroyedEvent += _presenter.OnViewDestroyed;
            NewSolutionEvent += _presenter.OnCreateNewSolution;
            OpenSolutionEvent += _presenter.OnOpenSolution;
            RecentRcSolutionItemDoubleClicked += _presenter.OnRecentRcSolutionSelected;
            LoadRcSolutionFromController += _presenter.OnLoadRcSolutionFromController;
            ClearRecentPrjEvent += _presenter.OnClearRecentPrj;
            ClearThisPrjEvent += _presenter.OnClearThisPrj;
        }

        private void IsVirtualController(bool obj)
        {
            // A virtual controller hides the "load from controller" button.
            if (obj)
            {
                this.btnLoadSolutionFromController.Visible = false;
            }
            else
            {
                this.btnLoadSolutionFromController.Visible = true;
            }
        }

        /// <summary>
        /// Both arguments are ignored. Any refresh notification re-evaluates the enabled state from
        /// Controller.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            this.RefreshShow();
        }

        private void RefreshShow()
        {
            // Computed once and then applied to every action button and recent item, so all of
            // them share one state.
            bool enable = this.GetEnable();
            this.btnNewSolution.Enabled = enable;
            this.btnLoadSolutionFromController.Enabled = enable;
            this.btnOpenSolution.Enabled = enable;
            this.btnClearRecentPrj.Enabled = enable;
            foreach (var m in _solutionItems)
            {
                m.Enabled = enable;
            }
            // The first item is not kept in _solutionItems, so it has to be enabled or disabled
            // separately.
            this.firestSolutionItem.Enabled = enable;
        }

        public void DoAfterDisposed()
        {
            // On disposal, the virtual-controller handler is detached and the MVVM context is
            // released and cleared.
            this.Disposed += delegate
            {
                RobotController.IsVirtualControllerDelegate -= IsVirtualController;
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 根据控制器状态配置界面
        /// </summary>
        private bool GetEnable()
        {
             // When the controller is not connected, every action stays enabled.
             if (Controller.IsConnected())
             {
                // Actions are disabled while the robot is in motion mode, while debugging, or when
                // any non-zero authority value is set.
                if (Controller.RunMode() == (int)MelraLia.M_RunMode.RUN_MODE_REAPPEAR)
                    return false;
                if (Controller.IsDebugging)
                    return false;
                if (Controller.CtrlAuthority.Authority != 0)
                    return false;
             }
            // Reached when the controller is disconnected or every check above passed. For
            // example, a connected controller that is not debugging, has authority 0 and is not in
            // the motion run mode enables everything.
            return true;
        }

        #region init UI

        /// <summary>
        /// 初始化界面控件值
        /// </summary>
        public void InitControls()
        {
            // labelEmpty is a 4-pixel label whose text is a single space, so giving it focus keeps
            // focus off the action buttons.
            labelEmpty.Focus();
        }
        #endregion
        #region 
        /// <summary>
        /// 添加一个最近工作区条目
        /// </summary>
        /// <param name="name">工作区名称</param>
        /// <param name="path">工作区路径</param>
        public void AddRecentSolutionItem(string name, string path)
        {
            // Incremented before the branch, so the first call sees 1 and the third call gives its
            // item SolutionIndex 3.
            SolutionItemCount++;
            // The first entry reuses the designer-created item in row 5 and reveals the "recent"
            // header and clear button. Later entries get new controls and rows.
            if (SolutionItemCount == 1)
            {
                this.labelRecent.Visible = true;
                this.btnClearRecentPrj.Visible = true;
                // SolutionIndex is 1-based and equals the running count at the time the item is
                // added.
                firestSolutionItem.SolutionIndex = SolutionItemCount;
                firestSolutionItem.SolutionName = name;
                firestSolutionItem.SolutionPath = path;
                this.firestSolutionItem.Visible = true;
                _lastSolutionItem = firestSolutionItem;
                // Adding an event field with += combines the delegates that event holds right now.
                // The presenter handler attached in DoDataBind is therefore called directly by the
                // item's double-click. If the view event had no subscribers at this point, nothing
                // would be attached.
                _lastSolutionItem.ItemDoubleClicked += RecentRcSolutionItemDoubleClicked;
                this.firestSolutionItem.ClearThisPrjClicked += ClearThisPrjEvent;
            }
            else
            {
                // New items copy the first item's width so the list stays aligned.
                var item = new RecentSolutionItemView
                {
                    Width = this.firestSolutionItem.Width,
                    SolutionIndex = SolutionItemCount,
                    SolutionName = name,
                    SolutionPath = path,
                };
                // Layout is suspended while rows and controls change, so the table lays out once
                // instead of after every change.
                this.tableLayout.SuspendLayout();
                // Each extra item gets its own new row, so the table grows by one row per item
                // after the first.
                this.tableLayout.RowCount += 1;
                // The table starts with 7 rows, and the last row is the 100% filler. After
                // RowCount grows, inserting at RowCount - 2 puts the new row just above the
                // filler. For example, 7 becomes 8 and the row goes in at index 6, so the filler
                // moves to index 7.
                this.tableLayout.RowStyles.Insert(tableLayout.RowCount - 2, new RowStyle());
                // The item goes in the newly inserted row, column 1, spanning 2 columns to match
                // the first item's placement in row 5.
                tableLayout.Controls.Add(item, 1, this.tableLayout.RowCount - 2);
                // Only the column span is set here. The anchoring and select color set on the
                // first item in the designer are not copied.
                this.tableLayout.SetColumnSpan(item, 2);
                this.tableLayout.ResumeLayout(false);
                // ResumeLayout(false) skips the immediate layout, and PerformLayout then runs a
                // single pass with all the changes in place.
                this.tableLayout.PerformLayout();
                // Tracked so that RefreshShow can enable or disable the item and
                // ClearRecentSolutionItems can remove and dispose it.
                _solutionItems.Add(item);
                _lastSolutionItem = item;
                _lastSolutionItem.ItemDoubleClicked += RecentRcSolutionItemDoubleClicked;
                // Same snapshot subscription as for the first item, so the clear-this-project
                // click reaches OnClearThisPrj.
                _lastSolutionItem.ClearThisPrjClicked += ClearThisPrjEvent;

            }

        }

        /// <summary>
        /// 删除最近打开的工作区条目
        /// </summary>
        public void ClearRecentSolutionItems()
        {
            // Removing from the end keeps the remaining indices valid while the list shrinks.
            for (int i = _solutionItems.Count - 1; i >= 0; i--)
            {
                // The control leaves the table first, then is disposed, then leaves the list, so
                // no disposed control stays in either collection.
                this.tableLayout.Controls.Remove(_solutionItems[i]);
                _solutionItems[i].Dispose();
                _solutionItems.RemoveAt(i);
            }

            // This restores the designer row count. The first item is only hidden, not removed,
            // because it is reused by the next AddRecentSolutionItem.
            this.tableLayout.RowCount = 7; //只剩下自己，把初始化的行数加上
            // Each removal takes the style just above the last one, so the 100% filler stays last.
            // For example, 9 styles lose index 7 and then index 6, leaving 7 styles with the
            // filler at index 6.
            while (this.tableLayout.RowStyles.Count > 7)
                this.tableLayout.RowStyles.RemoveAt(this.tableLayout.RowStyles.Count - 2);
            this.firestSolutionItem.Visible = false;
            // The next first add subscribes the reused item again.
            this.firestSolutionItem.ItemDoubleClicked -= RecentRcSolutionItemDoubleClicked;
            this.firestSolutionItem.ClearThisPrjClicked -= ClearThisPrjEvent;
            this.labelRecent.Visible = false;
            this.btnClearRecentPrj.Visible = false;
            // The count resets to 0, so the next add goes back through the first-item branch.
            SolutionItemCount = 0;
        }
        #endregion

        #region InitView
        /// <summary>
        /// 初始化页面的相关属性
        /// </summary>
        /// <param name="param"></param>
        private void InitView(DocumentInfo param)
        {
            // Name and Text come from the caller's DocumentInfo, which lets the hosting document
            // identify this page.
            this.Name = param.Name;
            this.Text = param.Text;
            // Tag must hold a Controller, because GetEnable dereferences Controller without a null
            // check.
            Controller = param.Tag as Controller;
        }
        #endregion

        #region 事件
        private void StartPageView_Load(object sender, EventArgs e)
        {
            // The presenter's OnViewLoad runs before the refresh below, so anything it changes on
            // the controller is already reflected in the button state.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
            // Refreshing on load makes the buttons reflect the controller state before the user
            // can click anything.
            this.RefreshShow();
        }

        private void StartPageView_HandleDestroyed(object sender, EventArgs e)
        {
            // Passes the notification to the presenter's OnViewDestroyed.
            EventTrigger.TriggerEvent(ViewDestroyedEvent, null, null); // handle destroyed
        }

        private void btnNewSolution_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(NewSolutionEvent, null, null);
        }

        private void btnOpenSolution_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(OpenSolutionEvent, null, null);
        }

        private void btnLoadSolutionFromController_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(LoadRcSolutionFromController, null, null);
        }

        private void btnClearRecentPrj_Click(object sender, EventArgs e)
        {
            // Unlike the other triggers, this passes EventArgs.Empty instead of null as the event
            // arguments.
            EventTrigger.TriggerEvent(ClearRecentPrjEvent, null, EventArgs.Empty);
        }
        #endregion

        private void btnClearRecentPrj_MouseHover(object sender, EventArgs e)
        {
            // Hovering moves focus onto the clear button, and leaving moves it back to
            // labelRecent.
            this.btnClearRecentPrj.Focus();
        }

        private void btnClearRecentPrj_MouseLeave(object sender, EventArgs e)
        {
            this.labelRecent.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose disposes the child controls and raises Disposed, which runs the cleanup
            // registered in DoAfterDisposed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has 5 columns and 7 rows: a 50-pixel top row, the three action buttons in rows
        /// 1 to 3 of column 1, the recent label and clear button in row 4, the first item spanning
        /// columns 1 and 2 in row 5, and a 100% filler in row 6. AddRecentSolutionItem and
        /// ClearRecentSolutionItems depend on this row plan.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartPageView));
            this.tableLayout = new InoTableLayoutPanel();
            this.btnNewSolution = new InoSimpleButton();
            this.btnClearRecentPrj = new InoSimpleButton();
            this.btnLoadSolutionFromController = new InoSimpleButton();
            this.btnOpenSolution = new InoSimpleButton();
            this.firestSolutionItem = new RecentSolutionItemView();
            this.labelRecent = new InoLabelControl();
            this.labelEmpty = new InoLabelControl();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            this.tableLayout.AutoSize = true;
            this.tableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayout.ColumnCount = 5;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayout.ColumnStyles.Add(new ColumnStyle());
            this.tableLayout.ColumnStyles.Add(new ColumnStyle());
            this.tableLayout.ColumnStyles.Add(new ColumnStyle());
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayout.Controls.Add(this.btnNewSolution, 1, 1);
            this.tableLayout.Controls.Add(this.btnClearRecentPrj, 2, 4);
            this.tableLayout.Controls.Add(this.btnLoadSolutionFromController, 1, 2);
            this.tableLayout.Controls.Add(this.btnOpenSolution, 1, 3);
            this.tableLayout.Controls.Add(this.firestSolutionItem, 1, 5);
            this.tableLayout.Controls.Add(this.labelRecent, 1, 4);
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.Location = new Point(5, 5);
            this.tableLayout.Margin = new Padding(0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.RowCount = 7;
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayout.Size = new Size(730, 273);
            this.tableLayout.TabIndex = 8;
            // 
            // btnNewSolution
            // 
            this.btnNewSolution.Appearance.Options.UseTextOptions = true;
            this.btnNewSolution.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnNewSolution.AppearanceHovered.BackColor = Color.FromArgb(134, 204, 255);
            this.btnNewSolution.AppearanceHovered.Options.UseBackColor = true;
            this.btnNewSolution.AutoSize = true;
            this.btnNewSolution.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnNewSolution.Dock = DockStyle.Fill;
            this.btnNewSolution.ImageOptions.Image = (Image)resources.GetObject("btnNewSolution.ImageOptions.Image");
            this.btnNewSolution.Location = new Point(35, 55);
            this.btnNewSolution.Margin = new Padding(5);
            this.btnNewSolution.MinimumSize = new Size(80, 25);
            this.btnNewSolution.Name = "btnNewSolution";
            this.btnNewSolution.Padding = new Padding(0, 0, 18, 0);
            this.btnNewSolution.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnNewSolution.Size = new Size(140, 34);
            this.btnNewSolution.TabIndex = 0;
            this.btnNewSolution.Text = UITools.GTR("新建工程");
            this.btnNewSolution.Click += new EventHandler(this.btnNewSolution_Click);
            // 
            // btnClearRecentPrj
            // 
            this.btnClearRecentPrj.AllowFocus = false;
            this.btnClearRecentPrj.Anchor = AnchorStyles.Left;
            this.btnClearRecentPrj.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.btnClearRecentPrj.Appearance.ForeColor = Color.FromArgb(128, 64, 0);
            this.btnClearRecentPrj.Appearance.Options.UseFont = true;
            this.btnClearRecentPrj.Appearance.Options.UseForeColor = true;
            this.btnClearRecentPrj.AutoSize = true;
            this.btnClearRecentPrj.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClearRecentPrj.Location = new Point(185, 187);
            this.btnClearRecentPrj.Margin = new Padding(5);
            this.btnClearRecentPrj.MinimumSize = new Size(80, 25);
            this.btnClearRecentPrj.Name = "btnClearRecentPrj";
            this.btnClearRecentPrj.Size = new Size(80, 25);
            this.btnClearRecentPrj.TabIndex = 7;
            this.btnClearRecentPrj.Text = UITools.GTR("全部清除");
            this.btnClearRecentPrj.Click += new EventHandler(this.btnClearRecentPrj_Click);
            this.btnClearRecentPrj.MouseLeave += new EventHandler(this.btnClearRecentPrj_MouseLeave);
            this.btnClearRecentPrj.MouseHover += new EventHandler(this.btnClearRecentPrj_MouseHover);
            // 
            // btnLoadSolutionFromController
            // 
            this.btnLoadSolutionFromController.Appearance.Options.UseTextOptions = true;
            this.btnLoadSolutionFromController.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnLoadSolutionFromController.AppearanceHovered.BackColor = Color.FromArgb(134, 204, 255);
            this.btnLoadSolutionFromController.AppearanceHovered.Options.UseBackColor = true;
            this.btnLoadSolutionFromController.AutoSize = true;
            this.btnLoadSolutionFromController.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnLoadSolutionFromController.Dock = DockStyle.Fill;
            this.btnLoadSolutionFromController.ImageOptions.Image = (Image)resources.GetObject("btnLoadSolutionFromController.ImageOptions.Image");
            this.btnLoadSolutionFromController.Location = new Point(35, 99);
            this.btnLoadSolutionFromController.Margin = new Padding(5);
            this.btnLoadSolutionFromController.MinimumSize = new Size(100, 25);
            this.btnLoadSolutionFromController.Name = "btnLoadSolutionFromController";
            this.btnLoadSolutionFromController.Padding = new Padding(0, 0, 18, 0);
            this.btnLoadSolutionFromController.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnLoadSolutionFromController.Size = new Size(140, 34);
            this.btnLoadSolutionFromController.TabIndex = 6;
            this.btnLoadSolutionFromController.Text = UITools.GTR("打开控制器工程");
            this.btnLoadSolutionFromController.Click += new EventHandler(this.btnLoadSolutionFromController_Click);
            // 
            // btnOpenSolution
            // 
            this.btnOpenSolution.Appearance.Options.UseTextOptions = true;
            this.btnOpenSolution.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnOpenSolution.AppearanceHovered.BackColor = Color.FromArgb(134, 204, 255);
            this.btnOpenSolution.AppearanceHovered.Options.UseBackColor = true;
            this.btnOpenSolution.AutoSize = true;
            this.btnOpenSolution.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnOpenSolution.Dock = DockStyle.Fill;
            this.btnOpenSolution.ImageOptions.Image = (Image)resources.GetObject("btnOpenSolution.ImageOptions.Image");
            this.btnOpenSolution.Location = new Point(35, 143);
            this.btnOpenSolution.Margin = new Padding(5);
            this.btnOpenSolution.MinimumSize = new Size(86, 25);
            this.btnOpenSolution.Name = "btnOpenSolution";
            this.btnOpenSolution.Padding = new Padding(0, 0, 18, 0);
            this.btnOpenSolution.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOpenSolution.Size = new Size(140, 34);
            this.btnOpenSolution.TabIndex = 1;
            this.btnOpenSolution.Text = UITools.GTR("打开本地工程");
            this.btnOpenSolution.Click += new EventHandler(this.btnOpenSolution_Click);
            // 
            // firestSolutionItem
            // 
            this.firestSolutionItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayout.SetColumnSpan(this.firestSolutionItem, 2);
            this.firestSolutionItem.Location = new Point(33, 220);
            this.firestSolutionItem.Name = "firestSolutionItem";
            this.firestSolutionItem.SelectColor = Color.FromArgb(134, 204, 255);
            this.firestSolutionItem.Size = new Size(694, 50);
            this.firestSolutionItem.SolutionName = "Name";
            this.firestSolutionItem.SolutionPath = "Path";
            this.firestSolutionItem.TabIndex = 4;
            // 
            // labelRecent
            // 
            this.labelRecent.Anchor = AnchorStyles.Left;
            this.labelRecent.Location = new Point(35, 192);
            this.labelRecent.Margin = new Padding(5);
            this.labelRecent.Name = "labelRecent";
            this.labelRecent.Size = new Size(84, 14);
            this.labelRecent.TabIndex = 3;
            this.labelRecent.Text = UITools.GTR("最近打开的工程");
            // 
            // labelEmpty
            // 
            this.labelEmpty.Anchor = AnchorStyles.Left;
            this.labelEmpty.Location = new Point(10, 21);
            this.labelEmpty.Margin = new Padding(5);
            this.labelEmpty.Name = "labelEmpty";
            this.labelEmpty.Size = new Size(4, 14);
            this.labelEmpty.TabIndex = 5;
            this.labelEmpty.Text = UITools.GTR(" ");
            // 
            // StartPageView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayout);
            this.Controls.Add(this.labelEmpty);
            this.DoubleBuffered = true;
            this.Name = "StartPageView";
            this.Padding = new Padding(5);
            this.Size = new Size(740, 283);
            this.Load += new EventHandler(this.StartPageView_Load);
            this.tableLayout.ResumeLayout(false);
            this.tableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
