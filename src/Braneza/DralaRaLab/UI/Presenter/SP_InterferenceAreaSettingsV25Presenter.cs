/*
 * Presents and edits the controller's Cartesian position monitoring safety parameters: a mode byte
 * plus a status slot (index value and remarks) for each interference zone and each end-monitored
 * tool. Reads pull a module block with MRead and then copy slots out with MGet_*, filling the
 * inherited _interferZones/_interferTools objects. RefreshData turns these into two three-column
 * DataTables for the view. Saves stage values with MSet_*, ask the user to confirm, then push the
 * listed module ids to the controller in one MWrite call. The single-item saves rely on
 * _interferZoneTmp/_interferToolTmp, which LoadInterferZoneTmpSingle/LoadInterferToolTmpSingle
 * fill, including their u16Index.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{

    /// <summary>
    /// Overrides the load, save and rights-check hooks of InterferenceAreaSettingsV25Presenter; the
    /// _interfer* fields, DataTables, column captions and View used here come from that base class.
    /// </summary>
    public class SP_InterferenceAreaSettingsV25Presenter : InterferenceAreaSettingsV25Presenter
    {
        #region 赋值界面显示结果

        /// <summary>
        /// Mode byte exchanged by ref with MSet_SP_Byte/MGet_SP_Byte under the KARTI module; its
        /// values 0, 1 and 2 are the keys of TriggerDict.
        /// </summary>
        public byte CPosWay = 0; //笛卡尔位置监控
        /// <summary>
        /// Substituted for "{0}" in waiting-form texts and passed to MGetErrorText, so every result
        /// message here, including zone and tool saves, carries this caption.
        /// </summary>
        public string ParaCaption;

        /// <summary>
        /// Used only in the waiting-form texts of SaveInterferZoneTmpSingle and
        /// SaveInterferToolTmpSingle respectively.
        /// </summary>
        public string InterferZoneCaption;
        public string InterferToolCaption;

        /// <summary>
        /// Maps a CPosWay value to its display label; SaveData uses it only to build the operation
        /// log text.
        /// </summary>
        public Dictionary<int, string> TriggerDict = null;
        #endregion

        #region 控制器主动查询数据刷新

        #region 构造函数
        /// <summary>
        /// All captions and trigger labels are computed once here and reused by every later load
        /// and save.
        /// </summary>
        public SP_InterferenceAreaSettingsV25Presenter(IInterferenceRegionSettingsView view) : base(view)
        {
            ParaCaption = DTOTools.GTR("笛卡尔位置监控");

            InterferZoneCaption = DTOTools.GTR("干涉区");
            InterferToolCaption = DTOTools.GTR("末端监测对象");
            TriggerDict = new Dictionary<int, string>()
            {
                {0, DTOTools.GTR("不生效") },
                {1, DTOTools.GTR("永久生效") },
                {2, DTOTools.GTR("I/O触发") },
            };
        }
        #endregion

        /// <summary>
        /// 安全参数下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            // Order matters: log, rights check, checkbox check, stage mode and status slots,
            // confirm, then transfer. A declined confirmation returns after staging, without
            // calling MWrite.
            try
            {
                // A key outside 0..2 adds no suffix; e.g. CPosWay = 2 appends ": " plus the I/O
                // trigger label, while 5 appends nothing.
                var modeStr = TriggerDict.ContainsKey(CPosWay) ? ": " + TriggerDict[CPosWay] : "";
                // The log is written before the rights check, so rejected attempts are recorded
                // too.
                Logger.LogOperation(DTOTools.GTR("控制器参数设置-安全参数监控设置") + "-" + DTOTools.GTR("笛卡尔位置监控") + ":" + DTOTools.GTR("保存") + modeStr);

                if (!this.CheckRights()) return;

                if (!CheckCheckBoxs()) return;

                // Stages the mode byte only; nothing reaches the controller until MWrite below.
                MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_Byte((int)EM_SafeParaSendModule.KARTI, ref CPosWay);

                // One tmpZ is reused for every slot; each iteration overwrites both fields before
                // staging it.
                M_INTERFER_ZONE_STATUS tmpZ = new M_INTERFER_ZONE_STATUS();
                //干涉区
                for (int i = 0; i < (int)EM_SafeParaSendModule_Size.KARTI_STATUS; i++)
                {
                    // Zone k goes to module KARTI_STATUS + k, for k from 0 to N-1, where N is
                    // EM_SafeParaSendModule_Size.KARTI_STATUS.
                    tmpZ.uint16IZoneIndex = _interferZones.uint16IZonesIndex[i];
                    tmpZ.cRemarks = _interferZones.cRemarks[i];
                    MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_IZONE_STATUS((int)EM_SafeParaSendModule.KARTI_STATUS + i, 0, ref tmpZ);
                }
                //工具
                for (int i = (int)EM_SafeParaSendModule_Size.KARTI_STATUS; i < (int)EM_SafeParaSendModule_Size.KARTI_STATUS * 2; i++)
                {
                    // Here i runs from N to 2N-1, so i - N maps back to tool 0..N-1 while the
                    // module id continues after the zones; with N = 4, i = 4 stages tool 0 into
                    // module KARTI_STATUS + 4.
                    tmpZ.uint16IZoneIndex = _interferTools.uint16IZonesIndex[i - (int)EM_SafeParaSendModule_Size.KARTI_STATUS];
                    tmpZ.cRemarks = _interferTools.cRemarks[i - (int)EM_SafeParaSendModule_Size.KARTI_STATUS];
                    MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_IZONE_STATUS((int)EM_SafeParaSendModule.KARTI_STATUS + i, 0, ref tmpZ);
                }

                // The confirmation comes after staging, so the staged values stay in the manager
                // even if the user answers No.
                var confirmRes = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认保存功能安全参数?"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo);
                if (confirmRes != DialogResult.Yes) return;

                FormsManage.CreateWaitingForm(DTOTools.GTR("保存{0}配置中").Replace("{0}", ParaCaption), DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}", ParaCaption));

                // The write list has 2N + 1 entries: the mode module first, then every zone and
                // tool slot; with N = 4 it is [KARTI, KARTI_STATUS+0 ... KARTI_STATUS+7], nine
                // ids.
                int[] SendArrayDecare = new int[2 * (int)EM_SafeParaSendModule_Size.KARTI_STATUS + 1];
                //数组第一个元素为EM_SafeParaSendModule.KARTI
                SendArrayDecare[0] = (int)EM_SafeParaSendModule.KARTI;
                for (int i = 0; i < 2 * (int)EM_SafeParaSendModule_Size.KARTI_STATUS; ++i)
                {
                    SendArrayDecare[1 + i] = (int)EM_SafeParaSendModule.KARTI_STATUS + i;
                }

                // MWrite returns a result code; PrintSaveRes treats 0 as success and anything else
                // as an error.
                int res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MWrite(SendArrayDecare);

                FormsManage.CloseWaitingForm();

                PrintSaveRes(res);
                
            }
            catch (Exception ex)
            {
                FormsManage.CloseWaitingForm();

                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 安全参数获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            // Each refresh is logged whether or not a controller is connected.
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-安全参数监控设置") + "-" + DTOTools.GTR("笛卡尔位置监控") + ":" + DTOTools.GTR("刷新"));

            // The null-conditional chain makes a missing instance or connection compare unequal,
            // so that case falls to the offline branch.
            if (MController.GetInstance()?.GetConnection()?.GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                FormsManage.CreateWaitingForm(DTOTools.GTR("读取{0}配置中").Replace("{0}", ParaCaption), DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}", ParaCaption));

                // The load methods report their own failures through PrintRefreshRes; their return
                // codes are not checked here, and after a failure the shared objects keep only the
                // slots read before it.
                LoadInterferZonesStatus();

                LoadInterferToolsStatus();

                FormsManage.CloseWaitingForm();
            }
            else
            {
                Logger.PrintWarning(DTOTools.GTR("未连接到控制柜, 无法获取{0}配置信息").Replace("{0}", ParaCaption));

                // Offline, both status objects are replaced with empty ones, so the tables below
                // show default rows.
                _interferZones = new MelraLia.M_INTERFER_ZONES_STATUS();
                _interferTools = new MelraLia.M_INTERFER_ZONES_STATUS();
            }

            try
            {
                // New tables are built with three columns: an in-use flag, a display index and the
                // remarks text.
                DataTable ZonesStatus = new DataTable();
                DataTable ToolsStatus = new DataTable();

                ZonesStatus.Columns.Add(ColumnCaption_IsUsed, typeof(bool));
                ZonesStatus.Columns.Add(ColumnCaption_Index, typeof(string));
                ZonesStatus.Columns.Add(ColumnCaption_Description, typeof(string));

                ToolsStatus.Columns.Add(ColumnCaption_IsUsed, typeof(bool));
                ToolsStatus.Columns.Add(ColumnCaption_Index, typeof(string));
                ToolsStatus.Columns.Add(ColumnCaption_Description, typeof(string));


                // Rows follow the Refresh sizes; the shown index is 1-based, so slot 0 appears as
                // "1".
                for (int i = 0; i < (int)EM_SafeParaRefreshModule_Size.INTERFER_ZONE_STATUS; ++i)
                {
                    // The slot's index value fills the bool in-use column; if _interferZones is
                    // null, ?. yields null for those cells.
                    ZonesStatus.Rows.Add(_interferZones?.uint16IZonesIndex[i], (i + 1).ToString(), _interferZones?.cRemarks[i]);
                }

                for (int i = 0; i < (int)EM_SafeParaRefreshModule_Size.INTERFER_TOOL_STATUS; ++i)
                {
                    ToolsStatus.Rows.Add(_interferTools?.uint16IZonesIndex[i], (i + 1).ToString(), _interferTools?.cRemarks[i]);
                }


                // The old tables are emptied before the references are swapped, so anything still
                // holding the old table objects sees them cleared.
                this._entranceViewDataTable_IZones.Rows.Clear();
                this._entranceViewDataTable_IZones.Columns.Clear();
                this._entranceViewDataTable_ITools.Rows.Clear();
                this._entranceViewDataTable_ITools.Columns.Clear();
                _entranceViewDataTable_IZones = ZonesStatus;
                _entranceViewDataTable_ITools = ToolsStatus;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // An exception here returns early, so RefreshView is not called and the view keeps
                // its previous state.
                return;
            }

            this.View.RefreshView();
        }

        /// <summary>
        /// 干涉区有效状态
        /// </summary>
        public override int LoadInterferZonesStatus()
        {
            // A fresh object each call keeps entries from an earlier read from surviving a failed
            // one.
            _interferZones = new MelraLia.M_INTERFER_ZONES_STATUS();

            // Reset first so a failed read leaves the mode at 0 rather than a stale value.
            CPosWay = 0;
            // Pulls one unit of the KARTI module into the manager; MGet_SP_Byte then copies it
            // into CPosWay.
            int res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MRead((int)EM_SafeParaRefreshModule.KARTI, 0, 1);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }
            // Any nonzero result is printed and returned at once, skipping the status reads.
            res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_Byte((int)EM_SafeParaRefreshModule.KARTI, ref CPosWay, false);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            //读取干涉区配置状态
            res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MRead((int)EM_SafeParaRefreshModule.KARTI_STATUS, 0, (int)EM_SafeParaRefreshModule_Size.KARTI_STATUS);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }
            // One status object is reused for every slot; its fields are copied into the arrays
            // before the next read.
            M_INTERFER_ZONE_STATUS interferZoneStatus = new M_INTERFER_ZONE_STATUS();
            for (int i = 0; i < (int)EM_SafeParaRefreshModule_Size.INTERFER_ZONE_STATUS; i++)
            {
                // Slot i is module KARTI_STATUS + i; the first failure ends the loop, so slots
                // after it keep their defaults.
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_IZONE_STATUS((int)EM_SafeParaRefreshModule.KARTI_STATUS + i, 0, ref interferZoneStatus, false);
                if (res != 0)
                {
                    PrintRefreshRes(res);
                    return res;
                }
                _interferZones.uint16IZonesIndex[i] = interferZoneStatus.uint16IZoneIndex;
                _interferZones.cRemarks[i] = interferZoneStatus.cRemarks;
            }

            return 0;
        }
        /// <summary>
        /// 末端监测对象有效状态
        /// </summary>
        public override int LoadInterferToolsStatus()
        {
            // Same read pattern as the zones, but without the mode byte, and starting at module
            // INTERFER_TOOL_STATUS.
            _interferTools = new MelraLia.M_INTERFER_ZONES_STATUS();

            //读取干涉区配置状态
            int res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MRead((int)EM_SafeParaRefreshModule.INTERFER_TOOL_STATUS, 0, (int)EM_SafeParaRefreshModule_Size.INTERFER_TOOL_STATUS);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }
            M_INTERFER_ZONE_STATUS interferToolStatus = new M_INTERFER_ZONE_STATUS();
            //只读取16个安全监控对象
            for (int i = 0; i < (int)EM_SafeParaRefreshModule_Size.INTERFER_TOOL_STATUS; i++)
            {
                // Tool slot i is module INTERFER_TOOL_STATUS + i; a failure returns at once and
                // leaves later slots at defaults.
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_IZONE_STATUS((int)EM_SafeParaRefreshModule.INTERFER_TOOL_STATUS + i, 0, ref interferToolStatus, false);
                if (res != 0)
                {
                    PrintRefreshRes(res);
                    return res;
                }
                _interferTools.uint16IZonesIndex[i] = interferToolStatus.uint16IZoneIndex;
                _interferTools.cRemarks[i] = interferToolStatus.cRemarks;
            }

            return 0;
        }

        /// <summary>
        /// Stores the position of the first tool slot with a nonzero index value in _itoolActivate;
        /// if every slot is 0, the field keeps its previous value.
        /// </summary>
        private void RecordIToolActivate()
        {
            // The loop ends at the first match, so only the lowest active slot is recorded.
            for (ushort i = 0; i < (int)EM_SafeParaRefreshModule_Size.INTERFER_TOOL_STATUS * 1; i++)
            {
                if (_interferTools.uint16IZonesIndex[i] != 0)
                {
                    _itoolActivate = i;
                    break;
                }
            }
        }


        /// <summary>
        /// 手动干涉区监控
        /// </summary>
        public override int LoadInterferZoneTmpSingle(int iZoneIndex)
        {
            // Each working object gets a matching Copy, which holds the values as read so they can
            // later be compared with edits.
            _interferZoneTmp = new MelraLia.M_INTERFER_ZONE();
            _interferZoneTmpCopy = new MelraLia.M_INTERFER_ZONE();
            _interferZoneWobjParamTmp = new MelraLia.M_INTERFER_ZONE_WOBJPARAM();
            _interferZoneWobjParamTmpCopy = new MelraLia.M_INTERFER_ZONE_WOBJPARAM();

            // Set before the read so the object carries the requested index even if a read below
            // fails.
            _interferZoneTmp.u16Index = Convert.ToUInt16(iZoneIndex);

            // The module id is the base plus the zone index; e.g. iZoneIndex 3 reads INTERFER_ZONE
            // + 3.
            int res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MRead((int)EM_SafeParaRefreshModule.INTERFER_ZONE + iZoneIndex, 0, 1);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_IZONEPARA((int)EM_SafeParaRefreshModule.INTERFER_ZONE + iZoneIndex, 0, ref _interferZoneTmp, false);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            // Set again after MGet so the index matches iZoneIndex whatever the read stored.
            _interferZoneTmp.u16Index = Convert.ToUInt16(iZoneIndex);

            // Snapshot taken only after a successful read; if the work-object reads below fail,
            // this copy is already filled while the wobj copy stays empty.
            _interferZoneTmp.CopyTo(_interferZoneTmpCopy);

            res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MRead((int)EM_SafeParaRefreshModule.INTERFER_ZONE_WOBJPARAM + iZoneIndex, 0, 1);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            // Same MRead-then-MGet pattern for the work-object parameters at
            // INTERFER_ZONE_WOBJPARAM + iZoneIndex.
            res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_IZONE_WOBJ((int)EM_SafeParaRefreshModule.INTERFER_ZONE_WOBJPARAM + iZoneIndex, 0, ref _interferZoneWobjParamTmp, false);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            _interferZoneWobjParamTmp.CopyTo(_interferZoneWobjParamTmpCopy);

            return 0;
        }

        /// <summary>
        /// 手动干涉工具监控
        /// </summary>
        public override int LoadInterferToolTmpSingle(int iToolIndex)
        {
            // Tool counterpart of LoadInterferZoneTmpSingle: parameters at INTERFER_TOOL + index,
            // tool data at INTERFER_TOOL_MTCPTOOLPARAM + index, each with a snapshot copy.
            _interferToolTmp = new M_INTERFER_TOOL();
            _interferToolTmpCopy = new M_INTERFER_TOOL();
            _interferToolMTCPToolParamTmp = new M_INTERFER_ZONE_MTCPTOOLPARAM();
            _interferToolMTCPToolParamTmpCopy = new M_INTERFER_ZONE_MTCPTOOLPARAM();

            _interferToolTmp.u16Index = Convert.ToUInt16(iToolIndex);

            int res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MRead((int)EM_SafeParaRefreshModule.INTERFER_TOOL + iToolIndex, 0, 1);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_ITOOLPARA((int)EM_SafeParaRefreshModule.INTERFER_TOOL + iToolIndex, 0, ref _interferToolTmp, false);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            // Set again after MGet so the index matches iToolIndex whatever the read stored.
            _interferToolTmp.u16Index = Convert.ToUInt16(iToolIndex);

            _interferToolTmp.CopyTo(_interferToolTmpCopy);

            res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MRead((int)EM_SafeParaRefreshModule.INTERFER_TOOL_MTCPTOOLPARAM + iToolIndex, 0, 1);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_ITOOL_MTCPTOOL((int)EM_SafeParaRefreshModule.INTERFER_TOOL_MTCPTOOLPARAM + iToolIndex, 0, ref _interferToolMTCPToolParamTmp, false);
            if (res != 0)
            {
                PrintRefreshRes(res);
                return res;
            }

            // Taken last, so it is filled only when all four reads succeed.
            _interferToolMTCPToolParamTmp.CopyTo(_interferToolMTCPToolParamTmpCopy);

            return 0;
        }
        #endregion

        #region 控制器主动写入数据保存


        /// <summary>
        /// 手动干涉区监控
        /// </summary>
        public override int SaveInterferZoneTmpSingle()
        {
            // All module ids are offset by _interferZoneTmp.u16Index, so this saves whichever zone
            // LoadInterferZoneTmpSingle last loaded.
            try
            {
                //需要使用赋值的对象，不可使用临时变量
                int res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_IZONEPARA((int)EM_SafeParaSendModule.INTERFER_ZONE + _interferZoneTmp.u16Index, 0, ref _interferZoneTmp);
                if (res != 0)
                {
                    // Each early failure closes the waiting form and prints the save error before
                    // returning that code.
                    FormsManage.CloseWaitingForm();
                    PrintSaveRes(res);
                    return res;
                }

                //需要使用赋值的对象，不可使用临时变量
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_IZONE_WOBJ((int)EM_SafeParaSendModule.INTERFER_ZONE_WOBJPARAM + _interferZoneTmp.u16Index, 0, ref _interferZoneWobjParamTmp);
                if (res != 0)
                {
                    FormsManage.CloseWaitingForm();
                    PrintSaveRes(res);
                    return res;
                }

                M_INTERFER_ZONE_STATUS tmpZ = new M_INTERFER_ZONE_STATUS();
                // Fetches the zone's current status slot from the manager without a new MRead, so
                // its index value is kept.
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_IZONE_STATUS((int)EM_SafeParaRefreshModule.INTERFER_ZONE_STATUS + _interferZoneTmp.u16Index, 0, ref tmpZ, false);
                if (res != 0)
                {
                    FormsManage.CloseWaitingForm();
                    PrintSaveRes(res);
                    return res;
                }
                //不管是新增还是修改，只适用备注
                tmpZ.cRemarks = _interferZoneTmp.cRemarks;
                // Stages the slot back with only the remarks changed.
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_IZONE_STATUS((int)EM_SafeParaRefreshModule.INTERFER_ZONE_STATUS + _interferZoneTmp.u16Index, 0, ref tmpZ);
                if (res != 0)
                {
                    FormsManage.CloseWaitingForm();
                    PrintSaveRes(res);
                    return res;
                }

                var confirmRes = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认保存功能安全参数?"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo);
                // Declining returns -1, the same code the catch block returns; the staged values
                // are not transferred.
                if (confirmRes != DialogResult.Yes) return -1;

                FormsManage.CreateWaitingForm(DTOTools.GTR("保存{0}配置中").Replace("{0}", InterferZoneCaption), DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}", InterferZoneCaption));

                // Transfers the status slot, the zone parameters and the work-object parameters of
                // this one zone together; the status id uses the Refresh enum, matching the get
                // and set above.
                int[] SendArrays = new int[3] { (int)EM_SafeParaRefreshModule.INTERFER_ZONE_STATUS + _interferZoneTmp.u16Index, (int)EM_SafeParaSendModule.INTERFER_ZONE + _interferZoneTmp.u16Index, (int)EM_SafeParaSendModule.INTERFER_ZONE_WOBJPARAM + _interferZoneTmp.u16Index };
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MWrite(SendArrays);

                FormsManage.CloseWaitingForm();

                PrintSaveRes(res);

                return res;
            }
            catch (Exception ex)
            {
                FormsManage.CloseWaitingForm();

                Logger.LogException(ex);

                // Any exception yields -1 after logging.
                return -1;
            }
        }
        
        /// <summary>
        /// 干涉工具/安全检测对象监控
        /// </summary>
        public override int SaveInterferToolTmpSingle()
        {
            // Same sequence as SaveInterferZoneTmpSingle, applied to the tool slot at
            // _interferToolTmp.u16Index.
            try
            {
                //需要使用赋值的对象，不可使用临时变量
                int res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_ITOOLPARA((int)EM_SafeParaSendModule.INTERFER_TOOL + _interferToolTmp.u16Index, 0, ref _interferToolTmp);
                if (res != 0)
                {
                    FormsManage.CloseWaitingForm();
                    PrintSaveRes(res);
                    return res;
                }

                //需要使用赋值的对象，不可使用临时变量
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_ITOOL_MTCPTOOL((int)EM_SafeParaSendModule.INTERFER_TOOL_MTCPTOOLPARAM + _interferToolTmp.u16Index, 0, ref _interferToolMTCPToolParamTmp);
                if (res != 0)
                {
                    FormsManage.CloseWaitingForm();
                    PrintSaveRes(res);
                    return res;
                }

                M_INTERFER_ZONE_STATUS tmpZ = new M_INTERFER_ZONE_STATUS();
                // Reads the tool's status slot so only its remarks change when it is staged back.
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_IZONE_STATUS((int)EM_SafeParaRefreshModule.INTERFER_TOOL_STATUS + _interferToolTmp.u16Index, 0, ref tmpZ, false);
                if (res != 0)
                {
                    FormsManage.CloseWaitingForm();
                    PrintSaveRes(res);
                    return res;
                }
                //不管是新增还是修改，只适用备注
                tmpZ.cRemarks = _interferToolTmp.cRemarks;
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_IZONE_STATUS((int)EM_SafeParaRefreshModule.INTERFER_TOOL_STATUS + _interferToolTmp.u16Index, 0, ref tmpZ);
                if (res != 0)
                {
                    FormsManage.CloseWaitingForm();
                    PrintSaveRes(res);
                    return res;
                }

                var confirmRes = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("确认保存功能安全参数?"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo);
                // Declining returns -1 without calling MWrite.
                if (confirmRes != DialogResult.Yes) return -1;

                FormsManage.CreateWaitingForm(DTOTools.GTR("保存{0}配置中").Replace("{0}", InterferToolCaption), DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}", InterferToolCaption));

                // Transfers the tool status slot, the tool parameters and the tool data for this
                // one index.
                int[] SendArrayd = { (int)EM_SafeParaRefreshModule.INTERFER_TOOL_STATUS + _interferToolTmp.u16Index, (int)EM_SafeParaSendModule.INTERFER_TOOL + _interferToolTmp.u16Index, (int)EM_SafeParaSendModule.INTERFER_TOOL_MTCPTOOLPARAM + _interferToolTmp.u16Index };
                res = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MWrite(SendArrayd);

                FormsManage.CloseWaitingForm();

                PrintSaveRes(res);

                return res;
            }
            catch (Exception ex)
            {
                FormsManage.CloseWaitingForm();

                Logger.LogException(ex);

                return -1;
            }
        }

        #endregion

        #region 权限检查

        /// <summary>
        /// Five gates in order; the first to fail prints its warning and returns false.
        /// </summary>
        public override bool CheckRights()
        {
            M_EUSER_MODE userAuth = BLL.ControllerManager.ControllerManager.GetActiveController().UserAuthority.Authority;
            // Relies on M_EUSER_MODE's numeric order: any level below USER_EDIT is rejected.
            if (userAuth < M_EUSER_MODE.USER_EDIT)
            {
                Logger.PrintTranslatedWarning("当前用户不包含此项操作权限!");
                return false;
            }

            M_CTL_AUTHORITY controlAuth = MelraLia.MController.GetInstance().GetControlAuthority();
            // Only control authority held by AUTHORITY_TEACHPAD allows changes.
            if (controlAuth != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintTranslatedWarning("控制权不在应用软件端,不允许修改");
                return false;
            }

            M_RunMode runMode = MelraLia.MController.GetInstance().GetRunMode().GetMode();
            // RUN_MODE_REAPPEAR is rejected; the warning text calls it automatic mode.
            if (runMode == M_RunMode.RUN_MODE_REAPPEAR)
            {
                Logger.PrintTranslatedWarning("自动模式不允许设置");
                return false;
            }

            MelraLia.MControllerRunStatus runStatus = MelraLia.MController.GetInstance().GetRunStatus();
            // Rejected while the controller's run status is CONTROLLER_RUN_STATUS_START.
            if (runStatus == MelraLia.MControllerRunStatus.CONTROLLER_RUN_STATUS_START)
            {
                Logger.PrintTranslatedWarning("程序运行中禁止设置");
                return false;
            }

            // Rejected while the enable status reports true.
            if (MController.GetInstance().GetEnable().GetStatus())
            {
                Logger.PrintTranslatedWarning("使能中禁止设置");
                return false;
            }

            return true;
        }
        #endregion


        #region 输出错误信息      
        /// <summary>
        /// Code 0 is silent; any other code prints MGetErrorText with mode argument 0 as an error.
        /// </summary>
        public void PrintRefreshRes(int res)
        {
            switch (res)
            {
                case 0:
                    {
                        return;
                    }
                default:
                    {
                        Logger.PrintError(MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGetErrorText(ParaCaption, res, 0));
                        break;
                    }
            }
        }

        /// <summary>
        /// Unlike PrintRefreshRes, success also prints: code 0 goes to PrintMessage and other codes
        /// to PrintError, both with mode argument 1.
        /// </summary>
        public void PrintSaveRes(int res)
        {
            switch (res)
            {
                case 0:
                    {
                        Logger.PrintMessage(MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGetErrorText(ParaCaption, res, 1));
                        break;
                    }
                default:
                    {
                        Logger.PrintError(MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MGetErrorText(ParaCaption, res, 1));
                        break;
                    }
            }
        }
        #endregion
    }
}
