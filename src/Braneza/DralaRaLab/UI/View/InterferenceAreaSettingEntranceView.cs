/*
 * Shows two grids, one of interference zones and one of end-detection objects, bound to data
 * tables owned by the parent view's presenter. Every check change is written both into the table
 * row and into the presenter's uint16IZonesIndex array at the same index. Zone rows toggle on
 * their own, while object rows behave as a single choice. Double-clicking a row checks rights, has
 * the presenter load that entry and asks the parent to switch to page 1 for zones or page 3 for
 * objects. GridViewSet binds the tables and looks columns up by name, so it needs the presenter's
 * tables to exist first.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraEditors.Repository;
using System.Threading;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InterferenceAreaSettingEntranceView : UserControl, InterferenceZoneSubView
    {
        /// <summary>
        /// Captured from the constructing thread, so it is null if the view is built on a thread
        /// without a synchronization context.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// All data access goes through _baseView._presenter. With the default null parent,
        /// GridViewSet catches the resulting exception and returns -1.
        /// </summary>
        public InterferenceAreaSettingsV25View _baseView = null;

        /// <summary>
        /// Radio-looking editor for the zone IsUsed column, but CheckEdit treats each row as an
        /// independent toggle.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit()
        {
            CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio
        };
        /// <summary>
        /// Editor for the object IsUsed column; RadioEdit makes it act as a one-of-many choice.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _radioButton = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit()
        {
            CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio
        };

        public string FocusedColName_IZones
        {
            get => gridView_InterferenceAreas.FocusedColumn.FieldName;
        }
        /// <summary>
        /// The handle is used directly as an index into DataTable rows and the uint16IZonesIndex
        /// arrays. This works because the designer disables sorting, grouping and filtering, so
        /// handles match row positions.
        /// </summary>
        public int FocusedRow_IZones
        {
            get => gridView_InterferenceAreas.FocusedRowHandle;
        }

        public string FocusedColName_ITools
        {
            get => gridView_InterferenceObjects.FocusedColumn.FieldName;
        }

        public int FocusedRow_ITools
        {
            get => gridView_InterferenceObjects.FocusedRowHandle;
        }

        public InterferenceAreaSettingEntranceView(InterferenceAreaSettingsV25View baseView = null)
        {
            InitializeComponent();

            _baseView = baseView;
            SyncContext = SynchronizationContext.Current;

            // The sender of these events is the in-place CheckEdit editor, which is why both
            // handlers cast it.
            _checkEdit.CheckedChanged += CheckEdit;
            _radioButton.CheckedChanged += RadioEdit;
        }

        /// <summary>
        /// Returns 0 on success and -1 if any step throws, such as an unknown column name or a null
        /// presenter; the exception is logged.
        /// </summary>
        public int GridViewSet()
        {
            try
            {
                this.gridControl_InterferenceAreas.DataSource = _baseView._presenter._entranceViewDataTable_IZones;
                // Columns are looked up by field name, so each DataSource is assigned before its
                // columns are configured.
                this.gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed].ColumnEdit = _checkEdit;

                this.gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Index].OptionsColumn.AllowEdit = false;
                this.gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Description].OptionsColumn.AllowEdit = false;


                this.gridControl_InterferenceObjects.DataSource = _baseView._presenter._entranceViewDataTable_ITools;
                this.gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed].ColumnEdit = _radioButton;
                for (int i =0; i < this.gridView_InterferenceAreas.Columns.Count; i++)
                {
                    this.gridView_InterferenceAreas.Columns[i].BestFit();
                }
                for (int i =0; i < this.gridView_InterferenceObjects.Columns.Count; i++)
                {
                    this.gridView_InterferenceObjects.Columns[i].BestFit();
                }


                this.gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Index].OptionsColumn.AllowEdit = false;
                this.gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Description].OptionsColumn.AllowEdit = false;
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }

        void CheckEdit(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit == null) return;
            // Example: checking zone row 2 sets table row 2 IsUsed to true and
            // uint16IZonesIndex[2] to 1; unchecking writes false and 0.
            _baseView._presenter._entranceViewDataTable_IZones.Rows[this.FocusedRow_IZones][InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed] = checkEdit.Checked;

            _baseView._presenter._interferZones.uint16IZonesIndex[FocusedRow_IZones] = checkEdit.Checked ? (UInt16)1 : (UInt16)0;
        }

        void RadioEdit(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit == null) return;

            // An uncheck is undone by setting Checked back to true, so the focused object cannot
            // be switched off from this grid.
            if (!checkEdit.Checked)
            {
                checkEdit.Checked = true;
                return;
            }

            // Every row and array entry is cleared before the focused one is set. If object 1 was
            // active and object 4 is checked, only index 4 ends up as 1.
            foreach (DataRow row in _baseView._presenter._entranceViewDataTable_ITools.Rows)
            {
                row[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed] = false;
            }

            for (int i = 0; i < _baseView._presenter._interferTools.uint16IZonesIndex.Length; i++)
            {
                _baseView._presenter._interferTools.uint16IZonesIndex[i] = 0;
            }

            _baseView._presenter._entranceViewDataTable_ITools.Rows[this.FocusedRow_ITools][InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed] = checkEdit.Checked;
            _baseView._presenter._interferTools.uint16IZonesIndex[FocusedRow_ITools] = checkEdit.Checked ? (UInt16)1 : (UInt16)0;

        }

        private void gridControl_InterferenceAreas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The hit test makes double-clicks on headers or empty space do nothing.
            var info = this.gridView_InterferenceAreas.CalcHitInfo(e.Location);
            if (info.InRow == true)
            {
                Logger.LogOperation(string.Format(UITools.GTR("控制器参数设置-工作原点-干涉区设置-干涉区{0}:双击"), this.FocusedRow_IZones));
                //1、权限检查
                if (_baseView?._presenter?.CheckRights() != true) return;

                // Only zone indexes 0 to 15 open the zone editor.
                if (FocusedRow_IZones < 0 || FocusedRow_IZones >= 16) return;

                if (_baseView?._presenter?.LoadInterferZoneTmpSingle(FocusedRow_IZones) == (int)ERROR_CODE.RET_OK) _baseView?.PageSwitch(1);
            }
        }

        private void gridControl_InterferenceObjects_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var info = this.gridView_InterferenceObjects.CalcHitInfo(e.Location);
            if (info.InRow == true)
            {
                Logger.LogOperation(string.Format(UITools.GTR("控制器参数设置-工作原点-干涉区设置-末端监测对象{0}:双击"), this.FocusedRow_ITools));
                //1、权限检查
                if (_baseView?._presenter?.CheckRights() != true) return;

                if (FocusedRow_ITools < 0 || FocusedRow_ITools > 16) return;
                // The tool status is reloaded first, so the active test below reads current
                // values.
                if (_baseView?._presenter?.LoadInterferToolsStatus() != (int)ERROR_CODE.RET_OK) return;

                bool isAcitve = _baseView._presenter._interferTools.uint16IZonesIndex[FocusedRow_ITools] != 0;

                // An active object (non-zero entry) is not opened for editing; a warning is shown
                // instead of page 3.
                if (isAcitve)
                {
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("激活状态下不允许编辑"), System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    if (_baseView?._presenter?.LoadInterferToolTmpSingle(FocusedRow_ITools) == (int)ERROR_CODE.RET_OK)
                        _baseView?.PageSwitch(3);
                }
            }
        }

        #region 公共方法
        /// <summary>
        /// PageSwitch calls this when page 0 is shown. It asks the presenter to reload and always
        /// reports RET_OK.
        /// </summary>
        int InterferenceZoneSubView.RefreshView()
        {
            _baseView?._presenter?.RefreshData(null, null);
            return (int)ERROR_CODE.RET_OK;
        }
        #endregion
    }
}
