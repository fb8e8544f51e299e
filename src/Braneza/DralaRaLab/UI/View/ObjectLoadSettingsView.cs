/*
 * Shows the object load parameters as a grid grouped at two levels, next to a wizard panel that
 * holds a 16-entry selector and a picture. The constructor builds an MVVMContext, takes the
 * presenter from it, subscribes the presenter to selector changes, sets up the panel and gives the
 * presenter the controller from the document's Tag. Load fills the grid from the presenter.
 * ShowImage and InitWizardControl load the picture, and a failure in either hides the wizard panel
 * instead of raising.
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
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 工件负载参数设定视图
    /// </summary>
    public class ObjectLoadSettingsView : SimpleParamSetView, IObjectLoadSettingsView
    {
        /// <summary>
        /// Created by InitMvvmContext and read by DoDataBind, so it must exist first; disposed and
        /// cleared when the control is disposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        private ObjectLoadSettingsPresenter _presenter;

        #region IParamSettingsChildView 成员

        public IPresenter<IView> Presenter { get; private set; }

        #endregion
        /// <summary>
        /// Built by its field initializer, so it already exists when DoDataBind subscribes to its
        /// combo box; CreateWizardPanel returns this same instance.
        /// </summary>
        ComboxPictureView _pictureView = new ComboxPictureView();
        /// <summary>
        /// Stays false until InitWizardControl completes a full pass, and while false each call
        /// rebuilds the selector list.
        /// </summary>
        bool isViewInitialized = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitMvvmContext must run before DoDataBind, which reads the presenter from the context,
        /// and _presenter is only usable after DoDataBind.
        /// </summary>
        public ObjectLoadSettingsView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            this.InitPanel(param.Name, param.Text);

            // Uses "as", so a Tag of another type leaves the presenter's Controller null rather
            // than throwing.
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
                ViewModelType = typeof(ObjectLoadSettingsPresenter)
            };
        }

        /// <summary>
        /// 数据绑定：负载编号的选择交给表示器
        /// </summary>
        public void DoDataBind()
        {
            // The context builds the presenter from ViewModelType and passes this view as its
            // constructor argument.
            _presenter = _mvvmContext.GetViewModel<ObjectLoadSettingsPresenter>();
            Presenter = _presenter;
            // Changes to the selected object number are handled by the presenter.
            _pictureView.combox.SelectItemChange += _presenter.OnSelectIndexChanged;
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
                // Clearing the field makes a repeated Disposed event skip a second Dispose.
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                this._mvvmContext = null;
            };
        }

        public void ShowImage(string picture)
        {
            try
            {
                // A null or whitespace picture name, or any exception while loading it, hides the
                // wizard panel.
                if (!string.IsNullOrWhiteSpace(picture))
                {
                    _pictureView.SetImage(picture);
                    ShowWizardPanel();
                    // The return skips the HideWizardPanel call below, which runs only for a blank
                    // name or a failed load.
                    return;
                }
            }
            catch (Exception)
            {
            }

            HideWizardPanel();
        }

        public void InitWizardControl()
        {
            try
            {
                if (!this.isViewInitialized)
                {
                    List<string> list = new List<string>();
                    // Builds 16 entries, "0" to "15". These are zero-based, unlike the one-based
                    // arm list.
                    for (int i = 0; i < 16; i++)
                    {
                        list.Add(string.Format("{0}", i));
                    }
                    // The second argument, 0, is the starting selection index, so "0" is selected
                    // first.
                    this._pictureView.combox.SetMethods(list, 0);
                    this._pictureView.combox.MethodLabel = "Object ";
                }

                // The image is reloaded on every call. The flag is set only after the image loads,
                // so a failure rebuilds the list next time.
                var imageName = this._presenter.ObjectLoadParam.Image();
                this._pictureView.SetImage(imageName);
                ShowWizardPanel();
                this.isViewInitialized = true;
            }
            catch (Exception)
            {
                // Any exception, including one from the presenter's ObjectLoadParam, ends here and
                // hides the panel.
                this.HideWizardPanel();
            }
        }

        /// <summary>
        /// The handler name differs from the class name; InitializeComponent attaches it to Load.
        /// </summary>
        private void WorkpieceLoadSettingsView_Load(object sender, EventArgs e)
        {
            this.InitBaseView(this._presenter.Parameters);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameA, null);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameB, null);
            // Both group levels are added before RefreshData loads the rows, and ExpandAllGroups
            // opens the groups once they exist.
            this._presenter.RefreshData(this, EventArgs.Empty);

            this.ExpandAllGroups();
        }

        /// <summary>
        /// The panel starts hidden until an image is shown.
        /// </summary>
        public override Control CreateWizardPanel()
        {
            HideWizardPanel();
            return _pictureView;
        }
        #region Component Designer generated code
        /// <summary> 
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null in the shown code, so only base.Dispose runs.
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
            // ObjectLoadSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ObjectLoadSettingsView";
            this.Size = new System.Drawing.Size(663, 385);
            this.Load += new System.EventHandler(this.WorkpieceLoadSettingsView_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
