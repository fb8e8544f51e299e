using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机械臂设置（结构及运动学参数）：参数表格，左侧为机型名称与结构示意图
    /// </summary>
    public class RobotSettingsView : SimpleParamSetView, IRobotSettingsView
    {
        private MVVMContext _mvvmContext;
        private RobotSettingsPresenter _presenter;
        private PanelControl _imagePanel;
        private LabelControl _labelRobotName;
        private PictureEdit _pictureEdit;

        private System.ComponentModel.IContainer components = null;

        public IPresenter<IView> Presenter { get; private set; }

        public RobotSettingsView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            this.InitPanel(param.Name, param.Text);
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RobotSettingsPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<RobotSettingsPresenter>();
            Presenter = _presenter;
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 机型名称
        /// </summary>
        public string RobotName
        {
            set { _labelRobotName.Text = value; }
        }

        /// <summary>
        /// 显示结构示意图；无图或图载入失败时隐藏左侧面板
        /// </summary>
        public void ShowImage(string imageName)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(imageName))
                {
                    Image oldImage = _pictureEdit.Image;
                    _pictureEdit.Image = Image.FromFile(imageName);
                    if (oldImage != null) oldImage.Dispose();
                    ShowWizardPanel();
                    return;
                }
            }
            catch (Exception)
            {
            }

            HideWizardPanel();
        }

        /// <summary>
        /// 左侧面板在有图之前隐藏
        /// </summary>
        public override Control CreateWizardPanel()
        {
            HideWizardPanel();
            return _imagePanel;
        }

        private void RobotSettingsView_Load(object sender, EventArgs e)
        {
            this.InitBaseView(_presenter.Parameters);
            this.AddColumnGroup(Parameter.FieldGroupLevelNameA, null);
            _presenter.RefreshData(this, EventArgs.Empty);
            this.ExpandAllGroups();
        }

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
            this._imagePanel = new DevExpress.XtraEditors.PanelControl();
            this._labelRobotName = new DevExpress.XtraEditors.LabelControl();
            this._pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.SuspendLayout();
            // 
            // _labelRobotName
            // 
            this._labelRobotName.Dock = System.Windows.Forms.DockStyle.Top;
            this._labelRobotName.Name = "_labelRobotName";
            this._labelRobotName.Size = new System.Drawing.Size(200, 20);
            // 
            // _pictureEdit
            // 
            this._pictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pictureEdit.Name = "_pictureEdit";
            this._pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // _imagePanel
            // 
            this._imagePanel.Controls.Add(this._pictureEdit);
            this._imagePanel.Controls.Add(this._labelRobotName);
            this._imagePanel.Name = "_imagePanel";
            // 
            // RobotSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RobotSettingsView";
            this.Size = new System.Drawing.Size(663, 385);
            this.Load += new System.EventHandler(this.RobotSettingsView_Load);
            this.ResumeLayout(false);
        }
    }
}
