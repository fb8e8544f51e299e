/*
 * Shows arm load parameters in the inherited parameter grid, with a wizard panel that pairs an arm
 * selector with a picture. The constructor creates an MVVMContext whose view model is an
 * ArmLoadSettingsPresenter built with this view as its constructor argument. It then gives that
 * presenter the controller from the document's Tag. On load the grid is built from the presenter's
 * parameters, grouped on two levels, filled and expanded. The wizard panel starts hidden and
 * appears only after ShowImage loads a picture, and the Disposed handler releases the context and
 * the last picture.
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
    /// 手臂负载参数设定视图
    /// </summary>
    public class ArmLoadSettingsView : SimpleParamSetView, IArmLoadSettingsView
    {
        private MVVMContext _mvvmContext;
        private ArmLoadSettingsPresenter _presenter;

        #region IParamSettingsChildView 成员

        public IPresenter<IView> Presenter { get; private set; }

        #endregion
        ComboxPictureView _comboxPictureView = new ComboxPictureView();
        bool _isWizardViewInitialized = false;

        private System.ComponentModel.IContainer components = null;
        public ArmLoadSettingsView(DocumentInfo param)
        {
            InitializeComponent();
            // Must run before DoDataBind, which reads _mvvmContext to get the presenter. The
            // presenter in turn must exist before its Controller is set below.
            InitMvvmContext();
            DoDataBind();
            this.InitPanel(param.Name, param.Text);

            // The "as" cast stores null instead of throwing when Tag is not a Controller.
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
                ViewModelType = typeof(ArmLoadSettingsPresenter)
            };
        }

        #region IView 成员

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        #endregion

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ArmLoadSettingsPresenter>();
            Presenter = _presenter;
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (this._mvvmContext != null) this._mvvmContext.Dispose();
                this._mvvmContext = null;

                // Dispose the shown image when the control is disposed, which releases its file.
                if (this._comboxPictureView.pictureEdit.Image != null) this._comboxPictureView.pictureEdit.Image.Dispose();
            };
        }

        private void ArmLoadSettingsView_Load(object sender, EventArgs e)
        {
            this.InitBaseView(this._presenter.Parameters);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameA, null);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameB, null);
            // Data is loaded only after the grid and its group columns exist. ExpandAllGroups runs
            // last so the groups built from the loaded rows open expanded.
            this._presenter.RefreshData(this, EventArgs.Empty);

            this.ExpandAllGroups();
        }

        public void ShowImage(string imageName)
        {
            try
            {
                Image oldImage = this._comboxPictureView.pictureEdit.Image;
                // The new file is loaded before the old image is released. If FromFile throws, the
                // previous picture stays in place and the catch hides the panel.
                this._comboxPictureView.pictureEdit.Image = Image.FromFile(imageName);
                if (oldImage != null) oldImage.Dispose();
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
                // The flag stops repeated calls from rebuilding the arm list. It is set only after
                // the list is filled, so a call that throws leaves it false and the next call
                // tries again.
                if (!_isWizardViewInitialized)
                {
                    List<string> list = new List<string>();
                    var keys = this._presenter.ArmLoadParam.Items.Keys;
                    foreach (int key in keys)
                    {
                        // Keys are shown one-based: key 0 appears as "1" and key 1 as "2".
                        list.Add(string.Format("{0}", key + 1));
                    }
                    this._comboxPictureView.combox.SetMethods(list, 0);
                    this._comboxPictureView.combox.MethodLabel = UITools.GTR("手臂(Arm)");
                }
                _isWizardViewInitialized = true;
            }
            catch (Exception)
            {
            }

        }
        public override Control CreateWizardPanel()
        {
            // The panel is returned hidden, and ShowImage shows it once a picture loads.
            HideWizardPanel();
            return _comboxPictureView;
        }

        #region Component Designer generated code

        /// <summary> 
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it was created;
            // base cleanup runs in either case.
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
            // ArmLoadSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ArmLoadSettingsView";
            this.Size = new System.Drawing.Size(663, 385);
            this.Load += new System.EventHandler(this.ArmLoadSettingsView_Load);
            this.ResumeLayout(false);
        }

    }

    #endregion
}
