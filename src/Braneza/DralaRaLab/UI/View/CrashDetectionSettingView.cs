/*
 * Hosts the crash-detection settings screen inside a DataView shell, with a data panel (_subview)
 * and an operate panel (_opPanel). The constructor builds the presenter through an MVVMContext
 * that receives this view as its constructor argument, then hands it the Controller taken from the
 * document's Tag. CreateOperatePanel connects the operate panel's buttons to presenter handlers
 * and keeps the recommend-value switch in step with the subview. On Load the presenter fills its
 * data table, the subview is initialised with the presenter, and the data is refreshed.
 * Trigger-action values pass between byte keys and display strings through
 * CrashDetectionTrigActStr.ActStrDic.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class CrashDetectionSettingView : DataView, ICrashDetectionSettingView
    {
        #region 成员变量
        public IPresenter<IView> Presenter { get; private set; }
        private MVVMContext _mvvmContext;
        private CrashDetectionSettingViewPresenter _presenter;
        private IContainer components = null;
        #endregion

        #region 事件触发
        public BLL.ControllerManager.Controller Controller { get; set; }
        #endregion

        #region 构造函数
        CrashDetectionSettingSubview _subview = new CrashDetectionSettingSubview();
        CrashDetectSetView _opPanel = new CrashDetectSetView();
        public CrashDetectionSettingView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            // Controller must be set before DoDataBind, which copies it onto the presenter.
            Controller = (BLL.ControllerManager.Controller)param.Tag;

            // DoDataBind needs the _mvvmContext built by InitMvvmContext, so this order cannot
            // change.
            DoDataBind();
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }
        #endregion

        #region 初始化和绑定ViewModel
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(CrashDetectionSettingViewPresenter)
            };
        }
        #endregion

        #region 视图和逻辑绑定
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<CrashDetectionSettingViewPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
        }
        #endregion

        #region 界面刷新
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; only the subview is redrawn.
            _subview.RefreshView();
        }
        #endregion

        #region 释放assert对象
        /// <summary>
        /// 窗口释放执行清除方法
        /// </summary>
        public void DoAfterDisposed()
        {
            // Cleanup is tied to the Disposed event, not to the Dispose override. An exception is
            // logged and not rethrown, so disposal of the remaining parts stops at the first
            // failure.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    if (_subview != null)
                    {
                        _subview.Dispose();
                    }

                    if (_opPanel != null)
                    {
                        _opPanel.Dispose();
                    }

                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }
        #endregion

        public override Control CreateDataPanel()
        {
            return _subview;
        }

        public override Control CreateWizardPanel()
        {
            return null;
        }

        public override Control CreateOperatePanel()
        {
            // If the panel was cleared, a fresh one is built before it is wired.
            if (_opPanel == null)
            {
                _opPanel = new CrashDetectSetView();
            }

            // These subscriptions are added on every call. _presenter must already exist, which
            // DoDataBind in the constructor ensures.
            _opPanel.OpenAllEvent += _presenter.OnOpenAllChn;
            _opPanel.CloseAllEvent += _presenter.OnCloseAllChn;
            _opPanel.ApplyRecomEvent += _presenter.OnApplyRecommendValue;
            _opPanel.ResetRecomEvent += _presenter.OnResetRecommendValue;
            _opPanel.ShowChangedEvent += OnShowRecomChanged;

            // The subview raises this event with a boxed tab index as the sender.
            _subview.RefreshRecommendShowSwitchShouldOnEvent += OnRefreshRecommendShowIsOn;
            return _opPanel;
        }
        //Listion for Loadevent
        private void CrashDetectionSettingView_Load(object sender, EventArgs e)
        {
            // The data table must exist before the subview is initialised with the presenter and
            // before the first refresh fills it.
            _presenter.InitialDataTable();
            _subview.Initial(_presenter);
            _presenter.RefreshData(this, EventArgs.Empty);
        }

        private void OnShowRecomChanged(object sender, EventArgs e)
        {
            _subview.OnShowRecomChanged(_opPanel.IsShowRecom);
        }

        private void OnRefreshRecommendShowIsOn(object sender, EventArgs e)
        {
            // A sender that is not a boxed int throws here.
            int index = (int)sender;
            UpdateViewCtrlVisible(index);

            // The operate panel's switch is set to the state the subview reports for the new tab.
            _opPanel.IsShowRecom = _subview.IsRecommandShowSwitchShouldOn;
        }

        public CrashDetectMode CurSelectType
        {
            get
            {
                return _subview.CurSelectType();
            }
        }

        public byte GetTrigActValue(CrashDetectMode mode)
        {
            var str = _subview.GetTrigActSelectedItem(mode);
            // An empty selection yields 0, which is also the result when no dictionary value
            // matches.
            if (str.Length == 0) return 0;

            // This is a reverse lookup by display string. If ActStrDic maps 3 to "A" and "A" is
            // selected, the first match gives key 3, cast to byte.
            var both = from m in CrashDetectionTrigActStr.ActStrDic where m.Value == str select m;
            if (both.Count() == 0) return 0;

            return (byte)both.FirstOrDefault().Key;
        }

        public void SetTrigActValue(CrashDetectMode mode, byte key)
        {
            // An unknown key leaves the current selection unchanged.
            if (CrashDetectionTrigActStr.ActStrDic.Keys.Contains(key))
            {
                _subview.SetTrigActSelectedItem(mode, CrashDetectionTrigActStr.ActStrDic[key]);
            }
        }

        public void UpdataSubView(CrashDetectMode mode, M_COLDETECTPARA para)
        {
            _subview.UpdataView(mode, para);
        }

        public bool SaveColliDate(CrashDetectMode mode, ref M_COLDETECTPARA newData)
        {
            return _subview.SaveColliDate(mode, ref newData);
        }

        public void UpdateStaticColliDetec(ushort para)
        {
            _subview.UpdateStaticColliDetec(para);
        }

        public void GetStaticColliDetecData(ref ushort para)
        {
            _subview.GetStaticColliDetecData(ref para);
        }

        public void UpdateViewCtrlVisible(int nTabIndex)
        {
            // Tab index 2 hides the operate panel, and every other index shows it.
            _opPanel.Visible = nTabIndex == 2 ? false : true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is designer layout. It suspends layout, sizes the inherited panels, hooks Load, and
        /// then resumes layout.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageView
            // 
            this.messageView.Size = new System.Drawing.Size(453, 50);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(12, 336);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Size = new System.Drawing.Size(453, 369);
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(453, 307);
            // 
            // CrashDetectionSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CrashDetectionSettingView";
            this.Size = new System.Drawing.Size(453, 369);
            this.Load += new EventHandler(this.CrashDetectionSettingView_Load);
            ((ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            this.splitContainerControl.Panel1.PerformLayout();
            ((ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            this.splitContainerControl.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
