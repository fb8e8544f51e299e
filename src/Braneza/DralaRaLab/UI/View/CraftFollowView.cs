/*
 * Hosts a follow-process settings screen. It swaps one of five pages inside panelBase, with a
 * shared save button above it: the main page, the sub-page manager, accuracy verification, master
 * and slave. The constructor wires everything in a fixed order: first the MVVM context and
 * presenter, then Name, Text and the presenter's controller, then the pages built from the same
 * param.Tag with their navigation events, and last the load calls. The manager, accuracy, master
 * and slave pages return through OnBackToMainPage, and ViewShowRefresh passes refreshes on to each
 * page. A Disposed handler unhooks the connection event and disposes the pages and the context.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View.CraftFollowSubViews;
using System;
using System.Windows.Forms;
using System.Threading;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CraftFollowView : XtraUserControl, ICraftFollowView, IView
    {
        /// <summary>
        /// Set by DoDataBind; InitView and later calls read it, so DoDataBind runs before the
        /// constructor reaches InitView.
        /// </summary>
        CraftFollowPresenter _presenter;
        /// <summary>
        /// Created by InitMvvmContext with this view as the constructor argument of
        /// CraftFollowPresenter. DoDataBind and the Presenter property both ask it for the view
        /// model, and the Disposed handler disposes it and clears it.
        /// </summary>
        MVVMContext _mvvmContext;

        #region 私有字段
        /// <summary>
        /// 主界面，用于显示和切换其他子界
        /// </summary>
        MainPage _mainPage;
        /// <summary>
        /// 应用管理界面
        /// </summary>
        SubPageMgr _subPageMgr;
        /// <summary>
        /// 精度验证界面
        /// </summary>
        AccuracyVerificationPage _accuracyVerificationPage;

        /// <summary>
        /// 主控1界面
        /// </summary>
        MasterPage _masterPage;
        /// <summary>
        /// 主控2界面
        /// </summary>
        SlavePage _slavePage;

        /// <summary>
        /// 标志量，描述是否为主界面
        /// </summary>
        bool _isMainPage;
        #endregion

        /// <summary>
        /// Holds the page being shown. Every navigation method clears it before adding the next
        /// page, so pages not on screen are kept only through their fields.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelBase;
        /// <summary>
        /// Its Visible state is what CanSaveImmediatly reads and writes, and its Enabled state
        /// follows the presenter's Authority on each ViewShowRefresh.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Captured from the thread that runs the constructor, so it is the UI context when the
        /// view is built on the UI thread; nothing in this class posts through it.
        /// </summary>
        public SynchronizationContext SyncContext { get; set; }

        #region View事件
        private event EventHandler ViewLoadEvent;
        private event EventHandler ViewRefreshEvent;
        #endregion
        #region Creator and Init
        public CraftFollowView(DocumentInfo param)
        {
            this.SyncContext = SynchronizationContext.Current;
            this.InitializeComponent();

            //先进行MVVM上下文的设置，实例化绑定属性
            this.InitMvvmContext();
            // Needs the context that InitMvvmContext has just created; without it GetViewModel
            // would be called on a null _mvvmContext.
            this.DoDataBind();//数据和界面元素初始化

            this.InitView(param);

            // This instance is passed to the main page and is the same manager shown and saved
            // here.
            this._subPageMgr = new SubPageMgr(param.Tag, this) { Dock = DockStyle.Fill };
            this._subPageMgr.BackToMainPageEvent += this.OnBackToMainPage;

            this._mainPage = new MainPage(param.Tag, this._subPageMgr) { Dock = DockStyle.Fill };
            this.panelBase.Controls.Add(this._mainPage);
            this._isMainPage = true;

            // The main page raises these events, and each handler swaps the matching page into
            // panelBase.
            this._mainPage.ParemSetClicked += this.OnParamSetClicked;
            this._mainPage.AccuracyVerificationClicked += this.OnAccuracyVerificationClicked;
            // Master set-up is the first target of this button; SelectTypeChanged can later
            // replace it with OnSlaveSetClicked.
            this._mainPage.MasterSlaveSetClicked += this.OnMasterSetClicked;
            this._mainPage.MasterAndSlaveTypeChangedEvent += this.SelectTypeChanged;

            this._accuracyVerificationPage = new AccuracyVerificationPage(param.Tag, this) { Dock = DockStyle.Fill };
            this._accuracyVerificationPage.BackToMainPageEvent += this.OnBackToMainPage;
            
            this._masterPage = new MasterPage(param.Tag, this) { Dock = DockStyle.Fill };
            this._masterPage.BackToMainPageEvent += this.OnBackToMainPage;
            // The master page is added and then at once replaced by the main page, so after these
            // four lines the panel shows the main page again, as _isMainPage says.
            this.panelBase.Controls.Clear();
            this.panelBase.Controls.Add(this._masterPage);
            panelBase.Controls.Clear();
            panelBase.Controls.Add(_mainPage);

            this._slavePage = new SlavePage(param.Tag, this) { Dock = DockStyle.Fill };
            this._slavePage.BackToMainPageEvent += this.OnBackToMainPage;
            
            // The main page's disconnect commands go straight to the slave and master pages
            // without passing through this view.
            this._mainPage.DisconnSlaveToMasterEvent += this._slavePage.DisConnectToMaster;
            this._mainPage.DisconnAllSlaveEvent += this._masterPage.DisconnAllSlave;
            

            // The view's own load step runs first (load event, repaint, main page entry), and then
            // the presenter's OnViewLoad is called directly.
            this.OnViewLoad(null, null);
            this._presenter.OnViewLoad(null, null);


            //主界面模块根据需求放在了窗口内,关闭窗口时同步进行清除操作

            this.DoAfterDisposed();
        }


        /// <summary>
        /// Shared back handler of the manager, accuracy, master and slave pages. Whichever page
        /// raised the event, it saves the slave page with arguments (false, true) before showing
        /// the main page.
        /// </summary>
        private void OnBackToMainPage(object sender, EventArgs e)
        {
            this._slavePage.PageDataSave(false, true);
            ShowMainPage();
        }

        /// <summary>
        /// Asks the MVVM context for the CraftFollowPresenter view model on each read, instead of
        /// returning the _presenter field.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                return this._mvvmContext.GetViewModel<CraftFollowPresenter>();
            }
        }

        /// <summary>
        /// Only configures the context; the presenter itself is obtained in DoDataBind.
        /// </summary>
        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(CraftFollowPresenter),
            };
        }

        /// <summary>
        /// Hooks the presenter to three sources: this view's refresh event, the connection status
        /// of the MController connection, and destruction of this control's window handle. The
        /// connection subscription is removed again in the handler that DoAfterDisposed registers.
        /// </summary>
        public void DoDataBind()
        {
            this._presenter = this._mvvmContext.GetViewModel<CraftFollowPresenter>();
            this.ViewRefreshEvent += this.OnViewRefresh;
            MelraLia.MController.GetInstance().GetConnection().ConnectionStatusChanged += this._presenter.OnConnectionStatusChange;
            this.HandleDestroyed += this._presenter.OnViewDestroyed;
        }

        private void OnViewRefresh(object sender, EventArgs e)
        {
            this._presenter.OnViewRefresh(sender, e);

        }
        #endregion


        /// <summary>
        /// Called by OnBackToMainPage. Each time the main page is shown, the save button becomes
        /// visible again and the main page gets PageEnter.
        /// </summary>
        public void ShowMainPage()
        {
            this.panelBase.Controls.Clear();
            this.panelBase.Controls.Add(this._mainPage);

            // The save button shows on the main page; the accuracy, master and slave pages hide it.
            this.CanSaveImmediatly = true;
            this._mainPage.PageEnter();
            this._isMainPage = true;
        }



        #region 私有方法
        /// <summary>
        /// 界面载入时初始话视图控件方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnViewLoad(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(this.ViewLoadEvent, null, EventArgs.Empty);
            // Repaints the control before the main page's PageEnter runs.
            this.Refresh();
            this._mainPage.PageEnter();
        }

        // 语言切换
        private void Language()
        {
            this.btnSave.Text = UITools.GTR("保存");

        }

        #endregion

        #region 公共方法
        // IView中定义的接口
        // 控制按钮禁用、隐藏，tab页隐藏，禁以编辑grid行
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // refreshType travels to the presenter as the event's sender, boxed as uint, through
            // OnViewRefresh. The pages below get null and 0 instead of the caller's arguments.
            EventTrigger.TriggerEvent(this.ViewRefreshEvent, refreshType, EventArgs.Empty);
            this.btnSave.Enabled = this._presenter.Authority;

            // The null checks let this run after the Disposed handler has cleared the page fields.
            if (this._mainPage != null) this._mainPage.ViewShowRefresh(null, 0U);
            if (this._subPageMgr != null) this._subPageMgr.ViewShowRefresh(null, 0U);
            if (this._accuracyVerificationPage != null) this._accuracyVerificationPage.ViewShowRefresh(null, 0U);
            if (this._masterPage != null) this._masterPage.ViewShowRefresh(null, 0U);
            if (this._slavePage != null) this._slavePage.ViewShowRefresh(null, 0U);

        }
        // 关闭界面时从外部事件中取消绑定
        public void DoAfterDisposed()
        {
            // Runs when base.Dispose in the Dispose override raises Disposed. It uses _presenter,
            // which is never cleared, so the connection event can be unhooked even though the
            // context is disposed here.
            this.Disposed += (object sender, EventArgs args) =>
            {

                MelraLia.MController.GetInstance().GetConnection().ConnectionStatusChanged -= this._presenter.OnConnectionStatusChange;


                // _mainPage may already be freed along with panelBase when that is its current
                // child; disposing it again is harmless.
                if (this._mainPage != null) this._mainPage.Dispose();
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                if (this._subPageMgr != null) this._subPageMgr.Dispose();
                if (this._accuracyVerificationPage != null) this._accuracyVerificationPage.Dispose();
                if (this._masterPage != null) this._masterPage.Dispose();
                if (this._slavePage != null) this._slavePage.Dispose();

                // Clearing the fields makes the null checks in ViewShowRefresh skip the disposed
                // pages.
                this._mainPage = null;
                this._mvvmContext = null;
                this._subPageMgr = null;
                this._accuracyVerificationPage = null;
                this._masterPage = null;
                this._slavePage = null;

            };
        }
        // 用于加载文档的选项卡初始化
        private void InitView(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;

            // The as-cast gives null when Tag is not a Controller, and the presenter is then left
            // without a controller.
            this._presenter.Controller = param.Tag as Controller;
        }
        #endregion

        #region btn事件
        /// <summary>
        /// Unlike the master and slave handlers, this leaves the save button as it is, and with
        /// _isMainPage false btnSave_Click saves through the manager.
        /// </summary>
        private void OnParamSetClicked(object sender, EventArgs e)
        {
            panelBase.Controls.Clear();
            panelBase.Controls.Add(_subPageMgr);
            this._subPageMgr.InitShowPage();
            this._isMainPage = false;
        }

        private void OnAccuracyVerificationClicked(object sender, EventArgs e)
        {
            panelBase.Controls.Clear();
            panelBase.Controls.Add(_accuracyVerificationPage);
            this._accuracyVerificationPage.InitShowPage();
            this._isMainPage = false;
        }

        /// <summary>
        /// Hides the save button; ShowMainPage is what shows it again.
        /// </summary>
        private void OnMasterSetClicked(object sender, EventArgs e)
        {
            panelBase.Controls.Clear();
            panelBase.Controls.Add(_masterPage);
            if (this._masterPage != null)
            {
                this._masterPage.InitShowPage();
                this._masterPage.PageEnter();
            }

            this.CanSaveImmediatly = false;
            this._isMainPage = false;
        }


        /// <summary>
        /// Reached only through MasterSlaveSetClicked, after SelectTypeChanged has attached it for
        /// a non-master type.
        /// </summary>
        private void OnSlaveSetClicked(object sender, EventArgs e)
        {
            panelBase.Controls.Clear();
            panelBase.Controls.Add(_slavePage);
            if (this._slavePage != null)
            {
                this._slavePage.InitShowPage();
                this._slavePage.PageEnter();
            }

            this.CanSaveImmediatly = false;
            this._isMainPage = false;
        }
        #endregion




        /// <summary>
        /// DeviceType 1 routes the main page's master/slave button to OnMasterSetClicked, and any
        /// other value routes it to OnSlaveSetClicked. Removing a handler that is not attached does
        /// nothing. For example, with only the constructor's OnMasterSetClicked attached, type 2
        /// detaches it and attaches OnSlaveSetClicked.
        /// </summary>
        private void SelectTypeChanged(object sender, EventArgs e)
        {
            int type = this._mainPage.DeviceType;
            if (type == 1)//主控
            {
                this._mainPage.MasterSlaveSetClicked -= this.OnSlaveSetClicked;
                this._mainPage.MasterSlaveSetClicked += this.OnMasterSetClicked;
            }
            else
            {
                this._mainPage.MasterSlaveSetClicked -= this.OnMasterSetClicked;
                this._mainPage.MasterSlaveSetClicked += this.OnSlaveSetClicked;
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // The save goes to the main page or to the manager; accuracy, master and slave pages
            // hide this button and are not saved through it.
            if (this._isMainPage) this._mainPage.PageDataSave(true, false);
            else this._subPageMgr.PageDataSave(true, false);

            Logger.LogTranslatedOperation("点击 工艺模块->跟随工艺->保存");
        }

        /// <summary>
        /// Reads and writes the save button's visibility, so while it is false the user cannot save
        /// from this view.
        /// </summary>
        public bool CanSaveImmediatly
        {
            get
            {
                return this.btnSave.Visible;
            }
            set
            {
                this.btnSave.Visible = value;
            }
        }

        /// <summary>
        /// base.Dispose raises the Disposed event that DoAfterDisposed subscribed to, and that
        /// handler then releases the pages and the context.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A scrollable host holds a table: the right-anchored save button sits in the first cell
        /// of row 0 and panelBase in the first cell of row 1. The button text is translated through
        /// UITools.GTR.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.panelBase = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBase)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(5, 5);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(150, 150);
            this.xtraScrollableControl1.TabIndex = 3;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoScroll = true;
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 2;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.panelBase, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSave, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 3;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(150, 150);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // panelBase
            // 
            this.panelBase.AutoSize = true;
            this.panelBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBase.Location = new System.Drawing.Point(3, 32);
            this.panelBase.MinimumSize = new System.Drawing.Size(50, 50);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(50, 50);
            this.panelBase.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(66, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = UITools.GTR("保存");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CraftFollowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.xtraScrollableControl1);
            this.MinimumSize = new System.Drawing.Size(160, 160);
            this.Name = "CraftFollowView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(160, 160);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBase)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
