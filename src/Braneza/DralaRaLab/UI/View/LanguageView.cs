using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DralaRa.Util;
using MelraLia;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Language settings page (About -> 语言设置): picks the UI language, which takes effect after
    /// a restart, and moves language packages between a file, this PC and the controller through
    /// LanguagePresenter.
    /// </summary>
    public class LanguageView : XtraUserControl, ILanguageView
    {
        private MVVMContext _mvvmContext;
        private LanguagePresenter _presenter;
        private TableLayoutPanel tableLayoutPanel;
        private LabelControl labelLanguage;
        private ComboBoxEdit combLanguage;
        private SimpleButton btnApply;
        private SimpleButton btnImport;
        private SimpleButton btnSyncFromRc;
        private SimpleButton btnSendToRc;

        public LanguageView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            Name = param.Name;
            Text = param.Text;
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
                ViewModelType = typeof(LanguagePresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<LanguagePresenter>();
            Load += LanguageView_Load;
            btnApply.Click += btnApply_Click;
            btnImport.Click += btnImport_Click;
            btnSyncFromRc.Click += btnSyncFromRc_Click;
            btnSendToRc.Click += btnSendToRc_Click;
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

        /// <summary>
        /// Lists the installed languages and selects the current one.
        /// </summary>
        private void LanguageView_Load(object sender, EventArgs e)
        {
            combLanguage.Properties.Items.Clear();
            MLanguageInfo language = MController.GetInstance().GetLanguage().GetLanguage();
            if (language == null || language.Items == null)
                return;
            foreach (var item in language.Items)
            {
                combLanguage.Properties.Items.Add(item.Value);
                if (language.Current != null && item.Value.Code == language.Current.Code)
                    combLanguage.SelectedIndex = combLanguage.Properties.Items.Count - 1;
            }
        }

        /// <summary>
        /// Makes the chosen language the current one; the IDE restarts to show it.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            var info = combLanguage.SelectedItem as MLanguageItem;
            if (info == null)
                return;
            MLanguageInfo language = MController.GetInstance().GetLanguage().GetLanguage();
            if (language?.Current != null && language.Current.Code == info.Code)
                return;
            if (!MController.GetInstance().GetLanguage().ChangeCurrentLanguage(info.Code))
            {
                Logger.PrintTranslatedError("语言切换失败");
                return;
            }
            Tools.RestartRobotlab();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string path = AskPackageFile(UITools.GTR("导入语言包"));
            if (path.Length > 0)
                _presenter.ImportLanguageToLocal(path);
        }

        private void btnSyncFromRc_Click(object sender, EventArgs e)
        {
            if (_presenter.SynchronizeToLocal())
                LanguageView_Load(this, EventArgs.Empty);
        }

        private void btnSendToRc_Click(object sender, EventArgs e)
        {
            _presenter.LanguagePackage2Controller(AskPackageFile(UITools.GTR("下发语言包到控制器")));
        }

        /// <summary>
        /// The IDE's open-file dialog; an empty string when it is cancelled.
        /// </summary>
        private string AskPackageFile(string caption)
        {
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (var fileDlg = mainViewPresenterService.CreateOpenFileDlg())
            {
                fileDlg.Caption = caption;
                if (fileDlg.ShowDialog() != DialogResult.OK)
                    return "";
                return fileDlg.FileName ?? "";
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelLanguage = new DevExpress.XtraEditors.LabelControl();
            this.combLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnSyncFromRc = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendToRc = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.combLanguage.Properties)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.labelLanguage, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.combLanguage, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.btnApply, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.btnImport, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.btnSyncFromRc, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.btnSendToRc, 2, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // labelLanguage
            // 
            this.labelLanguage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Text = UITools.GTR("语言") + "：";
            // 
            // combLanguage
            // 
            this.combLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.combLanguage.Name = "combLanguage";
            this.combLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnApply.Name = "btnApply";
            this.btnApply.Text = UITools.GTR("应用");
            // 
            // btnImport
            // 
            this.btnImport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = UITools.GTR("导入语言包");
            // 
            // btnSyncFromRc
            // 
            this.btnSyncFromRc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSyncFromRc.Name = "btnSyncFromRc";
            this.btnSyncFromRc.Text = UITools.GTR("同步到本地");
            // 
            // btnSendToRc
            // 
            this.btnSendToRc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSendToRc.Name = "btnSendToRc";
            this.btnSendToRc.Text = UITools.GTR("下发到控制器");
            // 
            // LanguageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "LanguageView";
            this.Size = new System.Drawing.Size(500, 260);
            ((System.ComponentModel.ISupportInitialize)(this.combLanguage.Properties)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
