/*
 * Builds, saves, loads and checks the CANopen configuration document. GetDocFormCache copies the
 * in-memory GlobalCANopen state into a CANopenDoc, and SaveCANopenToLocal writes that snapshot as
 * indented JSON to the field-bus file. GetDocFormJsonFile reads a document back, either from a
 * given file or from the standard CANopen path. The two duplicate checks flatten every node's
 * receive and transmit PDOs, one by mapping variable and one by COB-ID, and report the first
 * repeated value through a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Business;
using SyvaTia.Model;
using Newtonsoft.Json;

namespace DralaRa.CANopen
{
    public class CANopenDocHelper
    {
        /// <summary>
        /// 从json文件中获取 
        /// </summary>
        public static CANopenDoc GetDocFormJsonFile(string fullFileName = "")
        {
            // Any read or parse exception is logged and gives a null result, as does an empty
            // default file; callers treat null as a missing or damaged configuration.
            try
            {
                var jsonStr = string.Empty;
                if (!string.IsNullOrWhiteSpace(fullFileName))
                {
                    jsonStr = JsonHelper.ReadDataFromFileNoEncrypt(fullFileName);
                    return JsonConvert.DeserializeObject<CANopenDoc>(jsonStr);
                }

                jsonStr = FBusFileHelper.ReadFieldBusJsonData(ComDataPath.CANopenJsonFilePath);
                if (!string.IsNullOrWhiteSpace(jsonStr)) return JsonConvert.DeserializeObject<CANopenDoc>(jsonStr);
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// 地址是否有重复
        /// </summary>
        public static bool IsHasRepeatAddress(List<CANopenPDO> pdos, ref string repeatAddress)
        {
            //获取所有的映射地址
            var alladdress = new StringBuilder();
            // An extra comma after the receive part keeps it apart from the transmit part, and the
            // empty segments this creates are dropped after splitting. Example: RPDO variables a,
            // b and TPDO variable b give "a,b,,b,", which becomes the list a, b, b.
            foreach (var t in pdos)
            {
                if (t.RPDO != null) alladdress.Append(getAddress(t.RPDO) + ",");
                if (t.TPDO != null) alladdress.Append(getAddress(t.TPDO));
            }

            //判断地址是否有重复
            var arr = alladdress.ToString().Split(',');
            var adds = new List<string>();
            for (var i = 0; i < arr.Length; i++) if (!string.IsNullOrEmpty(arr[i])) adds.Add(arr[i]);
            // Reports the first key that occurs more than once, in first-seen order; repeatAddress
            // keeps the value passed in when nothing repeats.
            var rst = adds.GroupBy(p => p).Any(p => p.Count() > 1);
            if (rst) repeatAddress = adds.GroupBy(p => p).Where(p => p.Count() > 1).Select(x => x.Key).FirstOrDefault();
            return rst;
        }

        private static string getAddress(List<CANopen_PDO> models)
        {
            var address = new StringBuilder();
            foreach (var model in models)
            {
                // PDOs without mapping parameters add nothing; a null variable appends only a
                // comma, which becomes an empty segment and is ignored.
                if (model.mapParams == null) continue;
                if (model.mapParams.Count <= 0) continue;
                foreach (var param in model.mapParams) address.Append(param.variable + ",");
            }

            return address.ToString();
        }

        /// <summary>
        /// cobId是否有重复
        /// </summary>
        public static bool IsHasRepeatCobID(List<CANopenPDO> pdos, ref string repeatCobId)
        {
            //获取所有的COB-ID
            var alladdress = new List<string>();
            foreach (var t in pdos)
            {
                if (t.RPDO != null) alladdress.AddRange(getCobID(t.RPDO));
                if (t.TPDO != null) alladdress.AddRange(getCobID(t.TPDO));
            }

            //判断COB-ID是否有重复
            var rst = alladdress.GroupBy(p => p).Any(p => p.Count() > 1);
            // Comparison is exact string equality, and only the first duplicated COB-ID is
            // returned.
            if (rst) repeatCobId = alladdress.GroupBy(p => p).Where(p => p.Count() > 1).Select(x => x.Key)
                .FirstOrDefault();
            return rst;
        }

        private static List<string> getCobID(List<CANopen_PDO> models)
        {
            var addrs = new List<string>();
            foreach (var model in models) addrs.Add(model.cobId);
            return addrs;
        }

        /// <summary>
        /// 保存配置文件到本地 
        /// </summary>
        public static bool SaveCANopenToLocal(bool IsCanopenChecked)
        {
            try
            {
                // Failures in building the snapshot or in serializing it are caught, logged and
                // shown as a translated error, and the method returns false.
                var doc = GetDocFormCache(IsCanopenChecked);
                //将数据保存到Json文件
                FBusFileHelper.WriteCanopenJsonData(JsonConvert.SerializeObject(doc, Formatting.Indented));
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 从缓存更新数据
        /// </summary>
        /// <returns></returns>
        public static CANopenDoc GetDocFormCache(bool IsCanopenChecked)
        {
            var doc = new CANopenDoc();
            doc.IsValid = IsCanopenChecked;

            //主站节点号
            doc.Master = GlobalCANopen.CanOpenMaster;

            //从站节点号
            doc.SlavesNodeID = GlobalCANopen.SlavesCANopenNodeIDs.OrderBy(n => n).ToList();

            //从站设备
            doc.Devices = GlobalCANopen.CanOpenDeviceInfos.OrderBy(n => n.NodeID).ToList();

            // Each node gets a new CANopenSDO and a new list, but the SDO entries in it are the
            // same objects held by the cache.
            var sdos = GlobalCANopen.CANOpenSDOs.OrderBy(n => n.nodeID).ToList();
            var mySDOs = new List<CANopenSDO>();
            foreach (var sdo in sdos)
            {
                var mySDO = new CANopenSDO();
                mySDO.nodeID = sdo.nodeID;
                mySDO.SDO = new List<CANopen_SDO>();
                // Entries at index 0x1000 and 0x1018 are left out of the saved document; the match
                // is on the exact index text.
                foreach (var obj in sdo.SDO)
                    if (obj.index == "0x1000" || obj.index == "0x1018")
                        continue;
                    else
                        mySDO.SDO.Add(obj);

                mySDOs.Add(mySDO);
            }

            doc.SDO = mySDOs;
            // PDO entries come straight from the cache, collected into a new list sorted by node
            // ID.
            doc.PDO = GlobalCANopen.CANOpenPDOs.OrderBy(n => n.nodeID).ToList();

            return doc;
        }
    }
}
