// Stand-in for the native language module behind ILanguage (the controller SDK's translation of the
// UI's Chinese source strings). It reads the language folder beside the program, as the native module
// does: Language\Language.json names the current language and the installed ones, and
// Language\<CODE>\<CODE>.lang is the current language's package (lang, name, ver, date, entries: source
// text -> translation). The files are read again when they change. Package signatures are not checked
// here (no caller of this stand-in asks for it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace FennoRex
{
    public static unsafe class LanguageModule
    {
        /// <summary>One installed language as Language.json lists it.</summary>
        public class LanguageEntry
        {
            public string Code = "";
            public string Name = "";
            public bool IsFactory;
        }

        private static readonly object _sync = new object();
        private static DateTime _indexTime = DateTime.MinValue, _packageTime = DateTime.MinValue;
        private static string _folder;
        private static Dictionary<string, object> _index = new Dictionary<string, object>();
        private static Dictionary<string, string> _entries = new Dictionary<string, string>();

        /// <summary>The language folder: Language beside the program.</summary>
        public static string Folder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");

        /// <summary>The text in the current language; the text itself when the package has no entry for it.</summary>
        public static string GetEntrySimple(ILanguage* language, string text)
        {
            if (language == null || text == null)
            {
                return text;
            }
            lock (_sync)
            {
                Refresh();
                string translated;
                return _entries.TryGetValue(text, out translated) && !string.IsNullOrEmpty(translated) ? translated : text;
            }
        }

        /// <summary>Language.json: its versions, whether a language was chosen, the current code and the installed languages.</summary>
        public static void GetLanguageInfo(ILanguage* language, out string version, out string packageVersion, out bool isInit,
            out string currentCode, out List<LanguageEntry> items)
        {
            lock (_sync)
            {
                Refresh();
                version = Text(_index, "Version");
                packageVersion = Text(_index, "PackageVersion");
                currentCode = Text(_index, "Current");
                isInit = currentCode.Length > 0;
                items = new List<LanguageEntry>();
                object list;
                if (_index.TryGetValue("Languages", out list) && list is IEnumerable)
                {
                    foreach (object item in (IEnumerable)list)
                    {
                        var fields = item as Dictionary<string, object>;
                        if (fields == null) continue;
                        object factory;
                        items.Add(new LanguageEntry
                        {
                            Code = Text(fields, "Code"),
                            Name = Text(fields, "Name"),
                            IsFactory = fields.TryGetValue("IsFactory", out factory) && factory is bool && (bool)factory,
                        });
                    }
                }
            }
        }

        private static void Refresh()
        {
            string folder = Folder;
            string indexFile = Path.Combine(folder, "Language.json");
            DateTime indexTime = File.Exists(indexFile) ? File.GetLastWriteTimeUtc(indexFile) : DateTime.MinValue;
            if (folder != _folder || indexTime != _indexTime)
            {
                _folder = folder;
                _indexTime = indexTime;
                _index = indexTime == DateTime.MinValue ? new Dictionary<string, object>() : Read(indexFile);
                _packageTime = DateTime.MinValue;
                _entries = new Dictionary<string, string>();
            }
            string code = Text(_index, "Current");
            string packageFile = Path.Combine(folder, code, code + ".lang");
            DateTime packageTime = code.Length > 0 && File.Exists(packageFile) ? File.GetLastWriteTimeUtc(packageFile) : DateTime.MinValue;
            if (packageTime != _packageTime)
            {
                _packageTime = packageTime;
                _entries = new Dictionary<string, string>();
                object entries;
                if (packageTime != DateTime.MinValue && Read(packageFile).TryGetValue("entries", out entries) && entries is Dictionary<string, object>)
                {
                    foreach (KeyValuePair<string, object> entry in (Dictionary<string, object>)entries)
                    {
                        _entries[entry.Key] = Convert.ToString(entry.Value);
                    }
                }
            }
        }

        private static Dictionary<string, object> Read(string file)
        {
            return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(file)) ?? new Dictionary<string, object>();
        }

        private static string Text(Dictionary<string, object> fields, string name)
        {
            object value;
            return fields.TryGetValue(name, out value) && value != null ? Convert.ToString(value) : "";
        }
    }
}
