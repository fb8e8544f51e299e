/*
 * Shows user coordinate system parameters on CoordSettingsBaseView and routes point teaching and
 * moving to a UserCoordSettingsPresenter. The constructor passes "User" and "UsersPoints" to the
 * base and creates the presenter through an MVVMContext with this view as its argument. It then
 * initializes the panel and hands the presenter the controller taken from the document's Tag. On
 * load the grid is built, filled and expanded, and the point panel's teach and move clicks are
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
    /// 用户坐标系参数设定视图
    /// </summary>
    public class UserCoordSettingsView : CoordSettingsBaseView, IUserCoordSettingsView
    {
        private MVVMContext _mvvmContext;
        private UserCoordSettingsPresenter _presenter;
        #region IParamSettingsChildView 成员

        public IPresenter<IView> Presenter { get; private set; }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public UserCoordSettingsView(DocumentInfo param) : base("User", "UsersPoints")
        {
            InitializeComponent();
            InitMvvmContext();
            // Depends on InitMvvmContext having created the context. It must run before the
            // Controller assignment below, which uses the presenter it stores.
            DoDataBind();
            this.InitPanel(param.Name, param.Text);

            // Tag is cast with "as", so a Tag of any other type leaves the presenter's Controller
            // null.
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
                ViewModelType = typeof(UserCoordSettingsPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<UserCoordSettingsPresenter>();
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
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                // Clearing the field after disposing drops the reference along with the control.
                this._mvvmContext = null;
            };
        }

        private void UserCoordSettingsView_Load(object sender, EventArgs e)
        {
            this.InitBaseView(this._presenter.Parameters);
            this._presenter.RefreshData(this, EventArgs.Empty);

            this.ExpandAllGroups();

            // Only teach and move are wired here; no stop handler is attached to the point panel
            // in this view.
            this.PointOperateView.TeachPointClick += new PointOperateView.TeachPoint(this._presenter.OnTeachPoint);
            this.PointOperateView.MoveToPointClick += new PointOperateView.MoveToPoint(this._presenter.OnMoveToPoint);
        }

        public int GetCurrentPointIndex()
        {
            // Returns the base view's selected point index through the view interface.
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
            // UserCoordSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserCoordSettingsView";
            this.Size = new System.Drawing.Size(665, 425);
            this.Load += new System.EventHandler(this.UserCoordSettingsView_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
