/*
 * Configures a ScintillaNET editor for a robot script language that is lexed as Python. It also
 * implements the editing helpers built on that editor: brace highlighting, jumping between and
 * selecting angle-bracket edit blocks and square-bracket parameters, whole-word highlighting of a
 * string, one-line copy and cut, and deciding when a tooltip or the completion menu may appear.
 * Setup runs in order. The constructor fills the brace maps, and InitStyle (called after
 * CompleteMenu is assigned) sets the lexer, the freed shortcut keys and the completion images.
 * SetEditorStyle then applies the theme colours, and SetSyntaxWords supplies keywords, completion
 * items and snippets. Most helpers read the caret or selection from Wnd and write selections or
 * indicators back to it.
 */
using AutocompleteMenuNS;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Start and end character positions of a match; the default (0,0), where cpMin equals cpMax,
    /// is what Find returns when nothing is found.
    /// </summary>
    public struct CharRange
    {
        public int cpMin;
        public int cpMax;
        public CharRange(int Min, int Max)
        {
            cpMin = Min;
            cpMax = Max;
        }
    }

    /// <summary>
    /// Holds the single Scintilla window it styles, the completion menus and the brace table used
    /// by the brace helpers.
    /// </summary>
    class RobotLanguageStyleAdapter : IStyleAdapter<Scintilla>
    {

        #region 构造

        public RobotLanguageStyleAdapter(Scintilla wnd)
        {
            Wnd = wnd;
            // Brace gets a left-to-right and a right-to-left map of character codes; IsBrace,
            // GetBracePos and GetMatchBrace answer from these maps, so a new pair needs an entry
            // in both.
            Brace = new Brace();
            Brace.SetBraces(new Dictionary<int, int>
            {
                {40,41},// ( )
                {91,93}, // [ ]
                {123,125}, // { }
                {60,62}// < >
            }, new Dictionary<int, int>
            {
                {41,40}, // ( )
                {93,91}, // [ ]
                {125,123},// { }
                {62,60}// < >
            });
        }

        #endregion 构造
        #region 样式设置

        /// <summary>
        /// Fold symbols go in margin 3; marker numbers 25 to 31 are the range Scintilla reserves
        /// for its folder markers, which SetFoldMarginStyle recolours.
        /// </summary>
        private const int FoldMargin = 3;
        private const int FoldMarkStart = 25;
        private const int FoldMarkEnd = 31;
        private const int FoldMarginWidth = 12;
        private const int BreakpointMargin = 1;  // 断点页边距
        private const int BreakpointMark = 0;  // 断点标记编号
        private const int RunLineMark = 1;  // 当前行标记编号
        private const int StartLineMark = 2;  // 当前行标记编号
        /// <summary>
        /// Each mask sets the bit whose index is the marker number: 0x01 is marker 0, 0x02 is
        /// marker 1 and 0x04 is marker 2, so the breakpoint margin shows exactly these three
        /// markers.
        /// </summary>
        private const uint BreakpointMarkMask = 0x01;  // 断点标记掩码
        private const uint RunLineMarkMask = 0x02;  // 当前行标记掩码
        private const uint StartLineMarkMask = 0x04;  // 当前行标记掩码
        private const int BreakpointMarginWidth = 20;  // 断点页宽度
        private const int CaretLineBackColorAlpha = 90;

        private const int ErrorIndicator = 0; // 错误指示的序号
        private const int SameWithSelectionIndicator = 1; //选中与编辑区中高亮相同字符串的指示器

        private const int MaxScrollWidth = 1000; // 水平滚动条滚动宽度
        /// <summary>
        /// IsValidEditBlock rejects blocks whose end minus start is 16 or more, so an angle block
        /// can span at most 16 characters including both brackets.
        /// </summary>
        private const int MaxBraceLength = 16; //编辑块最大长度
        /// <summary>
        /// Caret position seen by the last UpdateBraceMatching call; it starts at 0, so a first
        /// call with the caret at 0 returns without highlighting.
        /// </summary>
        private int LastCaretPos { get; set; } = 0;
        private Brace Brace { get; set; }

        /// <summary>
        /// Remembers which breakpoint image is current so SetBreakpointMarginStyle re-applies the
        /// same one whenever styles are set again.
        /// </summary>
        bool _breakpointFlag = true;
        public Scintilla Wnd { get; private set; }
        public AutocompleteMenu CompleteMenu { get; set; }
        public AutocompleteMenu DynCompleteMenu { get; set; }

        public void InitStyle()
        {
            // 设置词法分析器为Python
            Wnd.Lexer = Lexer.Python;
            Wnd.ScrollWidth = MaxScrollWidth;
            Wnd.EdgeColumn = MaxScrollWidth;
            // 取消以下系统快捷键以使主窗口的快捷键能够正常被接收
            Wnd.ClearCmdKey(Keys.Control | Keys.S);
            Wnd.ClearCmdKey(Keys.Control | Keys.Q);
            Wnd.ClearCmdKey(Keys.Control | Keys.W);
            Wnd.ClearCmdKey(Keys.Control | Keys.E);
            Wnd.ClearCmdKey(Keys.Control | Keys.R);
            Wnd.ClearCmdKey(Keys.Control | Keys.O);
            Wnd.ClearCmdKey(Keys.Control | Keys.P);
            Wnd.ClearCmdKey(Keys.Control | Keys.F);
            Wnd.ClearCmdKey(Keys.Control | Keys.G);
            Wnd.ClearCmdKey(Keys.Control | Keys.H);
            Wnd.ClearCmdKey(Keys.Control | Keys.K);
            Wnd.ClearCmdKey(Keys.Control | Keys.B);
            Wnd.ClearCmdKey(Keys.Control | Keys.N);
            Wnd.ClearCmdKey(Keys.Control | Keys.LButton | Keys.MButton | Keys.Space);
            Wnd.ClearCmdKey(Keys.Control | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space);
            Wnd.ClearCmdKey(Keys.Control | Keys.X);
            Wnd.ClearCmdKey(Keys.Control | Keys.V);
            // Turns off Scintilla's built-in context menu.
            Wnd.UsePopup(false);
            Wnd.UseTabs = false;

            // Image order matters: snippets use index 0 and keyword completions use index 1 (see
            // CreateSnippetsFor and SetAutocompleteItems).
            var ProgImg = new ImageList();
            ProgImg.Images.Add(Properties.Resources.Reserved);
            ProgImg.Images.Add(Properties.Resources.CompleteTypeKeyword);
            ProgImg.Images.Add(Properties.Resources.CompleteTypeVar);
            ProgImg.Images.Add(Properties.Resources.CompleteTypeLabel);
            ProgImg.Images.Add(Properties.Resources.CompleteTypeMebVar);
            ProgImg.Images.Add(Properties.Resources.CompleteTypeMebFun);
            ProgImg.Images.Add(Properties.Resources.CompleteTypeFun);
            ProgImg.Images.Add(Properties.Resources.ProgramFile);
            ProgImg.Images.Add(Properties.Resources.CompleteTypeMechunit);

            // CompleteMenu must be assigned before InitStyle runs, since it is used here without a
            // null check.
            CompleteMenu.ImageList = ProgImg;
            CompleteMenu.SetAutocompleteMenu(Wnd, CompleteMenu);
        }

        /// <summary>
        /// Order is required: SetCommonStyle ends with StyleClearAll, which copies the default
        /// style over every style, so the margin, lexer and menu styles have to be applied after it
        /// or they would be overwritten.
        /// </summary>
        public void SetEditorStyle(CodeEditorStyle style)
        {
            SetCommonStyle(style);
            SetFoldMarginStyle(style);
            SetBreakpointMarginStyle(style);
            SetLineNumberMarginStyle(style);
            SetLexerStyle(style);
            SetAutoCompleteMenuStyle(style);
        }

        private void SetCommonStyle(CodeEditorStyle style)
        {
            Wnd.StyleResetDefault();
            Wnd.Styles[Style.Default].Font = "Consolas";
            Wnd.Styles[Style.Default].Size = 10;
            Wnd.Styles[Style.Default].BackColor = Color.FromArgb(style.EditorDefaultBackColor);
            Wnd.Styles[Style.Default].ForeColor = Color.FromArgb(style.EditorDefaultForeColor);
            // Copies the default font and colours to all styles; the brace styles below must be
            // set after this call.
            Wnd.StyleClearAll();
            Wnd.Styles[Style.BraceLight].BackColor = Color.LightGreen;
            Wnd.Styles[Style.BraceLight].ForeColor = Color.Red;
            Wnd.Styles[Style.BraceBad].ForeColor = Color.Red;


            Wnd.CaretLineVisible = true;
            Wnd.CaretForeColor = Color.FromArgb(style.EditorDefaultForeColor);
            Wnd.CaretLineBackColorAlpha = CaretLineBackColorAlpha;
            Wnd.CaretLineBackColor = Color.LightBlue;

            Wnd.Indicators[ErrorIndicator].ForeColor = Color.Red;

            Wnd.MouseSelectionRectangularSwitch = true;
            // Indicator 1 draws the translucent orange box that IndicatTheSameString fills; Under
            // keeps it beneath the characters.
            var sameWithSelection = Wnd.Indicators[SameWithSelectionIndicator];
            sameWithSelection.ForeColor = Color.DarkOrange;
            sameWithSelection.Alpha = 100;
            sameWithSelection.Style = IndicatorStyle.RoundBox;
            sameWithSelection.Under = true;
        }

        private void SetFoldMarginStyle(CodeEditorStyle style)
        {
            Wnd.SetFoldMarginColor(true, Color.FromArgb(style.EditorDefaultBackColor));
            Wnd.SetFoldMarginHighlightColor(true, Color.FromArgb(style.EditorDefaultBackColor));

            // Configure a margin to display folding symbols  
            for (int i = FoldMarkStart; i <= FoldMarkEnd; i++)
            {
                // Folder marker symbols use the theme colours swapped: the editor background
                // colour as foreground and the editor foreground colour as background.
                Wnd.Markers[i].SetForeColor(Color.FromArgb(style.EditorDefaultBackColor));
                Wnd.Markers[i].SetBackColor(Color.FromArgb(style.EditorDefaultForeColor));
            }
            // Enables folding in the lexer; without the fold property no fold points are computed
            // for the margin to show.
            Wnd.SetProperty("fold", "1");
            Wnd.SetProperty("fold.compact", "1");

            Wnd.Margins[FoldMargin].Type = MarginType.Symbol;
            // MaskFolders limits this margin to the folder markers, which keeps the breakpoint
            // markers out of it.
            Wnd.Margins[FoldMargin].Mask = Marker.MaskFolders;
            Wnd.Margins[FoldMargin].Sensitive = true;
            Wnd.Margins[FoldMargin].Cursor = MarginCursor.Arrow;
            Wnd.Margins[FoldMargin].Width = FoldMarginWidth;

            // Configure folding markers with respective symbols  
            Wnd.Markers[Marker.FolderEnd].Symbol = MarkerSymbol.BoxPlusConnected;
            Wnd.Markers[Marker.FolderOpenMid].Symbol = MarkerSymbol.BoxMinusConnected;
            Wnd.Markers[Marker.FolderMidTail].Symbol = MarkerSymbol.TCorner;
            Wnd.Markers[Marker.FolderTail].Symbol = MarkerSymbol.LCorner;
            Wnd.Markers[Marker.FolderSub].Symbol = MarkerSymbol.VLine;
            Wnd.Markers[Marker.Folder].Symbol = MarkerSymbol.BoxPlus;
            Wnd.Markers[Marker.FolderOpen].Symbol = MarkerSymbol.BoxMinus;
            Wnd.SetFoldFlags(FoldFlags.LineBeforeContracted | FoldFlags.LineAfterContracted);
            // With these flags the control itself shows fold points, toggles them on margin clicks
            // and updates them when text changes.
            Wnd.AutomaticFold = (AutomaticFold.Show | AutomaticFold.Click | AutomaticFold.Change);
        }

        private void SetBreakpointMarginStyle(CodeEditorStyle style)
        {
            // Margin 1 is clickable (Sensitive) and, through the combined mask, displays only
            // markers 0, 1 and 2.
            var margin = Wnd.Margins[BreakpointMargin];
            margin.Width = BreakpointMarginWidth;
            margin.Sensitive = true;
            margin.Type = MarginType.Symbol;
            margin.Cursor = MarginCursor.Arrow;
            margin.BackColor = Color.FromArgb(style.MarginBackColor);
            margin.Mask = BreakpointMarkMask | RunLineMarkMask | StartLineMarkMask;
            var breakpointMarker = Wnd.Markers[BreakpointMark];
            breakpointMarker.Symbol = MarkerSymbol.RgbaImage;
            breakpointMarker.DefineRgbaImage(_breakpointFlag ? new Bitmap(Properties.Resources.Breakpoint) : new Bitmap(Properties.Resources.BreakpointDisable));
            breakpointMarker = Wnd.Markers[StartLineMark];
            breakpointMarker.Symbol = MarkerSymbol.RgbaImage;
            breakpointMarker.DefineRgbaImage(new Bitmap(Properties.Resources.CurrentLine));
            breakpointMarker = Wnd.Markers[RunLineMark];
            breakpointMarker.Symbol = MarkerSymbol.RgbaImage;
            breakpointMarker.DefineRgbaImage( new Bitmap(Properties.Resources.RunLineMark));
        }

        /// <summary>
        /// Redefines only marker 0's image; lines already carrying marker 0 pick up the new image
        /// because the image belongs to the marker definition, and the flag is kept for later
        /// restyling.
        /// </summary>
        public void SetBreakpointFlag(bool enable)
        {
            _breakpointFlag = enable;
            var breakpointMarker = Wnd.Markers[BreakpointMark];
            breakpointMarker.Symbol = MarkerSymbol.RgbaImage;
            breakpointMarker.DefineRgbaImage(enable ? new Bitmap(Properties.Resources.Breakpoint) : new Bitmap(Properties.Resources.BreakpointDisable));
        }

        private void SetLineNumberMarginStyle(CodeEditorStyle style)
        {
            Wnd.Styles[Style.LineNumber].BackColor = Color.FromArgb(style.MarginBackColor);
            Wnd.Styles[Style.LineNumber].ForeColor = Color.FromArgb(style.MarginForeColor);
        }

        private void SetLexerStyle(CodeEditorStyle style)
        {
            Wnd.Styles[Style.Python.Default].ForeColor = Color.FromArgb(style.EditorDefaultForeColor);
            Wnd.Styles[Style.Python.Operator].ForeColor = Color.FromArgb(style.EditorDefaultForeColor);

            // Comment, Word2, string and character colours are fixed values and do not follow the
            // CodeEditorStyle theme.
            Wnd.Styles[Style.Python.CommentLine].ForeColor = Color.FromArgb(87, 166, 74);
            Wnd.Styles[Style.Python.CommentBlock].ForeColor = Color.FromArgb(87, 166, 74);

            Wnd.Styles[Style.Python.Number].ForeColor = Color.FromArgb(style.LexerNumberForeColor);

            Wnd.Styles[Style.Python.Word].ForeColor = Color.FromArgb(style.LexerKeywordForeColor);
            Wnd.Styles[Style.Python.Word2].ForeColor = Color.FromArgb(200, 0, 200);

            Wnd.Styles[Style.Python.String].ForeColor = Color.FromArgb(206, 118, 70);
            Wnd.Styles[Style.Python.Character].ForeColor = Color.FromArgb(206, 118, 70);

            Wnd.Styles[Style.Python.StringEol].BackColor = Color.Pink;
        }

        private void SetAutoCompleteMenuStyle(CodeEditorStyle style)
        {
            CompleteMenu.Colors.BackColor = Color.FromArgb(style.EditorDefaultBackColor);
            CompleteMenu.Colors.ForeColor = Color.FromArgb(style.EditorDefaultForeColor);
            CompleteMenu.Colors.SelectedBackColor2 = Color.FromArgb(51, 153, 255);
            CompleteMenu.Colors.SelectedBackColor = Color.FromArgb(51, 153, 255);
            CompleteMenu.Colors.HighlightingColor = Color.FromArgb(51, 153, 255);
            CompleteMenu.Colors.SelectedForeColor = Color.White;
        }

        /// <summary>
        /// Must run after InitStyle because it writes into CompleteMenu; a null dictionary changes
        /// nothing, since each of the three steps returns early.
        /// </summary>
        public void SetSyntaxWords(IDictionary<string, SyntaxInfo> reservedWords)
        {
            SetKeywords(reservedWords);
            SetAutocompleteItems(reservedWords);
            SetSnippets(reservedWords);
        }

        private void SetKeywords(IDictionary<string, SyntaxInfo> reservedWords)
        {
            if (reservedWords == null)
                return;

            var keyWordsBuilder = "";
            foreach (var word in reservedWords)
            {
                // Each keyword is listed as written, upper-cased and lower-cased, e.g. "Move" adds
                // "Move MOVE move ", so the lexer colours it in any of these casings; the trailing
                // space is trimmed after the loop.
                keyWordsBuilder += word.Value.Keyword.cName;
                keyWordsBuilder += " ";
                keyWordsBuilder += word.Value.Keyword.cName.ToUpper();
                keyWordsBuilder += " ";
                keyWordsBuilder += word.Value.Keyword.cName.ToLower();
                keyWordsBuilder += " ";
            }
            keyWordsBuilder = keyWordsBuilder.Trim();
            // Keyword set 0 is the one the Python lexer styles as Word, which SetLexerStyle
            // colours with LexerKeywordForeColor.
            Wnd.SetKeywords(0, keyWordsBuilder);
            // Scintilla's own autocompletion list then matches without regard to case.
            Wnd.AutoCIgnoreCase = true;
        }


        private void SetAutocompleteItems(IDictionary<string, SyntaxInfo> reservedWords)
        {
            if (reservedWords == null)
                return;

            var items = new List<AutocompleteItem>();
            foreach (var word in reservedWords)
            {
                // Every reserved word becomes one completion item with the keyword icon (index 1)
                // and a tooltip built from its TipInfo entries.
                items.Add(new AutocompleteItem
                {
                    Text = word.Value.Keyword.cName,
                    ImageIndex = 1,
                    ToolTipTitle = word.Value.Keyword.cName,
                    ToolTipText = GetToolTipText(word.Value.TipInfo)
                });
            }

            CompleteMenu.SetAutocompleteItems(items);
        }

        /// <summary>
        /// Appends each SyntaxTip plus a newline and, when the annotation is not blank, the
        /// annotation plus a blank line. E.g. tips ("move(p)", "moves to p") and ("move(p,v)", "")
        /// give "move(p)\nmoves to p\n\nmove(p,v)\n". If the result is blank, UITools.GTR applied
        /// to the keyword label is returned instead.
        /// </summary>
        private static string GetToolTipText(IEnumerable<TipInfo> tipInfo)
        {
            string text = "";
            foreach (var tip in tipInfo)
            {
                text += tip.SyntaxTip;
                text += "\n";
                if (string.IsNullOrWhiteSpace(tip.Annotation))
                    continue;
                text += tip.Annotation;
                text += "\n\n";
            }

            return string.IsNullOrWhiteSpace(text) ? UITools.GTR("关键字") : text;
        }

        private void SetSnippets(IDictionary<string, SyntaxInfo> reservedWords)
        {
            if (reservedWords == null)
                return;

            Dictionary<string, IList<AutocompleteItem>> snippetsDic = new Dictionary<string, IList<AutocompleteItem>>();

            foreach (var word in reservedWords)
            {
                var snippets = CreateSnippetsFor(word.Value);
                if (snippets.Count <= 0)
                    continue;

                // Snippets are keyed by the lower-cased dictionary key, so of two keys that differ
                // only in case the later one's snippets remain; words with no snippets get no
                // entry.
                snippetsDic[word.Key.ToLower()] = snippets;
            }

            CompleteMenu.SetSnippets(snippetsDic);
        }

        /// <summary>
        /// Returns an empty list for a null syntax or a null snippet list; otherwise it builds one
        /// snippet item per string, all sharing the keyword's title and tooltip and the image at
        /// index 0.
        /// </summary>
        private static IList<AutocompleteItem> CreateSnippetsFor(SyntaxInfo syntax)
        {
            var snippets = new List<AutocompleteItem>();
            if (syntax == null || syntax.Snippets == null)
                return snippets;

            foreach (var snippetStr in syntax.Snippets)
            {
                var snippet = new SnippetAutocompleteItem(snippetStr)
                {
                    ImageIndex = 0,
                    ToolTipTitle = syntax.Keyword.cName,
                    ToolTipText = GetToolTipText(syntax.TipInfo)
                };
                snippets.Add(snippet);
            }

            return snippets;
        }

        #endregion 样式设置
        #region 功能实现
        /// <summary>
        /// Highlights the brace beside the caret and its partner. Example: in "(a)" with the caret
        /// at 3, GetBracePos picks position 2 (the ')' before the caret) and BraceMatch returns 0.
        /// Both are lit and the indentation guide at column 2 is highlighted. A brace with no
        /// partner gets the bad-brace style instead.
        /// </summary>
        public void UpdateBraceMatching()
        {
            int caretPos = Wnd.CurrentPosition; // 当前光标位置
            if (LastCaretPos == caretPos)// 检查光标位置是否改变
                return;
            LastCaretPos = caretPos;
            int braceAtCaret = GetBracePos(caretPos); // 获取光标位置的大括号位置

            if (braceAtCaret < 0)// 取消高亮
            {
                Wnd.BraceHighlight(-1, -1);
                Wnd.HighlightGuide = 0;
            }
            else // 高亮显示
            {
                int braceMatch = Wnd.BraceMatch(braceAtCaret); // 匹配大括号
                if (braceMatch == Scintilla.InvalidPosition) // 如果没有匹配的大括号
                {
                    Wnd.BraceBadLight(braceAtCaret); // 高亮
                    Wnd.HighlightGuide = 0;
                }
                else
                {
                    Wnd.BraceHighlight(braceAtCaret, braceMatch); // 匹配大括号
                    Wnd.HighlightGuide = Wnd.GetColumn(braceAtCaret);
                }
            }
        }
        /// <summary>
        /// Moves forward to the next edit block on the current line by scanning from the selection
        /// end for '&lt;' (60) or '[' (91). A hit is matched with BraceMatch and passed to
        /// SelectParameter. Reaching the line's end position, which counts the line terminator,
        /// places the caret two positions before it.
        /// </summary>
        public void FindNextEditBlock()
        {
            const int firstStop = 60;
            const int secondStop = 91;
            var line = Wnd.Lines[Wnd.CurrentLine];
            var i = Wnd.SelectionEnd;
            while (i < line.EndPosition)
            {
                if (Wnd.GetCharAt(i) == firstStop || Wnd.GetCharAt(i) == secondStop)
                    break;
                ++i;
            }

            if (i == line.EndPosition)
            {
                Wnd.SetSelection(i - 2, i - 2);
            }
            else
            {
                var matchBrace = Wnd.BraceMatch(i);
                SelectParameter(i, matchBrace);
            }
        }

        /// <summary>
        /// 选中<start>~<end>或者方括号
        /// </summary>
        private void SelectParameter(int start, int end)
        {
            // Both checks run, but since a block starts with either '<' or '[' at most one can
            // match. An angle block is selected with its brackets, while for a square block only
            // the contents are selected: "[x]" at 5..7 selects position 6. If neither matches, the
            // selection is left as it was.
            if (IsValidEditBlock(start, end))
            {
                Wnd.SetSelection(start, end + 1);
            }

            if (IsBracketBlock(start, end))
            {
                Wnd.SetSelection(start + 1, end);
            }
        }

        private bool IsBracketBlock(int start, int end)
        {
            // BraceMatch returns -1 when no partner exists, so either end at -1 means there is no
            // block.
            if (start == -1 || end == -1)
                return false;

            var blockStr = Wnd.GetTextRange(start, end - start + 1);
            // Accepts square brackets enclosing only word characters, whitespace, '-', '<', '>',
            // '*' and '.', including an empty "[]".
            if (!Regex.IsMatch(blockStr, "^\\[[-\\w\\s\\d<>\\*\\.]*\\]$"))
                return false;

            return true;
        }

        /// <summary>
        /// 上一模块空白块跳转
        /// </summary>
        public void FindPreviousEditBlock()
        {
            var line = Wnd.Lines[Wnd.CurrentLine];
            int i = Wnd.SelectionStart;

            // When the selection starts on the ']' of an empty "[]", step back onto the '[' so the
            // leftward scan does not stop at once on the pair just reached.
            if (Wnd.GetCharAt(i) == ']' && Wnd.GetCharAt(i - 1) == '[')
            {
                --i;
            }

            // Scans left for '>' (62) or ']' (93) and stops at the line start, whose own character
            // is not tested. A closer that is found is matched back to its opener, and the pair
            // goes to SelectParameter as (opener, closer).
            while (i > line.Position)
            {
                if (Wnd.GetCharAt(i) == 62 || Wnd.GetCharAt(i) == 93)
                    break;
                --i;
            }

            if (i == line.Position)
            {
                Wnd.SetSelection(i, i);
            }
            else
            {
                var matchBrace = Wnd.BraceMatch(i);
                SelectParameter(matchBrace, i);
            }
        }

        /// <summary>
        /// Returns the first block starting with '&lt;' on the line that IsValidEditBlock accepts,
        /// as absolute positions of '&lt;' and '&gt;'. An invalid line number, or a line with no
        /// such block, gives a default EditorRegion.
        /// </summary>
        public EditorRegion GetFirstEditBlockIn(int lineNumber)
        {
            if (!ScintillaHelper.IsLineNumberValid(lineNumber, Wnd))
                return new EditorRegion();
            const int startCh = '<';
            var line = Wnd.Lines[lineNumber];
            var lineStr = line.Text;
            for (int i = 0; i < line.Length; ++i)
            {
                if (lineStr[i] != startCh)
                    continue;

                // BraceMatch works on absolute document positions, hence line.Position + i.
                var endPos = Wnd.BraceMatch(line.Position + i);
                if (IsValidEditBlock(line.Position + i, endPos))
                {
                    return new EditorRegion(line.Position + i, endPos);
                }
            }
            return new EditorRegion();
        }
        /// <summary>
        /// 选中光标当前所在的编辑块
        /// </summary>
        public void SelectEditBlock()
        {
            // Selects the angle block holding the caret, brackets included; nothing changes if the
            // caret is not inside one or the block fails IsValidEditBlock.
            var curPos = Wnd.CurrentPosition;

            //从光标位置从右向左查找编辑块起始位置
            var blockStart = LoopGetLeftBracePos(curPos - 1);
            if (blockStart < 0)
                return;
            var blockEnd = Wnd.BraceMatch(blockStart);

            if (!IsValidEditBlock(blockStart, blockEnd))
                return;

            Wnd.SetSelection(blockStart, blockEnd + 1);
        }

        /// <summary>
        /// A valid block is '&lt;' and '&gt;' around 1 to 14 letters, digits, underscores, dots,
        /// asterisks or spaces. Example: start 10 and end 13 give length 3, and the 4 characters
        /// read from 10 must match, e.g. "&lt;p1&gt;". "&lt;&gt;" has length 1 and is rejected.
        /// </summary>
        private bool IsValidEditBlock(int start, int end)
        {
            var length = end - start;
            if (start == -1 || end == -1 || length >= MaxBraceLength || length <= 1)
                return false;

            var blockStr = Wnd.GetTextRange(start, length + 1);
            if (!Regex.IsMatch(blockStr, "^<[\\w\\.\\*\\ ]+>$"))
                return false;

            return true;
        }

        /// <summary>
        /// The character before the caret takes precedence over the one after it, so a caret
        /// between ")(" reports the ')'; -1 means there is no brace on either side.
        /// </summary>
        private int GetBracePos(int caretPos)
        {
            var braceAtCaret = -1;
            if (caretPos > 0 && IsBrace(Wnd.GetCharAt(caretPos - 1)))
                braceAtCaret = caretPos - 1;
            else if (IsBrace(Wnd.GetCharAt(caretPos)))
                braceAtCaret = caretPos;
            return braceAtCaret;
        }

        /// <summary>
        /// Called with the position before the caret, so it first checks the character at the caret
        /// itself: a caret just before '&lt;' picks that block. It then walks left. A '&gt;' met
        /// first means the caret is outside any block and returns -1. Walking past position 0
        /// leaves currentPos at -1, which is returned as well.
        /// </summary>
        private int LoopGetLeftBracePos(int caretPos)
        {
            var currentPos = caretPos;
            if (Wnd.GetCharAt(currentPos + 1) == 60)
            {
                return currentPos + 1;
            }
            while (currentPos >= 0)
            {
                if (Wnd.GetCharAt(currentPos) == '<')
                {
                    return currentPos;
                }
                else if (Wnd.GetCharAt(currentPos) == '>')
                {
                    return -1;
                }
                --currentPos;
            }
            return currentPos;
        }

        #region 括号处理相关函数

        public bool IsLeftBrace(int brace)
        {
            return Brace.IsLeftBrace(brace);
        }

        public bool IsRightBrace(int brace)
        {
            return Brace.IsRightBrace(brace);
        }

        public bool IsBrace(int brace)
        {
            return Brace.IsBrace(brace);
        }

        public int GetMatchBrace(int brace)
        {
            return Brace.GetMatchBrace(brace);
        }

        #endregion
        #region 编辑块处理相关函数

        /// <summary>
        /// Selects the first valid edit block on the current line, including the closing '&gt;',
        /// and reports whether one was found.
        /// </summary>
        public bool ProcessEditBlock()
        {
            var blockPos = GetFirstEditBlockIn(Wnd.CurrentLine);
            if (!blockPos.Valid())
                return false;

            Wnd.SelectionStart = blockPos.Start;
            Wnd.SelectionEnd = blockPos.End + 1;

            return true;
        }

        #endregion
        #region 搜索相关函数
        /// <summary>
        /// 找到字符串
        /// </summary>
        /// <param name="startPos">搜索起始位置</param>
        /// <param name="endPos">搜索截止位置</param>
        /// <param name="searchString">搜索字符串</param>
        /// <param name="flags">搜索标志</param>
        /// <returns></returns>
        public CharRange Find(int startPos, int endPos, string searchString, SearchFlags flags)
        {
            // A null or empty search string returns the empty range without searching.
            if (string.IsNullOrEmpty(searchString))
                return new CharRange();

            Wnd.TargetStart = startPos;
            Wnd.TargetEnd = endPos;
            Wnd.SearchFlags = flags;
            // On success SearchInTarget moves the target to the match, so TargetStart and
            // TargetEnd below are the match bounds.
            var pos = Wnd.SearchInTarget(searchString);
            if (pos == Scintilla.InvalidPosition) //没找到返回-1 
                return new CharRange();

            return new CharRange(Wnd.TargetStart, Wnd.TargetEnd);
        }

        /// <summary>
        /// 将编辑器中所有与指定字符串相同的内容高亮
        /// </summary>
        /// <param name="str">要查找的字符串</param>
        public void IndicatTheSameString(string str)
        {
            Wnd.IndicatorCurrent = SameWithSelectionIndicator;   //设置使用的指示器
            var pos = 0;
            var endPos = Wnd.TextLength;
            while (true)
            {
                // Each pass searches from the end of the previous match to the end of the text,
                // and the empty (0,0) range ends the loop; an empty string stops it at once. E.g.
                // "ab" in "ab ab" marks 0..2, then 3..5, then stops.
                var cr = Find(pos, endPos, str, SearchFlags.WholeWord | SearchFlags.MatchCase);
                if (cr.cpMin == cr.cpMax)
                    return;
                //找到了所选字符的一个位置
                Wnd.IndicatorFillRange(cr.cpMin, cr.cpMax - cr.cpMin);
                pos = cr.cpMax;
            }
        }

        public void ClearTheSameStringIndicators()
        {
            Wnd.IndicatorCurrent = SameWithSelectionIndicator;   //设置使用的指示器
            // Clears indicator 1 over the whole text, undoing IndicatTheSameString without
            // touching the error indicator.
            Wnd.IndicatorClearRange(0, Wnd.TextLength);
        }
        #endregion
        #region
        /// <summary>
        /// 复制一行
        /// </summary>
        /// <returns></returns>
        public bool CopyOneLine()
        {
            try
            {
                var selStart = Wnd.SelectionStart;
                var selEnd = Wnd.SelectionEnd;
                // Acts only when the selection is empty: the line is copied with its CRLF removed
                // and a CRLF in front, and true is returned. With a selection, or if the clipboard
                // call throws, false is returned.
                if (selStart == selEnd)
                {
                    var curLine = Wnd.Lines[Wnd.CurrentLine];
                    var copyStr = curLine.Text;
                    copyStr = "\r\n" + copyStr.Replace("\r\n", "");
                    Clipboard.SetText(copyStr);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 剪切一行
        /// </summary>
        /// <returns></returns>
        public bool CutOneLine()
        {
            try
            {
                var selStart = Wnd.SelectionStart;
                var selEnd = Wnd.SelectionEnd;
                if (selStart == selEnd)
                {
                    var curLine = Wnd.Lines[Wnd.CurrentLine];
                    var copyStr = curLine.Text;
                    copyStr = "\r\n" + copyStr.Replace("\r\n", "");
                    Clipboard.SetText(copyStr);
                    // Deletes the whole line including its terminator, then puts the caret two
                    // positions before the end of the line that is now current.
                    Wnd.DeleteRange(curLine.Position, curLine.Length);
                    curLine = Wnd.Lines[Wnd.CurrentLine];
                    Wnd.CurrentPosition = curLine.EndPosition - 2;
                    Wnd.SelectionStart = Wnd.CurrentPosition;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        #endregion
        #region 语法智能提示
        /// <summary>
        /// 在括号中或者";"后面，函数提示框不显示
        /// </summary>
        /// <returns></returns>
        public bool NeedShowToolTip()
        {
            try
            {
                var line = Wnd.Lines[Wnd.CurrentLine];
                var str = line.Text;
                int index = line.Position;
                int length = Wnd.CurrentPosition - index;
                // Keeps only the text from the line start to the caret; if that offset exceeds the
                // line text, Remove throws and the catch leads to returning true.
                str = str.Remove(length, str.Length - length);
                // Any of these suppresses the tooltip: a '#' or ';' before the caret, an odd
                // number of double quotes (caret inside a string, e.g. print("a), or an unclosed [
                // or ( as judged by StringHelper.IsInBrackets.
                if (str.Contains("#") || str.Contains(";"))
                {
                    return false;
                }
                //包含单数双引号的情况下，不弹出数据提示
                if (str.Contains("\""))
                {
                    var num = Regex.Matches(str, "\"").Count;
                    if (num % 2 != 0)
                        return false;
                }
                if (StringHelper.IsInBrackets(str, "\\[", "\\]"))
                {
                    return false;
                }
                if (StringHelper.IsInBrackets(str, "\\(", "\\)"))
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// 是否需要弹出函数列表
        /// </summary>
        /// <param name="curChr">光标所在字符</param>
        /// <returns></returns>
        public bool NeedShowAutoCompleteMenu(char curChr)
        {
            try
            {
                var line = Wnd.Lines[Wnd.CurrentLine];
                var str = line.Text;
                int index = line.Position;
                int length = Wnd.CurrentPosition - index;
                str = str.Remove(length, str.Length - length);
                // Suppresses the menu only when the typed character is whitespace and the line
                // before the caret is blank, e.g. a space at line start; on errors the menu is
                // allowed.
                if (string.IsNullOrWhiteSpace(curChr.ToString()) && string.IsNullOrWhiteSpace(str))
                    return false;
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Finds the variable around startPos by walking left over letters, digits, underscore,
        /// '.', '[' or ']', then right over letters, digits, underscore or ']'. Example: in "pos.x
        /// = 1" with startPos 4, the left walk reaches -1 so Start becomes 0, and the right walk
        /// stops at the space. Text is then "pos.x". An out-of-range startPos gives a default
        /// region.
        /// </summary>
        public EditorRegion GetCursorVarRegion(int startPos)
        {
            //无效情况判断
            if (startPos == -1 || startPos >= Wnd.TextLength)
                return new EditorRegion();
            var startReg = new Regex("[a-zA-Z0-9_\\]]");//开始位置
            var reg = new Regex("[a-zA-Z0-9_\\.\\[\\]]");//尝试变量
            var blockPos = new EditorRegion(startPos, startPos);

            //从startPos光标所在位置向左侧循环获取到detPos结束位置
            while (reg.IsMatch(((char)Wnd.GetCharAt(blockPos.Start)).ToString()))
            {
                --blockPos.Start;
                if (blockPos.Start == -1)
                {
                    break;
                }

            }
            //下过最后检测结果为跳出循环，则要+1偏移
            blockPos.Start += 1;

            //从startPos光标所在位置向右侧循环获取到endPos结束位置
            while (startReg.IsMatch(((char)Wnd.GetCharAt(blockPos.End + 1)).ToString()))
            {
                ++blockPos.End;
            }
            //结束符为"("则优先认定函数
            if ((char)Wnd.GetCharAt(blockPos.End + 1) == '(')
            {
                //确定选中块并返回
                blockPos.End = blockPos.Start - 1;//使下面提取到的值为空
                return blockPos;
            }


            if ((char)Wnd.GetCharAt(blockPos.End + 1) == ']')
                blockPos.End += 1;
            blockPos.Text = Wnd.GetTextRange(blockPos.Start, blockPos.End - blockPos.Start + 1);
            return blockPos;
        }

        /// <summary>
        /// Same walk as GetCursorVarRegion, but both directions also accept ':' and the right walk
        /// also crosses '.' and '['. So in "a:b.c[1]", starting at 'a' or 'c' yields the whole
        /// expression.
        /// </summary>
        public EditorRegion GetCursorVarTotalRegion(int startPos)
        {
            //无效情况判断
            if (startPos == -1 || startPos >= Wnd.TextLength)
                return new EditorRegion();
            var startReg = new Regex("[a-zA-Z0-9_:\\.\\[\\]]");//开始位置
            var reg = new Regex("[a-zA-Z0-9_:\\.\\[\\]]");//尝试变量

            var blockPos = new EditorRegion(startPos, startPos);

            //从startPos光标所在位置向左侧循环获取到detPos结束位置
            while (reg.IsMatch(((char)Wnd.GetCharAt(blockPos.Start)).ToString()))
            {
                --blockPos.Start;
                if (blockPos.Start == -1)
                {
                    break;
                }

            }
            //下过最后检测结果为跳出循环，则要+1偏移
            blockPos.Start += 1;

            //从startPos光标所在位置向右侧循环获取到endPos结束位置
            while (startReg.IsMatch(((char)Wnd.GetCharAt(blockPos.End + 1)).ToString()))
            {
                ++blockPos.End;
            }
            //结束符为"("则优先认定函数
            if ((char)Wnd.GetCharAt(blockPos.End + 1) == '(')
            {
                //确定选中块并返回
                blockPos.End = blockPos.Start - 1;//使下面提取到的值为空
                return blockPos;
            }

            if ((char)Wnd.GetCharAt(blockPos.End + 1) == ']')
                blockPos.End += 1;

            blockPos.Text = Wnd.GetTextRange(blockPos.Start, blockPos.End - blockPos.Start + 1);
            return blockPos;
        }

        /// <summary>
        /// 获取当前选中行 以及选中部分在结尾的行
        /// </summary>
        /// <returns></returns>
        public Tuple<int, int> GetSelectedLines()
        {
            int firstLineNum = Wnd.LineFromPosition(Wnd.SelectionStart);
            int lastLineNum = Wnd.LineFromPosition(Wnd.SelectionEnd);
            if (firstLineNum != lastLineNum)
            {
                int LastLinelength = 0;
                int lastPosition = 0;
                LastLinelength = Wnd.Lines[lastLineNum].Position;
                lastPosition = Math.Max(Wnd.SelectionEnd, Wnd.SelectionStart);
                var txt = Wnd.GetTextRange(LastLinelength, (lastPosition - LastLinelength));
                if (string.IsNullOrWhiteSpace(txt))
                {
                    lastLineNum--;
                }
            }
            return new Tuple<int, int>(firstLineNum, lastLineNum);
        }

        #endregion
        #endregion 功能实现
    }
}
