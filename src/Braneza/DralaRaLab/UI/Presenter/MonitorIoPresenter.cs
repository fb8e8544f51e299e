/*
 * Monitors controller I/O for an operator view: a navigation tree of standard, slave fieldbus,
 * master fieldbus, memory and system areas, where each leaf is backed by one of the public
 * DataTables built once when the view loads. On each timer tick the presenter tells the controller
 * which node is shown. It then syncs the controller's monitored byte window with the grid's
 * visible rows, reads that window, and decodes it into the current table as bits, bytes or words
 * in each row's chosen display format. Switch and force handlers write single bits back through
 * SetData and log the operation. Fieldbus sizes read in ResetMemAssignCfg decide which bus
 * addresses IsUsing reports as assigned, and a shared PROFINET flag sets the byte order for word
 * decoding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Braneza.DralaRaLab.BLL.Log;
using System.Text.RegularExpressions;
using DevExpress.Utils.Extensions;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Also serves as the host's IDocument for this view. Controller must be assigned before
    /// OnViewLoad, because building the tables already calls Controller.IsConnected and the event
    /// subscriptions dereference it. Every read and write then goes through Command, with path
    /// codes derived from Controller.PathCode.
    /// </summary>
    public class MonitorIoPresenter :
        Presenter<IMonitorIoView>, IDocument
    {
        #region Properties

        /// <summary>
        /// 控制器管理器类的实例的属性
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 以I/O节点类型为key，记录各节点Grid可视的顶部行索引
        /// </summary>
        private Dictionary<IoTypesNodeType, int> _topRowDic;

        // 总线内存区的起止字节地址
        private int _busMemByteStartAddr;
        /// <summary>
        /// Inclusive last byte of the bus area, equal to start plus length minus 1: a start of 0
        /// and a length of 64 give 63. Together with the start it bounds the addresses that
        /// IsTargetBusMemAssigned checks against the assigned sizes. ResetMemAssignCfg resets both
        /// to the full area on each call, and no other code changes them.
        /// </summary>
        private int _busMemByteEndAddr;
        // 总线输入/输出已分配的字节数
        private int _inputBusMemAssignedByteSize;
        /// <summary>
        /// Both sizes are byte counts measured from _busMemByteStartAddr. They begin as the full
        /// bus length and are narrowed only by an active protocol found in ResetMemAssignCfg.
        /// IsTargetBusMemAssigned uses the input size for names parsed as In and the output size
        /// otherwise.
        /// </summary>
        private int _outputBusMemAssignedByteSize;

        // 系统I/O配置
        private SysIOCfgData _sysIOData;

        #endregion

        #region Datatable
        /// <summary>
        /// These tables are created with the presenter and rebuilt in place by the Init methods,
        /// which clear the rows and columns of the same object. A reference taken before OnViewLoad
        /// therefore still points at the table the refresh code fills.
        /// </summary>
        public DataTable StdInBitDt = new DataTable();
        public DataTable StdInByteDt = new DataTable();
        public DataTable StdInWordDt = new DataTable();

        /// <summary>
        /// Output tables have the same layouts as the input ones, except that the output bit table
        /// has no force column.
        /// </summary>
        public DataTable StdOutBitDt = new DataTable();
        public DataTable StdOutByteDt = new DataTable();
        public DataTable StdOutWordDt = new DataTable();

        /// <summary>
        /// Slave fieldbus tables have one row for every address in the zone range from
        /// BusMemoryLimit, even where ResetMemAssignCfg finds fewer bytes assigned; IsUsing is what
        /// tells assigned addresses apart.
        /// </summary>
        public DataTable FieldBusInBitDt = new DataTable();
        public DataTable FieldBusInByteDt = new DataTable();
        public DataTable FieldBusInWordDt = new DataTable();

        public DataTable FieldBusOutBitDt = new DataTable();
        public DataTable FieldBusOutByteDt = new DataTable();
        public DataTable FieldBusOutWordDt = new DataTable();

        /// <summary>
        /// Master fieldbus tables: the On and Off handlers write only their output bits, with the
        /// same mapping check as the other outputs, and do nothing for their input bits.
        /// </summary>
        public DataTable FieldBusMasterInBitDt = new DataTable();
        public DataTable FieldBusMasterInByteDt = new DataTable();
        public DataTable FieldBusMasterInWordDt = new DataTable();

        public DataTable FieldBusMasterOutBitDt = new DataTable();
        public DataTable FieldBusMasterOutByteDt = new DataTable();
        public DataTable FieldBusMasterOutWordDt = new DataTable();

        /// <summary>
        /// Memory tables: the On and Off handlers write both memory input and memory output bits,
        /// and only the outputs are checked against the mapping.
        /// </summary>
        public DataTable MemoryInBitDt = new DataTable();
        public DataTable MemoryInByteDt = new DataTable();
        public DataTable MemoryInWordDt = new DataTable();

        public DataTable MemoryOutBitDt = new DataTable();
        public DataTable MemoryOutByteDt = new DataTable();
        public DataTable MemoryOutWordDt = new DataTable();

        /// <summary>
        /// System tables have four columns for bits and four for bytes and words, with no label
        /// column. Their bit rows are filled from one 16-bit word per direction.
        /// </summary>
        public DataTable SysInBitDt = new DataTable();
        public DataTable SysInByteDt = new DataTable();
        public DataTable SysInWordDt = new DataTable();

        public DataTable SysOutBitDt = new DataTable();
        public DataTable SysOutByteDt = new DataTable();
        public DataTable SysOutWordDt = new DataTable();

        /// <summary>
        /// Rows of the navigation tree, with Id, ParentId, display name and a tag that holds a
        /// column-width array for leaves. Id is the primary key, so each id may appear only once.
        /// OnViewLoad finds the first leaf by comparing Id with the numeric value of
        /// IoTypesNodeType.StdInBit.
        /// </summary>
        public DataTable TreeDt = new DataTable();
        #endregion

        private ulong _doStatus = 0;
        /// <summary>
        /// Last system input word read from the controller, one bit per row of SysInBitDt. It
        /// starts at 0, so every system input shows Off until a read succeeds.
        /// </summary>
        private ushort _sysInput = 0;
        /// <summary>
        /// Counterpart for the system outputs: read by RefreshData_SysOutBit and sent by the SysOut
        /// switch cases.
        /// </summary>
        private ushort _sysOutput = 0;
        /// <summary>
        /// GetHashCode on an enum returns its underlying value. These fields use it as the bit
        /// width of each unit, and all width arithmetic in this class depends on it.
        /// </summary>
        private readonly int _bitBitLength = MemoryLength.Bit.GetHashCode();
        /// <summary>
        /// _charBitLength is the width of one display digit group. Binary text gets a space after
        /// every _charBitLength / _bitBitLength digits, and hex text uses _byteBitLength /
        /// _charBitLength digits per byte.
        /// </summary>
        private readonly int _charBitLength = MemoryLength.Char.GetHashCode();
        private readonly int _byteBitLength = MemoryLength.Byte.GetHashCode();
        private readonly int _wordBitLength = MemoryLength.Word.GetHashCode();
        /// <summary>
        /// _floatBitLength comes from DWord and is the width of a 32-bit float. The Float32
        /// decoders divide it by the byte or word width to get how many consecutive rows one float
        /// spans: four byte rows or two word rows when a byte is 8 bits, a word 16 and a DWord 32.
        /// </summary>
        private readonly int _floatBitLength = MemoryLength.DWord.GetHashCode();

        // PN开启标志位
        private bool _isActivePn = false;
        // 延时刷新时间
        private const int DelayRefreshTime = 0;

        #region Constructor
        /// <summary>
        /// Only the scroll dictionary and the system I/O configuration are set here. The tables,
        /// tree and event subscriptions wait for OnViewLoad. Controller is not yet assigned at this
        /// point, so nothing that reaches the controller can run from the constructor.
        /// </summary>
        public MonitorIoPresenter(IMonitorIoView view) : base(view)
        {
            _topRowDic = new Dictionary<IoTypesNodeType, int>();
            // Read once per presenter. If the helper returns null, the system bit tables are built
            // with empty descriptions.
            _sysIOData = MonitorSysIOHelper.GetSysIOCfgData();
        }

        /// <summary>
        /// Seeds a scroll position of row 0 for all 30 leaf node types that RefreshData handles.
        /// OnTopRowIndexChanged updates only keys that exist here, so a node type missing from this
        /// list never remembers its position.
        /// </summary>
        private void InitialTopRowDic()
        {
            // Add throws on a duplicate key, so this must run only once per presenter, as
            // OnViewLoad does.
            _topRowDic.Add(IoTypesNodeType.StdInBit, 0);
            _topRowDic.Add(IoTypesNodeType.StdInByte, 0);
            _topRowDic.Add(IoTypesNodeType.StdInWord, 0);
            _topRowDic.Add(IoTypesNodeType.StdOutBit, 0);
            _topRowDic.Add(IoTypesNodeType.StdOutByte, 0);
            _topRowDic.Add(IoTypesNodeType.StdOutWord, 0);
            _topRowDic.Add(IoTypesNodeType.SlaveInBit, 0);
            _topRowDic.Add(IoTypesNodeType.SlaveInByte, 0);
            _topRowDic.Add(IoTypesNodeType.SlaveInWord, 0);
            _topRowDic.Add(IoTypesNodeType.SlaveOutBit, 0);
            _topRowDic.Add(IoTypesNodeType.SlaveOutByte, 0);
            _topRowDic.Add(IoTypesNodeType.SlaveOutWord, 0);
            _topRowDic.Add(IoTypesNodeType.MasterInBit, 0);
            _topRowDic.Add(IoTypesNodeType.MasterInByte, 0);
            _topRowDic.Add(IoTypesNodeType.MasterInWord, 0);
            _topRowDic.Add(IoTypesNodeType.MasterOutBit, 0);
            _topRowDic.Add(IoTypesNodeType.MasterOutByte, 0);
            _topRowDic.Add(IoTypesNodeType.MasterOutWord, 0);
            _topRowDic.Add(IoTypesNodeType.MemoryInBit, 0);
            _topRowDic.Add(IoTypesNodeType.MemoryInByte, 0);
            _topRowDic.Add(IoTypesNodeType.MemoryInWord, 0);
            _topRowDic.Add(IoTypesNodeType.MemoryOutBit, 0);
            _topRowDic.Add(IoTypesNodeType.MemoryOutByte, 0);
            _topRowDic.Add(IoTypesNodeType.MemoryOutWord, 0);
            _topRowDic.Add(IoTypesNodeType.SysInBit, 0);
            _topRowDic.Add(IoTypesNodeType.SysInByte, 0);
            _topRowDic.Add(IoTypesNodeType.SysInWord, 0);
            _topRowDic.Add(IoTypesNodeType.SysOutBit, 0);
            _topRowDic.Add(IoTypesNodeType.SysOutByte, 0);
            _topRowDic.Add(IoTypesNodeType.SysOutWord, 0);
        }

        /// <summary>
        /// 维护Grid可视的顶部行索引
        /// </summary>
        public int TopRowIndex
        {
            // Evaluated against View.CurrentNodeType on every read, so the value follows node
            // switches without any notification. Only OnTopRowIndexChanged writes the stored
            // positions.
            get
            {
                int topRowIndex = 0;
                // Node types without a stored position start at row 0.
                if (_topRowDic.Keys.Contains(View.CurrentNodeType))
                {
                    // The indexer is reached only after the key test, so it cannot throw
                    // KeyNotFoundException.
                    topRowIndex = _topRowDic[View.CurrentNodeType];
                }
                return topRowIndex;
            }
        }
        #endregion

        #region Events Handler

        /// <summary>
        /// 视图加载时被订阅执行的事件处理程序
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // The tree and tables must exist before InitControls binds the grid. The current node
            // id is then set and the first refresh runs.
            InitTreeNode();
            // Besides building the tables, this reads the fieldbus allocation, so the connection
            // state at load time decides the first bus sizes. Later changes arrive through
            // OnFieldBusCfgChanged.
            InitialDatatable();
            // InitTreeNode adds columns with fixed names and this call adds fixed keys, so a
            // second OnViewLoad on the same presenter throws; OnViewLoad can complete only once
            // per presenter.
            InitialTopRowDic();

            // These subscriptions hold the presenter alive through the Controller until
            // OnHandleDestroyed removes them.
            Controller.FieldBusCfgChanged += OnFieldBusCfgChanged;
            Controller.ReSetFieldBusActived += ReSetFieldBusActived;

            View.InitControls();

            View.CurrentNodeId = FindNodeKeyIdBy((uint)IoTypesNodeType.StdInBit);
            RefreshData();
            // Labels are applied after the first data refresh. SetLabels writes only label and
            // description cells, and the refresh never writes those cells, so this order loses
            // neither.
            RefreshLabels();
        }
        /// <summary>
        /// 视图卸载时被订阅执行的事件处理程序
        /// </summary>
        /// <remarks>
        /// 解除在视图加载中设置的事件绑定
        /// </remarks>
        public void OnHandleDestroyed(object sender, EventArgs e)
        {
            // Must mirror the subscriptions in OnViewLoad. A view loaded twice without being
            // destroyed would subscribe twice.
            Controller.FieldBusCfgChanged -= OnFieldBusCfgChanged;
            Controller.ReSetFieldBusActived -= ReSetFieldBusActived;
        }

        /// <summary>
        /// Only the bus sizes and PROFINET flags are recomputed. The table rows stay as they are,
        /// because their count comes from BusMemoryLimit and not from the assigned sizes.
        /// </summary>
        private void OnFieldBusCfgChanged(object sender, EventArgs e)
        {
            ResetMemAssignCfg();
        }

        /// <summary>
        /// Changes only GlobalFieldBus.IsPNActived, not _isActivePn or the sizes, so the word byte
        /// order can change without a full ResetMemAssignCfg.
        /// </summary>
        private void ReSetFieldBusActived(object sender, EventArgs e)
        {
            object data = new object();
            string pathCode = GetFieldBusPathCode();

            // Without a fieldbus path code the shared flag keeps its previous value.
            if (pathCode == null)
            {
                return;
            }

            // Any read failure is treated as PROFINET inactive. The shared flag controls the byte
            // order used for word decoding.
            int ret = Command.GetData(pathCode, (uint)FieldBusParaType.ProfinetCfg, ref data, null);

            if (ret == (int)MControllerError.SUCCESS)
            {
                // The boxed reply is cast directly to M_PN_CONNECT_STS. A reply of another type
                // throws InvalidCastException, which nothing in this handler catches.
                if (((M_PN_CONNECT_STS)data).ActiveSts == (uint)M_FIELDBUS_PROTOCOL.ACTIVE)
                {
                    GlobalFieldBus.IsPNActived = true;
                }
                else
                {
                    GlobalFieldBus.IsPNActived = false;
                }
            }
            else
            {
                // After a failed read, words decode without the byte swap until a later successful
                // read sets the flag again.
                GlobalFieldBus.IsPNActived = false;
            }
        }

        #endregion

        #region Init Datatable for GridControl

        /// <summary>
        /// 初始化左侧的树状监控Io类型
        /// </summary>
        private void InitTreeNode()
        {
            // Id and ParentId are typed uint. The int literals given to Rows.Add below are
            // converted on insert, which is what lets FindNodeKeyIdBy unbox Id with a plain (uint)
            // cast.
            TreeDt.Columns.Add(MonitorIoColumnHeaderStr.IdName, typeof(uint));
            TreeDt.Columns.Add(MonitorIoColumnHeaderStr.ParentIdName, typeof(uint));
            TreeDt.Columns.Add(MonitorIoColumnHeaderStr.NodeName, typeof(string));
            // The tag column is typed object so that it can hold an int[] for leaves and null for
            // group rows.
            TreeDt.Columns.Add(MonitorIoColumnHeaderStr.NodeTagName, typeof(object));

            // Bit tables for standard inputs have an extra force column, so their width list has a
            // force entry where other lists have a display-format entry.
            int[] arraryIoBit = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                ColumnWidthDefine.ForceWidth, ColumnWidthDefine.DescriptionWidth};
            int[] arraryIoByteReg = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                      ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                      ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            // Each width array has one entry per column of the table its leaf shows, in column
            // order: six for byte and word tables and for the standard input bits, and five for
            // the other bit tables.
            int[] arrayBusIoBit = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                    ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                    ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth };
            int[] arraySysIoBit = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                    ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                    ColumnWidthDefine.DescriptionWidth };
            int[] arrayRemoteIoBit = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                       ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                       ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth };
            int[] arrayRemoteIoReg = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                       ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                       ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            int[] arraySysIoBit1 = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                     ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                     ColumnWidthDefine.DescriptionWidth };
            int[] arrayRemoteIoBit1 = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                        ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                        ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            int[] arrayRemoteIoReg1 = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                        ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                        ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            int[] arrayMasterIoBit = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                       ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                       ColumnWidthDefine.DescriptionWidth };
            int[] arrayMasterIoReg = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                       ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                       ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth };
            int[] arrayMasterIoReg1 = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                        ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                        ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            int[] arrayMemoryIoBit = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                       ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                       ColumnWidthDefine.DescriptionWidth };
            int[] arrayMemoryIoByte = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                        ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                        ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            int[] arrayMemoryIoWord = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                        ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                        ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            int[] arrayMemoryIoBit1 = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                        ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                        ColumnWidthDefine.DescriptionWidth };
            int[] arrayMemoryIoByte1 = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                         ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                         ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            int[] arrayMemoryIoWord1 = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.LabelWidth,
                                         ColumnWidthDefine.ValueWidth, ColumnWidthDefine.StatusWidth,
                                         ColumnWidthDefine.DisplayFormatWidth, ColumnWidthDefine.DescriptionWidth};
            // System I/O tables have no label column, so these width lists have one entry fewer.
            int[] arrayMasterIoBit1 = { ColumnWidthDefine.SelfWidth, ColumnWidthDefine.ValueWidth,
                                        ColumnWidthDefine.StatusWidth, ColumnWidthDefine.DescriptionWidth };
            int[] arrayMasterIoReg3 = {ColumnWidthDefine.SelfWidth, ColumnWidthDefine.ValueWidth,
                                       ColumnWidthDefine.StatusWidth, ColumnWidthDefine.DescriptionWidth };

            // The tag column holds the grid column-width list for a leaf node. Group nodes carry
            // null and have no grid.
            TreeDt.Rows.Add(100, null,
                DTOTools.GTR("标准I/O"), null);
            // Ids follow a pattern: a group n has Input at n+1 with leaves n+2 to n+4, and Output
            // at n+5 with leaves n+6 to n+8. The system group has only the Bit leaves 202 and 206.
            TreeDt.Rows.Add(101, 100, "Input", null);
            TreeDt.Rows.Add(102, 101, "Bit", arraryIoBit);
            TreeDt.Rows.Add(103, 101, "Byte", arraryIoByteReg);
            TreeDt.Rows.Add(104, 101, "Word", arrayBusIoBit);
            TreeDt.Rows.Add(105, 100, "Output", null);
            TreeDt.Rows.Add(106, 105, "Bit", arraySysIoBit);
            TreeDt.Rows.Add(107, 105, "Byte", arrayRemoteIoBit);
            TreeDt.Rows.Add(108, 105, "Word", arrayRemoteIoReg);
            TreeDt.Rows.Add(1100, null,
                DTOTools.GTR("从站现场总线I/O"), null);
            TreeDt.Rows.Add(1101, 1100, "Input", null);
            TreeDt.Rows.Add(1102, 1101, "Bit", arraySysIoBit1);
            TreeDt.Rows.Add(1103, 1101, "Byte", arrayRemoteIoBit1);
            TreeDt.Rows.Add(1104, 1101, "Word", arrayRemoteIoReg1);
            TreeDt.Rows.Add(1105, 1100, "Output", null);
            TreeDt.Rows.Add(1106, 1105, "Bit", arrayMasterIoBit);
            TreeDt.Rows.Add(1107, 1105, "Byte", arrayMasterIoReg);
            TreeDt.Rows.Add(1108, 1105, "Word", arrayMasterIoReg1);
            TreeDt.Rows.Add(1000, null,
                DTOTools.GTR("主站现场总线I/O"), null);
            TreeDt.Rows.Add(1001, 1000, "Input", null);
            // Slave and master leaves share the same array instances, for example arraySysIoBit1
            // for both input bit leaves, so editing one array affects the leaves of both groups.
            TreeDt.Rows.Add(1002, 1001, "Bit", arraySysIoBit1);
            TreeDt.Rows.Add(1003, 1001, "Byte", arrayRemoteIoBit1);
            TreeDt.Rows.Add(1004, 1001, "Word", arrayRemoteIoReg1);
            TreeDt.Rows.Add(1005, 1000, "Output", null);
            TreeDt.Rows.Add(1006, 1005, "Bit", arrayMasterIoBit);
            TreeDt.Rows.Add(1007, 1005, "Byte", arrayMasterIoReg);
            TreeDt.Rows.Add(1008, 1005, "Word", arrayMasterIoReg1);
            TreeDt.Rows.Add(1200, null,
                DTOTools.GTR("内存I/O"), null);
            TreeDt.Rows.Add(1201, 1200, "Input", null);
            TreeDt.Rows.Add(1202, 1201, "Bit", arrayMemoryIoBit);
            TreeDt.Rows.Add(1203, 1201, "Byte", arrayMemoryIoByte);
            TreeDt.Rows.Add(1204, 1201, "Word", arrayMemoryIoWord);
            TreeDt.Rows.Add(1205, 1200, "Output", null);
            TreeDt.Rows.Add(1206, 1205, "Bit", arrayMemoryIoBit1);
            TreeDt.Rows.Add(1207, 1205, "Byte", arrayMemoryIoByte1);
            TreeDt.Rows.Add(1208, 1205, "Word", arrayMemoryIoWord1);
            TreeDt.Rows.Add(200, null,
                DTOTools.GTR("系统I/O"), null);
            TreeDt.Rows.Add(201, 200, "Input", null);
            TreeDt.Rows.Add(202, 201, "Bit", arrayMasterIoBit1);
            TreeDt.Rows.Add(205, 200, "Output", null);
            TreeDt.Rows.Add(206, 205, "Bit", arrayMasterIoReg3);

            // The primary key is set after all rows are added. A duplicate id above makes this
            // assignment throw.
            TreeDt.PrimaryKey = new DataColumn[] { TreeDt.Columns[MonitorIoColumnHeaderStr.IdName] };
        }

        /// <summary>
        /// Derived from the controller's path on each call. ReSetFieldBusActived returns early on a
        /// null path, while ResetMemAssignCfg passes the result to Command.GetData without checking
        /// it.
        /// </summary>
        private string GetFieldBusPathCode()
        {
            return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.FIELDBUS);
        }

        /// <summary>
        /// Recomputes the bus window and the input and output byte sizes used by
        /// IsTargetBusMemAssigned. It reads the allocation table once, then each protocol's
        /// activation state in turn, and also sets both PROFINET flags. It runs when the tables are
        /// built and on every fieldbus configuration change.
        /// </summary>
        private void ResetMemAssignCfg()
        {
            // The defaults cover the whole bus area for both directions. They stay in force when
            // the controller is offline or the allocation read fails.
            _busMemByteStartAddr = BusMemoryArea.FieldBusIoStartByteAddr;
            _busMemByteEndAddr = BusMemoryArea.FieldBusIoStartByteAddr + BusMemoryArea.FieldBusIoByteLen - 1;
            _inputBusMemAssignedByteSize = BusMemoryArea.FieldBusIoByteLen;
            _outputBusMemAssignedByteSize = BusMemoryArea.FieldBusIoByteLen;

            // When the controller is offline, the method returns before either PROFINET flag is
            // written, so both keep the value from the last connected call.
            if (!Controller.IsConnected())
            {
                return;
            }

            object data = new object();
            // Reading the allocation is a precondition for everything below. On failure the
            // defaults are kept and a message is logged.
            int ret = Command.GetData(GetFieldBusPathCode(),
                (uint)FieldbusParaType.MemoryAssignInfo, ref data, null);

            // Any result other than SUCCESS stops here; the logged message shows the numeric
            // result code in place of {0}.
            if (ret != (int)MControllerError.SUCCESS)
            {
                Logger.PrintMessage(DTOTools.GTR("读取总线地址分配失败，返回值={0}").
                    Replace("{0}", ret.ToString()));
                return;
            }
            // The allocation reply carries sizes for every protocol. Only the sizes of a protocol
            // found active below are copied into the fields.
            M_FIELDBUS_MEM_ASSIGN_CONFIG fieldBusMemData = (M_FIELDBUS_MEM_ASSIGN_CONFIG)data;
            object data2 = new object();
            ret = Command.GetData(GetFieldBusPathCode(),
                (uint)FieldbusParaType.ProfibusActivationState, ref data2, null);
            // A failed activation read for one protocol leaves the sizes from the earlier steps in
            // place. Of all the reads below, only the PROFINET read also changes state when it
            // fails.
            if (ret == (int)MControllerError.SUCCESS)
            {
                // Modbus counts as active if either its RTU or its TCP side reports ACTIVE. The
                // sizes are taken only when Modbus is active.
                if (((M_MODBUS_CONNECT_STS)data2).stModbusRtuPara.sts
                    == (uint)M_FIELDBUS_PROTOCOL.ACTIVE
                    || ((M_MODBUS_CONNECT_STS)data2).stModbusTcpPara.sts
                    == (uint)M_FIELDBUS_PROTOCOL.ACTIVE)
                {
                    // Modbus sizes are taken from the allocation reply as they are, while the MC
                    // and PROFINET sizes below are doubled.
                    _inputBusMemAssignedByteSize = fieldBusMemData.modbusConfig.inputSize;
                    _outputBusMemAssignedByteSize = fieldBusMemData.modbusConfig.outputSize;
                }
            }
            // Each protocol read below overwrites the sizes set earlier, so the last active
            // protocol in the order Modbus, EtherNet/IP, EtherCAT, MC, PROFINET decides the sizes.
            var data3 = new object();
            ret = Command.GetData(GetFieldBusPathCode(),
                (uint)FieldbusParaType.EIPActivationState, ref data3, null);
            if (ret == (int)MControllerError.SUCCESS)
            {
                if (((M_ETHERNET_IP_STS)data3).activeSts == (uint)M_FIELDBUS_PROTOCOL.ACTIVE)
                {
                    _inputBusMemAssignedByteSize = fieldBusMemData.eipConfig.inputSize;
                    _outputBusMemAssignedByteSize = fieldBusMemData.eipConfig.outputSize;
                }
            }
            var data4 = new object();
            ret = Command.GetData(GetFieldBusPathCode(),
                (uint)FieldbusParaType.EtherCATActivationState, ref data4, null);
            if (ret == (int)MControllerError.SUCCESS)
            {
                if (((M_ETHCAT_STS)data4).activeSts
                    == (uint)M_FIELDBUS_PROTOCOL.ACTIVE)
                {
                    _inputBusMemAssignedByteSize = fieldBusMemData.etherCATConfig.inputSize;
                    _outputBusMemAssignedByteSize = fieldBusMemData.etherCATConfig.outputSize;
                }
            }
            var data5 = new object();
            ret = Command.GetData(GetFieldBusPathCode(),
                (uint)FieldbusParaType.MCActivationState, ref data5, null);
            if (ret == (int)MControllerError.SUCCESS)
            {
                // MC is tested through activeCmd, and its sizes change only if a second read of
                // the connection list also succeeds; otherwise the sizes from earlier protocols
                // stay.
                if (((M_MC_ACTIVE_PARA)data5).activeCmd == (uint)M_FIELDBUS_PROTOCOL.ACTIVE)
                {
                    var data6 = new object();
                    ret = Command.GetData(GetFieldBusPathCode(),
                        (uint)FieldbusParaType.MCConnectState, ref data6, null);
                    if (ret == (int)MControllerError.SUCCESS)
                    {
                        var nMcConnectParas = (M_MC_CONNECT_PARA[])data6;
                        // MC sizes are given in registers and multiplied by 2 to get bytes. Entry
                        // 0 is the default, and the last connected entry in the list wins.
                        // mcConfig must be at least as long as the connection list.
                        _inputBusMemAssignedByteSize = fieldBusMemData.mcConfig[0].mcInputRegSize * 2;
                        _outputBusMemAssignedByteSize = fieldBusMemData.mcConfig[0].mcOutputRegSize * 2;
                        // For example, with entries 0 and 2 connected, entry 2's sizes remain; an
                        // input register size of 16 gives 32 bytes.
                        for (int i = 0; i < nMcConnectParas.Length; i++)
                        {
                            // Only entries whose ConnectFlag equals CONN_CONNECT are considered.
                            // An entry with any other flag keeps the sizes from entry 0 or from an
                            // earlier connected entry.
                            if (nMcConnectParas[i].ConnectFlag == (uint)M_ETH_CONNECT_REMOTE.CONN_CONNECT)
                            {
                                _inputBusMemAssignedByteSize = fieldBusMemData.mcConfig[i].mcInputRegSize * 2;
                                _outputBusMemAssignedByteSize = fieldBusMemData.mcConfig[i].mcOutputRegSize * 2;
                            }
                        }
                    }
                }
            }
            var data7 = new object();
            ret = Command.GetData(GetFieldBusPathCode(),
    (uint)FieldbusParaType.ProfineActivationState, ref data7, null);
            if (ret == (int)MControllerError.SUCCESS)
            {
                // When PROFINET reads as inactive, both flags are cleared but the sizes set by
                // earlier protocols are kept.
                if (((M_PN_CONNECT_STS)data7).ActiveSts == (uint)M_FIELDBUS_PROTOCOL.ACTIVE)
                {
                    // PROFINET sizes are doubled before being stored as byte counts.
                    _inputBusMemAssignedByteSize = fieldBusMemData.pnConfig.inputSize * 2;
                    _outputBusMemAssignedByteSize = fieldBusMemData.pnConfig.outputSize * 2;
                    // _isActivePn is written only in this method. GlobalFieldBus.IsPNActived is
                    // also set by ReSetFieldBusActived and read by the word decoder.
                    _isActivePn = true;
                    GlobalFieldBus.IsPNActived = true;
                }
                else
                {
                    _isActivePn = false;
                    GlobalFieldBus.IsPNActived = false;
                }
            }
            else
            {
                // A failed PROFINET read counts as inactive, which also turns off the word byte
                // swap in RefreshData_InputOutput.
                _isActivePn = false;
                GlobalFieldBus.IsPNActived = false;
            }
        }

        /// <summary>
        /// 初始化各个状态的Datatable
        /// </summary>
        public void InitialDatatable()
        {
            // Bus sizes are read before the tables are built.
            ResetMemAssignCfg();

            // Each builder clears the table and its columns before adding both back, so calling
            // InitialDatatable again wipes labels and values, and RefreshLabels must follow to
            // restore the labels.
            InitBitDatatable(ref StdInBitDt,
                IoInputOutputType.In, MemoryZoneType.DigitalIo, MemoryLength.Bit,
                IoNameStr.InBit);
            InitialIoDatatable(ref StdInByteDt,
                IoInputOutputType.In, MemoryZoneType.DigitalIo, MemoryLength.Byte,
                IoNameStr.InByte);
            InitialIoDatatable(ref StdInWordDt,
                IoInputOutputType.In, MemoryZoneType.DigitalIo, MemoryLength.Word,
                IoNameStr.InWord);
            // 标准输出区
            InitBitDatatable(ref StdOutBitDt,
                IoInputOutputType.Out, MemoryZoneType.DigitalIo, MemoryLength.Bit,
                IoNameStr.OutBit);
            InitialIoDatatable(ref StdOutByteDt,
                IoInputOutputType.In, MemoryZoneType.DigitalIo, MemoryLength.Byte,
                IoNameStr.OutByte);
            InitialIoDatatable(ref StdOutWordDt,
                IoInputOutputType.In, MemoryZoneType.DigitalIo, MemoryLength.Word,
                IoNameStr.OutWord);

            // 从站现场总线I/O
            // 现场总线输入区
            InitBitDatatable(ref FieldBusInBitDt,
                IoInputOutputType.In, MemoryZoneType.FieldBusIo, MemoryLength.Bit,
                IoNameStr.InBit);
            // Slave fieldbus tables use the same builders as the standard ones, so their layouts
            // are identical; only the zone range from BusMemoryLimit differs.
            InitialIoDatatable(ref FieldBusInByteDt,
                IoInputOutputType.In, MemoryZoneType.FieldBusIo, MemoryLength.Byte,
                IoNameStr.InByte);
            InitialIoDatatable(ref FieldBusInWordDt,
                IoInputOutputType.In, MemoryZoneType.FieldBusIo, MemoryLength.Word,
                IoNameStr.InWord);

            // 现场总线输出区
            InitBitDatatable(ref FieldBusOutBitDt,
                IoInputOutputType.Out, MemoryZoneType.FieldBusIo, MemoryLength.Bit,
                IoNameStr.OutBit);
            InitialIoDatatable(ref FieldBusOutByteDt,
                IoInputOutputType.In, MemoryZoneType.FieldBusIo, MemoryLength.Byte,
                IoNameStr.OutByte);
            InitialIoDatatable(ref FieldBusOutWordDt,
                IoInputOutputType.In, MemoryZoneType.FieldBusIo, MemoryLength.Word,
                IoNameStr.OutWord);

            // 主站现场总线I/O
            // 现场总线输入区
            InitBitDatatable(ref FieldBusMasterInBitDt,
                IoInputOutputType.In, MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit,
                IoNameStr.InBit);
            InitialIoDatatable(ref FieldBusMasterInByteDt,
                MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte,
                IoNameStr.InByte);
            InitialIoDatatable(ref FieldBusMasterInWordDt,
                MemoryZoneType.FieldBusMasterIO, MemoryLength.Word,
                IoNameStr.InWord);

            // 现场总线输出区
            InitBitDatatable(ref FieldBusMasterOutBitDt,
                IoInputOutputType.Out, MemoryZoneType.FieldBusMasterIO, MemoryLength.Bit,
                IoNameStr.OutBit);
            InitialIoDatatable(ref FieldBusMasterOutByteDt,
                MemoryZoneType.FieldBusMasterIO, MemoryLength.Byte,
                IoNameStr.OutByte);
            InitialIoDatatable(ref FieldBusMasterOutWordDt,
                MemoryZoneType.FieldBusMasterIO, MemoryLength.Word,
                IoNameStr.OutWord);

            // 内存I/O
            // 内存输入区
            InitBitDatatable(ref MemoryInBitDt,
                IoInputOutputType.In, MemoryZoneType.MemoryIo, MemoryLength.Bit,
                IoNameStr.InBit);
            // Memory tables likewise reuse the standard builders, with the memory zone range.
            InitialIoDatatable(ref MemoryInByteDt,
                IoInputOutputType.In, MemoryZoneType.MemoryIo, MemoryLength.Byte,
                IoNameStr.InByte);
            InitialIoDatatable(ref MemoryInWordDt,
                IoInputOutputType.In, MemoryZoneType.MemoryIo, MemoryLength.Word,
                IoNameStr.InWord);

            // 内存输出区
            InitBitDatatable(ref MemoryOutBitDt,
                IoInputOutputType.Out, MemoryZoneType.MemoryIo, MemoryLength.Bit,
                IoNameStr.OutBit);
            InitialIoDatatable(ref MemoryOutByteDt,
                IoInputOutputType.In, MemoryZoneType.MemoryIo, MemoryLength.Byte,
                IoNameStr.OutByte);
            InitialIoDatatable(ref MemoryOutWordDt,
                IoInputOutputType.In, MemoryZoneType.MemoryIo, MemoryLength.Word,
                IoNameStr.OutWord);
            // 系统I/O
            // 系统输入区
            InitSysBitDatatable(ref SysInBitDt,
                MemoryZoneType.SystemIo, MemoryLength.Bit,
                IoNameStr.SysInBit);
            // System byte and word tables have no label or description column. SetLabels has no
            // case for system node types and returns for them.
            InitialSysIoDatatable(ref SysInByteDt,
                MemoryZoneType.SystemIo, MemoryLength.Byte,
                IoNameStr.SysInByte);
            InitialSysIoDatatable(ref SysInWordDt,
                MemoryZoneType.SystemIo, MemoryLength.Word,
                IoNameStr.SysInWord);
            // 系统输出区
            InitSysBitDatatable(ref SysOutBitDt,
                MemoryZoneType.SystemIo, MemoryLength.Bit,
                IoNameStr.SysOutBit);
            InitialSysIoDatatable(ref SysOutByteDt,
                MemoryZoneType.SystemIo, MemoryLength.Byte,
                IoNameStr.SysOutByte);
            InitialSysIoDatatable(ref SysOutWordDt,
                MemoryZoneType.SystemIo, MemoryLength.Word,
                IoNameStr.SysOutWord);
        }

        /// <summary>
        /// 判断是否有Io（IN）类型的总线内存分配
        /// </summary>
        /// <param name="type">In/Out</param>
        /// <param name="bitLength">比特长度</param>
        /// <param name="tgtAddr">当前比特起始地址</param>
        /// <returns>说明已分配io，true，说明未分配io，false</returns>
        private bool IsTargetBusMemAssigned(IoInputOutputType type,
            MemoryLength bitLength, int tgtAddr)
        {
            // Trace for a bit index 13 when Bit is 1 and Byte is 8: the start byte is 13 * 1 / 8 =
            // 1, and the end byte is 1 - 1 + 1 / 8 = 0 because 1 / 8 is 0 in integer math. For
            // bits, therefore, only the start byte decides the result.
            int tgtBit = bitLength.GetHashCode();
            int secondBit = MemoryLength.Byte.GetHashCode();
            // tgtAddr is an index in units of bitLength, converted here to a byte range. If Word
            // is 16 and Byte is 8, word 5 covers bytes 10..11.
            int tgtStartByte = tgtAddr * tgtBit / secondBit;
            int tgtEndByte = tgtStartByte - 1 + tgtBit / secondBit;
            // The direction selects the size: names parsed as In are checked against the input
            // size and all others against the output size, both counted from the same bus start.
            int ioMemAssignLen = type == IoInputOutputType.In ? _inputBusMemAssignedByteSize
                : _outputBusMemAssignedByteSize ;

            if (tgtStartByte >= _busMemByteStartAddr && tgtStartByte <= _busMemByteEndAddr)
            {
                // The byte is unassigned if either its first or its last byte falls at or beyond
                // start + assigned length. For example, with start 0 and 4 assigned bytes, a
                // two-byte word at bytes 3..4 is rejected. Addresses outside the bus area always
                // count as assigned.
                if ((tgtStartByte >= (_busMemByteStartAddr + ioMemAssignLen)) || (tgtEndByte >= (_busMemByteStartAddr + ioMemAssignLen)))
                {
                    // This false is what IsUsing reports for a bus address past the assigned size.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 初始化Bit类型的Datatable
        /// </summary>
        /// <param name="dt">需要初始化的Datatable</param>
        /// <param name="ioType"></param>
        /// <param name="zoneType">IO类型</param>
        /// <param name="length">长度类别</param>
        /// <param name="name">IO类型（In/Out)</param>
        private void InitBitDatatable(ref DataTable dt, IoInputOutputType ioType,
            MemoryZoneType zoneType, MemoryLength length, string name)
        {
            // Rows are cleared before columns, so the same DataTable object can take a new column
            // set.
            dt.Clear();
            dt.Columns.Clear();

            // Only standard input bits get the force column, so the row shape differs: six values
            // here and five otherwise.
            bool isMonitorInputRow = ioType == IoInputOutputType.In
                && zoneType == MemoryZoneType.DigitalIo;

            dt.Columns.Add(MonitorIoColumnHeaderStr.SelfName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.LabelName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.ValueName, typeof(int));
            dt.Columns.Add(MonitorIoColumnHeaderStr.StatusName, typeof(string));
            if (isMonitorInputRow)
            {
                dt.Columns.Add(MonitorIoColumnHeaderStr.ForceName, typeof(string));
            }
            dt.Columns.Add(MonitorIoColumnHeaderStr.DescriptionName, typeof(string));

            // One row is added per address from start to end inclusive. The number in each row
            // name is the address; the switch handlers parse it back and send it as the index,
            // while the refresh code addresses rows by position.
            int startAddr = BusMemoryLimit.GetStartAddr(zoneType, length);
            int endAddr = BusMemoryLimit.GetEndAddr(zoneType, length);
            for (int i = startAddr; i <= endAddr; i++)
            {
                // Row names carry the address padded to three digits, for example "In[007]".
                // IndexBetweenBracket and GetIoTypeAddr parse this text back.
                string ioName = string.Format("{0}[{1:D3}]", name, i);
                if (isMonitorInputRow)
                {
                    // Row values must follow the column order above: name, label, raw value,
                    // status, force state, description.
                    dt.Rows.Add(ioName, "", 0, IoStatusStr.Off, IoForcedStatusStr.Unforced,"");
                }
                else
                {
                    // The other bit tables get five values: name, empty label, 0, Off and an empty
                    // description.
                    dt.Rows.Add(ioName, "", 0, IoStatusStr.Off, "");
                }
            }
        }

        /// <summary>
        /// 初始化Byte，Word类别的Datatable
        /// </summary>
        /// <param name="dt">需要初始化的Datatale</param>
        /// <param name="zoneType"></param>
        /// <param name="length">长度类别</param>
        /// <param name="name">IO类型（In/Out)</param>
        private void InitialIoDatatable(ref DataTable dt, IoInputOutputType ioType,
            MemoryZoneType zoneType, MemoryLength length, string name)
        {
            // ValueName holds the raw number that the Float32 decoders read back from neighbouring
            // rows. ValueShowName holds the text in the row's display format and starts as "0".
            dt.Clear();
            dt.Columns.Clear();

            dt.Columns.Add(MonitorIoColumnHeaderStr.SelfName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.LabelName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.ValueName, typeof(int));
            dt.Columns.Add(MonitorIoColumnHeaderStr.ValueShowName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.DisplayFormat, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.DescriptionName, typeof(string));

            int startAddr = BusMemoryLimit.GetStartAddr(zoneType, length);
            int endAddr = BusMemoryLimit.GetEndAddr(zoneType, length);
            for (int i = startAddr; i <= endAddr; i++)
            {
                string ioName = string.Format("{0}[{1:D3}]", name, i);
                // The display-format cell stores the text from TypeStrDic, not the enum, and the
                // refresh code maps it back by value. The dictionary's texts therefore need to be
                // distinct for that lookup to find the right format.
                string strDisplayType = MonitorIoCodingTypeStr.TypeStrDic
                    [NumDisplayFormat.Decimal];
                // Master fieldbus bytes and words start in hex display; every other zone starts in
                // decimal.
                if(zoneType == MemoryZoneType.FieldBusMasterIO)
                {
                    strDisplayType = MonitorIoCodingTypeStr.TypeStrDic
                        [NumDisplayFormat.Hexadecimal];
                }
                // New rows start with value 0 and text "0"; a successful refresh replaces both for
                // rows in the visible window.
                dt.Rows.Add(ioName, "", 0, "0", strDisplayType,"");
            }
        }

        /// <summary>
        /// 初始化Byte，Word类别的Datatable
        /// </summary>
        /// <param name="dt">需要初始化的Datatale</param>
        /// <param name="zoneType"></param>
        /// <param name="length"></param>
        /// <param name="name"></param>
        private void InitialIoDatatable(ref DataTable dt,
            MemoryZoneType zoneType, MemoryLength length, string name)
        {
            // This overload always builds with the Input type, and the shape of the table does not
            // depend on it.
            InitialIoDatatable(ref dt, IoInputOutputType.In, zoneType, length, name);
        }
        /// <summary>
        /// 初始化系统Bit类型的Datatable
        /// </summary>
        /// <param name="dt">需要初始化的Datatable</param>
        /// <param name="zoneType">IO类型</param>
        /// <param name="length">长度类别</param>
        /// <param name="name">IO类型（In/Out)</param>
        private void InitSysBitDatatable(ref DataTable dt,
            MemoryZoneType zoneType, MemoryLength length, string name)
        {
            // Column order here is name, raw value, status, description, and the Rows.Add call
            // below has to match it.
            dt.Clear();
            dt.Columns.Clear();
            
            dt.Columns.Add(MonitorIoColumnHeaderStr.SelfName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.ValueName, typeof(int));
            dt.Columns.Add(MonitorIoColumnHeaderStr.StatusName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.DescriptionName, typeof(string));

            // Starts empty, so without a matching configuration the loop below leaves every
            // description empty.
            List<SysIOParamData> sysIoSignals = new List<SysIOParamData>();

            if (_sysIOData != null)
            {
                int cabinetType = (int)Controller.ElectricControlCabinetType;
                // Lookup uses the cabinet type of the connected controller.
                SysIOInOutData sysIOData = _sysIOData.InOut.FirstOrDefault(p => p.CabinetType == cabinetType) ?? //对应柜型的系统io
                                            _sysIOData.InOut.FirstOrDefault(p => p.CabinetType == 4);   //没有对应柜型的系统io，使用默认的系统io

                // If neither the controller's cabinet type nor the fallback entry exists,
                // sysIoSignals stays empty and every row gets an empty description.
                if (sysIOData != null)
                {
                    // The table name selects between the input and output signal lists, so name
                    // must be exactly IoNameStr.SysInBit for inputs.
                    sysIoSignals = name==IoNameStr.SysInBit? sysIOData.In: sysIOData.Out;
                }
            }

            //根据XML的系统Io定义，刷新注释
            int startAddr = BusMemoryLimit.GetStartAddr(zoneType, length);
            int endAddr = BusMemoryLimit.GetEndAddr(zoneType, length);
            string content = string.Empty;
            for (int i = startAddr; i <= endAddr; i++)
            {
                string ioName = string.Format("{0}[{1:D3}]", name, i);
                // Rows beyond the number of configured signals reuse the last description assigned
                // in this loop; rows before any assignment stay empty.
                if (sysIoSignals.Count > i)
                {
                    // With three signals and a range starting at 0, rows 0 to 2 get their own
                    // descriptions and every later row repeats the description of signal 2.
                    content = DTOTools.GTR(sysIoSignals[i].Description);
                }

                dt.Rows.Add(ioName, 0, IoStatusStr.Off, content);
            }
        }

        /// <summary>
        /// 初始化Byte，Word类别的Datatable
        /// </summary>
        /// <param name="dt">需要初始化的Datatale</param>
        /// <param name="zoneType"></param>
        /// <param name="length">长度类别</param>
        /// <param name="name">IO类型（In/Out)</param>
        private void InitialSysIoDatatable(ref DataTable dt,
            MemoryZoneType zoneType, MemoryLength length, string name)
        {
            // Rows hold the name, raw value 0, shown text "0" and the decimal format text, with no
            // label or description.
            dt.Clear();
            dt.Columns.Clear();

            dt.Columns.Add(MonitorIoColumnHeaderStr.SelfName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.ValueName, typeof(int));
            dt.Columns.Add(MonitorIoColumnHeaderStr.ValueShowName, typeof(string));
            dt.Columns.Add(MonitorIoColumnHeaderStr.DisplayFormat, typeof(string));

            int startAddr = BusMemoryLimit.GetStartAddr(zoneType, length);
            int endAddr = BusMemoryLimit.GetEndAddr(zoneType, length);
            for (int i = startAddr; i <= endAddr; i++)
            {
                string ioName = string.Format("{0}[{1:D3}]", name, i);
                // Values follow the column order: name, 0, "0", then the decimal format text.
                dt.Rows.Add(ioName, 0, "0", MonitorIoCodingTypeStr.TypeStrDic[NumDisplayFormat.Decimal]);
            }
        }
        #endregion Dt_StdInBit

        #region RefreshDatatable
        /// <summary>
        /// 刷新当前节点所对应的数据
        /// </summary>
        public void RefreshData()
        {
            // Every exception from a refresh is swallowed, so the timer keeps polling after a
            // failed read.
            try
            {
                // Called from OnTimerOut, from OnRefreshData and once from OnViewLoad. Each of the
                // 30 leaf node types maps to its own table.
                switch (View.CurrentNodeType)
                {
                    case IoTypesNodeType.StdInBit:
                        RefreshData_StdInBit();
                        break;
                    case IoTypesNodeType.StdInByte:
                        RefreshData_StdInByte();
                        break;
                    case IoTypesNodeType.StdInWord:
                        RefreshData_StdInWord();
                        break;
                    case IoTypesNodeType.StdOutBit:
                        RefreshData_StdOutBit();
                        break;
                    case IoTypesNodeType.StdOutByte:
                        RefreshData_StdOutByte();
                        break;
                    case IoTypesNodeType.StdOutWord:
                        RefreshData_StdOutWord();
                        break;
                    case IoTypesNodeType.SlaveInBit:
                        RefreshData_FieldBusInBit();
                        break;
                    case IoTypesNodeType.SlaveInByte:
                        RefreshData_FieldBusInByte();
                        break;
                    case IoTypesNodeType.SlaveInWord:
                        RefreshData_FieldBusInWord();
                        break;
                    case IoTypesNodeType.SlaveOutBit:
                        RefreshData_FieldBusOutBit();
                        break;
                    case IoTypesNodeType.SlaveOutByte:
                        RefreshData_FieldBusOutByte();
                        break;
                    case IoTypesNodeType.SlaveOutWord:
                        RefreshData_FieldBusOutWord();
                        break;
                    case IoTypesNodeType.MasterInBit:
                        RefreshData_FieldBusMasterInBit();
                        break;
                    case IoTypesNodeType.MasterInByte:
                        RefreshData_FieldBusMasterInByte();
                        break;
                    case IoTypesNodeType.MasterInWord:
                        RefreshData_FieldBusMasterInWord();
                        break;
                    case IoTypesNodeType.MasterOutBit:
                        RefreshData_FieldBusMasterOutBit();
                        break;
                    case IoTypesNodeType.MasterOutByte:
                        RefreshData_FieldBusMasterOutByte();
                        break;
                    case IoTypesNodeType.MasterOutWord:
                        RefreshData_FieldBusMasterOutWord();
                        break;
                    case IoTypesNodeType.MemoryInBit:
                        RefreshData_MemoryInBit();
                        break;
                    case IoTypesNodeType.MemoryInByte:
                        RefreshData_MemoryInByte();
                        break;
                    case IoTypesNodeType.MemoryInWord:
                        RefreshData_MemoryInWord();
                        break;
                    case IoTypesNodeType.MemoryOutBit:
                        RefreshData_MemoryOutBit();
                        break;
                    case IoTypesNodeType.MemoryOutByte:
                        RefreshData_MemoryOutByte();
                        break;
                    case IoTypesNodeType.MemoryOutWord:
                        RefreshData_MemoryOutWord();
                        break;
                    case IoTypesNodeType.SysInBit:
                        RefreshData_SysInBit();
                        break;
                    case IoTypesNodeType.SysInByte:
                        RefreshData_SysInByte();
                        break;
                    case IoTypesNodeType.SysInWord:
                        RefreshData_SysInWord();
                        break;
                    case IoTypesNodeType.SysOutBit:
                        RefreshData_SysOutBit();
                        break;
                    case IoTypesNodeType.SysOutByte:
                        RefreshData_SysOutByte();
                        break;
                    case IoTypesNodeType.SysOutWord:
                        RefreshData_SysOutWord();
                        break;
                    // Group nodes and any other node types land here and leave every table
                    // untouched.
                    default:
                        break;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 刷新输入/输出标签
        /// </summary>
        private void RefreshLabels()
        {
            // Label data is reloaded from the project before the tables are filled. System I/O
            // tables take their descriptions from the system I/O config instead.
            var rcProject = Controller.GetDefaultRcProject();
            rcProject.LabelSettings.RefreshData();

            var stdInBitLables = rcProject.LabelSettings.StdInBitLabels;
            var stdInByteLables = rcProject.LabelSettings.StdInByteLabels;
            var stdInWordLables = rcProject.LabelSettings.StdInWordLabels;
            var stdOutBitLables = rcProject.LabelSettings.StdOutBitLabels;
            var stdOutByteLables = rcProject.LabelSettings.StdOutByteLabels;
            var stdOutWordLables = rcProject.LabelSettings.StdOutWordLabels;

            // SetLabels returns at once for a null array, so a missing label set leaves that
            // table's earlier label text in place.
            SetLabels(IoTypesNodeType.StdInBit, stdInBitLables);
            SetLabels(IoTypesNodeType.StdInByte, stdInByteLables);
            SetLabels(IoTypesNodeType.StdInWord, stdInWordLables);
            SetLabels(IoTypesNodeType.StdOutBit, stdOutBitLables);
            SetLabels(IoTypesNodeType.StdOutByte, stdOutByteLables);
            SetLabels(IoTypesNodeType.StdOutWord, stdOutWordLables);

            var fieldBusInBitLables = rcProject.LabelSettings.FieldBusInBitLabels;
            var fieldBusInByteLables = rcProject.LabelSettings.FieldBusInByteLabels;
            var fieldBusInWordLables = rcProject.LabelSettings.FieldBusInWordLabels;
            var fieldBusOutBitLables = rcProject.LabelSettings.FieldBusOutBitLabels;
            var fieldBusOutByteLables = rcProject.LabelSettings.FieldBusOutByteLabels;
            var fieldBusOutWordLables = rcProject.LabelSettings.FieldBusOutWordLabels;

            SetLabels(IoTypesNodeType.SlaveInBit, fieldBusInBitLables);
            SetLabels(IoTypesNodeType.SlaveInByte, fieldBusInByteLables);
            SetLabels(IoTypesNodeType.SlaveInWord, fieldBusInWordLables);
            SetLabels(IoTypesNodeType.SlaveOutBit, fieldBusOutBitLables);
            SetLabels(IoTypesNodeType.SlaveOutByte, fieldBusOutByteLables);
            SetLabels(IoTypesNodeType.SlaveOutWord, fieldBusOutWordLables);

            var memoryInBitLables = rcProject.LabelSettings.MemoryInBitLabels;
            var memoryInByteLables = rcProject.LabelSettings.MemoryInByteLabels;
            var memoryInWordLables = rcProject.LabelSettings.MemoryInWordLabels;
            var memoryOutBitLables = rcProject.LabelSettings.MemoryOutBitLabels;
            var memoryOutByteLables = rcProject.LabelSettings.MemoryOutByteLabels;
            var memoryOutWordLables = rcProject.LabelSettings.MemoryOutWordLabels;

            SetLabels(IoTypesNodeType.MemoryInBit, memoryInBitLables);
            SetLabels(IoTypesNodeType.MemoryInByte, memoryInByteLables);
            SetLabels(IoTypesNodeType.MemoryInWord, memoryInWordLables);
            SetLabels(IoTypesNodeType.MemoryOutBit, memoryOutBitLables);
            SetLabels(IoTypesNodeType.MemoryOutByte, memoryOutByteLables);
            SetLabels(IoTypesNodeType.MemoryOutWord, memoryOutWordLables);

            var fieldBusMasterInBitLables = rcProject.LabelSettings.FieldBusMasterInBitLabels;
            var fieldBusMasterInByteLables = rcProject.LabelSettings.FieldBusMasterInByteLabels;
            var fieldBusMasterInWordLables = rcProject.LabelSettings.FieldBusMasterInWordLabels;
            var fieldBusMasterOutBitLables = rcProject.LabelSettings.FieldBusMasterOutBitLabels;
            var fieldBusMasterOutByteLables = rcProject.LabelSettings.FieldBusMasterOutByteLabels;
            var fieldBusMasterOutWordLables = rcProject.LabelSettings.FieldBusMasterOutWordLabels;

            SetLabels(IoTypesNodeType.MasterInBit, fieldBusMasterInBitLables);
            SetLabels(IoTypesNodeType.MasterInByte, fieldBusMasterInByteLables);
            SetLabels(IoTypesNodeType.MasterInWord, fieldBusMasterInWordLables);
            SetLabels(IoTypesNodeType.MasterOutBit, fieldBusMasterOutBitLables);
            SetLabels(IoTypesNodeType.MasterOutByte, fieldBusMasterOutByteLables);
            SetLabels(IoTypesNodeType.MasterOutWord, fieldBusMasterOutWordLables);
        }
        /// <summary>
        /// 设置标签
        /// </summary>
        private void SetLabels(IoTypesNodeType nodeType, LabelItem[] labels)
        {
            if (labels == null)
            {
                return;
            }

            DataTable dataTable = null;

            // Only standard, slave, memory and master node types have label tables; system node
            // types reach default and return without changes.
            switch (nodeType)
            {
                case IoTypesNodeType.StdInBit:
                    dataTable = StdInBitDt;
                    break;
                case IoTypesNodeType.StdInByte:
                    dataTable = StdInByteDt;
                    break;
                case IoTypesNodeType.StdInWord:
                    dataTable = StdInWordDt;
                    break;
                case IoTypesNodeType.StdOutBit:
                    dataTable = StdOutBitDt;
                    break;
                case IoTypesNodeType.StdOutByte:
                    dataTable = StdOutByteDt;
                    break;
                case IoTypesNodeType.StdOutWord:
                    dataTable = StdOutWordDt;
                    break;
                case IoTypesNodeType.SlaveInBit:
                    dataTable = FieldBusInBitDt;
                    break;
                case IoTypesNodeType.SlaveInByte:
                    dataTable = FieldBusInByteDt;
                    break;
                case IoTypesNodeType.SlaveInWord:
                    dataTable = FieldBusInWordDt;
                    break;
                case IoTypesNodeType.SlaveOutBit:
                    dataTable = FieldBusOutBitDt;
                    break;
                case IoTypesNodeType.SlaveOutByte:
                    dataTable = FieldBusOutByteDt;
                    break;
                case IoTypesNodeType.SlaveOutWord:
                    dataTable = FieldBusOutWordDt;
                    break;
                case IoTypesNodeType.MemoryInBit:
                    dataTable = MemoryInBitDt;
                    break;
                case IoTypesNodeType.MemoryInByte:
                    dataTable = MemoryInByteDt;
                    break;
                case IoTypesNodeType.MemoryInWord:
                    dataTable = MemoryInWordDt;
                    break;
                case IoTypesNodeType.MemoryOutBit:
                    dataTable = MemoryOutBitDt;
                    break;
                case IoTypesNodeType.MemoryOutByte:
                    dataTable = MemoryOutByteDt;
                    break;
                case IoTypesNodeType.MemoryOutWord:
                    dataTable = MemoryOutWordDt;
                    break;
                case IoTypesNodeType.MasterInBit:
                    dataTable = FieldBusMasterInBitDt;
                    break;
                case IoTypesNodeType.MasterInByte:
                    dataTable = FieldBusMasterInByteDt;
                    break;
                case IoTypesNodeType.MasterInWord:
                    dataTable = FieldBusMasterInWordDt;
                    break;
                case IoTypesNodeType.MasterOutBit:
                    dataTable = FieldBusMasterOutBitDt;
                    break;
                case IoTypesNodeType.MasterOutByte:
                    dataTable = FieldBusMasterOutByteDt;
                    break;
                case IoTypesNodeType.MasterOutWord:
                    dataTable = FieldBusMasterOutWordDt;
                    break;
                default:
                    return;
            }

            // A null entry in labels leaves the row with empty label and description.
            var count = labels.Count();
            for (var i = 0; i < dataTable.Rows.Count; i++)
            {
                // Label and description are cleared before each row is filled, so stale text from
                // an earlier project does not survive on rows with a label entry.
                dataTable.Rows[i][MonitorIoColumnHeaderStr.LabelName] = "";
                dataTable.Rows[i][MonitorIoColumnHeaderStr.DescriptionName] = "";
                // With 5 labels and 10 rows, rows 0 to 4 get their labels, row 5 is cleared, and
                // rows 6 to 9 keep whatever text they had.
                if (i >= count)
                {
                    break;
                }

                if (labels[i] == null)
                {
                    continue;
                }

                dataTable.Rows[i][MonitorIoColumnHeaderStr.LabelName] = labels[i].Lable;
                dataTable.Rows[i][MonitorIoColumnHeaderStr.DescriptionName] = labels[i].Description;
            }
        }

        /// <summary>
        /// 刷新标准输入Bit
        /// </summary>
        private void RefreshData_StdInBit()
        {
            // Values and status come from the shared decoder first. The two force reads below fill
            // only the force column, and a failure in either returns with that column unchanged.
            RefreshData_InputOutput(
                        MonitorIOParaType.DIGITAL_IN_DATA, MemoryLength.Bit, ref StdInBitDt);

            // 刷新强制状态
            object forceData = new object(), forceDataValid = new object();
            if (Command.GetData(GetMonitorIoPathCode(),
                (uint)MonitorIOParaType.DIGITAL_IN_FORCE_HIGH,
                ref forceData, null) != (int)MControllerError.SUCCESS)
            { return; }
            // Both force replies must succeed; the first failure returns before the visible window
            // is even computed.
            if (Command.GetData(GetMonitorIoPathCode(),
                (uint)MonitorIOParaType.DIGITAL_IN_FORCE_LOW,
                ref forceDataValid, null) != (int)MControllerError.SUCCESS)
            { return; }

            // 当前节点的起始地址
            int startAddr = 0;
            int btLength = 0;
            // startAddr is the first byte of the visible window. The force replies are treated as
            // starting at that byte, just like the data reply.
            CalcByteArea(out startAddr, out btLength);

            // The focus row and column are read once, before decoding, so a focus change during
            // the loop has no effect on this pass.
            int indexFocusRow = View.FocusRowIndex;
            string focusColName = View.FocusColName;
            // Without a focused column nothing is refreshed, so forcing states update only while
            // the grid has a focused cell.
            if (string.IsNullOrWhiteSpace(focusColName))
            {
                return;
            }

            // as byte[] gives null for any other reply type. values.Length below then throws, and
            // the catch in RefreshData absorbs it.
            byte[] values = forceData as byte[];
            byte[] valids = forceDataValid as byte[];

            List<char> valueChars = new List<char>();
            List<char> validChars = new List<char>();
            List<char> tempCharArray = new List<char>();

            // valids is indexed in step with values, so both replies must be at least as long as
            // values.
            for (int i = 0; i < values.Length; i++)
            {
                tempCharArray.Clear();
                // Each byte is padded to its full width and reversed so that list index 0 is bit
                // 0. 0x05 becomes "00000101", reversed to 1,0,1,0,0,0,0,0.
                tempCharArray = Convert.ToString(values[i], 2).
                    PadLeft(_byteBitLength, '0').ToCharArray().ToList();
                tempCharArray.Reverse();
                valueChars.AddRange(tempCharArray);

                tempCharArray.Clear();
                tempCharArray = Convert.ToString(valids[i], 2).
                    PadLeft(_byteBitLength, '0').ToCharArray().ToList();
                tempCharArray.Reverse();
                validChars.AddRange(tempCharArray);
            }

            // 字节首位 比特偏移量
            int offset = startAddr * (_byteBitLength / _bitBitLength);
            // Each reply bit lands on row i + offset. A reply with more bits than there are rows
            // after offset throws IndexOutOfRangeException once the table ends, after the earlier
            // rows are written, and RefreshData absorbs it.
            for (int i = 0; i < valueChars.Count; i++)
            {
                // The cell the operator just clicked keeps its shown state if the click is no
                // older than DelayRefreshTime milliseconds. This keeps a poll from overwriting a
                // pending edit.
                if (indexFocusRow == (i + offset) && focusColName.Equals(MonitorIoColumnHeaderStr.ForceName) &&
                    TimeDiff.ByMilliseconds(this.View.ClickDateTime, DateTime.Now) <= DelayRefreshTime)
                {
                    continue;
                }
                // The force column shows Unforced only when both the value bit and the valid bit
                // are 0. Any other combination counts as Forced.
                StdInBitDt.Rows[i + offset][MonitorIoColumnHeaderStr.ForceName] =
                    (valueChars[i] == '0') && (validChars[i] == '0') ?
                    IoForcedStatusStr.Unforced : IoForcedStatusStr.Forced;
            }
        }
        /// <summary>
        /// 刷新标准输入byte
        /// </summary>
        private void RefreshData_StdInByte()
        {
            // Byte and word views of an area read the same parameter id as its bit view; only the
            // decoding length differs.
            RefreshData_InputOutput(
                MonitorIOParaType.DIGITAL_IN_DATA, MemoryLength.Byte, ref StdInByteDt);
        }
        /// <summary>
        /// 刷新标准输入Word
        /// </summary>
        private void RefreshData_StdInWord()
        {
            // The word decoder swaps byte pairs whenever the shared PROFINET flag is set, for
            // standard I/O as well as for fieldbus areas.
            RefreshData_InputOutput(
                MonitorIOParaType.DIGITAL_IN_DATA, MemoryLength.Word, ref StdInWordDt);
        }

        /// <summary>
        /// 刷新标准输出BIT
        /// </summary>
        private void RefreshData_StdOutBit()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.DIGITAL_OUT_DATA, MemoryLength.Bit, ref StdOutBitDt);
        }
        /// <summary>
        /// 刷新标准输出BYTE
        /// </summary>
        private void RefreshData_StdOutByte()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.DIGITAL_OUT_DATA, MemoryLength.Byte, ref StdOutByteDt);
        }
        /// <summary>
        /// 刷新标准输出WORD
        /// </summary>
        private void RefreshData_StdOutWord()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.DIGITAL_OUT_DATA, MemoryLength.Word, ref StdOutWordDt);
        }

        /// <summary>
        /// 刷新现场总线INBIT
        /// </summary>
        private void RefreshData_FieldBusInBit()
        {
            // The fieldbus wrappers add no checks of their own; the sizes from ResetMemAssignCfg
            // do not limit which rows they update.
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_IN_DATA, MemoryLength.Bit, ref FieldBusInBitDt);
        }
        /// <summary>
        /// 刷新现场总线INBYTE
        /// </summary>
        private void RefreshData_FieldBusInByte()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_IN_DATA, MemoryLength.Byte, ref FieldBusInByteDt);
        }
        /// <summary>
        /// 刷新现场总线INWORD
        /// </summary>
        private void RefreshData_FieldBusInWord()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_IN_DATA, MemoryLength.Word, ref FieldBusInWordDt);
        }

        /// <summary>
        /// 刷新现场总线OUTPUTBIT
        /// </summary>
        private void RefreshData_FieldBusOutBit()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_OUT_DATA, MemoryLength.Bit, ref FieldBusOutBitDt);
        }
        /// <summary>
        /// 刷新现场总线OUTPUTBYTE
        /// </summary>
        private void RefreshData_FieldBusOutByte()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_OUT_DATA, MemoryLength.Byte, ref FieldBusOutByteDt);
        }
        /// <summary>
        /// 刷新现场总线OUTPUTWORD
        /// </summary>
        private void RefreshData_FieldBusOutWord()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_OUT_DATA, MemoryLength.Word, ref FieldBusOutWordDt);
        }

        /// <summary>
        /// 刷新主站现场总线INBIT
        /// </summary>
        private void RefreshData_FieldBusMasterInBit()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_MASTER_IN_DATA, MemoryLength.Bit, ref FieldBusMasterInBitDt);
        }
        /// <summary>
        /// 刷新主站现场总线INBYTE
        /// </summary>
        private void RefreshData_FieldBusMasterInByte()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_MASTER_IN_DATA, MemoryLength.Byte, ref FieldBusMasterInByteDt);
        }
        /// <summary>
        /// 刷新主站现场总线INWORD
        /// </summary>
        private void RefreshData_FieldBusMasterInWord()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_MASTER_IN_DATA, MemoryLength.Word, ref FieldBusMasterInWordDt);
        }

        /// <summary>
        /// 刷新主站现场总线OUTPUTBIT
        /// </summary>
        private void RefreshData_FieldBusMasterOutBit()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_MASTER_OUT_DATA, MemoryLength.Bit, ref FieldBusMasterOutBitDt);
        }
        /// <summary>
        /// 刷新主站现场总线OUTPUTBYTE
        /// </summary>
        private void RefreshData_FieldBusMasterOutByte()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_MASTER_OUT_DATA, MemoryLength.Byte, ref FieldBusMasterOutByteDt);
        }
        /// <summary>
        /// 刷新主站现场总线OUTPUTWORD
        /// </summary>
        private void RefreshData_FieldBusMasterOutWord()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.FIELDBUS_MASTER_OUT_DATA, MemoryLength.Word, ref FieldBusMasterOutWordDt);
        }

        /// <summary>
        /// 刷新记忆区INBIT
        /// </summary>
        private void RefreshData_MemoryInBit()
        {
            // Memory rows are refreshed like the others, although IsUsing reports every memory
            // address as not in use.
            RefreshData_InputOutput(
                MonitorIOParaType.MEMORY_IN_DATA, MemoryLength.Bit, ref MemoryInBitDt);
        }
        /// <summary>
        /// 刷新记忆区INBYTE
        /// </summary>
        private void RefreshData_MemoryInByte()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.MEMORY_IN_DATA, MemoryLength.Byte, ref MemoryInByteDt);
        }
        /// <summary>
        /// 刷新记忆区INWORD
        /// </summary>
        private void RefreshData_MemoryInWord()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.MEMORY_IN_DATA, MemoryLength.Word, ref MemoryInWordDt);
        }

        /// <summary>
        /// 刷新记忆区OUTPUTBIT
        /// </summary>
        private void RefreshData_MemoryOutBit()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.MEMORY_OUT_DATA, MemoryLength.Bit, ref MemoryOutBitDt);
        }
        /// <summary>
        /// 刷新记忆区OUTPUTBYTE
        /// </summary>
        private void RefreshData_MemoryOutByte()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.MEMORY_OUT_DATA, MemoryLength.Byte, ref MemoryOutByteDt);
        }
        /// <summary>
        /// 刷新记忆区OUTPUTWORD
        /// </summary>
        private void RefreshData_MemoryOutWord()
        {
            RefreshData_InputOutput(
                MonitorIOParaType.MEMORY_OUT_DATA, MemoryLength.Word, ref MemoryOutWordDt);
        }
        /// <summary>
        /// 刷新系统输入BIT
        /// </summary>
        private void RefreshData_SysInBit()
        {
            // The value is unboxed as a nullable ushort, so a failed read (null) keeps the
            // previous value. A boxed value of any other type would throw here.
            _sysInput = (ushort?)GetData((uint)MonitorIOParaType.SYS_INPUT) ?? _sysInput;
            // The focus test here compares row objects, whereas the shared decoder compares row
            // indices.
            for (int i = 0; i < SysInBitDt.Rows.Count; i++)
            {
                if (View.FocusRow == SysInBitDt.Rows[i] &&
                    View.FocusColName == MonitorIoColumnHeaderStr.StatusName &&
                    TimeDiff.ByMilliseconds(this.View.ClickDateTime, DateTime.Now) <= DelayRefreshTime)
                { continue; }

                // Row i shows bit i of the 16-bit word. Rows beyond bit 15 would shift past the
                // width of the value.
                SysInBitDt.Rows[i][MonitorIoColumnHeaderStr.StatusName] =
                    GetBit(_sysInput, i) ? IoStatusStr.On : IoStatusStr.Off;
            }
        }
        /// <summary>
        /// 刷新系统输入BYTE
        /// </summary>
        private void RefreshData_SysInByte()
        {
        }
        /// <summary>
        /// 刷新系统输入WORD
        /// </summary>
        private void RefreshData_SysInWord()
        {
        }

        /// <summary>
        /// 刷新系统输出BIT
        /// </summary>
        private void RefreshData_SysOutBit()
        {
            // Same fallback as the system input: a failed read keeps the last known output word.
            _sysOutput = (ushort?)GetData((uint)MonitorIOParaType.SYS_OUTPUT) ?? _sysOutput;
            // Row i again shows bit i of the cached word, and the loop covers every row of the
            // table, not just a visible window.
            for (int i = 0; i < SysOutBitDt.Rows.Count; i++)
            {
                if (View.FocusRow == SysOutBitDt.Rows[i] &&
                    View.FocusColName == MonitorIoColumnHeaderStr.StatusName &&
                    TimeDiff.ByMilliseconds(this.View.ClickDateTime, DateTime.Now) <= DelayRefreshTime)
                { continue; }

                SysOutBitDt.Rows[i][MonitorIoColumnHeaderStr.StatusName] =
                    GetBit(_sysOutput, i) ? IoStatusStr.On : IoStatusStr.Off;
            }
        }
        /// <summary>
        /// 刷新系统输出BYTE
        /// </summary>
        private void RefreshData_SysOutByte()
        {
        }
        /// <summary>
        /// 刷新系统输出WORD
        /// </summary>
        private void RefreshData_SysOutWord()
        {
        }

        /// <summary>
        /// 刷新输入输出结果
        /// </summary>
        /// <param name="zoneType">PLC内存I/O类型（传底层的枚举值）</param>
        /// <param name="lengthType">刷新结果的位长类型</param>
        /// <param name="statusDt">需要刷新的Datatable</param>
        private void RefreshData_InputOutput(MonitorIOParaType zoneType,
            MemoryLength lengthType, ref DataTable statusDt)
        {
            // Reads one reply and writes it onto the rows of the visible window computed by
            // CalcByteArea. Rows outside that window keep their earlier values.
            try
            {
                object data = new object();
                int ret = Command.GetData(GetMonitorIoPathCode(), (uint)zoneType, ref data, null);
                if (ret != (int)MControllerError.SUCCESS)
                {
                    return;
                }

                // 当前节点的起始地址
                int startAddr = 0;
                int btLength = 0;
                CalcByteArea(out startAddr, out btLength);

                int indexFocusRow = View.FocusRowIndex;
                string focusColName = View.FocusColName;

                // As above, an empty focus column name stops the whole refresh, not just the skip
                // test below.
                if (string.IsNullOrWhiteSpace(focusColName))
                {
                    return;
                }
                // A reply that is not a byte array becomes null here and, like an empty reply,
                // ends the call before any row is written.
                var data2 = data as byte[];

                if (data2 == null || data2.Length == 0)
                {
                    return;
                }

                // Bit, Byte and Word are decoded here; any other length reaches default and writes
                // nothing.
                switch (lengthType)
                {
                    // 以大端方式刷新显示状态
                    case MemoryLength.Bit:
                        {
                            List<char> bitChars = new List<char>();
                            List<char> tempCharArray = new List<char>();

                            // Each byte expands to eight characters, least significant bit first,
                            // as in the force decoding. With 8-bit bytes, bit 0 of reply byte 1
                            // therefore lands at list index 8.
                            for (int i = 0; i < data2.Length; i++)
                            {
                                tempCharArray.Clear();
                                tempCharArray = Convert.ToString(data2[i], 2).
                                    PadLeft(_byteBitLength, '0').ToCharArray().ToList();
                                tempCharArray.Reverse();
                                bitChars.AddRange(tempCharArray);
                            }

                            // 字节首位 比特偏移量
                            int offset = startAddr * (_byteBitLength / _bitBitLength);
                            for (int i = 0; i < bitChars.Count; i++)
                            {
                                if (indexFocusRow == (i + offset) &&
                                    focusColName.Equals(MonitorIoColumnHeaderStr.StatusName) &&
                                    TimeDiff.ByMilliseconds(this.View.ClickDateTime, DateTime.Now) <= DelayRefreshTime)
                                {
                                    continue;
                                }

                                // ValueName gets 0 or 1 and StatusName the matching On or Off
                                // text; the focus skip above leaves both cells of the focused row
                                // alone.
                                statusDt.Rows[i + offset][MonitorIoColumnHeaderStr.ValueName] =
                                    bitChars[i] == '0' ? 0 : 1;
                                statusDt.Rows[i + offset][MonitorIoColumnHeaderStr.StatusName] =
                                    bitChars[i] == '0' ? IoStatusStr.Off : IoStatusStr.On;
                            }
                        }
                        break;
                    case MemoryLength.Byte:
                        {
                            StringBuilder markStr = new StringBuilder();

                            // Reply byte i belongs to row startAddr + i, since byte rows map one
                            // to one onto bytes.
                            for (int i = 0; i < data2.Length; i++)
                            {
                                // tempIndex is also the first row that the Float32 branch reads
                                // from, and the row the focus check compares with.
                                int tempIndex = i + startAddr;
                                string displayFormatStr = statusDt.Rows[tempIndex]
                                    [MonitorIoColumnHeaderStr.DisplayFormat].ToString();

                                // The row's display-format text is looked up in reverse in
                                // TypeStrDic. Text that matches nothing falls back to the enum's
                                // default value.
                                NumDisplayFormat displayFormat = MonitorIoCodingTypeStr.TypeStrDic.
                                    Where(q => q.Value.Equals(displayFormatStr)).FirstOrDefault().Key;

                                markStr.Clear();
                                switch (displayFormat)
                                {
                                    case NumDisplayFormat.Binary:
                                        string valueTemp = Convert.ToString(data2[i], 2).
                                            PadLeft(_byteBitLength, '0');
                                        for (int j = 0;
                                            j < (_byteBitLength / _charBitLength) - 1; j++)
                                        {
                                            // A space is inserted after every group of
                                            // charBitLength digits, and each earlier space shifts
                                            // later positions by one. With 4-bit groups,
                                            // "00000101" becomes "0000 0101".
                                            valueTemp = valueTemp.Insert(
                                                (j + 1) * (_charBitLength / _bitBitLength) + j, " ");
                                        }
                                        markStr.Append(valueTemp);
                                        break;
                                    case NumDisplayFormat.Decimal:
                                        // Decimal shows the byte unsigned, in the range 0 to 255.
                                        markStr.Append(data2[i].ToString());
                                        break;
                                    case NumDisplayFormat.Hexadecimal:
                                        // The "0x " prefix is appended before the digits and is
                                        // not counted in their padding.
                                        markStr.Append("0x ");
                                        // The hex digit count is byte width ÷ char width, so 0x5
                                        // shows as "0x 05" when there are two digits per byte.
                                        markStr.Append(Convert.ToString(data2[i], 16).
                                            PadLeft(_byteBitLength / _charBitLength, '0').ToUpper());
                                        break;
                                    case NumDisplayFormat.Float32Bit:
                                        // A float spans several byte rows. Its bytes come from the
                                        // ValueName cells of this row and the rows after it, which
                                        // may still hold values from an earlier poll. Past the end
                                        // of the table the missing bytes count as 0.
                                        byte[] tempFloat = new byte[_floatBitLength / _byteBitLength];
                                        for (int j = 0; j < _floatBitLength / _byteBitLength; j++)
                                        {
                                            if ((j + tempIndex) >= statusDt.Rows.Count)
                                            {
                                                tempFloat[j] = 0;
                                                continue;
                                            }

                                            byte temp = Convert.ToByte(
                                                    statusDt.Rows[j + tempIndex][MonitorIoColumnHeaderStr.ValueName]);
                                            tempFloat[j] = temp;
                                        }

                                        // BitConverter reads in machine order, which is
                                        // little-endian on Windows, so the byte at the lowest row
                                        // is the least significant.
                                        markStr.Append(BitConverter.ToSingle(tempFloat, 0).ToString());
                                        break;
                                    default:
                                        break;
                                }

                                // The value is still formatted, but neither cell is written while
                                // the operator edits this row's shown value.
                                if (indexFocusRow == tempIndex &&
                                    focusColName.Equals(MonitorIoColumnHeaderStr.ValueShowName)
                                    && TimeDiff.ByMilliseconds(View.ClickDateTime, DateTime.Now) <= DelayRefreshTime)
                                {
                                    continue;
                                }

                                statusDt.Rows[i + startAddr][MonitorIoColumnHeaderStr.ValueName] = data2[i];
                                statusDt.Rows[i + startAddr][MonitorIoColumnHeaderStr.ValueShowName] = markStr.ToString();
                            }
                        }
                        break;
                    case MemoryLength.Word:
                        {
                            // With PROFINET active, each pair of bytes is swapped in place before
                            // decoding. For example, 0x12 0x34 becomes 0x34 0x12, and BitConverter
                            // then yields 0x1234. An odd trailing byte is left as it is.
                            if (GlobalFieldBus.IsPNActived)
                            {
                                int length = data2.Length;
                                byte highByte = 0;
                                byte lowByte = 0;

                                for (int i = 0; i <= length - 2; i += 2)
                                {
                                    highByte = data2[i];
                                    lowByte = data2[i + 1];
                                    data2[i] = lowByte;
                                    data2[i + 1] = highByte;
                                }
                            }

                            List<ushort> values = new List<ushort>();
                            // Word rows are indexed in words while startAddr is in bytes. If a
                            // word is two bytes, byte 10 maps to row 5.
                            int tempIndex = startAddr / (_wordBitLength / _byteBitLength);
                            // Integer division drops an odd trailing byte, so every value read
                            // below has both of its bytes.
                            int tempLen = data2.Length / (_wordBitLength / _byteBitLength);

                            for (int i = 0; i < tempLen; i++)
                            {
                                // Without PROFINET, the bytes 0x12 0x34 give 0x3412, because
                                // BitConverter reads the first byte as the low one.
                                values.Add(BitConverter.ToUInt16(data2, i * 2));
                            }

                            StringBuilder markStr = new StringBuilder();
                            for (int i = 0; i < tempLen; i++)
                            {
                                // Reply word i lands on row tempIndex + i. CalcByteArea computes a
                                // word window's start byte as top row times bytes per row, so the
                                // division into tempIndex is exact.
                                int temp = i + tempIndex;
                                string displayFormatStr = statusDt.Rows[temp]
                                    [MonitorIoColumnHeaderStr.DisplayFormat].ToString();

                                NumDisplayFormat displayFormat = MonitorIoCodingTypeStr.TypeStrDic.
                                    Where(q => q.Value.Equals(displayFormatStr)).FirstOrDefault().Key;

                                markStr.Clear();
                                switch (displayFormat)
                                {
                                    case NumDisplayFormat.Binary:
                                        string valueTemp = Convert.ToString(values[i], 2).
                                            PadLeft(_wordBitLength, '0');
                                        for (int j = 0;
                                            j < (_wordBitLength / _charBitLength) - 1; j++)
                                        {
                                            valueTemp = valueTemp.Insert(
                                                (j + 1) * (_charBitLength / _bitBitLength) + j, " ");
                                        }
                                        markStr.Append(valueTemp);
                                        break;
                                    case NumDisplayFormat.Decimal:
                                        // Decimal shows the word unsigned, in the range 0 to
                                        // 65535.
                                        markStr.Append(values[i].ToString());
                                        break;
                                    case NumDisplayFormat.Hexadecimal:
                                        string valueArray2 = Convert.ToString(values[i], 16).
                                            PadLeft(_wordBitLength / _charBitLength, '0').ToUpper();
                                        for (int j = 0;
                                            j < (_wordBitLength / _byteBitLength) - 1; j++)
                                        {
                                            // A space goes between bytes of the hex text. "1A2B"
                                            // becomes "1A 2B".
                                            valueArray2 = valueArray2.Insert(
                                                (j + 1) * (_byteBitLength / _charBitLength) + j, " ");
                                        }
                                        // The spaces were inserted into the digits first, so this
                                        // prefix does not shift the insert positions.
                                        markStr.Append("0x ");
                                        markStr.Append(valueArray2);
                                        break;
                                    case NumDisplayFormat.Float32Bit:
                                        ushort[] tempFloat = new ushort[_floatBitLength / _wordBitLength];
                                        for (int j = 0; j < _floatBitLength / _wordBitLength; j++)
                                        {
                                            if ((j + temp) >= statusDt.Rows.Count)
                                            {
                                                tempFloat[j] = 0;
                                                continue;
                                            }

                                            ushort x = Convert.ToUInt16(
                                                statusDt.Rows[j + temp][MonitorIoColumnHeaderStr.ValueName]);
                                            tempFloat[j] = x;
                                        }
                                        // The low word sits in the row at the lower index and the
                                        // high word in the next row. Rows holding 0x0000 and
                                        // 0x3F80 give 0x3F800000, which reads as 1.0.
                                        int xIntValue = (tempFloat[1] << 16) + tempFloat[0];
                                        // The combined int is turned back into its four bytes in
                                        // machine order, so ToSingle sees the same bit pattern. A
                                        // high word of 0x8000 or more gives a negative int but the
                                        // same bytes.
                                        byte[] xValue = BitConverter.GetBytes(xIntValue);
                                        markStr.Append(BitConverter.ToSingle(xValue, 0).ToString());
                                        break;
                                    default:
                                        break;
                                }

                                if (indexFocusRow == temp &&
                                    focusColName.Equals(MonitorIoColumnHeaderStr.ValueShowName)
                                    && TimeDiff.ByMilliseconds(View.ClickDateTime, DateTime.Now) <= DelayRefreshTime)
                                {
                                    continue;
                                }

                                statusDt.Rows[temp][MonitorIoColumnHeaderStr.ValueName] = values[i];
                                statusDt.Rows[temp][MonitorIoColumnHeaderStr.ValueShowName] = markStr.ToString();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Errors are rethrown to the caller. RefreshData swallows them, so a failed poll
                // leaves the table unchanged.
                throw;
            }
        }
        #endregion
        // ---------------- Next is Helper -------------------------//

        /// <summary>
        /// 查找表中字段“Id”等于传入参数的行，返回该行的Id值
        /// </summary>
        /// <param name="nodeType">控制函数类型的枚举值的int类型</param>
        /// <returns>所查找到的第一行中的字段“Id”的uint类型，未找到时为0</returns>
        private uint FindNodeKeyIdBy(uint nodeType)
        {
            // Scans every tree row in order and returns the first match.
            foreach (DataRow eachRow in TreeDt.Rows)
            {
                if ((uint)eachRow[MonitorIoColumnHeaderStr.IdName] == nodeType)
                    return (uint)eachRow[MonitorIoColumnHeaderStr.IdName];
            }
            // Returns the id itself when a tree row has that id, so callers pass node ids, not row
            // positions. 0 means not found.
            return 0;
        }

        /// <summary>
        /// 获取I/O监控的PathCode
        /// </summary>
        private string GetMonitorIoPathCode()
        {
            // Built in two steps from the controller's path on each call, so every request uses
            // the current Controller.PathCode; a single refresh calls it several times.
            string ioMonitorPathCode = Command.GetItemPathCode(
                Controller.PathCode, (uint)ControllerPathCode.IoMonitor);
            string pathCode = Command.GetItemPathCode(
                ioMonitorPathCode, (uint)IoMonitorPathCode.IoMonitor);
            return pathCode;
        }
        /// <summary>
        /// 调用服务读取相应的数据
        /// </summary>
        /// <param name="paramId">读取参数的ID</param>
        /// <param name="index">读取数据位置的偏移量</param>
        /// <returns></returns>
        private object GetData(uint paramId, int index = -1)
        {
            object data = new object();
            // index -1 is passed when no element offset is requested. On failure the error is
            // parsed and null returned, and callers fall back to cached values.
            int ret = Command.GetData(GetMonitorIoPathCode(), paramId, ref data, index);

            if (ret != (int)MControllerError.SUCCESS)
            {
                ErrorAnalyser.Parse(GetMonitorIoPathCode(), "");
                return null;
            }

            return data;
        }
        private bool GetBit(ulong data, int bitPos)
        {
            // bitPos must be 0..63. Bit 3 of 0x08 is true.
            return (data & ((ulong)1 << bitPos)) != 0;
        }
        private bool GetBit(ushort data, int bitPos)
        {
            // The shift is done in int and then narrowed, so only bitPos 0..15 is meaningful for a
            // ushort.
            return (data & (ushort)(1 << bitPos)) != 0;
        }
        /// <summary>
        /// 监控指令超时事件->刷新状态、数据
        /// </summary>
        public void OnTimerOut(object sender, EventArgs e)
        {
            // The result of the node write is not checked, so UpdateRowInView and the refresh run
            // even if that write fails.
            IoTypesNodeType nodeType = View.CurrentNodeType;
            // The monitored area is set first, then the window is updated, then values are read.
            // Reading first would decode a reply for the previous node or window.
            int result = Command.SetData(GetMonitorIoPathCode(),
                (uint)MonitorIOParaType.CUR_BUSIO_NODE, nodeType);

            UpdateRowInView();

            // 刷新数据
            RefreshData();
        }

        /// <summary>
        /// 判断索引对应的输出Bit是否已在I/O映射中被占用。
        /// 若已被占用，则不支持在当前显示窗口的手动操作
        /// </summary>
        /// <param name="outBitIndex">焦点Bit的序号</param>
        /// <returns>true: 已被占用; false: 尚未被映射</returns>
        private bool IsOutBitMapped(int outBitIndex)
        {
            // A failed read, a reply that is not a byte array, or an index past the end of the
            // reply all return false, which lets the handlers write the bit.
            try
            {
                if (outBitIndex == 515)
                    Logger.PrintMessage("");
                object data = new object();

                int ret = Command.GetData(GetMonitorIoPathCode(),
                    (uint)MonitorIOParaType.OUT_BIT_CTRL_AUTHORITY, ref data, null);
                byte[] values = data as byte[];
                // If mapped, bit_x is true, otherwise bit_x is false.
                if (ret != (int)MControllerError.SUCCESS)
                {
                    return false;
                }

                // The mapping reply packs eight outputs per byte, least significant bit first.
                // Output 13 is byte 1, bit 5.
                int value_outBitIndex = outBitIndex / 8;
                int bitIndex_value_outBitIndex = outBitIndex % 8;
                // A byte argument binds to the ushort overload of GetBit.
                return GetBit(values[value_outBitIndex], bitIndex_value_outBitIndex);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 输出Bit被占用的警告信息
        /// </summary>
        private void WarningOutBitNoOperateAccess()
        {
            Logger.PrintTranslatedWarning(
                "该输出Bit已在I/O映射中被占用，无法手动操作");
        }
        /// <summary>
        /// 手动切换I/O On/Off
        /// </summary>
        public void OnSwitchOn(object sender, EventArgs e)
        {
            DataRow row = View.FocusRow;
            // The index sent is the number inside the brackets of the focused row's name. A null
            // FocusRow throws here, before anything is written.
            int tmpIndex = IndexBetweenBracket((string)row[MonitorIoColumnHeaderStr.SelfName]);
            switch (View.CurrentNodeType)
            {
                case IoTypesNodeType.StdInBit:
                    // For a standard input, "on" keeps the bit forced and sets it to ON only when
                    // it is already forced. An unforced bit gets NO_FORCE instead.
                    MelraLia.M_E_FORCESTATE tmpState = (string)row[MonitorIoColumnHeaderStr.ForceName] == IoForcedStatusStr.Forced ?
                        MelraLia.M_E_FORCESTATE.FORCE_H : MelraLia.M_E_FORCESTATE.NO_FORCE;
                    // For standard inputs, the value sent is a force state code cast to int, not a
                    // bit level.
                    SetData((uint)MonitorIOParaType.DIGITAL_IN_DATA, tmpIndex, (int)tmpState);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->标准I/O(DIFORCECONFIG):In[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("强制ON")));
                    break;
                // Each click on an output re-reads the mapping from the controller before
                // deciding.
                case IoTypesNodeType.StdOutBit:
                    // Outputs claimed by the I/O mapping are refused with a warning, and nothing
                    // is written or logged.
                    if (IsOutBitMapped(tmpIndex))
                    {
                        WarningOutBitNoOperateAccess();
                        break;
                    }
                    SetData((uint)MonitorIOParaType.DIGITAL_OUT_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->标准I/O(DOSTATUS):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换ON")));
                    break;
                // Slave and master input bits have no write path, so choosing On or Off for them
                // does nothing.
                case IoTypesNodeType.SlaveInBit:
                    break;
                case IoTypesNodeType.SlaveOutBit:
                    if (IsOutBitMapped(tmpIndex))
                    {
                        WarningOutBitNoOperateAccess();
                        break;
                    }
                    SetData((uint)MonitorIOParaType.FIELDBUS_OUT_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->现场总线I/O(DOSTATUS):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换ON")));
                    break;
                // Memory input bits are written without the mapping check that each output case
                // makes.
                case IoTypesNodeType.MemoryInBit:
                    SetData((uint)MonitorIOParaType.MEMORY_IN_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->内存I/O(DOSTATUS):In[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换ON")));
                    break;
                case IoTypesNodeType.MemoryOutBit:
                    if (IsOutBitMapped(tmpIndex))
                    {
                        WarningOutBitNoOperateAccess();
                        break;
                    }
                    SetData((uint)MonitorIOParaType.MEMORY_OUT_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->内存I/O(DOSTATUS):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换ON")));
                    break;
                // The system cases send the cached word from the last poll, not a freshly read
                // one.
                case IoTypesNodeType.SysIn:
                    SetData((uint)MonitorIOParaType.SYS_INPUT, tmpIndex, _sysInput);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->系统I/O(SYSINPUT):In[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换ON")));
                    break;
                case IoTypesNodeType.SysOut:
                    SetData((uint)MonitorIOParaType.SYS_OUTPUT, tmpIndex, _sysOutput);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->系统I/O(SYSOUTPUT):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换ON")));
                    break;
                case IoTypesNodeType.MasterInBit:
                    break;
                case IoTypesNodeType.MasterOutBit:
                    if (IsOutBitMapped(tmpIndex))
                    {
                        WarningOutBitNoOperateAccess();
                        break;
                    }
                    SetData((uint)MonitorIOParaType.FIELDBUS_MASTER_OUT_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->主站现场总线I/O(DOSTATUS):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换ON")));
                    break;

            }
            return;
        }
        /// <summary>
        /// Mirrors OnSwitchOn case for case; only the force state chosen for standard inputs and
        /// the logged text differ.
        /// </summary>
        public void OnSwitchOff(object sender, EventArgs e)
        {
            DataRow row = View.FocusRow;
            int tmpIndex = IndexBetweenBracket((string)row[MonitorIoColumnHeaderStr.SelfName]);
            switch (View.CurrentNodeType)
            {
                case IoTypesNodeType.StdInBit:
                    // As in OnSwitchOn, forcing OFF only applies to a bit that is already forced;
                    // otherwise the force is cleared.
                    MelraLia.M_E_FORCESTATE tmpState = (string)row[MonitorIoColumnHeaderStr.ForceName] == IoForcedStatusStr.Forced ?
                        MelraLia.M_E_FORCESTATE.FORCE_L : MelraLia.M_E_FORCESTATE.NO_FORCE;
                    SetData((uint)MonitorIOParaType.DIGITAL_IN_DATA, tmpIndex, (int)tmpState);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->标准I/O(DIFORCECONFIG):In[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("强制OFF")));
                    break;
                case IoTypesNodeType.StdOutBit:
                    if (IsOutBitMapped(tmpIndex))
                    {
                        WarningOutBitNoOperateAccess();
                        break;
                    }
                    SetData((uint)MonitorIOParaType.DIGITAL_OUT_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->标准I/O(DOSTATUS):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换OFF")));
                    break;
                case IoTypesNodeType.SlaveInBit:
                    break;
                case IoTypesNodeType.SlaveOutBit:
                    if (IsOutBitMapped(tmpIndex))
                    {
                        WarningOutBitNoOperateAccess();
                        break;
                    }
                    SetData((uint)MonitorIOParaType.FIELDBUS_OUT_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->现场总线I/O(DOSTATUS):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换OFF")));
                    break;
                case IoTypesNodeType.MemoryInBit:
                    SetData((uint)MonitorIOParaType.MEMORY_IN_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->内存I/O(DOSTATUS):In[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换OFF")));
                    break;
                case IoTypesNodeType.MemoryOutBit:
                    if (IsOutBitMapped(tmpIndex))
                    {
                        WarningOutBitNoOperateAccess();
                        break;
                    }
                    SetData((uint)MonitorIOParaType.MEMORY_OUT_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->内存I/O(DOSTATUS):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换OFF")));
                    break;
                case IoTypesNodeType.SysIn:
                    SetData((uint)MonitorIOParaType.SYS_INPUT, tmpIndex, _sysInput);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->系统I/O(SYSINPUT):In[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换OFF")));
                    break;
                case IoTypesNodeType.SysOut:
                    SetData((uint)MonitorIOParaType.SYS_OUTPUT, tmpIndex, _sysOutput);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->系统I/O(SYSOUTPUT):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换OFF")));
                    break;
                case IoTypesNodeType.MasterInBit:
                    break;
                case IoTypesNodeType.MasterOutBit:
                    if (IsOutBitMapped(tmpIndex))
                    {
                        WarningOutBitNoOperateAccess();
                        break;
                    }
                    SetData((uint)MonitorIOParaType.FIELDBUS_MASTER_OUT_DATA, tmpIndex, _doStatus);
                    Logger.LogOperation(DTOTools.GTR("I/O监控->主站现场总线I/O(DOSTATUS):Out[{0}] {1}").
                        Replace("{0}", tmpIndex.ToString("D3")).
                        Replace("{1}", DTOTools.GTR("切换OFF")));
                    break;
            }
            return;
        }

        /// <summary>
        /// 取消强制
        /// </summary>
        public void OnSwitchNoforce(object sender, EventArgs e)
        {
            // Acts only on standard input bits; on any other node it returns without writing or
            // logging.
            DataRow row = View.FocusRow;
            int tmpIndex = IndexBetweenBracket((string)row[MonitorIoColumnHeaderStr.SelfName]);
            if (View.CurrentNodeType == IoTypesNodeType.StdInBit)
            {
                // NO_FORCE is sent whatever the row's force column currently shows.
                SetData((uint)MonitorIOParaType.DIGITAL_IN_DATA, tmpIndex,
                    (int)MelraLia.M_E_FORCESTATE.NO_FORCE);
                Logger.LogOperation(DTOTools.GTR("I/O监控->标准I/O(DIFORCECONFIG):In[{0}] {1}").
                    Replace("{0}", tmpIndex.ToString("D3")).
                    Replace("{1}", DTOTools.GTR("取消强制")));
                return;
            }
        }

        /// <summary>
        /// 强制
        /// </summary>
        public void OnSwitchForce(object sender, EventArgs e)
        {
            // Works only on standard input bits, and unlike OnSwitchOn it forces the bit whether
            // or not it is already forced.
            DataRow row = View.FocusRow;
            int tmpIndex = IndexBetweenBracket((string)row[MonitorIoColumnHeaderStr.SelfName]);
            if (View.CurrentNodeType == IoTypesNodeType.StdInBit)
            {
                // The force is set to the level the input shows now, so forcing does not change
                // the observed state.
                MelraLia.M_E_FORCESTATE tmpState = (string)row[MonitorIoColumnHeaderStr.StatusName] == IoStatusStr.On ?
                    MelraLia.M_E_FORCESTATE.FORCE_H : MelraLia.M_E_FORCESTATE.FORCE_L;
                SetData((uint)MonitorIOParaType.DIGITAL_IN_DATA, tmpIndex, (int)tmpState);
                Logger.LogOperation(DTOTools.GTR("I/O监控->标准I/O(DIFORCECONFIG):In[{0}] {1}").
                    Replace("{0}", tmpIndex.ToString("D3")).
                    Replace("{1}", DTOTools.GTR("强制")));
            }
        }

        /// <summary>
        /// 调用服务写入数据
        /// </summary>
        /// <param name="paramId">操作参数的ID</param>
        /// <param name="index">操作数据的偏移量</param>
        /// <param name="data">待操作的数据</param>
        /// <returns></returns>
        private bool SetData(uint paramId, int index, object data)
        {
            // On failure the controller error is parsed and false returned. The callers do not
            // check the result, so the operation log entry is written either way.
            int ret = Command.SetData(GetMonitorIoPathCode(), paramId, data, index);

            if (ret != (int)MControllerError.SUCCESS)
            {
                ErrorAnalyser.Parse(GetMonitorIoPathCode(), "");
                return false;
            }

            return true;
        }
        /// <summary>
        /// 获取"[" "]"之间的自然数（int型）
        /// </summary>
        /// <param name="data">需要获取的数据</param>
        /// <returns>返回"[" "]"之间的自然数（int型）</returns>
        private int IndexBetweenBracket(string data)
        {
            // A new Regex is built on each call. The group excludes brackets, so in "In[[1]]" the
            // match skips the first bracket and takes "1".
            Regex r = new Regex(@"\[(?<result>[^\[\]]+)\]"); //定义一个Regex对象实例
            Match m = r.Match(data);                         //在字符串中匹配
            string result = m.Groups["result"].Value;        //获取分组的结果，[  和  ] 之间的内容
            // Returns the text between the first pair of square brackets: "In[007]" gives 7. A
            // name without brackets yields an empty string, and Convert.ToInt32 throws
            // FormatException.
            return Convert.ToInt32(result);                  //直接输出
        }

        /// <summary>
        /// Refreshes from the controller's current window without syncing it first, unlike
        /// OnTimerOut.
        /// </summary>
        public void OnRefreshData(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Performs the same label reload that SetValue runs for the UpdateProjectItems key.
        /// </summary>
        public void OnRefreshLabelsShow(object sender, EventArgs e)
        {
            RefreshLabels();
        }

        /// <summary>
        /// 更新树节点记忆（TopRow）
        /// </summary>
        public void OnTopRowIndexChanged(object sender, EventArgs e)
        {
            // Writes only when the value has changed, and only for node types seeded by
            // InitialTopRowDic. Before OnViewLoad the dictionary is empty, so every call is
            // ignored.
            int tempTopIndex = View.TopRowIndex;
            // A negative index from the grid is stored as 0.
            if (tempTopIndex < 0)
            {
                // Storing 0 here keeps every value later returned by TopRowIndex non-negative.
                tempTopIndex = 0;
            }

            if (_topRowDic.Keys.Contains(View.CurrentNodeType))
            {
                if (_topRowDic[View.CurrentNodeType] != tempTopIndex)
                {
                    _topRowDic[View.CurrentNodeType] = tempTopIndex;
                }
            }
        }
        #region IO监控刷新相关
        //NodeType,memoryAddr,maxIONum,ZoneAddr,ByteLength
        public bool IsUsing(string ioName)
        {
            // Only a blank name is rejected up front. A name that GetIoTypeAddr cannot parse
            // throws inside the try and is reported as not in use.
            try
            {
                //---不必深究的情况，优先处理
                if (string.IsNullOrWhiteSpace(ioName)) 
                    return false;
                //跟Sys沾边的IO，就跳过检查
                if (ioName.StartsWith("Sys"))
                    return true;
                //---解读有效性
                IoInputOutputType type = IoInputOutputType.In;
                MemoryLength bitLength = MemoryLength.Bit;
                int bitAddr = 0;
                GetIoTypeAddr(ioName, out type, out bitLength, out bitAddr);
                // The zone is derived from the bit address, so a byte or word index is scaled to
                // bits before this lookup.
                MemoryZoneType zone = BusMemoryLimit.GetAddrZoneType(bitAddr);

                switch (zone)
                {
                    case MemoryZoneType.Unknow:
                        return false;
                    case MemoryZoneType.DigitalIo:
                        {
                            if (type == IoInputOutputType.In)
                            {
                                // The count is compared with the bit address. With 16 inputs,
                                // In[015] is in use and In[016] is not.
                                if (Controller.DiCount >= (bitAddr + 1))
                                    return true;
                            }
                            else
                            {
                                if (Controller.DoCount >= (bitAddr + 1))
                                    return true;
                            }
                        }
                        // A standard address at or beyond the count leaves the switch and reaches
                        // the final return false.
                        break;
                    case MemoryZoneType.FieldBusIo:
                        // The bit address is divided back into a unit index because
                        // IsTargetBusMemAssigned expects addresses in units of bitLength.
                        return IsTargetBusMemAssigned(type, bitLength, bitAddr / (bitLength.GetHashCode()));
                    // Memory addresses are reported as not in use, whatever their index.
                    case MemoryZoneType.MemoryIo:
                        return false;
                    // Master fieldbus addresses are checked against the same bus window and sizes
                    // as the slave fieldbus, since both calls use the same fields.
                    case MemoryZoneType.FieldBusMasterIO:
                        return IsTargetBusMemAssigned(type, bitLength, bitAddr / (bitLength.GetHashCode()));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }
        private void GetIoTypeAddr(string ioName, out IoInputOutputType type, out MemoryLength bitLength, out int bitAddr)
        {
            // Names are classified by prefix and letter. "In[" and "Out[" are bits; any other name
            // with 'B' is a byte, checked before 'W' for a word. bitAddr is the index times the
            // unit width, so a byte index 3 becomes bit 24 if a byte is 8 bits.
            type = ioName.StartsWith("In") ? IoInputOutputType.In : IoInputOutputType.Out;
            // The type is Out for every name that does not start with "In", including names with
            // other prefixes.
            if (ioName.StartsWith("In[") || ioName.StartsWith("Out["))
            {
                bitLength = MemoryLength.Bit;
            }
            else if (ioName.Contains('B'))
            {
                bitLength = MemoryLength.Byte;
            }
            else if (ioName.Contains('W'))
            {
                bitLength = MemoryLength.Word;
            }
            else
            {
                bitLength = MemoryLength.Bit;
            }

            // The index text comes from StringHelper.GetAttrFrom. Convert.ToInt32 throws
            // FormatException on non-numeric text and yields 0 for a null string.
            string tmpStrIndex = StringHelper.GetAttrFrom(ioName);
            int value = Convert.ToInt32(tmpStrIndex);
            bitAddr = value * bitLength.GetHashCode();
        }
        /// <summary>
        /// Unlike IsUsing, this has no try block. An "Out[" name whose index does not parse throws
        /// to the caller, while read errors inside IsOutBitMapped still give false.
        /// </summary>
        public bool IsDoOutOfCtrl(string ioName)
        {
            //---不必深究的情况，优先处理
            if (string.IsNullOrWhiteSpace(ioName)) return false;
            // Only plain standard output bits ("Out[...]") are checked against the mapping; every
            // other name returns false.
            if (!ioName.StartsWith("Out[")) return false;
            string tmpStrIndex = StringHelper.GetAttrFrom(ioName);
            // The value is the standard output bit number, which IsOutBitMapped turns into a byte
            // and bit position in the mapping reply.
            int value = Convert.ToInt32(tmpStrIndex);

            return IsOutBitMapped(value);
        }
        /// <summary>
        /// 用于维护User的鼠标动作引起的滚动条位置变更。
        /// </summary>
        private void UpdateRowInView()
        {
            int startByteAddr = 0;
            int byteLength = 0;
            CalcByteArea(out startByteAddr, out byteLength);

            // A node type with no byte window leaves both values 0, and no request is sent.
            if (startByteAddr < 0 || byteLength <= 0)
            { return; }

            // The read and the write both use the window parameter of the area the current node
            // belongs to, so the bit, byte and word views of one area share a single window
            // setting.
            object data = new object();
            int ret = 0;
            ret = Command.GetData(GetMonitorIoPathCode(),
                (uint)GetCurMonitorIOParaType(), ref data, null);
            if (ret != (int)MControllerError.SUCCESS)
            { return; }
            // The reply must be an int array of at least two entries, the start byte and the
            // length; anything else is ignored.
            int[] values = data as int[];
            if (values == null || values.Length<2)
            {
                return;
            }

            // Nothing is written when the controller already monitors this exact window, which
            // avoids a write on every timer tick.
            if (startByteAddr.Equals(values[0]) && byteLength.Equals(values[1]))
            { return; }

            // The start byte and length go in the data and index positions of SetData. The result
            // is not checked; a failed write is attempted again on the next tick, since the
            // comparison above still differs.
            ret = Command.SetData(GetMonitorIoPathCode(),
                      (uint)GetCurMonitorIOParaType(), startByteAddr, byteLength);
        }
        /// <summary>
        /// 用于计算起始字节Addr，和字节表长
        /// </summary>
        /// <param name="startByteAddr"></param>
        /// <param name="byteLength"></param>
        private void CalcByteArea(out int startByteAddr, out int byteLength)
        {
            // Reads the grid's visible rows on each call and is called both by UpdateRowInView and
            // by the decoders. If the user scrolls between those calls, the decoder places the
            // reply at the new window's rows.
            startByteAddr = 0;
            byteLength = 0;

            int tmpTopRow = View.TopRowIndex;
            int tmpBottomRow = View.BottomRowIndex;
            int unitBitLength = 0;
            // The unit width decides how rows turn into bytes: bit nodes pack several rows into
            // one byte, while byte and word nodes span one or more bytes per row.
            switch (View.CurrentNodeType)
            {
                case IoTypesNodeType.StdInBit:
                case IoTypesNodeType.StdOutBit:
                case IoTypesNodeType.SysInBit:
                case IoTypesNodeType.SysOutBit:
                case IoTypesNodeType.MasterInBit:
                case IoTypesNodeType.MasterOutBit:
                case IoTypesNodeType.SlaveInBit:
                case IoTypesNodeType.SlaveOutBit:
                case IoTypesNodeType.MemoryInBit:
                case IoTypesNodeType.MemoryOutBit:
                    unitBitLength = _bitBitLength;
                    break;
                case IoTypesNodeType.StdOutByte:
                case IoTypesNodeType.StdInByte:
                case IoTypesNodeType.SysInByte:
                case IoTypesNodeType.SysOutByte:
                case IoTypesNodeType.MasterInByte:
                case IoTypesNodeType.MasterOutByte:
                case IoTypesNodeType.SlaveOutByte:
                case IoTypesNodeType.SlaveInByte:
                case IoTypesNodeType.MemoryInByte:
                case IoTypesNodeType.MemoryOutByte:
                    unitBitLength = _byteBitLength;
                    break;
                case IoTypesNodeType.StdOutWord:
                case IoTypesNodeType.StdInWord:
                case IoTypesNodeType.SysInWord:
                case IoTypesNodeType.SysOutWord:
                case IoTypesNodeType.MasterInWord:
                case IoTypesNodeType.MasterOutWord:
                case IoTypesNodeType.SlaveOutWord:
                case IoTypesNodeType.SlaveInWord:
                case IoTypesNodeType.MemoryInWord:
                case IoTypesNodeType.MemoryOutWord:
                    unitBitLength = _wordBitLength;
                    break;
                default:
                    break;
            }
            // If the node type matches no case, unitBitLength stays 0 and both outputs stay 0.
            // UpdateRowInView treats that as "nothing to monitor".
            if (unitBitLength < _byteBitLength) //以Bit单位的IO区域
            {
                if (unitBitLength != 0)
                {
                    int rowsPerByte = _byteBitLength / unitBitLength;
                    startByteAddr = tmpTopRow / rowsPerByte;
                    // Bit rows are grouped into whole bytes. With eight rows per byte, rows 10..30
                    // give start byte 1 and length 3.
                    byteLength = tmpBottomRow / rowsPerByte - startByteAddr + 1;
                }
            }
            else if (unitBitLength >= _byteBitLength)//以大于Byte单位的IO区域
            {
                int bytesPerRow = unitBitLength / _byteBitLength;
                // Byte and word rows map to bytes directly. With two bytes per row, rows 4..9 give
                // start byte 8 and length 12.
                startByteAddr = tmpTopRow * bytesPerRow;
                byteLength = (tmpBottomRow - tmpTopRow + 1) * bytesPerRow;
            }
        }
        /// <summary>
        /// 当前输出值 通过检查ViewModel的 CurrentNodeType 反馈
        /// </summary>
        /// <returns>当前显示的I/O监控的调用对象</returns>
        private MonitorIOParaType GetCurMonitorIOParaType()
        {
            // Unknown node types fall back to the standard input window id. UpdateRowInView never
            // reaches this for them, because CalcByteArea gives them a zero length.
            MonitorIOParaType _curMonitorIOParaType = MonitorIOParaType.DIGITAL_IN_START_LENGTH;

            switch (View.CurrentNodeType)
            {
                case IoTypesNodeType.StdInBit:
                case IoTypesNodeType.StdInByte:
                case IoTypesNodeType.StdInWord:
                    _curMonitorIOParaType = MonitorIOParaType.DIGITAL_IN_START_LENGTH;
                    break;
                case IoTypesNodeType.StdOutBit:
                case IoTypesNodeType.StdOutByte:
                case IoTypesNodeType.StdOutWord:
                    _curMonitorIOParaType = MonitorIOParaType.DIGITAL_OUT_START_LENGTH;
                    break;
                case IoTypesNodeType.SlaveInBit:
                case IoTypesNodeType.SlaveInByte:
                case IoTypesNodeType.SlaveInWord:
                    _curMonitorIOParaType = MonitorIOParaType.FIELDBUS_IN_START_LENGTH;
                    break;
                case IoTypesNodeType.SlaveOutBit:
                case IoTypesNodeType.SlaveOutByte:
                case IoTypesNodeType.SlaveOutWord:
                    _curMonitorIOParaType = MonitorIOParaType.FIELDBUS_OUT_START_LENGTH;
                    break;
                case IoTypesNodeType.MemoryInBit:
                case IoTypesNodeType.MemoryInByte:
                case IoTypesNodeType.MemoryInWord:
                    _curMonitorIOParaType = MonitorIOParaType.MEMORY_IN_START_LENGTH;
                    break;
                case IoTypesNodeType.MemoryOutBit:
                case IoTypesNodeType.MemoryOutByte:
                case IoTypesNodeType.MemoryOutWord:
                    _curMonitorIOParaType = MonitorIOParaType.MEMORY_OUT_START_LENGTH;
                    break;
                case IoTypesNodeType.SysInBit:
                case IoTypesNodeType.SysInByte:
                case IoTypesNodeType.SysInWord:
                    _curMonitorIOParaType = MonitorIOParaType.SYSTEM_IN_START_LENGTH;
                    break;
                case IoTypesNodeType.SysOutBit:
                case IoTypesNodeType.SysOutByte:
                case IoTypesNodeType.SysOutWord:
                    _curMonitorIOParaType = MonitorIOParaType.SYSTEM_OUT_START_LENGTH;
                    break;
                case IoTypesNodeType.MasterInBit:
                case IoTypesNodeType.MasterInByte:
                case IoTypesNodeType.MasterInWord:
                    _curMonitorIOParaType = MonitorIOParaType.FIELDBUS_MASTER_IN_START_LENGTH;
                    break;
                case IoTypesNodeType.MasterOutBit:
                case IoTypesNodeType.MasterOutByte:
                case IoTypesNodeType.MasterOutWord:
                    _curMonitorIOParaType = MonitorIOParaType.FIELDBUS_MASTER_OUT_START_LENGTH;
                    break;
            }

            return _curMonitorIOParaType;
        }

        #endregion


        /// <summary>
        /// Plain storage for the host; nothing in this class reads these three properties.
        /// </summary>
        public string Name { get; set; }
        public string Text { get; set; }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// These document commands report success without doing anything, so the host never blocks
        /// on this view.
        /// </summary>
        public bool Close()
        {
            return true;
        }
        public bool Rename(string newName)
        {
            return true;
        }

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

        /// <summary>
        /// The setter is not called in this class, so the view reports no unsaved changes.
        /// </summary>
        public bool Modified { get; private set; }

        public bool AboutToClose()
        {
            return true;
        }

        /// <summary>
        /// Only a string header is acted on. Other header types and unknown keys are ignored, and
        /// objContent is not read.
        /// </summary>
        public void SetValue(object objHeader, object objContent)
        {
            var key = objHeader as string;
            if (key == null)
            {
                return;
            }

            switch (key)
            {
                // The host sends this key when project items change; the labels are then reloaded.
                case "UpdateProjectItems":
                    RefreshLabels();
                    break;
                default:
                    break;
            }
        }

        public void CloseEditors()
        {
        }
    }
}
