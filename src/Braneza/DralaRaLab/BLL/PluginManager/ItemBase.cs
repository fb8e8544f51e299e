/*
 * Describes plugins as Json.NET-serializable data: ItemBase holds Id and Name, and PluginBase adds
 * the descriptor fields read from configuration. PluginParamsItem adds runtime-only state marked
 * [JsonIgnore], so it is never written to or read from JSON, and defines value equality.
 * PluginRoot wraps the list of items with a count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System;
using Newtonsoft.Json.Linq;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    [Serializable]
    public abstract class ItemBase
    {
        public string Id { set; get; }
        public string Name { set; get; }
    }

    [Serializable]
    public abstract class PluginBase : ItemBase
    {
        public string ViewName { set; get; }
        public string PluginRole { set; get; }
        public bool IsPageGroup { set; get; }
        public string GroupText { set; get; }
        public string EntranceLibName { set; get; }
        public string LibName { set; get; }
        public string FullName { set; get; }
        /// <summary>
        /// Excluded from JSON, yet still part of the equality test below.
        /// </summary>
        [JsonIgnore]
        public string InvokeLibName { set; get; }
        public string ModelModule { set; get; }
        public string ManagerModule { set; get; }
        public string PCCmdConfig { set; get; }
        public string CmdConfig { set; get; }
        public string ErrorCodeConfig { set; get; }
        public string KeyWords { set; get; }
        public string Version { set; get; }
        public int OptionPanelExistStatus { set; get; }
        public string OptionPanelIco { set; get; }
        public int Status { set; get; }
        public string Description { set; get; }
        public List<ActivitybarItem> Activitybar { set; get; }
    }

    [Serializable]
    public class PluginParamsItem : PluginBase
    {
        [JsonIgnore]
        public string StorePath { set; get; }
        /// <summary>
        /// Path fragments: InterpreterFile, ErroCodeInfo, Language and Manual start with a
        /// backslash, PluginFile does not, and LoadLibPath ends with one.
        /// </summary>
        [JsonIgnore]
        public string PluginFile { set; get; } = @"Plugins";
        [JsonIgnore]
        public string InterpreterFile { set; get; } = @"\Interpreter";
        [JsonIgnore]
        public string ErroCodeInfo { set; get; } = @"\ErroCodeInfo";
        [JsonIgnore]
        public string Language { set; get; } = @"\Language";
        [JsonIgnore]
        public string Manual { set; get; } = @"\Manual";
        [JsonIgnore]
        public Type ViewType { get; set; }
        [JsonIgnore]
        public string IsAvailable { set; get; }
        [JsonIgnore]
        public string PluginPackageName { set; get; }
        [JsonIgnore]
        public bool IsSelecte { set; get; } = false;
        [JsonIgnore]
        public string LoadLibPath { set; get; } = @"Platform\";

        /// <summary>
        /// Same reference is equal and one null is not. Matching Id and Name is enough; otherwise
        /// Id plus ViewName, EntranceLibName, FullName, InvokeLibName and Version must all match.
        /// For example, items with Id "a" and different Names are still equal if those five fields
        /// agree. All comparisons use ordinal string equality.
        /// </summary>
        public static bool operator ==(PluginParamsItem p1, PluginParamsItem p2)
        {
            // The object casts call reference equality and keep this operator from recursing into
            // itself.
            if ((object)p1 == (object)p2)
            {
                return true;
            }
            if ((object)p1 == null || (object)p2 == null)
            {
                return false;
            }
            if (p1.Id == p2.Id && p1.Name == p2.Name)
            {
                return true;
            }
            return p1.Id == p2.Id && p1.ViewName == p2.ViewName && p1.EntranceLibName == p2.EntranceLibName &&
                p1.FullName == p2.FullName && p1.InvokeLibName == p2.InvokeLibName && p1.Version == p2.Version;
        }

        public static bool operator !=(PluginParamsItem p1, PluginParamsItem p2)
        {
            return !(p1 == p2);
        }

        /// <summary>
        /// Same rules as ==, including the Id and Name shortcut, so == and Equals agree on the
        /// same pair.
        /// </summary>
        public override bool Equals(object obj)
        {
            PluginParamsItem v2 = obj as PluginParamsItem;

            if ((object)v2 != null)
            {
                return this == v2;
            }

            return false;
        }

        /// <summary>
        /// Uses the Id hash, since every pair of items that compare equal shares the same Id.
        /// </summary>
        public override int GetHashCode()
        {
            return (Id == null ? 0 : Id.GetHashCode());
        }
    }

    public class PluginRoot
    {
        /// <summary>
        /// The list starts empty and never null; PluginCount is a separate field, and nothing here
        /// keeps it equal to PluginParams.Count.
        /// </summary>
        public PluginRoot()
        {
            this.PluginCount = 0;
            this.PluginParams = new List<PluginParamsItem>();
        }

        public int PluginCount { set; get; }
        public List<PluginParamsItem> PluginParams { set; get; }
    }
}
