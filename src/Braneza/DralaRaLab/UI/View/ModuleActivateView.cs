/*
 * Lists feature modules in a checked list, shows the selected module's description, and passes
 * export, import and reverse-activation requests to a ModuleActivatePresenter that an MVVMContext
 * builds with this view as its constructor argument. The constructor order matters: controls
 * first, then the context, then DoDataBind to attach the presenter's handlers to private events,
 * and only then InitParam, which raises the load event. Each refresh clears the list and refills
 * it from the presenter. It takes a connected or an unconnected path, depending on the active
 * controller. Check changes are written into each item's value, so the export receives the user's
 * choices.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Common;
using DevExpress.XtraBars;
using TelveRia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ModuleActivateView : UserControl, IModuleActivateView
    {
        /// <summary>
        /// Created in InitMvvmContext, and disposed and set to null by the Disposed handler that
        /// DoAfterDisposed attaches.
        /// </summary>
        private MVVMContext _mvvmContext;
        ModuleActivatePresenter _presenter;
        public IPresenter<IView> Presenter { get; private set; }

        public Controller ControllerAtView { get; set; }

        /// <summary>
        /// Set only in the DocumentInfo constructor, from the thread that builds the view; Close
        /// posts its work to it.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// Raised through EventTrigger.TriggerEvent; DoDataBind attaches the presenter handlers to
        /// them.
        /// </summary>
        private event EventHandler ViewLoadEvent;
        private event EventHandler ExportConfigFileEvent;
        private event EventHandler ImportActivatelicenseEvent;

        public ModuleActivateView()
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
        }

        /// <summary>
        /// InitParam must come after DoDataBind, because it raises ViewLoadEvent, which has no
        /// subscriber until binding is done.
        /// </summary>
        public ModuleActivateView(DocumentInfo docInfo)
        {
            SyncContext = SynchronizationContext.Current;
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitParam(docInfo);
            DoAfterDisposed();
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ModuleActivatePresenter),
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ModuleActivatePresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            // In design mode only the load handler is attached; the visibility, export, import and
            // destroy handlers are skipped.
            if (EnvironmentInitializer.IsDesignMode)
            {
                return;
            }

            VisibleChanged += _presenter.OnVisibleChanged;

            ExportConfigFileEvent += _presenter.OnExportConfigFile;
            ImportActivatelicenseEvent += _presenter.OnImportActivatelicense;

            // This fires when the window handle is destroyed, which is separate from the Disposed
            // handler that releases the MVVM context.
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        private void InitParam(DocumentInfo docInfo)
        {
            Name = docInfo.Name;
            Text = docInfo.Text;
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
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
        /// Both parameters are ignored; every call does a full reload.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            LoadInfoToCheckListkBoxEntrance();
        }

        public void Close()
        {
            try
            {
                // The close is queued on the captured context, not run inline. Only exceptions
                // thrown by Post itself are caught and logged; the queued close runs later,
                // outside this try.
                SyncContext.Post((state) =>
                {
                    ParentForm?.Close();
                }, null);


            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void RefreshView()
        {
            LoadInfoToCheckListkBoxEntrance();
        }

        private WaitFormCustom waitFormCustom = null;
        void IModuleActivateView.ShowWaitForm()
        {
            // Reuses the current wait form or creates one; CloseWaitForm clears the field, so the
            // next call creates a new form.
            if (waitFormCustom == null) waitFormCustom = new WaitFormCustom();
            waitFormCustom.ShowForm("", "正在激活中..".GTR());
        }

        void IModuleActivateView.CloseWaitForm()
        {
            // Expects ShowWaitForm to have run first, since the field is null otherwise.
            waitFormCustom.CloseForm();
            waitFormCustom = null;
        }

        private void LoadInfoToCheckListkBoxEntrance()
        {
            // Everything is reset before reloading, so a failed load leaves an empty list rather
            // than stale entries.
            checkedListBoxModuleSelect.Items.Clear();
            labelControlShowModuleCaption.Text = "功能简介".GTR();
            labelModuleDescription.Text = string.Empty;
            // The reverse-activation button is shown and enabled only in developer mode.
            btnActivateReverse.Enabled = DralaRaLabBllCore.DeveloperMode;
            btnActivateReverse.Visible = DralaRaLabBllCore.DeveloperMode ;

            if (ControllerManager.GetActiveController().IsConnected())
            {
                LoadInfoToChecListkBox_Connected();
            }
            else
            {
                LoadInfoToChecListkBox_UnConnected();
            }

            Logger.LogOperation("模块激活->刷新".GTR());
        }

        private void LoadInfoToChecListkBox_UnConnected()
        {
            List<CheckedListBoxItem> resLSit = new List<CheckedListBoxItem>(0);
            // Without a connection only the raw status is used; if that fails, the list stays
            // empty.
            bool bRes = _presenter.LoadModuleActivateStatusRaw(ref resLSit);
            if (!bRes)
            {
                return;
            }

            CheckedListBoxItem[] itemCheckArray = resLSit.ToArray();

            checkedListBoxModuleSelect.Items.AddRange(itemCheckArray);
        }

        private void LoadInfoToChecListkBox_Connected()
        {
            List<CheckedListBoxItem> resLSit = new List<CheckedListBoxItem>(0);
            // On failure, any partial entries are dropped and the raw status is loaded instead;
            // the fallback's result is not checked, so whatever it filled in is shown.
            bool bRes = _presenter.LoadModuleActivateStatus(ref resLSit);
            if (!bRes)
            {
                resLSit.Clear();
                bRes = _presenter.LoadModuleActivateStatusRaw(ref resLSit);
            }

            CheckedListBoxItem[] itemCheckArray = resLSit.ToArray();

            checkedListBoxModuleSelect.Items.AddRange(itemCheckArray);
        }

        private void ModuleActivateView_Load(object sender, EventArgs e)
        {
            // Limits the label to 15 pixels narrower than its scrolling panel, so AutoSize wraps
            // the text instead of widening the label; a height of 0 leaves the height unlimited.
            // With the 486-pixel panel the limit is 471.
            labelModuleDescription.MaximumSize = new Size(panelModuleDescriptionContainer.Width - 15, 0);
            ViewShowRefresh(null, 0);
        }

        private void btnExportConfigFile_Click(object sender, EventArgs e)
        {
            // Every item is exported, checked or not; each item's CheckBoxVal status carries the
            // user's choice.
            var getResult = checkedListBoxModuleSelect.Items.ToArray();
            EventTrigger.TriggerEvent(ExportConfigFileEvent, getResult, null);
        }

        private void btnImportActivatelicense_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ImportActivatelicenseEvent, null, null);
        }

        /// <summary>
        /// Checking a feature that is not activated marks it for activation; unchecking it takes
        /// the mark off again, so the export lists only the features the user chose.
        /// </summary>
        private void checkedListBoxModuleSelect_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (e.Index < 0 || e.Index >= checkedListBoxModuleSelect.Items.Count)
                return;
            CheckedListBoxItem item = checkedListBoxModuleSelect.Items[e.Index];
            // Disabled items and items whose value is not a CheckBoxVal keep their state.
            if (!item.Enabled || !(item.Value is ModuleActivatePresenter.CheckBoxVal))
                return;
            var val = (ModuleActivatePresenter.CheckBoxVal)item.Value;
            // Only the switch between not-activated and function-activated is handled. For
            // example, checking an EOmActivateNot item sets EOmActivateFunction, and unchecking it
            // switches it back; any other status stays as it is.
            if (e.State == CheckState.Checked && val.status == (int)ObjectModuleActivateStatus.EOmActivateNot)
                val.status = (int)ObjectModuleActivateStatus.EOmActivateFunction;
            else if (e.State != CheckState.Checked && val.status == (int)ObjectModuleActivateStatus.EOmActivateFunction)
                val.status = (int)ObjectModuleActivateStatus.EOmActivateNot;
            // Writes val back to the item; if CheckBoxVal is a struct, val is a copy and the
            // change would otherwise be lost.
            item.Value = val;
        }

        /// <summary>
        /// Shows the selected feature's name and description (the item's tag).
        /// </summary>
        private void whenSelectedIndexChanged(object sender, EventArgs e)
        {
            int index = checkedListBoxModuleSelect.SelectedIndex;
            if (index < 0 || index >= checkedListBoxModuleSelect.Items.Count)
                return;
            CheckedListBoxItem item = checkedListBoxModuleSelect.Items[index];
            // The item's Description becomes the heading above the description text.
            labelControlShowModuleCaption.Text = item.Description;
            labelModuleDescription.Text = item.Tag?.ToString() ?? string.Empty;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ViewShowRefresh(null, 0);
        }

        private void btnActivateReverse_Click(object sender, EventArgs e)
        {
            _presenter.ActivateReverse();
        }

        /// <summary>
        /// Maps the interface's Name onto the control's own Name, which InitParam sets from the
        /// DocumentInfo.
        /// </summary>
        string IView.Name
        {
            get => Name;
            set => Name = value;
        }
    }
}
