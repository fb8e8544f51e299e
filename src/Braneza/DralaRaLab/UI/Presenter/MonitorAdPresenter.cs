/*
 * Drives a monitor view of the controller's analog inputs and outputs, with an IRLink group and an
 * EtherCAT group, each split into an AD table and a DA table. OnViewLoad builds a fixed node tree
 * and four DataTables. OnTimer then keeps calling RefreshData, which polls only the table of the
 * selected node through GetData and writes the results into rows as display strings. Channel
 * states read from the controller are cached in fixed arrays, and edits, switch clicks and range
 * checks work on that cache and send a state back through setAoData or setDAState. When the
 * controller reports a channel count different from the last poll, the table is rebuilt and labels
 * are reapplied from the project's label settings.
 */
using DevExpress.XtraGrid;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using MelraLia;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <inheritdoc />
    /// <summary>
    /// AD/DA监视表呈现器类
    /// </summary>
    public class MonitorAdPresenter : Presenter<IMonitorAdView>, IDocument
    {
        /// <summary>
        /// ID
        /// </summary>
        public const string IdName = "ID";

        /// <summary>
        /// ParentID
        /// </summary>
        public const string ParentIdName = "ParentID";

        /// <summary>
        /// NodeName
        /// </summary>
        public const string NodeName = "NodeName";

        /// <summary>
        /// Tag
        /// </summary>
        public const string TagName = "Tag";

        /// <summary>
        /// 名称
        /// </summary>
        public static readonly string SelfName = "名称".GTR();

        /// <summary>
        /// 标签
        /// </summary>
        public static readonly string LabelName = "标签".GTR();

        /// <summary>
        /// 类型
        /// </summary>
        public static readonly string TypeName = "类型".GTR();

        /// <summary>
        /// 范围
        /// </summary>
        public static readonly string RangeName = "范围".GTR();

        /// <summary>
        /// 状态
        /// </summary>
        public static readonly string ValueName = "状态".GTR();

        /// <summary>
        /// 开关
        /// </summary>
        public static readonly string SwitchName = "开关".GTR();

        /// <summary>
        /// 使能
        /// </summary>
        public static readonly string EnableName = "使能".GTR();

        /// <summary>
        /// 描述
        /// </summary>
        public static readonly string DescriptionName = "描述".GTR();

        /// <summary>
        /// SelfWitdh
        /// </summary>
        public const int SelfWidth = 70;

        /// <summary>
        /// LabelWidth
        /// </summary>
        public const int LabelWidth = 150;

        /// <summary>
        /// TypeWidth
        /// </summary>
        public const int TypeWidth = 50;

        /// <summary>
        /// RangeWidth
        /// </summary>
        public const int RangeWidth = 100;

        /// <summary>
        /// StatusWidth
        /// </summary>
        public const int StatusWidth = 50;

        /// <summary>
        /// ValueWidth
        /// </summary>
        public const int ValueWidth = 50;

        /// <summary>
        /// SwitchWidth
        /// </summary>
        public const int SwitchWidth = 50;

        /// <summary>
        /// EnableWidth
        /// </summary>
        public const int EnableWidth = 50;

        /// <summary>
        /// ForceWidth
        /// </summary>
        public const int ForceWidth = 100;

        /// <summary>
        /// DescriptionWidth
        /// </summary>
        public const int DescriptionWidth = 440;

        /// <summary>
        /// EcatADStart
        /// </summary>
        public const int EcatADStart = 64;

        /// <summary>
        /// EcatADEnd
        /// </summary>
        public const int EcatADEnd = 80;
        /// <summary>
        /// Last AD state read for each IRLink row, indexed by row position. A slot stays null until
        /// a read for that row succeeds.
        /// </summary>
        private readonly M_DA_STATE[] _aiStatus = new M_DA_STATE[MAX_DATA_NUMBER];
        /// <summary>
        /// Last DA state for each IRLink row. Edits and switch clicks change fields of the cached
        /// object and send the whole object back, so they work on the state a poll has already
        /// stored in that slot.
        /// </summary>
        private readonly M_DA_STATE[] _aoStatus = new M_DA_STATE[MAX_DATA_NUMBER];
        /// <summary>
        /// EtherCAT states are indexed by slot, where slot = channel number - EcatADStart. For
        /// example, channel AD[66] lives in slot 2, and row i of an EtherCAT table uses slot i.
        /// </summary>
        private readonly M_EcatAdDaState[] _aiEcatStatus = new M_EcatAdDaState[MAX_DATA_NUMBER];
        private readonly M_EcatAdDaState[] _aoEcatStatus = new M_EcatAdDaState[MAX_DATA_NUMBER];
        /// <summary>
        /// Channel counts seen on the previous poll of each table. They start at 0, so the first
        /// poll of a table that has channels rebuilds its rows and reloads labels, even though
        /// InitDts already created them.
        /// </summary>
        private int _lastDACount;
        private int _lastADCount;
        private int _lastEcatDACount;
        private int _lastEcatADCount;

        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// AI表数据源
        /// </summary>
        public DataTable AdDt = new DataTable();

        /// <summary>
        /// AO表数据源
        /// </summary>
        public DataTable DaDt = new DataTable();

        /// <summary>
        /// ETHERCAT模式AI表数据源
        /// </summary>
        public DataTable AdEtherCatDt = new DataTable();

        /// <summary>
        /// ETHERCAT模式AO表数据源
        /// </summary>
        public DataTable DaEtherCatDt = new DataTable();

        /// <summary>
        /// 树列表数据源
        /// </summary>
        public DataTable TreeDt = new DataTable();
        /// <summary>
        /// 数据最大数目
        /// </summary>
        private const int MAX_DATA_NUMBER = 16;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">初始化呈现器类的新实例</param>
        public MonitorAdPresenter(IMonitorAdView view)
            : base(view)
        {
        }
        /// <summary>
        /// Path code of the monitor IO item under the current controller, built in two steps from
        /// Controller.PathCode. It is recomputed on each access, so every read and write uses
        /// whatever Controller is assigned at that moment.
        /// </summary>
        private string MonitorIoPathCode
        {
            get
            {
                string codeController = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.MONITOR);
                return Command.GetItemPathCode(codeController, (uint)NodeItemType.MONITOR_IO);
            }
        }
        /// <summary>
        /// 查看呈现器窗口加载事件
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">事件参数</param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // The tree and all four tables get their columns and first rows before
            // View.InitControls runs.
            InitTreeDt();
            InitDts();
            View.InitControls();
            // FindNodeKeyIdBy returns 11 when the IRLink AD node exists and 0 otherwise, so the
            // view opens on the IRLink AD table.
            View.CurrentNodeId = FindNodeKeyIdBy(11U);
            // One poll and one label load right away fill the opened table before the first timer
            // tick.
            RefreshData();
            RefreshLabels();
        }
        /// <summary>
        /// Looks for a tree row whose ID equals nodeType and returns that ID. The result is
        /// therefore either nodeType itself or 0 when no row matches: 11 gives 11, and 13 gives 0
        /// because the tree has no node 13.
        /// </summary>
        private uint FindNodeKeyIdBy(uint nodeType)
        {
            for (int i = 0; i < TreeDt.Rows.Count; i++)
            {
                DataRow dataRow = TreeDt.Rows[i];
                // The unboxing cast to uint works because InitTreeDt declares the ID column as
                // uint.
                if ((uint)dataRow[Braneza.DralaRaLab.UI.Presenter.MonitorIoColumnHeaderStr.IdName] == nodeType)
                {
                    return (uint)dataRow[Braneza.DralaRaLab.UI.Presenter.MonitorIoColumnHeaderStr.IdName];
                }
            }

            return 0;
        }
        /// <summary>
        /// Reloads the project's label settings and copies label and description text into all four
        /// tables, matching label array slot i to table row i.
        /// </summary>
        private void RefreshLabels()
        {
            RcProject rcProject = Controller.GetDefaultRcProject();
            rcProject.LabelSettings.RefreshData();
            LabelItem[] vars = rcProject.LabelSettings.AdLabels;
            LabelItem[] vars2 = rcProject.LabelSettings.DaLabels;

            for (int i = 0; i < AdDt.Rows.Count; ++i)
            {
                // Both cells are cleared first, so a row whose label slot is null ends up blank
                // instead of keeping text from an earlier load.
                AdDt.Rows[i][LabelName] = "";
                AdDt.Rows[i][DescriptionName] = "";
                if (vars[i] != null)
                {
                    AdDt.Rows[i][LabelName] = vars[i].Lable;
                    AdDt.Rows[i][DescriptionName] = vars[i].Description;
                }
            }
            for (int i = 0; i < DaDt.Rows.Count; ++i)
            {
                DaDt.Rows[i][LabelName] = "";
                DaDt.Rows[i][DescriptionName] = "";
                if (vars2[i] != null)
                {
                    DaDt.Rows[i][LabelName] = vars2[i].Lable;
                    DaDt.Rows[i][DescriptionName] = vars2[i].Description;
                }
            }

            // The EtherCAT label arrays follow the same slot-to-row matching. AdEtherCatDt row 0,
            // named AD[64], takes the first entry of EcatAdLabels.
            LabelItem[] varsEcatAD = rcProject.LabelSettings.EcatAdLabels;
            LabelItem[] varsEcatDA = rcProject.LabelSettings.EcatDaLabels;

            for (int i = 0; i < AdEtherCatDt.Rows.Count; ++i)
            {
                AdEtherCatDt.Rows[i][LabelName] = "";
                AdEtherCatDt.Rows[i][DescriptionName] = "";
                if (varsEcatAD[i] != null)
                {
                    AdEtherCatDt.Rows[i][LabelName] = varsEcatAD[i].Lable;
                    AdEtherCatDt.Rows[i][DescriptionName] = varsEcatAD[i].Description;
                }
            }
            for (int i = 0; i < DaEtherCatDt.Rows.Count; ++i)
            {
                DaEtherCatDt.Rows[i][LabelName] = "";
                DaEtherCatDt.Rows[i][DescriptionName] = "";
                if (varsEcatDA[i] != null)
                {
                    DaEtherCatDt.Rows[i][LabelName] = varsEcatDA[i].Lable;
                    DaEtherCatDt.Rows[i][DescriptionName] = varsEcatDA[i].Description;
                }
            }
        }
        /// <summary>
        /// Same as the IRLink half of RefreshLabels. It is called after IRLink AD or DA rows are
        /// rebuilt, and it refills both IRLink tables even when only one of them changed.
        /// </summary>
        private void refreshLabelsIRlink()
        {
            RcProject rcProject = Controller.GetDefaultRcProject();
            rcProject.LabelSettings.RefreshData();
            LabelItem[] vars = rcProject.LabelSettings.AdLabels;
            LabelItem[] vars2 = rcProject.LabelSettings.DaLabels;

            for (int i = 0; i < AdDt.Rows.Count; ++i)
            {
                AdDt.Rows[i][LabelName] = "";
                AdDt.Rows[i][DescriptionName] = "";
                if (vars[i] != null)
                {
                    AdDt.Rows[i][LabelName] = vars[i].Lable;
                    AdDt.Rows[i][DescriptionName] = vars[i].Description;
                }
            }
            for (int i = 0; i < DaDt.Rows.Count; ++i)
            {
                DaDt.Rows[i][LabelName] = "";
                DaDt.Rows[i][DescriptionName] = "";
                if (vars2[i] != null)
                {
                    DaDt.Rows[i][LabelName] = vars2[i].Lable;
                    DaDt.Rows[i][DescriptionName] = vars2[i].Description;
                }
            }
        }
        /// <summary>
        /// EtherCAT counterpart of refreshLabelsIRlink, called after an EtherCAT table is rebuilt.
        /// It also writes both EtherCAT label arrays to the log as JSON before applying them.
        /// </summary>
        private void refreshLabelsEcat()
        {
            RcProject rcProject = Controller.GetDefaultRcProject();
            rcProject.LabelSettings.RefreshData();
            LabelItem[] varsEcatAD = rcProject.LabelSettings.EcatAdLabels;
            LabelItem[] varsEcatDA = rcProject.LabelSettings.EcatDaLabels;
            Logger.LogMessage("EcatAD Labels:" + JsonConvert.SerializeObject(varsEcatAD));
            Logger.LogMessage("EcatDA Labels:" + JsonConvert.SerializeObject(varsEcatDA));
            for (int i = 0; i < AdEtherCatDt.Rows.Count; ++i)
            {
                AdEtherCatDt.Rows[i][LabelName] = "";
                AdEtherCatDt.Rows[i][DescriptionName] = "";
                if (varsEcatAD[i] != null)
                {
                    AdEtherCatDt.Rows[i][LabelName] = varsEcatAD[i].Lable;
                    AdEtherCatDt.Rows[i][DescriptionName] = varsEcatAD[i].Description;
                }
            }
            for (int i = 0; i < DaEtherCatDt.Rows.Count; ++i)
            {
                DaEtherCatDt.Rows[i][LabelName] = "";
                DaEtherCatDt.Rows[i][DescriptionName] = "";
                if (varsEcatDA[i] != null)
                {
                    DaEtherCatDt.Rows[i][LabelName] = varsEcatDA[i].Lable;
                    DaEtherCatDt.Rows[i][DescriptionName] = varsEcatDA[i].Description;
                }
            }
        }

        /// <summary>
        /// Builds the fixed navigation tree: two roots with null parents (10 for IRLink, 15 for
        /// ECAT), each with an AD child and a DA child whose Tag holds an array of column widths.
        /// </summary>
        private void InitTreeDt()
        {
            TreeDt.Columns.Add(IdName, typeof(uint));
            TreeDt.Columns.Add(ParentIdName, typeof(uint));
            TreeDt.Columns.Add(NodeName, typeof(string));
            TreeDt.Columns.Add(TagName, typeof(object));
            // The DA array holds eight widths against seven for AD. ValueWidth sits where AD has
            // StatusWidth, and EnableWidth is added before DescriptionWidth.
            int[] widths = new int[] { SelfWidth, LabelWidth, TypeWidth, RangeWidth, StatusWidth, SwitchWidth, DescriptionWidth };
            int[] widths2 = new int[] { SelfWidth, LabelWidth, TypeWidth, RangeWidth, ValueWidth, SwitchWidth, EnableWidth, DescriptionWidth };
            // The child IDs 11, 12, 16 and 17 are the values that RefreshData and the edit
            // handlers compare View.CurNodeType against. The roots 10 and 15 match none of those
            // cases, so nothing is polled or written for them.
            TreeDt.Rows.Add(new object[] { 10U, null, "IRLink AD/DA", null });
            TreeDt.Rows.Add(new object[] { 11U, 10U, "AD", widths });
            TreeDt.Rows.Add(new object[] { 12U, 10U, "DA", widths2 });
            TreeDt.Rows.Add(new object[] { 15U, null, "ECAT AD/DA", null });
            TreeDt.Rows.Add(new object[] { 16U, 15U, "AD", widths });
            TreeDt.Rows.Add(new object[] { 17U, 15U, "DA", widths2 });
            // ID becomes the primary key after the six rows are added, so adding a row with an
            // existing ID later would throw a constraint exception.
            TreeDt.PrimaryKey = new DataColumn[] { TreeDt.Columns[IdName] };
        }

        /// <summary>
        /// Creates the columns of all four tables and a first set of rows. IRLink rows start with
        /// current type, a 0.0~20.0 mA range and a 0.0 value until a poll succeeds. EtherCAT rows
        /// start blank apart from their names.
        /// </summary>
        private void InitDts()
        {
            AdDt.Columns.Add(SelfName, typeof(string));
            AdDt.Columns.Add(LabelName, typeof(string));
            AdDt.Columns.Add(TypeName, typeof(string));
            AdDt.Columns.Add(RangeName, typeof(string));
            AdDt.Columns.Add(ValueName, typeof(string));
            AdDt.Columns.Add(DescriptionName, typeof(string));
            // Row i is named with two digits, so i = 3 gives AD[03]. The number in the name is
            // parsed back later to find the cache slot.
            for (int i = 0; i < Controller.AdCount; i++)
            {
                string name = $"AD[{i:D2}]";
                AdDt.Rows.Add(new object[] { name, "", "电流".GTR(), "0.0~20.0 mA", "0.0", "" });
            }
            DaDt.Columns.Add(SelfName, typeof(string));
            DaDt.Columns.Add(LabelName, typeof(string));
            DaDt.Columns.Add(TypeName, typeof(string));
            DaDt.Columns.Add(RangeName, typeof(string));
            DaDt.Columns.Add(ValueName, typeof(string));
            DaDt.Columns.Add(SwitchName, typeof(string));
            DaDt.Columns.Add(DescriptionName, typeof(string));
            for (int i = 0; i < Controller.DaCount; i++)
            {
                string name = $"DA[{i:D2}]";
                DaDt.Rows.Add(new object[] { name, "", "电流".GTR(), "0.0~20.0 mA", "0.0", "OFF", "" });
            }
            //ETHERCAT IO
            AdEtherCatDt.Columns.Add(SelfName, typeof(string));
            AdEtherCatDt.Columns.Add(LabelName, typeof(string));
            AdEtherCatDt.Columns.Add(TypeName, typeof(string));
            AdEtherCatDt.Columns.Add(RangeName, typeof(string));
            AdEtherCatDt.Columns.Add(ValueName, typeof(string));
            AdEtherCatDt.Columns.Add(EnableName, typeof(string));
            AdEtherCatDt.Columns.Add(DescriptionName, typeof(string));
            // The EtherCAT row count comes from the controller through getAdEcatCount, so a failed
            // count read creates no rows.
            for (int i = 0; i < getAdEcatCount(); i++)
            {
                // EtherCAT channel names are offset by EcatADStart, so row 0 is AD[64] and row 15
                // is AD[79].
                string name = $"AD[{i + EcatADStart:D2}]";
                AdEtherCatDt.Rows.Add(new object[] { name, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
            }
            DaEtherCatDt.Columns.Add(SelfName, typeof(string));
            DaEtherCatDt.Columns.Add(LabelName, typeof(string));
            DaEtherCatDt.Columns.Add(TypeName, typeof(string));
            DaEtherCatDt.Columns.Add(RangeName, typeof(string));
            DaEtherCatDt.Columns.Add(ValueName, typeof(string));
            DaEtherCatDt.Columns.Add(SwitchName, typeof(string));
            DaEtherCatDt.Columns.Add(EnableName, typeof(string));
            DaEtherCatDt.Columns.Add(DescriptionName, typeof(string));
            for (int i = 0; i < getDaEcatCount(); i++)
            {
                // DA rows use the same EcatADStart offset as AD rows, giving DA[64] for row 0.
                string name = $"DA[{i + EcatADStart:D2}]";
                DaEtherCatDt.Rows.Add(new object[] { name, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
            }
        }

        /// <summary>
        /// 刷新参数
        /// </summary>
        public void RefreshData()
        {
            // Only the table of the selected node is polled. Exceptions from any refresh are
            // logged here instead of being thrown, so a failed read or cast does not escape the
            // timer handler.
            try
            {
                switch (View.CurNodeType)
                {
                    case 12: Refresh_DA(); break;
                    case 11: Refresh_AD(); break;
                    case 17: Refresh_ETherCATDA(); break;
                    case 16: Refresh_EtherCATAD(); break;
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// 刷新DA模拟量数据
        /// </summary>
        private void Refresh_DA()
        {
            // When the controller reports a different DA count, the rows are rebuilt with default
            // text and labels are reapplied, because the new rows have empty label cells.
            int count = Controller.DaCount;
            if (count != _lastDACount)
            {
                DaDt.Rows.Clear();
                for (int i = 0; i < count; i++)
                {
                    string name = $"DA[{i:D2}]";
                    DaDt.Rows.Add(new object[] { name, "", "电流".GTR(), "0.0~20.0 mA", "0.0", "OFF", "" });
                }
                refreshLabelsIRlink();
            }
            _lastDACount = count;
            for (int i = 0; i < DaDt.Rows.Count; i++)
            {
                // While the view is editing, the loop returns at once. This row and every row
                // after it keep their last shown values, so the poll does not write into the table
                // during an edit.
                if (View.IsEditing) { return; }
                // A failed read returns null, so the ?? keeps the cached state. A slot that has
                // never been read stays null, and its row keeps its default text.
                _aoStatus[i] = (M_DA_STATE)GetData(16U, i) ?? _aoStatus[i];
                if (_aoStatus[i] == null) { continue; }

                // DAKind 0 is shown as current in mA and any other value as voltage in V. Example:
                // MinValue 0, MaxValue 10, DAKind 1 and ActualValue 4.5 give the range 0.0~10.0 V
                // and the value 4.500.
                DaDt.Rows[i][TypeName] = _aoStatus[i].DAKind == 0 ? "电流".GTR() : "电压".GTR();
                string mark = _aoStatus[i].DAKind == 0 ? " mA" : " V";
                DaDt.Rows[i][RangeName] = string.Format("{0:F1}~{1:F1}", _aoStatus[i].MinValue, _aoStatus[i].MaxValue) + mark;
                DaDt.Rows[i][ValueName] = string.Format("{0:F3}", _aoStatus[i].ActualValue);
                // bDOut 0 shows OFF and any nonzero value shows ON. OnSwitchOn and OnSwitchOff
                // write 1 and 0 into this field.
                DaDt.Rows[i][SwitchName] = _aoStatus[i].bDOut == 0 ? "OFF" : "ON";
            }
        }
        /// <summary>
        /// 刷新AD模拟量数据
        /// </summary>
        private void Refresh_AD()
        {
            // Follows Refresh_DA, but reads each channel with parameter id 17, has no switch
            // column, and uses a per-row click guard instead of returning while editing.
            int count = Controller.AdCount;
            if (count != _lastADCount)
            {
                AdDt.Rows.Clear();
                for (int i = 0; i < count; i++)
                {
                    string name = $"AD[{i:D2}]";
                    AdDt.Rows.Add(new object[] { name, "", "电流".GTR(), "0.0~20.0 mA", "0.0", "" });
                }
                refreshLabelsIRlink();
            }
            _lastADCount = count;
            for (int i = 0; i < AdDt.Rows.Count; i++)
            {
                // A row is skipped when its value cell is focused and was clicked no more than 500
                // ms ago, so the poll does not overwrite that cell right after the click. All
                // other rows keep updating.
                if (View.FocusRow == AdDt.Rows[i] && View.FocusColName == ValueName && TimeDiff.ByMilliseconds(View.ClickDateTime, DateTime.Now) <= 500) { continue; }
                // As with DA, the last cached state is kept when a read fails, and a channel that
                // was never read successfully is skipped.
                _aiStatus[i] = (M_DA_STATE)GetData(17, i) ?? _aiStatus[i];
                if (_aiStatus[i] == null) { continue; }

                AdDt.Rows[i][TypeName] = _aiStatus[i].DAKind == 0 ? "电流".GTR() : "电压".GTR();
                string mark = _aiStatus[i].DAKind == 0 ? " mA" : " V";
                AdDt.Rows[i][RangeName] = string.Format("{0:F1}~{1:F1}", _aiStatus[i].MinValue, _aiStatus[i].MaxValue) + mark;
                AdDt.Rows[i][ValueName] = string.Format("{0:F3}", _aiStatus[i].ActualValue);
            }
        }
        /// <summary>
        /// 刷新ETHERCAT-DA模拟量数据
        /// </summary>
        private void Refresh_ETherCATDA()
        {
            // getDaEcatCount yields 0 when the count read fails. If the previous count was nonzero
            // the rows are cleared, and in either case no row is updated on that tick.
            short count = getDaEcatCount();
            if (count != _lastEcatDACount)
            {
                DaEtherCatDt.Rows.Clear();
                for (int i = 0; i < count; i++)
                {
                    string name = $"DA[{i + EcatADStart:D2}]";
                    DaEtherCatDt.Rows.Add(new object[] { name, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
                }
                refreshLabelsEcat();
            }
            _lastEcatDACount = count;
            for (int i = 0; i < count; i++)
            {
                if (DaEtherCatDt.Rows.Count < i)
                {
                    continue;
                }
                // Same 500 ms click guard as in Refresh_AD.
                if (View.FocusRow == DaEtherCatDt.Rows[i] && View.FocusColName == ValueName && TimeDiff.ByMilliseconds(View.ClickDateTime, DateTime.Now) <= 500) { continue; }
                // Slot i matches row i here, which is channel DA[64 + i]. A failed read keeps the
                // cached slot, as on the IRLink side.
                _aoEcatStatus[i] = (M_EcatAdDaState)GetData(96, i) ?? _aoEcatStatus[i];
                if (_aoEcatStatus[i] == null) { continue; }
                DaEtherCatDt.Rows[i][TypeName] = _aoEcatStatus[i].i32DAKind == 0 ? "电流".GTR() : "电压".GTR();
                string mark = _aoEcatStatus[i].i32DAKind == 0 ? " mA" : " V";
                DaEtherCatDt.Rows[i][RangeName] = string.Format("{0:F1}~{1:F1}", _aoEcatStatus[i].f64MinValue, _aoEcatStatus[i].f64MaxValue) + mark;
                DaEtherCatDt.Rows[i][ValueName] = string.Format("{0:F3}", _aoEcatStatus[i].f64ActualValue);
                DaEtherCatDt.Rows[i][SwitchName] = _aoEcatStatus[i].i32OutSwitch == 0 ? "OFF" : "ON";
                // The output switch and the channel enable flag both show 0 as OFF and any other
                // value as ON.
                DaEtherCatDt.Rows[i][EnableName] = _aoEcatStatus[i].i32EnableChannel == 0 ? "OFF" : "ON";
            }
        }
        /// <summary>
        /// 刷新ETHERCAT-AD模拟量数据
        /// </summary>
        private void Refresh_EtherCATAD()
        {
            // Same flow as Refresh_ETherCATDA with parameter id 97 and no switch column.
            short count = getAdEcatCount();
            if (count != _lastEcatADCount)
            {
                AdEtherCatDt.Rows.Clear();
                // The loop bound calls getAdEcatCount on every pass, which is one controller read
                // per iteration rather than the count already read above.
                for (int i = 0; i < getAdEcatCount(); i++)
                {
                    string name = $"AD[{i + EcatADStart:D2}]";
                    AdEtherCatDt.Rows.Add(new object[] { name, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
                }
                refreshLabelsEcat();
            }
            _lastEcatADCount = count;

            for (int i = 0; i < count; i++)
            {
                // Indices at or past the table's row count are skipped. This covers a count that
                // differs from the number of rows actually built.
                if (AdEtherCatDt.Rows.Count <= i)
                {
                    continue;
                }
                if (View.FocusRow == AdEtherCatDt.Rows[i] && View.FocusColName == ValueName && TimeDiff.ByMilliseconds(View.ClickDateTime, DateTime.Now) <= 500) { continue; }
                _aiEcatStatus[i] = (M_EcatAdDaState)GetData(97, i) ?? _aiEcatStatus[i];
                if (_aiEcatStatus[i] == null) { continue; }
                AdEtherCatDt.Rows[i][TypeName] = _aiEcatStatus[i].i32DAKind == 0 ? "电流".GTR() : "电压".GTR();
                string mark = _aiEcatStatus[i].i32DAKind == 0 ? " mA" : " V";
                AdEtherCatDt.Rows[i][RangeName] = string.Format("{0:F1}~{1:F1}", _aiEcatStatus[i].f64MinValue, _aiEcatStatus[i].f64MaxValue) + mark;
                AdEtherCatDt.Rows[i][ValueName] = string.Format("{0:F3}", _aiEcatStatus[i].f64ActualValue);
                AdEtherCatDt.Rows[i][EnableName] = _aiEcatStatus[i].i32EnableChannel == 0 ? "OFF" : "ON";
            }
        }

        /// <summary>
        /// 获取ETHERCAT数量
        /// </summary>
        public short getDaEcatCount()
        {
            // Parameter id 98 is read with index -1, and a failed read gives 0. The unboxing cast
            // succeeds only when the controller returns a boxed short; any other type throws
            // InvalidCastException.
            object obj = GetData(98, -1);
            if (obj == null) { return 0; }
            return (short)obj;
        }

        /// <summary>
        /// Same as getDaEcatCount, using parameter id 99 for the EtherCAT AD count.
        /// </summary>
        public short getAdEcatCount()
        {
            object obj = GetData(99, -1);
            if (obj == null) { return 0; }
            return (short)obj;
        }

        /// <summary>
        /// 单击单元格输入完成且有效性验证通过并且单元格的值发生更改之后发生
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">事件参数</param>
        public void OnCellValueChanged(object sender, EventArgs e)
        {
            // Only value-column edits on the IRLink DA node (12) or the EtherCAT DA node (17)
            // cause a write; edits anywhere else are ignored.
            if (View.CurNodeType == 12 && View.FocusColName == ValueName)
            {
                // The index parsed from the row's name cell selects the cached state. The edited
                // value and the switch text currently in the row are put into that state, and the
                // whole state is sent with parameter id 16.
                int index = Convert.ToInt32(StringHelper.GetAttrFrom((string)View.FocusRow[SelfName]));
                _aoStatus[index].ActualValue = Convert.ToDouble((string)View.FocusRow[ValueName]);
                _aoStatus[index].bDOut = (string)View.FocusRow[SwitchName] == "ON" ? 1 : 0;
                setAoData(16, index, _aoStatus[index]);
                Logger.LogOperation(string.Format("AD监控->DA[{0:D3}]开关：{1}，状态：{2}".GTR(), index, (string)View.FocusRow[SwitchName], _aoStatus[index].ActualValue));
            }
            else if (View.CurNodeType == 17 && View.FocusColName == ValueName)
            {
                // For EtherCAT only the new value is sent. setDAState takes its DATA branch, so
                // the true passed as isSwitchOn has no effect there.
                double ChannelValue = Convert.ToDouble((string)View.FocusRow[ValueName]);
                setDAState(EcatDASetFlag.DATA, true, ChannelValue);
            }
        }

        /// <summary>
        /// 验证编辑器的数据
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">事件参数</param>
        public void OnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Both DA nodes validate the value column the same way. On failure the editor gets the
            // info text as its error and is marked invalid.
            if (View.CurNodeType == 12 && View.FocusColName == ValueName)
            {
                string info = "";
                bool validate = false;
                ValidateValue(e.Value, ref info, ref validate);
                e.ErrorText = info;
                e.Valid = validate;
            }
            else if (View.CurNodeType == 17 && View.FocusColName == ValueName)
            {
                string info = "";
                bool validate = false;
                ValidateValue(e.Value, ref info, ref validate);
                e.ErrorText = info;
                e.Valid = validate;
            }
        }

        /// <summary>
        /// 验证值是否合法
        /// </summary>
        public void ValidateValue(object value, ref string info, ref bool validate)
        {
            // The index comes from the focused row's name, not from the value being checked, so
            // the value is tested against that row's cached range.
            int index = Convert.ToInt32(StringHelper.GetAttrFrom((string)View.FocusRow[SelfName]));
            if (View.CurNodeType == 12)
            {
                double inValue = Convert.ToDouble((string)value);
                // The range is inclusive: with 0.0~20.0 mA, 20.0 passes and 20.5 fails. info is
                // left unchanged when the value passes.
                if (inValue > _aoStatus[index].MaxValue || inValue < _aoStatus[index].MinValue)
                {
                    info = "请输入范围内的值".GTR();
                    validate = false;
                }
                else
                {
                    validate = true;
                }
            }
            else if (View.CurNodeType == 17)
            {
                // EtherCAT rows map to slot index - EcatADStart, so DA[66] is checked against the
                // range cached in slot 2.
                double inValue = Convert.ToDouble((string)value);
                if (inValue > _aoEcatStatus[index - EcatADStart].f64MaxValue || inValue < _aoEcatStatus[index - EcatADStart].f64MinValue)
                {
                    info = "请输入范围内的值".GTR();
                    validate = false;
                }
                else
                {
                    validate = true;
                }
            }
        }

        /// <summary>
        /// 设置AO值
        /// </summary>
        /// <param name="paramId">命令ID</param>
        /// <param name="index">AO索引</param>
        /// <param name="data">需要写入的数据</param>
        private void setAoData(uint paramId, int index, object data)
        {
            // Writes the whole state object for one IRLink channel. Only a negative return counts
            // as failure here, while GetData treats any nonzero return as failure.
            int ret = Command.SetData(MonitorIoPathCode, paramId, data, index);
            if (ret < 0)
            {
                ErrorAnalyser.Parse(MonitorIoPathCode, "");
            }
        }

        /// <summary>
        /// 得到参数
        /// </summary>
        /// <param name="paramId">命令id</param>
        /// <param name="index">非标轴为-1，MA80为ADid</param>
        private object GetData(uint paramId, int index = -1)
        {
            // obj is passed by ref and receives the value read for paramId at index.
            object obj = new object();
            int err = Command.GetData(MonitorIoPathCode, paramId, ref obj, index);
            // Any nonzero status is reported to ErrorAnalyser and turned into null. Callers use
            // that null to keep a cached state or to fall back to a count of 0.
            if (err != 0)
            {
                ErrorAnalyser.Parse(MonitorIoPathCode, "");
                return null;
            }
            return obj;
        }

        /// <summary>
        /// 监视程序定时器滴答事件
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">事件参数</param>
        public void OnTimer(object sender, EventArgs e)
        {
            // Each tick polls only the currently selected table, through RefreshData's node
            // switch.
            RefreshData();
        }

        /// <summary>
        /// 点击开启事件
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">事件参数</param>
        public void OnSwitchOn(object sender, EventArgs e)
        {
            // Switching on sends the cached state with bDOut set to 1 and the value currently
            // shown in the row, so the output turns on at the displayed value.
            if (View.CurNodeType == 12)
            {
                DataRow row = View.FocusRow;
                int index = Convert.ToInt32(StringHelper.GetAttrFrom((string)View.FocusRow[SelfName]));
                _aoStatus[index].bDOut = 1;
                _aoStatus[index].ActualValue = Convert.ToDouble((string)row[ValueName]);
                setAoData(16, index, _aoStatus[index]);
                // The logged switch text is read from the row, which still holds the text from the
                // last poll, not the state just sent.
                Logger.LogOperation(string.Format("AD监控->DA[{0:D3}]开关：{1}，状态：{2}".GTR(), index, (string)View.FocusRow[SwitchName], _aoStatus[index].ActualValue));
            }
            else if (View.CurNodeType == 17)
            {
                // EtherCAT outputs are switched through setDAState with the SWITCH flag; the value
                // field of the cached state goes out unchanged.
                setDAState(EcatDASetFlag.SWITCH, true);
            }
        }

        /// <summary>
        /// 点击关闭事件
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">事件参数</param>
        public void OnSwitchOff(object sender, EventArgs e)
        {
            // Mirror of OnSwitchOn with bDOut set to 0; the logged switch text again comes from
            // the row as last polled.
            if (View.CurNodeType == 12)
            {
                DataRow row = View.FocusRow;
                int index = Convert.ToInt32(StringHelper.GetAttrFrom((string)View.FocusRow[SelfName]));
                _aoStatus[index].bDOut = 0;
                _aoStatus[index].ActualValue = Convert.ToDouble((string)row[ValueName]);
                setAoData(16, index, _aoStatus[index]);
                Logger.LogOperation(string.Format("AD监控->DA[{0:D3}]开关：{1}，状态：{2}".GTR(), index, (string)View.FocusRow[SwitchName], _aoStatus[index].ActualValue));
            }
            else if (View.CurNodeType == 17)
            {
                setDAState(EcatDASetFlag.SWITCH, false);
            }
        }

        /// <summary>
        /// 设置DA状态
        /// </summary>
        private void setDAState(EcatDASetFlag ecatDaSetFlag,bool isSwitchOn,double value=0)
        {
            DataSerManage service = new DataSerManage();
            // index is the full channel number from the row name, for example 65 for DA[65]. The
            // cache slot is 65 - EcatADStart = 1, while ChannelId below carries 65 itself.
            int index = Convert.ToInt32(StringHelper.GetAttrFrom((string)View.FocusRow[SelfName]));
            M_EcatAdDaState newState = new M_EcatAdDaState();
            // newState stays a fresh, empty state unless the slot index is below the array length
            // and the slot holds a cached state, so a known cached state is sent back with only
            // the switch or the value changed.
            if (_aoEcatStatus.Length > (index - EcatADStart) && _aoEcatStatus[index - EcatADStart] != null)
                newState = _aoEcatStatus[index - EcatADStart];
            // With SWITCH only i32OutSwitch changes, and with any other flag only f64ActualValue
            // changes. Every other field goes out as cached, or as the defaults of a new state
            // when no cached state exists.
            if (ecatDaSetFlag == EcatDASetFlag.SWITCH)
            {
                newState.i32OutSwitch = isSwitchOn ? 1 : 0;
            }
            else
            {
                newState.f64ActualValue = value;
            }
            Logger.LogMessage("setDAState：" + JsonConvert.SerializeObject(newState));
            // The flag and the full channel number travel in an EcatADModel, passed in the
            // argument position where setAoData passes a plain row index.
            EcatADModel ecatModel = new EcatADModel() { EcatDASetFlag = (int)ecatDaSetFlag, ChannelId = index };
            Command.SetData(MonitorIoPathCode, (uint)MonitorIOParaType.ECAT_AO_STATUS, newState, ecatModel);
        }

        /// <summary>
        /// 刷新标签列点击事件
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">事件参数</param>
        public void OnRefreshLabelsShow(object sender, EventArgs e)
        {
            // Reloads labels for all four tables, not only the selected one.
            RefreshLabels();
        }

        /// <summary>
        /// 判断IO是否正在被使用
        /// </summary>
        public bool IsUsing(string ioName)
        {
            // Any exception while parsing or comparing is swallowed, and the name is reported as
            // not in use.
            try
            {
                if (string.IsNullOrWhiteSpace(ioName)) { return false; }
                if (ioName.StartsWith("AD["))
                {
                    string ioIndex = StringHelper.GetAttrFrom(ioName);
                    int index = Convert.ToInt32(ioIndex);
                    // Numbers from 64 up to but not including EcatADEnd count as in use without
                    // asking the controller, so AD[70] gives true.
                    if (index >= EcatADStart && index < EcatADEnd) { return true; }
                    // Other numbers are in use when they are below the controller's count. With
                    // AdCount 4, AD[03] gives true and AD[04] gives false.
                    if (Controller.AdCount >= (index + 1)) { return true; }
                }
                else if (ioName.StartsWith("DA["))
                {
                    string ioIndex = StringHelper.GetAttrFrom(ioName);
                    int index = Convert.ToInt32(ioIndex);
                    if (index >= EcatADStart && index < EcatADEnd) { return true; }
                    if (Controller.DaCount >= (index + 1)) { return true; }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 判断AO开关是否受AIO.6控制
        /// </summary>
        public bool IsAoOutOfCtrl(string ioName)
        {
            if (string.IsNullOrWhiteSpace(ioName)) { return false; }
            if (!ioName.StartsWith("DA[")) { return false; }
            string ioIndex = StringHelper.GetAttrFrom(ioName);
            int index = Convert.ToInt32(ioIndex);
            // A missing state array, an index past its end, or a zero entry all give false. Any
            // nonzero entry gives true.
            if (Controller.AoCtrlState == null || Controller.AoCtrlState.Length <= index) { return false; }
            if (Controller.AoCtrlState[index] != 0) { return true; }
            return false;
        }

        /// <inheritdoc />
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <inheritdoc />
        /// <summary>
        /// 标签页显示的字符串
        /// </summary>
        public string Text { get; set; }
        /// <inheritdoc />
        /// <summary>
        /// 只读
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <inheritdoc />
        /// <summary>
        /// 要关闭呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Close()
        {
            // Like the other IDocument actions below, this does nothing and returns true, so the
            // host treats it as succeeded.
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 重命名呈现器类接口
        /// </summary>
        /// <param name="newName">新名称</param>
        /// <returns>是否成功</returns>
        public bool Rename(string newName)
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 复制屏幕状态呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Copy()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 复制呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool CopyAll()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 剪切呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Cut()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 粘贴呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Paste()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 保存呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Save()
        {
            // Nothing is written anywhere; the monitor has no state to persist, and Save simply
            // reports success.
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 撤销呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Undo()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 重做呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Redo()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 查找呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Find()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 替换呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Replace()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 前进呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Forward()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 后退呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Backward()
        {
            return true;
        }
        /// <inheritdoc />
        /// <summary>
        /// 表示修改呈现器类接口
        /// </summary>
        public bool Modified { get; private set; }
        /// <inheritdoc />
        /// <summary>
        /// 关闭之前的操作呈现器类接口
        /// </summary>
        /// <returns>是否成功</returns>
        public bool AboutToClose()
        {
            // Never vetoes closing.
            return true;
        }

        /// <summary>
        /// 设置窗口属性值呈现器类接口
        /// </summary>
        /// <param name="objHeader">属性名称</param>
        /// <param name="objContent">属性值</param>
        public void SetValue(object objHeader, object objContent)
        {
            // Headers that are not strings are ignored.
            if (!(objHeader is string header))
            {
                return;
            }

            #region KeyWorks

            switch (header)
            {
                // UpdateProjectItems is the only header with an effect: it reloads labels for all
                // four tables from the project. Any other header is ignored.
                case "UpdateProjectItems":
                    RefreshLabels();
                    break;
            }

            #endregion
        }
        /// <inheritdoc />
        /// <summary>
        /// 关闭编辑器
        /// </summary>
        public void CloseEditors()
        {
        }
    }
}
