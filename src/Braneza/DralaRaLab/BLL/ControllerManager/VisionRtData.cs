/*
 * Caches values of monitored variables grouped by position. VarType, TaskId, ModuleName and
 * FunctionName identify a task item, and PositionInfo.Equal compares those four fields. Add merges
 * incoming variables into the item at the same position or appends a new item. FindVarVal finds
 * one variable by position and name, and Reformat recounts the variables and drops empty items.
 * ItemCount and VarCount are stored counts that these methods keep in step with the lists.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// VarMonitorJsonObj 数据结构
    /// {
    /// "ItemCount":1,
    /// "Items": [
    ///  {
    ///   "VarType":0,
    ///   "TaskId":2,
    ///   "ModuleName":"Module2","FunctionName":"Function35","VarCount":2,
    ///   "Vars":
    ///   {"theta":3.89029659232586,"x":-202.0630251096645}
    ///  }
    /// ]
    ///}
    /// </summary>
    public class VarMonitorJsonObj
    {
        public int ItemCount = 0;
        public List<MonitorVarTaskItem> Items = new List<MonitorVarTaskItem>();

        /// <summary>
        /// Recounts every item first, then removes empty items from the back so RemoveAt does not
        /// shift indices still to be visited.
        /// </summary>
        public void Reformat()
        {
            foreach (var item in Items)
            {
                item.VarCount = item.Vars.Count;
            }

            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (Items[i].VarCount == 0)
                {
                    Items.RemoveAt(i);
                }
            }

            ItemCount = Items.Count;
        }

        public void Clear()
        {
            Items.Clear();
            ItemCount = 0;
        }

        public void Add(MonitorVarTaskItem item)
        {
            if (item == null)
            {
                return;
            }
            // The first item at the same position takes the merge, and incoming values overwrite
            // existing keys. For example, cached {x:1} plus incoming {x:2, y:3} gives {x:2, y:3}
            // with VarCount 2.
            foreach (var cacheItem in Items)
            {
                if (!PositionInfo.Equal(item, cacheItem))
                {
                    continue;
                }
                foreach (var kv in item.Vars)
                {
                    if (cacheItem.Vars.ContainsKey(kv.Key))
                    {
                        cacheItem.Vars[kv.Key] = kv.Value;
                    }
                    else
                    {
                        cacheItem.Vars.Add(kv.Key, kv.Value);
                        // VarCount changes only when a new key is added, because overwriting a key
                        // keeps the count the same.
                        cacheItem.VarCount = cacheItem.Vars.Count;
                    }
                }
                return;
            }
            // The caller's item object is stored itself, so later changes to it also show in the
            // cache.
            Items.Add(item);
            ItemCount = Items.Count;
        }

        /// <summary>
        /// Looks up only the first key enumerated from inItem.Vars. It returns null when inItem has
        /// no variables, the key is blank or no item matches, so those cases look the same as a
        /// stored null value.
        /// </summary>
        public object FindVarVal(MonitorVarTaskItem inItem)
        {
            if (inItem.Vars.Count == 0)
            {
                return null;
            }

            string key = "";
            foreach (var kv in inItem.Vars)
            {
                key = kv.Key;
                break;
            }

            if (String.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            // If an item at the matching position lacks the key, the search goes on through the
            // remaining items.
            foreach (var cacheItem in Items)
            {
                if (!PositionInfo.Equal(cacheItem, inItem))
                {
                    continue;
                }
                if (cacheItem.Vars.ContainsKey(key))
                {
                    return cacheItem.Vars[key];
                }
            }

            return null;
        }
    }

    public class MonitorVarTaskItem
    {
        public int VarType = 0;
        public int TaskId = 0;
        public string ModuleName = "";
        public string FunctionName = "";
        public int VarCount = 0;
        public Dictionary<string, object> Vars = new Dictionary<string, object>();
    }

    public class PositionInfo
    {
        public int VarType = 0;
        public int TaskId = 0;
        public string ModuleName = "";
        public string FunctionName = "";

        /// <summary>
        /// Copies only the four position fields and leaves the variables behind.
        /// </summary>
        public void FromItem(MonitorVarTaskItem item)
        {
            VarType = item.VarType;
            TaskId = item.TaskId;
            ModuleName = item.ModuleName;
            FunctionName = item.FunctionName;
        }

        /// <summary>
        /// String comparison is case-sensitive, and a null argument throws NullReferenceException.
        /// </summary>
        public static bool Equal(MonitorVarTaskItem itemA, MonitorVarTaskItem itemB)
        {
            return (itemA.VarType == itemB.VarType &&
                itemA.TaskId == itemB.TaskId &&
                itemA.ModuleName == itemB.ModuleName &&
                itemA.FunctionName == itemB.FunctionName);
        }
    }
}
