/*
 * Runs a settings page that switches interference zones and end-of-arm monitored tools on and off,
 * and edits them one at a time, through the MelraLia controller. RefreshData reads the 16-slot
 * activation status of zones and tools when the controller is connected, and DataTableBuild turns
 * it into the two tables the view shows. SaveData checks rights and writes both status objects
 * back. LoadInterferZoneTmpSingle and LoadInterferToolTmpSingle fill working objects plus as-read
 * copies, and the SaveInterfer…TmpSingle methods write the working objects. The Validating
 * handlers enforce the numeric and length rules on DevExpress text edits.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security;
using System.Text;
using System.Windows.Forms;

using MelraLia;
using static Braneza.DralaRaLab.BLL.ControllerManager.FormsManage;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class InterferenceAreaSettingsV25Presenter : SimpleParamPresenter<IInterferenceRegionSettingsView>
    {
        /// <summary>
        /// These captions are also the DataTable column names in DataTableBuild, so any lookup of a
        /// column by name must use the same translated text.
        /// </summary>
        public static readonly string ColumnCaption_IsUsed = DTOTools.GTR("激活");
        public static readonly string ColumnCaption_Index = DTOTools.GTR("序号");
        public static readonly string ColumnCaption_Description = DTOTools.GTR("描述");
        /// <summary>
        /// Each message states the range that its rule method below checks, so the message and the
        /// method must change together.
        /// </summary>
        public static readonly string ErrInfo_Description = DTOTools.GTR("备注长度有误, 限制为31个英文字符");
        public static readonly string ErrInfo_IO = DTOTools.GTR("不正确的I/O号, 参数限制为[0,127][512,4607]");
        public static readonly string ErrInfo_Distance = DTOTools.GTR("错误的长度值:参数限制为[0.000, 10000.000]");
        public static readonly string ErrInfo_Distance_NoZero = DTOTools.GTR("错误的长度值:参数限制为(0.000, 10000.000]");
        public static readonly string ErrInfo_Offset_NoZero = DTOTools.GTR("错误的数值:参数限制为[-10000.000, 0.000) , (0.000, 10000.000]");
        public static readonly string ErrInfo_Offset = DTOTools.GTR("错误的数值:参数限制为[-10000.000, 10000.000]");
        public InterferenceAreaSettingsV25Presenter(IInterferenceRegionSettingsView view) : base(view)
        {

        }
        
        /// <summary>
        /// Array and count sizes for the MelraLia interference structures; only
        /// M_IZONE_DESCRIPTION_CHARLENGTH and M_IZONE_INTERFERZONESSTATUSLENGTH are read in this
        /// class.
        /// </summary>
        public const int M_IZONE_DESCRIPTION_CHARLENGTH = 32;
        public const int M_IZONE_FLOATARRAYLENGTH = 6;
        public const int M_IZONE_MTCP_UINTARRAYLENGTH = 4;
        public const int M_IZONE_BALLPOSARRAYLENGTH = 3;
        public const int M_IZONE_TOOLTYPENUM = 4;
        public const int M_IZONE_TOOL_TOOLBOXTYPENUM = 3;
        public const int M_IZONE_TOOLBOX_TYPE3_FLOATARRAY = 13;
        /// <summary>
        /// Number of slots in an activation status object: the row count of each grid table and the
        /// loop bound wherever the status arrays are scanned.
        /// </summary>
        public const int M_IZONE_INTERFERZONESSTATUSLENGTH = 16;
        /// <summary>
        /// Working objects for the single zone or tool being edited, each paired with a Copy that
        /// holds the values as last read from the controller; the Load…TmpSingle methods replace
        /// all of them.
        /// </summary>
        public MelraLia.M_INTERFER_ZONE _interferZoneTmp = null;
        public MelraLia.M_INTERFER_ZONE _interferZoneTmpCopy = null;
        public MelraLia.M_INTERFER_TOOL _interferToolTmp = null;
        public MelraLia.M_INTERFER_TOOL _interferToolTmpCopy = null;

        public MelraLia.M_INTERFER_ZONE_WOBJPARAM _interferZoneWobjParamTmp = null;
        public MelraLia.M_INTERFER_ZONE_WOBJPARAM _interferZoneWobjParamTmpCopy = null;
        public MelraLia.M_INTERFER_ZONE_MTCPTOOLPARAM _interferToolMTCPToolParamTmp = null;
        public MelraLia.M_INTERFER_ZONE_MTCPTOOLPARAM _interferToolMTCPToolParamTmpCopy = null;
        public enum COMBBOXSELECT
        {
            DIAGONAL,
            BASEOFFSET, // 点偏移 
            GETPOINT    // 獲取点位
        }
        /// <summary>
        /// Activation status for zones and for tools, both of type M_INTERFER_ZONES_STATUS; they
        /// stay null until the first refresh, and are replaced by new objects on every load or on a
        /// refresh while disconnected.
        /// </summary>
        public MelraLia.M_INTERFER_ZONES_STATUS _interferZones = null;
        public MelraLia.M_INTERFER_ZONES_STATUS _interferTools = null;
        /// <summary>
        /// Slot number of the first active tool found by RecordIToolActivate; it keeps its previous
        /// value when no slot is active.
        /// </summary>
        public UInt16 _itoolActivate = 0;
        /// <summary>
        /// Grid data sources; DataTableBuild swaps in new instances, so a view bound to the old
        /// object sees an empty table until it rebinds.
        /// </summary>
        public DataTable _entranceViewDataTable_IZones = new DataTable();
        public DataTable _entranceViewDataTable_ITools = new DataTable();

        #region 输入规则检查
        /// <summary>
        /// Two separate valid I/O bands. For example, 127 and 512 pass, while 128 and 511 fall in
        /// the gap and fail.
        /// </summary>
        public bool IOInputRule(int ioIndex)
        {
            if ((ioIndex >= 0 && ioIndex <= 127) || (ioIndex >= 512 && ioIndex <= 4607))
                return true;
            return false;
        }
        /// <summary>
        /// Accepts [0, 10000] with a 0.0001 margin on each end, which absorbs float rounding: 0
        /// passes, -0.001 fails.
        /// </summary>
        public bool DistanceInputRule(float distance)
        {
            if (distance > -0.0001 && distance < (10000.0001)) return true;
            return false;
        }
        /// <summary>
        /// Same as DistanceInputRule but zero is excluded: 0.00005 fails, while 0.001 and 10000
        /// pass.
        /// </summary>
        public bool DistanceInputRule2(float distance)
        {
            if (distance > 0.0001 && distance < (10000.0001)) return true;
            return false;
        }
        /// <summary>
        /// Symmetric range [-10000, 10000], with zero allowed.
        /// </summary>
        public bool OffsetInputRule(float distance)
        {
            if (distance > -10000.0001 && distance < (10000.0001)) return true;
            return false;
        }
        /// <summary>
        /// Same band as OffsetInputRule with a hole around zero: -0.00005 and 0 fail, while -0.5
        /// and 0.5 pass.
        /// </summary>
        public bool OffsetInputRule2(float distance)
        {
            if ((distance < -0.0001 && distance > -10000.0001) ||(distance > 0.0001 && distance < (10000.0001)))
                return true;
            return false;
        }
        /// <summary>
        /// Counts encoded bytes, not characters, and requires fewer than 32. So 31 ASCII characters
        /// pass, but characters that need several bytes in the Encoding.Default encoding use up the
        /// limit faster.
        /// </summary>
        public bool DescriptionLenRule(string description)
        {
            // A null description would throw here; the Validating handler only calls this method
            // with non-empty text.
            byte[] byteArray = Encoding.Default.GetBytes(description);
            if (byteArray.Length >= M_IZONE_DESCRIPTION_CHARLENGTH) return false;
            return true;
        }
        #endregion    
        /// <summary>
        /// WinForms Validating handler for description edits. The five handlers share one pattern:
        /// empty text is accepted, and bad input cancels validation so focus stays in the editor,
        /// sets the editor's ErrorText, selects the text and shows a message box.
        /// </summary>
        public void TextEdit_Description_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            // Empty input is let through without any check, so clearing a field never blocks
            // focus.
            if (string.IsNullOrEmpty(textEdit.Text)) return;
            if (!DescriptionLenRule(textEdit.Text))
            {
                // Setting Cancel keeps focus in the edit until the user enters a valid value or
                // clears the field.
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Description;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Description);
            }
        }
        /// <summary>
        /// Integer input goes through IOInputRule; text that is not an integer, such as "12.5" or
        /// "abc", gets the same message as an out-of-range number.
        /// </summary>
        public void TextEdit_InOut_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if (string.IsNullOrEmpty(textEdit.Text)) return;
            int inNum;
            // The parse failure and the range failure are handled in two separate branches with
            // identical bodies, so a change to one needs the same change in the other.
            if (!int.TryParse(textEdit.Text, out inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_IO;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_IO);
            }
            else if (!IOInputRule(inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_IO;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_IO);
            }
        }
        /// <summary>
        /// float.TryParse uses the current culture, so the decimal separator accepted depends on
        /// the system settings; the parsed value then goes through DistanceInputRule, which allows
        /// zero.
        /// </summary>
        public void TextEdit_Distance_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if (string.IsNullOrEmpty(textEdit.Text)) return;
            float inNum;
            if (!float.TryParse(textEdit.Text, out inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Distance;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Distance);
            }
            else if (!DistanceInputRule(inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Distance;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Distance);
            }
        }
        /// <summary>
        /// Uses DistanceInputRule2, so a zero length such as "0" or "0.00001" is rejected with the
        /// NoZero message.
        /// </summary>
        public void TextEdit_Distance_Validating2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if (string.IsNullOrEmpty(textEdit.Text)) return;
            float inNum;
            if (!float.TryParse(textEdit.Text, out inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Distance_NoZero;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Distance_NoZero);
            }
            else if (!DistanceInputRule2(inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Distance_NoZero;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Distance_NoZero);
            }
        }
        /// <summary>
        /// Uses OffsetInputRule2: any value in [-10000, 10000] except values within 0.0001 of zero.
        /// </summary>
        public void TextEdit_Offset_Validating2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if (string.IsNullOrEmpty(textEdit.Text)) return;
            float inNum;
            if (!float.TryParse(textEdit.Text, out inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Offset_NoZero;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Offset_NoZero);
            }
            else if (!OffsetInputRule2(inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Offset_NoZero;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Offset_NoZero);
            }
        }
        /// <summary>
        /// Uses OffsetInputRule, where zero is a valid offset.
        /// </summary>
        public void TextEdit_Offset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if (string.IsNullOrEmpty(textEdit.Text)) return;
            float inNum;
            if (!float.TryParse(textEdit.Text, out inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Offset;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Offset);
            }
            else if (!OffsetInputRule(inNum))
            {
                e.Cancel = true;
                textEdit.ErrorText = ErrInfo_Offset;
                textEdit.SelectAll();
                XtraMessageBox.Show(ErrInfo_Offset);
            }
        }
        
        #region 数据传输封装

        /// <summary>
        /// Reads the current robot position for a robot-held tool over a fixed workpiece that the
        /// robot does not hold. On any failed precondition or read it logs an error and returns
        /// false, leaving robPos as the read left it.
        /// </summary>
        public bool GetCurPointT2W(ref MelraLia.M_RobPos robPos)
        {
            if (MelraLia.MController.GetInstance() == null)
            {
                BLL.Log.Logger.PrintTranslatedError("取当前点失败");
                return false;
            }
            else
            {
                UInt16 curToolID = MelraLia.MController.GetInstance().GetTool().GetCurrentId();
                MelraLia.M_ToolData curToolData = new M_ToolData();
                MelraLia.MController.GetInstance().GetTool().GetToolParam(curToolID, ref curToolData);
                // The tool must be held by the robot; the workpiece checks below then require a
                // stationary, fixed workpiece.
                if (!curToolData.RobHold)
                {
                    BLL.Log.Logger.PrintTranslatedError("取当前点失败, 使用了非夹持工具");
                    return false;
                }
                UInt16 curWobjId = MelraLia.MController.GetInstance().GetWobj().GetCurrentId();
                MelraLia.M_WobjData wobjData = new M_WobjData();
                MelraLia.MController.GetInstance().GetWobj().GetWobjParam(curWobjId, ref wobjData);
                // The robot-held workpiece test runs first, so a robot-held workpiece is reported
                // as such even if it is also not fixed.
                if (wobjData.RobHold)
                {
                    BLL.Log.Logger.PrintTranslatedError("取当前点失败, 使用了夹持工件");
                    return false;
                }
                else if (!wobjData.UFFix) // 不固定
                {
                    BLL.Log.Logger.PrintTranslatedError("取当前点失败, 使用了非固定工件");
                    return false;
                }
                MelraLia.M_ReadCurPosState readState = MelraLia.M_ReadCurPosState.READ_POS_ERR;
                // The current workpiece id is cast directly to M_ReferObj, so the position is read
                // relative to the active workpiece frame.
                bool ret = MelraLia.MController.GetInstance().GetPosition().GetCurPos(curToolID, (MelraLia.M_ReferObj)(int)curWobjId, ref readState, ref robPos, true);
                // READ_POS_ING, a read still in progress, is also treated as failure, so the
                // caller never gets a partial position.
                if (!ret || readState == M_ReadCurPosState.READ_POS_ERR || readState == M_ReadCurPosState.READ_POS_ING)
                {
                    BLL.Log.Logger.PrintTranslatedError("取当前点失败");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Mirror of GetCurPointT2W: here the tool must not be robot-held and the workpiece must be
        /// robot-held, and the fixed-workpiece check does not apply.
        /// </summary>
        public bool GetCurPointT2F(ref MelraLia.M_RobPos robPos)
        {

            if (MelraLia.MController.GetInstance() == null)
            {
                BLL.Log.Logger.PrintTranslatedError("取当前点失败");

                return false;
            }
            else
            {
                UInt16 curToolID = MelraLia.MController.GetInstance().GetTool().GetCurrentId();
                MelraLia.M_ToolData curToolData = new MelraLia.M_ToolData();
                MelraLia.MController.GetInstance().GetTool().GetToolParam(curToolID, ref curToolData);
                // The tool condition is the reverse of GetCurPointT2W.
                if (curToolData.RobHold)
                {
                    BLL.Log.Logger.PrintTranslatedError("取当前点失败, 使用了夹持工具");
                    return false;
                }
                UInt16 curWobjId = MelraLia.MController.GetInstance().GetWobj().GetCurrentId();
                MelraLia.M_WobjData wobjData = new MelraLia.M_WobjData();
                MelraLia.MController.GetInstance().GetWobj().GetWobjParam(curWobjId, ref wobjData);
                // The workpiece must be carried by the robot; GetCurPointT2W rejects exactly this
                // case.
                if (!wobjData.RobHold)
                {
                    BLL.Log.Logger.PrintTranslatedError("取当前点失败, 使用了非夹持工件");
                    return false;
                }
                // ReferNoSense is passed instead of the workpiece id, unlike GetCurPointT2W.
                MelraLia.M_ReferObj referObj = MelraLia.M_ReferObj.ReferNoSense;
                MelraLia.M_ReadCurPosState readState = MelraLia.M_ReadCurPosState.READ_POS_ERR;
                bool ret = MelraLia.MController.GetInstance().GetPosition().GetCurPos(curToolID, referObj, ref readState, ref robPos, true);
                if (!ret || readState == M_ReadCurPosState.READ_POS_ERR || readState == M_ReadCurPosState.READ_POS_ING)
                {
                    BLL.Log.Logger.PrintTranslatedError("取当前点失败");

                    return false;
                }
                return true;
            }

        }
        #endregion

        #region 数据处理逻辑

        private BLL.ControllerManager.Controller _controller;
        public BLL.ControllerManager.Controller Controller
        {
            get
            {
                return _controller;
            }
            set
            {
                _controller = value;
            }
        }
        /// <summary>
        /// Writes both activation status objects to the controller inside a waiting dialog.
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            BLL.Log.Logger.LogTranslatedOperation("控制器参数配置->工作空间->干涉区设置->保存");
            // The rights check comes before the waiting form, so a refused save shows only the
            // warning logged by CheckRights.
            if (!CheckRights()) return;
            // Zones are written before tools. Each save method checks the connection itself and
            // returns -1 without writing when disconnected.
            BLL.ControllerManager.FormsManage.CreateWaitingForm(DTOTools.GTR("保存干涉区状态中"), DTOTools.GTR("干涉区, 末端监控状态传输中, 请稍后"));
            SaveInterferZonesStatus();
            SaveInterferToolsStatus();
            BLL.ControllerManager.FormsManage.CloseWaitingForm();
            return;
        }
        /// <summary>
        /// Reloads both status objects, then rebuilds the grid tables and repaints. The rebuild
        /// runs on both branches, so the view always reflects the current objects.
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            BLL.Log.Logger.LogTranslatedOperation("控制器参数配置->工作空间->干涉区设置->刷新");
            // The null-conditional chain makes a missing controller instance or connection compare
            // unequal to CONNECTED, so both cases take the offline branch.
            if (MController.GetInstance()?.GetConnection()?.GetConnectionStatus() == MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                LoadInterferZonesStatus();
                LoadInterferToolsStatus();
            }
            else
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedWarning("未连接到控制柜, 无法获取干涉区信息");
                // When offline, empty status objects replace the previous ones, so the grids show
                // default rows instead of stale data.
                _interferZones = new MelraLia.M_INTERFER_ZONES_STATUS();
                _interferTools = new MelraLia.M_INTERFER_ZONES_STATUS();
            }
            // Must run after the status objects are set, because it reads _interferZones and
            // _interferTools directly.
            DataTableBuild();   
            View.RefreshView();
        }

        /// <summary>
        /// Builds fresh zone and tool tables with 16 rows each: active flag, slot number as text,
        /// and remark. Returns 0 on success; on an exception it logs and returns -1.
        /// </summary>
        public int DataTableBuild()
        {
            try
            {
                // The new tables are built in locals first, so an exception while filling them
                // leaves the previous fields untouched.
                DataTable entranceViewDataTable_IZones = new DataTable();
                DataTable entranceViewDataTable_ITools = new DataTable();

                entranceViewDataTable_IZones.Columns.Add(ColumnCaption_IsUsed, typeof(System.Boolean));
                entranceViewDataTable_IZones.Columns.Add(ColumnCaption_Index, typeof(System.String));
                entranceViewDataTable_IZones.Columns.Add(ColumnCaption_Description, typeof(System.String));

                entranceViewDataTable_ITools.Columns.Add(ColumnCaption_IsUsed, typeof(System.Boolean));
                entranceViewDataTable_ITools.Columns.Add(ColumnCaption_Index, typeof(System.String));
                entranceViewDataTable_ITools.Columns.Add(ColumnCaption_Description, typeof(System.String));

                for (int i = 0; i < M_IZONE_INTERFERZONESSTATUSLENGTH; i++)
                {
                    // The index column holds the slot number as a string, from "0" to "15". The ?.
                    // operator means a null status object yields null cells instead of an
                    // exception.
                    entranceViewDataTable_IZones.Rows.Add(_interferZones?.uint16IZonesIndex[i], i.ToString(), _interferZones?.cRemarks[i]);
                }
                for (int i = 0; i < M_IZONE_INTERFERZONESSTATUSLENGTH; i++)
                {
                    entranceViewDataTable_ITools.Rows.Add(_interferTools?.uint16IZonesIndex[i], i.ToString(), _interferTools?.cRemarks[i]);
                }

                // The old tables are emptied before the fields are reassigned, so any binding
                // still pointing at them shows no rows.
                _entranceViewDataTable_IZones.Rows.Clear();
                _entranceViewDataTable_IZones.Columns.Clear();
                _entranceViewDataTable_ITools.Rows.Clear();
                _entranceViewDataTable_ITools.Columns.Clear();

                _entranceViewDataTable_IZones = entranceViewDataTable_IZones;
                _entranceViewDataTable_ITools = entranceViewDataTable_ITools;

                return 0;
            }
            catch (Exception ex)
            {
                // On failure the previous tables stay in place, whether they were left intact or
                // already cleared.
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Replaces _interferZones with a new object and reads the controller's zone activation
        /// status into it. A non-zero controller code is logged and returned as is.
        /// </summary>
        public virtual int LoadInterferZonesStatus()
        {
            _interferZones = new MelraLia.M_INTERFER_ZONES_STATUS();
            int ret = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MReadInterferenceZoneActivateStatus(ref _interferZones);
            // The code is inserted into the translated text by replacing "{0}" with Replace, not
            // with string.Format.
            if (ret != 0)
                BLL.Log.Logger.PrintTranslatedError(DTOTools.GTR("获取干涉区激活信息失败:{0}").Replace("{0}", ret.ToString()));
            return ret;
        }
        /// <summary>
        /// Same as LoadInterferZonesStatus for tools. In addition, _itoolActivate is updated, but
        /// only after a successful read.
        /// </summary>
        public virtual int LoadInterferToolsStatus()
        {
            _interferTools = new MelraLia.M_INTERFER_ZONES_STATUS();
            int ret = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MReadInterferenceToolActivateStatus(ref _interferTools);

            if (ret != 0)
            {
                BLL.Log.Logger.PrintTranslatedError(DTOTools.GTR("获取末端监测对象激活信息失败:{0}").Replace("{0}", ret.ToString()));
                return ret;
            }
            // Records the active tool slot only when the status was read successfully, so a failed
            // read keeps the previous slot.
            RecordIToolActivate();
            return ret;
        }
        /// <summary>
        /// Scans the tool status for the first non-zero slot. For example, with flags 0,0,1,0… it
        /// stores 2.
        /// </summary>
        private void RecordIToolActivate()
        {
            for (ushort i = 0; i < M_IZONE_INTERFERZONESSTATUSLENGTH; i++)
            {
                // The break means only the lowest active slot is kept if several are set.
                if (_interferTools.uint16IZonesIndex[i] != 0)
                {
                    _itoolActivate = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Returns -1 only when not connected. A failed write is logged but still returns 0, so
        /// callers cannot tell a failed write from a successful one by the result.
        /// </summary>
        public int SaveInterferZonesStatus()
        {
            // Same connection test as RefreshData; this guard lets SaveData call the method
            // without checking first.
            if (MController.GetInstance()?.GetConnection()?.GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                return -1;
            int ret = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MWriteInterferenceZoneActivateStatus(ref _interferZones);
            if (ret != 0)
                BLL.Log.Logger.PrintTranslatedError(DTOTools.GTR("保存干涉区激活状态失败:{0}").Replace("{0}", ret.ToString()));
            else
                BLL.Log.Logger.PrintTranslatedMessage("保存干涉区激活状态成功");
            // The return is 0 on both the success and failure branches above.
            return 0;
        }
        /// <summary>
        /// Tool version of SaveInterferZonesStatus, with the same return convention.
        /// </summary>
        public int SaveInterferToolsStatus()
        {
            if (MController.GetInstance()?.GetConnection()?.GetConnectionStatus() != MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                return -1;
            int ret = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MWriteInterferenceToolActivateStatus(ref _interferTools);
            if (ret != 0)
            {
                BLL.Log.Logger.PrintTranslatedError(DTOTools.GTR("保存末端监测对象激活状态失败:{0}").Replace("{0}", ret.ToString()));
            }
            else
            {
                BLL.Log.Logger.PrintTranslatedMessage("保存末端监测对象激活状态成功");
                // After a successful write, the active slot is recomputed from the status that was
                // just written.
                RecordIToolActivate();
            }
            return 0;
        }
        /// <summary>
        /// Prepares one zone for editing. It makes new working and copy objects, reads the zone
        /// definition and then its workpiece parameters, and copies each into its Copy only after
        /// that read succeeds. It returns the first non-zero controller code, or 0.
        /// </summary>
        public virtual int LoadInterferZoneTmpSingle(int iZoneIndex)
        {
            _interferZoneTmp = new MelraLia.M_INTERFER_ZONE();
            _interferZoneTmpCopy = new MelraLia.M_INTERFER_ZONE();

            _interferZoneWobjParamTmp = new MelraLia.M_INTERFER_ZONE_WOBJPARAM();
            _interferZoneWobjParamTmpCopy = new MelraLia.M_INTERFER_ZONE_WOBJPARAM();


            // The index is set on the object before the by-ref read. Convert.ToUInt16 throws for
            // negative indices, and Convert.ToByte below throws for values above 255.
            _interferZoneTmp.u16Index = Convert.ToUInt16(iZoneIndex);
            int retIZone = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MReadInterferenceZoneSingle(ref _interferZoneTmp);
            if (retIZone != 0)
            {
                BLL.Log.Logger.PrintTranslatedError(DTOTools.GTR("获取 干涉区{0} 信息失败:{1}").Replace("{0}", iZoneIndex.ToString()).Replace("{1}", retIZone.ToString()));
                return retIZone;
            }
            // If the workpiece read below fails, the zone Copy is already filled while the
            // workpiece Copy stays a fresh default object.
            _interferZoneTmp.CopyTo(_interferZoneTmpCopy);
            // The same "{0}/{1}" message is logged for both reads, so the log does not show which
            // of the two reads failed.
            int retWobj = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MReadInterferenceZoneWobjParam(Convert.ToByte(iZoneIndex), ref _interferZoneWobjParamTmp);
            if (retWobj != 0)
            {
                BLL.Log.Logger.PrintTranslatedError(DTOTools.GTR("获取 干涉区{0} 信息失败:{1}").Replace("{0}", iZoneIndex.ToString()).Replace("{1}", retWobj.ToString()));
                return retWobj;
            }
            _interferZoneWobjParamTmp.CopyTo(_interferZoneWobjParamTmpCopy);
            return retWobj;
        }
        /// <summary>
        /// Tool counterpart of LoadInterferZoneTmpSingle: it reads the tool definition, then its
        /// MTCP tool parameters, with the same copy-after-success order and the same return
        /// convention.
        /// </summary>
        public virtual int LoadInterferToolTmpSingle(int iToolIndex)
        {
            _interferToolTmp = new MelraLia.M_INTERFER_TOOL();
            _interferToolTmpCopy = new MelraLia.M_INTERFER_TOOL();

            _interferToolMTCPToolParamTmp = new MelraLia.M_INTERFER_ZONE_MTCPTOOLPARAM();
            _interferToolMTCPToolParamTmpCopy = new MelraLia.M_INTERFER_ZONE_MTCPTOOLPARAM();


            // The tool index is set before the by-ref read, the same as for zones.
            _interferToolTmp.u16Index = Convert.ToUInt16(iToolIndex);
            int retITool = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MReadInterferenceToolSingle(ref _interferToolTmp);
            if (retITool != 0)
            {
                BLL.Log.Logger.PrintTranslatedError(DTOTools.GTR("获取 末端监测对象{0} 信息失败:{1}").Replace("{0}", iToolIndex.ToString()).Replace("{1}", retITool.ToString()));
                return retITool;
            }
            // Taken right after the tool read, before the MTCP parameter read that may still fail.
            _interferToolTmp.CopyTo(_interferToolTmpCopy);
            int retMTCPTool = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MReadInterToolMTCPToolParam(Convert.ToByte(iToolIndex), ref _interferToolMTCPToolParamTmp);
            if (retMTCPTool != 0)
            {
                BLL.Log.Logger.PrintTranslatedError(DTOTools.GTR("获取 末端监测对象{0} 信息失败:{1}").Replace("{0}", iToolIndex.ToString()).Replace("{1}", retMTCPTool.ToString()));
                return retMTCPTool;
            }
            _interferToolMTCPToolParamTmp.CopyTo(_interferToolMTCPToolParamTmpCopy);
            return retMTCPTool;
        }
        /// <summary>
        /// Writes only the working zone object; the workpiece parameter object is not written here.
        /// The controller code is returned unchanged.
        /// </summary>
        public virtual int SaveInterferZoneTmpSingle()
        {
            int ret = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MWriteInterferenceZoneSingle(ref _interferZoneTmp);
            // A return of 61166 gets its own "wrong parameter" message, 0 is success, and every
            // other code gets a generic failure message.
            if (Convert.ToDecimal(61166) == (long)ret)
                BLL.Log.Logger.PrintTranslatedError("保存干涉区配置失败, 写入了错误的参数");
            else if (ret == 0)
                BLL.Log.Logger.PrintTranslatedMessage("保存干涉区配置成功");
            else
                BLL.Log.Logger.PrintTranslatedError("保存干涉区配置失败");
            return ret;
        }

        /// <summary>
        /// Tool counterpart of SaveInterferZoneTmpSingle, with the same 61166 / 0 / other handling
        /// and the code returned unchanged.
        /// </summary>
        public virtual int SaveInterferToolTmpSingle()
        {
            int ret = MelraLia.MController.GetInstance().GetInterferenceZonesAndTools().MWriteInterferenceToolSingle(ref _interferToolTmp);
            if (Convert.ToDecimal(61166) == (long)ret)
                BLL.Log.Logger.PrintTranslatedError("保存末端监测对象配置失败, 写入了错误的参数");
            else if (ret == 0)
                BLL.Log.Logger.PrintTranslatedMessage("保存末端监测对象配置成功");
            else
                BLL.Log.Logger.PrintTranslatedError("保存末端监测对象配置失败");
            return ret;
        }
        /// <summary>
        /// Four checks run in order, and the first one that fails logs its warning and returns
        /// false.
        /// </summary>
        public virtual bool CheckRights()
        {
            var mode = BLL.ControllerManager.ControllerManager.GetActiveController().UserAuthority.Authority;
            // The authority enum is compared as an integer, so only levels with a value of 3 or
            // higher may change settings.
            if ((int)mode < 3)
            {
                BLL.Log.Logger.PrintTranslatedWarning("当前用户不包含此项操作权限!");
                return false;
            }
            // Control must currently sit with AUTHORITY_TEACHPAD; otherwise the change is refused.
            var ctlAuthority = MelraLia.MController.GetInstance().GetControlAuthority();
            if (ctlAuthority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                BLL.Log.Logger.PrintTranslatedWarning("控制权不在应用软件端,不允许修改");
                return false;
            }
            var runMode = MController.GetInstance().GetRunMode().GetMode();
            if (M_RunMode.RUN_MODE_REAPPEAR == runMode)
            {
                BLL.Log.Logger.PrintTranslatedWarning("自动模式不允许设置");
                return false;
            }
            MControllerRunStatus runStatus = MelraLia.MController.GetInstance().GetRunStatus();
            if (MControllerRunStatus.CONTROLLER_RUN_STATUS_START == runStatus)
            {
                BLL.Log.Logger.PrintTranslatedWarning("程序运行中禁止设置");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requires exactly one active tool slot in _interferTools. Zero active slots, or two or
        /// more such as slots 1 and 4, both log a warning and return false.
        /// </summary>
        public virtual bool CheckCheckBoxs()
        {
            int activeNum = 0;
            for (int i = 0; i < M_IZONE_INTERFERZONESSTATUSLENGTH; i++)
            {
                if (_interferTools.uint16IZonesIndex[i] != (UInt16)0)
                    activeNum++;
            }
            // The check counts active slots rather than just finding one, so an empty selection is
            // rejected just as multiple selections are.
            if (activeNum != 1)
            {
                BLL.Log.Logger.PrintTranslatedWarning("错误的末端监测对象配置");
                return false;
            }
            return true;
        }
        #endregion
    }
}
