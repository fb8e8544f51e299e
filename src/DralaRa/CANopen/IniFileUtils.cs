/*
 * Holds a parsed INI file as a map from section name to that section's key/value pairs, plus a
 * small pair of line number and line text.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DralaRa.CANopen
{
    class IniFileContent
    //对应一个ini文件,管理一个ini文件的数据
    {
        private Dictionary<string, NameValueCollection> _sectionCollection = new Dictionary<string, NameValueCollection>();

        public Dictionary<string, NameValueCollection> SectionCollection
        {
            get { return _sectionCollection; }
        }


        public NameValueCollection this[string sKey]
        {
            // Reading a missing section throws KeyNotFoundException, so check HasKey first.
            // Assigning adds the section or replaces it.
            get { return _sectionCollection[sKey]; }
            set { _sectionCollection[sKey] = value; }
        }

        public bool HasKey(string key)
        {
            return _sectionCollection.ContainsKey(key);
        }

    }

    class IniLineInfo
    {
        public int    LineNum  = 0;
        public string LineString   = "";
    }
}
