/*
 * Presenters for an axis control panel. AxisControlPresenterV22 ties its view to the document
 * framework: Close, Rename and AboutToClose go through DocumentManager and DocumentOperator, and
 * view load and destroy add it to and remove it from the show-refresh list.
 * IndAxisResetViewPresenter builds a DataTable of independent axes and turns the user's per-row
 * reset choice into a byte mask indexed by real axis id, which it writes to the controller.
 * InitData must run before ResetItems or ResetAllItems, because it builds the table they read.
 * PosFormatSettingPresenter only initialises its view's controls on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;
using Newtonsoft.Json;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Config;
using System.Data.SqlTypes;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DralaRa.Util;
using DralaRa.EtherCAT;


namespace Braneza.DralaRaLab.UI.Presenter
{
    public class AxisControlPresenterV22 : Presenter<IAxisControlViewV22>, IDocument, IViewShowRefresh
    {
        #region Public Member


        #region IDocument
        /// <summary>
        /// Name and Text read and write straight through to the view, so renaming the view renames
        /// the document.
        /// </summary>
        public string Name { get { return base.View.Name; } set { base.View.Name = value; } }

        public string Text { get { return base.View.Text; } set { base.View.Text = value; } }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Closes the document by the view's name; any exception is logged and reported as false
        /// rather than thrown.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(base.View.Name);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("手动操作页面关闭失败");
                Logger.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// Builds a Rename request from the current view name to newName; failures are logged and
        /// return false.
        /// </summary>
        public bool Rename(string newName)
        {
            try
            {
                string sourceName = base.View.Name;
                Rename rename = new Rename()
                {
                    SourceName = sourceName,
                    DestName = newName
                };
                DocumentManager.RenameDocument(rename);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("文档重命名失败");
                Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// This and the edit commands below it report success without doing anything.
        /// </summary>
        public bool Copy()
        {
            return true;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return true;
        }

        public bool Paste()
        {
            return true;
        }

        public bool Save()
        {
            return true;
        }

        public bool Undo()
        {
            return true;
        }

        public bool Redo()
        {
            return true;
        }

        public bool Find()
        {
            return true;
        }

        public bool Replace()
        {
            return true;
        }

        public bool Forward()
        {            
            return true;
        }

        public bool Backward()
        {
            return true;
        }

        public bool Modified { get; private set; }


        /// <summary>
        /// 执行相应关闭结束逻辑
        /// </summary>
        /// <returns></returns>
        public bool AboutToClose()
        {
            // 当关闭界面时，取消订阅模型事件
            base.View.ReleaseModelEvents();

            // DocumentOperator's result decides whether closing goes ahead, but the model events
            // are already released even when it returns false.
            return DocumentOperator.DocumentAboutToClose(this);
        }

        public void SetValue(object objHeader, object objContent)
        {
        }

        public void CloseEditors()
        {
        }

        #endregion IDocument
        #region IViewShowRefresh

        public void OnViewLoad(object sender, EventArgs e)
        {
            // Controls are initialised before the presenter is registered for refreshes.
            base.View.InitControls();
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
           // Pairs with AddShowRefresh in OnViewLoad.
           RemoveShowRefresh(this);
        }

        #endregion IViewShowRefresh
        #endregion Public Member

        #region Constructor

        public AxisControlPresenterV22(IAxisControlViewV22 view) : base(view)
        {
           
        }

        #endregion Constructor

       
    }


    /// <summary>
    /// Reads which independent axes are supported and activated, shows one row per axis, and writes
    /// the chosen reset modes back as a 14-byte mask. InitData assigns a new DataTable each time,
    /// so a view holding the old table reference will not see the new rows.
    /// </summary>
    public class IndAxisResetViewPresenter
    {
         #region Public Member

        /// <summary>
        /// LoadData accepts only 4 or 6.
        /// </summary>
        public byte RobotAxisCount { get; set; }

        /// <summary>
        /// InitData fixes the column order: 0 unit name, 1 axis name, 2 activated, 3 joint angle, 4
        /// reset method, 5 real axis id. ResetItems reads columns 4 and 5 by index.
        /// </summary>
        public DataTable IndAxisResetInfoDtAttri
        {
            get { return _indAxisResetInfoDt; }
            set { _indAxisResetInfoDt = value; }
        }
		
		public MMechUnitManage _mMechUnitManage;
        /// <summary>
        /// 机械单元配置数据
        /// </summary>
        private M_MechUnitsCfgData _cfgData;
        /// <summary>
        /// 机械单元标定数据
        /// </summary>
        private M_MechUnitsCalibData _calibData;

        private DataTable _indAxisResetInfoDt;
        /// <summary>
        /// 独立轴掩码长度
        /// </summary>
        public const int IndAxisMaskLen = 14;
        /// <summary>
        /// Column captions are translated once, when the type is initialised. HiddenField stays
        /// untranslated and holds the real axis id.
        /// </summary>
        public static string MechanicalUnitName = DTOTools.GTR("机械单元名称");
        public static string AxisName = DTOTools.GTR("轴名称");
        public static string FlagActivated = DTOTools.GTR("独立轴是否已激活");
        public static string Jog = DTOTools.GTR("关节角");
        public static string ResetMethod = DTOTools.GTR("复位方式");
        public static string HiddenField = "HiddenField";

        /// <summary>
        /// The display texts double as values: ResetItems compares a row's column 4 text with these
        /// entries, so the grid must store the same translated strings. Key 1 puts 1 in the mask;
        /// keys 0 and 2 both leave 0.
        /// </summary>
        public readonly Dictionary<int, string> ResetMethodDict = new Dictionary<int, string>()
        {
            {0, DTOTools.GTR("不进行复位")},
            {1, DTOTools.GTR("复位方式 0 short")},
            {2, DTOTools.GTR("复位方式 Old")}
        };
        /// <summary>
        /// 独立轴掩码
        /// </summary>
        private byte[] _indAxisMask = new byte[IndAxisMaskLen];
        #endregion Public Member

        /// <summary>
        /// Uses the active controller's mechanical unit manager when it has one, otherwise a new
        /// manager. The table starts with no columns until InitData runs.
        /// </summary>
        public IndAxisResetViewPresenter(IIndAxisResetView view)
        {
            _view = view;
            if (ControllerManager.GetActiveController().MechUnitManager != null)
                _mMechUnitManage = ControllerManager.GetActiveController().MechUnitManager;
            else
                _mMechUnitManage = new MMechUnitManage();
            _cfgData = new M_MechUnitsCfgData();
            _calibData = new M_MechUnitsCalibData();
            _indAxisMask.Initialize();
            IndAxisResetInfoDtAttri = new DataTable();
        }

        ~IndAxisResetViewPresenter()
        {
            _mMechUnitManage = null;
            _cfgData = null;
            _calibData = null;
        }

        private IIndAxisResetView _view;
        /// <summary>
        /// 独立轴复位
        /// </summary>
        /// <returns></returns>
        public void ResetItems()
        {
            Logger.LogTranslatedOperation("点击 【轴控制面板】-【独立轴复位】-【复位】");
            try
            {
                // A fresh mask, so axes without a row stay 0.
                byte[] indAxisMask1 = new byte[IndAxisMaskLen];
                indAxisMask1.Initialize();

                DataTable indAxisDt = IndAxisResetInfoDtAttri;
                // itemCount starts at the row count and drops only for rows left on "no reset".
                // Example: three rows set to option 1, option 2 and "no reset" give mask values 1,
                // 0 and 0 at their axis ids and itemCount 2, so the write still happens.
                int itemCount = indAxisDt.Rows.Count;
                foreach (DataRow row in indAxisDt.Rows)
                {
                    int resetMethod = 0;
                    if ((string)row[4] == ResetMethodDict[1])
                        resetMethod = 1;
                    else if ((string)row[4] == ResetMethodDict[0])
                        itemCount = itemCount - 1;
                    // Column 5 holds the real axis id, which is in 0..13 because LoadData adds
                    // rows only for such ids.
                    indAxisMask1[(int)row[5]] = (byte)resetMethod;
                }

                // When every row is "no reset", a message box is shown and nothing is written.
                if (itemCount == 0)
                {
                    XtraMessageBox.Show(DTOTools.GTR("未选择任何独立轴进行复位, 请点击复位方式进行配置."));
                    return;
                }

                int ret = -1;
                // A nonzero return counts as failure: the error is logged and the view is not
                // refreshed.
                ret = _mMechUnitManage.MWriteIndAxisReset(indAxisMask1);
                if (ret != 0)
                {
                    Logger.PrintTranslatedError("独立轴状态重置失败.");
                    return;
                }

                _view.RefreshView();
            }
            catch (Exception ex)
            {
                // Exceptions from the casts or the write are only logged, and the view is not
                // refreshed.
                Logger.LogException(ex);
                return;
            }
        }
        /// <summary>
        /// 复位所有
        /// </summary>
        public void ResetAllItems()
        {
            Logger.LogTranslatedOperation("点击 【轴控制面板】-【独立轴复位】-【复位全部】");
            // Sets 1 for every listed axis whatever its column 4 says. No check guards the case of
            // an empty table.
            byte[] indAxisMask1 = new byte[IndAxisMaskLen];
            indAxisMask1.Initialize();

            DataTable indAxisDt = IndAxisResetInfoDtAttri;
            foreach (DataRow row in indAxisDt.Rows)
            {
                indAxisMask1[(int)row[5]] = (byte)1;
            }

            int ret = -1;
            // Nothing here catches exceptions, so they reach the caller.
            ret = _mMechUnitManage.MWriteIndAxisReset(indAxisMask1);
            if (ret != 0)
            {
                Logger.PrintTranslatedError("独立轴状态重置失败.");
                return;
            }
            _view.RefreshView();
        }

        /// <summary>
        /// Steps in order: pick the manager, rebuild the table's columns, check reset status and
        /// connection, get the axis count, load config and calibration, read the activation mask,
        /// then fill rows. Any false return after the columns are built leaves an empty table with
        /// the full column set.
        /// </summary>
        public bool InitData()
        {
            if (ControllerManager.GetActiveController().MechUnitManager != null)
                _mMechUnitManage = ControllerManager.GetActiveController().MechUnitManager;
            else if (_mMechUnitManage == null)
                _mMechUnitManage = new MMechUnitManage();
            _indAxisMask.Initialize();
            // Clears the old table's rows before replacing it, so a view still bound to the old
            // table shows it empty.
            IndAxisResetInfoDtAttri.Clear();
            _indAxisResetInfoDt = new DataTable();

            // 独立轴信息表
            // 机械单元名称
            DataColumn col = _indAxisResetInfoDt.Columns.Add(MechanicalUnitName, typeof(string));
            col.ReadOnly = true;
            // 轴名称
            col = _indAxisResetInfoDt.Columns.Add(AxisName, typeof(string));
            col.ReadOnly = true;
            // 独立轴是否已激活
            col = _indAxisResetInfoDt.Columns.Add(FlagActivated, typeof(string));
            col.ReadOnly = true;
            // 关节角
            col = _indAxisResetInfoDt.Columns.Add(Jog, typeof(double));
            col.ReadOnly = true;
            // 复位方式
            col = _indAxisResetInfoDt.Columns.Add(ResetMethod, typeof(string));
            col.ReadOnly = false;
            // 实轴号
            col = _indAxisResetInfoDt.Columns.Add(HiddenField, typeof(int));
            col.ReadOnly = true;

            // If the controller reports that no independent axis reset has been done, it warns and
            // stops before reading any config.
            if (IND_AXIS_RESET_STATUS.IND_AXIS_RESET_NONE == (IND_AXIS_RESET_STATUS)MController.GetInstance().GetIndAxisStatus().GetSystemStatusIndRes())
            {
                Logger.PrintTranslatedWarning("未执行独立轴复位操作,请先执行独立轴复位.");
                return false;
            }

            if (MController.GetInstance().GetConnection() == null ||
                MController.GetInstance().GetConnection().GetConnectionStatus() !=
                MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                Logger.PrintTranslatedWarning("未连接到控制器, 无法读取独立轴状态.");
                return false;
            }

            // ControllerType 0 asks the controller for the robot unit's axis count; any other type
            // is taken as 6 axes.
            RobotAxisCount = (_mMechUnitManage._controller.ControllerType == 0)
                    ? MController.GetInstance().GetRobotMechUnitAxisNum()
                    : (byte)6;

            // Config and calibration are loaded from file, then copied into _cfgData and
            // _calibData through GetData.
            bool ret = _mMechUnitManage.ReadMechUnitCfgAndCalibDataFromFile();
            if (!ret)
            {
                return false;
            }
            _mMechUnitManage.GetData(ref _cfgData, ref _calibData);
            int retIndMask = -1;
            // The controller fills _indAxisMask; a nonzero return is failure.
            retIndMask = MController.GetInstance().GetIndAxisStatus().ReadIndAxisStatus(_indAxisMask);
            if (retIndMask != 0)
            {
                Logger.PrintTranslatedWarning("读取独立轴状态失败.");
                return false;
            }
            return LoadData();
        }

        private bool LoadData()
        {
            if (_cfgData == null) return false;
            if (RobotAxisCount != 4 && RobotAxisCount != 6)
                return false;

            var curJpos = new M_JPos();
            curJpos.Init();
            MController.GetInstance().GetPosition().GetCurJPos(ref curJpos);
            try
            {
                var indCount= 0;
                // Exactly seven parameter entries are scanned. Unsupported entries are skipped,
                // and so are real axis ids outside 0..13.
                for (int i = 0; i < 7; i++)
                {
                    if (_cfgData.IndAxisParamItems[i].Param.IndSupportFlag == 0) 
                    {
                        //不支持的直接跳过
                        continue;
                    }
                    int realAxisId = _cfgData.IndAxisParamItems[i].RealAxisID;
                    if (realAxisId >= 0 && realAxisId < IndAxisMaskLen)
                    {                   
                    StringBuilder strSupport = new StringBuilder("");
                    // A mask byte other than 0 or 1 makes LoadData return false at once, leaving
                    // any rows already added in the table.
                    if (_indAxisMask[realAxisId] == 0)
                        strSupport.Append(DTOTools.GTR("否"));
                    else if (_indAxisMask[realAxisId] == 1)
                        strSupport.Append(DTOTools.GTR("是"));
                    else
                        return false;
                        // ControllerType 0 labels an axis with the translated axis prefix plus its
                        // number; otherwise with "J" plus the number, so AxisSNInMech 7 gives
                        // "J7".
                        var axisName = (_mMechUnitManage._controller.ControllerType == 0)
                    ? DTOTools.GTR("轴") + Convert.ToString(_cfgData.IndAxisParamItems[i].AxisSNInMech)
                    : "J" + Convert.ToString(_cfgData.IndAxisParamItems[i].AxisSNInMech);
                    StringBuilder strAxisName = new StringBuilder(axisName);

                    double jointAngle = 0.0;
                    // On six-axis robots, angles come from EPosData in the order rows are added:
                    // if entries 0 and 2 are supported, they take EPosData[0] and EPosData[1]. On
                    // four-axis robots, entry 0 reads JointData[5] and entry i reads
                    // EPosData[i-1], so entry 2 reads EPosData[1] whether or not entry 1 was
                    // added.
                    if (RobotAxisCount == 6)
                    {
                        jointAngle = curJpos.EPosData[indCount];
                        indCount++;
                    }
                    else if (RobotAxisCount == 4)
                    {
                        if (i == 0)
                        {
                            jointAngle = curJpos.JointData[5];
                        }
                        else
                        {
                            jointAngle = curJpos.EPosData[i - 1];
                        }
                    }
                      
                    // New rows start at "no reset" (ResetMethodDict[0]), with the real axis id in
                    // the hidden column.
                    IndAxisResetInfoDtAttri.Rows.Add(new object[]
                        {
                            StringHelper.SByteArrToString(
                                _cfgData.IndAxisParamItems[i].MechUnitName),
                            strAxisName, strSupport, jointAngle, this.ResetMethodDict[0],
                            realAxisId
                        });
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }

            return true;
        }

        public void OnChangeControllerEnableState()
        {
            try
            {
                // Enables only when the controller is not already enabled; an exception is
                // reported with a translated error and not rethrown.
                var state = ControllerManager.GetActiveController().IsEnabled();
                Logger.LogTranslatedOperation("点击 【轴控制面板】-【独立轴复位】-【使能】");
                if (!state)
                    ControllerManager.GetActiveController().SetEnable();
            }
            catch (Exception e)
            {
                Logger.PrintTranslatedError("控制器上使能失败");
            }
        }

        /// <summary>
        /// Calls InitData and so also rebuilds the table. Returns true only when the configured
        /// independent axis count is 1 to 7.
        /// </summary>
        public bool IsThereAnyIndAxisExisting()
        {
            if (_cfgData == null)
                return false;
            if (!this.InitData())
                return false;
            if (_cfgData.IndAxisParamItemCount <= 0 ||
                _cfgData.IndAxisParamItemCount > 7)
                return false;
            return true;
        }
    }

    /// <summary>
    /// Unlike the other presenters, it does not register for show refreshes, and its destroy
    /// handler does nothing.
    /// </summary>
    public class PosFormatSettingPresenter : Presenter<IPosFormatSettingView>, IViewShowRefresh
    {
        #region Public Method

        public PosFormatSettingPresenter(IPosFormatSettingView view) : base(view)
        {


        }

        #region Public Member
        public void OnViewLoad(object sender, EventArgs e)
        {
            base.View.InitControls();
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {


        }
        #endregion
        #endregion
    }


}
