using System;
using System.Text;
using FennoRex;

namespace MelraLia
{
    /// <summary>
    /// 干涉区与末端监测对象: activation status, zone and tool records read from and written to the
    /// controller. The results are the controller's error codes (0: success).
    /// </summary>
    public unsafe partial class MInterferenceZonesAndTools
    {
        /// <summary>
        /// 读取干涉区激活状态
        /// </summary>
        public int MReadInterferenceZoneActivateStatus(ref M_INTERFER_ZONES_STATUS status)
        {
            return ReadActivateStatus(true, ref status);
        }

        /// <summary>
        /// 读取末端监测对象激活状态
        /// </summary>
        public int MReadInterferenceToolActivateStatus(ref M_INTERFER_ZONES_STATUS status)
        {
            return ReadActivateStatus(false, ref status);
        }

        /// <summary>
        /// 写干涉区激活状态
        /// </summary>
        public int MWriteInterferenceZoneActivateStatus(ref M_INTERFER_ZONES_STATUS status)
        {
            INTERFER_ZONES_STATUS um;
            ToUm(status, &um);
            return _interferenceZonesAndTools->WriteActivateStatus(true, &um);
        }

        /// <summary>
        /// 写末端监测对象激活状态
        /// </summary>
        public int MWriteInterferenceToolActivateStatus(ref M_INTERFER_ZONES_STATUS status)
        {
            INTERFER_ZONES_STATUS um;
            ToUm(status, &um);
            return _interferenceZonesAndTools->WriteActivateStatus(false, &um);
        }

        /// <summary>
        /// 读取一个干涉区(序号为zone.u16Index)
        /// </summary>
        public int MReadInterferenceZoneSingle(ref M_INTERFER_ZONE zone)
        {
            INTERFER_ZONE um;
            int nErr = _interferenceZonesAndTools->ReadZone(zone.u16Index, &um);
            if (nErr == 0)
                zone.FromUm(&um);
            return nErr;
        }

        /// <summary>
        /// 写一个干涉区(序号为zone.u16Index)
        /// </summary>
        public int MWriteInterferenceZoneSingle(ref M_INTERFER_ZONE zone)
        {
            INTERFER_ZONE um;
            um.u16Index = zone.u16Index;
            ToUm(zone.cRemarks, um.cRemarks, 64);
            um.i32Input = zone.i32Input;
            um.i32Output = zone.i32Output;
            um.u16Scope = zone.u16Scope;
            um.u16IsAlert = zone.u16IsAlert;
            um.f32SafeL = zone.f32SafeL;
            um.u16WobjNum = zone.u16WobjNum;
            um.i16StopType = zone.i16StopType;
            um.i16ZoneType = zone.i16ZoneType;
            um.i16ForeCast = zone.i16ForeCast;
            um.u16SetType = zone.u16SetType;
            for (int i = 0; i < 6; ++i)
            {
                um.f32Diagonal[i] = zone.f32Diagonal[i];
                um.f32PointL[i] = zone.f32PointL[i];
            }
            return _interferenceZonesAndTools->WriteZone(&um);
        }

        /// <summary>
        /// 读取干涉区的工件坐标参数
        /// </summary>
        public int MReadInterferenceZoneWobjParam(byte zoneIndex, ref M_INTERFER_ZONE_WOBJPARAM param)
        {
            INTERFER_ZONE_WOBJPARAM um;
            int nErr = _interferenceZonesAndTools->ReadZoneWobjParam(zoneIndex, &um);
            if (nErr == 0)
                param.FromUm(&um);
            return nErr;
        }

        /// <summary>
        /// 读取一个末端监测对象(序号为tool.u16Index)
        /// </summary>
        public int MReadInterferenceToolSingle(ref M_INTERFER_TOOL tool)
        {
            INTERFER_TOOL um;
            int nErr = _interferenceZonesAndTools->ReadTool(tool.u16Index, &um);
            if (nErr == 0)
                tool.FromUm(&um);
            return nErr;
        }

        /// <summary>
        /// 写一个末端监测对象(序号为tool.u16Index)
        /// </summary>
        public int MWriteInterferenceToolSingle(ref M_INTERFER_TOOL tool)
        {
            INTERFER_TOOL um;
            um.u16Index = tool.u16Index;
            um.u16Type = tool.u16Type;
            ToUm(tool.cRemarks, um.cRemarks, 64);
            tool.stMTcpBox.ToUm(&um.stMTcpBox);
            tool.stBallBox.ToUm(&um.stBallBox);
            tool.stToolBox.ToUm(&um.stToolBox);
            return _interferenceZonesAndTools->WriteTool(&um);
        }

        /// <summary>
        /// 读取末端监测对象的多TCP工具参数
        /// </summary>
        public int MReadInterToolMTCPToolParam(byte toolIndex, ref M_INTERFER_ZONE_MTCPTOOLPARAM param)
        {
            INTERFER_ZONE_MTCPTOOLPARAM um;
            int nErr = _interferenceZonesAndTools->ReadToolMTCPParam(toolIndex, &um);
            if (nErr == 0)
                param.FromUm(&um);
            return nErr;
        }

        private int ReadActivateStatus(bool zones, ref M_INTERFER_ZONES_STATUS status)
        {
            INTERFER_ZONES_STATUS um;
            int nErr = _interferenceZonesAndTools->ReadActivateStatus(zones, &um);
            if (nErr == 0)
                status.FromUm(&um);
            return nErr;
        }

        /// <summary>
        /// The flags, and each remark in its 32-byte slot, as M_INTERFER_ZONES_STATUS.FromUm reads them.
        /// </summary>
        private static void ToUm(M_INTERFER_ZONES_STATUS status, INTERFER_ZONES_STATUS* um)
        {
            for (int i = 0; i < 16; ++i)
            {
                um->uint16IZonesIndex[i] = status.uint16IZonesIndex[i];
                ToUm(status.cRemarks[i], um->cRemarks + i * 32, 32);
            }
        }

        /// <summary>
        /// A remark as a zero-terminated string in the default code page, cut to size - 1 bytes.
        /// </summary>
        private static void ToUm(string text, sbyte* buffer, int size)
        {
            byte[] bytes = Encoding.Default.GetBytes(text ?? "");
            int n = Math.Min(bytes.Length, size - 1);
            for (int i = 0; i < n; i++)
                buffer[i] = (sbyte)bytes[i];
            for (int i = n; i < size; i++)
                buffer[i] = 0;
        }
    }
}
