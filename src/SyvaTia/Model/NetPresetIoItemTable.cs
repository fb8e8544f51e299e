using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace SyvaTia.Model
{
    /// <summary>
    /// Preset I/O items of the device models, read from a JSON array of NetPresetIoItemModel.
    /// </summary>
    public class NetPresetIoItemTable
    {
        public static readonly string FilePath = Path.Combine(ComDataPath.FieldBusCfgJsonPath, "NetPresetIoItem.json");

        private readonly List<NetPresetIoItemModel> _items;

        public NetPresetIoItemTable(List<NetPresetIoItemModel> items)
        {
            _items = items ?? new List<NetPresetIoItemModel>();
        }

        /// <summary>
        /// Returns null when the file does not exist.
        /// </summary>
        public static NetPresetIoItemTable Load(string fileName)
        {
            string fullName = Path.Combine(Environment.CurrentDirectory, fileName);
            if (!File.Exists(fullName))
                return null;
            return new NetPresetIoItemTable(JsonConvert.DeserializeObject<List<NetPresetIoItemModel>>(File.ReadAllText(fullName)));
        }

        /// <summary>
        /// The items of one device model on one bus, or null when it has none.
        /// </summary>
        public List<NetPresetIoItemModel> GetPresetIoItemList(DevBusType busType, string devModel)
        {
            List<NetPresetIoItemModel> list = _items.Where(p => p.BusType == busType && p.DevModel == devModel).ToList();
            return list.Count == 0 ? null : list;
        }
    }
}
