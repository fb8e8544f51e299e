using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using DralaRa.DeviceNet;
using DralaRa.EtherCAT;
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// Field-bus master configuration, hardware side: a device tree description (in the form of
    /// Data/DeviceTreeDescription.xml) read by ConfigDevTreeFileParser into the hardware project.
    /// </summary>
    public class FieldBusTests
    {
        private const string DeviceTree =
@"<device_tree>
  <CPU>
    <device_type>
      <RC_OLD><dev_type>4101</dev_type><dev_id>0x0</dev_id></RC_OLD>
      <RC_A>
        <description>controller A</description>
        <picture_name>cpu</picture_name>
        <dev_type>4102</dev_type>
        <dev_id>0x11</dev_id>
        <dev_version>2.1</dev_version>
        <electrical_interface>
          <can interface_type=""2"">1</can>
          <ecat interface_type=""5"">2</ecat>
        </electrical_interface>
        <bus_field>
          <canopen bus_type=""2"" interface_type=""2"" showNetwork=""true"" both_support_master_slave=""false"" default_comnunicate_mode=""master""><dev_type>7</dev_type><dev_id>9</dev_id></canopen>
          <ethercat bus_type=""3"" interface_type=""5"" showNetwork=""true"" both_support_master_slave=""true""><master_identify><dev_type>8</dev_type><dev_id>10</dev_id></master_identify></ethercat>
        </bus_field>
        <configuration_list>
          <!-- digital I/O -->
          <io16><dev_type>12</dev_type><dev_id>3</dev_id><dev_version>1.0</dev_version></io16>
        </configuration_list>
      </RC_A>
    </device_type>
  </CPU>
  <BROKEN><dev_type>x12</dev_type></BROKEN>
</device_tree>";

        private static readonly object Gate = new object();
        private static ConfigDevTreeFileParser _parser;

        /// <summary>
        /// The parser reads the file once, from the working directory, when it is first asked for.
        /// </summary>
        internal static ConfigDevTreeFileParser Parser()
        {
            lock (Gate)
            {
                if (_parser != null) return _parser;
                string dir = Path.Combine(Path.GetTempPath(), "fieldbus-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(dir, "Data"));
                File.WriteAllText(Path.Combine(dir, ComDataPath.DevTreeXml), DeviceTree);
                string old = Environment.CurrentDirectory;
                try
                {
                    Environment.CurrentDirectory = dir;
                    _parser = ConfigDevTreeFileParser.GetInstance();
                }
                finally
                {
                    Environment.CurrentDirectory = old;
                }
                return _parser;
            }
        }

        [Fact]
        public void DefaultCpuIsBuiltFromTheDeviceTree()
        {
            Parser();
            var project = new HdConfigProj();
            project.CreateDefaultCpu();

            var cpu = (ICpuModule)project.GetCpuModule();
            Assert.NotNull(cpu);
            // Only the 4102 controller is taken, not the first one listed.
            Assert.Equal("RC_A", cpu.DevModel);
            Assert.Equal("0x11", cpu.Identification.Id);
            Assert.Equal("controller A", cpu.DeviceDescriptioin);
            // One CAN port and two EtherCAT ports, numbered per interface.
            Assert.Equal(new[] { CommunicationPortType.CPT_CAN_PORT, CommunicationPortType.CPT_ETHERCAT_NET_PORT, CommunicationPortType.CPT_ETHERCAT_NET_PORT },
                cpu.PortUseInfoArray.Select(p => p._portType).ToArray());
            Assert.Equal(new[] { 0, 0, 1 }, cpu.PortUseInfoArray.Select(p => p._nPortNo).ToArray());
            // A comment among the configured devices is no device.
            Assert.Equal(new[] { "io16" }, cpu.DeviceIdentificatioinArray.Select(d => d.DeviceName).ToArray());

            // The CPU is walked as the only device of EtherCAT port 0.
            Assert.Same(cpu, project.GetTheFirstDev(DevBusType.DBT_ETHERCAT, 0));
            Assert.Null(project.GetNextDev(DevBusType.DBT_ETHERCAT, 0));
            Assert.Equal(0, project.GetRackIoModuleNum(1, DevBusType.DBT_ETHERCAT, 0));
        }

        [Fact]
        public void BusDescriptionsTakeTheirModeAndIdentity()
        {
            BusDescriptioin[] buses = Parser().GetSpecialCpuBusDescription("RC_A");
            Assert.Equal(2, buses.Length);
            // A bus with one mode takes the declared default; one with both starts as master with
            // the master identity.
            Assert.Equal(DevBusType.DBT_CANOPEN, buses[0].BusType);
            Assert.Equal(CommunicationMode.CM_MASTER, buses[0].CurrentCommMode);
            Assert.Equal("9", buses[0].DevIdentification.Id);
            Assert.Equal(DevBusType.DBT_ETHERCAT, buses[1].BusType);
            Assert.True(buses[1].IsSupportMasterSlave);
            Assert.Equal(8, buses[1].DevIdentification.Type);
        }

        [Fact]
        public void UnknownOrMalformedDevicesGiveNoIdentity()
        {
            Assert.Null(Parser().GetDeviceIdentification("RC_MISSING"));
            Assert.Null(Parser().GetDeviceIdentification("BROKEN"));
            Assert.Null(Parser().GetSpecialCpuBusDescription("RC_OLD"));
        }

        [Fact]
        public void FreedStationNumbersAreHandedOutAgain()
        {
            var project = new HdConfigProj();
            Assert.Equal(1, project.CreateStationNo(2));
            Assert.Equal(2, project.CreateStationNo(2));
            Assert.Equal(3, project.CreateStationNo(2));
            project.RemoveStatioNo(2, 2);
            Assert.Equal(2, project.CreateStationNo(2));
            // Each port keeps its own numbers; swapping ports swaps them.
            Assert.Equal(1, project.CreateStationNo(5));
            project.ExchangeStationNoInPort(2, 5);
            Assert.Equal(2, project.CreateStationNo(2));
            Assert.Equal(4, project.CreateStationNo(5));
        }

        [Fact]
        public void ObjectNameDropsTheBracketedPartAfterAStrayClosingBracket()
        {
            Assert.Equal("_a)b", new CommonInterface().ConvertToValidObjectName("a)b(c)"));
        }

        [Fact]
        public void ScannedDeviceNetSlavesWithTheSameOffsetsAreGivenTheirOwn()
        {
            GlobalData.IOAllByte.Clear();
            GlobalData.IOUsedInByte.Clear();
            GlobalData.IOUsedOutByte.Clear();
            for (int i = ComConst.StartAddrIOMapping; i <= ComConst.EndAddrIOMapping; i++) GlobalData.IOAllByte.Add(i);
            var slaves = Enumerable.Range(0, 2).Select(n => new DeviceNetSlaveInfo
            {
                Input = new DeviceNetIOMapping { Offset = 832, Size = 2 },
                Output = new DeviceNetIOMapping { Offset = 832, Size = 2 },
            }).ToList();
            Assert.Equal(GlobalData.IOAddrState.AddrOK, GlobalDeviceNet.IsAddrComplyRequire(slaves, false, DeviceNetJsonSorceType.SCAN));
            Assert.Equal(new[] { 832, 834 }, slaves.Select(s => s.Input.Offset).ToArray());
        }

        /// <summary>
        /// EtherCAT side: the master configuration file (EtherCATConfig XML) written and read
        /// back through the EtherCAT plug-in's own model and XmlHelper.
        /// </summary>
        [Fact]
        public void EtherCATConfigIsSavedAndReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "ecat-" + Guid.NewGuid().ToString("N") + ".xml");
            var doc = new XmlDocument();
            var config = new CEtherCATConfig
            {
                Config = new CConfig
                {
                    Master = new CMaster { Cycletime = "1000" },
                    Slaves = new[]
                    {
                        new CSlave { Info = new CInfo { Name = doc.CreateCDataSection("GL20-RTU"), Vendorid = "0x00100000", Productcode = "0x00107200" } },
                        new CSlave { Info = new CInfo { Name = doc.CreateCDataSection("Servo 1"), Vendorid = "0x00100000", Productcode = "0x000C0108" } },
                    }
                }
            };
            try
            {
                XmlHelper.XmlWrite(config, file);
                var written = new XmlDocument();
                written.Load(file);
                // Slaves sit straight under Config, in order; the master keeps its element names.
                Assert.Equal(2, written.SelectNodes("/EtherCATConfig/Config/Slave").Count);
                Assert.Equal("1000", written.SelectSingleNode("/EtherCATConfig/Config/Master/cycleTime").InnerText);

                CEtherCATConfig read = XmlHelper.XmlRead<CEtherCATConfig>(file);
                Assert.Equal(new[] { "GL20-RTU", "Servo 1" }, read.Config.Slaves.Select(x => x.Info.Name.Value).ToArray());
                Assert.Equal("0x000C0108", read.Config.Slaves[1].Info.Productcode);
                Assert.Equal("1000", read.Config.Master.Cycletime);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// A coupler card with both an input and an output PDO, added to a coupler slave (the
        /// coupler page's add-module step), takes both PDOs and maps both entries.
        /// </summary>
        [Fact]
        public void CouplerCardWithInputsAndOutputsAddsBothPdos()
        {
            var doc = new XmlDocument();
            var card = new CGL20Card
            {
                Info = new CInfo { Name = doc.CreateCDataSection("IO-MIX-TEST"), Productcode = "9" },
                TxPdo = new CTxPdo { Index = new CIndex { Value = "#x1A00" }, Entries = new[] { new CEntry { Index = new CIndex { Value = "#x6000" }, Subindex = "1", Bitlen = "8" } } },
                RxPdo = new CRxPdo { Index = new CIndex { Value = "#x1600" }, Entries = new[] { new CEntry { Index = new CIndex { Value = "#x7000" }, Subindex = "1", Bitlen = "8" } } },
                initcmds = new CInitcmds { List = new CInitcmd[0] },
            };
            var map = new EcatSlaveMap { u16SlaveIndex = 900, pstSlavePdoMapping = new List<EcatEntryInfo>() };
            var slave = new EtherCATSlaveInfo { pdos = new List<Pdo>(), virSlotId = new List<int>(), coe = new Coe { initcmds = new List<Initcmd>() } };
            var coupler = (EtherCATIOCoupler)FormatterServices.GetUninitializedObject(typeof(EtherCATIOCoupler));
            GC.SuppressFinalize(coupler);
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(EtherCATIOCoupler).GetField("_curSlave", flags).SetValue(coupler, slave);
            typeof(EtherCATIOCoupler).GetField("_slaveMap", flags).SetValue(coupler, map);
            GlobalData.IOAllByte.Clear();
            GlobalData.IOUsedInByte.Clear();
            GlobalData.IOUsedOutByte.Clear();
            for (int i = ComConst.StartAddrIOMapping; i <= ComConst.EndAddrIOMapping; i++) GlobalData.IOAllByte.Add(i);
            GlobalEtherCAT.ECATCardBoardsDictionary.Add(card);
            GlobalEtherCAT.EtherCATMappingInfo.Add(map);
            try
            {
                Assert.True((bool)typeof(EtherCATIOCoupler).GetMethod("addSlaveInfo", flags).Invoke(coupler, new object[] { "IO-MIX-TEST", 0 }));
                Assert.Equal(new[] { GlobalEtherCAT.TXPDO, GlobalEtherCAT.RXPDO }, slave.pdos.Select(x => x.type).ToArray());
                Assert.Equal(2, map.pstSlavePdoMapping.Count);
            }
            finally
            {
                GlobalEtherCAT.ECATCardBoardsDictionary.Remove(card);
                GlobalEtherCAT.EtherCATMappingInfo.Remove(map);
                GlobalData.IOUsedInByte.Clear();
                GlobalData.IOUsedOutByte.Clear();
            }
        }

        [Fact]
        public void EtherCATMasterKeepsDefaultsForOmittedElements()
        {
            string file = Path.Combine(Path.GetTempPath(), "ecat-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<EtherCATConfig><Config><Master><cycleTime>4000</cycleTime></Master>"
                + "<Slave><Info><Name><![CDATA[IO-16IN]]></Name><VendorId>1048576</VendorId><ProductCode>284430368</ProductCode><RevisionNo>0</RevisionNo></Info></Slave>"
                + "</Config></EtherCATConfig>");
            try
            {
                CMaster master = XmlHelper.XmlRead<CEtherCATConfig>(file).Config.Master;
                Assert.Equal("4000", master.Cycletime);
                Assert.Equal("1", master.Syshwcfg);
                Assert.Equal("250", master.Shifttime);
                // A slave without a mailbox (a plain IO terminal) is read back with no init commands.
                EtherCATSlaveInfo slave = new EtherCATSlaveConfig().SetDeviceCache(file).Single();
                Assert.Equal("IO-16IN", slave.name);
                Assert.Empty(slave.coe.initcmds);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EtherCATPortsListEachSlaveDeviceOnce()
        {
            Parser();
            var project = new HdConfigProj();
            project.CreateDefaultCpu();
            // Two EtherCAT ports: the slave device folders are read once a port.
            EtherCATTreeviewHelper.InitEtherCATNode(new System.Windows.Forms.TreeView(), (ICpuModule)project.GetCpuModule(), Parser());
            Assert.Equal(new[] { "SV660N_1Axis" }, GlobalEtherCAT.EtherCATSlavesInfo.Select(s => s.name).ToArray());
        }
    }
}
