/*
 * Hosts a zero-point repair screen made of two pages, a home page and a calibration page, shown
 * one at a time inside panelSubView. The constructor takes the controller from the document info,
 * gets a ZeroPointRepairPresenter from a DevExpress MVVMContext, builds both pages into a
 * dictionary keyed by ZeroPointRepairSubViewEnum, and shows page 0. SwitchView swaps the visible
 * page and refreshes the calibration page when that page is chosen. Other members forward calls to
 * the calibration page or expose its calibration method and points grid.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MelraLia;
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Docking;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ZeroPointRepairView : DataView, IZeroPointRepairView
    {
        // data member
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext = null;
        public IPresenter<IView> Presenter { get; private set; }
        private ZeroPointRepairPresenter _presenter = null;

        ZeroPointRepairHomeView _panelHome;
        ZeroPointRepairCalibrationView _panelCalib;

        private int _currentViewIndex;
        private Dictionary<ZeroPointRepairSubViewEnum, Control> _viewsDic;

        public Controller Controller;

        private InoPanelControl panelSubView;
        private System.ComponentModel.IContainer components = null;

        public MZeroPointRepairCalibMethod CalibMethod { get { return _panelCalib.CalibMethod; } }
        public GridView GridViewPoints { get { return _panelCalib.gridViewPoints; } }

        #region 构造函数
        /// <summary>
        /// A Tag that is not a Controller throws on the cast, and the catch only logs, so the view
        /// is then left without a presenter or pages. The context must exist before initData runs,
        /// and the dictionary must exist before SwitchView.
        /// </summary>
        public ZeroPointRepairView(DocumentInfo param)
        {
            InitializeComponent();
            try
            {
                Controller = (Controller)param.Tag;
                InitMvvmContext();
                InitPanel(param.Name, param.Text);
                initData();
                DoDataBind();
                DoAfterDisposed();
                SwitchView(_currentViewIndex);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ZeroPointRepairPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ZeroPointRepairPresenter>();
            Presenter = _presenter;
        }
        #endregion

        #region 初始化
        /// <summary>
        /// The presenter gets its controller before the pages are built, since the calibration page
        /// is given the presenter directly.
        /// </summary>
        private void initData()
        {
            _presenter = _mvvmContext.GetViewModel<ZeroPointRepairPresenter>();
            this.Presenter = _presenter;
            _presenter.Controller = Controller;

            _currentViewIndex = 0;
            initSubViewAndDictionary();
        }

        private void initSubViewAndDictionary()
        {
            // The home page receives the start index, which initData sets to 0 just before this
            // call.
            _panelHome = new ZeroPointRepairHomeView(this, _currentViewIndex);
            _panelCalib = new ZeroPointRepairCalibrationView(this, _presenter);

            _viewsDic = new Dictionary<ZeroPointRepairSubViewEnum, Control>();
            _viewsDic.Add(ZeroPointRepairSubViewEnum.SUBVIEW_HOME, _panelHome);
            _viewsDic.Add(ZeroPointRepairSubViewEnum.SUBVIEW_CALIB, _panelCalib);
        }
        #endregion

        #region 接口实现
        string IView.Name { get { return this.Name; } set { this.Name = value; } }
        public void ViewShowRefresh(object controller, uint refreshType) { }
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion


        /// <summary>
        /// 切换视图
        /// </summary>
        /// <param name="viewIndex"></param>
        public void SwitchView(int viewIndex)
        {
            try
            {
                // The index is cast to ZeroPointRepairSubViewEnum; a value with no page returns
                // before anything changes, so _currentViewIndex keeps the page already shown.
                if (!_viewsDic.ContainsKey((ZeroPointRepairSubViewEnum)viewIndex)) return;

                _currentViewIndex = viewIndex;
                _viewsDic[(ZeroPointRepairSubViewEnum)viewIndex].Dock = DockStyle.Fill;
                // Clear only detaches the previous page, which stays in the dictionary for reuse
                // rather than being disposed.
                panelSubView.Controls.Clear();
                panelSubView.Controls.Add(_viewsDic[(ZeroPointRepairSubViewEnum)viewIndex]);

                updateSubView(viewIndex);
            }
            catch (Exception e)
            {
                // Errors are logged and shown to the user instead of propagating to the caller.
                Logger.LogError(e.ToString());
                Logger.PrintError(DTOTools.GTR("零点修复功能，切换页面异常：") + e.Message);
            }
        }

        /// <summary>
        /// Only the calibration page is refreshed when it is entered; the home page gets no update.
        /// </summary>
        private void updateSubView(int viewIndex)
        {
            switch (viewIndex)
            {
                case (int)ZeroPointRepairSubViewEnum.SUBVIEW_HOME:
                    break;
                case (int)ZeroPointRepairSubViewEnum.SUBVIEW_CALIB:
                    _panelCalib.UpdateView(viewIndex);
                    break;
            }
        }

        public void UpdateCalibResultRemark(bool isSuccess)
        {
            _panelCalib.UpdateCalibResultRemark(isSuccess);
        }

        public void BackZeroRepairHomePage()
        {
            _panelCalib.BackZeroRepairHomePage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Pages not attached to panelSubView have no parent to dispose them, so they are
            // disposed here; the page on screen is disposed with the control tree in base.Dispose.
            if (disposing && _viewsDic != null)
            {
                foreach (Control page in _viewsDic.Values)
                {
                    if (page.Parent == null) page.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelSubView fills panelData, which comes from DataView along with panelWizard, and is
        /// where SwitchView places the active page.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSubView = new InoPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).BeginInit();
            this.panelWizard.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSubView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.panelSubView);
            this.panelData.Size = new System.Drawing.Size(595, 327);
            // 
            // panelSubView
            // 
            this.panelSubView.AutoSize = true;
            this.panelSubView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSubView.Location = new System.Drawing.Point(0, 0);
            this.panelSubView.Margin = new System.Windows.Forms.Padding(5);
            this.panelSubView.Name = "panelSubView";
            this.panelSubView.Padding = new System.Windows.Forms.Padding(5);
            this.panelSubView.Size = new System.Drawing.Size(595, 327);
            this.panelSubView.TabIndex = 0;
            // 
            // ZeroPointRepairView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZeroPointRepairView";
            this.Size = new System.Drawing.Size(601, 393);
            ((System.ComponentModel.ISupportInitialize)(this.panelWizard)).EndInit();
            this.panelWizard.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSubView)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
