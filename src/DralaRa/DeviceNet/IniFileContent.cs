/*
 * Stores parsed INI content as section name mapped to a key/value collection; HasKey checks for a
 * section before the indexer read, because a missing key makes the dictionary getter throw.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DralaRa.DeviceNet
{
    /// <summary>
    /// Ini文件，section段内中每行内容
    /// </summary>
    public class IniFileContent
    {
        /// <summary>
        /// Ini文件，content 的具体内容
        /// </summary>
        public Dictionary<string, NameValueCollection> SectionCollection
        {
            get { return _sectionCollection; }
        }

        /// <summary>
        /// Ini文件，section段内中每行内容
        /// </summary>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public NameValueCollection this[string sKey]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown section, while the setter adds a new
                // section or replaces an existing one.
                return _sectionCollection[sKey];
            }
            set
            {
                _sectionCollection[sKey] = value;
            }
        }

        /// <summary>
        /// 是否包含指定section名称的值
        /// </summary>
        /// <param name="key">section名称</param>
        /// <returns>是否存在标识</returns>
        public bool HasKey(string key)
        {
            return _sectionCollection.ContainsKey(key);
        }

        /// <summary>
        /// Keys are kept exactly as given, so lookups are case-sensitive unless callers normalize
        /// the names.
        /// </summary>
        private Dictionary<string, NameValueCollection> _sectionCollection = new Dictionary<string, NameValueCollection>();
    }

}
