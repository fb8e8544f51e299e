using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Device connection status monitor (Monitor -> 设备连接状态): one name/status row per
    /// controller link from the presenter's table, and the EtherCAT PDO loss counters when the
    /// presenter hands them over.
    /// </summary>
    public class MonitorCommunicationStatusView : XtraUserControl, IMonitorCommunicationStatusView
    {
        private MVVMContext _mvvmContext;
        private MonitorCommunicationStatusPresenter _presenter;
        private GridControl gridControl;
        private GridView gridView;
        private LabelControl labelPdoLost;
        private SimpleButton btnRefresh;
        private PanelControl panelBottom;

        private event EventHandler ViewLoadEvent;
        private event EventHandler RefreshDataEvent;

        public MonitorCommunicationStatusView(DocumentInfo param)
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
                ViewModelType = typeof(MonitorCommunicationStatusPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MonitorCommunicationStatusPresenter>();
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
            HandleDestroyed += (sender, args) =>
            {
                if (gridControl != null)
                    gridControl.DataSource = null;
            };
            Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// Binds the presenter's status table; the rows are read-only.
        /// </summary>
        public void InitControls()
        {
            gridControl.DataSource = _presenter.StatusDt;
            gridView.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Null hides the counters.
        /// </summary>
        public M_ECatPdoLostInfo ECatPdoLostInfo
        {
            set
            {
                labelPdoLost.Visible = value != null;
                if (value != null)
                {
                    labelPdoLost.Text = string.Format("EtherCAT PDO: {0} {1}, {2} {3}",
                        UITools.GTR("累计丢帧"), value.u16TotalLostCount,
                        UITools.GTR("连续丢帧"), value.u16ContinueLostCount);
                }
            }
        }

        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.labelPdoLost = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelPdoLost);
            this.panelBottom.Controls.Add(this.btnRefresh);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(600, 40);
            // 
            // labelPdoLost
            // 
            this.labelPdoLost.Location = new System.Drawing.Point(10, 12);
            this.labelPdoLost.Name = "labelPdoLost";
            this.labelPdoLost.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.Location = new System.Drawing.Point(500, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 25);
            this.btnRefresh.Text = UITools.GTR("刷新");
            // 
            // MonitorCommunicationStatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panelBottom);
            this.Name = "MonitorCommunicationStatusView";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
