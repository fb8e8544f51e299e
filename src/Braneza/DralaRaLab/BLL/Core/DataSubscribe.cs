/*
 * Keeps a table that maps subscription ids to ISubscriber receivers, and exchanges binary
 * subscribe frames with the controller's data service over UDP. SubscribeObj and UnsubscribeObj
 * update the table under a lock, then encode an add, delete or clear request through SendReqMsg.
 * Start opens the UDP client at the controller's current address and launches a background thread.
 * That thread polls for frames every 5 ms, splits each frame into an id and a value, and hands the
 * value to the subscriber registered for that id. Stop, or the core's Closing flag, ends the loop,
 * and nothing is received until Start has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;



namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 订阅业务类
    /// </summary>
    public class DataSubscribe
    {
        /// <summary>
        /// 不成功的次数阈值
        /// </summary>
        public const int MaxFailCount = 1000; 

        /// <summary>
        /// 订阅时，检测间隔时间
        /// </summary>
        public const int RecvUdpIntervalTime = 5; 

        /// <summary>
        /// 监控的变量标志位。1: 变量监控  0: 单变量读写
        /// </summary>
        public const ushort VarMonitorFlag = 0x8000;

        /// <summary>
        /// Each poll allocates a buffer of this size. Because the first 8 bytes are header, a
        /// frame's value can be at most 10240 - 8 = 10232 bytes.
        /// </summary>
        private const int MaxUdpBufferLen = 10240; //内部订阅使用的数据缓冲区上限

        private RobotController _controller; //当前控制器

        private Thread _workThread; // 工作线程

        /// <summary>
        /// Cleared by Stop, or by the loop itself when the core is closing; the loop checks it once
        /// per 5 ms pass.
        /// </summary>
        private bool _threadWorkingFlag; // 线程 运转状态

        // 订阅的事件字典。订阅号与ISubscriber相映射
        private Dictionary<uint, ISubscriber> _subscribeObjectIds;

        // 订阅对象字典的 线程锁
        private object _subscribeObjectLock = new object();

        /// <summary>
        /// 订阅类构建
        /// </summary>
        public DataSubscribe(RobotController controller)
        {
            // The controller supplies the data service, the connection state and the IP address
            // used by every other member.
            _controller = controller;
            _subscribeObjectIds = new Dictionary<uint, ISubscriber>();
        }

        ~DataSubscribe()
        {
            // The finalizer releases the UDP client through the controller's data service.
            _controller.GetDataSvrManage().MUnInitUdpClient();
            _controller = null;
        }

        /// <summary>
        /// 动作：开启线程进行数据的循环接收
        /// </summary>
        public bool Start()
        {
            // A live thread makes Start a no-op that reports success; the UDP client is not
            // reinitialised.
            if (_workThread != null && _workThread.IsAlive)
            {
                return true;
            }

            // Any nonzero code from opening the UDP client at the controller's current IP address
            // ends Start with false before the thread exists.
            var iRes = _controller.GetDataSvrManage().MInitUdpClient(_controller.GetCurIpAddr());
            if (0 != iRes)
            { 
                return false;
            }


            // The flag is raised before the thread starts so that the loop's first check sees
            // true.
            _threadWorkingFlag = true;
            _workThread = new Thread(OnWorkThread);
            _workThread.SetApartmentState(ApartmentState.STA);
            _workThread.IsBackground = true;
            _workThread.Start();
            return true;
        }

        /// <summary>
        /// 停止监控
        /// </summary>
        public bool Stop()
        {
            try
            {
                _threadWorkingFlag = false;
                // The 20 ms pause gives the loop, which sleeps 5 ms per pass, time to see the
                // cleared flag and exit before the UDP client is released. Abort only handles a
                // thread still alive after that, and any exception makes Stop return false.
                Thread.Sleep(20);
                var dataService = _controller.GetDataSvrManage();
                dataService?.MUnInitUdpClient();
                if (_workThread != null && _workThread.IsAlive)
                    _workThread.Abort();
                _workThread = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 开关订阅
        /// </summary>
        public bool Opreation(bool flag)
        {
            // true starts and false stops; the result is that call's result.
            return flag ? Start() : Stop();
        }

        public void SubscribeObj(object paramObj)
        {
            // Accepts an object[] of 3 items (id, object string, subscriber) or 4 items (the same
            // plus a type); other lengths are ignored. The id must be a boxed uint and the type a
            // boxed ushort, because unboxing to any other type throws InvalidCastException.
            if (!(paramObj is object[] objArray))
                return;

            switch (objArray.Length)
            {
                case 3:
                {
                    SubscribeObj((uint)objArray[0], objArray[1] as string, objArray[2] as ISubscriber);
                    break;
                }
                case 4:
                {
                    SubscribeObj((uint)objArray[0], objArray[1] as string, objArray[2] as ISubscriber, (ushort)objArray[3]);
                    break;
                }
            }
        }

        public void SubscribeObj(uint objId, string objStr, ISubscriber subscriber, ushort type = (ushort)BusinessType.StatusChange | (ushort)ResourceType.SystemVar)
        {
            // Blank strings are rejected before the table changes, so no receiver is registered
            // for them.
            if (string.IsNullOrWhiteSpace(objStr))
                return;

            lock (_subscribeObjectLock)
            {
                // A repeated id replaces the earlier receiver, so only one subscriber per id is
                // kept.
                if (_subscribeObjectIds.ContainsKey(objId))
                    _subscribeObjectIds[objId] = subscriber;
                else
                    _subscribeObjectIds.Add(objId, subscriber);
            }

            var subscribe = new Subscribe()
            {
                OpCode = (byte)OpCode.AddVar,
                Id = objId,
                Item = new Item()
                {
                    Type = type,
                    Len = (ushort)objStr.Length,
                    ObjStr = objStr
                }
            };

            // Variable-monitor ids ignore the caller's type. The default type is 0x0200 | 0x0001 =
            // 0x0201, while these ids are sent as 0x8000 | 0x0200 | 0x0002 = 0x8202.
            switch (objId)
            {
                case (uint)ObjectId.VarMonitor:
                case (uint)ObjectId.GlobalVarMonitor:
                    subscribe.Item.Type = (ushort)(VarMonitorFlag | (ushort)BusinessType.StatusChange | (ushort)ResourceType.UserVar); //  状态变化，上报
                    break;
            }

            // The table entry stays even when SendReqMsg skips sending because the controller is
            // disconnected.
            SendReqMsg(subscribe);
        }

        public void UnsubscribeObj(uint objId = (uint)ObjectId.AllVar)
        {
            lock (_subscribeObjectLock)
            {
                // Only the entry keyed by objId is dropped locally. With the default AllVar (0),
                // the controller receives ClearVars, while local entries under other ids remain.
                if (_subscribeObjectIds.ContainsKey(objId))
                    _subscribeObjectIds.Remove(objId);
            }

            var subscribe = new Subscribe()
            {
                OpCode = objId == (uint)ObjectId.AllVar ? (byte)OpCode.ClearVars : (byte)OpCode.DeleteMonitorVar,
                Id = objId, //  Id为0则停止所有的监控数据
                Item = new Item()
                {
                    Type = 0,
                    Len = 2,
                    ObjStr = "{}" //  传空值
                }
            };

            SendReqMsg(subscribe);
        }

        /// <summary>
        /// 发送请求消息
        /// </summary>
        private void SendReqMsg(Subscribe subscribe)
        {
            // While the controller is disconnected, the request is dropped without error and is
            // not queued.
            if (!_controller.IsConnected())
                return;

            // Frame layout: 1 byte OpCode, 4 bytes Id, 2 bytes Type, 2 bytes value length, then
            // the value bytes, with integers in BitConverter's machine byte order. For ObjStr
            // "{}", that is 1 + 4 + 2 + 2 + 2 = 11 bytes.
            var vs = Encoding.Default.GetBytes(subscribe.Item.ObjStr);
            var vu16Len = (ushort)vs.Length;

            var vbObjStr = new List<byte>
            {
                subscribe.OpCode,
            };
            vbObjStr.AddRange(BitConverter.GetBytes(subscribe.Id));
            vbObjStr.AddRange(BitConverter.GetBytes(subscribe.Item.Type));
            vbObjStr.AddRange(BitConverter.GetBytes(vu16Len));
            vbObjStr.AddRange(vs);
            _controller.GetDataSvrManage().MUdpSendTo(vbObjStr.ToArray());
        }

       

        /// <summary>
        /// 线程函数
        /// </summary>
        private void OnWorkThread()
        {
            // Counts consecutive failed reads; it is reset by any successful read and after each
            // re-subscribe.
            int iFailCount = 0;
            // Prebuilt add request for the RcMessage channel (StatusChange type, empty "{}" body),
            // sent again after a long run of failed reads.
            var statusChange = new Subscribe()
            {
                Id = (uint)ObjectId.RcMessage,
                Item = new Item()
                {
                    Type = (ushort)BusinessType.StatusChange,
                    Len = 2,
                    ObjStr = "{}" 
                },
                OpCode = (byte)OpCode.AddVar
            };

            while (_threadWorkingFlag)
            {
                Thread.Sleep(RecvUdpIntervalTime); // 5ms

                // When the core is closing, the loop ends at once without releasing the UDP
                // client; Stop or the finalizer does that.
                if (DralaRaLabBllCore.Closing)
                {
                    _threadWorkingFlag = false;
                    return;
                }

                // While disconnected, nothing is read and the fail counter is left unchanged.
                if (!_controller.IsConnected())
                    continue;

                byte[] bData = new byte[MaxUdpBufferLen];
                var bResult = _controller.GetDataSvrManage().MReadSubscribeData(ref bData);
                if (!bResult)
                {
                    iFailCount++;
                    // The resend follows more than 1000 * 5 = 5000 failed reads in a row, which
                    // with the 5 ms sleep is at least about 25 seconds without data.
                    if (iFailCount > MaxFailCount * 5) // 连续失败5000次后重新发送一次订阅
                    {
                        SendReqMsg(statusChange);
                        iFailCount = 0;
                    }
                    continue;
                }


                iFailCount = 0;
                // Any exception from parsing, or from a subscriber's RecvSubscribeData, is
                // swallowed by the empty catch, so one bad frame or failing receiver does not end
                // the loop.
                try
                {
                    // Received layout: the id at bytes 0-3, the value length at bytes 6-7, and the
                    // value from byte 8 on; bytes 4-5 are not read.
                    var u32Id = BitConverter.ToUInt32(bData, 0); // 订阅项的id
                    var u16Recvlen = BitConverter.ToUInt16(bData, 6); //变量值的长度
                    var bVarValue = new List<byte>(bData);
                    // With a length of 5, removing the header leaves 10232 of the 10240 buffer
                    // bytes, and the next line keeps only the first 5. A length above 10232 makes
                    // RemoveRange throw, and the catch drops the frame.
                    bVarValue.RemoveRange(0, 8);
                    bVarValue.RemoveRange(u16Recvlen, bVarValue.Count - u16Recvlen); // 移除无效字节


                    // 对订阅的事件进行处理
                    ISubscriber subscribe = null;
                    // The receiver is looked up under the lock but called outside it, so callbacks
                    // run on this worker thread while SubscribeObj and UnsubscribeObj stay free to
                    // take the lock. Frames for ids with no receiver are discarded.
                    lock (_subscribeObjectLock)
                    {
                        if (_subscribeObjectIds.ContainsKey(u32Id))
                            subscribe = _subscribeObjectIds[u32Id];
                    }

                    if (subscribe != null)
                    {
                        var encoding = Encoding.Default;
                        // RcMessage values are handed over as raw bytes; every other id gets its
                        // value decoded into a string with Encoding.Default.
                        if (u32Id == ((uint)ObjectId.RcMessage)) // 系统消息需要特殊转
                        {
                            subscribe.RecvSubscribeData(u32Id, bVarValue.ToArray());
                            continue;
                        }
                        subscribe.RecvSubscribeData(u32Id, encoding.GetString(bVarValue.ToArray()));
                    }
                       
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 包体内OpCode
        /// </summary>
        public enum OpCode : byte
        {
            /// <summary>
            /// Sent as the frame's first byte: AddVar 1, DeleteMonitorVar 2, ClearVars 3.
            /// </summary>
            AddVar = 1,               // 添加待监视变量
            DeleteMonitorVar,         // 根据ID，删除监视变量
            ClearVars,                // 清空为本地IP的所有监视变量
        }

        /// <summary>
        /// 订阅事件id。若添加为枚举，则在其类型下插入"业务类型"
        /// </summary>
        public enum ObjectId : uint
        {
            /// <summary>
            /// AllVar 0 is UnsubscribeObj's default and selects ClearVars. VarMonitor 1 and
            /// GlobalVarMonitor 2 get the user-variable type override, and RcMessage 3 values are
            /// delivered as raw bytes.
            /// </summary>
            AllVar = 0,               // 全部参数订阅
            VarMonitor,               // 变量监控
            GlobalVarMonitor,         // 全局变量监控
            RcMessage,                // 消息
        }

        /// <summary>
        /// 上行数据类型
        /// </summary>
        public enum BusinessType : ushort
        {
            /// <summary>
            /// Business types fill the high byte of Item.Type. They are ORed with a ResourceType in
            /// the low byte and, for variable monitoring, with VarMonitorFlag.
            /// </summary>
            Periodic = 0x0100, //周期型
            StatusChange = 0x0200, // 状态变化型
        }

        /// <summary>
        /// 资源类型。若添加为枚举，则在其类型下插入"资源类型"
        /// </summary>
        public enum ResourceType : ushort
        {
            SystemVar = 1,
            UserVar,
            MsgFromRc
        }

        /// <summary>
        /// 发布订阅协议。请求帧
        /// </summary>
        public struct Subscribe
        {
            /// <summary>
            /// 包体内OpCode
            /// </summary>
            public byte OpCode;

            /// <summary>
            /// 包体内ID。
            /// </summary>
            public uint Id;



            /// <summary>
            /// 剩余长度内的内容
            /// </summary>
            public Item Item;

        }

        /// <summary>
        /// 发布订阅协议。响应帧
        /// </summary>
        public struct RepFrame
        {

            /// <summary>
            /// 发布订阅协议，响应帧包体
            /// </summary>

            public uint Id;

            public Item Item;
        }

        /// <summary>
        /// SendReqMsg sends only Type and the encoded ObjStr. Len is filled with the character
        /// count, but the length on the wire is recomputed from the encoded bytes.
        /// </summary>
        public struct Item
        {
            /// <summary>
            /// 业务类型 变量类型
            /// </summary>
            public ushort Type;

           

            /// <summary>
            /// 变量长度
            /// </summary>
            public ushort Len;

            /// <summary>
            /// 订阅或者是上传的数据
            /// </summary>
            public string ObjStr;
        }
    }
}
