/*
 * Keeps an editable copy of the controller's IR-Link layout and moves it between the controller
 * and DataTables that a view binds to. The layout is a list of stations, each holding slave
 * modules, and each slave holds a list of sub-module parameter sets. OnViewLoadEvent reads the
 * layout through Command.GetData and Command.SetData on the peripheral config path: stations and
 * placeholder slaves come first, then each slave's sub-modules are filled in and its type is
 * deduced. AddStation, MinusStation, AddSlave and MinusSlave edit the list after
 * IRLinkSpecification checks and rebuild the matching table, and SetConfigToController writes the
 * whole list back. On the controller, slaves are addressed by one flat index that runs across all
 * stations.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class IRLinkSettingManager
    {
        #region 字段

        /// <summary>
        /// Supplies the connection state, the path code that every config path is built from, and
        /// the cabinet type that the IRLinkSpecification checks are given.
        /// </summary>
        private Controller _controller;

        /// <summary>
        /// Filled lazily by GetUpCommitDataHelper and then kept for later calls.
        /// </summary>
        private IDocument _upCommitDataHelper;
        private const string strViewName = "IRLinkSettingView";
        //内部数据
        private List<IRLinkStaiton> _stationList;
        /// <summary>
        /// Fixed catalog of slave templates built once in the constructor; its order is the order
        /// of rows in _availableSlaveDt, so a row index there is the avaSlaveIndex that AddSlave
        /// expects.
        /// </summary>
        private List<IRLinkSlave> _avaSlaveList;

        /// <summary>
        /// Column headers are passed through DTOTools.GTR; the same index header is used in both
        /// the station and slave tables.
        /// </summary>
        private readonly string strIndex = DTOTools.GTR("序号");
        private readonly string strStationColumnName = DTOTools.GTR("已选站点");
        private readonly string strSlaveColumnName = DTOTools.GTR("已选模块");
        private readonly string strAvaSlaveColumnName = DTOTools.GTR("可选模块");


        //视图数据
        private DataTable _stationDt;
        /// <summary>
        /// A single instance that GetSlaveDatatable refills for whichever station is asked for, so
        /// it shows only one station's slaves at a time.
        /// </summary>
        private DataTable _slaveDt;
        private DataTable _availableSlaveDt;

        #endregion

        #region 构造方法

        /// <summary>
        /// Only local structures and tables are built here; nothing is read from the controller
        /// until OnViewLoadEvent runs.
        /// </summary>
        public IRLinkSettingManager(Controller controller)
        {
            _controller = controller;
            InitialInsideData();
        }

        private void InitialInsideData()
        {
            _stationList = new List<IRLinkStaiton>();
            _stationDt = new DataTable();
            _stationDt.Columns.Add(strIndex, typeof(int));
            _stationDt.Columns.Add(strStationColumnName, typeof(string));

            _slaveDt = new DataTable();
            _slaveDt.Columns.Add(strIndex, typeof(int));
            _slaveDt.Columns.Add(strSlaveColumnName, typeof(string));

            _avaSlaveList = new List<IRLinkSlave>();
            // The catalog must be filled before the available-slave table is built, because that
            // table gets one row per catalog entry.
            InitialAvaSlaveList();

            _availableSlaveDt = new DataTable();
            IntialAvaSlaveDatatable();
        }
        /// <summary>
        /// 模块类型应与Modbus主机相关类中结构体的定义强相关
        /// </summary>
        private void InitialAvaSlaveList()
        {
            // Each template's ModParaList length is the number of sub-modules a slave of that type
            // has, which AddSlave copies. The digital types get two entries and the analog and
            // encoder types get one, in the same order that RefreshSlaveInfo tests when it deduces
            // a slave's type.
            IRLinkSlave tmp = new IRLinkSlave();//0808
            tmp.Type = eIRSlaveType.ID_SLAVE_TYPE_0808;
            M_IR_MOD_PARAM tmppara = new M_IR_MOD_PARAM();
            tmppara.eType = M_EIR_IO_TYPE.IR_IO_DO;  // ID_IO_TYPE_DO
            M_IR_MOD_PARAM tmppara2 = new M_IR_MOD_PARAM();
            tmppara2.eType = M_EIR_IO_TYPE.IR_IO_DI; // ID_IO_TYPE_DI
            tmp.ModParaList.Add(tmppara);
            tmp.ModParaList.Add(tmppara2);
            _avaSlaveList.Add(tmp);

            IRLinkSlave tmp2 = new IRLinkSlave();//0016
            tmp2.Type = eIRSlaveType.ID_SLAVE_TYPE_16DO;
            M_IR_MOD_PARAM tmppara3 = new M_IR_MOD_PARAM();
            tmppara3.eType = M_EIR_IO_TYPE.IR_IO_DO;  // ID_IO_TYPE_DO
            M_IR_MOD_PARAM tmppara4 = new M_IR_MOD_PARAM();
            tmppara4.eType = M_EIR_IO_TYPE.IR_IO_DO; // ID_IO_TYPE_DO
            tmp2.ModParaList.Add(tmppara3);
            tmp2.ModParaList.Add(tmppara4);
            _avaSlaveList.Add(tmp2);

            IRLinkSlave tmp3 = new IRLinkSlave();//1600
            tmp3.Type = eIRSlaveType.ID_SLAVE_TYPE_16DI;
            M_IR_MOD_PARAM tmppara5 = new M_IR_MOD_PARAM();
            tmppara5.eType = M_EIR_IO_TYPE.IR_IO_DI;  // ID_IO_TYPE_DI
            M_IR_MOD_PARAM tmppara6 = new M_IR_MOD_PARAM();
            tmppara6.eType = M_EIR_IO_TYPE.IR_IO_DI; // ID_IO_TYPE_DI
            tmp3.ModParaList.Add(tmppara5);
            tmp3.ModParaList.Add(tmppara6);
            _avaSlaveList.Add(tmp3);

            IRLinkSlave tmp4 = new IRLinkSlave();//1616
            // The 3232 type is built from a 32DO and a 32DI sub-module, and its Name is the
            // display string "1616".
            tmp4.Type = eIRSlaveType.ID_SLAVE_TYPE_3232;
            M_IR_MOD_PARAM tmppara11 = new M_IR_MOD_PARAM();
            tmppara11.eType = M_EIR_IO_TYPE.IR_IO_32DO;  // ID_IO_TYPE_HDIO
            M_IR_MOD_PARAM tmppara12 = new M_IR_MOD_PARAM();
            tmppara12.eType = M_EIR_IO_TYPE.IR_IO_32DI; // ID_IO_TYPE_HDIO
            tmp4.ModParaList.Add(tmppara11);
            tmp4.ModParaList.Add(tmppara12);
            _avaSlaveList.Add(tmp4);

            IRLinkSlave tmp5 = new IRLinkSlave();//4DA
            tmp5.Type = eIRSlaveType.ID_SLAVE_TYPE_4DA;
            M_IR_MOD_PARAM tmppara15 = new M_IR_MOD_PARAM();
            tmppara15.eType = M_EIR_IO_TYPE.IR_IO_DAC;  // ID_IO_TYPE_AO
            tmp5.ModParaList.Add(tmppara15);
            _avaSlaveList.Add(tmp5);

            IRLinkSlave tmp6 = new IRLinkSlave();//4AD
            tmp6.Type = eIRSlaveType.ID_SLAVE_TYPE_4AD;
            M_IR_MOD_PARAM tmppara17 = new M_IR_MOD_PARAM();
            tmppara17.eType = M_EIR_IO_TYPE.IR_IO_4AD;  // ID_IO_TYPE_HAI
            tmp6.ModParaList.Add(tmppara17);
            _avaSlaveList.Add(tmp6);

            IRLinkSlave tmp7 = new IRLinkSlave();//8AD
            tmp7.Type = eIRSlaveType.ID_SLAVE_TYPE_8AD;
            M_IR_MOD_PARAM tmppara19 = new M_IR_MOD_PARAM();
            tmppara19.eType = M_EIR_IO_TYPE.IR_IO_ADC;  // ID_IO_TYPE_AI
            tmp7.ModParaList.Add(tmppara19);
            _avaSlaveList.Add(tmp7);

            IRLinkSlave tmp8 = new IRLinkSlave();//2ENC
            tmp8.Type = eIRSlaveType.ID_SLAVE_TYPE_2ENC;
            M_IR_MOD_PARAM tmppara21 = new M_IR_MOD_PARAM();
            tmppara21.eType = M_EIR_IO_TYPE.IR_IO_ENC;  // ID_IO_TYPE_ENC
            tmp8.ModParaList.Add(tmppara21);
            _avaSlaveList.Add(tmp8);
        }

        private void IntialAvaSlaveDatatable()
        {
            _availableSlaveDt.Columns.Add(strAvaSlaveColumnName, typeof(string));
            // Rows follow catalog order, so row i names _avaSlaveList[i].
            foreach (IRLinkSlave tmp in _avaSlaveList)
            {
                _availableSlaveDt.Rows.Add(tmp.Name);
            }
        }

        /// <summary>
        /// Walks down from the controller's path code through SYS_CONFIG, then ROBOT_CONFIG, then
        /// PERIPHERAL. It is recomputed on every call, and every Command call in this class
        /// addresses that node.
        /// </summary>
        private string GetConfigPathcode()
        {
            string sysConfigPathCode = Command.GetItemPathCode(_controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            string robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG);
            string peripheralPathCode = Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.PERIPHERAL);
            return peripheralPathCode;
        }

        /// <summary>
        /// Looks up the presenter registered under the controller path code plus "\" plus
        /// strViewName and caches it once it is found. While the view is not registered, this
        /// returns null and the lookup is tried again on the next call.
        /// </summary>
        private IDocument GetUpCommitDataHelper()
        {
            //资源不一定一开始就被加载进了视图中，临时编写一段代码尝试加载
            if (_upCommitDataHelper == null)
            {
                ITabbedControlViewPresenterService tabbedControlViewPresenterService =
                    ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                if (tabbedControlViewPresenterService != null)
                {
                    string viewHelperCode = _controller.PathCode + "\\" + strViewName;
                    if (tabbedControlViewPresenterService.HasName(viewHelperCode))
                    {
                        _upCommitDataHelper =
                            tabbedControlViewPresenterService.GetPresenterOf(viewHelperCode) as IDocument;
                    }
                }
            }

            return _upCommitDataHelper;
        }
        #endregion
        /// <summary>
        /// 通过配置页面视图加载事件执行
        /// </summary>
        public void OnViewLoadEvent()
        {
            int error = 0;
            // When the controller is not connected or the read fails, the method leaves the
            // current list and station table unchanged and reports nothing to the caller.
            if (!_controller.IsConnected())
            {
                return;
            }

            error = GetSettingFromController();
            if (error != 0)
            {
                return;
            }

            // Only the station table is rebuilt here; a station's slave table is rebuilt when
            // GetSlaveDatatable is called for it.
            ReorganizeStationDatatable();
        }

        /// <summary>
        /// 读取站点和模块信息，输出错误码
        /// </summary>
        /// <returns></returns>
        private int GetSettingFromController()
        {
            int error = 0;

            if (!_controller.IsConnected())
            {
                return error = -1;
            }
            // A shallow copy is enough: RefreshStationInfo clears the list and fills it with new
            // station objects, so the copy still holds the old stations untouched.
            List<IRLinkStaiton> previousStationList = new List<IRLinkStaiton>(_stationList);
            // Stations must be refreshed first, because RefreshSlaveInfo walks the slave
            // placeholders that this step creates.
            error = RefreshStationInfo();
            // No restore is needed here, because RefreshStationInfo only clears the list after its
            // read has succeeded.
            if (error != 0)
            {
                Logger.PrintError("获取IR-Link站点信息失败");
                return error;
            }
            error = RefreshSlaveInfo();
            if (error != 0)
            {
                // Puts the old stations back so a failed slave read does not leave the list with
                // placeholder slaves of unknown type.
                _stationList = previousStationList;
                Logger.PrintError("获取IR-Link模块信息失败");
                return error;
            }
            return error;
        }

        /// <summary>
        /// 获取控制器连接的站点信息
        /// </summary>
        /// <returns></returns>
        private int RefreshStationInfo()//通过读取控制器中的信息刷新对应的数据
        {
            int error = 0;
            if (!_controller.IsConnected())
            {
                return error = -1;
            }

            object getParam = new object();
            // getParam is replaced by GetData through the ref parameter; the placeholder object is
            // only there to pass something in.
            error = Command.GetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_RTU_SLAVE_NUM, ref getParam);
            if (error != 0)
            {
                return error;
            }
            M_IR_RTU_SLAVE_NUM tmpParam = (M_IR_RTU_SLAVE_NUM)getParam;
            if (error != 0 || tmpParam == null)
            {
                return error;
            }

            //更改内部数据以备UI更新...
            _stationList.Clear();
            // Builds a station for each RTU that the controller reports, each with placeholder
            // slaves of type UNKNOW. For example, uRtu = 2 with uRtuSlaveNumArr starting {3, 1}
            // gives two stations with 3 and 1 placeholder slaves.
            for (int i = 0; i < tmpParam.uRtu; i++)
            {
                IRLinkStaiton tmpStation = new IRLinkStaiton();
                _stationList.Add(tmpStation);
                tmpStation.SlaveList.Clear();

                for (int j = 0; j < tmpParam.uRtuSlaveNumArr[i]; j++)
                {
                    tmpStation.SlaveList.Add(new IRLinkSlave());
                }
            }
            return error;
        }

        /// <summary>
        /// 获取控制器连接的模块信息
        /// </summary>
        /// <returns></returns>
        private int RefreshSlaveInfo()//通过读取控制器中的信息刷新对应的数据
        {
            int error = 0;
            if (!_controller.IsConnected())
            {
                return error = -1;
            }

            object getParam = new object();
            // A single read returns the sub-module count and IO types for every slave, in one
            // array indexed by the flat slave index.
            error = Command.GetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_IO_CFG, ref getParam);//读取模块数量及类型
            if (error != 0)
            {
                return error;
            }
            M_IR_DEV_CFG tmpParam = (M_IR_DEV_CFG)getParam;

            // A flat index across all stations. For example, with stations holding 2 and 3 slaves,
            // the first slave of the second station is read from IRIoArr[2].
            int slaveIndex = 0;
            for (int i = 0; i < _stationList.Count; i++)
            {
                int curSlaveNum = _stationList[i].SlaveNum;
                for (int j = 0; j < curSlaveNum; j++)
                {
                    int curModnum = (int)tmpParam.IRIoArr[slaveIndex].uIoModNumb;//对应Module数量

                    if (curModnum > 2)//在本上下文中，该分支极少发生，但为了与main函数中的保持一致
                    {
                        /*暂时中断，以考虑组合模块的影响*/
                        break;
                    }
                    // A slave with zero sub-modules keeps its placeholder, and slaveIndex is still
                    // advanced for it, as in the write path.
                    if (curModnum == 0)//无模块
                    {
                        /*new条目已在执行前执行*/
                        slaveIndex += 1;//索引增加
                    }
                    else//存在模块
                    {
                        // Old sub-module entries are dropped so the list holds only what this read
                        // returns.
                        _stationList[i].SlaveList[j].ModParaList.Clear();
                        for (int k = 0; k < curModnum; k++)
                        {
                            // For each sub-module, the slave index, module count, module index and
                            // IO type are written before ID_INTERNAL_IR_MOD_INFO is read, so the
                            // read happens after all four selections are set; if any write fails,
                            // the read stops there with that error.
                            error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_SLAVE_INDEX, slaveIndex);
                            if (error != 0)
                            {
                                return error;
                            }
                            error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_SLAVE_MODNUM, curModnum);
                            if (error != 0)
                            {
                                return error;
                            }
                            error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_MOD_INDEX, k);
                            if (error != 0)
                            {
                                return error;
                            }

                            M_EIR_IO_TYPE curMode = tmpParam.IRIoArr[slaveIndex].eIoTypeArr[k];
                            error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_IO_MOD, curMode);

                            if (error != 0)
                            {
                                return error;
                            }

                            object getParamMode = new object();
                            error = Command.GetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_MOD_INFO, ref getParamMode);
                            if (error != 0)
                            {
                                return error;
                            }

                            // Builds a new parameter set from the fields copied one by one out of
                            // the returned object, then appends it in module order k.
                            M_IR_MOD_PARAM readTmpParam = new M_IR_MOD_PARAM();
                            readTmpParam.eType = ((M_IR_MOD_PARAM)getParamMode).eType;
                            readTmpParam.ADCParam.range = ((M_IR_MOD_PARAM)getParamMode).ADCParam.range;
                            readTmpParam.ADCParam.oversamp = ((M_IR_MOD_PARAM)getParamMode).ADCParam.oversamp;
                            readTmpParam.DACParam.cha_range = ((M_IR_MOD_PARAM)getParamMode).DACParam.cha_range;
                            readTmpParam.DACParam.chb_range = ((M_IR_MOD_PARAM)getParamMode).DACParam.chb_range;
                            readTmpParam.DACParam.chc_range = ((M_IR_MOD_PARAM)getParamMode).DACParam.chc_range;
                            readTmpParam.DACParam.chd_range = ((M_IR_MOD_PARAM)getParamMode).DACParam.chd_range;
                            readTmpParam.ENCParam.ch0reverse = ((M_IR_MOD_PARAM)getParamMode).ENCParam.ch0reverse;
                            readTmpParam.ENCParam.ch1reverse = ((M_IR_MOD_PARAM)getParamMode).ENCParam.ch1reverse;
                            readTmpParam.ENCParam.sampdepth = ((M_IR_MOD_PARAM)getParamMode).ENCParam.sampdepth;
                            readTmpParam.ENCParam.samptime = ((M_IR_MOD_PARAM)getParamMode).ENCParam.samptime;
                            _stationList[i].SlaveList[j].ModParaList.Add(readTmpParam);

                        }

                        // Two-module pairs are tested on entries 0 and 1, and the single-module
                        // types on entry 0 alone. If no pattern matches, the slave stays UNKNOW.
                        // For example, [IR_IO_DO, IR_IO_DI] gives ID_SLAVE_TYPE_0808, whose Name
                        // is "0808".
                        eIRSlaveType temType = eIRSlaveType.UNKNOW;
                        //判断模块类型
                        if ((_stationList[i].SlaveList[j].ModParaList[0].eType == M_EIR_IO_TYPE.IR_IO_DO)
                            && (_stationList[i].SlaveList[j].ModParaList[1].eType == M_EIR_IO_TYPE.IR_IO_DI))       //0808
                        {
                            temType = eIRSlaveType.ID_SLAVE_TYPE_0808;
                        }
                        else if ((_stationList[i].SlaveList[j].ModParaList[0].eType == M_EIR_IO_TYPE.IR_IO_DO)
                            && (_stationList[i].SlaveList[j].ModParaList[1].eType == M_EIR_IO_TYPE.IR_IO_DO))       //0016
                        {
                            temType = eIRSlaveType.ID_SLAVE_TYPE_16DO;
                        }
                        else if ((_stationList[i].SlaveList[j].ModParaList[0].eType == M_EIR_IO_TYPE.IR_IO_DI)
                            && (_stationList[i].SlaveList[j].ModParaList[1].eType == M_EIR_IO_TYPE.IR_IO_DI))       //1600
                        {
                            temType = eIRSlaveType.ID_SLAVE_TYPE_16DI;
                        }
                        else if ((_stationList[i].SlaveList[j].ModParaList[0].eType == M_EIR_IO_TYPE.IR_IO_32DO)
                            && (_stationList[i].SlaveList[j].ModParaList[1].eType == M_EIR_IO_TYPE.IR_IO_32DI))       //1616
                        {
                            temType = eIRSlaveType.ID_SLAVE_TYPE_3232;
                        }
                        else if (_stationList[i].SlaveList[j].ModParaList[0].eType == M_EIR_IO_TYPE.IR_IO_DAC)       //4DA
                        {
                            temType = eIRSlaveType.ID_SLAVE_TYPE_4DA;
                        }
                        else if (_stationList[i].SlaveList[j].ModParaList[0].eType == M_EIR_IO_TYPE.IR_IO_4AD)       //4AD
                        {
                            temType = eIRSlaveType.ID_SLAVE_TYPE_4AD;
                        }
                        else if (_stationList[i].SlaveList[j].ModParaList[0].eType == M_EIR_IO_TYPE.IR_IO_ADC)       //8AD
                        {
                            temType = eIRSlaveType.ID_SLAVE_TYPE_8AD;
                        }
                        else if (_stationList[i].SlaveList[j].ModParaList[0].eType == M_EIR_IO_TYPE.IR_IO_ENC)       //2ENC
                        {
                            temType = eIRSlaveType.ID_SLAVE_TYPE_2ENC;
                        }
                        _stationList[i].SlaveList[j].Type = temType;
                        // Advances to the next entry in IRIoArr only after this slave's
                        // sub-modules have been read.
                        slaveIndex += 1;//索引增加
                    }

                }
            }

            return error;
        }

        /// <summary>
        /// Sends the local list in three stages, in this order: the total slave count, then the
        /// per-station slave counts, then every sub-module one at a time. The first nonzero error
        /// is returned, and writes already sent before it are not undone.
        /// </summary>
        public int SetConfigToController()//只能逐一写入模块，不支持批量写入
        {
            int error = 0;
            //计算模块数量（需对应于模块类型）
            int totalSlaveNum = 0;
            // For example, stations holding 2 and 3 slaves give a total of 5.
            foreach (IRLinkStaiton staion in _stationList)
            {
                totalSlaveNum += staion.SlaveNum;
            }

            error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_IO_CFG_MODNUM,
                                        totalSlaveNum);//写入模块总数量
            if (error != 0)
            {
                return error;
            }

            //写入RTU相关参数
            //注意：为满足通信需求，应该计算完模块数量后写入RTU相关参数
            M_IR_RTU_SLAVE_NUM tmpParam = new M_IR_RTU_SLAVE_NUM();
            // Convert.ToByte throws OverflowException for a count above 255.
            tmpParam.uRtu = Convert.ToByte(_stationList.Count);
            // Fills the controller's fixed-length array so slots past the last station carry 0
            // rather than default values.
            for (int i = 0; i < tmpParam.uRtuSlaveNumArr.Length; i++)
            {
                if (i < _stationList.Count)
                {
                    tmpParam.uRtuSlaveNumArr[i] = Convert.ToByte(_stationList[i].SlaveNum);
                }
                else//超出部分清零
                {
                    tmpParam.uRtuSlaveNumArr[i] = 0;
                }
            }
            error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_RTU_SLAVE_NUM,
                                        tmpParam);//写入RTU相关参数
            if (error != 0)
            {
                return error;
            }
            //逐一写入模块类型与相关参数
            int curWriteIndex = 0;
            // Uses the same flat slave index as RefreshSlaveInfo, so slaves are written in the
            // order that the read path expects them.
            for (int i = 0; i < _stationList.Count; i++)//遍历站点
            {
                int curSlaveNum = _stationList[i].SlaveNum;
                for (int j = 0; j < curSlaveNum; j++)//遍历模块
                {
                    int curModnum = _stationList[i].SlaveList[j].ModNum;
                    // A slave with no sub-modules sends nothing, but it still uses up a write
                    // index. The read path advances the index for such a slave in the same way.
                    for (int k = 0; k < curModnum; k++)
                    {
                        // The same four selection writes as in the read path come before each
                        // ID_INTERNAL_IR_MOD_INFO write, so each parameter set is sent after its
                        // slave, module count and module index are selected.
                        error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_SLAVE_INDEX, curWriteIndex);
                        if (error != 0)
                        {
                            return error;
                        }
                        error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_SLAVE_MODNUM, curModnum);
                        if (error != 0)
                        {
                            return error;
                        }
                        error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_MOD_INDEX, k);
                        if (error != 0)
                        {
                            return error;
                        }


                        // A fresh parameter object is filled field by field from the stored entry
                        // k and then sent.
                        M_IR_MOD_PARAM tmpParam2 = new M_IR_MOD_PARAM();
                        tmpParam2.eType = _stationList[i].SlaveList[j].ModParaList[k].eType;
                        tmpParam2.ADCParam.range = _stationList[i].SlaveList[j].ModParaList[k].ADCParam.range;
                        tmpParam2.ADCParam.oversamp = _stationList[i].SlaveList[j].ModParaList[k].ADCParam.oversamp;
                        tmpParam2.DACParam.cha_range = _stationList[i].SlaveList[j].ModParaList[k].DACParam.cha_range;
                        tmpParam2.DACParam.chb_range = _stationList[i].SlaveList[j].ModParaList[k].DACParam.chb_range;
                        tmpParam2.DACParam.chc_range = _stationList[i].SlaveList[j].ModParaList[k].DACParam.chc_range;
                        tmpParam2.DACParam.chd_range = _stationList[i].SlaveList[j].ModParaList[k].DACParam.chd_range;
                        tmpParam2.ENCParam.ch0reverse = _stationList[i].SlaveList[j].ModParaList[k].ENCParam.ch0reverse;
                        tmpParam2.ENCParam.ch1reverse = _stationList[i].SlaveList[j].ModParaList[k].ENCParam.ch1reverse;
                        tmpParam2.ENCParam.sampdepth = _stationList[i].SlaveList[j].ModParaList[k].ENCParam.sampdepth;
                        tmpParam2.ENCParam.samptime = _stationList[i].SlaveList[j].ModParaList[k].ENCParam.samptime;
                        error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_INTERNAL_IR_MOD_INFO,
                                        tmpParam2);
                        if (error != 0)
                        {
                            return error;
                        }


                    }


                    // Incremented once per slave, including slaves with no sub-modules.
                    curWriteIndex += 1;
                }
            }

            return error;
        }

        /// <summary>
        /// 读取控制器权限，并判断是否可修改参数
        /// </summary>
        /// <returns></returns>
        private bool CheckModifyPermission()
        {
            return true;
        }

        /// <summary>
        /// 根据控制器站点列表信息重整输出表格
        /// </summary>
        public void ReorganizeStationDatatable()
        {
            // Clearing happens first, so a null list leaves an empty table.
            _stationDt.Clear();
            if (_stationList == null)
            {
                return;
            }
            for (int i = 0; i < _stationList.Count; i++)
            {
                // Stations carry no name of their own, so each row gets a 1-based index and the
                // fixed text "RTU". For example, 3 stations give rows (1, RTU), (2, RTU), (3,
                // RTU).
                _stationDt.Rows.Add(i + 1, "RTU");
            }
        }

        /// <summary>
        /// 根据控制器模块列表信息重整输出表格（限定参数）
        /// </summary>
        public void ReorganizeSlaveDatatable(int rtuIndex)
        {
            if (_slaveDt == null)
            {
                return;
            }
            // Clearing happens before the range check, so an rtuIndex past the last station leaves
            // the table empty.
            _slaveDt.Clear();
            if (_stationList == null || _stationList.Count <= rtuIndex)
            {
                return;
            }
            // Rows are numbered from 1 in list order, and each row shows the slave's Name as
            // derived from its Type.
            for (int i = 0; i < _stationList[rtuIndex].SlaveNum; i++)
            {
                string slaveName = _stationList[rtuIndex].SlaveList[i].Name;
                _slaveDt.Rows.Add(i + 1, slaveName);
            }
        }

        public DataTable GetStationDatatable()
        {
            return _stationDt;
        }

        public DataTable GetSlaveDatatable(int nRtuIndex)
        {
            // The shared table is refilled for the requested station on every call, and the same
            // instance is returned each time.
            ReorganizeSlaveDatatable(nRtuIndex);
            return _slaveDt;
        }

        public DataTable GetAvaSlaveDatatable()
        {
            return _availableSlaveDt;
        }
        public eIRSlaveType GetSlaveType(int rtuIndex, int slaveIndex)
        {
            if (_stationList == null || _stationList.Count <= rtuIndex)
            {
                return eIRSlaveType.UNKNOW;
            }

            // Any index outside the station or slave list returns UNKNOW instead of throwing.
            if (_stationList[rtuIndex].SlaveList == null || _stationList[rtuIndex].SlaveList.Count <= slaveIndex)
            {
                return eIRSlaveType.UNKNOW;
            }
            return _stationList[rtuIndex].SlaveList[slaveIndex].Type;
        }

        public List<M_IR_MOD_PARAM> GetModuleInfo(int rtuIndex, int slaveIndex)
        {
            if (_stationList == null || _stationList.Count <= rtuIndex)
            {
                return null;
            }

            if (_stationList[rtuIndex].SlaveList.Count <= slaveIndex)
            {
                return null;
            }
            // Returns the slave's own list, so adding, removing or replacing entries in it changes
            // what SetConfigToController sends.
            return _stationList[rtuIndex].SlaveList[slaveIndex].ModParaList;
        }
        #region 内部操作方法

        public bool AddStation(int rtuIndex)
        {
            if (_stationList == null)
            {
                return false;
            }

            // IRLinkSpecification decides, from the cabinet type and the current stations, whether
            // another station is allowed; a refusal returns false and leaves the list unchanged.
            bool OnAddStationPass= IRLinkSpecification.OnAddStationCheck(_controller.ElectricControlCabinetType,_stationList);
            if (!OnAddStationPass) { return OnAddStationPass; }


            IRLinkStaiton newStaion = new IRLinkStaiton();
            // The new station has no slaves. List.Insert throws ArgumentOutOfRangeException if
            // rtuIndex is greater than the station count.
            _stationList.Insert(rtuIndex, newStaion);
            ReorganizeStationDatatable();
            return true;
        }

        public bool MinusStation(int rtuIndex)
        {
            if (_stationList == null || _stationList.Count <= rtuIndex)
            {
                return false;
            }

            bool OnMinusStationPass = IRLinkSpecification.OnMinusStationCheck(_controller.ElectricControlCabinetType,rtuIndex);
            if (!OnMinusStationPass) { return OnMinusStationPass; }

            // The station's slaves are removed along with it, and the flat slave numbering of
            // every later station shifts down by that many slaves.
            _stationList.RemoveAt(rtuIndex);
            ReorganizeStationDatatable();
            return true;
        }

        public bool AddSlave(int rtuIndex, int tgtSlaveIndex, int avaSlaveIndex)
        {
            if (_stationList == null || _stationList.Count <= rtuIndex)
            {
                return false;
            }

            if (_stationList[rtuIndex].SlaveList == null)
            {
                return false;
            }

            if (_avaSlaveList == null || _avaSlaveList.Count <= avaSlaveIndex)
            {
                return false;
            }

            // The check is given the catalog type that is about to be added, together with the
            // target station.
            bool OnAddSlavePass = IRLinkSpecification.OnAddSlaveCheck(_controller.ElectricControlCabinetType, _stationList,rtuIndex, _avaSlaveList[avaSlaveIndex].Type);
            if (!OnAddSlavePass) { return OnAddSlavePass; }


            // A new slave is built from scratch: only the type and the number of sub-modules come
            // from the template, and each parameter set gets only its eType, with all other fields
            // left at their default values.
            IRLinkSlave tmp = new IRLinkSlave();
            tmp.Type = _avaSlaveList[avaSlaveIndex].Type;

            tmp.ModParaList.Clear();
            for (int i = 0; i < _avaSlaveList[avaSlaveIndex].ModParaList.Count; i++)
            {
                M_IR_MOD_PARAM temppara = new M_IR_MOD_PARAM();
                // The per-type eType choices match the pairs that RefreshSlaveInfo tests, so a
                // slave added here is read back as the same type. For example, 0808 gives
                // [IR_IO_DO, IR_IO_DI].
                switch (tmp.Type)
                {
                    case eIRSlaveType.UNKNOW:
                        break;

                    case eIRSlaveType.ID_SLAVE_TYPE_0808:
                        if (i == 0) { temppara.eType = M_EIR_IO_TYPE.IR_IO_DO; } else { temppara.eType = M_EIR_IO_TYPE.IR_IO_DI; }
                        break;

                    case eIRSlaveType.ID_SLAVE_TYPE_16DO:
                        temppara.eType = M_EIR_IO_TYPE.IR_IO_DO;
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_16DI:
                        temppara.eType = M_EIR_IO_TYPE.IR_IO_DI;
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_3232:
                        if (i == 0) { temppara.eType = M_EIR_IO_TYPE.IR_IO_32DO; } else { temppara.eType = M_EIR_IO_TYPE.IR_IO_32DI; }
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_4DA:
                        temppara.eType = M_EIR_IO_TYPE.IR_IO_DAC;
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_4AD:
                        temppara.eType = M_EIR_IO_TYPE.IR_IO_4AD;
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_8AD:
                        temppara.eType = M_EIR_IO_TYPE.IR_IO_ADC;
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_2ENC:
                        temppara.eType = M_EIR_IO_TYPE.IR_IO_ENC;
                        break;

                }
                tmp.ModParaList.Add(temppara);
            }

            // List.Insert throws ArgumentOutOfRangeException if tgtSlaveIndex is greater than the
            // station's slave count.
            _stationList[rtuIndex].SlaveList.Insert(tgtSlaveIndex, tmp);

            DataRow row = _slaveDt.NewRow();
            row[strIndex] = tgtSlaveIndex;
            row[strSlaveColumnName] = _stationList[rtuIndex].SlaveList[tgtSlaveIndex].Name;
            _slaveDt.Rows.InsertAt(row, tgtSlaveIndex);
            // The station's slave table is then rebuilt from the list, so its final rows are
            // numbered from 1 in list order.
            ReorganizeSlaveDatatable(rtuIndex);
            return true;
        }

        public bool MinusSlave(int rtuIndex, int tgtSlaveIndex)
        {
            if (_stationList == null || _stationList.Count <= rtuIndex)
            {
                return false;
            }

            if (_stationList[rtuIndex].SlaveList == null || _stationList[rtuIndex].SlaveList.Count <= tgtSlaveIndex)
            {
                return false;
            }

            // The check is given the full station list and both indices, so it can decide from the
            // slave's position and its station.
            bool OnMinusSlavePass = IRLinkSpecification.OnMinusSlaveCheck(_controller.ElectricControlCabinetType, _stationList, rtuIndex, tgtSlaveIndex);
            if (!OnMinusSlavePass) { return OnMinusSlavePass; }


            // Removing a slave shifts every later slave, in this and later stations, down by one
            // in the flat index that SetConfigToController uses.
            _stationList[rtuIndex].SlaveList.RemoveAt(tgtSlaveIndex);
            ReorganizeSlaveDatatable(rtuIndex);
            return true;
        }
        #endregion


        #region  属性与访问器
        /// <summary>
        /// 索引列名
        /// </summary>
        public string IndexColumn { get { return strIndex; } }

        /// <summary>
        /// 站点名列名
        /// </summary>
        public string StationColumn { get { return strStationColumnName; } }

        /// <summary>
        /// 模块名列名
        /// </summary>
        public string SlaveColumn { get { return strSlaveColumnName; } }

        #endregion

    }

    /// <summary>
    /// A station is just an ordered list of slaves; SlaveNum is the list count, so it always
    /// matches the list.
    /// </summary>
    public class IRLinkStaiton
    {
        private List<IRLinkSlave> _slaveList;

        public List<IRLinkSlave> SlaveList { get => _slaveList; }

        public int SlaveNum { get { return _slaveList.Count; } }

        public IRLinkStaiton()
        {
            _slaveList = new List<IRLinkSlave>();
        }
    }

    /// <summary>
    /// A slave holds its sub-module parameter sets and a type. ModNum is the list's count, and Name
    /// is derived from the type each time it is read.
    /// </summary>
    public class IRLinkSlave
    {
        private List<M_IR_MOD_PARAM> _modParaList;
        /// <summary>
        /// 子模块参数列表（由于存在组合类型，故使用List，该列表包含存储参数、下标、名称等相关参数）
        /// </summary>
        public List<M_IR_MOD_PARAM> ModParaList { get => _modParaList; }

        public int ModNum { get => _modParaList.Count; }

        private eIRSlaveType _type;
        /// <summary>
        /// 模块类型
        /// </summary>
        public eIRSlaveType Type { get => _type; set => _type = value; }

        private string _name;
        /// <summary>
        /// 模块名称
        /// </summary>
        public string Name {
            get {
                // The switch is evaluated on every read, so a changed Type is reflected at once;
                // _name only keeps the last result. Unlisted types fall into the default branch
                // and get the same localized text as UNKNOW.
                switch (_type)
                {
                    case eIRSlaveType.UNKNOW:
                        _name = DTOTools.GTR("未知模块");
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_0808:
                        _name = "0808";
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_16DO:
                        _name = "0016";
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_16DI:
                        _name = "1600";
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_4DA:
                        _name = "4DA";
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_4AD:
                        _name = "4AD";
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_8AD:
                        _name = "8AD";
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_2ENC:
                        _name = "2ENC";
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_3232:
                        _name = "1616";
                        break;
                    default:
                        _name = DTOTools.GTR("未知模块");
                        break;
                }
                return _name;
            }
             }
        /// <summary>
        /// A new slave starts with no sub-modules and type UNKNOW, which is the state of the
        /// placeholders that RefreshStationInfo creates.
        /// </summary>
        public IRLinkSlave()
        {
            _modParaList = new List<M_IR_MOD_PARAM>();
            _type = eIRSlaveType.UNKNOW;
            _name = DTOTools.GTR("未知模块");

        }

    }
}
