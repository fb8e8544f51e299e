/*
 * Provides syntax checking, case normalisation and autocompletion for a robot-program code editor
 * view. CheckSyntaxFor and FormatAll clear the shared per-line result dictionaries and run each
 * line through RcInterpreter.CheckDegreeFor. They then hand the results to the view for formatting
 * and error marking. The completion methods scan the text before the caret, decide whether it is a
 * member access or a function call, and query RcInterpreter for names and snippets to load into
 * the autocomplete menu. AddMemberCompletions stores the object prefix in _checkStr, which
 * AddFunctionCompletions reuses for member-function snippets.
 */
using System;
using System.Collections.Generic;
using AutocompleteMenuNS;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System.Security;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.ExceptionServices;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.EventArgs;
using TelveRia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotGrammarParser : IGrammarParser<ICodeEditorView>
    {
        public ICodeEditorView View { get; private set; }

        public static readonly string WordsCheckPattern = @"[a-zA-Z0-9_]";
        /// <summary>
        /// Used case-insensitively: an optional L, then B, R, D or PR, then one digit in brackets;
        /// "lr[3]" matches, but "R[12]" does not, because only one digit is allowed.
        /// </summary>
        private static readonly string VariableCheckPattern = @"^[L]?(?:[BRD]|PR)\[[\d]\]+$";

        /// <summary>
        /// Keyed by line number and cleared at the start of each pass, so it holds only the latest
        /// check.
        /// </summary>
        private readonly IDictionary<int, SyntaxAnalyseResult> _analyseResults;
        private readonly IDictionary<int, IList<SyntaxError>> _syntaxErrors;

        private string _checkStr = "";
        /// <summary>
        /// Line that started the current check; TriggerGlobalCheck looks up its result.
        /// </summary>
        private int MainLineNumber { get; set; }

        /// <summary>
        /// Static, so building any parser replaces the list for every instance.
        /// </summary>
        private static IList<CaseFormator> CaseFormators { get; set; }

        public RobotGrammarParser(ICodeEditorView view)
        {
            View = view;

            _analyseResults = new Dictionary<int, SyntaxAnalyseResult>();
            _syntaxErrors = new Dictionary<int, IList<SyntaxError>>();

            // Order matters: GetCaseString uses the first formator that matches, so variable
            // patterns win over reserved words.
            CaseFormators = new List<CaseFormator>
            {
                new VariableCaseFormator(VariableCheckPattern),
                new KeywordsCaseFormator(InterpreterConfig.Instance().GetReservedWords()),
            };
        }

        public void InitParser()
        {
            // Gives the view the same reserved-word table that KeywordsCaseFormator uses.
            var syntaxWords = InterpreterConfig.Instance().GetReservedWords();
            View.SetSyntaxWords(syntaxWords);
        }

        /// <summary>
        /// This attribute lets the catch below receive corrupted-state exceptions from the
        /// interpreter, which .NET Framework otherwise does not deliver to managed catch blocks.
        /// Any failure is logged and reported, and the editor keeps running.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void CheckSyntaxFor(AddOneLineCodeEventArgs e)
        {
            try
            {
                // Order matters: the results are cleared, filled, handed to the view, and only
                // then inspected for the global check.
                InitResultCollection(e.LineNumber);
                ParseEachLine(e);
                View.FormatOneLineCodeFor((uint)e.LineNumber, _analyseResults, e.TriggerSource);
                View.MarkErrorLine(_syntaxErrors);
                TriggerGlobalCheck();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedError(@"语法检查失败");
            }
        }

        private void InitResultCollection(int lineNumber)
        {
            _analyseResults.Clear();
            _syntaxErrors.Clear();
            MainLineNumber = lineNumber;
        }

        private void ParseEachLine(AddOneLineCodeEventArgs e)
        {
            foreach (KeyValuePair<int, OneLineCode> keyValue in e.CodeLines)
            {
                // For non-Format triggers, lines numbered uint.MaxValue and null or
                // whitespace-only lines are skipped. For Format, a line that is exactly "\r\n" is
                // still analysed, while other blank or uint.MaxValue lines are skipped.
                if (e.TriggerSource != SyntaxCheckTriggerSource.Format && !NeedCheckSyntax(keyValue.Value))
                {
                    continue;
                }

                if (e.TriggerSource == SyntaxCheckTriggerSource.Format && keyValue.Value.CodeContent != "\r\n" && !NeedCheckSyntax(keyValue.Value))
                {
                    continue;
                }

                var result = RcInterpreter.CheckDegreeFor(keyValue.Value);
                RecordResult((int)keyValue.Value.LineNumber, result);
            }
        }
        
        private static bool NeedCheckSyntax(OneLineCode lineCode)
        {
            // A line numbered uint.MaxValue is never checked, nor is a null, empty or
            // whitespace-only line.
            return lineCode.LineNumber != uint.MaxValue && !string.IsNullOrWhiteSpace(lineCode.CodeContent);
        }

        private static bool HasSyntaxError(SyntaxAnalyseResult analyseResult)
        {
            return analyseResult.SyntaxErrorNum != 0;
        }

        private void RecordResult(int lineNumber, SyntaxAnalyseResult analyseResult)
        {
            // Dictionary.Add throws on a repeated line number; in CheckSyntaxFor that exception is
            // caught and logged.
            _analyseResults.Add(lineNumber, analyseResult);
        }

        /// <summary>
        /// The global check runs only when the triggering line was analysed, has a keyword list,
        /// and one of those keywords is a struct type name.
        /// </summary>
        private void TriggerGlobalCheck()
        {
            
            if(!_analyseResults.ContainsKey(MainLineNumber))
            {
                return;
            }

            if(_analyseResults.ContainsKey(MainLineNumber) && _analyseResults[MainLineNumber].Keywords == null)
            {
                return;
            }

            if (_analyseResults[MainLineNumber].Keywords.Any(variable => variable.eStrKind == StringKind.TYPE_STRUCTNAME))
            {
                GlobalCheck();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        public void GlobalCheck()
        {
        }

        public void FormatAll()
        {
            InitResultCollection(1);
            var text = View.GetCode().Text;
            // Splitting on '\n' keeps any '\r' at the end of each line, and a trailing newline
            // produces a final empty line. Unlike ParseEachLine, every piece is analysed, blank
            // ones included.
            string[] lines = text.Split('\n');

            // Numbering starts at 0 here, so the first line is stored under key 0.
            int lineNumber = 0;
            foreach (var line in lines)
            {
                OneLineCode lineCode = new OneLineCode
                {
                    LineNumber = (uint)lineNumber,
                    CodeContent = line
                };
                var result = RcInterpreter.CheckDegreeFor(lineCode);
                RecordResult(lineNumber, result);

                lineNumber++;
            }

            View.FormatAll(_analyseResults);
        }


        public string GetCaseString(string source)
        {
            // Returns the first matching formator's output: "r[1]" becomes "R[1]", and a reserved
            // word becomes its stored keyword name; anything else comes back unchanged.
            foreach (var formator in CaseFormators.Where(formator => formator.IsMatch(source)))
            {
                return formator.GetCaseString(source);
            }

            return source;
        }


        public EditorRegion GetEditingRange(string partern)
        {
            // Scans backward from the character before the caret for a run matching partern. It
            // returns null when the view reports the region invalid, and callers treat null as
            // nothing to complete.
            var region = View.GetEditorRegion(View.CurrentPosition - 1, partern, FindMode.Backward);
            return region.Valid() ? region : null;
        }

        public bool AddMemberCompletions()
        {
            // Dots and brackets are included, so a chain such as "a.b[2]." is captured whole.
            var region = GetEditingRange(@"[a-zA-Z0-9_\.\[\]]");
            if (region == null) return false;

            if (IsMemberStr(region.Text))
            {
                // Drops the trailing dot: "pos." leaves "pos", which refreshes the interpreter's
                // member list and later prefixes member-function snippets.
                _checkStr = region.Text.Remove(region.Text.Length - 1, 1);
                RcInterpreter.UpdateMebListForRobotLab(_checkStr);

                List<AutocompleteItem> items = new List<AutocompleteItem>();
                IList<string> mebNames =RcInterpreter.GetMebs();
                foreach (var mebName in mebNames)
                {
                    items.Add(new MethodAutocompleteItem(mebName)
                    {
                        ImageIndex = 4,
                        ToolTipTitle = DTOTools.GTR(@"类型"),
                        ToolTipText = DTOTools.GTR(@"成员变量")
                    });
                }
                var mebFunInfoList = RcInterpreter.GetMebFunInfos();
                foreach (var mebFunInfo in mebFunInfoList)
                {
                    items.Add(new MethodAutocompleteItem(mebFunInfo.Keyword.cName)
                    {
                        ImageIndex = 5,
                        ToolTipTitle = DTOTools.GTR(@"类型"),
                        ToolTipText = DTOTools.GTR(@"成员函数")
                    });
                }

                // Member completions live in dynamic menu slot 1.
                View.AutocompleteMenu.SetUserDynMenus(1, items);

                return true;
            }
            else
            {
                // Clears slot 1 when the text is not a member access; both branches report
                // success.
                View.AutocompleteMenu.SetUserDynMenus(1, null);
                return true;
            }
        }

        /// <summary> 刷新工程中程序文件菜单列表，以供下拉选择
        /// </summary>
        public void AddProgramFileCompletions()
        {
            // Any failure, including no active controller, is swallowed and leaves the menu as it
            // was.
            try
            {
                var rcPrj = ControllerManager.GetActiveController().GetDefaultRcProject();
                if (rcPrj == null) return;

                List<AutocompleteItem> items = new List<AutocompleteItem>();

                foreach (var file in rcPrj.Data.ProgramFiles)
                {
                    items.Add(new AutocompleteItem(file)
                    {
                        ImageIndex = 7,
                        ToolTipTitle = DTOTools.GTR(@"类型"),
                        ToolTipText = DTOTools.GTR(@"程序文件")
                    });
                }
                // Program files use slot 5, separate from member completions in slot 1.
                View.AutocompleteMenu.SetUserDynMenus(5, items);
            }
            catch (Exception)
            {

            }
        }


        public bool AddFunctionCompletions()
        {
            // Two backward scans are made. The first allows dots, so "obj.move(" reveals a member
            // call. The second stops at the dot, so it yields only "move(".
            EditorRegion beforeRegion = GetEditingRange(@"[a-zA-Z0-9_\.\(]");
            EditorRegion currentRegion = GetEditingRange(@"[a-zA-Z0-9_\(]");

            if (beforeRegion == null || currentRegion == null) return false;

            var str = currentRegion.Text.Remove(currentRegion.Text.Length - 1); //干掉“(”


            // Member calls rely on _checkStr set by an earlier AddMemberCompletions; both the
            // snippet text and the lookup key are built from it.
            if (beforeRegion.Text.Contains("."))
            {
                if (IsOtherModuleFuncStr(currentRegion.Text))
                {
                    //第三方数据类的函数
                    var funInfoList = RcInterpreter.GetMebFunInfos();

                    List<AutocompleteItem> dynSets = new List<AutocompleteItem>();
                    foreach (var funInfo in funInfoList)
                    {
                        foreach(var snippet in funInfo.Snippets)
                        dynSets.Add(new SnippetAutocompleteItem(_checkStr + "." + snippet)
                        {
                            ImageIndex = 6,
                            ToolTipTitle = DTOTools.GTR(@"类型"),
                            ToolTipText = DTOTools.GTR(@"其他模块成员函数")
                        });
                    }

                    // The key is lower-cased: _checkStr "Pos" and str "Move" give "pos.move".
                    string members = $"{_checkStr}.{str}";
                    var dynSnippets = new Dictionary<string, IList<AutocompleteItem>>
                    {
                        {members.ToLower(), dynSets}
                    };

                    View.AutocompleteMenu.SetDynSnippets(dynSnippets);
                }
            }
            else
            {
                // A plain call such as "move(" gets this module's function snippets, keyed by the
                // lower-cased name.
                if (IsFuncStr(beforeRegion.Text))
                {
                    var funInfoList = RcInterpreter.GetFunInfos();

                    List<AutocompleteItem> dynSets = new List<AutocompleteItem>();
                    foreach (var funInfo in funInfoList)
                    {
                        foreach (var snippet in funInfo.Snippets)
                        dynSets.Add(new SnippetAutocompleteItem(snippet)
                        {
                            ImageIndex = 6,
                            ToolTipTitle = DTOTools.GTR(@"类型"),
                            ToolTipText = DTOTools.GTR(@"本模块成员函数")
                        });
                    }

                    var dynSnippets = new Dictionary<string, IList<AutocompleteItem>>
                    {
                        {str.ToLower(), dynSets}
                    };

                    View.AutocompleteMenu.SetDynSnippets(dynSnippets);
                }
            }

            // Returns true whenever both regions exist, even if no snippets were set.
            return true;
        }

        /// <summary>
        /// True for two or more characters that end with a dot, contain no "..", and start with a
        /// letter or underscore. So "a." and "a.b." pass, while ".a." and "a..b." fail.
        /// </summary>
        public static bool IsMemberStr(string text)
        {
            if (text.Length < 2)  return false;
            if (text.Length >= 2 && text.EndsWith(".") && !text.Contains(@"..") && System.Text.RegularExpressions.Regex.IsMatch(text[0].ToString(), @"[a-zA-Z_]")) return true;
            return false;
        }

        public static bool IsNormalNameStr(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            if (text.Length < 1)  return false; 
            // The pattern is unanchored, so any letter anywhere is enough: "1a" matches, while
            // "123" does not.
            return System.Text.RegularExpressions.Regex.IsMatch(text, @"[A-Za-z]([A-Za-z0-9_]?)+");
        }

        public static bool IsNameWithSubStr(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            if (text.Length < 1) return false;
            // Same as IsNormalNameStr, with dots allowed after the first letter.
            return System.Text.RegularExpressions.Regex.IsMatch(text, @"[A-Za-z]([A-Za-z0-9_\.]?)+");
        }

        public static bool IsFuncStr(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            if (text.Length < 2) return false;
            if (!text.EndsWith("(")) return false;
            // Every "(" is removed, not just the last, before the name test; "move(" is tested as
            // "move".
            var tempStr = text.Replace("(", "");
            return IsNormalNameStr(tempStr);
        }

        public static bool IsOtherModuleFuncStr(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            if (text.Length < 2) return false;
            if (!text.EndsWith("(")) return false;
            var tempStr = text.Replace("(", "");
            return IsNameWithSubStr(tempStr);
        }
        

    }

    /// <summary>
    /// Base for rules that decide whether a word has a canonical spelling. Both subclasses return
    /// the input unchanged when IsMatch is false.
    /// </summary>
    public abstract class CaseFormator
    {
        /// <summary>
        /// NeedCheckCase is true when a single character is one of these punctuation, operator or
        /// space delimiters.
        /// </summary>
        public static readonly string CaseCheckPattern = @"[;\[\]\(\)\{\}\+\-\*/=#'"",\.\?\|%&~:<> ]";

        private static readonly Regex CaseCheckRegex = new Regex(CaseCheckPattern);
        protected CaseFormator() { }

        public abstract string GetCaseString(string source);

        public abstract bool IsMatch(string source);

        public static bool NeedCheckCase(char c)
        {
            return CaseCheckRegex.IsMatch(c.ToString());
        }
    }

    public class VariableCaseFormator : CaseFormator
    {
        private Regex Pattern { get; set; }

        public VariableCaseFormator(string pattern)
        {
            // IgnoreCase lets lower-case input match, so it can then be upper-cased.
            Pattern = new Regex(pattern, RegexOptions.IgnoreCase);
        }

        public override string GetCaseString(string source)
        {
            if (!IsMatch(source))
            {
                return source;
            }

            return source.ToUpper();
        }

        public override bool IsMatch(string source)
        {
            return Pattern != null && Pattern.IsMatch(source);
        }
    }

    public class KeywordsCaseFormator : CaseFormator
    {
        private IDictionary<string, SyntaxInfo> ReservedWords { get; set; }

        public KeywordsCaseFormator(IDictionary<string, SyntaxInfo> reservedWords)
        {
            ReservedWords = reservedWords;
        }

        public override string GetCaseString(string source)
        {
            if (!IsMatch(source))
            {
                return source;
            }

            // Returns the keyword's stored name; whether lookups ignore case depends on the
            // comparer of the dictionary passed in.
            return ReservedWords[source].Keyword.cName;
        }

        public override bool IsMatch(string source)
        {
            // A null table makes every word a non-match instead of throwing.
            return ReservedWords != null && ReservedWords.ContainsKey(source);
        }

    }
}
