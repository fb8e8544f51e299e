/*
 * Presenter for the main page of a conveyor-follow setup, sitting between a view that shows a
 * four-row belt grid plus belt and master-slave fields and the shared CraftFollow settings object
 * taken from the Controller. Each entry point rereads the settings file and then copies values
 * into the view. Edits flip two dirty flags, one for ordinary page parameters and one for the
 * master-slave group. OnSaveData uses those flags, the controller firmware version and a snapshot
 * of the last saved master-slave state to decide what to write or download, when to roll back and
 * what to tell the user. Controller must be assigned before OnViewLoad.
 */
using log4net;
using MelraLia;
using DevExpress.XtraGrid.Columns;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System.Data;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using System;
using Braneza.DralaRaLab.BLL.EventArgs;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Interpreter;
using TelveRia;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DralaRa.EtherCAT;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    public class MainPagePresenter : Presenter<IMainPage>
    {
        /// <summary>
        /// The grid always has this many rows, and every per-belt loop below runs indexes 0 to 3.
        /// </summary>
        public const int MaxBeltCount = 4; //最大控制传送带数目
        public const int MaxEnableBeltCount = 2;
        private const int VIRSION_25 = 2;
        /// <summary>
        /// 固定值
        /// </summary>
        public const int ETHERCAT_ENCODER_CHANEL = 8;
        public Controller Controller { get; set; }

        /// <summary>
        /// Reassigned from Controller.CraftManager in OnViewLoad and on each Edit click, so every
        /// handler works on the manager's current instance.
        /// </summary>
        private CraftFollow CraftFollow { get; set; }

        public static readonly string IndexName = "编号".GTR();
        public static readonly string EditName = "编辑".GTR();
        public static readonly string EnableName = "使能".GTR();
        public static readonly string MonitorName = "监控".GTR();

        /// <summary>
        /// Grid source with one row per belt and four columns (index, edit, enable, monitor);
        /// GetDataTable builds it and the view binds to it.
        /// </summary>
        public System.Data.DataTable Dt = new System.Data.DataTable();
        /// <summary>
        /// While false, edit handlers do not mark the page dirty. This lets RefreshContentShow push
        /// values into the view without the view's change events counting as user edits.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Cleared by ordinary parameter edits once initialized. When false, OnSaveData writes the
        /// main parameter page.
        /// </summary>
        private bool _saved = true;
        /// <summary>
        /// Cleared by changes to validity, device type or member count once initialized. When
        /// false, OnSaveData runs the master-slave confirm, download and rollback path.
        /// </summary>
        private bool _isMasterSlaveSaved = true;

        /// <summary>
        /// Snapshot of the last read or saved master-slave state, used to roll back a rejected save
        /// and to detect master/slave transitions.
        /// </summary>
        private bool _lastIsVaild = false;
        private int _lastDeviceType = 0;

        //为了只点击边框不做修改但尝试点击保存时，回滚的值不是0，而是控制器记录的上次从控数量
        private int _lastMemberNum = 2;

        public MainPagePresenter(IMainPage view)
            : base(view)
        {
            
        }

        /// <summary>
        /// Takes the snapshot from CraftFollow. It is called after each reread of the settings file
        /// and after a successful master-slave save.
        /// </summary>
        private void updateLastMasterSlaveState()
        {
            _lastIsVaild = CraftFollow.IsVaild;
            _lastDeviceType = CraftFollow.DeviceType;
            _lastMemberNum = CraftFollow.MemberNum;
        }

        /// <summary>
        /// Copies the current master-slave settings into the global EtherCAT record. The slave
        /// count is stored as member count minus one, so MemberNum 3 stores SlaveNum 2. OnSaveData
        /// later compares this record with the new values to choose its prompt.
        /// </summary>
        private void updateEtherCATMasterIsValidAndSlaveNum()
        {
            GlobalEtherCAT.FollowCraft.DeviceType = CraftFollow.DeviceType;
            GlobalEtherCAT.FollowCraft.MasterSlaveIsValid = CraftFollow.IsVaild;
            GlobalEtherCAT.FollowCraft.SlaveNum = CraftFollow.MemberNum - 1;
        }

        /// <summary>
        /// The order matters: load the settings, seed the EtherCAT record and snapshot, build and
        /// bind the table, then sync the view's master-slave controls. Both dirty flags are forced
        /// back to clean at the end so events raised during loading do not count as edits.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            CraftFollow = Controller.CraftManager.CraftFollow;
            CraftFollow.ReadFollowCraftCfgFromFile();
            updateEtherCATMasterIsValidAndSlaveNum();
            updateLastMasterSlaveState();
            GetDataTable();
            View.BindGridControl();
            View.MasterAndSlaveValidSwitch(null, null);
            _saved = true;
            _isMasterSlaveSaved = true;
        }


        /// <summary>
        /// 将传送带编号生成到表格中
        /// </summary>
        public void GetDataTable()
        {
            // Columns are added unconditionally, so a second call on the same Dt would hit
            // duplicate column names.
            Dt.Columns.Add(IndexName, typeof(int));
            Dt.Columns.Add(EditName, typeof(bool));
            Dt.Columns.Add(EnableName, typeof(bool));
            Dt.Columns.Add(MonitorName, typeof(bool));
            for (int i = 0; i < MaxBeltCount; i++)
                Dt.Rows.Add(new object[]
                    {
                        i, false,false,false
                    });

            // CurBeltIndex must be in the range 0 to MaxBeltCount-1 because it indexes a row
            // directly.
            Dt.Rows[CraftFollow.CurBeltIndex][EditName] = true;
        }

        /// <summary>
        /// 切换编辑
        /// </summary>
        public void OnCheckChanged(object sender, EventArgs e)
        {
            // Clearing the focused column in every row and then checking only the focused row
            // makes that column behave like a radio group. For example, clicking Edit on row 2
            // unchecks Edit on rows 0, 1 and 3.
            foreach (DataRow item in Dt.Rows)
                item[View.FocusedColName] = false;
            //编辑一行，改变数据及显示
            Dt.Rows[View.FocusedRow][View.FocusedColName] = true;
            //点击编辑Edit时，读取跟随工艺Cfg参数配置界面
            if (View.FocusedColName == EditName)
            {
                // Only the Edit column switches the current belt. It rereads the file, shows that
                // belt's settings and resets the master-slave snapshot to the freshly loaded
                // values.
                CraftFollow = Controller.CraftManager.CraftFollow;
                CraftFollow.ReadFollowCraftCfgFromFile();
                RefreshContentShow((short)View.FocusedRow);
                updateLastMasterSlaveState();
            }

        }

        /// <summary>
        /// 将配置界面数据都刷新显示上,当没有按刷新按钮之前，CraftFollow是record类型保存当前参数，不用重新赋值。
        /// </summary>
        /// <param name="beltIndex"></param>
        public void RefreshContentShow(short beltIndex = -1)
        {
            // _initialized is held false during the copy so the view's change events do not mark
            // the page dirty, and it is restored at the end.
            _initialized = false;
            // With the default -1 the current belt is kept and only its values are redrawn.
            if (beltIndex >= 0)
            {
                CraftFollow.CurBeltIndex = beltIndex;
                View.BeltIndex = beltIndex;
            }
            short beltType = CraftFollow.BeltType;
            // Unknown belt or detect type codes fall back to the dictionary's -1 entry for
            // display. The stored code itself is not changed.
            if (!CraftFollow.BeltTypeDict.ContainsKey(beltType))
                beltType = -1;
            View.BeltTypeStr = CraftFollow.BeltTypeDict[beltType];

            View.CsNum = CraftFollow.CoordNum;
            View.EncoderChanel = CraftFollow.EncoderNum;

            short detectType = CraftFollow.DetectType;
            if (!CraftFollow.DetectTypeDict.ContainsKey(detectType))
                detectType = -1;
            // The calibration error field is shown only for the three vision-based detect types.
            bool caliErrorVisible = detectType == (int)CraftFollow.DetectTypes.Vision
                || detectType == (int)CraftFollow.DetectTypes.VisionAndSensor
                || detectType == (int)CraftFollow.DetectTypes.VisionAndCmd;
            View.SetCaliErrorVisiable(caliErrorVisible);
            View.DetectTypeStr = CraftFollow.DetectTypeDict[detectType];

            View.PosOffSet = CraftFollow.CatchPosOffSet;
            View.CaliError = CraftFollow.VisionCaliErr;
            View.IsVaild = CraftFollow.IsVaild;
            View.DeviceType = CraftFollow.DeviceType;
            View.MemberNum = CraftFollow.MemberNum;
            View.MasterAndSlaveValidSwitch(null, null);
            _initialized = true;
        }


        /// <summary>
        /// 加载XML标定偏差，默认值
        /// </summary>
        public void OnPosOffSetChanged(object sender, EventArgs e)
        {
            CraftFollow.CatchPosOffSet = View.PosOffSet;
        }

        /// <summary>
        /// 传送带的值后,界面上使能复选框应该弹起
        /// 切换是否是使能问题
        /// </summary>
        public void OnBeltEnableChanged(object sender, EventArgs e)
        {
            // sender carries the new checkbox state. The in-memory value is set first, then
            // written to the file, then written to the controller's main parameter page.
            CraftFollow.SetBeltEnable((short)View.FocusedRow, (bool)sender); // 先调用set函数再Write到文件和控制器
            CraftFollow.WriteFollowCraftCfgToFile(true);
            CraftFollow.WriteParaPageMain();
        }

        /// <summary>
        /// 刷新相对页面
        /// </summary>
        public void OnRefreshBeltEnableSts(object sender, EventArgs e)
        {
            //每次刷新前，将使能放下，然后看是那个使能了，并且切换使能界面
            for (short i = 0; i < MaxBeltCount; i++)
            {
                // Overwrites every row's Enable cell with the state held by CraftFollow, which
                // undoes any radio-style clearing done by OnCheckChanged.
                bool beltEnable = CraftFollow.GetBeltEnable(i);
                Dt.Rows[i][EnableName] = beltEnable;
            }
        }

        /// <summary>
        /// 传送带的值后,界面上监控复选框应该弹起
        /// 切换是否是监控问题
        /// </summary>
        public void OnMonitorChanged(object sender, EventArgs e)
        {
            CraftFollow.SetBeltMonitor(View.FocusedRow, (bool)sender); // 先调用set函数再Write到文件和控制器
            CraftFollow.WriteFollowCraftCfgToFile(true);
            CraftFollow.WriteParaPageMain();
        }

        /// <summary>
        /// 刷新相对页面
        /// </summary>
        public void OnRefreshBeltMonitorSts(object sender, EventArgs e)
        {
            //每次刷新前，将使能放下，然后看是那个使能了，并且切换使能界面
            for (short i = 0; i < MaxBeltCount; i++)
            {
                // This loop reads through Controller.CraftManager.CraftFollow rather than the
                // cached property.
                bool beltMonitor = Controller.CraftManager.CraftFollow.GetBeltMonitor(i);
                Dt.Rows[i][MonitorName] = beltMonitor;
            }
        }

        /// <summary>
        /// Counts enabled belts among indexes 0 to 3. For example, belts 0 and 2 enabled gives 2.
        /// </summary>
        public int EnableBeltCount
        {
            get
            {
                int enableCount = 0;
                for (short index = 0; index < MaxBeltCount; index++)
                {
                    if (CraftFollow.GetBeltEnable(index))
                        enableCount++;
                }
                return enableCount;
            }
        }

        //读取当前传送带编号
        public int CurBeltIndex => CraftFollow.CurBeltIndex;

        /// <summary>
        /// 加载页面
        /// </summary>
        public void OnPageEnter(object sender, EventArgs e)
        {
            // Each time the page is entered it rereads the file and snapshots the master-slave
            // state, so the page starts from persisted values. The Enable and Monitor cells are
            // then refreshed for all four rows.
            CraftFollow.CurStepPage = StepPages.Main;
            CraftFollow.ReadFollowCraftCfgFromFile();
            updateLastMasterSlaveState();
            for (short i = 0; i < MaxBeltCount; i++)
            {
                Dt.Rows[i][EnableName] = CraftFollow.GetBeltEnable(i);
                Dt.Rows[i][MonitorName] = CraftFollow.GetBeltMonitor(i);
            }

            // The first entry selects the stored current belt. Later entries only redraw the belt
            // already selected.
            if (!_initialized)
            {
                RefreshContentShow(CraftFollow.CurBeltIndex);
                _initialized = true;
            }
            else
                RefreshContentShow();
        }

        /// <summary>
        /// 返回0表示关闭时保存
        /// 返回1表示关闭时不保存
        /// 返回-1表示关闭时取消关闭
        /// </summary>
        public int OnSaveData(object sender, EventArgs e)
        {
            // sender is a bool array: element 0 is set when the save comes from the menu command,
            // and element 1 asks for a confirmation prompt when there are unsaved changes.
            bool isMenuSaveCmd = ((bool[])sender)[0];

            if (((bool[])sender)[1] && (!_saved || !_isMasterSlaveSaved))
            {
                var dr = XtraMessageBox.Show("当前页面数据存在修改，是否保存？".GTR(), "提示".GTR(),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.No) return 1;
            }

            // Nothing is dirty and no explicit menu save was requested, so there is nothing to
            // write.
            if (_saved && _isMasterSlaveSaved && !isMenuSaveCmd) return 1;


            int majorVersionValue = 0;
            int minorVersionValue = 0;
            int patchVersionValue = 0;
            // A nonzero result from the version query is returned to the caller unchanged.
            int ret = MController.GetInstance().GetRcVersionNum(ref majorVersionValue, ref minorVersionValue, ref patchVersionValue);
            if (ret != 0)
                return ret;
            // The version split drives two decisions: whether the XML download path is used, and
            // whether the mech-unit and EtherCAT-slave checks run. For example, 4.23.9 counts as
            // below, and 4.25.0 counts as above.
            bool isVersionBelow26 = majorVersionValue < 4 
                || majorVersionValue == 4 && minorVersionValue < 24
                || majorVersionValue == 4 && minorVersionValue == 24 && patchVersionValue <= 2;
            if (!_isMasterSlaveSaved)
            {
                bool isVersionAbove26 = majorVersionValue > 4
                    || majorVersionValue == 4 && minorVersionValue > 24
                    || majorVersionValue == 4 && minorVersionValue == 24 && patchVersionValue >= 2;
                if (ret == 0 && isVersionAbove26)
                {
                    // If either check reports a conflict, the master-slave fields in the model and
                    // the view are restored from the snapshot and the flag is marked saved. The
                    // save is aborted with -1, and the next save will not retry these changes.
                    if (CraftFollow.IsConfigMechUnit(isVersionBelow26))
                    {
                        //返回了编码器通道为机器人组，保持Flash下载显示界面Flash下载结果
                        CraftFollow.IsVaild = _lastIsVaild;
                        CraftFollow.DeviceType = _lastDeviceType;
                        CraftFollow.MemberNum = _lastMemberNum;
                        View.IsVaild = CraftFollow.IsVaild;
                        View.DeviceType = CraftFollow.DeviceType;
                        View.MemberNum = CraftFollow.MemberNum;
                        _isMasterSlaveSaved = true;
                        //主从配置下载失败，中断保存
                        return -1;
                    }
                    else if (CraftFollow.IsConfigEtherCatSlave())
                    {
                        //返回了编码器通道为机器人组，保持Flash下载显示界面Flash下载结果
                        CraftFollow.IsVaild = _lastIsVaild;
                        // This branch restores validity, device type and member count.
                        CraftFollow.DeviceType = _lastDeviceType;
                        CraftFollow.MemberNum = _lastMemberNum;
                        View.IsVaild = CraftFollow.IsVaild;
                        View.DeviceType = CraftFollow.DeviceType;
                        View.MemberNum = CraftFollow.MemberNum;
                        _isMasterSlaveSaved = true;
                        //主从配置下载失败，中断保存
                        return -1;
                    }
                }
                // The confirm dialogs can revert DeviceType or MemberNum before anything is
                // written.
                confirmChangeDeviceType();
                confirmChangeMemberNum();
            }
            bool isWriteXmlSuccess = false;
            if (!_isMasterSlaveSaved)
            {
                // Result -1 aborts the save. Result 0 means the master config was downloaded, so
                // the vision XML is written next. Result 1 means nothing was downloaded.
                int writeCfgRet = writeMasterCfgAndDownloadXml(isVersionBelow26);
                if (writeCfgRet == -1)
                {
                    //主从配置下载失败，中断保存
                    return -1;
                }
                if (writeCfgRet == 0)
                {
                    isWriteXmlSuccess = CraftFollow.WriteVisionOTMXmlCfg();
                }
            }

            // Exceptions inside are logged and not rethrown. The waiting form still closes and the
            // method returns -1, as a failed download does.
            FormsManage.CreateWaitingForm("正在保存当前页面配置".GTR(),
               "正在保存，请稍候...".GTR());
            try
            {
                if (CraftFollow.IsVaild)
                {
                    // Turning master-slave on forces the camera data type to pixel and writes that
                    // camera page to the controller.
                    CraftFollow.CameraDataType = (short)CraftFollow.CameraDataTypeEnum.Pixel;
                    CraftFollow.WriteParaPageDetectSettingCameraBaseSetting();
                    Logger.PrintMessage("主从功能开启，相机数据类型已调整为像素，请悉知。".GTR());
                }
                if (CraftFollow.IsVaild && CraftFollow.DeviceType == (int)CraftFollow.DeviceTypes.Slave)
                {
                    // A valid slave always uses the fixed encoder channel, and the view is updated
                    // to show it.
                    CraftFollow.EncoderNum = ETHERCAT_ENCODER_CHANEL;
                    View.EncoderChanel = CraftFollow.EncoderNum;
                }
                CraftFollow.WriteFollowCraftCfgToFile(true);

                if (!_saved)
                {
                    CraftFollow.WriteParaPageMain();
                    _saved = true;
                }
                if (!_isMasterSlaveSaved)
                {
                    CraftFollow.WriteParaPageMainVisionOTM();

                    // The base setting page is written only when the device moves into a valid
                    // slave role from being a master or from being inactive.
                    if ((_lastDeviceType == (int)CraftFollow.DeviceTypes.Master || !_lastIsVaild)
                        && CraftFollow.IsVaild && CraftFollow.DeviceType == (int)CraftFollow.DeviceTypes.Slave)
                    {
                        CraftFollow.WriteParaPageBaseSetting();

                        Logger.PrintMessage("从控编码器通道参数已调整为以太网，请悉知。".GTR());
                    }
                    // A completed master-slave save becomes the new rollback snapshot.
                    updateLastMasterSlaveState();
                    _isMasterSlaveSaved = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                FormsManage.CloseWaitingForm();
                return -1;
            }
            FormsManage.CloseWaitingForm();

            // Newer controllers have no XML step, so the success prompt is always shown for them.
            if (!isVersionBelow26)
                isWriteXmlSuccess = true;
            if (isWriteXmlSuccess)
            {
                M_PromptMsg msg = new M_PromptMsg();
                msg.Caption = "提示".GTR();
                if (isVersionBelow26)
                    msg.TextMessage = "跟随工艺XML文件下发成功，请重新给控制器上电".GTR();

                else
                {
                    // The prompt compares the EtherCAT record taken at load time with the saved
                    // values. If they match, it reports plain success.
                    if (GlobalEtherCAT.FollowCraft.DeviceType == CraftFollow.DeviceType
                    && GlobalEtherCAT.FollowCraft.MasterSlaveIsValid == CraftFollow.IsVaild
                    && GlobalEtherCAT.FollowCraft.SlaveNum == CraftFollow.MemberNum - 1)
                    {
                        msg.TextMessage = "跟随工艺配置文件保存成功".GTR();
                    }
                    else
                    {
                        // When the record was a valid master, keeping master with the same slave
                        // count and still valid gives plain success. Any other change refreshes
                        // the record and asks the user to redo the EtherCAT topology and restart.
                        bool isMasterToSlave = GlobalEtherCAT.FollowCraft.DeviceType == (int)CraftFollow.DeviceTypes.Master
                            && GlobalEtherCAT.FollowCraft.MasterSlaveIsValid;
                        if (isMasterToSlave)
                        {
                            if (CraftFollow.DeviceType == (int)CraftFollow.DeviceTypes.Master
                                && CraftFollow.MemberNum - 1 == GlobalEtherCAT.FollowCraft.SlaveNum
                                && CraftFollow.IsVaild)
                            {
                                msg.TextMessage = "跟随工艺配置文件保存成功".GTR();
                            }
                            else
                            {
                                updateEtherCATMasterIsValidAndSlaveNum();
                                msg.TextMessage = "跟随工艺配置文件保存成功，请在“控制器参数设置->外设配置->主站总线配置->EtherCAT”进行组态并同步到控制器\n若组态已同步，请重启控制柜！".GTR();
                            }
                        }
                        else
                        {
                            // When the record was not a valid master, only a switch to a valid
                            // master needs the topology message.
                            if (CraftFollow.DeviceType == (int)CraftFollow.DeviceTypes.Master && CraftFollow.IsVaild)
                            {
                                updateEtherCATMasterIsValidAndSlaveNum();
                                msg.TextMessage = "跟随工艺配置文件保存成功，请在“控制器参数设置->外设配置->主站总线配置->EtherCAT”进行组态并同步到控制器\n若组态已同步，请重启控制柜！".GTR();
                            }
                            else
                            {
                                msg.TextMessage = "跟随工艺配置文件保存成功".GTR();
                            }
                        }
                        
                    }
                }
                OnFollowCraftPromptMsg(msg, null);
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 on a failed download, 0 after a successful download and 1 when nothing was
        /// sent. A download happens only on pre-26 controllers. It runs when a previously valid
        /// master stops being a master or changes its member count, for example from 2 to 3
        /// members. It also runs when a device that was not a valid master becomes one.
        /// </summary>
        private int writeMasterCfgAndDownloadXml(bool isVersionBelow26)
        {
            if (_lastIsVaild && _lastDeviceType == (int)CraftFollow.DeviceTypes.Master)
            {
                bool isMasterNow = CraftFollow.IsVaild && CraftFollow.DeviceType == (int)CraftFollow.DeviceTypes.Master;
                bool isSameMemberNum = CraftFollow.MemberNum == _lastMemberNum;
                // 开启之前为主控，且此时更改为非主控，或者更改从控数量时，下发
                if (!isMasterNow || !isSameMemberNum)
                {
                    if (isVersionBelow26)
                    {
                        return CraftFollow.WriteMasterCfgAndDownloadXml(CraftFollow.MemberNum, CraftFollow.IsVaild, CraftFollow.DeviceType) ? 0 : -1;
                    }
                }
                return 1;
            }
            else
            {
                // 当前为主控，则写xml
                if (CraftFollow.IsVaild && CraftFollow.DeviceType == (int)CraftFollow.DeviceTypes.Master)
                {
                    if (isVersionBelow26)
                    {
                        return CraftFollow.WriteMasterCfgAndDownloadXml(CraftFollow.MemberNum, CraftFollow.IsVaild, CraftFollow.DeviceType) ? 0 : -1;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// sender must be an M_PromptMsg; it is cast with as and passed to the view.
        /// </summary>
        public void OnFollowCraftPromptMsg(object sender, EventArgs e)
        {
            var msg = sender as M_PromptMsg;
            View.ShowMessageDialog(msg);
        }

       /// <summary>
       /// When the master is connected and the member count differs from the snapshot, the user
       /// must confirm. Answering No restores the count in both the view and the model. Answering
       /// Yes disconnects all slaves.
       /// </summary>
       private void confirmChangeMemberNum()
        {
            if (MasterPagePresenter.ConnectState == 1
                && _lastMemberNum != View.MemberNum)
            {
                var dr = XtraMessageBox.Show(
                    "是否断开主控的所有连接并修改成员数量".GTR(), "提示".GTR(),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.No)
                {
                    View.MemberNum = _lastMemberNum;
                    CraftFollow.MemberNum = _lastMemberNum;
                }
                else
                {
                    View.DisconnAllSlave();
                }
            }
        }

        /// <summary>
        /// Master to slave while the master is connected, and slave to master while the slave's
        /// connect state is 1 or 2, both need confirmation. Answering Yes disconnects. Answering No
        /// resets the view's device type, and on the master-to-slave path it also resets the
        /// model's.
        /// </summary>
        private void confirmChangeDeviceType()
        {
            if (_lastDeviceType == (int)CraftFollow.DeviceTypes.Master && View.DeviceType == (int)CraftFollow.DeviceTypes.Slave)
            {
                //在连接状态下，切换设备类型需要断开连接
                if (MasterPagePresenter.ConnectState == 1)
                {
                    var dr = XtraMessageBox.Show("是否断开主控的所有连接并切换为从控".GTR(), "提示".GTR(),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.No)
                    {
                        View.DeviceType = _lastDeviceType;
                        CraftFollow.DeviceType = _lastDeviceType;
                    }
                    else//各页面展示为未连接状态
                        View.DisconnAllSlave();
                }
            }
            else if (_lastDeviceType == (int)CraftFollow.DeviceTypes.Slave && View.DeviceType == (int)CraftFollow.DeviceTypes.Master)
            {
                if (SlavePagePresenter.ConnectState == 1 ||
                    SlavePagePresenter.ConnectState == 2)
                {
                    var dr = XtraMessageBox.Show("是否断开从控与主控的连接并切换为主控".GTR(), "提示".GTR(),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.No)
                    {
                        View.DeviceType = _lastDeviceType;
                    }
                    //与从控断开连接
                    else
                        View.DisconnSlaveToMaster();
                }
            }
        }

        public void OnValidSwitch(object sender, EventArgs e)
        {
            if (View.IsVaild)
            {
                // Master-slave can be enabled only for a linear belt with one of the three vision
                // detect types. Otherwise the switch is forced back off and a message is printed.
                if (CraftFollow.BeltType != (int)CraftFollow.BeltTypes.Linear
                    || (CraftFollow.DetectType != (int)CraftFollow.DetectTypes.Vision
                    && CraftFollow.DetectType != (int)CraftFollow.DetectTypes.VisionAndCmd
                    && CraftFollow.DetectType != (int)CraftFollow.DetectTypes.VisionAndSensor))
                {
                    View.IsVaild = false;
                    Logger.PrintMessage("若要开启当前传送带一拖多功能，请将传送带类型设为直线型，检测方式设为视觉、视觉+指令或视觉+传感器".GTR());
                    return;
                }
                int ret = CraftFollow.IsVisionOTMOn();
                short curBeltIndex = CraftFollow.CurBeltIndex;
                // IsVisionOTMOn returns 0 when no belt has the feature on, or the belt index plus
                // one. For example, a return of 2 means belt 1 has it on, which is allowed only
                // when belt 1 is the current belt.
                if (ret != 0 && ret - 1 != curBeltIndex)
                {
                    View.IsVaild = false;
                    Logger.PrintMessage("若要开启当前传送带一拖多功能，请先关闭传送带{0}的一拖多功能。".GTR().Replace("{0}", (ret - 1).ToString()));
                    return;
                }
            }
            
            CraftFollow.IsVaild = View.IsVaild;
            if (_initialized)
                _isMasterSlaveSaved = false;
        }
        public void DeviceTypeChanged(object sender, EventArgs e)
        {
            CraftFollow.DeviceType = View.DeviceType;
            // After a switch to slave, a CurSlaveID equal to the Master code is moved to the Slave
            // code.
            if (CraftFollow.DeviceType == (int)CraftFollow.DeviceTypes.Slave && CraftFollow.CurSlaveID == (int)CraftFollow.DeviceTypes.Master)
            {
                CraftFollow.CurSlaveID = (int)CraftFollow.DeviceTypes.Slave;
            }
            if (_initialized)
                _isMasterSlaveSaved = false;
        }
        public int GetDeviceType()
        {
            return CraftFollow.DeviceType;
        }
        public void OnMemberNumChanged(object sender, EventArgs e)
        {
            if (_initialized)
                _isMasterSlaveSaved = false;
        }
        public void OnMemberNumSetted(object sender, EventArgs e)
        {
            // A view value of -1 means no usable entry, so the model keeps the snapshot's member
            // count.
            if (View.MemberNum == -1)
                CraftFollow.MemberNum = _lastMemberNum;
            else
                CraftFollow.MemberNum = View.MemberNum;
        }

        /// <summary>
        /// 页面参数数据发生变化
        /// </summary>
        public void OnEditValueChanged(object sender, EventArgs e)
        {
            if (_initialized)
                _saved = false;
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evaluated on each read by asking CraftFollow.
        /// </summary>
        public bool Authority => CraftFollow.CheckAuthority();


    }
}
