/*
 * Turns per-file search hits into a flat, three-level list of result items, then reads keyword
 * items back out under a file. ResultFilesToResultItems must run first. It numbers items from 1 in
 * one running sequence: a file item with ParentID 0, then for each highlighted line a line item
 * pointing to the file's ID, then one keyword item per highlight pointing to the line's ID.
 * ResultItemChildren follows that parent chain from a file ID down to its keywords, in ID order.
 */
using DralaRa.Business.Model.Workstation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 检索结果
    /// </summary>
    public class SearchResult
    {
        /// <summary>
        /// 检索条件
        /// </summary>
        public SearchCondition Condition { get; set; }

        /// <summary>
        /// 结果项的文件集合
        /// </summary>
        public List<SearchResultFile> ResultFiles { get; set; }

        /// <summary>
        /// 结果项的树形数据
        /// </summary>
        public List<SearchResultItem> ResultItems { get; set; }


        /// <summary>
        /// 根据检索文件列表结果数据,生成本地树形集合结果
        /// </summary>
        /// <returns></returns>
        public bool ResultFilesToResultItems()
        {
            try
            {
                // ResultItems is replaced, not appended to, so each call rebuilds it from
                // ResultFiles. If an exception occurs partway, the partial list stays in place and
                // the method returns false.
                this.ResultItems = new List<SearchResultItem>();

                if (this.ResultFiles != null && this.ResultFiles.Count > 0)
                {
                    #region 生成值
                    // IDs start at 1 because ParentID 0 marks a top-level file item. Numbering
                    // runs across all files, so IDs are unique within one build.
                    int itemIDTemp = 1;

                    // Example: a first file with one line holding two highlights gives IDs 1
                    // (file), 2 (line, parent 1), and 3 and 4 (keywords, parent 2); the next file
                    // then starts at 5.
                    foreach (var file in this.ResultFiles)
                    {
                        if ((file.SearchResultLines == null) || (file.SearchResultLines.Count == 0))
                        {
                            continue;
                        }


                        // A file whose lines all lack highlights is skipped entirely, so a file
                        // item never appears without at least one line item under it.
                        if (file.SearchResultLines.Count(m => (m.HighlightIndex != null) && (m.HighlightIndex.Length > 0)) == 0)
                        {
                            continue;
                        }

                        #region 文件
                        // Captured before the counter moves on, so this file's line items can
                        // point back to it.
                        var fileItemID = itemIDTemp;//保存当前ItemID
                        var fileName = Path.GetFileName(file.Location);
                        // Main.pro is listed as Main.pts, while FileFullPath keeps the original
                        // location.
                        if (file.SearchSource == SearchSource.ProgramPoint)
                        {
                            //示教点      
                            fileName = fileName.Replace(".pro", ".pts");
                        }

                        this.ResultItems.Add(new SearchResultItem()
                        {
                            ItemID = fileItemID,
                            ParentID = 0,
                            FileName = fileName,
                            FileFullPath = file.Location,
                            SearchSource = file.SearchSource,
                            LineNumber = 0,
                            LineContent = string.Empty,
                            HighlightIndex = 0,
                            HighlightIndexForContent = 0,
                            ItemLevel = SearchResultItemLevel.File,
                            Attach = null
                        });
                        itemIDTemp++;
                        #endregion

                        #region 行
                        foreach (var line in file.SearchResultLines)
                        {
                            if ((line.HighlightIndex == null) || (line.HighlightIndex.Length == 0))
                            {
                                continue;
                            }

                            // Captured so the keyword items below can name this line as their
                            // parent.
                            var lineItemID = itemIDTemp;//保存当前ItemID
                            this.ResultItems.Add(new SearchResultItem()
                            {
                                ItemID = lineItemID,
                                ParentID = fileItemID,
                                FileName = fileName,
                                FileFullPath = file.Location,
                                SearchSource = file.SearchSource,
                                LineNumber = line.LineNumber,
                                LineContent = line.Content,
                                HighlightIndex = 0,
                                HighlightIndexForContent = 0,
                                ItemLevel = SearchResultItemLevel.Line,
                                Attach = line.Attach
                            });
                            itemIDTemp++;

                            // When the two highlight arrays differ in length, the line item is
                            // kept but gets no keyword children, because the loop below pairs the
                            // arrays by position.
                            if (line.HighlightIndex.Length != line.HighlightIndexForContent.Length)
                            {
                                continue;
                            }

                            #region 关键字
                            // Both arrays are sorted separately before pairing, so the i-th
                            // smallest HighlightIndex meets the i-th smallest content index; e.g.
                            // [7,2] and [30,12] pair as 2 with 12 and 7 with 30.
                            var hightIndexes = line.HighlightIndex.OrderBy(m => m).ToArray();
                            var hightIndexcontents = line.HighlightIndexForContent.OrderBy(m => m).ToArray();
                            for (int i = 0; i < hightIndexes.Length; i++)
                            {
                                // The keyword's FileName appends the text of Attach, and a null
                                // Attach adds nothing; e.g. Main.pro with Attach [3] gives
                                // Main.pro[3].
                                this.ResultItems.Add(new SearchResultItem()
                                {
                                    ItemID = itemIDTemp,
                                    ParentID = lineItemID,
                                    FileName = string.Format("{0}{1}", fileName, line.Attach),
                                    FileFullPath = file.Location,
                                    SearchSource = file.SearchSource,
                                    LineNumber = line.LineNumber,
                                    LineContent = line.Content,
                                    HighlightIndex = hightIndexes[i],
                                    HighlightIndexForContent = hightIndexcontents[i],
                                    ItemLevel = SearchResultItemLevel.Keyword,
                                    Attach = line.Attach
                                });
                                itemIDTemp++;
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }

                // Also returned when ResultFiles is null or empty, leaving ResultItems as an empty
                // list.
                return true;
            }
            catch (Exception)
            {
                // Any exception during the build becomes false, with no detail kept.
                return false;
            }
        }

        /// <summary>
        /// 取得制定父ID下的子集合
        /// </summary>
        /// <param name="fileItemID">文件结果项ID</param>
        public List<SearchResultItem> ResultItemChildren(int fileItemID)
        {
            // Non-positive IDs are rejected because numbering starts at 1. Null, not an empty
            // list, signals a bad ID or no items, so callers must handle both null and empty
            // results.
            if ((fileItemID <=0 )||
                  (this.ResultItems == null) || (this.ResultItems.Count == 0))
            {
                return null;
            };

            List<SearchResultItem> result = new List<SearchResultItem>();

            // Only line items directly under the file are taken; passing a line or keyword ID
            // finds no such children and yields an empty list.
            var lines = this.ResultItems.Where(m => m.ParentID == fileItemID && m.ItemLevel == SearchResultItemLevel.Line).OrderBy(n => n.ItemID).ToList();
            if ((lines != null) && (lines.Count() > 0))
            {
                foreach (var line in lines)
                {
                    // Keywords are gathered line by line in line ID order, so every keyword of one
                    // line comes before those of the next; each line costs a full scan of
                    // ResultItems.
                    var keywords = this.ResultItems.Where(m => m.ParentID == line.ItemID && m.ItemLevel == SearchResultItemLevel.Keyword).OrderBy(n => n.ItemID).ToList();
                    if ((keywords != null) && (keywords.Count > 0))
                        result.AddRange(keywords);
                }
            }

            return result;
        }
    }
}
