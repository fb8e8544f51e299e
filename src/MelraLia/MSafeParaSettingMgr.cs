using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using FennoRex;

namespace MelraLia
{
    /// <summary>
    /// 功能安全参数的编号(各设置页读写时使用)：每轴的参数占连续的8个编号
    /// </summary>
    public enum MSafeParaId
    {
        SafeDI = 4,
        SafeDO = 5,
        APosWay = 6,
        AVelWay = 7,
        /// <summary>轴位置限制, 8..15</summary>
        APos = 8,
        /// <summary>轴速度限制, 16..23</summary>
        AVel = 16,
        CVelWay = 24,
        KartiTrigger = 25,
        /// <summary>笛卡尔速度限制, 26..33</summary>
        CVel = 26,
        StopConf = 2,
        SafeToolMode = 163,
        SafeLowSpeed = 3,
        DITrigger = 130,
        RelayResponseTime = 164,
    }

    /// <summary>
    /// 功能安全参数管理：MRead把控制器中的参数读到本地，MGet_SP_*/MSet_SP_*读写本地的参数，
    /// MWrite把本地的参数写到控制器(须先在本次连接中通过功能安全密码验证)
    /// </summary>
    public unsafe partial class MSafeParaSettingMgr
    {
        private const int AxisCount = 8;

        /// <summary>本地的参数(编号 -> 参数)</summary>
        private readonly Dictionary<int, object> _paras = new Dictionary<int, object>();

        #region 密码

        /// <summary>
        /// 验证功能安全密码，通过后本次连接中才能写参数
        /// </summary>
        public int MCheckSafeParaPassword(ref uint password)
        {
            return _safeParaSettingMgr->CheckPassword(password);
        }

        /// <summary>
        /// 本次连接中是否已通过功能安全密码验证(0：已通过)
        /// </summary>
        public int MCheckSafeParaPassword()
        {
            return _safeParaSettingMgr->PasswordChecked ? 0 : ISafeParaSettingMgr.ErrPassword;
        }

        #endregion

        #region 读写控制器

        /// <summary>
        /// 把控制器中编号id+offset起的count个参数读到本地
        /// </summary>
        public int MRead(int id, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                int key = id + offset + i;
                object value;
                int nErr = _safeParaSettingMgr->Read(key, out value);
                if (nErr != 0)
                    return nErr;
                lock (_paras)
                {
                    if (value != null)
                        _paras[key] = Copy(value);
                    else
                        _paras.Remove(key);
                }
            }
            return 0;
        }

        /// <summary>
        /// 把本地的这些参数写到控制器；未验证密码时一个也不写
        /// </summary>
        public int MWrite(int[] ids)
        {
            if (MCheckSafeParaPassword() != 0)
                return DataSerManage.Inst().MIsDevOnline() ? ISafeParaSettingMgr.ErrPassword : -1;
            foreach (int id in ids)
            {
                object value;
                lock (_paras)
                {
                    if (!_paras.TryGetValue(id, out value))
                        continue;
                }
                int nErr = _safeParaSettingMgr->Write(id, Copy(value));
                if (nErr != 0)
                    return nErr;
            }
            return 0;
        }

        /// <summary>
        /// 功能安全参数复位(恢复出厂)，完成后触发SafeResetStatusChanged
        /// </summary>
        public int MSafeParaReset(int mode)
        {
            int nErr = _safeParaSettingMgr->Reset();
            if (nErr == 0)
                lock (_paras) { _paras.Clear(); }
            return nErr;
        }

        /// <summary>
        /// 读写结果的提示文字；operation：0 读取，1 保存
        /// </summary>
        public string MGetErrorText(string caption, int result, int operation)
        {
            string action = operation == 0 ? "读取" : "保存";
            switch (result)
            {
                case 0: return caption + action + "成功";
                case -1: return caption + action + "失败: 未连接控制器";
                case ISafeParaSettingMgr.ErrPassword: return caption + action + "失败: 未通过功能安全密码验证";
                default: return caption + action + "失败, 错误码: " + result;
            }
        }

        /// <summary>
        /// 功能安全模块所在位置：1 电柜中的安全模块，0 CTRLCOM；失败时为错误码
        /// </summary>
        public int MQuerySafeParaCabinet()
        {
            int cabinet = 0;
            int nErr = DataSerManage.Inst().MReadControlSetting("SafeParaCabinet", ref cabinet);
            return nErr != 0 ? nErr : cabinet;
        }

        /// <summary>
        /// 开始/停止实时查询安全IO状态
        /// </summary>
        public void MQuerySafeIORealTime(bool bQuery)
        {
            DataSerManage.Inst().MWriteControlSetting("SafeIORealTime", bQuery ? 1 : 0);
        }

        /// <summary>
        /// 功能安全模块的版本：系统、监控、通讯
        /// </summary>
        public int MGetSafeHardVer(ref string sysVer, ref string monVer, ref string commuVer)
        {
            int nErr = DataSerManage.Load("SafeHardVer", 0, ref sysVer);
            if (nErr == 0) nErr = DataSerManage.Load("SafeHardVer", 1, ref monVer);
            if (nErr == 0) nErr = DataSerManage.Load("SafeHardVer", 2, ref commuVer);
            return nErr;
        }

        /// <summary>
        /// 安全工具切换用的DO是否已被安全DO配置占用：返回第一个被占用的DO号，未占用时为0
        /// </summary>
        public int MSafeToolModeOccupied(short[] doNo)
        {
            M_S_SAFEIO_DOUT safeDo = new M_S_SAFEIO_DOUT();
            MGet_SP_DO(ref safeDo);
            foreach (short no in doNo)
            {
                if (no >= 1 && no <= safeDo.DO.Length && safeDo.DO[no - 1].u8Attr != 0)
                    return no;
            }
            return 0;
        }

        /// <summary>
        /// 把控制器中的全部功能安全参数导出到文件
        /// </summary>
        public int MExportFunctionSafeParaFile(string filePath)
        {
            var root = new XElement("SafePara");
            foreach (int id in _safeParaSettingMgr->Ids())
            {
                object value;
                int nErr = _safeParaSettingMgr->Read(id, out value);
                if (nErr != 0)
                    return nErr;
                var writer = new StringWriter();
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                root.Add(new XElement("Para", new XAttribute("Id", id), new XAttribute("Type", value.GetType().FullName),
                    XElement.Parse(writer.ToString())));
            }
            if (root.IsEmpty && !DataSerManage.Inst().MIsDevOnline())
                return -1;
            root.Save(filePath);
            return 0;
        }

        /// <summary>
        /// 把文件中的功能安全参数导入控制器(须已通过密码验证)
        /// </summary>
        public int MImportFunctionSafeParaFile(string filePath)
        {
            if (MCheckSafeParaPassword() != 0)
                return DataSerManage.Inst().MIsDevOnline() ? ISafeParaSettingMgr.ErrPassword : -1;
            XElement root = XElement.Load(filePath);
            foreach (XElement para in root.Elements("Para"))
            {
                Type type = typeof(MSafeParaSettingMgr).Assembly.GetType((string)para.Attribute("Type")) ?? Type.GetType((string)para.Attribute("Type"));
                if (type == null)
                    return -2;
                object value = new XmlSerializer(type).Deserialize(para.Elements().First().CreateReader());
                int nErr = _safeParaSettingMgr->Write((int)para.Attribute("Id"), value);
                if (nErr != 0)
                    return nErr;
            }
            return 0;
        }

        #endregion

        #region 本地参数

        private int Get<T>(int id, ref T value, bool bFromController)
        {
            if (bFromController)
            {
                int nErr = MRead(id, 0, 1);
                if (nErr != 0)
                    return nErr;
            }
            lock (_paras)
            {
                object v;
                if (_paras.TryGetValue(id, out v) && v is T)
                    value = (T)Copy(v);
            }
            return 0;
        }

        private int Set<T>(int id, T value)
        {
            lock (_paras) { _paras[id] = Copy(value); }
            return 0;
        }

        public int MGet_SP_Byte(int id, ref byte value, bool bFromController = false) { return Get(id, ref value, bFromController); }

        public int MSet_SP_Byte(int id, ref byte value) { return Set(id, value); }

        public int MGet_SP_UInt(int id, ref uint value, bool bFromController = false) { return Get(id, ref value, bFromController); }

        public int MSet_SP_UInt(int id, ref uint value) { return Set(id, value); }

        public int MGet_SP_UInt16(int id, ref ushort value, bool bFromController = false) { return Get(id, ref value, bFromController); }

        public int MSet_SP_UInt16(int id, ref ushort value) { return Set(id, value); }

        public int MGet_SP_DI(ref M_S_SAFEIO_DI value, bool bFromController = false) { return Get((int)MSafeParaId.SafeDI, ref value, bFromController); }

        public int MSet_SP_DI(ref M_S_SAFEIO_DI value) { return Set((int)MSafeParaId.SafeDI, value); }

        public int MGet_SP_DO(ref M_S_SAFEIO_DOUT value, bool bFromController = false) { return Get((int)MSafeParaId.SafeDO, ref value, bFromController); }

        public int MSet_SP_DO(ref M_S_SAFEIO_DOUT value) { return Set((int)MSafeParaId.SafeDO, value); }

        public int MGet_SP_STOPCONF(ref M_STOPCONF value, bool bFromController = false) { return Get((int)MSafeParaId.StopConf, ref value, bFromController); }

        public int MSet_SP_STOPCONF(ref M_STOPCONF value) { return Set((int)MSafeParaId.StopConf, value); }

        public int MGet_SP_SafeToolMode(ref M_SafeToolSetting value, bool bFromController = false) { return Get((int)MSafeParaId.SafeToolMode, ref value, bFromController); }

        public int MSet_SP_SafeToolMode(ref M_SafeToolSetting value) { return Set((int)MSafeParaId.SafeToolMode, value); }

        public int MGet_SP_SAFELOWSPEED(ref M_SAFELOWSPEED value, bool bFromController = false) { return Get((int)MSafeParaId.SafeLowSpeed, ref value, bFromController); }

        public int MSet_SP_SAFELOWSPEED(ref M_SAFELOWSPEED value) { return Set((int)MSafeParaId.SafeLowSpeed, value); }

        public int MGet_SP_IZONE_STATUS(int id, int offset, ref M_INTERFER_ZONE_STATUS value, bool bFromController = false) { return Get(id + offset, ref value, bFromController); }

        public int MSet_SP_IZONE_STATUS(int id, int offset, ref M_INTERFER_ZONE_STATUS value) { return Set(id + offset, value); }

        public int MGet_SP_IZONEPARA(int id, int offset, ref M_INTERFER_ZONE value, bool bFromController = false) { return Get(id + offset, ref value, bFromController); }

        public int MSet_SP_IZONEPARA(int id, int offset, ref M_INTERFER_ZONE value) { return Set(id + offset, value); }

        public int MGet_SP_IZONE_WOBJ(int id, int offset, ref M_INTERFER_ZONE_WOBJPARAM value, bool bFromController = false) { return Get(id + offset, ref value, bFromController); }

        public int MSet_SP_IZONE_WOBJ(int id, int offset, ref M_INTERFER_ZONE_WOBJPARAM value) { return Set(id + offset, value); }

        public int MGet_SP_ITOOLPARA(int id, int offset, ref M_INTERFER_TOOL value, bool bFromController = false) { return Get(id + offset, ref value, bFromController); }

        public int MSet_SP_ITOOLPARA(int id, int offset, ref M_INTERFER_TOOL value) { return Set(id + offset, value); }

        public int MGet_SP_ITOOL_MTCPTOOL(int id, int offset, ref M_INTERFER_ZONE_MTCPTOOLPARAM value, bool bFromController = false) { return Get(id + offset, ref value, bFromController); }

        public int MSet_SP_ITOOL_MTCPTOOL(int id, int offset, ref M_INTERFER_ZONE_MTCPTOOLPARAM value) { return Set(id + offset, value); }

        /// <summary>各轴的速度限制(编号16..23)</summary>
        public int MGet_SP_AVels(ref M_AVELS value, bool bFromController = false)
        {
            for (int i = 0; i < AxisCount; i++)
            {
                int nErr = Get((int)MSafeParaId.AVel + i, ref value.AVELS[i], bFromController);
                if (nErr != 0) return nErr;
            }
            return 0;
        }

        public int MSet_SP_AVels(ref M_AVELS value)
        {
            for (int i = 0; i < AxisCount; i++) Set((int)MSafeParaId.AVel + i, value.AVELS[i]);
            return 0;
        }

        /// <summary>各轴的位置限制(编号8..15)</summary>
        public int MGet_SP_APoses(ref M_APOSES value, bool bFromController = false)
        {
            for (int i = 0; i < AxisCount; i++)
            {
                int nErr = Get((int)MSafeParaId.APos + i, ref value.APOSES[i], bFromController);
                if (nErr != 0) return nErr;
            }
            return 0;
        }

        public int MSet_SP_APoses(ref M_APOSES value)
        {
            for (int i = 0; i < AxisCount; i++) Set((int)MSafeParaId.APos + i, value.APOSES[i]);
            return 0;
        }

        /// <summary>笛卡尔速度限制(编号26..33)</summary>
        public int MGet_SP_CVels(ref M_CVELS value, bool bFromController = false)
        {
            for (int i = 0; i < AxisCount; i++)
            {
                int nErr = Get((int)MSafeParaId.CVel + i, ref value.CVELS[i], bFromController);
                if (nErr != 0) return nErr;
            }
            return 0;
        }

        public int MSet_SP_CVels(ref M_CVELS value)
        {
            for (int i = 0; i < AxisCount; i++) Set((int)MSafeParaId.CVel + i, value.CVELS[i]);
            return 0;
        }

        /// <summary>
        /// 参数的深拷贝：本地与控制器各持一份，调用者之后改动自己的对象不影响已设置/写入的参数
        /// </summary>
        private static object Copy(object value)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
                return value;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy.SetValue(Copy(array.GetValue(i)), i);
                return copy;
            }
            object result = Activator.CreateInstance(value.GetType());
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                field.SetValue(result, Copy(field.GetValue(value)));
            return result;
        }

        #endregion
    }
}
