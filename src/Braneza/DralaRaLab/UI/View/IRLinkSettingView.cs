/*
 * Hosts a settings page as a DataView whose data panel is an IRLinkSettingSubView, with an
 * IRLinkSettingPresenter built through a DevExpress MVVMContext that receives this view as its
 * constructor argument. The constructor must run in order: build the context, take the Controller
 * from the document info, then bind, because binding reads both. The interface methods forward
 * each refresh, focus query and slave popup straight to the subview. The presenter is tied to the
 * control's Load and HandleDestroyed events, and the Disposed event releases the subview and the
 * context.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class IRLinkSettingView : DataView, IIRLinkSetting, IParamSettingsChildView
    {
        /// <summary>
        /// Created by InitMvvmContext and set to null once the view is disposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        private IRLinkSettingPresenter _presenter { get; set; }
        public IPresenter<IView> Presenter { get; private set; }
        public Controller Controller { get; set; }
        /// <summary>
        /// Created with the view and returned by CreateDataPanel, so the data panel and every
        /// forwarded call share this one instance.
        /// </summary>
        private IRLinkSettingSubView _subview = new IRLinkSettingSubView();
        private IContainer components = null;
        #region 构造函数
        public IRLinkSettingView(DocumentInfo Param)
        {
            this.InitializeComponent();
            InitMvvmContext();
            // The cast throws if Tag holds another type; it must come before DoDataBind, which
            // passes Controller on to the presenter.
            Controller = (Controller)Param.Tag;
            this.DoDataBind();
            this.InitPanel(Param.Name, Param.Text);
            // Only registers the cleanup handler; nothing is released until the control is
            // disposed.
            this.DoAfterDisposed();
        }

        #endregion
        public void InitMvvmContext()
        {
            // Setting this view as the constructor parameter lets the presenter reach the view
            // through its interfaces.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(IRLinkSettingPresenter)
            };
        }
        /// <summary>
        /// Needs InitMvvmContext to have run first, or _mvvmContext is null here.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<IRLinkSettingPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            // The subview gets the presenter only after the presenter holds the Controller.
            _subview.DataBind(_presenter);
            _subview.GetListControl();
            // Loading and handle destruction are left to the presenter; this view adds no logic of
            // its own to them.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }
        /// <summary>
        /// Both arguments are ignored; every call simply redraws the subview.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            _subview.Refresh();
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (object sender, EventArgs args) =>
            {
                try
                {
                    // Disposing the subview before the context keeps its bindings valid while it
                    // tears down.
                    if (null != _subview)
                        _subview.Dispose();

                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception e)
                {

                    // Exceptions are logged rather than rethrown, so a failed cleanup does not
                    // stop the rest of disposal.
                    Logger.LogException(e);
                }
            };
        }
        public override Control CreateDataPanel()
        {
            return _subview;
        }

        public override Control CreateWizardPanel()
        {
            // No wizard panel is supplied for this page.
            return null;
        }

        #region 接口函数
        /// <summary>
        /// 刷新站号视图
        /// </summary>
        /// <param name="stationDt"></param>
        public void RefreshStationView(DataTable stationDt)
        {
            _subview.RefreshStationView(stationDt);
        }

        /// <summary>
        /// 刷新从站视图
        /// </summary>
        /// <param name="moduleDt"></param>
        public void RefreshSlaveView(DataTable moduleDt)
        {
            _subview.RefreshSlaveView(moduleDt);
        }

        /// <summary>
        /// 刷新可用从站视图
        /// </summary>
        /// <param name="avaModuleDt"></param>
        public void RefreshAvailableSlaveView(DataTable avaModuleDt)
        {
            _subview.RefreshAvailableSlaveView(avaModuleDt);
        }

        /// <summary>
        /// 获取当前站号视图中被选中的站点号
        /// </summary>
        /// <returns></returns>
        public int GetFocusedStationIndex()
        {
            return _subview.GetFocusedStationIndex();
        }

        /// <summary>
        /// 获取当前从站视图中被选中的从站号
        /// </summary>
        /// <returns></returns>
        public int GetFocusedSlaveIndex()
        {
            return _subview.GetFocusedSlaveIndex();
        }

        /// <summary>
        /// 获取可用从站视图中当前被选中的从站号
        /// </summary>
        /// <returns></returns>
        public int GetFocusedAvaSlaveIndex()
        {
            return _subview.GetFocusedAvaSlaveIndex();
        }

        /// <summary>
        /// 弹出可配置从站模块窗口，
        /// </summary>
        /// <returns></returns>
        public int PopupConfigSlave(eIRSlaveType targetSlaveType, List<M_IR_MOD_PARAM> moduleList)
        {
            // Returns whatever the subview's popup returns for the chosen slave type and module
            // list.
            return _subview.ConfigSlave(targetSlaveType, moduleList);
        }

        /// <summary>
        /// 设置站号视图中特定的站点在视图中聚焦
        /// </summary>
        public void SetSpecificStationFocused(int nStationId)
        {
            _subview.SetSpecificStationFocused(nStationId);
        }

        /// <summary>
        /// 设置从站视图中特定的从站在视图中聚焦
        /// </summary>
        public void SetSpecificSlaveFocused(int nSlaveId)
        {
            _subview.SetSpecificSlaveFocused(nSlaveId);
        }
        #endregion

        #region add dispose
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageView
            // 
            this.messageView.Size = new System.Drawing.Size(735, 50);
            // 
            // splitter
            // 
            this.splitter.Size = new System.Drawing.Size(12, 336);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Size = new System.Drawing.Size(735, 523);
            // 
            // panelData
            // 
            this.panelData.Size = new System.Drawing.Size(735, 461);
            // 
            // IRLinkSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IRLinkSettingView";
            this.Size = new System.Drawing.Size(735, 523);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            this.splitContainerControl.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            this.splitContainerControl.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Explicit implementation that routes the interface's Name to the control's own Name, so
        /// both always hold the same value.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }
    }
}
