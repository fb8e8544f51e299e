/*
 * Shows the tool load parameters as a grid grouped at two levels, next to a wizard panel that
 * holds a 16-entry tool selector and a picture. The constructor builds an MVVMContext, takes the
 * presenter from it, sets up the panel and gives the presenter the controller from the document's
 * Tag. Load fills the grid from the presenter. CreateWizardPanel returns the shared picture view
 * hidden and with a fresh list. ShowImage and InitWizardControl load a picture and show the panel,
 * and they hide it on any exception.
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
    /// 工具负载参数设定视图
    /// </summary>
    public class ToolLoadSettingsView : SimpleParamSetView, IToolLoadSettingsView
    {
        /// <summary>
        /// Created by InitMvvmContext and read by DoDataBind, so it must exist first; disposed and
        /// cleared when the control is disposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        private ToolLoadSettingsPresenter _presenter;

        #region IParamSettingsChildView 成员

        public IPresenter<IView> Presenter { get; private set; }

        #endregion
        /// <summary>
        /// Stays false until InitWizardControl completes, and while false each call rebuilds the
        /// selector list.
        /// </summary>
        bool isViewInitialized = false;
        /// <summary>
        /// A single instance for the view's lifetime; CreateWizardPanel, ShowImage and
        /// InitWizardControl all work on it.
        /// </summary>
        ComboxPictureView _pictureView = new ComboxPictureView();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitMvvmContext must run before DoDataBind, which reads the presenter from the context,
        /// and _presenter is only usable after DoDataBind.
        /// </summary>
        public ToolLoadSettingsView(DocumentInfo param)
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
                ViewModelType = typeof(ToolLoadSettingsPresenter)
            };
        }

        public void DoDataBind()
        {
            // The context builds the presenter from ViewModelType and passes this view as its
            // constructor argument.
            _presenter = _mvvmContext.GetViewModel<ToolLoadSettingsPresenter>();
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
                // Clearing the field makes a repeated Disposed event skip a second Dispose.
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                this._mvvmContext = null;
            };
        }

        /// <summary>
        /// Exceptions from SetImage hide the wizard panel instead of raising.
        /// </summary>
        public void ShowImage(string imageName)
        {
            try
            {
                // The name goes straight to SetImage with no blank check, unlike the object load
                // view.
                this._pictureView.SetImage(imageName);
                ShowWizardPanel();
            }
            catch (Exception)
            {
                HideWizardPanel();
            }
        }

        public void InitWizardControl()
        {
            try
            {
                if (!isViewInitialized)
                {
                    List<string> list = new List<string>();
                    // Builds 16 entries, "0" to "15", with the selection at index 0.
                    for (int i = 0; i < 16; i++)
                    {
                        list.Add(string.Format("{0}", i));
                    }
                    // The second argument, 0, is the starting selection index, so tool "0" is
                    // selected first.
                    this._pictureView.combox.SetMethods(list, 0);
                    this._pictureView.combox.MethodLabel = "Tool ";
                }

                // The image is reloaded on every call. The flag is set only after a successful
                // load, so a failure rebuilds the list next time.
                var imageName = this._presenter.ToolLoadParam.Image();
                var oldImage = this._pictureView.pictureEdit.Image;
                // The new image is assigned before the old one is disposed, so the picture edit
                // never shows a disposed image; if FromFile throws, the old image stays assigned
                // and is not disposed.
                this._pictureView.pictureEdit.Image = Image.FromFile(imageName);
                if (oldImage != null) oldImage.Dispose();
                ShowWizardPanel();
                this.isViewInitialized = true;
            }
            catch (Exception)
            {
                // Any exception, whether from the presenter's ToolLoadParam, from FromFile or from
                // the list setup, ends here.
                this.HideWizardPanel();
            }
        }

        private void ToolLoadSettingsView_Load(object sender, EventArgs e)
        {
            // Both group levels are added before RefreshData loads the rows, and the groups are
            // expanded afterwards.
            this.InitBaseView(this._presenter.Parameters);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameA, null);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameB, null);
            this._presenter.RefreshData(this, EventArgs.Empty);

            this.ExpandAllGroups();
        }

        /// <summary>
        /// Unlike the other load views, this rebuilds the 16-entry list and label on every call.
        /// That resets the selection to index 0 each time the panel is created.
        /// </summary>
        public override Control CreateWizardPanel()
        {
            HideWizardPanel();
            // Label and list are set before the view is returned, so the caller receives a filled
            // selector.
            this._pictureView.combox.MethodLabel = "Tool ";
            List<string> list = new List<string>();
            for (int i = 0; i < 16; i++)
            {
                string txt = string.Format("{0}", i);
                list.Add(txt);
            }
            // Passing 0 moves the selection back to the first entry, "0".
            this._pictureView.combox.SetMethods(list, 0);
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
            // ToolLoadSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ToolLoadSettingsView";
            this.Size = new System.Drawing.Size(663, 385);
            this.Load += new System.EventHandler(this.ToolLoadSettingsView_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
