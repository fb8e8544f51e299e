/*
 * Edits a robot's collision detection settings for manual (teach) mode, automatic (reappear) mode
 * and a single static detection level, and moves them between the view and the controller.
 * InitialDataTable builds a per-axis table for each of the two modes. RefreshData reads controller
 * parameters into those tables and the view, and SaveData writes the tables and view values back.
 * Both use the motion node path built by GetDataPathcode. The open-all, close-all and
 * apply-recommended handlers change only the table of the mode selected in the view, so their
 * effect reaches the controller only on the next SaveData.
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 碰撞检测设置界面
    /// </summary>
    public class CrashDetectionSettingViewPresenter : SimpleParamPresenter<ICrashDetectionSettingView>
    {
        public Controller Controller
        {
            get;
            set;
        }

        public CrashDetectionSettingViewPresenter(ICrashDetectionSettingView view) : base(view)
        {
            string ver = FileHelper.GetControllerVersion();
            ver = FileHelper.GetVRCVersion(ver, true);
            // The flag is set once per presenter from the installed controller version.
            // InitialDataTable uses it to pick the sensitivity column heading, so it must be set
            // before the tables are built.
            _isNewerThan24C4 = FileHelper.CheckVRCVersion(ver, 4024, 4);
        }

        public bool _isNewerThan24C4 = false;
        private DataTable _teachDataTable;
        private DataTable _reappearDataTable;

        /// <summary>
        /// Builds the node path for motion parameters by going down from the controller's path
        /// through SYS_CONFIG, then ROBOT_CONFIG, then MOTION. Every GetData and SetData call in
        /// this class pairs this path with a parameter type.
        /// </summary>
        private string GetDataPathcode()
        {
            //机器人数据
            string itemPathCode = Command.GetItemPathCode(Controller.PathCode, (uint) NodeItemType.SYS_CONFIG);
            //碰撞检测
            string itemPathCode1 = Command.GetItemPathCode(itemPathCode, (uint) NodeItemType.ROBOT_CONFIG);
            return Command.GetItemPathCode(itemPathCode1, (uint) NodeItemType.MOTION);
        }

        /// <summary>
        /// 初始化datatable
        /// </summary>
        public void InitialDataTable()
        {
            // CrashDetectionDataStr.Sensitivity is also the column name. It is set before the
            // columns are created, so every later row lookup uses the same version-dependent
            // string.
            if (_isNewerThan24C4)
            {
                // 200%
                CrashDetectionDataStr.Sensitivity = "灵敏度(25-200%)".GTR();
            }
            else
            {
                // 300%
                CrashDetectionDataStr.Sensitivity = "灵敏度(25-300%)".GTR();
            }

            // Both tables are passed by ref because InitialDatatable creates them when they are
            // still null.
            InitialDatatable(ref _teachDataTable);
            InitialDatatable(ref _reappearDataTable);
        }

        /// <summary>
        /// 初始化datatable
        /// </summary>
        /// <param name="dt"></param>
        private void InitialDatatable(ref DataTable dt)
        {
            if (dt == null)
            {
                dt = new DataTable();
            }

            // Rows and columns are both cleared, so calling this a second time on the same table
            // rebuilds the same columns.
            dt.Clear();
            dt.Columns.Clear();
            dt.Columns.Add(CrashDetectionDataStr.ParaName, typeof(string));
            dt.Columns.Add(CrashDetectionDataStr.SwitchSts, typeof(bool));
            dt.Columns.Add(CrashDetectionDataStr.Sensitivity, typeof(double));
            dt.Columns.Add(CrashDetectionDataStr.Recommend, typeof(int));

            // Without a controller the table keeps its four columns but has no rows, so later
            // loops over its rows do nothing.
            if (Controller == null)
            {
                return;
            }

            // Adds one row per axis, named J1, J2 and so on, with detection off and both
            // sensitivity and recommended value at the default. The row order is the axis index
            // used by GetParaFromDatatable, RefreshParaInDatatable and RefreshRecomInDatatable.
            for (int i = 0; i < Controller.AxisCount; i++)
            {
                //初始化表格值，方便修改
                dt.Rows.Add(new object[] {string.Format("J{0}", i + 1), false, CrashDetectionRules.SensitivityDefault, CrashDetectionRules.SensitivityDefault});
            }
        }

        /// <summary>
        /// 示教碰撞检测
        /// </summary>
        public DataTable TeachDatatable
        {
            get { return _teachDataTable; }
        }

        /// <summary>
        /// 自动碰撞检测
        /// </summary>
        public DataTable ReappearDatatable
        {
            get { return _reappearDataTable; }
        }

        public override void SaveData(object sender, EventArgs e)
        {
            //埋点
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->碰撞检测->保存");
            // With no connected controller nothing is sent and no message is printed.
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            //保存手动模式
            int iRet = SaveDataByMode(CrashDetectMode.Teach);
            if (iRet != 0)
            {
                return;
            }

            //保存自动模式
            iRet = SaveDataByMode(CrashDetectMode.Reappear);
            if (iRet != (int)BLL.Core.ErrorCode.NO_ERROR)
            {
                return;
            }

            //保存静态碰撞检测至FPGA
            iRet = SaveDataByMode(CrashDetectMode.StaticDetec);
            if (iRet != 0)
            {
                return;
            }

            //保存至PLC机器人数据中
            Controller.SaveFlieCommand();

            //刷新静态碰撞检测
            RefreshDataByMode(CrashDetectMode.StaticDetec);

            // This is printed only after all three writes returned zero, the file save command ran
            // and the static level was read back into the view.
            Logger.PrintTranslatedMessage("保存碰撞检测参数成功");
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private int SaveDataByMode(CrashDetectMode mode)
        {
            // The switch overwrites these defaults. For any mode other than the three handled
            // cases dt stays null, so GetParaFromDatatable below returns -1 and nothing is
            // written.
            MotionParametersParaType paraType = MotionParametersParaType.CRASHDETECTION_TEACH_PARA;
            string modeName = string.Empty;
            DataTable dt = null;
            int iRet = 0;
            // 静态碰撞检测
            ushort staticColliDetect = 0;
            switch (mode)
            {
                // 手动
                case CrashDetectMode.Teach:
                    paraType = MotionParametersParaType.CRASHDETECTION_TEACH_PARA;
                    modeName = "手动".GTR();
                    dt = _teachDataTable;
                    break;
                // 自动
                case CrashDetectMode.Reappear:
                    paraType = MotionParametersParaType.CRASHDETECTION_REAPPEAR_PARA;
                    modeName = "自动".GTR();
                    dt = _reappearDataTable;
                    break;
                // 静态
                case CrashDetectMode.StaticDetec:
                    // The static level is a single ushort taken from the view and written
                    // directly, so this case skips the per-axis table and returns on its own.
                    base.View.GetStaticColliDetecData(ref staticColliDetect);
                    paraType = MotionParametersParaType.CRASHDETECTION_STATIC_PARA;
                    iRet = Command.SetData(GetDataPathcode(), (uint) paraType, staticColliDetect);
                    if (iRet != 0)
                    {
                        Logger.PrintWarning("保存静态碰撞检测等级失败,返回值={0}".GTR().Replace("{0}", iRet.ToString()));
                        return -1;
                    }

                    return 0;
                default:
                    break;
            }

            // newData starts empty. The view's SaveColliDate fills oldDate, and only its
            // i32CollDict and i32ColliFlag are carried over before the trigger action and per-axis
            // values are filled in.
            MelraLia.M_COLDETECTPARA newData = new MelraLia.M_COLDETECTPARA();
            MelraLia.M_COLDETECTPARA oldDate = new MelraLia.M_COLDETECTPARA();
            bool isSuccess = base.View.SaveColliDate(mode, ref oldDate);
            if (!isSuccess)
            {
                return -1;
            }
            newData.i32CollDict = oldDate.i32CollDict;
            newData.i32ColliFlag = oldDate.i32ColliFlag;
            //设置碰撞后轴动作方式
            newData.iTrigEvent = base.View.GetTrigActValue(mode);
            // A table problem, such as an empty sensitivity cell, stops the save before SetData,
            // so the controller keeps its previous values for this mode.
            iRet = GetParaFromDatatable(dt, ref newData);
            if (iRet != 0)
            {
                Logger.PrintTranslatedMessage("保存碰撞检测参数失败");
                return -1;
            }

            // 保存至FPGA
            iRet = Command.SetData(GetDataPathcode(), (uint) paraType, newData);
            if (iRet != 0)
            {
                Logger.PrintWarning("设置{0}模式中的碰撞检测参数失败,返回值={1}".GTR().Replace("{0}", modeName).Replace("{1}", iRet.ToString()));
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Copies the table into newData row by row, so row n sets index n of iActive and dDegree.
        /// For example, a J2 row with the switch on and sensitivity 150 gives iActive[1] = 1 and
        /// dDegree[1] = 150.0. A null table or a blank sensitivity cell returns -1, and the caller
        /// then sends nothing.
        /// </summary>
        private int GetParaFromDatatable(DataTable dt, ref MelraLia.M_COLDETECTPARA newData)
        {
            int index = 0;
            if (dt == null)
            {
                return -1;
            }

            foreach (DataRow row in dt.Rows)
            {
                newData.iActive[index] = Convert.ToBoolean(row[CrashDetectionDataStr.SwitchSts]) ? (byte) 1 : (byte) 0;

                if (row[CrashDetectionDataStr.Sensitivity] == DBNull.Value || row[CrashDetectionDataStr.Sensitivity] == null)
                {
                    Logger.PrintWarning("设置碰撞检测参数有误，请输入正确的数值！".GTR());
                    return -1;
                }

                newData.dDegree[index] = Convert.ToDouble(row[CrashDetectionDataStr.Sensitivity]);
                ++index;
            }

            return 0;
        }

        /// <summary>
        /// 刷新参数
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            // Refresh needs a connected controller; otherwise the tables and view keep what they
            // show.
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            //刷新手动模式
            RefreshDataByMode(CrashDetectMode.Teach);

            //刷新自动模式
            RefreshDataByMode(CrashDetectMode.Reappear);

            // 刷新静态碰撞检测
            RefreshDataByMode(CrashDetectMode.StaticDetec);
        }

        /// <summary>
        /// Reads one mode's parameters from the controller. The static case reads a single value
        /// and updates the view directly. The manual and automatic cases fill that mode's table,
        /// trigger action and sub-view from one M_COLDETECTPARA. A non-zero read result logs a
        /// warning and leaves the view unchanged.
        /// </summary>
        private void RefreshDataByMode(CrashDetectMode mode)
        {
            MotionParametersParaType paraType = MotionParametersParaType.CRASHDETECTION_TEACH_PARA;
            string modeMessage = string.Empty;
            DataTable dt = null;
            int iRet = 0;
            object staticcurrenData = new object();
            switch (mode)
            {
                // 手动
                case CrashDetectMode.Teach:
                    paraType = MotionParametersParaType.CRASHDETECTION_TEACH_PARA;
                    modeMessage = "手动".GTR();
                    dt = _teachDataTable;
                    break;
                // 自动
                case CrashDetectMode.Reappear:
                    paraType = MotionParametersParaType.CRASHDETECTION_REAPPEAR_PARA;
                    modeMessage = "自动".GTR();
                    dt = _reappearDataTable;
                    break;
                // 静态
                case CrashDetectMode.StaticDetec:
                    paraType = MotionParametersParaType.CRASHDETECTION_STATIC_PARA;
                    iRet = Command.GetData(GetDataPathcode(), (uint) paraType, ref staticcurrenData);
                    if (iRet != 0)
                    {
                        Logger.PrintWarning("获取静态碰撞检测等级失败,返回值={0}".GTR().Replace("{0}", iRet.ToString()));
                        return;
                    }

                    // 更新界面值
                    base.View.UpdateStaticColliDetec(Convert.ToUInt16(staticcurrenData));
                    return;

                default:
                    break;
            }

            object currentData = new object();
            iRet = Command.GetData(GetDataPathcode(), (uint) paraType, ref currentData);
            if (iRet != 0)
            {
                Logger.PrintWarning("设置{0}模式中的碰撞检测参数失败,返回值={1}".GTR().Replace("{0}", modeMessage).Replace("{1}", iRet.ToString()));
                return;
            }

            // The table, the trigger action and the sub-view are all filled from this one read, so
            // they show the same controller state.
            MelraLia.M_COLDETECTPARA newData = currentData as MelraLia.M_COLDETECTPARA;
            RefreshParaInDatatable(ref dt, newData);
            base.View.SetTrigActValue(mode, newData.iTrigEvent);
            base.View.UpdataSubView(mode, newData);

            //埋点
            Logger.LogTranslatedOperation("控制器参数配置->运动参数->碰撞检测->刷新");
        }

        /// <summary>
        /// 更新datatable数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="newData"></param>
        /// <returns></returns>
        private void RefreshParaInDatatable(ref DataTable dt, MelraLia.M_COLDETECTPARA newData)
        {
            // Row n takes index n of iActive and dDegree. A non-zero byte turns the switch on, and
            // the sensitivity is rounded to three decimals; for example, 87.12345 becomes 87.123.
            int index = 0;
            if (dt == null)
            {
                return;
            }

            foreach (DataRow row in dt.Rows)
            {
                //接收到的为字节类型，列中定义为bool类型
                row[CrashDetectionDataStr.SwitchSts] = newData.iActive[index] != 0;
                row[CrashDetectionDataStr.Sensitivity] = Math.Round(newData.dDegree[index], 3);
                ++index;
            }
        }

        /// <summary>
        /// 刷新推荐值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefreshRecommendValue(object sender, EventArgs e)
        {
            // Only the mode currently selected in the view is refreshed.
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            RefreshRecomByMode(base.View.CurSelectType);
        }

        /// <summary>
        /// 刷新推荐值
        /// </summary>
        /// <param name="mode"></param>
        private void RefreshRecomByMode(CrashDetectMode mode)
        {
            // Recommended values come from a separate parameter type per mode. They fill only the
            // Recommend column, leaving switches and sensitivities as edited.
            MotionParametersParaType paraType = MotionParametersParaType.CRASHDETECTION_TEACH_RECOMMAND;
            string modeMessage = string.Empty;
            DataTable dt = null;
            switch (mode)
            {
                // 手动
                case CrashDetectMode.Teach:
                    paraType = MotionParametersParaType.CRASHDETECTION_TEACH_RECOMMAND;
                    modeMessage = "手动".GTR();
                    dt = _teachDataTable;
                    break;
                // 自动
                case CrashDetectMode.Reappear:
                    paraType = MotionParametersParaType.CRASHDETECTION_REAPPEAR_RECOMMAND;
                    modeMessage = "自动".GTR();
                    dt = _reappearDataTable;
                    break;
            }

            object currentData = new object();
            int iRet = Command.GetData(GetDataPathcode(), (uint) paraType, ref currentData);
            if (iRet != 0)
            {
                return;
            }

            // The read object is used as a double array indexed like the table rows.
            double[] newData = currentData as double[]; //转型
            RefreshRecomInDatatable(ref dt, newData);
        }

        /// <summary>
        /// 设置datatable中的推荐值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="newData"></param>
        /// <returns></returns>
        private void RefreshRecomInDatatable(ref DataTable dt, double[] newData)
        {
            int index = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Convert.ToInt32 rounds halves to the even neighbour, so 87.5 shows as 88 and
                // 86.5 as 86.
                row[CrashDetectionDataStr.Recommend] = Convert.ToInt32(newData[index]);
                ++index;
            }
        }

        /// <summary>
        /// 全部打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnOpenAllChn(object sender, EventArgs e)
        {
            // Turns on detection for every axis in the selected mode's table only; nothing is sent
            // until SaveData.
            CrashDetectMode mode = base.View.CurSelectType;
            string modeMessage = string.Empty;
            DataTable dt = null;
            switch (mode)
            {
                // 手动
                case CrashDetectMode.Teach:
                    modeMessage = "手动".GTR();
                    dt = _teachDataTable;
                    break;
                // 自动
                case CrashDetectMode.Reappear:
                    modeMessage = "自动".GTR();
                    dt = _reappearDataTable;
                    break;
            }

            // Modes other than manual and automatic select no table, so the handler returns
            // without logging.
            if (dt == null)
            {
                return;
            }

            foreach (DataRow row in dt.Rows)
            {
                row[CrashDetectionDataStr.SwitchSts] = true;
            }

            //埋点
            Logger.LogOperation("控制器参数配置->运动参数->碰撞检测->{0}模式->全部打开".GTR().Replace("{0}", modeMessage));
        }

        /// <summary>
        /// 全部关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnCloseAllChn(object sender, EventArgs e)
        {
            // Works like OnOpenAllChn but switches every axis off. The change stays in the table
            // until SaveData.
            CrashDetectMode mode = base.View.CurSelectType;
            string modeMessage = string.Empty;
            DataTable dt = null;
            switch (mode)
            {
                // 手动
                case CrashDetectMode.Teach:
                    modeMessage = "手动".GTR();
                    dt = _teachDataTable;
                    break;
                // 自动
                case CrashDetectMode.Reappear:
                    modeMessage = "自动".GTR();
                    dt = _reappearDataTable;
                    break;
            }

            if (dt == null)
            {
                return;
            }

            foreach (DataRow row in dt.Rows)
            {
                row[CrashDetectionDataStr.SwitchSts] = false;
            }

            //埋点
            Logger.LogOperation("控制器参数配置->运动参数->碰撞检测->{0}模式->全部关闭".GTR().Replace("{0}", modeMessage));
        }

        /// <summary>
        /// 应用推荐值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnApplyRecommendValue(object sender, EventArgs e)
        {
            CrashDetectMode mode = base.View.CurSelectType;
            string modeMessage = string.Empty;
            DataTable dt = null;
            switch (mode)
            {
                // 手动
                case CrashDetectMode.Teach:
                    modeMessage = "手动".GTR();
                    dt = _teachDataTable;
                    break;
                // 自动
                case CrashDetectMode.Reappear:
                    modeMessage = "自动".GTR();
                    dt = _reappearDataTable;
                    break;
            }

            if (dt == null)
            {
                return;
            }

            // 遍历datatable，修改灵敏度的项的值
            foreach (DataRow row in dt.Rows)
            {
                // The integer Recommend value is stored into the double Sensitivity column, so a
                // recommendation of 120 sets 120.0. Like the switch handlers, this only edits the
                // table.
                row[CrashDetectionDataStr.Sensitivity] = row[CrashDetectionDataStr.Recommend];
            }

            //埋点
            Logger.LogOperation("控制器参数配置->运动参数->碰撞检测->{0}模式->应用推荐值".GTR().Replace("{0}", modeMessage));
        }

        /// <summary>
        /// 复位推荐值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnResetRecommendValue(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            CrashDetectMode mode = base.View.CurSelectType;
            string modeMessage = string.Empty;
            // A mode other than manual or automatic keeps the manual reset type and an empty mode
            // name.
            MotionParametersParaType recommendFlag = MotionParametersParaType.CRASHDETECTION_TEACH_RESETRECOMMAND;
            switch (mode)
            {
                // 手动
                case CrashDetectMode.Teach:
                    recommendFlag = MotionParametersParaType.CRASHDETECTION_TEACH_RESETRECOMMAND;
                    modeMessage = "手动".GTR();
                    break;
                // 自动
                case CrashDetectMode.Reappear:
                    recommendFlag = MotionParametersParaType.CRASHDETECTION_REAPPEAR_RESETRECOMMAND;
                    modeMessage = "自动".GTR();
                    break;
            }

            // The reset is sent as a SetData of 0 under the mode's reset parameter type. The
            // Recommend column is not reread here, so it shows the old values until
            // OnRefreshRecommendValue runs.
            int iRet = Command.SetData(GetDataPathcode(), (uint) recommendFlag, 0);
            if (iRet != 0)
            {
                Logger.PrintWarning("复位{0}模式中的灵敏度推荐值失败,返回值={1}".GTR().Replace("{0}", modeMessage).Replace("{1}", iRet.ToString()));
                return;
            }

            Logger.PrintMessage("复位碰撞检测中{0}模式下的灵敏度推荐值成功".GTR().Replace("{0}", modeMessage));

            //埋点
            Logger.LogOperation("控制器参数配置->运动参数->碰撞检测->{0}模式->复位推荐值".GTR().Replace("{0}", modeMessage));
        }
    }
}
