using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Working condition monitor (Monitor -> 工况监控): the load ratio table above, the current
    /// table below, both filled by MonitorCurrentWorkingConditionPresenter.
    /// </summary>
    public class MonitorCurrentWorkingConditionView : XtraUserControl, IMonitorCurrentWorkingConditionView
    {
        private MVVMContext _mvvmContext;
        private MonitorCurrentWorkingConditionPresenter _presenter;
        private GridControl gridControlLoad;
        private GridView gridViewLoad;
        private GridControl gridControlCurrent;
        private GridView gridViewCurrent;
        private SimpleButton btnRefresh;

        private event EventHandler ViewLoadEvent;
        private event EventHandler RefreshDataEvent;

        public MonitorCurrentWorkingConditionView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            Name = param.Name;
            Text = param.Text;
            _presenter.Controller = param.Tag as Braneza.DralaRaLab.BLL.ControllerManager.Controller;
            DoAfterDisposed();
        }

        public IPresenter<IView> Presenter => _presenter;

        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MonitorCurrentWorkingConditionPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MonitorCurrentWorkingConditionPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            RefreshDataEvent += _presenter.OnRefreshData;
            HandleDestroyed += _presenter.OnViewDestroyed;
            Load += (sender, e) => EventTrigger.TriggerEvent(ViewLoadEvent, this, e);
            btnRefresh.Click += (sender, e) => EventTrigger.TriggerEvent(RefreshDataEvent, this, e);
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        public void InitialControls()
        {
            gridViewLoad.OptionsBehavior.Editable = false;
            gridViewCurrent.OptionsBehavior.Editable = false;
        }

        public void RefreshDataOnView(DataTable dt, DataTable dt1)
        {
            gridControlLoad.DataSource = dt;
            gridControlCurrent.DataSource = dt1;
        }

        private void InitializeComponent()
        {
            this.gridControlLoad = new DevExpress.XtraGrid.GridControl();
            this.gridViewLoad = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlCurrent = new DevExpress.XtraGrid.GridControl();
            this.gridViewCurrent = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCurrent)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlLoad
            // 
            this.gridControlLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlLoad.MainView = this.gridViewLoad;
            this.gridControlLoad.Name = "gridControlLoad";
            this.gridControlLoad.Size = new System.Drawing.Size(600, 180);
            this.gridControlLoad.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewLoad });
            this.gridViewLoad.GridControl = this.gridControlLoad;
            this.gridViewLoad.Name = "gridViewLoad";
            // 
            // gridControlCurrent
            // 
            this.gridControlCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCurrent.MainView = this.gridViewCurrent;
            this.gridControlCurrent.Name = "gridControlCurrent";
            this.gridControlCurrent.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewCurrent });
            this.gridViewCurrent.GridControl = this.gridControlCurrent;
            this.gridViewCurrent.Name = "gridViewCurrent";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(600, 27);
            this.btnRefresh.Text = UITools.GTR("刷新");
            // 
            // MonitorCurrentWorkingConditionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlCurrent);
            this.Controls.Add(this.gridControlLoad);
            this.Controls.Add(this.btnRefresh);
            this.Name = "MonitorCurrentWorkingConditionView";
            this.Size = new System.Drawing.Size(600, 420);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCurrent)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
