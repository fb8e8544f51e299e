/*
 * Builds and refreshes a servo status table for each axis of a controller. The axes are a list of
 * root entries named J1 to Jn, and each axis has a four-column DataTable of parameter rows whose
 * layout depends on a servo type code read from the controller's system configuration. Loading
 * creates the axis list and the tables, lets the view set up and show its data, then fills in the
 * current values for the selected axis; later refreshes come from axis selection changes and
 * manual refresh. Each refresh reads the selected axis's state from the controller's monitor node
 * and turns each raw byte item into text, reformatted per row and type code by the helper
 * functions at the end. The Controller property must be set before loading, because the axis
 * count, type and state queries all read its PathCode.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading;

using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

using ICSharpCode.SharpZipLib.BZip2;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// FreshData writes new values into the existing tables, replacing only the current-value
    /// column, and never creates new tables after loading.
    /// </summary>
    public class MonitorServoStatusPresenter : Presenter<IMonitorServoStatusView>, IViewShowRefresh
    {
        //这两个常量是树的主键和上下级字段名，如果换了DataTable(由控制器类型决定)，这两个字段名应相应的更改
        public const string TreeKeyFieldName = "ID";
        public const string TreeParentFieldName = "ParentID";
        public const string TreeSelfName = "SelfName";
        /// <summary>
        /// These four captions come from DTOTools.GTR once, when the type is initialized, and every
        /// instance shares them. They are both the column names and the key FreshData writes
        /// through, so the row builders and FreshData must use the same fields.
        /// </summary>
        public static string IndexName = DTOTools.GTR("序号");
        public static string VariableName = DTOTools.GTR("参数名");
        public static string CurValueName = DTOTools.GTR("当前值");
        public static string CommentName = DTOTools.GTR("备注");

        /// <summary>
        /// Holds one row per axis with a new Guid key and a null parent, so every axis is a root
        /// entry; each LoadView rebuilds it.
        /// </summary>
        public DataTable TreeDt { get; set; }

        //每个轴参数的个数都是一样，不同的轴只需要轴的参数值不一样
        public Dictionary<int, DataTable> AxisDtDict;

        /// <summary>
        /// Must be assigned before OnViewLoad, since AxisCount, GetServoAxisType and
        /// GetServoAxisStateByAxis all dereference it.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Holds the row count of the last table built, which is sent with the axis number when
        /// reading servo state: 25 for type 1, 32 for type 2, 30 for type 3, and 0 for an unknown
        /// type.
        /// </summary>
        public int ServoParamCount { get; set; }

        public MonitorServoStatusPresenter(IMonitorServoStatusView view) : base(view)
        {
        }

        /// <summary>
        /// Registers for display refresh only after LoadView returns, so a throw from LoadView
        /// leaves the presenter unregistered; OnViewDestroyed removes the registration.
        /// </summary>
        public void OnViewLoad(Object sender, EventArgs e)
        {
            LoadView();

            //窗口显示刷新
            AddShowRefresh(this);
        }

        /// <summary>
        /// The axis list and tables are built before the view is asked to set up and show its data,
        /// and the first value fill runs last, when the view can report a selected axis.
        /// </summary>
        public void LoadView()
        {
            InitTreeList();
            InitDataTable();


            base.View.InitControls();
            base.View.UpdateDataShow();

            // Changes nothing while the controller is disconnected or no axis is selected, which
            // leaves the placeholder values from the row builders in place.
            FreshData();
        }

        /// <summary>
        /// Takes the number of axes from AxisCount, so a count of 6 gives rows J1 through J6.
        /// </summary>
        private void InitTreeList()
        {
            TreeDt = new DataTable();
            TreeDt.Columns.Add(TreeKeyFieldName, typeof(Guid));
            TreeDt.Columns.Add(TreeParentFieldName, typeof(Guid));
            TreeDt.Columns.Add(TreeSelfName, typeof(string));

            int axCount = AxisCount();
            for (int i = 0; i < axCount; i++)
                TreeDt.Rows.Add(Guid.NewGuid(), null, string.Format("J{0}", i + 1));

            // The key column holds Guid.NewGuid values, which keeps the primary key unique.
            TreeDt.PrimaryKey = new DataColumn[] { TreeDt.Columns[TreeKeyFieldName] };
        }

        ///每个轴的参数都是一样，如果不一样，请相应的在这里更改
        private void InitDataTable()
        {
            AxisDtDict = new Dictionary<int, DataTable>();

            // The loop condition calls AxisCount on every pass, so the controller is queried again
            // each time; the dictionary keys run from 0 to count-1.
            for (int i = 0; i < AxisCount(); i++)
            {
                DataTable dt = new DataTable();

                dt.Columns.Add(IndexName, typeof(int));
                dt.Columns.Add(VariableName, typeof(string));
                dt.Columns.Add(CurValueName, typeof(string));
                dt.Columns.Add(CommentName, typeof(string));

                // GetServoAxisType picks the layout from the type of the view's selected axis, or
                // of the first axis when none is selected, so every table built in this loop gets
                // the same layout.
                GetDataRow(dt);

                AxisDtDict.Add(i, dt);
                // Overwritten on each pass; because all tables share one layout, it ends as that
                // layout's row count.
                ServoParamCount = dt.Rows.Count;
            }

        }

        /// <summary>
        /// An unknown type code leaves the table with its columns but no rows.
        /// </summary>
        private void GetDataRow(DataTable dt)
        {
            switch (GetServoAxisType())
            {
                case 1://IS620N
                    GetIS620NDataRow(dt);
                    break;
                case 2://IS820N
                    GetIS820NDataRow(dt);
                    break;
                case 3://IS660N
                    GetIS660NDataRow(dt);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取当前选中轴的类型
        /// </summary>
        /// <returns></returns>
        private int GetServoAxisType()
        {
            object data = new object();
            // Reads the SERVO_TYPE entry of the SYS_CONFIG node. The result is cast to an sbyte
            // array and indexed by axis number, so it must be long enough to cover the selected
            // axis.
            string itemPath = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            int ret = Command.GetData(itemPath, (uint)SystemConfigParaType.SERVO_TYPE, ref data);

            sbyte[] typeArr = new sbyte[8];
            typeArr = (sbyte[])data;
            // A value of -1 means no axis is selected, and the first axis's type is used instead.
            if (base.View.CurrentSelectedAxis() == -1)
            {
                return typeArr[0];
            }
            return typeArr[base.View.CurrentSelectedAxis()];
        }

        /// <summary>
        /// Type 1 layout, rows 0 to 24. The row position is the state item index and the case
        /// number in the matching cell-value method, so inserting or reordering rows here must be
        /// mirrored there.
        /// </summary>
        private void GetIS620NDataRow(DataTable dt)
        {
            // Each row holds its position, a display name from DTOTools.GTR, a placeholder shown
            // until the first refresh, and a code string in the comment column.
            dt.Rows.Add(0, DTOTools.GTR("MCU版本"), "0.0", "H0100");
            dt.Rows.Add(1, DTOTools.GTR("伺服软件非标版本"), "0.00", "H0002");
            dt.Rows.Add(2, DTOTools.GTR("编码器软件版本"), "0.0", "H0004");
            dt.Rows.Add(3, DTOTools.GTR("电机型号"), "0", "H0000");
            dt.Rows.Add(4, DTOTools.GTR("伺服型号"), "0", "H0102");
            dt.Rows.Add(5, DTOTools.GTR("绝对位置模式"), "0", "H0201");
            dt.Rows.Add(6, DTOTools.GTR("实际电机转速"), "0", "H0B00");
            dt.Rows.Add(7, DTOTools.GTR("转矩指令"), "0", "H0B02");
            dt.Rows.Add(8, DTOTools.GTR("平均负载率"), "0", "H0B12");
            dt.Rows.Add(9, DTOTools.GTR("绝对位置(编码器单位)"), "0", "H0B17");
            dt.Rows.Add(10, DTOTools.GTR("编码器多圈数据"), "0", "H0B70");
            dt.Rows.Add(11, DTOTools.GTR("编码器单圈数据"), "0", "H0B71");
            dt.Rows.Add(12, DTOTools.GTR("编码器内部故障信息"), "0x0000", "H0B28");
            dt.Rows.Add(13, DTOTools.GTR("编码器MCU故障信息"), "0x0000", "H0B68");
            dt.Rows.Add(14, DTOTools.GTR("伺服故障记录次数"), "0", "H0B33");
            dt.Rows.Add(15, DTOTools.GTR("所选次数故障码"), "Er.000", "H0B34");
            dt.Rows.Add(16, DTOTools.GTR("所选次数子故障码"), "Er.0000", "H0B51");
            dt.Rows.Add(17, DTOTools.GTR("当前伺服子故障码"), "Er.0000", "H0B45");
            dt.Rows.Add(18, DTOTools.GTR("转矩反馈"), "0", "6077h");
            dt.Rows.Add(19, DTOTools.GTR("目标位置"), "0", "607Ah");
            dt.Rows.Add(20, DTOTools.GTR("位置反馈"), "0", "6064h");
            dt.Rows.Add(21, DTOTools.GTR("齿轮比:分子"), "0", "6091h-1h");
            dt.Rows.Add(22, DTOTools.GTR("齿轮比:分母"), "0", "6091h-2h");
            dt.Rows.Add(23, DTOTools.GTR("位置偏差"), "0", "60F4h");
            dt.Rows.Add(24, DTOTools.GTR("位置偏差过大阀值"), "0", "6065h");
        }

        /// <summary>
        /// Type 2 layout, rows 0 to 31, matched by position with GetIS820NCellValue.
        /// </summary>
        private void GetIS820NDataRow(DataTable dt)
        {
            dt.Rows.Add(0, DTOTools.GTR("电机型号"), "0", "H0000");
            dt.Rows.Add(1, DTOTools.GTR("伺服软件非标号"), "0.00", "H0002");
            dt.Rows.Add(2, DTOTools.GTR("编码器软件版本号"), "0.0", "H0004");
            dt.Rows.Add(3, DTOTools.GTR("MCU软件版本号"), "0.0", "H0100");
            dt.Rows.Add(4, DTOTools.GTR("FPGA软件版本号"), "0.0", "H0101");
            dt.Rows.Add(5, DTOTools.GTR("CPU0软件版本号"), "0.0", "H0103");
            dt.Rows.Add(6, DTOTools.GTR("CPU1软件版本号"), "0.0", "H0104");
            dt.Rows.Add(7, DTOTools.GTR("逆变系列号"), "0", "H0110");
            dt.Rows.Add(8, DTOTools.GTR("控制模式"), "0", "H0200");
            dt.Rows.Add(9, DTOTools.GTR("绝对位置模式"), "0", "H0201");
            dt.Rows.Add(10, DTOTools.GTR("旋转方向"), "0", "H0202");
            dt.Rows.Add(11, DTOTools.GTR("抱闸"), "0", "H0216");
            dt.Rows.Add(12, DTOTools.GTR("实际电机转速"), "0", "H0B00");
            dt.Rows.Add(13, DTOTools.GTR("转矩指令"), "0", "H0B02");
            dt.Rows.Add(14, DTOTools.GTR("绝对位置(指令单位)"), "0", "H0B07");
            dt.Rows.Add(15, DTOTools.GTR("平均负载率"), "0", "H0B12");
            dt.Rows.Add(16, DTOTools.GTR("绝对位置(编码器单位)"), "0", "H0B17");
            dt.Rows.Add(17, DTOTools.GTR("驱动器母线电压"), "0", "H0B26");
            dt.Rows.Add(18, DTOTools.GTR("编码器内部故障信息"), "0x0000", "H0B28");
            dt.Rows.Add(19, DTOTools.GTR("编码器MCU故障信息"), "0x0000", "H0B68");
            dt.Rows.Add(20, DTOTools.GTR("伺服故障记录次数"), "0", "H0B33");
            dt.Rows.Add(21, DTOTools.GTR("所选次数故障码"), "Er.000", "H0B34");
            dt.Rows.Add(22, DTOTools.GTR("所选次数子故障码"), "Er.0000", "H0B51");
            dt.Rows.Add(23, DTOTools.GTR("当前伺服子故障码"), "Er.0000", "H0B45");
            dt.Rows.Add(24, DTOTools.GTR("伺服控制电电压"), "0", "H0B57");
            dt.Rows.Add(25, DTOTools.GTR("编码器多圈数据"), "0", "H0B70");
            dt.Rows.Add(26, DTOTools.GTR("编码器单圈数据"), "0", "H0B71");
            dt.Rows.Add(27, DTOTools.GTR("电子齿轮比分子"), "0", "H1800");
            dt.Rows.Add(28, DTOTools.GTR("电子齿轮比分母"), "0", "H1802");
            dt.Rows.Add(29, DTOTools.GTR("伺服停机方式"), "0", "H1805");
            dt.Rows.Add(30, DTOTools.GTR("最大反馈电流锁存值"), "0.00", "H1810");
            dt.Rows.Add(31, DTOTools.GTR("目标位置"), "0", "607Ah");
        }

        /// <summary>
        /// Type 3 layout, rows 0 to 29, matched by position with GetIS660NCellValue.
        /// </summary>
        private void GetIS660NDataRow(DataTable dt)
        {
            dt.Rows.Add(0, DTOTools.GTR("电机型号"), "0", "H0000");
            dt.Rows.Add(1, DTOTools.GTR("伺服软件非标号"), "0.00", "H0002");
            dt.Rows.Add(2, DTOTools.GTR("编码器软件版本号"), "0.0", "H0004");
            dt.Rows.Add(3, DTOTools.GTR("MCU软件版本号"), "0.0", "H0100");
            dt.Rows.Add(4, DTOTools.GTR("FPGA软件版本号"), "0.0", "H0101");
            dt.Rows.Add(5, DTOTools.GTR("逆变系列号"), "0", "H0110");
            dt.Rows.Add(6, DTOTools.GTR("控制模式"), "0", "H0200");
            dt.Rows.Add(7, DTOTools.GTR("绝对位置模式"), "0", "H0201");
            dt.Rows.Add(8, DTOTools.GTR("旋转方向"), "0", "H0202");
            dt.Rows.Add(9, DTOTools.GTR("抱闸"), "0", "H0216");
            dt.Rows.Add(10, DTOTools.GTR("实际电机转速"), "0", "H0B00");
            dt.Rows.Add(11, DTOTools.GTR("转矩指令"), "0", "H0B02");
            dt.Rows.Add(12, DTOTools.GTR("绝对位置(指令单位)"), "0", "H0B07");
            dt.Rows.Add(13, DTOTools.GTR("平均负载率"), "0", "H0B12");
            dt.Rows.Add(14, DTOTools.GTR("绝对位置(编码器单位)"), "0", "H0B17");
            dt.Rows.Add(15, DTOTools.GTR("驱动器母线电压"), "0", "H0B26");
            dt.Rows.Add(16, DTOTools.GTR("编码器内部故障信息"), "0x0000", "H0B28");
            dt.Rows.Add(17, DTOTools.GTR("编码器MCU故障信息"), "0x0000", "H0B68");
            dt.Rows.Add(18, DTOTools.GTR("伺服故障记录次数"), "0", "H0B33");
            dt.Rows.Add(19, DTOTools.GTR("所选次数故障码"), "Er.000", "H0B34");
            dt.Rows.Add(20, DTOTools.GTR("所选次数子故障码"), "Er.0000", "H0B51");
            dt.Rows.Add(21, DTOTools.GTR("当前伺服子故障码"), "Er.0000", "H0B45");
            dt.Rows.Add(22, DTOTools.GTR("伺服控制电电压"), "0", "H0B57");
            dt.Rows.Add(23, DTOTools.GTR("编码器多圈数据"), "0", "H0B70");
            dt.Rows.Add(24, DTOTools.GTR("编码器单圈数据"), "0", "H0B71");
            dt.Rows.Add(25, DTOTools.GTR("电子齿轮比分子"), "0", "H6091-01");
            dt.Rows.Add(26, DTOTools.GTR("电子齿轮比分母"), "0", "H6091-02");
            dt.Rows.Add(27, DTOTools.GTR("伺服停机方式"), "0", "605C");
            dt.Rows.Add(28, DTOTools.GTR("目标位置"), "0", "607Ah");
            dt.Rows.Add(29, DTOTools.GTR("编码器温度"), "0", "H0B66");
        }

        /// <summary>
        /// Reads AXIS_NUMBER from the controller node. A failed read is logged and, like a reported
        /// count of 0, falls back to 4 axes.
        /// </summary>
        private int AxisCount()
        {
            object axDevCount = new object();
            int ret = Command.GetData(Controller.PathCode, (uint)RobotControllerParaType.AXIS_NUMBER, ref axDevCount);
            if (ret != 0)
            {
                Logger.PrintTranslatedMessage("获取轴数失败");
                return 4;
            }
            int count = (int)axDevCount;
            if (count == 0)
                count = 4;
            return count;
        }

        /// <summary>
        /// Skips the first selection change after loading, because LoadView has already filled the
        /// values; every later change refreshes. _firstRefresh is never reset, so a second LoadView
        /// does not skip again.
        /// </summary>
        public void OnAxisSelectChanged(object sender, EventArgs e)
        {
            if (_firstRefresh == false)
            {
                _firstRefresh = true;
                return;
            }

            FreshData();
        }


        /// <summary>
        /// Fills only the selected axis's table. The type code is read again on each refresh and
        /// picks the formatter; an unknown code writes an empty string into every value cell.
        /// </summary>
        private void FreshData()
        {
            MelraLia.M_SERVO_AXIS_STATE state = GetServoAxisState();
            if (state == null)
                return;

            int index = base.View.CurrentSelectedAxis();
            int type = GetServoAxisType();

            // Any exception ends the refresh with no message, such as a selected index with no
            // dictionary key, text that won't parse as a number, or a state with fewer items than
            // rows. Rows written before the exception keep their new values.
            try
            {
                DataTable dt = AxisDtDict[index];
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    string value = "";
                    switch (type)
                    {
                        case 1://IS620N
                            value = GetIS620NCellValue(state, row);
                            break;
                        case 2://IS820N
                            value = GetIS820NCellValue(state, row);
                            break;
                        case 3://IS660N
                            value = GetIS660NCellValue(state, row);
                            break;
                        default:
                            break;
                    }

                    // Writes the formatted value into the column named by CurValueName.
                    dt.Rows[row][CurValueName] = value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Row numbers here follow GetIS620NDataRow, and each case picks how the raw decimal text
        /// is shown. For example, row 6 turns "65535" into "-1", row 12 turns "255" into "0x00ff",
        /// and rows not listed show the raw text.
        /// </summary>
        private string GetIS620NCellValue(MelraLia.M_SERVO_AXIS_STATE state, int rowNum)
        {
            // Each row reads the state item with the same index as the row.
            string str = SbyteArr_string(state.stStateItem[rowNum].cStateItem);

            string value = "";
            switch (rowNum)
            {
                case 0:
                case 2:
                    value = StrInsertPoint(str, 1);
                    break;
                case 1:
                    // Shows the value as hex digits with a point before the last two, so 258
                    // becomes "0102" and then "01.02".
                    value = StrInsertPoint(strToHex(str), 2);
                    break;
                case 6:
                    value = StrToShort(str);
                    break;
                case 7:
                case 18:
                    // Wraps the value to 16 bits and shows one decimal place, so "65535" becomes
                    // -1 and then "-0.1".
                    value = StrToShortReduce(str, 1);
                    break;
                case 8:
                    value = StrReduce(str, 1);
                    break;
                case 12:
                case 13:
                    value = intStr_hexStr(str);
                    break;
                case 15:
                    // For example, "257" becomes "0101" and then "Er.0101"; strToHex already
                    // returns at least four digits, so a length of 3 adds no padding.
                    value = ErrcodeStr(strToHex(str), 3);
                    break;
                case 16:
                case 17:
                    value = ErrcodeStr(strToHex(str), 4);
                    break;
                default:
                    value = str;
                    break;
            }
            return value;
        }

        private string GetIS820NCellValue(MelraLia.M_SERVO_AXIS_STATE state, int rowNum)
        {
            // Row numbers follow GetIS820NDataRow. Row 30 shows two decimal places, so "1234"
            // becomes "12.34".
            string str = SbyteArr_string(state.stStateItem[rowNum].cStateItem);

            string value = "";
            switch (rowNum)
            {
                case 1:
                    value = StrInsertPoint(strToHex(str), 2);
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    value = StrInsertPoint(str, 1);
                    break;
                case 12:
                case 29:
                    value = StrToShort(str);
                    break;
                case 13:
                    value = StrToShortReduce(str, 1);
                    break;
                case 15:
                case 17:
                case 24:
                    value = StrReduce(str, 1);
                    break;
                case 21:
                    value = ErrcodeStr(strToHex(str), 3);
                    break;
                case 22:
                case 23:
                    value = ErrcodeStr(strToHex(str), 4);
                    break;
                case 18:
                case 19:
                    value = intStr_hexStr(str);
                    break;
                case 30:
                    value = StrInsertPoint(str, 2);
                    break;
                default:
                    value = str;
                    break;
            }
            return value;
        }

        private string GetIS660NCellValue(MelraLia.M_SERVO_AXIS_STATE state, int rowNum)
        {
            // Row numbers follow GetIS660NDataRow. Row 5 uses StrInsertPoint with two places, and
            // row 22 uses StrReduce with two places, so "1234" becomes "12.34" in both.
            string str = SbyteArr_string(state.stStateItem[rowNum].cStateItem);

            string value = "";
            switch (rowNum)
            {
                case 1:
                    value = StrInsertPoint(strToHex(str), 2);
                    break;
                case 2:
                case 3:
                case 4:
                    value = StrInsertPoint(str, 1);
                    break;
                case 5:
                    value = StrInsertPoint(str, 2);
                    break;
                case 10:
                case 27:
                case 29:
                    value = StrToShort(str);
                    break;
                case 11:
                    value = StrToShortReduce(str, 1);
                    break;
                case 13:
                case 15:
                    value = StrReduce(str, 1);
                    break;
                case 16:
                case 17:
                    value = intStr_hexStr(str);
                    break;
                case 19:
                    value = ErrcodeStr(strToHex(str), 3);
                    break;
                case 20:
                case 21:
                    value = ErrcodeStr(strToHex(str), 4);
                    break;
                case 22:
                    value = StrReduce(str, 2);
                    break;
                default:
                    value = str;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns null while disconnected or with no axis selected, and FreshData treats null as
        /// nothing to show.
        /// </summary>
        private MelraLia.M_SERVO_AXIS_STATE GetServoAxisState()
        {
            if (!Controller.IsConnected())
                return null;

            int index = base.View.CurrentSelectedAxis();
            if (index == -1)
                return null;

            return GetServoAxisStateByAxis(index);
        }

        /// <summary>
        /// Builds the path MONITOR then MONITOR_SERVO under the controller and asks for
        /// SERVO_AXIS_STATE. It tries up to 10 times with 20 ms pauses, blocking the caller for up
        /// to about 200 ms, until the first byte of the first item is non-zero. After the tenth try
        /// it returns the last read, which may be null or a state whose first byte is still zero.
        /// </summary>
        private MelraLia.M_SERVO_AXIS_STATE GetServoAxisStateByAxis(int axisNum)
        {
            string strServoRootPath = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.MONITOR);
            string strServoAxisStatePath = Command.GetItemPathCode(strServoRootPath, (uint)NodeItemType.MONITOR_SERVO);
            object data = new object();

            // The index argument is an object array holding the axis number and ServoParamCount.
            object Index = new object[] { axisNum, ServoParamCount };
            MelraLia.M_SERVO_AXIS_STATE state = null;
            for (int i = 0; i < 10; i++)
            {
                Command.GetData(strServoAxisStatePath, (uint)MonitorServoParaType.SERVO_AXIS_STATE, ref data, Index);
                state = data as MelraLia.M_SERVO_AXIS_STATE;
                if (state != null && state.stStateItem[0].cStateItem[0] != 0)
                {
                    break;
                }

                Thread.Sleep(20);
            }

            return state;
        }

        #region 辅助函数
        /// <summary>
        /// Turns each sbyte into one char, trims NUL characters from both ends, and turns empty or
        /// whitespace-only text into "0", which the helpers below treat as zero. For example, the
        /// bytes '1', '2', 0, 0 give "12".
        /// </summary>
        private string SbyteArr_string(sbyte[] data)
        {
            string str = "";
            for (int j = 0; j < data.Length; j++)
            {
                str += ((char)data[j]).ToString();
            }
            str = str.Trim('\x0');
            if (string.IsNullOrWhiteSpace(str)) return "0";
            return str;
        }

        //字符串的右侧小数数值rpos个字符转换例如123456->1.23456
        private string StrInsertPoint(string str, int rpos)
        {
            // Pads on the left to at least rpos digits, so "5" with rpos 2 becomes "05" and
            // returns "0.05", while "123" with rpos 1 gives "12.3".
            string strRet = str;
            while (strRet.Length < rpos) strRet = "0" + strRet;
            if (strRet.Length == rpos)
                return "0." + strRet;
            return strRet.Insert(strRet.Length - rpos, ".");
        }

        //根据右侧计算出小数。12345->123.45
        private string StrReduce(string str, int rpos)
        {
            string strRet = "";
            bool isFlag = false;
            if (Convert.ToDouble(str) >= 0)
            {
                strRet = str;
            }
            else
            {
                isFlag = true;
                strRet = str.Replace("-", "");
            }
            while (strRet.Length < rpos + 1) strRet = "0" + strRet;
            // A value whose last digit is 0 has that digit dropped, and a point is inserted only
            // when rpos is above 1: "120" with rpos 1 gives "12", and "1230" with rpos 2 gives "12.3".
            if (strRet.EndsWith("0"))
            {
                string trimmed = strRet.Substring(0, strRet.Length - 1);
                if (rpos > 1)
                    trimmed = trimmed.Insert(trimmed.Length - (rpos - 1), ".");
                return (isFlag ? "-" : "") + trimmed;
            }
            // When the last digit is not zero, the point goes rpos places from the right, so
            // "1234" with rpos 1 becomes "123.4".
            if (!isFlag)
                return strRet.Insert(strRet.Length - rpos, ".");

            return "-" + strRet.Insert(strRet.Length - rpos, ".");

        }

        private string StrToShortReduce(string str, int rpos)
        {
            // Returns "0" unchanged, which also covers the empty case from SbyteArr_string.
            if (str == "0")
                return str;

            string strRet = "";
            bool isFlag = false;
            // Parses the text as Int32 and casts it to short, so the value wraps into
            // -32768..32767. "65535" gives -1, shown with rpos 1 as "-0.1", and "40000" gives
            // -25536, shown as "-2553.6".
            if ((short)Convert.ToInt32(str) >= 0)
            {
                strRet = ((short)Convert.ToInt32(str)).ToString();
            }
            else
            {
                isFlag = true;
                strRet = ((short)Convert.ToInt32(str)).ToString().Replace("-", "");
            }
            while (strRet.Length < rpos + 1) strRet = "0" + strRet;

            if (!isFlag)
                return strRet.Insert(strRet.Length - rpos, ".");

            return "-" + strRet.Insert(strRet.Length - rpos, ".");

        }

        private string StrToShort(string str)
        {
            if (str == "0")
                return str;

            // Applies the same 16-bit wrap, so "65535" becomes "-1" and "32768" becomes "-32768".
            return ((short)Convert.ToInt32(str)).ToString();

        }

        //十进制字符串转为十六进制字符串
        private string intStr_hexStr(string str)
        {
            string tmp = str;
            int dec = Convert.ToInt32(tmp);        // 使用 ToInt32()
            // ToString("x") gives lowercase hex, padded on the left to four digits, so "255"
            // becomes "00ff" and then "0x00ff". A negative int gives its eight-digit
            // two's-complement form, such as "ffffffff".
            string hex = dec.ToString("x");
            while (hex.Length < 4) hex = "0" + hex;
            return "0x" + hex;
        }

        /// <summary>
        /// Does the same conversion as intStr_hexStr without the "0x" prefix; its output feeds
        /// StrInsertPoint and ErrcodeStr.
        /// </summary>
        private string strToHex(string str)
        {
            string tmp = str;
            int dec = Convert.ToInt32(tmp);        // 使用 ToInt32()
            string hex = dec.ToString("x");
            while (hex.Length < 4) hex = "0" + hex;
            return hex;
        }

        // 16进制数转为Er.xxxx形式
        private string ErrcodeStr(string errStr, int len)
        {
            // Pads on the left to len, so "ab" with len 4 becomes "Er.00ab"; text already at or
            // above len is kept whole.
            string strRet = errStr;
            while (strRet.Length < len) strRet = "0" + strRet;

            return "Er." + strRet;
        }

        #endregion

        /// <summary>
        /// Stays false until the first OnAxisSelectChanged call, then stays true for the
        /// presenter's lifetime.
        /// </summary>
        bool _firstRefresh = false;


        /// <summary>
        /// Refreshes the selected axis on demand, with the same early returns as any other refresh
        /// while disconnected or with no axis selected.
        /// </summary>
        public void OnManualRefresh(object sender, EventArgs e)
        {
            FreshData();
        }

        /// <summary>
        /// Undoes the AddShowRefresh registration made in OnViewLoad.
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }
    }
}
