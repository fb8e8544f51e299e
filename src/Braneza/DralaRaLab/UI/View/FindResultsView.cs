/*
 * Shows the results of a project-wide find as a tree and jumps to a hit when a row is
 * double-clicked. UpdateSearchResults turns the file and line items of a SearchResult into a
 * DataTable linked by ItemID and ParentID. highlightText wraps each matched span of a line in
 * backcolor markup. The TreeList columns are then rebuilt under one band whose caption sums up the
 * search. The last result is kept in _searchResult, and the double-click handler reads it to open
 * the matching document through the project and the tabbed presenter service, then selects or
 * highlights the hit.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business.Model.Project;
using DralaRa.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using ScintillaNET_FindReplaceDialog.FindAllResults;
using Braneza.DralaRaLab.BLL.Common;
using DralaRa.Business.Model.Workstation;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// A DevExpress user control that implements IFindResultsView; its presenter is created through
    /// an MVVMContext that receives this view.
    /// </summary>
    public class FindResultsView : XtraUserControl, IFindResultsView
    {
        /// <summary>
        /// Created in InitMvvmContext and released by the Disposed handler from DoAfterDisposed,
        /// which also sets it to null.
        /// </summary>
        DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        public IPresenter<IView> Presenter { get; private set; }
        DXPopupMenu _popupMenu = new DXPopupMenu();
        /// <summary>
        /// Last result passed to UpdateSearchResults. It is null when that call got something other
        /// than a SearchResult, and the double-click handler then stops at its guard.
        /// </summary>
        SearchResult _searchResult = null;
        private FindAllResultsPanel findAllResultPanel;
        private TreeList treeResult;
        private IContainer components = null;

        public FindResultsView()
        {
            InitializeComponent();
            // Must run before DoDataBind, because GetViewModel needs ViewModelType to already be
            // set on the context.
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext();
            // The presenter is constructed with this view as its constructor argument.
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(FindResultsPresenter);
        }
        public void DoDataBind()
        {
            // Asks the context for the FindResultsPresenter instance and exposes it through the
            // Presenter property.
            FindResultsPresenter presenter = _mvvmContext.GetViewModel<FindResultsPresenter>();
            Presenter = presenter;
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        public void DoAfterDisposed()
        {
            // The context is disposed from the Disposed event rather than in the Dispose override,
            // and it is nulled so a second call does nothing.
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// Returns source unchanged when it is null or empty, when there are no indexes, or when
        /// keywordLength is not positive. Indexes refer to the original string and must rise,
        /// because offset only accounts for markup inserted before the current match. Example with
        /// two 1-character matches at 2 and 4: the 19-character start tag goes in at 2 and the
        /// 12-character end tag at 22, so offset becomes 31. The second start tag then goes in at
        /// 35, which is exactly where the original index 4 now sits.
        /// </summary>
        private string highlightText(string source, int[] highlightIndex, int keywordLength)
        {
            if(!string.IsNullOrEmpty(source) && highlightIndex != null && highlightIndex.Length > 0 && keywordLength > 0)
            {
                string startHighlight = "<backcolor=#ff9b9b>";
                string endHighlight = "</backcolor>";
                int offset = 0;
                foreach (var item in highlightIndex)
                {
                    // The source has grown by offset, so this test skips a match only when item
                    // plus keywordLength runs past the end of the original text.
                    if(item + keywordLength + offset > source.Length) { continue; }

                    // Looks at the character just before the match in the string as marked up so
                    // far. It stays negative for a match at index 0 of an untouched string, and
                    // the bounds check covers that case.
                    int checkIndex = item + offset - 1;
                    string currentStartHighlight = startHighlight;
                    //处理特殊情况：DevExpress的TreeList高亮显示属性<backcolor=#ff...）中，<是特殊字符，需要转义
                    if (checkIndex >= 0 && source.ElementAt(checkIndex) == '<')
                    {
                        //在高亮显示部分前加空格标识防止转义
                        currentStartHighlight = " " + startHighlight;
                    }
                    // The extra space, when added, is counted into offset, so the closing tag
                    // still lands right after the keyword.
                    source = source.Insert(item + offset, currentStartHighlight);
                    offset += currentStartHighlight.Length;
                    // offset already includes the start tag here, so the end tag is placed after
                    // the keyword's keywordLength characters.
                    source = source.Insert(item + keywordLength + offset, endHighlight);
                    offset += endHighlight.Length;
                }
            }
            return source;
        }
        /// <summary>
        /// 更新搜索结果显示
        /// </summary>
        /// <param name="searchResult">搜索结果</param>
        public void UpdateSearchResults(object searchResult)
        {
            // The cast gives null for any other type. In that case, and when Condition is missing,
            // the tree keeps its previous content.
            _searchResult = searchResult as SearchResult;

            if(_searchResult == null || _searchResult.Condition == null) return;

            // DataColumnCollection.Add(name) makes string columns, so ItemID and ParentID are
            // stored as text, and the double-click handler parses ItemID back into an int.
            DataTable dt = new DataTable();

            dt.Columns.Add("ItemID");
            dt.Columns.Add("ParentID");
            dt.Columns.Add("FileName");
            dt.Columns.Add("SearchSource");
            dt.Columns.Add("LineNumber");
            dt.Columns.Add("LineContent");

            if (_searchResult.ResultItems != null && _searchResult.ResultItems.Count > 0)
            {
                foreach (var item in _searchResult.ResultItems)
                {

                    // Only file-level and line-level items become rows. Keyword-level items serve
                    // only as highlight positions and in the match count of the caption.
                    if (item.ItemLevel == SearchResultItemLevel.File)
                    {
                        DataRow row = dt.NewRow();

                        row["ItemID"] = item.ItemID;
                        row["ParentID"] = item.ParentID;
                        row["FileName"] = item.FileName;
                        row["SearchSource"] = SearchSource(item.SearchSource);
                        // A file row fills only location and type, leaving line number and content
                        // empty.
                        row["LineNumber"] = string.Empty;
                        row["LineContent"] = string.Empty;

                        dt.Rows.Add(row);
                    }
                    else if (item.ItemLevel == SearchResultItemLevel.Line)
                    {
                        // Keyword items are children of a line item. They are ordered by
                        // ItemID so the indexes reach highlightText in order, which assumes ItemID
                        // rises with position in the line.
                        int[] highlight = _searchResult.ResultItems.Where(m => m.ParentID == item.ItemID && m.ItemLevel == SearchResultItemLevel.Keyword).OrderBy(n => n.ItemID).Select(i => i.HighlightIndexForContent).ToArray();

                        DataRow row = dt.NewRow();

                        row["ItemID"] = item.ItemID;
                        row["ParentID"] = item.ParentID;
                        row["FileName"] = string.Empty;
                        row["SearchSource"] = string.Empty;
                        row["LineNumber"] = item.LineNumber;
                        // Every match is highlighted with the length of the search key, not the
                        // length of the text actually matched.
                        row["LineContent"] = highlightText(item.LineContent, highlight, _searchResult.Condition.SearchKey.Length);

                        dt.Rows.Add(row);
                    }
                }
            }

            // Everything is cleared before binding, and the column lookups below rely on the
            // TreeList generating its columns from the new DataTable.
            treeResult.Bands.Clear();
            treeResult.Columns.Clear();
            treeResult.Nodes.Clear();

            // Batches the rebinding and column setup. It is paired with EndUpdate near the end of
            // this method.
            treeResult.BeginUpdate();

            // A line row is shown under the file row whose ItemID equals the line's ParentID.
            treeResult.KeyFieldName = "ItemID";
            treeResult.ParentFieldName = "ParentID";
            treeResult.DataSource = dt;

            treeResult.Columns["FileName"].Caption = UITools.GTR("位置");
            treeResult.Columns["FileName"].Width = 180;
            
            treeResult.Columns["FileName"].MaxWidth = 180;
            treeResult.Columns["FileName"].AppearanceHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            treeResult.Columns["SearchSource"].Caption = UITools.GTR("类型");
            treeResult.Columns["SearchSource"].Width = 100;
            treeResult.Columns["SearchSource"].MaxWidth = 100;
            treeResult.Columns["SearchSource"].AppearanceHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            treeResult.Columns["LineNumber"].Caption = UITools.GTR("行号");
            treeResult.Columns["LineNumber"].Width = 70;
            treeResult.Columns["LineNumber"].MaxWidth = 70;
            treeResult.Columns["LineNumber"].AppearanceHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            
            // A read-only hypertext label renders the backcolor markup from highlightText as
            // colour instead of showing the raw tags.
            RepositoryItemHypertextLabel repositoryItemHypertextLabel = new RepositoryItemHypertextLabel();
            repositoryItemHypertextLabel.ReadOnly = true;
            treeResult.RepositoryItems.Add(repositoryItemHypertextLabel);
            treeResult.Columns["LineContent"].ColumnEdit = repositoryItemHypertextLabel;
            treeResult.Columns["LineContent"].Caption = UITools.GTR("内容");
            // The content column takes what is left after the three fixed columns, 180 + 100 + 70
            // = 350. At the designer width of 634 that gives 284. The value is computed only when
            // results are loaded.
            treeResult.Columns["LineContent"].Width = this.treeResult.Width - (180 + 100 + 70);
            treeResult.Columns["LineContent"].MaxWidth = this.treeResult.Width - (180 + 100 + 70);


            treeResult.Columns["LineContent"].AppearanceHeader.BackColor = System.Drawing.Color.WhiteSmoke;

            // Shows bands so the band header can act as a summary line. AllowHtmlDrawHeaders lets
            // the <b> tags in that caption render as bold.
            treeResult.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.True;
            treeResult.OptionsView.AllowHtmlDrawHeaders = true;
            treeResult.BandPanelRowHeight = 28;

            // Only these four columns are placed in the band, in this order.
            var band = treeResult.Bands.Add();
            band.Columns.Add(treeResult.Columns["FileName"]);
            band.Columns.Add(treeResult.Columns["SearchSource"]);
            band.Columns.Add(treeResult.Columns["LineNumber"]);
            band.Columns.Add(treeResult.Columns["LineContent"]);

            //搜索范围
            string condition = UITools.GTR("在{0}中查找“<b>{1}</b>”，共匹配<b>{2}</b>项");
            string strSearchSource = string.Empty;
            // Builds the range text for placeholder {0}. ProjectAll lists up to five enabled
            // sources, CurrentProgram only program code and local points, and SelectedProgram no
            // list. With ProjectAll and only program code and labels enabled, the result is the
            // whole-project label followed by those two names, comma-separated, in parentheses.
            switch (_searchResult.Condition.SearchRange)
            {
                //全部工程
                case SearchRange.ProjectAll:
                    strSearchSource = UITools.GTR("整个工程");
                    List<string> lstSource = new List<string>();
                    if (_searchResult.Condition.IsRangeProgram)
                        lstSource.Add(SearchSource(DralaRa.Business.Model.Workstation.SearchSource.ProgramFile));
                    if (_searchResult.Condition.IsRangeProgramPoint)
                        lstSource.Add(SearchSource(DralaRa.Business.Model.Workstation.SearchSource.ProgramPoint));
                    if (_searchResult.Condition.IsRangePoint)
                        lstSource.Add(UITools.GTR("全局点位"));
                    if (_searchResult.Condition.IsRangeLabel)
                        lstSource.Add(SearchSource(DralaRa.Business.Model.Workstation.SearchSource.Label));
                    if (_searchResult.Condition.IsRangeWarning)
                        lstSource.Add(SearchSource(DralaRa.Business.Model.Workstation.SearchSource.CustomAlarm));
                    // With no range flag set, this still appends empty parentheses.
                    strSearchSource += " (" + string.Join(", ", lstSource) + ")";
                    break;
                //当前文件
                case SearchRange.CurrentProgram:
                    strSearchSource = UITools.GTR("当前文件");
                    List<string> lstSource2 = new List<string>();
                    if (_searchResult.Condition.IsRangeProgram)
                        lstSource2.Add(SearchSource(DralaRa.Business.Model.Workstation.SearchSource.ProgramFile));
                    if (_searchResult.Condition.IsRangeProgramPoint)
                        lstSource2.Add(SearchSource(DralaRa.Business.Model.Workstation.SearchSource.ProgramPoint));
                    strSearchSource += " (" + string.Join(", ", lstSource2) + ")";
                    break;
                //当前选中内容
                case SearchRange.SelectedProgram:
                    strSearchSource = UITools.GTR("所选内容");
                    break;
            }

            // {2} counts keyword-level items, so it is the total number of matches rather than the
            // number of lines. It falls back to 0 when ResultItems is null.
            string strCondition = string.Format(condition, strSearchSource, _searchResult.Condition.SearchKey, _searchResult.ResultItems?.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) ?? 0);
            // The case-sensitive and whole-word flags are appended after the count, each preceded
            // by a comma.
            if (_searchResult.Condition.IsCaseSensitive) strCondition += ", " + UITools.GTR("区分大小写");
            if (_searchResult.Condition.IsMatchWhole) strCondition += ", " + UITools.GTR("全字匹配");
            band.Caption = "  " + strCondition;
             
            treeResult.EndUpdate();
            // Expands after EndUpdate so every file node shows its line rows at once.
            treeResult.ExpandAll();
        }

        private void FindResultsView_Load(object sender, EventArgs e)
        {

        }

        private void treeResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Reacts only to the left button and only when exactly one node is selected.
            if (e.Button == MouseButtons.Left)
            {
                TreeList treeResult = sender as TreeList;
                if (treeResult == null || treeResult.Selection.Count != 1) return;

                ITabbedControlViewPresenterService tabbedControlViewPresenterService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                if(tabbedControlViewPresenterService == null) return;

                // Stops with a message when no project is open or the project is empty, before any
                // row data is read.
                RcProject rcProject = ControllerManager.GetActiveController().GetDefaultRcProject();

                if (rcProject == null || rcProject.IsProjectEmpty())
                {
                    XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, UITools.GTR("工程已被关闭"), UITools.GTR("提示"), MessageBoxButtons.OK);
                    return;
                }

                int itemID = 0;
                if (treeResult.Selection[0] == null)
                {
                    return;
                }
                object obj = treeResult.Selection[0].GetValue("ItemID");
                if (obj == null) return;

                // The cell holds text, so a value that fails to parse leaves itemID at 0, and the
                // check below then ends the handler. Row IDs must therefore be positive to
                // navigate.
                int.TryParse(obj.ToString(), out itemID);

                if (itemID <= 0)
                {
                    return;
                }

                if (_searchResult == null || _searchResult.Condition == null || string.IsNullOrEmpty(_searchResult.Condition.SearchKey) || _searchResult.ResultItems == null || _searchResult.ResultItems.Count == 0) return;

                // Only line-level items navigate. A double-click on a file row finds no line item
                // with that ID and returns.
                SearchResultItem itemInfo = _searchResult.ResultItems.Where(m => m.ItemID == itemID && m.ItemLevel == SearchResultItemLevel.Line).FirstOrDefault();

                if (itemInfo == null) return;

                // Dispatches on where the hit came from. Each case opens or activates the matching
                // tab, fetches its presenter from the tabbed service, and selects the hit by
                // LineNumber.
                switch (itemInfo.SearchSource)
                {
                    case DralaRa.Business.Model.Workstation.SearchSource.ProgramFile:
                        WorkstationNodeData data = rcProject.GetProgramFileNode(itemInfo.FileName);
                        if (data == null)
                        {
                            XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, UITools.GTR("获取程序文件信息失败"), UITools.GTR("提示"), MessageBoxButtons.OK);
                            return;
                        }

                        // Opens the file first, so the presenter lookup by the same full path can
                        // find its editor.
                        DocumentOperator.OpenProgramFile(itemInfo.FileFullPath, data );

                        IProgramDocument document = tabbedControlViewPresenterService.GetPresenterOf(itemInfo.FileFullPath) as IProgramDocument;
                        if (document == null) return;

                        //当前文件修改过，改为现场查找
                        if (((CodeEditorPresenter)document).Modified)
                        {
                            // The stored indexes were computed on the saved text, so an edited
                            // buffer is searched again with the same key and options. The matches
                            // from all lines are highlighted together, and the editor then moves
                            // to the first match on the clicked line number.
                            DralaRa.Business.Model.Workstation.SearchResultFile tempInfo = DralaRa.Business.Tools.SearchProgramFile(Path.GetFileName(document.Name), document.GetCode().Text, _searchResult.Condition.SearchKey, _searchResult.Condition.IsCaseSensitive, _searchResult.Condition.IsMatchWhole, 0, 0);

                            if (tempInfo != null && tempInfo.SearchResultLines != null && tempInfo.SearchResultLines.Count > 0)
                            {
                                List<int> highlightIndex = new List<int>();
                                foreach (var item in tempInfo.SearchResultLines)
                                {
                                    highlightIndex.AddRange(item.HighlightIndex);
                                }
                                //设置高亮
                                document.Highlight(_searchResult.Condition.SearchKey, highlightIndex.ToArray());

                                DralaRa.Business.Model.Workstation.SearchResultLine targetLine = tempInfo.SearchResultLines.Where(m => m.LineNumber == itemInfo.LineNumber).FirstOrDefault();
                                if (targetLine != null && targetLine.HighlightIndex != null && targetLine.HighlightIndex.Length > 0)
                                {
                                    document.Find(_searchResult.Condition.SearchKey, targetLine.HighlightIndex[0], true);
                                }
                            }
                        }
                        else
                        {
                            // An unmodified file uses the stored results. Every item returned for
                            // the line's parent supplies its HighlightIndex, not the
                            // HighlightIndexForContent used for the tree text, to the editor
                            // highlight.
                            List<SearchResultItem> listItem = _searchResult.ResultItemChildren(itemInfo.ParentID);
                            if (listItem != null && listItem.Count > 0)
                            {
                                int[] highlight = listItem.Select(m => m.HighlightIndex).ToArray();
                                document.Highlight(_searchResult.Condition.SearchKey, highlight);
                            }

                            // The line's children are taken without a level filter and ordered by
                            // ItemID, and the first one decides where the editor jumps.
                            List<SearchResultItem> listTargetNodeHighlight = _searchResult.ResultItems.Where(m => m.ParentID == itemInfo.ItemID).OrderBy(n => n.ItemID).ToList();

                            if (listTargetNodeHighlight != null && listTargetNodeHighlight.Count > 0)
                            {
                                //获取第一个高亮的内容，在编辑器中显示
                                document.Find(_searchResult.Condition.SearchKey, listTargetNodeHighlight.First().HighlightIndex, true);
                            }
                        }
                        break;
                    case DralaRa.Business.Model.Workstation.SearchSource.ProgramPoint:
                        // Replace changes every ".pts" in the path, so "dir\\main.pts" becomes
                        // "dir\\main.pro". The position view is opened for the program file that
                        // owns the points.
                        string fileFullPath = itemInfo.FileFullPath.Replace(".pts", ".pro");
                        rcProject.OpenPositionView(fileFullPath);

                        // The point view is found as the current document, not by key, so it
                        // relies on OpenPositionView having made it active.
                        PositionVarInProgramFilePresenter document3 = tabbedControlViewPresenterService.GetCurrentDocument() as PositionVarInProgramFilePresenter;
                        if (document3 == null) return;

                        document3.SelectRow(itemInfo.LineNumber);
                        break; 
                    case DralaRa.Business.Model.Workstation.SearchSource.CustomAlarm:
                        rcProject.OpenOnlyOneDocumentInTabView("UserDefineWarningView", UITools.GTR("用户自定义报警"));

                        // Single-instance views are keyed as the project PathCode plus a backslash
                        // and the view name, the same pattern used for joint points and labels.
                        UserDefineWarningPresenter document2 = tabbedControlViewPresenterService.GetPresenterOf(rcProject.NodeData.PathCode + "\\UserDefineWarningView") as UserDefineWarningPresenter;
                        if (document2 == null) return;
                        document2.SelectRow(itemInfo.LineNumber);
                        break;
                    case DralaRa.Business.Model.Workstation.SearchSource.GlobalRobotPoint:
                        rcProject.OpenPointDocumentView(itemInfo.FileName);
                        // Global robot points are keyed by their file under the project's
                        // LocalDataDir instead.
                        GlobalRobPosVarPresenter document4 = tabbedControlViewPresenterService.GetPresenterOf(Path.Combine(rcProject.LocalDataDir, itemInfo.FileName)) as GlobalRobPosVarPresenter;
                        if (document4 == null) return;

                        document4.SelectRow(itemInfo.LineNumber);
                        break;
                    case DralaRa.Business.Model.Workstation.SearchSource.GlobalJointPoint:
                        rcProject.OpenOnlyOneDocumentInTabView("GlobalJPosVarView", "JP.pts");
                        GlobalJPosVarPresenter document5 = tabbedControlViewPresenterService.GetPresenterOf(rcProject.NodeData.PathCode + "\\GlobalJPosVarView") as GlobalJPosVarPresenter;
                        if (document5 == null) return;

                        document5.SelectRow(itemInfo.LineNumber);
                        break;
                    case DralaRa.Business.Model.Workstation.SearchSource.Label:
                        // Attach must read "type,direction,size", exactly three comma-separated
                        // integers cast in that order to LabelType, IODirection and DataSize. Any
                        // other number of parts returns without action.
                        string[] strAttachInfo = itemInfo.Attach.ToString().Split(new char[] { ',' });
                        if (strAttachInfo == null || strAttachInfo.Length != 3) return;

                        LabelType labelType = (LabelType)int.Parse(strAttachInfo[0]);
                        IODirection direction = (IODirection)int.Parse(strAttachInfo[1]);
                        DataSize dataSize = (DataSize)int.Parse(strAttachInfo[2]);

                        // IO labels use all three parts to select a row. AD/DA and B/R/D labels
                        // use only the type together with the line number.
                        switch (labelType)
                        {
                            case DralaRa.Business.Model.Project.LabelType.IOStandard:
                            case DralaRa.Business.Model.Project.LabelType.IOSlaveBus:
                            case DralaRa.Business.Model.Project.LabelType.IOMasterBus:
                            case DralaRa.Business.Model.Project.LabelType.IOMemory:
                                rcProject.OpenOnlyOneDocumentInTabView("IoLabelView", UITools.GTR("IO标签"));
                                IoLabelPresenter ioLabelDcoument = tabbedControlViewPresenterService.GetPresenterOf(rcProject.NodeData.PathCode + "\\IoLabelView") as IoLabelPresenter;
                                if (ioLabelDcoument == null) return;
                                ioLabelDcoument.SelectRow(labelType, direction, dataSize, itemInfo.LineNumber);
                                break;
                            case DralaRa.Business.Model.Project.LabelType.AD:
                            case DralaRa.Business.Model.Project.LabelType.DA:
                                rcProject.OpenOnlyOneDocumentInTabView("AdLabelView", UITools.GTR("AD标签"));
                                AdLabelPresenter aoLabelDcoument = tabbedControlViewPresenterService.GetPresenterOf(rcProject.NodeData.PathCode + "\\AdLabelView") as AdLabelPresenter;
                                if (aoLabelDcoument == null) return;
                                aoLabelDcoument.SelectRow(labelType, itemInfo.LineNumber);
                                break;
                            case DralaRa.Business.Model.Project.LabelType.B:
                            case DralaRa.Business.Model.Project.LabelType.R:
                            case DralaRa.Business.Model.Project.LabelType.D:
                                rcProject.OpenOnlyOneDocumentInTabView("BRDLabelView", UITools.GTR("BRD标签"));
                                BRDLabelPresenter sLabelDcoument = tabbedControlViewPresenterService.GetPresenterOf(rcProject.NodeData.PathCode + "\\BRDLabelView") as BRDLabelPresenter;
                                if (sLabelDcoument == null) return;
                                sLabelDcoument.SelectRow(labelType, itemInfo.LineNumber);
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a source to its localized display name. A value with no case here falls through to
        /// the empty string.
        /// </summary>
        public string SearchSource(SearchSource val)
        {
            string strResult = string.Empty;

            switch (val)
            {
                case DralaRa.Business.Model.Workstation.SearchSource.ProgramFile:
                    return UITools.GTR("程序代码");
                case DralaRa.Business.Model.Workstation.SearchSource.ProgramPoint:
                    return UITools.GTR("局部点位");
                case DralaRa.Business.Model.Workstation.SearchSource.GlobalRobotPoint:
                    return UITools.GTR("全局位置点");
                case DralaRa.Business.Model.Workstation.SearchSource.GlobalJointPoint:
                    return UITools.GTR("全局关节点");
                case DralaRa.Business.Model.Workstation.SearchSource.Label:
                    return UITools.GTR("标签");
                case DralaRa.Business.Model.Workstation.SearchSource.CustomAlarm:
                    return UITools.GTR("自定义报警");
            }

            return strResult;
        }

        /// <summary>
        /// Casts the int directly, so a number with no named source gives an empty name.
        /// </summary>
        public string SearchSource(int val)
        {
            return SearchSource((SearchSource)val);
        }

        /// <summary>
        /// Releases designer components when there are any. The MVVM context is released separately
        /// by the Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tree fills the control, and editing, sorting, filtering, column
        /// moving, the find panel and the column and footer menus are all turned off. The
        /// double-click handler used for navigation is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeResult = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.treeResult)).BeginInit();
            this.SuspendLayout();
            this.treeResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeResult.Location = new System.Drawing.Point(0, 0);
            this.treeResult.Name = "treeResult";
            this.treeResult.OptionsBehavior.Editable = false;
            this.treeResult.OptionsCustomization.AllowColumnMoving = false;
            this.treeResult.OptionsCustomization.AllowFilter = false;
            this.treeResult.OptionsCustomization.AllowSort = false;
            this.treeResult.OptionsFind.AllowFindPanel = false;
            this.treeResult.OptionsMenu.EnableColumnMenu = false;
            this.treeResult.OptionsMenu.EnableFooterMenu = false;
            this.treeResult.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeResult.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeResult.OptionsView.ShowIndentAsRowStyle = true;
            this.treeResult.OptionsView.ShowIndicator = false;
            this.treeResult.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeResult.Size = new System.Drawing.Size(634, 179);
            this.treeResult.TabIndex = 0;
            this.treeResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeResult_MouseDoubleClick);
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeResult);
            this.Name = "FindResultsView";
            this.Size = new System.Drawing.Size(634, 179);
            this.Load += new System.EventHandler(this.FindResultsView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeResult)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
