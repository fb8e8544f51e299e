/*
 * Shows a toolbar for a diagnose file view, with a file selector and four buttons, and passes each
 * user action to a presenter created through a DevExpress MVVMContext. The constructor takes the
 * file info from the document parameter, builds the controls and the context, and fills the
 * selector with display names mapped to full paths. It then fetches the presenter, points it at
 * the first file and wires the handlers. Choosing another file updates DSPTrackFilePath before the
 * presenter's settings-changed event fires. Closing the parent form is forwarded to the presenter,
 * and disposal releases the context.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;
using DralaRa.Model;
using DralaRa.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class DSPTrackView : DevExpress.XtraEditors.XtraUserControl, IDSPTrackView
    {
        private MVVMContext _mvvmContext;
        private DSPTrackPresenter _presenter;
        public BLL.Core.SystemDiagnoseFileInfo ControllerTrackFileInfo { get; set; }
        public IPresenter<IView> Presenter { get; private set; }
        /// <summary>
        /// Maps each name shown in the combo to the full file path it stands for.
        /// </summary>
        private Dictionary<string, string> _fileList = new Dictionary<string, string>();
        public string DSPTrackFilePath { get; set; }
        public string ComboFilePathText
        {
            set
            {
                comboFilePath.EditValue = value;
            }
        }
        /// <summary>
        /// The order matters. The file info must be set before InitControls reads it, and the
        /// context must exist before DoDataBind asks it for the presenter.
        /// </summary>
        public DSPTrackView(DocumentInfo param)
        {
            ControllerTrackFileInfo = (BLL.Core.SystemDiagnoseFileInfo)param.ControllerStatusInfo;
            InitializeComponent();
            InitMvvmContext();
            InitControls();
            DoDataBind();
            DoAfterDisposed();
        }
        public void InitMvvmContext()
        {
            // The context builds the presenter with this view as its constructor argument.
            this._mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(DSPTrackPresenter)
            };
        }
        public void InitControls()
        {
            labelControlFilePath.Text = UITools.GTR("当前查看的文件");
            simpleButton_loadFormula.Text = UITools.GTR("导入配方");
            simpleButton_SaveAsFormula.Text = UITools.GTR("另存配方");
            simpleButton_AddPlane.Text = UITools.GTR("添加二维图");
            simpleButton_AddSolid.Text = UITools.GTR("添加三维图");
            // FileList must hold at least one path, since index 0 is read here and again in
            // DoDataBind.
            foreach (var item in ControllerTrackFileInfo.FileList)
            {
                string fileName = Path.GetFileName(item);
                // Entries are keyed by file name. If two paths share a name, the later one is
                // keyed and listed by its full path so each entry opens its own file.
                if (_fileList.ContainsKey(fileName)) fileName = item;
                _fileList[fileName] = item;
                comboFilePath.Properties.Items.Add(fileName);
            }
            comboFilePath.Properties.AllowMouseWheel = false;
            // The first file is selected here, before DoDataBind attaches SelectedIndexChanged, so
            // this initial choice does not raise SettingsChangedEvent.
            comboFilePath.EditValue = Path.GetFileName(ControllerTrackFileInfo.FileList[0]);
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<DSPTrackPresenter>();
            DSPTrackFilePath = ControllerTrackFileInfo.FileList[0];
            // The presenter starts on the same first file that InitControls selected in the combo.
            _presenter.CurrentFilePath = DSPTrackFilePath;
            this.Load += DSPTrackView_Load;
            this.simpleButton_SaveAsFormula.Click += new EventHandler(simpleButton_SaveAsFormula_Click);
            this.simpleButton_loadFormula.Click += new EventHandler(simpleButton_LoadFormula_Click);
            this.simpleButton_AddPlane.Click += new EventHandler(simpleButton_AddPlane_Click);
            this.simpleButton_AddSolid.Click += new EventHandler(simpleButton_AddSolid_Click);
            comboFilePath.SelectedIndexChanged += new EventHandler(comboFilePath_SelectedIndexChanged);
        }
        public void DoAfterDisposed()
        {
            this.Disposed += delegate (object sender, EventArgs args)
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
                GC.Collect();
            };
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        #region 事件
        private void DSPTrackView_Load(object sender, EventArgs e)
        {
            // The parent form is looked up on Load rather than in the constructor, because a
            // control has no parent form while it is being constructed.
            ParentForm.FormClosing += ParentForm_FormClosing;
            EventTrigger.TriggerEvent(_presenter.OnViewLoad, null, null);
        }
        private void simpleButton_LoadFormula_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(_presenter.OnLoadFormula, null, null);
        }
        private void simpleButton_SaveAsFormula_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(_presenter.OnSaveAsFormula, null, null);
        }
        private void simpleButton_AddPlane_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(_presenter.OnAddPlane, null, null);
        }
        private void simpleButton_AddSolid_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(_presenter.OnAddSolid, null, null);
        }
        private void comboFilePath_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lookup uses the displayed text, which is a full path for renamed duplicates.
            // Text that is not a key is ignored and leaves the current file unchanged.
            if (!_fileList.ContainsKey(comboFilePath.Text)) return;
            // DSPTrackFilePath is updated before the event fires, so the presenter can read the
            // new path when it handles the change.
            DSPTrackFilePath = _fileList[comboFilePath.Text];
            EventTrigger.TriggerEvent(_presenter.SettingsChangedEvent, null, null);
        }
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            EventTrigger.TriggerEvent(_presenter.FormClosing, sender, e);
        }
        public void SetDialogResult(DialogResult result)
        {
            this.ParentForm.DialogResult = result;
        }
        #endregion
    }
}
