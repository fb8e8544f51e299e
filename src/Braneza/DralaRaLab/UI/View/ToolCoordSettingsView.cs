/*
 * Shows tool coordinate system parameters on CoordSettingsBaseView and routes point teaching and
 * motion commands to a ToolCoordSettingsPresenter. The constructor passes "Tool" and "ToolsPoints"
 * to the base and creates the presenter through an MVVMContext with this view as its argument. It
 * then sets up the panel and gives the presenter the controller from the document's Tag. On load
 * the grid is built, filled and expanded, and the point panel's teach, move and stop clicks are
 * wired to presenter handlers. GetCurrentPointIndex exposes the selected point index.
 */
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraGrid.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 工具坐标系参数设定视图
    /// </summary>
    public class ToolCoordSettingsView : CoordSettingsBaseView, IToolCoordSettingsView
    {
        private MVVMContext _mvvmContext;
        private ToolCoordSettingsPresenter _presenter;
        #region IParamSettingsChildView 成员

        public IPresenter<IView> Presenter { get; set; }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public ToolCoordSettingsView(DocumentInfo param) : base("Tool", "ToolsPoints")
        {
            InitializeComponent();
            // InitMvvmContext must come first because DoDataBind reads _mvvmContext. The
            // Controller assignment below needs the presenter that DoDataBind stores.
            InitMvvmContext();
            DoDataBind();
            this.InitPanel(param.Name, param.Text);

            // The "as" cast gives the presenter null rather than throwing when Tag is not a
            // Controller.
            this._presenter.Controller = param.Tag as Controller;

            this.DoAfterDisposed();
        }

        /// <summary>
        /// 初始化MvvmContext
        /// 1.将ViewModel类型指定给MVVMContext(现直接使用Presenter引用，因此本可不指定)
        /// 2.为MVVMContext设置构建ViewModel对象时的构造函数参数
        /// 
        /// 参考：XtraForm控件的IssuePresenter类
        /// </summary>
        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ToolCoordSettingsPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ToolCoordSettingsPresenter>();
            Presenter = _presenter;
        }


        #region IView 成员

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        #endregion

        public void DoAfterDisposed()
        {
            this.Disposed += (object sender, EventArgs args) =>
            {
                // Disposes the context and clears the field so the reference is dropped along with
                // the control.
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                this._mvvmContext = null;
            };
        }

        private void ToolCoordSettingsView_Load(object sender, EventArgs e)
        {
            this.InitBaseView(this._presenter.Parameters);
            this._presenter.RefreshData(this, EventArgs.Empty);

            this.ExpandAllGroups();

            // Clicks on the point panel go straight to presenter handlers, so the view itself runs
            // no teach, move or stop logic.
            this.PointOperateView.TeachPointClick += new PointOperateView.TeachPoint(this._presenter.OnTeachPoint);
            this.PointOperateView.MoveToPointClick += new PointOperateView.MoveToPoint(this._presenter.OnMoveToPoint);
            this.PointOperateView.StopToPointClick += new PointOperateView.StopToPoint(this._presenter.OnStopToPoint);
        }

        public int GetCurrentPointIndex()
        {
            // Exposes the base view's selected point index through the view interface.
            return this.CurrentPointIdx;
        }

        #region Component Designer generated code
        /// <summary> 
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ToolCoordSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ToolCoordSettingsView";
            this.Size = new System.Drawing.Size(676, 419);
            this.Load += new System.EventHandler(this.ToolCoordSettingsView_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
