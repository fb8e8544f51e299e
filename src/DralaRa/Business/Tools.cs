/*
 * Searches program text for a literal key and reports where it occurs, line by line.
 * SearchProgramFile splits the text into lines and tracks where each line starts in the whole
 * text. It hands SearchLine every line, or only the lines that overlap an optional character
 * range. SearchLine escapes the key so it matches literally, optionally as a whole word and
 * ignoring case. It returns match positions both within the line and within the whole text, or
 * null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text.RegularExpressions;

namespace DralaRa.Business
{
    public static class Tools
    {
        #region 工作站-文件查询

        /// <summary>
        /// Returns null for empty input or no match. charPosWithBeforeLine is the line's offset in
        /// the whole text. beginPos and endPos narrow the search to part of the line, and an endPos
        /// of 0 means the whole line.
        /// </summary>
        public static DralaRa.Business.Model.Workstation.SearchResultLine SearchLine(this string source, string searchKey, int charPosWithBeforeLine, bool isCaseSensitive, bool isMatchWhole, int lineNumber, int beginPos = 0, int endPos = 0)
        {
            if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(searchKey))
            {
                return null;
            }
            if (beginPos < 0)
            {
                beginPos = 0;
            }
            if (endPos < 0)
            {
                endPos = 0;
            }
            if (endPos > source.Length)
            {
                endPos = source.Length;
            }
            // An empty or inverted range, including both values left at 0, falls back to searching
            // the whole line.
            if (endPos <= beginPos)
            {
                beginPos = 0;
                endPos = 0;
            }
            // Escapes regex metacharacters so the key matches literally. Backslash goes first, or
            // the backslashes added by the later replacements would be escaped again.
            searchKey = searchKey.Replace("\\", "\\\\");
            searchKey = searchKey.Replace(".", "\\.");
            searchKey = searchKey.Replace("^", "\\^");
            searchKey = searchKey.Replace("$", "\\$");
            searchKey = searchKey.Replace("|", "\\|");
            searchKey = searchKey.Replace("*", "\\*");
            searchKey = searchKey.Replace("+", "\\+");
            searchKey = searchKey.Replace("?", "\\?");
            searchKey = searchKey.Replace("{", "\\{");
            searchKey = searchKey.Replace("}", "\\}");
            searchKey = searchKey.Replace("[", "\\[");
            searchKey = searchKey.Replace("]", "\\]");
            searchKey = searchKey.Replace("(", "\\(");
            searchKey = searchKey.Replace(")", "\\)");
            MatchCollection matchCollection = null;
            if (endPos == 0)
            {
                // The \b anchors require a word boundary on both sides of the key.
                if (isMatchWhole)
                {
                    matchCollection = (isCaseSensitive ? System.Text.RegularExpressions.Regex.Matches(source, "\\b" + searchKey + "\\b") : System.Text.RegularExpressions.Regex.Matches(source, "\\b" + searchKey + "\\b", RegexOptions.IgnoreCase));
                }
                else
                {
                    matchCollection = (isCaseSensitive ? System.Text.RegularExpressions.Regex.Matches(source, searchKey) : System.Text.RegularExpressions.Regex.Matches(source, searchKey, RegexOptions.IgnoreCase));
                }
            }
            else
            {
                // Match indices are relative to this substring, so beginPos is added back when
                // building the result.
                string input = source.Substring(beginPos, endPos - beginPos);
                if (isMatchWhole)
                {
                    matchCollection = (isCaseSensitive ? System.Text.RegularExpressions.Regex.Matches(input, "\\b" + searchKey + "\\b") : System.Text.RegularExpressions.Regex.Matches(input, "\\b" + searchKey + "\\b", RegexOptions.IgnoreCase));
                }
                else
                {
                    matchCollection = (isCaseSensitive ? System.Text.RegularExpressions.Regex.Matches(input, searchKey) : System.Text.RegularExpressions.Regex.Matches(input, searchKey, RegexOptions.IgnoreCase));
                }
            }
            if (matchCollection == null || matchCollection.Count == 0)
            {
                return null;
            }
            // Example: for the line "abc foo" with beginPos 4, endPos 7 and key "foo", the
            // substring "foo" matches at 0. That gives HighlightIndexForContent 4 and, with
            // charPosWithBeforeLine 10, HighlightIndex 14. Content is the full line.
            return new DralaRa.Business.Model.Workstation.SearchResultLine{
                LineNumber = lineNumber,
                Content = source,
                HighlightIndexForContent = matchCollection.Cast<Match>().Select(m => m.Index + beginPos).ToArray(),
                HighlightIndex = matchCollection.Cast<Match>().Select(m => m.Index + charPosWithBeforeLine + beginPos).ToArray()
            };
        }


        /// <summary>
        /// Returns null for empty arguments; otherwise it returns a result whose SearchResultLines
        /// may be empty. beginPos and endPos are offsets into the whole text and are clamped and
        /// reset the same way as in SearchLine.
        /// </summary>
        public static DralaRa.Business.Model.Workstation.SearchResultFile SearchProgramFile(string fileName, string source, string searchKey, bool isCaseSensitive, bool isMatchWhole, int beginPos = 0, int endPos = 0)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(source) || string.IsNullOrEmpty(searchKey))
            {
                return null;
            }
            if (beginPos < 0)
            {
                beginPos = 0;
            }
            if (endPos < 0)
            {
                endPos = 0;
            }
            if (endPos > source.Length)
            {
                endPos = source.Length;
            }
            if (endPos <= beginPos)
            {
                beginPos = 0;
                endPos = 0;
            }
            // "\r\n" is listed before "\r" so a CRLF pair counts as a single break and leaves no
            // empty line between.
            string[] lines = source.Split(new string[]
            {
                "\r\n",
                "\r",
                "\n"
            }, StringSplitOptions.None);
            if (lines == null || lines.Length == 0)
            {
                return null;
            }
            DralaRa.Business.Model.Workstation.SearchResultFile searchResultFile = new DralaRa.Business.Model.Workstation.SearchResultFile{
                Location = fileName,
                SearchSource = DralaRa.Business.Model.Workstation.SearchSource.ProgramFile,
                SearchResultLines = new List<DralaRa.Business.Model.Workstation.SearchResultLine>()
            };
            if (endPos == 0)
            {
                int charPosWithBeforeLine = 0;
                for (int i = 0; i < lines.Length; i++)
                {
                    // Line numbers passed on are 1-based, and lines without a match are left out.
                    DralaRa.Business.Model.Workstation.SearchResultLine searchResultLine = DralaRa.Business.Tools.SearchLine(lines[i], searchKey, charPosWithBeforeLine, isCaseSensitive, isMatchWhole, i + 1, 0, 0);
                    if (searchResultLine != null)
                    {
                        searchResultFile.SearchResultLines.Add(searchResultLine);
                    }
                    // The offset advances by the line length plus 2, the width of a CRLF break.
                    charPosWithBeforeLine = charPosWithBeforeLine + lines[i].Length + 2;
                }
            }
            else
            {
                int charPosWithBeforeLine = 0;
                for (int j = 0; j < lines.Length; j++)
                {
                    int begin = charPosWithBeforeLine;
                    int end = charPosWithBeforeLine + lines[j].Length;
                    // Only lines whose span from begin to end overlaps the requested range are
                    // searched.
                    if (begin < endPos && end > beginPos)
                    {
                        // The range is turned into line-local offsets, which SearchLine clamps to
                        // the line. Example: with "abc" at 0, "def" at 5 and range 1 to 6, line
                        // one gets 1..6, clamped to 1..3, and searches "bc". Line two gets -4..1,
                        // clamped to 0..1, and searches "d".
                        DralaRa.Business.Model.Workstation.SearchResultLine searchResultLine2 = DralaRa.Business.Tools.SearchLine(lines[j], searchKey, charPosWithBeforeLine, isCaseSensitive, isMatchWhole, j + 1, beginPos - charPosWithBeforeLine, endPos - charPosWithBeforeLine);
                        if (searchResultLine2 != null)
                        {
                            searchResultFile.SearchResultLines.Add(searchResultLine2);
                        }
                    }
                    // The offset advances for every line, searched or not, so later offsets stay
                    // aligned.
                    charPosWithBeforeLine = charPosWithBeforeLine + lines[j].Length + 2;
                }
            }
            return searchResultFile;
        }
        #endregion
    }
}
