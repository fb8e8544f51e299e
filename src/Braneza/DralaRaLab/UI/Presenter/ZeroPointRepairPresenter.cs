/*
 * Drives the zero-point repair calibration page. The user captures 8 or 15 intermediate robot
 * poses, the controller computes new absolute zero pulses, zero changes and tool parameters, and
 * the new zero can then be written back. The view binds four DataTables: one row per point, with
 * its status and the captured ZeroPointCalibMidPoints in Tag, plus three result tables filled by
 * SetCalibResultDt. RefreshCalibratePoints stores the controller's absolute zero in
 * _curAbsZeroPoint, which serves as the "before" column and as the baseline the calculation checks
 * against a fresh read. The normal sequence is SetCalibPointsDt, GetCurJPos for each row,
 * CalculateCalibResult (which sets _calibResult) and then CalibResultApply. Each user action first
 * passes CheckOpPermission.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ZeroPointRepairPresenter : Presenter<IZeroPointRepairView>, IViewShowRefresh
    {
        /// <summary>
        /// Status text of a row not yet captured. zeroPointRepairCalib refuses to calculate while
        /// any row still carries it.
        /// </summary>
        public static readonly String UnModified = "--";
        public static readonly String Modified = DTOTools.GTR("已修改");
        public static readonly String Name = DTOTools.GTR("名称");
        public static readonly String TeachStatus = DTOTools.GTR("状态");
        public static readonly String Tag = "Tag";
        public static readonly String ParamName = DTOTools.GTR("参数名");
        public static readonly String BeforeCalib = DTOTools.GTR("标定前");
        public static readonly String AfterCalib = DTOTools.GTR("标定后");
        public static readonly String ValueName = DTOTools.GTR("参数值");

        private M_ZeroPointRepairCalibResult _calibResult;

        /// <summary>
        /// Static, so its value is shared by every instance. It is updated only by
        /// SetCalibPointsDt, and only for the two known methods.
        /// </summary>
        static int _calibPointNum = 8;

        /// <summary>
        /// ParamCount drives the six result rows per table. ParamArrayCount is the length passed to
        /// Array.Copy, so the source and target arrays need at least 6 elements or Array.Copy
        /// throws ArgumentException.
        /// </summary>
        public const int ParamCount = 6;
        public const int ParamArrayCount = 6;
        public const string ToolX = "ToolX";
        public const string ToolY = "ToolY";
        public const string ToolZ = "ToolZ";
        public const string ToolA = "ToolA";
        public const string ToolB = "ToolB";
        public const string ToolC = "ToolC";

        public Controller Controller { get; set; }

        private MZeroPointRepair _mZeroPointRepair;
        public MZeroPointRepair MZeroPointRepair
        {
            get { return _mZeroPointRepair; }
        }

        DataTable _calibPointsDt;
        public DataTable CalibPointsDt { get => _calibPointsDt; set => _calibPointsDt = value; }

        DataTable _calibAbsZeroPointDt;
        public DataTable CalibAbsZeroPointDt { get => _calibAbsZeroPointDt; set => _calibAbsZeroPointDt = value; }

        DataTable _calibZeroPointChangeDt;
        public DataTable CalibZeroPointChangeDt { get => _calibZeroPointChangeDt; set => _calibZeroPointChangeDt = value; }

        DataTable _calibToolParamDt;
        public DataTable CalibToolParamDt { get => _calibToolParamDt; set => _calibToolParamDt = value; }

        /// <summary>
        /// Stays all zeros until RefreshCalibratePoints reads the controller successfully. Those
        /// zeros then appear as the "before" values.
        /// </summary>
        private double[] _curAbsZeroPoint = new double[6];

        private string calibFileName = "ZeroPointRepairCalibData.dat";

        public ZeroPointRepairPresenter(IZeroPointRepairView view) : base(view)
        {
            // The repair interface is taken once from the controller singleton and reused for the
            // calculation, for polling and for the visibility check.
            _mZeroPointRepair = MController.GetInstance().GetZeroPointRepair();
            InitDt();
        }

        private void InitDt()
        {
            _calibPointsDt = new DataTable();
            DataColumn nameCol = _calibPointsDt.Columns.Add(Name, typeof(string));
            nameCol.Caption = DTOTools.GTR("点");
            _calibPointsDt.Columns.Add(TeachStatus, typeof(string));
            // Typed object so each row can carry its captured ZeroPointCalibMidPoints. Rows start
            // with an empty instance until a pose is taken.
            _calibPointsDt.Columns.Add(Tag, typeof(object));

            _calibAbsZeroPointDt = new DataTable();
            _calibAbsZeroPointDt.Columns.Add(ParamName, typeof(string));
            _calibAbsZeroPointDt.Columns.Add(BeforeCalib, typeof(double));
            _calibAbsZeroPointDt.Columns.Add(AfterCalib, typeof(double));

            _calibZeroPointChangeDt = new DataTable();
            _calibZeroPointChangeDt.Columns.Add(ParamName, typeof(string));
            _calibZeroPointChangeDt.Columns.Add(ValueName, typeof(double));

            _calibToolParamDt = new DataTable();
            _calibToolParamDt.Columns.Add(ParamName, typeof(string));
            _calibToolParamDt.Columns.Add(ValueName, typeof(double));
        }

        #region IViewShowRefresh 接口实现

        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registers for show-refresh callbacks. OnViewDestroyed removes the registration so
            // the presenter stops being refreshed once the view is gone.
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }
      
        public bool RefreshCalibratePoints()
        {
            // On a failed read the previous baseline is kept. The method returns false in every
            // case.
            var newAbsZeroPoint = getAbsZeroPoint();
            if (newAbsZeroPoint != null)
            {
                Array.Copy(newAbsZeroPoint, _curAbsZeroPoint, ParamArrayCount);
            }
            return false;
        }

        public void SetCalibPointsDt(bool isExistCalibData = false)
        {
            // Clearing discards every captured pose; the rows are rebuilt uncaptured.
            _calibPointsDt.Clear();

            List<string> names = new List<string>();
            // For any other method value the point count from the previous call is reused.
            if (this.View.CalibMethod == MZeroPointRepairCalibMethod.P8_POINT_METHOD)
            {
                _calibPointNum = 8;
            }
            else if (this.View.CalibMethod == MZeroPointRepairCalibMethod.P15_POINT_METHOD)
            {
                _calibPointNum = 15;
            }
            // Names are 1-based: for the 8-point method the rows are the point label followed by 1
            // through 8.
            for (int i = 1; i <= _calibPointNum; i++)
            {
                names.Add(DTOTools.GTR("点") + i.ToString());
            }

            for (int i = 0; i < names.Count; i++)
            {
                _calibPointsDt.Rows.Add(new object[] { names[i], UnModified, new ZeroPointCalibMidPoints() });
            }
        }

        /// <summary>
        /// Resizes the table without losing captured rows. Going to 8 points drops rows 9 to 15,
        /// and going to 15 points appends rows 9 to 15 as uncaptured. _calibPointNum is not updated
        /// here.
        /// </summary>
        public void CalibMethodChanged()
        {
            if (this.View.CalibMethod == MZeroPointRepairCalibMethod.P8_POINT_METHOD)
            {
                var count = 8;
                while (CalibPointsDt.Rows.Count > count)   //删除多余的点
                {
                    CalibPointsDt.Rows.RemoveAt(CalibPointsDt.Rows.Count - 1);
                }
            }
            else if (this.View.CalibMethod == MZeroPointRepairCalibMethod.P15_POINT_METHOD)
            {
                var count = 15;
                while (CalibPointsDt.Rows.Count < count)   //添加缺少的点
                {
                    // With 8 rows present, the next row is labelled with the number 9.
                    int rowId = CalibPointsDt.Rows.Count + 1;//当前行数+1 = 摘要中点的编号
                    CalibPointsDt.Rows.Add(new object[] { DTOTools.GTR("点") + rowId.ToString(), UnModified, new ZeroPointCalibMidPoints() });
                }
            }
        }

        public void SetCalibResultDt(M_ZeroPointRepairCalibResult calibResult)
        {
            // A null result leaves all three tables unchanged.
            if (calibResult == null)
                return;
            _calibAbsZeroPointDt.Clear();
            _calibZeroPointChangeDt.Clear();
            _calibToolParamDt.Clear();

            // Index i feeds row J(i+1) of each table and the i-th tool parameter name. The result
            // arrays must therefore have at least 6 elements.
            string[] toolPara = { ToolX, ToolY, ToolZ, ToolA, ToolB, ToolC };
            for (int i = 0; i < ParamCount; i++)
            {
                String curName = "J" + (i + 1).ToString() + "(pulse)";
                double curValue = calibResult.f64ZeroPulse[i];
                double oldValue = 0;
                // The "before" value comes from the stored baseline, not from the controller at
                // this moment.
                if (_curAbsZeroPoint.Length > i)
                    oldValue = _curAbsZeroPoint[i];
                _calibAbsZeroPointDt.Rows.Add(new object[] { curName, oldValue, curValue });

                curName = "dJ" + (i + 1).ToString() + "(°)";
                curValue = calibResult.f64dZero[i];
                _calibZeroPointChangeDt.Rows.Add(new object[] { curName, curValue });

                curName = toolPara[i];
                curValue = calibResult.f64ToolPara[i];
                _calibToolParamDt.Rows.Add(new object[] { curName, curValue });
            }
        }

        private bool isZeroPointPosDataAllZero(M_ZeroPointRepairPosData zeroPointPosData)
        {
            // A null input counts as all zero. An empty f64JPos also yields true, because All is
            // true on an empty sequence.
            if (zeroPointPosData == null)
                return true;

            var IsAllTrue = zeroPointPosData.f64JPos.All(p => p == 0.0);

            return IsAllTrue;
        }

        // 获取关节坐标和笛卡尔直角坐标
        public bool GetCurJPos(ref M_ZeroPointRepairPosData posData, ref M_RobPos robPosData)
        {
            // Reads the joint positions, then the Cartesian pose of the current tool in the base
            // frame, stores both in the focused row and marks it Modified. The ref outputs are
            // assigned only when both reads succeed.
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->零点设置->零点修复->修改位置"));
            if (!CheckOpPermission(Controller))
            {
                return false;
            }

            // Returns false with a message when no row is focused, before any controller read.
            DataRow selDr = View.GridViewPoints.GetFocusedDataRow();
            if (selDr == null)
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("选中中间点为空，无法取点"), System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            //坐标系
            M_JPos curJPos = new M_JPos();
            MPosition mPosition = MController.GetInstance().GetPosition();
            if (!mPosition.GetCurJPos(ref curJPos))
            {
                CommFunClass.ShowError(DTOTools.GTR("获取当前关节点失败"));
                return false;
            }

            // 获取当前的点
            M_RobPos curRobPos = new M_RobPos();
            M_ReadCurPosState iRobotAxisValueState = 0;
            UInt16 iCurToolId = MController.GetInstance().GetTool().GetCurrentId();
            bool result = mPosition.GetCurPos(iCurToolId, M_ReferObj.ReferBase, ref iRobotAxisValueState,
                ref curRobPos, false);
            if (!result)
            {
                Logger.PrintError(DTOTools.GTR("取当前点失败"));
                return false;
            }

            posData = new M_ZeroPointRepairPosData() { f64JPos = curJPos.JointData };
            robPosData = curRobPos;

            ZeroPointCalibMidPoints curPointCalibData = new ZeroPointCalibMidPoints(posData, curRobPos);
            // zeroPointRepairCalib later reads this Tag and status; without them the row still
            // counts as not captured.
            selDr[Tag] = curPointCalibData;
            selDr[TeachStatus] = Modified;
            return true;
        }
        /// <summary>
        /// 标定计算
        /// </summary>
        /// <param name="calibResult"></param>
        /// <returns></returns>
        public bool CalculateCalibResult(ref M_ZeroPointRepairCalibResult calibResult)
        {
            // Sets _calibResult and refreshes the result tables only when zeroPointRepairCalib
            // returns true and yields a result.
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->零点设置->零点修复->标定计算"));
            if (!CheckOpPermission(Controller))
            {
                return false;
            }

            M_ZeroPointRepairCalibItem zpRepairCalibItem = new M_ZeroPointRepairCalibItem();
            bool bRet = zeroPointRepairCalib(ref zpRepairCalibItem, ref calibResult);
            if (!bRet || calibResult == null)
            {
                return false;
            }

            _calibResult = calibResult;
            // The remark reflects flag 0 only, even though zeroPointRepairCalib also accepts -1 as
            // success.
            View.UpdateCalibResultRemark(calibResult.f64SuccessFlag == 0);
            SetCalibResultDt(calibResult);

            return bRet;
        }

        private bool zeroPointRepairCalib(ref M_ZeroPointRepairCalibItem zpRepairCalibItem, ref M_ZeroPointRepairCalibResult calibResult)
        {
            // Each row's pose data is copied before its status is checked. The first uncaptured
            // row stops the loop with a message, and rows copied so far stay in the item.
            for (int i = 0; i < _calibPointsDt.Rows.Count; ++i)
            {
                ZeroPointCalibMidPoints curPointCalibData = (ZeroPointCalibMidPoints)_calibPointsDt.Rows[i][Tag];
                zpRepairCalibItem.stZeroPointRepairPosData[i] = curPointCalibData.m_ZeroPointRepairPosData.Copy();

                if (_calibPointsDt.Rows[i][TeachStatus].ToString() == UnModified)
                {
                    CommFunClass.ShowDialogOK(DTOTools.GTR("标定中间点未取完，无法进行标定计算"), System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
            }

            // getRatio already logged the reason on failure, so this return shows no dialog.
            var ratio = getRatio();
            if (ratio == null)
            {
                return false;
            }
            Array.Copy(ratio, zpRepairCalibItem.f64Ratio, ParamArrayCount);

            // The count tells the controller how many entries in stZeroPointRepairPosData are
            // valid, for example 8 or 15.
            zpRepairCalibItem.iPosDataNum = Convert.ToUInt16(_calibPointsDt.Rows.Count);

            // checkAbsZeroPointChanged returns false when the zero differs from the baseline.
            // Choosing OK navigates back to the repair home page, and either way the calculation
            // is abandoned.
            if (!checkAbsZeroPointChanged())
            {
                var ret = CommFunClass.ShowDialogOKCancel(DTOTools.GTR("当前控制器绝对零点已发生变化，请退出当前页面重新标定"), System.Windows.Forms.MessageBoxIcon.Warning);
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    View.BackZeroRepairHomePage();
                }
                return false;
            }

            if (_curAbsZeroPoint != null)
            {
                Array.Copy(_curAbsZeroPoint, zpRepairCalibItem.f64ZeroPulse, ParamArrayCount);
            }

            bool result;

            // Only starts the calculation on the controller; the result is fetched by the polling
            // loop below.
            result = _mZeroPointRepair.MZeroPointRepairCalib(ref zpRepairCalibItem);
            Logger.LogMessage("MZeroPointRepairCalib =" + result);

            if (!result)
            {
                return false;
            }

            FormsManage.CreateWaitingForm(DTOTools.GTR("标定计算"), DTOTools.GTR("正在计算中，请稍候!"));

            //等待控制器计算完成
            byte iSuccessFlag = 0;
            DateTime Start = DateTime.Now;
            // Polls every 3 s within a 10 s window, so at most about four reads happen. If the
            // flag never becomes 1, the calculation is treated as failed.
            while (TimeDiff.ByMilliseconds(Start, DateTime.Now) < 10000)
            {
                // Sleeps before the first read, so the earliest result arrives after 3 s. The
                // calling thread is blocked for the whole wait.
                Thread.Sleep(3000);
                result = _mZeroPointRepair.MReadZeroPointRepairCalib(ref calibResult, ref iSuccessFlag);
                if (iSuccessFlag == (byte)1)
                {
                    break;
                }
            }

            Logger.LogMessage("M_ZeroPointRepairCalibResult =" + result);
            // The waiting form is closed on success and on timeout alike.
            FormsManage.CloseWaitingForm();
            if (!result || iSuccessFlag != (byte)1)
            {
                return false;
            }

            // Flags 0 and -1 count as success. Any other value is cast to
            // ZeroPointRepairCalcErrorCode and its name is shown with the raw number appended,
            // e.g. the name followed by "-3".
            bool bSuccess = calibResult.f64SuccessFlag == 0 || calibResult.f64SuccessFlag == -1;

            if (bSuccess)
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("标定计算接口调用成功，请查看标定结果！"), System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                ZeroPointRepairCalcErrorCode errorCode = (ZeroPointRepairCalcErrorCode)calibResult.f64SuccessFlag;
                string strErrorCode = ZeroPointErrorCode.GetErrorCodeName(errorCode);
                CommFunClass.ShowError(strErrorCode + calibResult.f64SuccessFlag);
            }

            return bSuccess;
        }

        private bool checkAbsZeroPointChanged()
        {
            // Returns true when the zero is unchanged or when the fresh read fails (null). Returns
            // false on the first axis whose value differs by exact comparison.
            var curAbsZeroPoint = getAbsZeroPoint();
            if (curAbsZeroPoint != null)
            {
                for (int i = 0; i < ParamArrayCount; ++i)
                {
                    if (_curAbsZeroPoint[i] != curAbsZeroPoint[i])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool CalibResultApply()
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->零点设置->零点修复->应用"));
            // Passing true also requires the emergency-stop state before anything is written.
            if (!CheckOpPermission(Controller, true))
            {
                return false;
            }

            if (_calibResult == null)
                return false;
            string message = DTOTools.GTR("确定将标定后的零点值写入控制器？") + "\n" + DTOTools.GTR("注意：点击确定后将退出当前页面，再次\n进入时数据将被重置，请保存好标定后工具参数。");
            //写入到控制器
            System.Windows.Forms.DialogResult result = CommFunClass.ShowDialogOKCancel(message, System.Windows.Forms.MessageBoxIcon.Information);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                double[] zeroPoint = _calibResult.f64ZeroPulse;
                M_AXIS_DBPARAM axisZeroPointValue = new M_AXIS_DBPARAM();
                // Copies the new zero pulses up to the length of dbValue; any extra values are
                // ignored.
                for (int i = 0; i < zeroPoint.Length; ++i)
                {
                    if (axisZeroPointValue.dbValue.Length > i)
                        axisZeroPointValue.dbValue[i] = zeroPoint[i];
                }
                // nRet stays -1 when no data service manager is found, so the method returns
                // before pDataSerManage is used at the save-flag step.
                int nRet = -1;
                string strDataSvrManageCode = getAbsZeroPointPathCode();
                DataSerManage pDataSerManage = RobotController.GetDataSvrManage(strDataSvrManageCode);
                if (pDataSerManage != null)
                {
                    nRet = pDataSerManage.MWriteAbsZero(axisZeroPointValue);
                }
                if (nRet != 0)
                {
                    CommFunClass.ShowError(DTOTools.GTR("零点值写入控制器失败，返回值 = {0}").Replace("{0}", nRet.ToString()));
                    return false;
                }
                // The save-flag return value is only logged; the method returns true once the zero
                // write has succeeded.
                nRet = pDataSerManage.MWriteFileSaveFlag(1);//写入本地磁盘
                Logger.LogMessage("MWriteAbsZero:" + string.Join("、", axisZeroPointValue.dbValue) + "。MWriteFileSaveFlag:" + nRet);
                return true;
            }
            return false;
        }
        private string getAbsZeroPointPathCode()
        {
            // Walks the node tree SYS_CONFIG, then ROBOT_CONFIG, then MACHINEZERO to reach the
            // node holding the absolute zero.
            string deviceResponsePathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            string extendParaInstancePathCode = Command.GetItemPathCode(deviceResponsePathCode, (uint)NodeItemType.ROBOT_CONFIG);
            string dataSvrAbsZeroManagePathCode = Command.GetItemPathCode(extendParaInstancePathCode, (uint)NodeItemType.MACHINEZERO);
            return dataSvrAbsZeroManagePathCode;
        }
        /// <summary>
        /// On read failure the error is logged and null is returned.
        /// </summary>
        private double[] getAbsZeroPoint()
        {
            // Starting at -1 makes a missing data service manager count as a read failure.
            int nRet = -1;
            string strDataSvrManageCode = getAbsZeroPointPathCode();
            DataSerManage pDataSerManage = RobotController.GetDataSvrManage(strDataSvrManageCode);
            M_AXIS_DBPARAM axisZeroPointValue = new M_AXIS_DBPARAM();
            if (pDataSerManage != null)
            {
                nRet = pDataSerManage.MReadAbsZero(ref axisZeroPointValue);
            }
            if (nRet != 0)
            {
                Logger.PrintError(DTOTools.GTR("从控制器获取零点参数失败：") + nRet);
                return null;
            }
            if (axisZeroPointValue != null)
            {
                return axisZeroPointValue.dbValue;
            }
            return null;
        }
        private double[] getRatio()
        {
            int nRet = -1;
            string deviceResponsePathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            string extendParaInstancePathCode = Command.GetItemPathCode(deviceResponsePathCode, (uint)NodeItemType.ROBOT_CONFIG);
            // Same path as the zero node, but ending at MACHINE_PARAMETER. Despite its name,
            // axisZeroPointValue here holds the reduction ratios.
            string dataSvrSpeedDownRatio = Command.GetItemPathCode(extendParaInstancePathCode, (uint)NodeItemType.MACHINE_PARAMETER);
            string strDataSvrManageCode = dataSvrSpeedDownRatio;
            DataSerManage pDataSerManage = RobotController.GetDataSvrManage(strDataSvrManageCode);
            M_AXIS_DBPARAM axisZeroPointValue = new M_AXIS_DBPARAM();
            if (pDataSerManage != null)
            {
                nRet = pDataSerManage.MReadSpeedDownRatio(ref axisZeroPointValue);
            }
            if (nRet != 0)
            {
                Logger.PrintError(DTOTools.GTR("从控制器获取减速比失败：") + nRet);
                return null;
            }
            if (axisZeroPointValue != null)
            {
                return axisZeroPointValue.dbValue;
            }
            return null;
        }
        void logTestData(object obj, string filepath)
        {
            try
            {
                // Writes obj as indented JSON; any serialization or file error is logged and
                // swallowed.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented);
                FileHelper.WriteJsonDataToFile(json, filepath);
            }
            catch (Exception exp)
            {
                Logger.LogError(exp.ToString());
            }
        }
        #endregion
        public bool CheckOpPermission(Controller controller, bool needStop = false)
        {
            // Checks run in order and the first failure shows a warning and returns false:
            // connection, user level, teach-pendant control, run mode, program stop, then
            // emergency stop when needStop is set.
            if (!controller.IsConnected())
            {
                CommFunClass.ShowDialogWarning(DTOTools.GTR("控制器未连接，操作无效"), System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            // Manager level is enough when the repair feature reports itself visible; otherwise
            // factory level is required.
            if (getZeroRepairVisible())
            {
                if (controller.UserAuthority.Authority < M_EUSER_MODE.USER_MANAGE)
                {
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("此操作需要管理员权限，操作无效"), System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                if (controller.UserAuthority.Authority < M_EUSER_MODE.USER_FACTORY)
                {
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("此操作需要厂家权限，操作无效"), System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }
            }

            if (controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                CommFunClass.ShowDialogWarning(DTOTools.GTR("控制权不符，操作无效"), System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            // Only RUN_MODE_REAPPEAR is rejected; every other run mode passes.
            if (controller.RunMode() == (int)M_RunMode.RUN_MODE_REAPPEAR)
            {
                CommFunClass.ShowDialogWarning(DTOTools.GTR("当前模式为非手动模式，操作无效"), System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            if (controller.IsDebugging && Controller.RunStatus != (int)MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP)
            {
                CommFunClass.ShowDialogWarning(DTOTools.GTR("当前程序不处于停止状态，操作无效"), System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            if (needStop)
            {
                // An emergency state equal to 1 is the only value that lets the zero be written.
                if (Controller.GetEmergenceState() != 1)
                {
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("请在急停状态下设置绝对零点，操作无效"), System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        public bool getZeroRepairVisible()
        {
            // Without a repair interface this returns false, which makes CheckOpPermission demand
            // factory authority.
            if (_mZeroPointRepair != null)
            {
                return _mZeroPointRepair.MZeroPointRepairCanVisible();
            }
            return false;
        }
    }
}
