namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 读力矩保护模式开关(由MSetTorqueProtectionMode写入)
        /// </summary>
        public int MGetTorqueProtectionMode(ref byte switchOn)
        {
            return s_pDataSrv->ReadValue("TorqueProtectionMode", 0, out switchOn);
        }

        /// <summary>
        /// 读Servo心跳协议开关(由MSetServoHeartSwitch写入)
        /// </summary>
        public int MGetServoHeartSwitch(ref ushort switchOn)
        {
            return s_pDataSrv->ReadValue("ServoHeartSwitch", 0, out switchOn);
        }

        /// <summary>
        /// 写现场总线输入状态
        /// </summary>
        public int MWriteFieldBusInputStatus(ushort index, ushort registerInfo, byte[] value)
        {
            return WriteFieldBus("FieldBusInputStatus/", index, value);
        }

        /// <summary>
        /// 写现场总线输入强制为高的状态
        /// </summary>
        public int MWriteFieldBusInputForceHighStatus(ushort index, ushort registerInfo, byte[] value)
        {
            return WriteFieldBus("FieldBusInputForceHighStatus/", index, value);
        }

        /// <summary>
        /// 写现场总线输入强制为低的状态
        /// </summary>
        public int MWriteFieldBusInputForceLowStatus(ushort index, ushort registerInfo, byte[] value)
        {
            return WriteFieldBus("FieldBusInputForceLowStatus/", index, value);
        }

        public int MReadFieldBusInputStatus(ushort index, ushort registerInfo, ref byte[] value)
        {
            return ReadFieldBus("FieldBusInputStatus/", index, ref value);
        }

        public int MReadFieldBusOutputStatus(ushort index, ushort registerInfo, ref byte[] value)
        {
            return ReadFieldBus("FieldBusOutputStatus/", index, ref value);
        }

        public int MReadFieldBusInputForceHighStatus(ushort index, ushort registerInfo, ref byte[] value)
        {
            return ReadFieldBus("FieldBusInputForceHighStatus/", index, ref value);
        }

        public int MReadFieldBusInputForceLowStatus(ushort index, ushort registerInfo, ref byte[] value)
        {
            return ReadFieldBus("FieldBusInputForceLowStatus/", index, ref value);
        }

        /// <summary>
        /// 读一段现场总线状态：控制器按字节地址保存的值(name + 字节地址)；从未写过的字节读为0
        /// </summary>
        private int ReadFieldBus(string name, ushort index, ref byte[] value)
        {
            if (value == null)
                value = new byte[0];
            for (int i = 0; i < value.Length; i++)
            {
                int nErr = s_pDataSrv->ReadValue(name + (index + i), 0, out value[i]);
                if (nErr != 0)
                    return nErr;
            }
            return 0;
        }

        /// <summary>
        /// 写一段现场总线状态：从字节地址index起每个字节分别保存(name + 字节地址)
        /// </summary>
        private int WriteFieldBus(string name, ushort index, byte[] value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                int nErr = s_pDataSrv->WriteValues(name + (index + i), value[i]);
                if (nErr != 0)
                    return nErr;
            }
            return 0;
        }
    }
}
