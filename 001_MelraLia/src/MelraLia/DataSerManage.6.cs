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
            return s_pDataSrv->WriteValues("FieldBusInputStatus/" + index, registerInfo, (byte[])value.Clone());
        }

        /// <summary>
        /// 写现场总线输入强制为高的状态
        /// </summary>
        public int MWriteFieldBusInputForceHighStatus(ushort index, ushort registerInfo, byte[] value)
        {
            return s_pDataSrv->WriteValues("FieldBusInputForceHighStatus/" + index, registerInfo, (byte[])value.Clone());
        }

        /// <summary>
        /// 写现场总线输入强制为低的状态
        /// </summary>
        public int MWriteFieldBusInputForceLowStatus(ushort index, ushort registerInfo, byte[] value)
        {
            return s_pDataSrv->WriteValues("FieldBusInputForceLowStatus/" + index, registerInfo, (byte[])value.Clone());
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
        /// 读一段现场总线状态：控制器保存的值；从未写过的位置读为0
        /// </summary>
        private int ReadFieldBus(string name, ushort index, ref byte[] value)
        {
            byte[] stored;
            int nErr = s_pDataSrv->ReadValue(name + index, 1, out stored);
            if (nErr != 0)
                return nErr;
            if (value == null)
                value = new byte[stored == null ? 0 : stored.Length];
            for (int i = 0; i < value.Length; i++)
                value[i] = stored != null && i < stored.Length ? stored[i] : (byte)0;
            return 0;
        }
    }
}
