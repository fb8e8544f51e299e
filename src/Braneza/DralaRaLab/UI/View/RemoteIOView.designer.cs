using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.IO;
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    public class RemoteIOView : XtraUserControl, IRemoteIOView, IComSystemDiagnoseView, IView
    {
        /// <summary>
        /// 数据绑定对象
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        public SystemDiagnoseFileInfo SystempDiagnoseRemoteFile { get; set; }

        /// <summary>
        /// IO配置文件的路径
        /// </summary>
        public string IoConfigFilePath { get; set; }

        private Dictionary<string, string> _fileList = new Dictionary<string, string>();
        private MVVMContext _mvvmContext;
        private RemoteIOPresenter _presenter;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RemoteIOView(DocumentInfo param)
        {
            this.SystempDiagnoseRemoteFile = (SystemDiagnoseFileInfo)param.ControllerStatusInfo;
            InitializeComponent();
            InitMvvmContext();
            InitPanel(param.Name, param.Text);
            DoDataBind();
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RemoteIOPresenter)
            };
        }

        public void InitPanel(string name, string text)
        {
            this.Name = name;
            this.Text = text;
            foreach (var item in this.SystempDiagnoseRemoteFile.FileList)
            {
                var fileName = Path.GetFileName(item);
                _fileList[fileName] = item;
                comboBoxFile.Properties.Items.Add(fileName);
            }
            comboBoxFile.Properties.AllowMouseWheel = false;
            comboBoxFile.EditValue = Path.GetFileName(this.SystempDiagnoseRemoteFile.FileList[0]);
        }

        public void InitControls()
        {
            this.InitialGridControl(gridControlIO, gridViewIO);
        }

        public void RefreshControls(object obj)
        {
            this.SystempDiagnoseRemoteFile = (SystemDiagnoseFileInfo)obj;
            this.IoConfigFilePath = this.SystempDiagnoseRemoteFile.FileList[0];
            this._fileList.Clear();
            comboBoxFile.Properties.Items.Clear();
            foreach (var item in this.SystempDiagnoseRemoteFile.FileList)
            {
                var fileName = Path.GetFileName(item);
                _fileList[fileName] = item;
                comboBoxFile.Properties.Items.Add(fileName);
            }
            comboBoxFile.EditValue = Path.GetFileName(this.SystempDiagnoseRemoteFile.FileList[0]);
            this._presenter.OnViewLoad(null, null);
        }

        public void InitialGridControl(GridControl gridControl, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            gridControl.DataSource = _presenter.RemoteIODt;
            gridView.Columns[RemoteIODataStr.TypeFieldName].Group();//分组   InPut   OutPut
            gridView.Columns[RemoteIODataStr.LengthFieldName].Group();//分组   SPACE

            UIHelper.GridviewSetting(gridView);
            UIHelper.IsAllowEditGridView(gridView, false);
            UIHelper.ExpandAllGroups(gridControl);
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<RemoteIOPresenter>();
            this.IoConfigFilePath = this.SystempDiagnoseRemoteFile.FileList[0];
            this.Presenter = _presenter;
            this.Load += RemoteIOView_Load;
            comboBoxFile.SelectedIndexChanged += comboBoxFile_SelectedIndexChanged;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        /// <summary>
        /// 注册RemoteIO进行释放操作
        /// </summary>
        public void DoAfterDisposed()
        {
            //清除Remote_IO VIEW 子订阅事件
            this.HandleDestroyed += (sender, args) =>
            {
                if (gridControlIO != null)
                {
                    gridControlIO.DataSource = null;
                }
            };

            this.Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                this.SystempDiagnoseRemoteFile = null;
                _mvvmContext = null;
            };
        }

        #region 内部事件

        private void RemoteIOView_Load(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(_presenter.OnViewLoad, null, null);
        }

        private void comboBoxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_fileList.ContainsKey(this.comboBoxFile.Text))
            {
                return;
            }
            this.IoConfigFilePath = this.SystempDiagnoseRemoteFile.FileList[this.comboBoxFile.SelectedIndex];
            EventTrigger.TriggerEvent(_presenter.SettingsChangedEvent, null, null);
        }

        #endregion 内部事件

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlIO = new DralaRaLab.UI.View.RenroRix();
            this.gridViewIO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxFile = new SyvaTia.Business.InoComboBoxEdit();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFile.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlIO
            // 
            this.gridControlIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlIO.Location = new System.Drawing.Point(5, 35);
            this.gridControlIO.MainView = this.gridViewIO;
            this.gridControlIO.Margin = new System.Windows.Forms.Padding(5);
            this.gridControlIO.Name = "gridControlIO";
            this.gridControlIO.Size = new System.Drawing.Size(430, 362);
            this.gridControlIO.TabIndex = 3;
            this.gridControlIO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIO});
            // 
            // gridViewIO
            // 
            this.gridViewIO.GridControl = this.gridControlIO;
            this.gridViewIO.Name = "gridViewIO";
            // 
            // comboBoxFile
            // 
            this.comboBoxFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxFile.Location = new System.Drawing.Point(5, 5);
            this.comboBoxFile.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxFile.Name = "comboBoxFile";
            this.comboBoxFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxFile.Size = new System.Drawing.Size(250, 20);
            this.comboBoxFile.TabIndex = 1;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 1;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlIO, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBoxFile, 0, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(440, 402);
            this.inoTableLayoutPanel1.TabIndex = 1;
            // 
            // RemoteIOView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "RemoteIOView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(450, 412);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFile.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        string IView.Name
        {
            get => this.Name;
            set => this.Name = value;
        }
        #endregion

        private InoComboBoxEdit comboBoxFile;
        private RenroRix gridControlIO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIO;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
