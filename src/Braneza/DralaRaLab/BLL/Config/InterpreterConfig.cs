using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.InterpreterSyntax;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>
    /// The reserved words of the robot language that the code editor colours, formats and
    /// completes: the interpreter's commands and the commands that installed plug-ins add.
    /// A plug-in's interpreter file is XML: each &lt;Keyword Name="..." SyntaxTip="..."
    /// Annotation="..."/&gt; element (at any depth) is one command.
    /// </summary>
    public class InterpreterConfig
    {
        private static readonly InterpreterConfig _instance = new InterpreterConfig();

        private readonly Dictionary<string, List<SyntaxInfo>> _pluginWords = new Dictionary<string, List<SyntaxInfo>>();

        public static InterpreterConfig Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The interpreter's commands, then the plug-ins' commands, by name (the first of a name wins).
        /// </summary>
        public IDictionary<string, SyntaxInfo> GetReservedWords()
        {
            var words = new Dictionary<string, SyntaxInfo>();
            foreach (StrInfo keyword in RcInterpreter.GetKeywords())
            {
                if (keyword == null || string.IsNullOrEmpty(keyword.cName) || words.ContainsKey(keyword.cName)) continue;
                words[keyword.cName] = new SyntaxInfo { Keyword = keyword, TipInfo = new List<TipInfo>(), Snippets = new List<string>() };
            }
            lock (_pluginWords)
            {
                foreach (SyntaxInfo info in _pluginWords.Values.SelectMany(l => l))
                {
                    if (!words.ContainsKey(info.Keyword.cName)) words[info.Keyword.cName] = info;
                }
            }
            return words;
        }

        /// <summary>
        /// Reads the commands of a plug-in's interpreter file; they replace what the plug-in added before.
        /// </summary>
        public void AddByParseFromPluginInterpreterConfig(string pluginId, string configPath)
        {
            var list = new List<SyntaxInfo>();
            foreach (XElement e in XDocument.Load(configPath).Descendants("Keyword"))
            {
                string name = (string)e.Attribute("Name");
                if (string.IsNullOrWhiteSpace(name)) continue;
                string tip = (string)e.Attribute("SyntaxTip") ?? name;
                string annotation = (string)e.Attribute("Annotation") ?? string.Empty;
                list.Add(new SyntaxInfo
                {
                    Keyword = new StrInfo(name.Trim(), StringKind.TYPE_KEYWORD),
                    TipInfo = new List<TipInfo> { new TipInfo { SyntaxTip = tip, Annotation = annotation } },
                    Snippets = new List<string> { tip },
                });
            }
            lock (_pluginWords) { _pluginWords[pluginId] = list; }
        }

        /// <summary>
        /// Forgets the commands a plug-in added.
        /// </summary>
        public void RemoveByParseFromPluginInterpreterConfig(string pluginId)
        {
            lock (_pluginWords) { _pluginWords.Remove(pluginId); }
        }
    }
}
