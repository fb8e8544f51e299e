/*
 * Shows an interference-zone grid, an end-monitored-object grid and a trigger-mode combo, all fed
 * from the presenter held by the parent view given to the constructor. GridViewSet binds both
 * grids to the presenter's DataTables, and ComboBoxSet copies the presenter's CPosWay into the
 * combo. Ticking a check cell writes both the DataTable row and the presenter's uint16IZonesIndex
 * flag array; the object grid allows only one ticked row. Double-clicking a row checks rights,
 * loads that item and asks the parent to switch page. Changing the combo stores the mode in the
 * presenter and sends it to the controller.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SP_InterferenceAreaSettingEntranceView : UserControl, InterferenceZoneSubView
    {
        /// <summary>
        /// Taken from SynchronizationContext.Current when the control is built, so it is null if
        /// the control is created on a thread that has none.
        /// </summary>
        public System.Threading.SynchronizationContext SyncContext { get; private set; }
        
        public string FocusedColName_IZones => gridView_InterferenceAreas.FocusedColumn.FieldName;
        /// <summary>
        /// Row handles index straight into the DataTable rows and the flag arrays; sorting,
        /// filtering and grouping are turned off in the designer, which keeps handles in table
        /// order.
        /// </summary>
        public int FocusedRow_IZones => gridView_InterferenceAreas.FocusedRowHandle;
        public string FocusedColName_ITools => gridView_InterferenceObjects.FocusedColumn.FieldName;
        public int FocusedRow_ITools => gridView_InterferenceObjects.FocusedRowHandle;

        /// <summary>
        /// GridViewSet, ComboBoxSet and the edit handlers dereference this without a null check, so
        /// they need a base view with a presenter.
        /// </summary>
        public SP_InterferenceAreaSettingsV25View _baseView = null;

        /// <summary>
        /// One editor shared by every cell of the zone grid's IsUsed column; each zone is ticked
        /// independently.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _checkEdit = 
            new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit { CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined };
        /// <summary>
        /// Shared by the object grid's IsUsed column; RadioEdit makes it behave as a single choice.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _radioButton = 
            new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit { CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined };

        public SP_InterferenceAreaSettingEntranceView(SP_InterferenceAreaSettingsV25View baseView = null)
        {
            InitializeComponent();

            _baseView = baseView;

            SyncContext = System.Threading.SynchronizationContext.Current;

            _checkEdit.CheckedChanged += CheckEdit;
            _radioButton.CheckedChanged += RadioEdit;

            // Must run after InitializeComponent, which creates the combo; it fills the items but
            // leaves SelectedIndex unset.
            CombboxEditInit();
        }

        /// <summary>
        /// Returns 0 on success; any exception, such as a column missing from the bound table, is
        /// logged and gives -1.
        /// </summary>
        public int GridViewSet()
        {
            try
            {
                gridControl_InterferenceAreas.DataSource = _baseView._presenter._entranceViewDataTable_IZones;

                gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed].ColumnEdit = _checkEdit;
                // Widths are shares of the grid width, for example 570 gives 57, 57 and 456
                // pixels, which add up to the full 570.
                gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed].Width = (int)(gridControl_InterferenceAreas.Size.Width * 0.1);
                gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Index].Width = (int)(gridControl_InterferenceAreas.Size.Width * 0.1);
                gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Description].Width = (int)(gridControl_InterferenceAreas.Size.Width * 0.8);

                gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Index].OptionsColumn.AllowEdit = false;
                gridView_InterferenceAreas.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Description].OptionsColumn.AllowEdit = false;


                // Both grids look up columns by the presenter's caption constants, so the tables
                // must use those names as column names.
                gridControl_InterferenceObjects.DataSource = _baseView._presenter._entranceViewDataTable_ITools;
  
                gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed].ColumnEdit = _radioButton;
                gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed].Width = (int)(gridControl_InterferenceObjects.Size.Width * 0.1);
                gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Index].Width = (int)(gridControl_InterferenceObjects.Size.Width * 0.1);
                gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Description].Width = (int)(gridControl_InterferenceObjects.Size.Width * 0.8);

                gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Index].OptionsColumn.AllowEdit = false;
                gridView_InterferenceObjects.Columns[InterferenceAreaSettingsV25Presenter.ColumnCaption_Description].OptionsColumn.AllowEdit = false;

                return 0;
            }
            catch (Exception ex)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
                return -1;
            }
        }
        
        public int ComboBoxSet()
        {
            // The handler is detached while the index is set from code, so loading the value does
            // not write it back to the controller.
            comboBoxEdit_TriggerWay.SelectedIndexChanged -= ComboBoxEdit_TriggerWay_SelectedIndexChanged;
            switch(_baseView._presenter.CPosWay)
            {
                case 0:
                case 1:
                case 2:
                    comboBoxEdit_TriggerWay.SelectedIndex = _baseView._presenter.CPosWay;
                    break;
                // A CPosWay outside 0 to 2 shows the first item, but CPosWay itself stays
                // unchanged; for example, 5 displays index 0 and the presenter still holds 5.
                default:
                    comboBoxEdit_TriggerWay.SelectedIndex = 0;
                    break;
            }
            comboBoxEdit_TriggerWay.SelectedIndexChanged += ComboBoxEdit_TriggerWay_SelectedIndexChanged;

            return 0;
        }

        private void CheckEdit(object sender, EventArgs e)
        {
            if(sender is CheckEdit edit)
            {
                // The row and the flag array are written at the same focused index, so both stay
                // in step, with 1 for ticked and 0 for not.
                _baseView._presenter._entranceViewDataTable_IZones.Rows[FocusedRow_IZones][InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed] = edit.Checked;
                _baseView._presenter._interferZones.uint16IZonesIndex[FocusedRow_IZones] = edit.Checked ? (ushort)1 : (ushort)0;
            }
        }

        private void RadioEdit(object sender, EventArgs e)
        {
            if (sender is CheckEdit edit)
            {
                // Setting Checked back to true undoes an untick and raises CheckedChanged again,
                // which comes back in through the else branch.
                if(edit.Checked == false)
                {
                    edit.Checked = true;
                }
                else
                {
                    // Every row and flag is cleared before the focused one is set, so at most one
                    // object is active. With four rows and row 1 focused, the array ends as 0, 1,
                    // 0, 0.
                    foreach (System.Data.DataRow row in _baseView._presenter._entranceViewDataTable_ITools.Rows)
                    {
                        row[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed] = false;
                    }

                    for (int i = 0; i < _baseView._presenter._interferTools.uint16IZonesIndex.Length; i++)
                        _baseView._presenter._interferTools.uint16IZonesIndex[i] = 0;

                    _baseView._presenter._entranceViewDataTable_ITools.Rows[FocusedRow_ITools][InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed] = edit.Checked;
                    _baseView._presenter._interferTools.uint16IZonesIndex[FocusedRow_ITools] = (edit.Checked ? (ushort)1 : (ushort)0);
                }
            }
        }

        private void gridControl_InterferenceAreas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 大于0才让切换
            GridHitInfo hitInfo = gridView_InterferenceAreas.CalcHitInfo(e.Location);
            // InRow is false for a click on a header or on empty grid space, so only a click on a
            // data row acts.
            if (hitInfo.InRow)
            {
                BLL.Log.Logger.LogOperation(DTOTools.GTR("控制器参数设置-安全参数监控设置") + "-" + DTOTools.GTR("笛卡尔位置监控") + "-" + DTOTools.GTR("笛卡尔位置监控") + ":" + DTOTools.GTR("双击") + ":" + FocusedRow_IZones);
                // The double-click is logged before the rights check, so refused attempts are
                // recorded too.
                if (_baseView?._presenter?.CheckRights() != true)
                    return;

                // Only rows 0 to 15 open the editor, and only when the single-zone load returns 0;
                // page 1 is the zone editor.
                if (FocusedRow_IZones >= 0 && FocusedRow_IZones < 16 && _baseView?._presenter?.LoadInterferZoneTmpSingle(FocusedRow_IZones) == 0)
                    _baseView?.PageSwitch(1);
            }
        }

        private void gridControl_InterferenceObjects_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 大于0才让切换
            GridHitInfo hitInfo = gridView_InterferenceObjects.CalcHitInfo(e.Location);
            if (hitInfo.InRow)
            {
                BLL.Log.Logger.LogOperation(DTOTools.GTR("控制器参数设置-安全参数监控设置") + "-" + DTOTools.GTR("笛卡尔位置监控") + "-" + DTOTools.GTR("末端监测对象") + ":" + DTOTools.GTR("双击") + ":" + FocusedRow_ITools);
                if (_baseView?._presenter?.CheckRights() != true)
                    return;

                // Here the bound is inclusive, so handle 16 gets through, unlike the zone grid's
                // limit of 15.
                if (FocusedRow_ITools < 0 || FocusedRow_ITools > 16)
                    return;
                
                // The object status is reloaded first, so the active-flag test below reads the
                // presenter's refreshed values.
                if (_baseView?._presenter?.LoadInterferToolsStatus() != 0)
                    return;

                if (_baseView._presenter._interferTools.uint16IZonesIndex[FocusedRow_ITools] != 0)
                {
                    // 使用中的禁止修改.
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("激活状态下不允许编辑"), MessageBoxIcon.Warning);
                    return;
                }

                // Page 3 opens only for an inactive object whose single load returns 0.
                if (_baseView?._presenter?.LoadInterferToolTmpSingle(FocusedRow_ITools) == 0)
                    _baseView?.PageSwitch(3);
            }
        }

        /// <summary>
        /// An explicit interface member, so it is reached only through an InterferenceZoneSubView
        /// reference; it always returns 0.
        /// </summary>
        int InterferenceZoneSubView.RefreshView()
        {
            _baseView?._presenter?.RefreshData(null, null);
            return 0;
        }

        private void CombboxEditInit()
        {
            // HideTextEditor makes the combo pick-only, so SelectedIndex can only be -1 or one of
            // the three item positions.
            comboBoxEdit_TriggerWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_TriggerWay.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // The item order sets the values 0, 1 and 2 that both switch statements and CPosWay
            // rely on.
            comboBoxEdit_TriggerWay.Properties.Items.AddRange((new object[] { DTOTools.GTR("不生效"), DTOTools.GTR("永久生效"), DTOTools.GTR("I/O触发") }));
            comboBoxEdit_TriggerWay.SelectedIndexChanged += ComboBoxEdit_TriggerWay_SelectedIndexChanged;
        }

        private void ComboBoxEdit_TriggerWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1, when nothing is selected, falls to default and changes nothing.
            switch (comboBoxEdit_TriggerWay.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    {
                        byte triggerWay = (byte)comboBoxEdit_TriggerWay.SelectedIndex;
                        _baseView._presenter.CPosWay = triggerWay;
                        // The presenter is updated before the controller call, and the value is
                        // passed by ref as a single byte.
                        MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_Byte(25, ref triggerWay);
                        break;
                    }
                default:
                    break;
            }
        }
    }
}
