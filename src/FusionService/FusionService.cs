/*
 * Defines the messages and the duplex service contract a client uses to ask for device details and
 * the working directory. A client opens a session and calls the one-way request operations on
 * IFusionService. Replies do not come back as return values; the service delivers them later
 * through the client's IFusionServiceCallback. A DeviceInfoMsg pairs a MsgHeader with content that
 * nests device entries, and each device nests shaft entries.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FusionService
{
    #region 数据定义
    namespace Data
    {


        #region 引擎配置信息相关
        [DataContract]
        public class MsgHeader
        {
            /// <summary>
            /// Spare starts as ten zeroed entries, so a new header serializes with an array rather
            /// than null; the setter can still replace it with any length, including null.
            /// </summary>
            public MsgHeader()
            {
                _spare = new uint[10];
            }

            /// <summary>
            /// Every new header carries this fixed identifier unless a caller overwrites it.
            /// </summary>
            String _protocolId = "CD8CB055-EA8A-4A25-8E63-134C849D616A";
            ushort _version;
            ushort _customId;
            /// <summary>
            /// Nothing here computes Size from the message contents; whoever builds the message has
            /// to fill it in.
            /// </summary>
            uint _size;
            uint[] _spare;

            [DataMember]
            public String ProtocolId
            {
                get { return _protocolId; }
                set { _protocolId = value; }
            }

            [DataMember]
            public ushort Version
            {
                get { return _version; }
                set { _version = value; }
            }

            [DataMember]
            public ushort CustomId
            {
                get { return _customId; }
                set { _customId = value; }
            }

            [DataMember]
            public uint Size
            {
                get { return _size; }
                set { _size = value; }
            }

            [DataMember]
            public uint[] Spare
            {
                set { _spare = value; }
                get { return _spare; }
            }
        }

        [DataContract]
        class ExitNotification
        {
            MsgHeader _header;
            [DataMember]
            public MsgHeader Header
            {
                get { return _header; }
                set { _header = value; }
            }
        }

        [DataContract]
        public class ShaftDetail
        {
            String _name;
            /// <summary>
            /// This is kept as a single byte, and the code here gives its values no meaning.
            /// </summary>
            Byte _enable;

            [DataMember]
            public String Name
            {
                set { _name = value; }
                get { return _name; }
            }

            [DataMember]
            public Byte Enable
            {
                set { _enable = value; }
                get { return _enable; }
            }
        }

        [DataContract]
        public class DeviceDetail
        {
            String _ip;
            ushort _port;
            ShaftDetail[] _shafts;

            [DataMember]
            public String IP
            {
                get { return _ip; }
                set { _ip = value; }
            }

            [DataMember]
            public ushort Port
            {
                get { return _port; }
                set { _port = value; }
            }

            [DataMember]
            public ShaftDetail[] Shafts
            {
                get { return _shafts; }
                set { _shafts = value; }
            }
        }

        [DataContract]
        public class DeviceInfoContent
        {
            /// <summary>
            /// NUM is stored separately from Devices, and nothing keeps it equal to Devices.Length,
            /// so check both when reading or building a message.
            /// </summary>
            ushort _num;
            [DataMember]
            public ushort NUM
            {
                get { return _num; }
                set { _num = value; }
            }

            DeviceDetail[] _devices;
            [DataMember]
            public DeviceDetail[] Devices
            {
                set { _devices = value; }
                get { return _devices; }
            }
        }

        [DataContract]
        public class DeviceInfoMsg
        {
            MsgHeader _header;
            DeviceInfoContent _content;
            [DataMember]
            public MsgHeader Header
            {
                set { _header = value; }
                get { return _header; }
            }

            [DataMember]
            public DeviceInfoContent Content
            {
                set { _content = value; }
                get { return _content; }
            }
        }
        #endregion
    }
    #endregion

    #region 服务定义
    /// <summary>
    /// CallbackContract makes this contract duplex, so a client must supply an
    /// IFusionServiceCallback implementation. SessionMode.Required also demands a binding that
    /// supports sessions.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/FusionService", CallbackContract = typeof(IFusionServiceCallback), SessionMode = SessionMode.Required)]
    public interface IFusionService
    {
        /// <summary>
        /// The call returns without waiting for a reply; the result comes later through
        /// OnGetDeviceInfo on the callback.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetDeviceInfo();

        /// <summary>
        /// Like GetDeviceInfo, the answer arrives only through OnGetWorkDirectory.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetWorkDirectory();
    }

    [ServiceContract(Namespace = "http://www.vendor.example/FusionService")]
    public interface IFusionServiceCallback
    {
        [OperationContract(IsOneWay = true)]
        void OnGetDeviceInfo(Data.DeviceInfoMsg deviceInfo);

        [OperationContract(IsOneWay = true)]
        void OnGetWorkDirectory(string strWorkDirectory);

        /// <summary>
        /// It carries no data and answers no request in IFusionService, so the service can send it
        /// without a preceding call.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyExit();
    }
    #endregion
}
