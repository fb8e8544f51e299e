/*
 * Shows which fieldbus connections are currently live on a controller, one bus at a time. On load
 * the presenter fills a tree table with five bus nodes, creates an empty grid table for each bus,
 * selects the Modbus TCP node, reads whether EtherCAT is licensed and does a first refresh. Each
 * refresh writes the selected node ID to the controller's bus-connection monitor path, then reads
 * that bus's status block and rewrites only the matching table. The timer handler empties every
 * bus table while the controller is disconnected. Controller must be assigned before load, because
 * the path code is built from it on each access.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using DralaRa.Business;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using static MelraLia.MController;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The five bus DataTables and TreeDt are public fields for the view to bind to; after
    /// InitTreeDt and InitDts add their columns, this class only changes their rows.
    /// </summary>
    public class MonitorBusConnStatusPresenter : Presenter<IMonitorBusConnStatusView>, IDocument
    {
        #region 成员变量

        /// <summary>
        /// ip字节数组长度
        /// </summary>
        private const int _IpSbyteLength = 16;

        /// <summary>
        /// ip地址列名
        /// </summary>
        public static readonly string IpName = "IP地址".GTR();

        /// <summary>
        /// 端口列名
        /// </summary>
        public static readonly string PortName = "端口号".GTR();

        /// <summary>
        /// 连接状态
        /// </summary>
        public static readonly string ConnStsName = "连接状态".GTR();

        #region 树节点信息

        /// <summary>
        /// ID column of TreeDt. Its values are the bus node IDs 1, 2, 3, 5 and 6, which RefreshData
        /// uses as its switch cases and sends to the controller as the selected bus type.
        /// </summary>
        public static readonly string IdName = "ID";

        /// <summary>
        /// 树父节点ID ： ParentID
        /// </summary>
        public const string ParentIdName = "ParentID";

        /// <summary>
        /// 节点名称列 ： NodeName
        /// </summary>
        public const string NodeName = "NodeName";

        /// <summary>
        /// 节点标签（节点对应的连接配置） ： Tag
        /// </summary>
        public const string TagName = "Tag";

        /// <summary>
        /// IP地址列宽
        /// </summary>
        public const int IpWidth = 150;

        /// <summary>
        /// 端口列宽
        /// </summary>
        public const int PortWidth = 50;

        /// <summary>
        /// 连接状态列宽
        /// </summary>
        public const int ConnStsWidth = 100;

        #endregion

        #endregion

        #region 属性

        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// ModbusTcp的数据列表
        /// </summary>
        public DataTable ModbusTcpDt = new DataTable();

        /// <summary>
        /// EthernetIp的数据列表
        /// </summary>
        public DataTable EthernetIpDt = new DataTable();

        /// <summary>
        /// EtherCAT的数据列表
        /// </summary>
        public DataTable EtherCATDt = new DataTable();

        /// <summary>
        /// MC的数据列表
        /// </summary>
        public DataTable MCDt = new DataTable();

        /// <summary>
        /// Profinet的数据列表
        /// </summary>
        public DataTable ProfinetDt = new DataTable();

        /// <summary>
        /// 树节点数据结合
        /// </summary>
        public DataTable TreeDt = new DataTable();
        /// <summary>
        /// Reflects bit 0 of the installed-bus mask, which is read once in OnViewLoad; it reads
        /// false before load.
        /// </summary>
        public bool EtherCAT_ModuleAuthorized
        {
            get
            {
                return etherCAT_ModuleAuthorized;
            }
        }

        #endregion

        /// <summary>
        /// Scratch list shared by the Modbus TCP and EtherNet/IP refreshes. Each of them clears it
        /// before filling it, so it holds only the clients from the last refresh.
        /// </summary>
        private List<BusClintInfo> clintList = new List<BusClintInfo>();
        /// <summary>
        /// One 16-byte IP buffer reused for every client. Each use overwrites all 16 entries before
        /// converting, so no bytes carry over from the previous client.
        /// </summary>
        sbyte[] ipSbytes = new sbyte[_IpSbyteLength];

        /// <summary>
        /// EtherCAT模块是否授权
        /// </summary>
        bool etherCAT_ModuleAuthorized = false;

        /// <summary>
        /// Positions numbered from 0. These are not the tree node IDs that RefreshData switches on,
        /// where MC is 5 rather than 3.
        /// </summary>
        public enum FieldBusIndexInDataTable
        {
            ModbusTcp = 0,
            EthernetIP = 1,
            EtherCAT = 2,
            MC = 3
        }

        /// <summary>
        /// Nests two item codes: the controller's path is extended by MONITOR, then by
        /// MONITOR_BUS_CONNECT_STATUS. The code is recomputed on every read and dereferences
        /// Controller, so Controller must be set first.
        /// </summary>
        private string MonitorBusConnPathCode => Command.GetItemPathCode(Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.MONITOR), (uint)NodeItemType.MONITOR_BUS_CONNECT_STATUS);

        public MonitorBusConnStatusPresenter(IMonitorBusConnStatusView view) : base(view)
        {
        }

        /// <summary>
        /// The order matters. The tables need their columns before InitControls runs and before any
        /// refresh adds rows. CurNodeType must be set before RefreshData, which sends it to the
        /// controller and switches on it.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            //初始化DataTable
            InitTreeDt();
            InitDts();
            // After the view builds its controls, the first node is chosen. FindNodeKeyIdBy(1)
            // returns 1 because TreeDt has a row with ID 1, so the view opens on Modbus TCP.
            base.View.InitControls();

            //设置初始显示的总线界面
            base.View.CurNodeType = FindNodeKeyIdBy(1);
            IsFieldBusAuthorized();

            base.View.RowsVisibleChange();
            RefreshData();
        }

        #region 初始化DataTable

        /// <summary>
        /// 初始化树节点DataTable
        /// </summary>
        private void InitTreeDt()
        {
            // ID and ParentID are uint columns, and FindNodeKeyIdBy unboxes the ID cell as uint.
            // Row IDs must therefore be added as uint (the 1u literals), not int, or the unboxing
            // cast fails.
            TreeDt.Columns.Add(IdName, typeof(uint));
            TreeDt.Columns.Add(ParentIdName, typeof(uint));
            TreeDt.Columns.Add(NodeName, typeof(string));
            TreeDt.Columns.Add(TagName, typeof(object));

            // Each Tag lists column widths in the same order as the columns InitDts adds to the
            // matching bus table, so EtherCAT gets one width and Profinet two.
            int[] modbusTcpTag = new int[] { ConnStsWidth, IpWidth, PortWidth };
            int[] ethernetIpTag = new int[] { ConnStsWidth, IpWidth, PortWidth };
            int[] etherCATTag = new int[] { ConnStsWidth };
            int[] mcTag = new int[] { ConnStsWidth, IpWidth, PortWidth };
            int[] profinetTag = new int[] { ConnStsWidth, IpWidth };

            // All five nodes are roots with a null ParentID. ID 4 is not used, so
            // FindNodeKeyIdBy(4) returns 0.
            TreeDt.Rows.Add(1u, null, "Modbus TCP", modbusTcpTag);
            TreeDt.Rows.Add(2u, null, "EtherNet/IP", ethernetIpTag);
            TreeDt.Rows.Add(3u, null, "EtherCAT", etherCATTag);
            TreeDt.Rows.Add(5u, null, "MC", mcTag);
            TreeDt.Rows.Add(6u, null, "Profinet", profinetTag);


            // Keying on ID makes TreeDt reject a second row with the same ID.
            TreeDt.PrimaryKey = new DataColumn[] { TreeDt.Columns[IdName] };
        }

        /// <summary>
        /// 初始化各个总线界面对应的DataTable
        /// </summary>
        private void InitDts()
        {
            // Column sets differ per bus: Modbus TCP, EtherNet/IP and MC show status, IP and port;
            // EtherCAT shows status only; Profinet shows status and IP. Ports are stored as
            // strings.
            ModbusTcpDt.Columns.Add(ConnStsName, typeof(bool));
            ModbusTcpDt.Columns.Add(IpName, typeof(string));
            ModbusTcpDt.Columns.Add(PortName, typeof(string));

            EthernetIpDt.Columns.Add(ConnStsName, typeof(bool));
            EthernetIpDt.Columns.Add(IpName, typeof(string));
            EthernetIpDt.Columns.Add(PortName, typeof(string));

            EtherCATDt.Columns.Add(ConnStsName, typeof(bool));

            MCDt.Columns.Add(ConnStsName, typeof(bool));
            MCDt.Columns.Add(IpName, typeof(string));
            MCDt.Columns.Add(PortName, typeof(string));

            ProfinetDt.Columns.Add(ConnStsName, typeof(bool));
            ProfinetDt.Columns.Add(IpName, typeof(string));
        }

        #endregion

        /// <summary>
        /// 选中节点ID
        /// </summary>
        /// <returns></returns>
        uint FindNodeKeyIdBy(uint nodeType)
        {
            // Returns the ID itself when a row with that ID exists, otherwise 0. For example, 3
            // gives 3 and 4 gives 0.
            foreach (DataRow dr in TreeDt.Rows)
            {
                if ((uint)dr[MonitorIoColumnHeaderStr.IdName] == nodeType)
                    return (uint)dr[MonitorIoColumnHeaderStr.IdName];
            }
            return 0;
        }

        /// <summary>
        /// 判断本控制器是否授权
        /// </summary>
        private void IsFieldBusAuthorized()
        {
            // Bit 0 of the installed-bus mask marks EtherCAT. A mask of 5 (binary 101) sets the
            // flag and a mask of 4 clears it; the other bits are ignored here.
            uint busType = 0;
            busType = GetInstance().GetBusInstall();

            if ((busType & 1u) == 1u) etherCAT_ModuleAuthorized = true;
            else etherCAT_ModuleAuthorized = false;
        }

        /// <summary>
        ///监控界面定时更新
        /// </summary>
        public void OnTimer(object sender, EventArgs e)
        {
            // While disconnected, no request is sent and every bus table is emptied, so old
            // connections do not stay on screen.
            if (!Controller.IsConnected())
            {
                ModbusTcpDt.Rows.Clear();
                EthernetIpDt.Rows.Clear();
                EtherCATDt.Rows.Clear();
                MCDt.Rows.Clear();
                ProfinetDt.Rows.Clear();
            }
            else RefreshData();
        }

        #region 刷新获取数据

        /// <summary>
        /// 读取现场总线连接数据并刷新UI
        /// </summary>
        private void RefreshData()
        {
            try
            {
                // The selected node ID is written to the controller first. Any nonzero result
                // skips the read, so the tables keep their last rows.
                int result = Command.SetData(MonitorBusConnPathCode, (uint)MonitorBusConnType.CurMonitorBusType, base.View.CurNodeType, null);
                if (result != 0) return;

                // Case 1 uses the incremental Modbus TCP update rather than Refresh_ModbusTcp. An
                // ID outside 1, 2, 3, 5 and 6 leaves every table unchanged.
                switch (base.View.CurNodeType)
                {
                    case 1:
                        Refresh_ModbusTcpEx();
                        break;
                    case 2:
                        Refresh_EthernetIp();
                        break;
                    case 3:
                        Refresh_EtherCAT();
                        break;
                    case 5:
                        Refresh_MC();
                        break;
                    case 6:
                        Refresh_Profinet();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception from any read or cast ends only this refresh. It is written to the
                // console and not rethrown.
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }

        }

        /// <summary>
        /// 刷新modbustcp连接状态
        /// </summary>
        private void Refresh_ModbusTcp()
        {
            // Full-rebuild variant: it reads the Modbus status block and replaces every row. A
            // nonzero return leaves the table as it was; a null block or a server status other
            // than 1 empties it.
            object dataBlock = new object();
            int ret = Command.GetData(MonitorBusConnPathCode, (uint)MonitorBusConnType.ModbusConnectStatus, ref dataBlock, null);
            if (ret != 0) return;
            M_MODBUS_CONNECT_STS connectSts = (M_MODBUS_CONNECT_STS)dataBlock;

            if (connectSts == null || connectSts.stModbusTcpPara.sts != 1)
            {
                ModbusTcpDt.Rows.Clear();
                return;
            }




            clintList.Clear();
            for (int i = 0; i < connectSts.ModbusTcpConnectFlag.Length; i++)
            {
                if (connectSts.ModbusTcpConnectFlag[i].Equals((sbyte)1))
                {
                    // Slot i's IP occupies bytes i*16 to i*16+15 of the flat ModbusTcpClientIP
                    // array; for example, slot 2 uses bytes 32 to 47. Only slots whose flag is 1
                    // are read.
                    for (int j = 0; j < _IpSbyteLength; j++)
                    {
                        ipSbytes[j] = connectSts.ModbusTcpClientIP[i * _IpSbyteLength + j];
                    }

                    BusClintInfo client = new BusClintInfo();
                    client.Ip = ConvertHelper.SbyteArrToString(ipSbytes);
                    client.Port = connectSts.ModbusTcpClientPort[i];
                    clintList.Add(client);
                }
            }
            ModbusTcpDt.Rows.Clear();
            foreach (BusClintInfo info in clintList)
            {
                DataRow dr = ModbusTcpDt.NewRow();
                dr[ConnStsName] = true;
                dr[IpName] = info.Ip;
                dr[PortName] = info.Port;
                ModbusTcpDt.Rows.Add(dr);
            }
        }

        //更板刷新客户端状态List时，应当取交集，求增量。而不是每次完全清空ListView
        private void Refresh_ModbusTcpEx()
        {
            // Incremental variant used by RefreshData. Rows for clients that are still connected
            // stay where they are, vanished clients are removed and new ones are appended, instead
            // of the whole table being cleared. The early returns behave as in Refresh_ModbusTcp.
            object dataBlock = new object();
            int ret = Command.GetData(MonitorBusConnPathCode, (uint)MonitorBusConnType.ModbusConnectStatus, ref dataBlock, null);
            if (ret != 0) return;
            M_MODBUS_CONNECT_STS connectSts = (M_MODBUS_CONNECT_STS)dataBlock;

            if (connectSts == null || connectSts.stModbusTcpPara.sts != 1)
            {
                ModbusTcpDt.Rows.Clear();
                return;
            }





            clintList.Clear();
            for (int i = 0; i < connectSts.ModbusTcpConnectFlag.Length; i++)
            {
                if (connectSts.ModbusTcpConnectFlag[i].Equals((sbyte)1))
                {
                    for (int j = 0; j < _IpSbyteLength; j++)
                    {
                        ipSbytes[j] = connectSts.ModbusTcpClientIP[i * _IpSbyteLength + j];
                    }

                    BusClintInfo client = new BusClintInfo();
                    client.Ip = ConvertHelper.SbyteArrToString(ipSbytes);
                    client.Port = connectSts.ModbusTcpClientPort[i];
                    clintList.Add(client);
                }
            }

            // Rows to drop are collected here and removed after the foreach, because removing rows
            // while enumerating ModbusTcpDt.Rows would change the collection being enumerated.
            List<DataRow> listDataRowWillDel = new List<DataRow>();
            List<BusClintInfo> lisClientSame = new List<BusClintInfo>();
            foreach (DataRow dr in ModbusTcpDt.Rows)
            {
                string strClientIp=dr[IpName].ToString();
                // The port cell holds a string, so it is converted back to ushort before it is
                // compared with the client's Port.
                ushort clientPort = Convert.ToUInt16(dr[PortName]);
                // A row matches a client only when both the IP text and the port are equal.
                // Matched clients are remembered so they are not added a second time.
                IEnumerable<BusClintInfo> res= clintList.Where(client=> client.Ip.Equals(strClientIp) && client.Port.Equals( clientPort));
                if (res.Any())
                {
                    foreach (BusClintInfo client in res)
                    {
                        lisClientSame.Add(client);
                    }
                }
                else
                {
                    listDataRowWillDel.Add(dr);
                }
            }

            //将差集内已经存在的元素remove 掉
            for (int index = lisClientSame.Count - 1; index >= 0; index--)
            {
                // List.Remove relies on BusClintInfo's default reference equality. That works here
                // because lisClientSame holds the very instances taken from clintList.
                clintList.Remove(lisClientSame[index]);
            }

            //移除现有行中结果没有的内容。Remov行移除元素不会导致其他元素索引改变。
            for (int index = listDataRowWillDel.Count - 1; index >= 0; index--)
            {
                ModbusTcpDt.Rows.Remove(listDataRowWillDel[index]);
            }

            //循环讲差集添加到行列表
            foreach (BusClintInfo info in clintList)
            {
                // What remains in clintList are clients that have no row yet, and each is appended
                // with status true. Example: with rows A and B and current clients B and C, A is
                // removed, B is kept and C is added after B.
                DataRow dr = ModbusTcpDt.NewRow();
                dr[ConnStsName] = true;
                dr[IpName] = info.Ip;
                dr[PortName] = info.Port;
                ModbusTcpDt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 刷新EthernetIp连接状态
        /// </summary>
        private void Refresh_EthernetIp()
        {
            // This refresh and the Profinet one check the connection themselves and clear their
            // table when it is down; the Modbus TCP, EtherCAT and MC refreshes do not.
            if (!Controller.IsConnected())
            {
                EthernetIpDt.Rows.Clear();
                return;
            }

            object dataBlock = new object();
            int ret = Command.GetData(MonitorBusConnPathCode, (uint)MonitorBusConnType.EthernetIpConnectStatus, ref dataBlock, null);
            if (ret != 0) return;
            M_ETHERNET_IP_STS connectSts = (M_ETHERNET_IP_STS)dataBlock;

            // A row is shown only when the adapter is both active and connected; either flag at 0
            // empties the table.
            if (connectSts == null || connectSts.activeSts == 0 || connectSts.connectSts == 0)
            {
                EthernetIpDt.Rows.Clear();
                return;
            }

            clintList.Clear();

            // EtherNet/IP reports a single master, so only the first 16 bytes of MasterIP are
            // copied and at most one row is written.
            for (int j = 0; j < _IpSbyteLength; j++)
            {
                ipSbytes[j] = connectSts.MasterIP[j];
            }

            BusClintInfo client = new BusClintInfo();
            client.Ip = ConvertHelper.SbyteArrToString(ipSbytes);
            client.Port = connectSts.MasterPort;
            clintList.Add(client);

            EthernetIpDt.Rows.Clear();

            DataRow dr = EthernetIpDt.NewRow();
            dr[ConnStsName] = true;
            dr[IpName] = clintList[0].Ip;
            dr[PortName] = clintList[0].Port.ToString();
            EthernetIpDt.Rows.Add(dr);
        }

        /// <summary>
        /// 刷新EtherCAT连接状态
        /// </summary>
        private void Refresh_EtherCAT()
        {
            object dataBlock = new object();
            int ret = Command.GetData(MonitorBusConnPathCode, (uint)MonitorBusConnType.EthercatConnectStatus, ref dataBlock, null);
            if (ret != 0) return;
            M_ETHCAT_STS connectSts = (M_ETHCAT_STS)dataBlock;

            // Only the active flag decides whether a row exists. Once the link is active, the
            // single row shows connectSts as a boolean, so an active but unconnected EtherCAT link
            // shows one row with false.
            if (connectSts == null || connectSts.activeSts == 0)
            {
                EtherCATDt.Rows.Clear();
                return;
            }
            EtherCATDt.Rows.Clear();
            DataRow dr = EtherCATDt.NewRow();
            dr[ConnStsName] = connectSts.connectSts == 0 ? false : true;
            EtherCATDt.Rows.Add(dr);
        }

        /// <summary>
        /// 刷新MC连接状态
        /// </summary>
        private void Refresh_MC()
        {
            object dataBlock = new object();
            int ret = Command.GetData(MonitorBusConnPathCode, (uint)MonitorBusConnType.MCConnectStatus, ref dataBlock, null);
            if (ret != 0) return;
            // The block is an array with one entry per MC connection. Each refresh clears the
            // table and writes one row per entry: the flag as it is, ServerIp turned from a
            // character array into text, and the port as a string.
            M_MC_CONNECT_PARA[] connectSts = (M_MC_CONNECT_PARA[])dataBlock;

            MCDt.Rows.Clear();
            for (int i = 0; i < connectSts.Count(); i++)
            {
                DataRow dr = MCDt.NewRow();
                dr[ConnStsName] = connectSts[i].ConnectFlag;
                dr[IpName] = new string(connectSts[i].ServerIp);
                dr[PortName] = connectSts[i].Port.ToString();
                MCDt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 刷新profinet连接状态
        /// </summary>
        private void Refresh_Profinet()
        {
            if (!Controller.IsConnected())
            {
                ProfinetDt.Rows.Clear();
                return;
            }


            object dataBlock = new object();
            if (MonitorBusConnPathCode == null) return;
            int ret = Command.GetData(MonitorBusConnPathCode, (uint)MonitorBusConnType.ProfinetConnectStatus, ref dataBlock, null);
            if (ret != 0) return;
            M_PN_CONNECT_STS connectSts = (M_PN_CONNECT_STS)dataBlock;

            ProfinetDt.Rows.Clear();
            DataRow dr = ProfinetDt.NewRow();
            // Only a ConnectSts of exactly 1 counts as connected. The row is written either way,
            // with an empty IP when not connected, so after a successful read the table always
            // holds exactly one row.
            bool isConnected = (connectSts.ConnectSts == 1) ? true : false;
            dr[ConnStsName] = isConnected;
            if (isConnected)
            {
                dr[IpName] = string.Concat(connectSts.ProfinetIP);
            }
            else
            {
                dr[IpName] = "";
            }

            ProfinetDt.Rows.Add(dr);
        }
        #endregion

        #region IDocument

        public string Name { get; set; }

        public string Text { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Every IDocument operation here reports success without doing anything. Modified has a
        /// private setter that this class never sets, so it stays false.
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

        public bool Modified { get; private set; }

        public bool AboutToClose()
        {
            return true;
        }

        public void SetValue(object objHeader, object objContent)
        {
            // Do nothing
        }

        public void CloseEditors()
        {
            // Do nothing
        }

        #endregion
    }

    /// <summary>
    /// 通讯连接的客户端信息，用于现网显示
    /// </summary>
    public class BusClintInfo
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string Ip { get; set; }
    
        /// <summary>
        /// 端口号
        /// </summary>
        public ushort Port { get; set; }
    }
}
