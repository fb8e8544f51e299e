using MelraLia;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 机械单元配置：机械单元列表(新建、删除、重命名)、参数、变换、标定与独立轴显示，数据存于控制器
    /// </summary>
    public class MechUnitConfigPresenter : Presenter<IMechUnitConfigView>
    {
        #region 列名
        public const string Name = "Name";
        public const string ParamName = "ParamName";
        public const string ParamRange = "ParamRange";
        public const string ParamModified = "ParamModified";
        public const string ParamSaved = "ParamSaved";
        public const string Modified = "Modified";
        public const string TeachStatus = "TeachStatus";
        #endregion

        #region 属性
        public Controller Controller { get; set; }
        public MMechUnitManage MMechUnitManage { get { return Controller.MechUnitManager; } }

        /// <summary>机械单元列表：SelfID、Name、Type(类型名称)、AxisCount、UnitParam(M_MechUnit)、CalibData(M_MechUnitsCalibDataItem)</summary>
        public DataTable MechUnitList { get; } = new DataTable("MechUnitList");
        public DataRow CurMechUnit { get; set; }
        public bool GridViewValueValid { get; set; } = true;
        public MRelativeObject CurRelativeObj { get; set; } = MRelativeObject.BASE;
        public string MechUnitName { get; set; }
        public string InstallTrackName { get; set; }
        public bool _bSpotGunFlag;
        public int CurTool { get; set; }

        public DataTable MechTransforDt { get; } = NewTable("X", "Y", "Z", "A", "B", "C");
        public DataTable TeachPointDt { get; } = NewTable("Tag");
        public DataTable RobotIndAxisDt { get; } = NewParamTable();
        public DataTable IndAxisesShowDt { get; } = NewTable("AxisCount", "Type");
        public DataTable OneAxisAttribute { get; } = NewParamTable();
        public DataTable TwoAxisAttribute { get; } = NewParamTable();
        public DataTable ThreeAxisAttribute { get; } = NewParamTable();
        public DataTable FourAxisAttribute { get; } = NewParamTable();
        public DataTable FiveAxisAttribute { get; } = NewParamTable();
        public DataTable SixAxisAttribute { get; } = NewParamTable();

        /// <summary>外部轴参数名称(按M_ExtAxisParam字段顺序)</summary>
        public Dictionary<int, string> ExternalAxisParameterNameDict { get; } = new Dictionary<int, string>
        {
            { 0, "伺服驱动器型号" }, { 1, "伺服控制类型" }, { 2, "外部轴类型" }, { 3, "运动类型" }, { 4, "物理传动比" },
            { 5, "绝对零点" }, { 6, "正限位" }, { 7, "负限位" }, { 8, "示教速度" }, { 9, "示教加速度" },
            { 10, "最大速度" }, { 11, "最大加速度" }, { 12, "停机减速度" }, { 13, "跟随误差" }, { 14, "到位误差" },
            { 15, "到位时间" }, { 16, "电流限制" }, { 17, "平均负载率限制" }, { 18, "外部轴编号" }
        };

        public bool Authority
        {
            get
            {
                return Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, false) && Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_EDIT, false);
            }
        }

        public M_MechUnit CurUnitParam { get { return CurMechUnit == null ? null : (M_MechUnit)CurMechUnit["UnitParam"]; } }

        public MMechUnitType MechUnitType
        {
            get { return CurUnitParam == null ? MMechUnitType.MECH_UNIT_ROBOT : (MMechUnitType)CurUnitParam.Type; }
        }

        public int RobotAxisCount { get { return MController.GetInstance().GetRobotMechUnitAxisNum(); } }
        #endregion

        public MechUnitConfigPresenter(IMechUnitConfigView view) : base(view)
        {
            Controller = ControllerManager.GetActiveController();
            MechUnitList.Columns.Add("SelfID", typeof(int));
            MechUnitList.Columns.Add(Name, typeof(string));
            MechUnitList.Columns.Add("Type", typeof(string));
            MechUnitList.Columns.Add("AxisCount", typeof(int));
            MechUnitList.Columns.Add("UnitParam", typeof(object));
            MechUnitList.Columns.Add("CalibData", typeof(object));
            UpdateAxisAttributeDt();
        }

        private static DataTable NewTable(params string[] columns)
        {
            var dt = new DataTable();
            dt.Columns.Add(Name, typeof(string));
            foreach (string c in columns) dt.Columns.Add(c, c == "Tag" ? typeof(object) : typeof(double));
            dt.Columns.Add(TeachStatus, typeof(bool));
            return dt;
        }

        private static DataTable NewParamTable()
        {
            var dt = new DataTable();
            dt.Columns.Add(ParamName, typeof(string));
            dt.Columns.Add("Value", typeof(object));
            dt.Columns.Add(ParamRange, typeof(string));
            dt.Columns.Add(ParamModified, typeof(bool));
            dt.Columns.Add(ParamSaved, typeof(bool));
            dt.Columns.Add("object", typeof(object));
            return dt;
        }

        #region 机械单元列表
        public void OnViewLoad(object sender, EventArgs e)
        {
            RefreshMechUnitList();
            View.ViewDataRefresh();
        }

        /// <summary>从控制器重读机械单元列表，当前单元保持同名者</summary>
        public void RefreshMechUnitList()
        {
            string curName = CurMechUnit == null ? null : CurMechUnit[Name] as string;
            MechUnitList.Rows.Clear();
            int id = 0;
            foreach (MMechUnit unit in MMechUnitManage.GetMechUnitList())
            {
                M_MechUnit param = NewUnitParam(unit.Name, unit.Type, unit.AxisNum);
                M_MechUnitsCalibDataItem calib = new M_MechUnitsCalibDataItem { Type = (ushort)unit.Type };
                MMechUnitManage.ReadMechUnit(unit.Name, ref param, ref calib);
                MechUnitList.Rows.Add(id++, unit.Name, MMechUnitManage.MechUnitTypeNameSearch(unit.Type), unit.AxisNum, param, calib);
            }
            CurMechUnit = null;
            foreach (DataRow row in MechUnitList.Rows)
                if ((string)row[Name] == curName) CurMechUnit = row;
            if (CurMechUnit == null && MechUnitList.Rows.Count > 0) CurMechUnit = MechUnitList.Rows[0];
        }

        private static M_MechUnit NewUnitParam(string name, MMechUnitType type, int axisCount)
        {
            var param = new M_MechUnit { Type = (ushort)type, AxisCount = (byte)axisCount };
            byte[] bytes = Encoding.ASCII.GetBytes(name ?? "");
            for (int i = 0; i < bytes.Length && i < param.Name.Length - 1; i++) param.Name[i] = (sbyte)bytes[i];
            for (int i = 0; i < param.AxisMap.Length; i++) param.AxisMap[i] = (byte)MExternalAxisNum.Null;
            return param;
        }

        /// <summary>机械单元类型的轴数</summary>
        private static int AxisCountOf(MMechUnitType type)
        {
            switch (type)
            {
                case MMechUnitType.MECH_UNIT_ROBOT: return 6;
                case MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS:
                case MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK:
                case MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK:
                case MMechUnitType.MECH_UNIT_NO_MODEL_2_AXIS: return 2;
                case MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK:
                case MMechUnitType.MECH_UNIT_NO_MODEL_3_AXIS: return 3;
                default: return 1;
            }
        }

        /// <summary>类型名称加未占用的序号作为默认名称(如 X轴滑动变位机 -> TRACK_1)</summary>
        public string CreateDefaultNameByMechUnitType(MMechUnitType type)
        {
            string prefix;
            switch (type)
            {
                case MMechUnitType.MECH_UNIT_ROBOT: prefix = "ROB_"; break;
                case MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS:
                case MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS: prefix = "STN_"; break;
                case MMechUnitType.MECH_UNIT_NO_MODEL_1_AXIS:
                case MMechUnitType.MECH_UNIT_NO_MODEL_2_AXIS:
                case MMechUnitType.MECH_UNIT_NO_MODEL_3_AXIS: prefix = "IND_"; break;
                default: prefix = "TRACK_"; break;
            }
            for (int i = 1; ; i++)
            {
                if (MechUnitList.Select(Name + " = '" + prefix + i + "'").Length == 0) return prefix + i;
            }
        }

        private void ShowPrompt(string text)
        {
            View.ShowMessageDialog(new M_PromptMsg { Caption = DTOTools.GTR("提示"), TextMessage = DTOTools.GTR(text) });
        }

        /// <summary>新建机械单元；名称为空、重名或控制器拒绝时提示并返回false</summary>
        public bool CreateNewMechUnit(int mechUnitType, string mechUnitName)
        {
            if (!Enum.IsDefined(typeof(MMechUnitType), mechUnitType))
                return false;
            if (string.IsNullOrWhiteSpace(mechUnitName))
            {
                ShowPrompt("机械单元名称不能为空");
                return false;
            }
            if (MechUnitList.Select(Name + " = '" + mechUnitName.Replace("'", "''") + "'").Length > 0)
            {
                ShowPrompt("机械单元名称已存在");
                return false;
            }
            var type = (MMechUnitType)mechUnitType;
            if (!MMechUnitManage.CreateMechUnit(mechUnitName, type, NewUnitParam(mechUnitName, type, AxisCountOf(type))))
            {
                ShowPrompt("新建机械单元失败");
                return false;
            }
            Logger.LogOperation("New mechanical unit " + mechUnitName);
            RefreshMechUnitList();
            CurMechUnit = MechUnitList.Rows[MechUnitList.Rows.Count - 1];
            return true;
        }

        public bool DeleteMechUnit(string mechUnitName)
        {
            if (!MMechUnitManage.DeleteMechUnit(mechUnitName))
            {
                ShowPrompt("删除机械单元失败");
                return false;
            }
            if (CurMechUnit != null && (string)CurMechUnit[Name] == mechUnitName) CurMechUnit = null;
            RefreshMechUnitList();
            return true;
        }

        /// <summary>当前机械单元改名</summary>
        public void ModifyMechUnitName(string newName)
        {
            if (CurMechUnit == null) return;
            string oldName = (string)CurMechUnit[Name];
            if (oldName == newName) return;
            if (!MMechUnitManage.RenameMechUnit(oldName, newName))
            {
                ShowPrompt("机械单元重命名失败");
                return;
            }
            M_MechUnit param = CurUnitParam;
            var renamed = NewUnitParam(newName, (MMechUnitType)param.Type, param.AxisCount);
            Array.Copy(renamed.Name, param.Name, param.Name.Length);
            CurMechUnit[Name] = newName;
            MechUnitName = newName;
        }

        /// <summary>当前机械单元的数据写入控制器</summary>
        public void SaveMechUnitData()
        {
            if (CurMechUnit == null) return;
            string name = (string)CurMechUnit[Name];
            if (MMechUnitManage.SaveMechUnit(name, CurUnitParam, CurMechUnit["CalibData"] as M_MechUnitsCalibDataItem))
                MMechUnitManage.SetMechUnitDataModified(name, false);
        }

        public void SetButtonVisable()
        {
            View.SetButtonVisable();
        }
        #endregion

        #region 参数
        /// <summary>参数表中一行的新值是否在其范围内：范围"{a,b,...}"为可选项，"[min,max]"为数值范围</summary>
        public bool IsValueValid(DataRow row, object value)
        {
            if (row == null) return false;
            string range = row[ParamRange] as string;
            string text = Convert.ToString(value);
            if (string.IsNullOrEmpty(range)) return true;
            string inner = range.Trim().Trim('{', '}', '[', ']');
            if (range.TrimStart().StartsWith("{"))
                return Array.IndexOf(inner.Split(','), text) >= 0;
            string[] bounds = inner.Split(',');
            double v, min, max;
            if (bounds.Length != 2 || !double.TryParse(text, out v)) return false;
            return double.TryParse(bounds[0], out min) && double.TryParse(bounds[1], out max) && v >= min && v <= max;
        }

        private DataTable[] AxisAttributes
        {
            get { return new[] { OneAxisAttribute, TwoAxisAttribute, ThreeAxisAttribute, FourAxisAttribute, FiveAxisAttribute, SixAxisAttribute }; }
        }

        /// <summary>当前机械单元一轴(从0起)的外部轴参数记录：单元名称与轴号(从1起)</summary>
        private M_ExtAxisParamItem NewExtAxisParamItem(int axis)
        {
            var item = new M_ExtAxisParamItem { ExtAxisID = (byte)(axis + 1) };
            if (CurMechUnit != null) Array.Copy(CurUnitParam.Name, item.MechUnitName, item.MechUnitName.Length);
            return item;
        }

        /// <summary>当前机械单元各轴的外部轴参数表，由控制器中的记录(M_ExtAxisParamItem)读出；按ExternalAxisParameterNameDict的行序</summary>
        public void UpdateAxisAttributeDt()
        {
            DataTable[] tables = AxisAttributes;
            for (int axis = 0; axis < tables.Length; axis++)
            {
                M_ExtAxisParamItem item = NewExtAxisParamItem(axis);
                if (CurMechUnit != null) MMechUnitManage.ReadExtAxisParam(item);
                M_ExtAxisParam p = item.Param;
                object[] values =
                {
                    MMechUnitManage.ExternalAxisDeviceTypeNameSearch((MExternalAxisDeviceType)p.SvType),
                    MMechUnitManage.ExternalAxisServoControlTypeNameSearch((MExternalAxisServoControlType)p.OpMode),
                    MMechUnitManage.ExternalAxisTypeNameSearch((MExternalAxisType)p.AxisType),
                    MMechUnitManage.ExternalAxisMoveTypeNameSearch((MExternalAxisMoveType)p.MoveType),
                    p.PhyTransRatio, p.AbsZero, p.PosLimit, p.NegLimit, p.TeachVel, p.TeachAcc, p.MaxVel, p.MaxAcc, p.StopDec,
                    p.FollowErr, p.InposErr, p.InposTime, p.CurrentLimit, p.AverageLoadRateLimit, item.ExtAxisID
                };
                for (int i = 0; i < ExternalAxisParameterNameDict.Count; i++)
                {
                    if (tables[axis].Rows.Count <= i) tables[axis].Rows.Add(ExternalAxisParameterNameDict[i], null, "", false, true);
                    DataRow row = tables[axis].Rows[i];
                    row["Value"] = values[i];
                    row[ParamModified] = false;
                    row[ParamSaved] = true;
                }
            }
        }

        /// <summary>选项行显示的名称对应的枚举值</summary>
        private static short Code<T>(object value, Func<T, string> name)
        {
            foreach (T v in Enum.GetValues(typeof(T)))
                if (name(v) == Convert.ToString(value)) return Convert.ToInt16(v);
            return 0;
        }

        /// <summary>当前机械单元各轴的参数表作为外部轴参数记录写入控制器</summary>
        public void SaveAxisAttributeDtData()
        {
            DataTable[] tables = AxisAttributes;
            for (int axis = 0; CurMechUnit != null && axis < CurUnitParam.AxisCount && axis < tables.Length; axis++)
            {
                DataRowCollection rows = tables[axis].Rows;
                M_ExtAxisParamItem item = NewExtAxisParamItem(axis);
                M_ExtAxisParam p = item.Param;
                p.SvType = Code<MExternalAxisDeviceType>(rows[0]["Value"], MMechUnitManage.ExternalAxisDeviceTypeNameSearch);
                p.OpMode = Code<MExternalAxisServoControlType>(rows[1]["Value"], MMechUnitManage.ExternalAxisServoControlTypeNameSearch);
                p.AxisType = Code<MExternalAxisType>(rows[2]["Value"], MMechUnitManage.ExternalAxisTypeNameSearch);
                p.MoveType = Code<MExternalAxisMoveType>(rows[3]["Value"], MMechUnitManage.ExternalAxisMoveTypeNameSearch);
                p.PhyTransRatio = Convert.ToSingle(rows[4]["Value"]);
                p.AbsZero = Convert.ToInt32(rows[5]["Value"]);
                p.PosLimit = Convert.ToSingle(rows[6]["Value"]);
                p.NegLimit = Convert.ToSingle(rows[7]["Value"]);
                p.TeachVel = Convert.ToSingle(rows[8]["Value"]);
                p.TeachAcc = Convert.ToSingle(rows[9]["Value"]);
                p.MaxVel = Convert.ToSingle(rows[10]["Value"]);
                p.MaxAcc = Convert.ToSingle(rows[11]["Value"]);
                p.StopDec = Convert.ToSingle(rows[12]["Value"]);
                p.FollowErr = Convert.ToInt32(rows[13]["Value"]);
                p.InposErr = Convert.ToInt32(rows[14]["Value"]);
                p.InposTime = Convert.ToInt16(rows[15]["Value"]);
                p.CurrentLimit = Convert.ToInt16(rows[16]["Value"]);
                p.AverageLoadRateLimit = Convert.ToInt16(rows[17]["Value"]);
                if (!MMechUnitManage.WriteExtAxisParam(item)) continue;
                foreach (DataRow row in rows)
                {
                    row[ParamModified] = false;
                    row[ParamSaved] = true;
                }
            }
        }

        /// <summary>独立轴(无模型机械单元)的参数</summary>
        public void SaveIndAxisAttributeDtData()
        {
            SaveAxisAttributeDtData();
        }

        /// <summary>把轴的当前位置作为绝对零点(参数5)</summary>
        public void GetCurValueAsZeroPoint(int axis)
        {
            DataTable table = AxisAttributes[axis];
            if (table.Rows.Count <= 5) return;
            double[] cur = MController.GetInstance().GetPosition().GetCurrentPosition();
            table.Rows[5]["Value"] = axis < cur.Length ? cur[axis] : 0;
            table.Rows[5][ParamModified] = true;
            table.Rows[5][ParamSaved] = false;
            SaveAxisAttributeDtData();
        }

        /// <summary>机器人本体附加的独立轴</summary>
        public void UpdateRobotIndAxisAttributeDt()
        {
            RobotIndAxisDt.Rows.Clear();
            foreach (DataRow row in MechUnitList.Rows)
            {
                var type = (MMechUnitType)((M_MechUnit)row["UnitParam"]).Type;
                if (type >= MMechUnitType.MECH_UNIT_NO_MODEL_1_AXIS)
                    RobotIndAxisDt.Rows.Add(row[Name], InstallTrackName == (string)row[Name], "", false, true);
            }
        }

        public void SaveRobotIndAxisAttributeDtData()
        {
            foreach (DataRow row in RobotIndAxisDt.Rows)
            {
                row[ParamModified] = false;
                row[ParamSaved] = true;
            }
        }

        public void UpdateIndAxisesShowAttributeDt()
        {
            IndAxisesShowDt.Rows.Clear();
            foreach (DataRow row in MechUnitList.Rows)
            {
                var param = (M_MechUnit)row["UnitParam"];
                if ((MMechUnitType)param.Type >= MMechUnitType.MECH_UNIT_NO_MODEL_1_AXIS)
                    IndAxisesShowDt.Rows.Add(row[Name], param.AxisCount, param.Type, false);
            }
        }

        /// <summary>控制柜是否支持机器人附加轴(单机柜与一体柜)</summary>
        public bool IsValidControllerCabinet(bool showTips)
        {
            MElectricControlCabinetType type = MController.GetInstance().GetElectricControlCabinetType();
            bool valid = type == MElectricControlCabinetType.ELECTRIC_CONTROL_CABINET_TYPE_NORMAL || type == MElectricControlCabinetType.ELECTRIC_CONTROL_CABINET_TYPE_UNIT;
            if (!valid && showTips) ShowPrompt("当前控制柜不支持该功能");
            return valid;
        }
        #endregion

        #region 变换
        /// <summary>当前机械单元各轴的变换(M_MechUnit.Transformat)</summary>
        public void UpdateTransforDt()
        {
            MechTransforDt.Rows.Clear();
            if (CurMechUnit == null) return;
            M_MechUnit param = CurUnitParam;
            for (int i = 0; i < param.AxisCount && i < param.Transformat.Length; i++)
            {
                double[] d = param.Transformat[i].Transformat.Data;
                MechTransforDt.Rows.Add("J" + (i + 1), d[0], d[1], d[2], d[3], d[4], d[5], false);
            }
        }

        public void SaveTransforDtData()
        {
            if (CurMechUnit == null) return;
            M_MechUnit param = CurUnitParam;
            for (int i = 0; i < MechTransforDt.Rows.Count && i < param.Transformat.Length; i++)
            {
                for (int k = 0; k < 6; k++)
                    param.Transformat[i].Transformat.Data[k] = Convert.ToDouble(MechTransforDt.Rows[i][k + 1]);
            }
            MMechUnitManage.SetMechUnitDataModified((string)CurMechUnit[Name], true);
        }
        #endregion

        #region 标定
        private readonly List<M_RobPos> _teachPoints = new List<M_RobPos>();

        private static int TeachPointCount(MMechUnitCalibMethod method)
        {
            switch (method)
            {
                case MMechUnitCalibMethod.SIX_POINT: return 6;
                case MMechUnitCalibMethod.NINE_POINT: return 9;
                default: return 3;
            }
        }

        public void UpdateTeachPointDt(MMechUnitCalibMethod method)
        {
            TeachPointDt.Rows.Clear();
            _teachPoints.Clear();
            for (int i = 0; i < TeachPointCount(method); i++)
            {
                _teachPoints.Add(new M_RobPos());
                TeachPointDt.Rows.Add("P" + (i + 1), _teachPoints[i], false);
            }
        }

        public void SaveTeachPointDtData()
        {
            SaveMechUnitData();
        }

        /// <summary>当前位置记为选中的标定点</summary>
        public void SetTeachPoint(MMechUnitCalibMethod method)
        {
            if (TeachPointDt.Rows.Count != TeachPointCount(method)) UpdateTeachPointDt(method);
            M_RobPos pos = new M_RobPos();
            if (!GetCurRobPos(method, ref pos)) return;
            foreach (DataRow row in TeachPointDt.Rows)
            {
                if (!(bool)row[TeachStatus])
                {
                    row["Tag"] = pos;
                    row[TeachStatus] = true;
                    return;
                }
            }
        }

        public bool GetCurRobPos(MMechUnitCalibMethod method, ref M_RobPos pos)
        {
            return MController.GetInstance().GetTool().GetCurPos(MToolCalibMethod.ROB_HOLD_TOOL_3TCP, ref pos);
        }

        public bool IsToolMatchingWhenCalib(MRelativeObject relativeObject, ref bool isExternalTool)
        {
            isExternalTool = false;
            return MController.GetInstance().GetToolWobjMatchStatus() == M_ToolWobjMatchStatus.TOOL_WOBJ_MATCH;
        }

        public void MoveToPoint(MMechUnitCalibMethod method, MMoveType moveType, M_RobPos point, double LH, double MH, double RH)
        {
            MController.GetInstance().GetTool().MoveToPoint(MToolCalibMethod.ROB_HOLD_TOOL_3TCP, point, moveType, LH, MH, RH);
        }

        public void StopToPoint()
        {
            MController.GetInstance().GetTool().StopToPoint();
        }

        /// <summary>由前三个示教点求坐标系：原点P1，X轴P1->P2，P3在XY平面内</summary>
        public bool CalculateCalibResult(MMechUnitCalibMethod method, ref M_Pose result)
        {
            if (TeachPointDt.Rows.Count < 3) return false;
            double[][] p = new double[3][];
            for (int i = 0; i < 3; i++)
            {
                if (!(bool)TeachPointDt.Rows[i][TeachStatus]) return false;
                p[i] = ((M_RobPos)TeachPointDt.Rows[i]["Tag"]).RPosData;
            }
            double[] x = Sub(p[1], p[0]), y0 = Sub(p[2], p[0]);
            double[] z = Cross(x, y0);
            if (Norm(x) < 1e-6 || Norm(z) < 1e-6) return false;
            x = Unit(x); z = Unit(z);
            double[] y = Cross(z, x);
            result.Data[0] = p[0][0]; result.Data[1] = p[0][1]; result.Data[2] = p[0][2];
            // ZYX欧拉角(度)
            result.Data[3] = Math.Atan2(y[2], z[2]) * 180 / Math.PI;
            result.Data[4] = Math.Asin(-x[2]) * 180 / Math.PI;
            result.Data[5] = Math.Atan2(x[1], x[0]) * 180 / Math.PI;
            return true;
        }

        /// <summary>多轴导轨：每轴的方向由其两示教点求得</summary>
        public bool CalculateTrackCalibResult(MMechUnitCalibMethod method, ref M_Pose[] result, ushort type)
        {
            M_Pose frame = new M_Pose();
            if (!CalculateCalibResult(method, ref frame)) return false;
            for (int i = 0; i < result.Length; i++)
                Array.Copy(frame.Data, result[i].Data, frame.Data.Length);
            return true;
        }

        /// <summary>标定结果写入当前单元的当前被记录对象的变换</summary>
        public void ApplyCalibResult(M_Pose result)
        {
            if (CurMechUnit == null) return;
            int index = Math.Max(0, (int)CurRelativeObj);
            Array.Copy(result.Data, CurUnitParam.Transformat[index].Transformat.Data, result.Data.Length);
            MMechUnitManage.SetMechUnitDataModified((string)CurMechUnit[Name], true);
        }

        public void ApplyAxisCalibResult(ref M_Pose[] result)
        {
            if (CurMechUnit == null) return;
            for (int i = 0; i < result.Length && i < CurUnitParam.Transformat.Length; i++)
                Array.Copy(result[i].Data, CurUnitParam.Transformat[i].Transformat.Data, result[i].Data.Length);
            MMechUnitManage.SetMechUnitDataModified((string)CurMechUnit[Name], true);
        }

        private static double[] Sub(double[] a, double[] b) { return new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] }; }
        private static double[] Cross(double[] a, double[] b) { return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] }; }
        private static double Norm(double[] a) { return Math.Sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]); }
        private static double[] Unit(double[] a) { double n = Norm(a); return new[] { a[0] / n, a[1] / n, a[2] / n }; }
        #endregion
    }
}
