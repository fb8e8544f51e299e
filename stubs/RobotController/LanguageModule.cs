// Stand-in for the native language module behind ILanguage: the translation of the UI's Chinese source
// strings into the current language. As the native module does, it reads the current language's package
// from the language folder beside the program, Language\<CODE>\<CODE>.lang (lang, name, ver, date, entries:
// source text -> translation), again when the file changes. Package signatures are not checked here (no
// caller of this stand-in asks for it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace FennoRex
{
    public static class LanguageModule
    {
        private static readonly object _sync = new object();
        private static string _file;
        private static DateTime _time;
        private static Dictionary<string, string> _entries = new Dictionary<string, string>();

        /// <summary>The language folder: Language beside the program.</summary>
        public static string Folder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");

        /// <summary>The text in the language with that code; the text itself when its package has no entry for it.</summary>
        public static string GetEntrySimple(string code, string text)
        {
            if (string.IsNullOrEmpty(code) || text == null)
            {
                return text;
            }
            lock (_sync)
            {
                string file = Path.Combine(Folder, code, code + ".lang");
                DateTime time = File.Exists(file) ? File.GetLastWriteTimeUtc(file) : DateTime.MinValue;
                if (file != _file || time != _time)
                {
                    _file = file;
                    _time = time;
                    _entries = time == DateTime.MinValue ? new Dictionary<string, string>() : Read(file);
                }
                string translated;
                return _entries.TryGetValue(text, out translated) && !string.IsNullOrEmpty(translated) ? translated : text;
            }
        }

        /// <summary>
        /// A language package file as it stands: its header (lang, name, ver, date) and its entries;
        /// false, with nothing filled, when the file is missing.
        /// </summary>
        public static bool ReadPackage(string file, out string lang, out string name, out string ver, out string date, out Dictionary<string, string> entries)
        {
            lang = name = ver = date = "";
            entries = new Dictionary<string, string>();
            if (!File.Exists(file)) return false;
            var package = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(file)) ?? new Dictionary<string, object>();
            object value;
            if (package.TryGetValue("lang", out value)) lang = Convert.ToString(value);
            if (package.TryGetValue("name", out value)) name = Convert.ToString(value);
            if (package.TryGetValue("ver", out value)) ver = Convert.ToString(value);
            if (package.TryGetValue("date", out value)) date = Convert.ToString(value);
            entries = Read(file);
            return true;
        }

        private static Dictionary<string, string> Read(string file)
        {
            var entries = new Dictionary<string, string>();
            var package = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(file));
            object list;
            if (package != null && package.TryGetValue("entries", out list) && list is Dictionary<string, object>)
            {
                foreach (KeyValuePair<string, object> entry in (Dictionary<string, object>)list)
                {
                    entries[entry.Key] = Convert.ToString(entry.Value);
                }
            }
            return entries;
        }
    }
}
