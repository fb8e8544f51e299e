using System.Collections.Generic;
using System.Linq;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Business;
using DralaRa.Business.Model.Workstation;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The lower layers the jobs rest on: 011 project model, 021 helpers, 026 DTOs.</summary>
    public class LowerLayersTests
    {
        /// <summary>Find in files (FindAndReplacePresenter): a program searched through 011 Tools, its hits turned into
        /// the result tree of 026 SearchResult: a file row, a row per hit line, a keyword row per hit.</summary>
        [Fact]
        public void FindInProgramBuildsFileLineAndKeywordRows()
        {
            SearchResultFile file = Tools.SearchProgramFile("MAIN.pro", "MoveJ P[1]\r\nWait 1\r\nmovej P[2]; MoveJ P[3]", "movej", false, true);
            var result = new SearchResult { ResultFiles = new List<SearchResultFile> { file } };

            Assert.True(result.ResultFilesToResultItems());

            SearchResultItem fileRow = result.ResultItems.Single(i => i.ItemLevel == SearchResultItemLevel.File);
            Assert.Equal(new[] { 1, 3 }, result.ResultItems.Where(i => i.ParentID == fileRow.ItemID).Select(l => l.LineNumber));
            // The file's keyword rows, line by line. Positions count from the start of the file with two-character
            // line breaks (line 3 starts at 20); the content positions count from the start of the line.
            List<SearchResultItem> keywords = result.ResultItemChildren(fileRow.ItemID);
            Assert.Equal(new[] { 0, 20, 32 }, keywords.Select(k => k.HighlightIndex));
            Assert.Equal(new[] { 0, 0, 12 }, keywords.Select(k => k.HighlightIndexForContent));
        }

        /// <summary>Hits in a program's points are listed under the point file's name (.pts), not the program's.</summary>
        [Fact]
        public void PointHitsAreListedUnderThePointFile()
        {
            SearchResultLine line = "home position".SearchLine("home", 0, false, false, 7);
            var file = new SearchResultFile { Location = System.IO.Path.Combine("prj", "MAIN.pro"), SearchSource = SearchSource.ProgramPoint, SearchResultLines = new List<SearchResultLine> { line } };
            var result = new SearchResult { ResultFiles = new List<SearchResultFile> { file } };

            Assert.True(result.ResultFilesToResultItems());
            Assert.Equal("MAIN.pts", result.ResultItems.Single(i => i.ItemLevel == SearchResultItemLevel.File).FileName);
        }
    }
}
