using FennoRex;

namespace MelraLia
{
    /// <summary>
    /// The follow-craft (conveyor tracking) link of the controller: master/slave vision devices and
    /// the belt in use, through the native follow-craft interface.
    /// </summary>
    public unsafe partial class MFollowCraft
    {
        public int ReadSlaveIPAndPortAndState(ref string[] strIPArr, ref int[] portArr, ref byte[] stateArr)
        {
            return _followCraft->ReadSlaveIPAndPortAndState(ref strIPArr, ref portArr, ref stateArr);
        }

        public int ReadIPAndPort(ref string strIP, ref int port, byte funcIndex)
        {
            return _followCraft->ReadIPAndPort(ref strIP, ref port, funcIndex);
        }

        public int ReadMonitorDeviceIPAndPort(ref string strIP, ref int port, ref byte state, byte funcIndex)
        {
            return _followCraft->ReadMonitorDeviceIPAndPort(ref strIP, ref port, ref state, funcIndex);
        }

        public int DisconnectAllSlave()
        {
            return _followCraft->DisconnectAllSlave();
        }

        public bool WriteMasterCfgAndDownloadXml(byte memberNum, bool bState, byte u8Type)
        {
            return _followCraft->WriteMasterCfgAndDownloadXml(memberNum, bState, u8Type) == 0;
        }

        public bool WriteMasterCfg()
        {
            return _followCraft->WriteMasterCfg() == 0;
        }

        public int ConnAndDisconnToMaster(byte funcIndex, ref byte connState)
        {
            return _followCraft->ConnAndDisconnToMaster(funcIndex, ref connState);
        }

        public int WriteBeltIndex(sbyte i8BeltIndex)
        {
            return _followCraft->WriteBeltIndex(i8BeltIndex);
        }

        public int ReadVisionDataMaster(ref string cameraInfoStr, ref M_MasterDetectData parseData, ref ushort[] dataSizeArr)
        {
            return _followCraft->ReadVisionData(0, ref cameraInfoStr, ref dataSizeArr);
        }

        public int ReadVisionDataSlave(ref M_VisionOTMDetectVisionData monitorData, ref ushort[] dataSizeArr)
        {
            string info = null;
            return _followCraft->ReadVisionData(1, ref info, ref dataSizeArr);
        }

        public int ReadVisionDataFirstFrame(ref sbyte i8BeltNum, ref ushort u16DataTypeNum, ref ushort[] dataSizeArr, byte u8DeviceType)
        {
            string info = null;
            return _followCraft->ReadVisionData(2, ref info, ref dataSizeArr);
        }
    }
}
