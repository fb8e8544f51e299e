/*
 * Provides a dockable panel with a find tab and a replace tab for an open project, and uses a
 * presenter to run each search. Every action builds a SearchCondition from its tab's controls,
 * passes it to the presenter's Search, keeps the result in _searchResult and refills the history
 * drop-downs from the workstation. The find tab steps through Keyword-level result items by ItemID
 * and opens the view that owns each match, or it sends all matches to the results panel. The
 * replace tab works on program files only: it steps with a file name and a character offset, and
 * replaces the selected match one at a time or every match at once. The two tabs share
 * _searchResult but keep separate cursors, which are cleared on a tab switch, when the panel is
 * left, and whenever the new condition's checksum differs from the stored one. The constructor
 * must run InitializeComponent, InitMvvmContext and DoDataBind in that order before Load fires,
 * because Load and every action use the cached presenter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business.Model.Project;
using DralaRa.Business.Model.Workstation;
using DralaRa.Model;
using DralaRa.Util;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 查找与替换View
    /// </summary>
    public partial class FindAndReplaceView : XtraUserControl, IFindAndReplaceView, IView
    {
        #region 成员

        /// <summary>
        /// Created in InitMvvmContext; the presenter it builds is handed this view as its
        /// constructor argument.
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// Null until DoDataBind runs. Search, RemoveService and every other call in this view go
        /// through it, while the public Presenter property ignores it and asks the context.
        /// </summary>
        private FindAndReplacePresenter _presenter;

        #endregion

        #region IView

        /// <summary>
        ///     Presenter
        /// </summary>
        public IPresenter<IView> Presenter
        {
            // Asks the context each time rather than returning _presenter, so it reflects whatever
            // view model the context holds now.
            get { return _mvvmContext.GetViewModel<FindAndReplacePresenter>(); }
        }

        /// <summary>
        ///     初始化绑定上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // The view model is created lazily by the context, with this view passed as its
            // constructor parameter.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(FindAndReplacePresenter)
            };
        }

        /// <summary>
        ///     数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // Cached here because every search and replace goes through it; DoDataBind must run
            // after InitMvvmContext or the context is null.
            _presenter = _mvvmContext.GetViewModel<FindAndReplacePresenter>();
        }

        /// <summary>
        /// Part of IView; this view does nothing on refresh, whatever controller or refreshType is
        /// passed in.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        ///     视图资源释放
        /// </summary>
        public void DoAfterDisposed()
        {
            // Only subscribes; the context is disposed later, when the control itself raises
            // Disposed, and the field is cleared so later access fails clearly.
            Disposed += (sender, args) =>
            {
                // The null test covers a context that was never built or was already released, so
                // Dispose is called at most once from here.
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// Explicit implementation so the IView name maps onto the control's own Name.
        /// </summary>
        string IView.Name
        {
            // The getter and setter forward to Control.Name, so IView callers read the designer's
            // Name value until someone assigns a new one.
            get => base.Name;
            set => base.Name = value;
        }

        #endregion

        #region 构造

        /// <summary>
        ///     构造
        /// </summary>
        public FindAndReplaceView(DocumentInfo param)
        {
            // Must run before InitializeComponent and Load: controlInit reads _isReplace on Load
            // to pick the starting tab. A null param or a Tag of another type leaves the find tab.
            if (param != null && param.Tag != null)
            {
                // The as-cast turns a Tag of any other type into null instead of throwing, which
                // keeps _isReplace at its default of false.
                var mainViewPresenterService = param.Tag as IMainViewPresenterService;
                // Only the starting tab depends on this; TabActive and the tab control's own
                // page-change event can change _isReplace afterwards.
                if (mainViewPresenterService != null) _isReplace = mainViewPresenterService.IsReplace;
            }

            // Order matters: controls must exist before the context is built, and the presenter
            // must exist before Load fires and searches run.
            InitializeComponent();
            // After this call _mvvmContext is set, but _presenter stays null until the next line
            // runs.
            InitMvvmContext();
            DoDataBind();
            // Adds the Disposed handler once per instance; it releases the context when the
            // control is disposed.
            DoAfterDisposed();
        }

        /// <summary>
        ///     窗口加载
        /// </summary>
        private void FindAndReplaceView_Load(object sender, EventArgs e)
        {
            // Chooses the tab and range first, then fills both history drop-downs.
            controlInit();

            // Both find boxes, on the find tab and on the replace tab, receive the workstation's
            // SearchHistory.
            bindFindHisttory();
            // The replace box receives ReplaceHistory; every replace action fills it again.
            bindReplaceHistory();
        }

        /// <summary>
        /// 语言
        /// </summary>
        private void language()
        {
            #region 查找

            // Sets the find tab's captions through UITools.GTR, the same texts InitializeComponent
            // assigns, so calling this method again re-reads every caption from GTR.
            xtp1.Text = UITools.GTR("查找");

            labFind1.Text = UITools.GTR("查找");

            groupRange1.Text = UITools.GTR("查找范围");
            rbAll1.Text = UITools.GTR("整个工程");
            rbCurrent1.Text = UITools.GTR("当前文件");
            rbSelected1.Text = UITools.GTR("所选内容");
            // Five source boxes follow; findRangeControlsChange hides and unchecks some of them
            // depending on the chosen range.
            cbProgramFile1.Text = UITools.GTR("程序代码");
            cbProgramPoint1.Text = UITools.GTR("局部点位");
            cbPoint1.Text = UITools.GTR("全局点位");
            cbLabel1.Text = UITools.GTR("标签");
            cbUserWarning1.Text = UITools.GTR("自定义报警");

            groupOption1.Text = UITools.GTR("查找选项");
            cbCaseSensitive1.Text = UITools.GTR("区分大小写");
            cbMatchWhole1.Text = UITools.GTR("全字匹配");

            // The shortcut letter is appended outside GTR, so only the words are looked up; (P)
            // names the Alt+P that ProcessCmdKey handles on the find tab.
            btnFindPrev1.Text = UITools.GTR("查找上一个") + " (P)";
            // (F) names Alt+F, which ProcessCmdKey routes to findNext on the find tab.
            btnFindNext1.Text = UITools.GTR("查找下一个") + " (F)";
            // (A) names Alt+A, which runs findAll on the find tab.
            btnFindAll1.Text = UITools.GTR("查找全部") + " (A)";

            #endregion

            #region 替换

            // Replace tab captions. This tab has no source boxes, so only range and option texts
            // are set.
            xtp2.Text = UITools.GTR("替换");

            labFind2.Text = UITools.GTR("查找");
            labReplace2.Text = UITools.GTR("替换");

            groupRange2.Text = UITools.GTR("查找范围");
            rbAll2.Text = UITools.GTR("整个工程");
            rbCurrent2.Text = UITools.GTR("当前文件");
            rbSelected2.Text = UITools.GTR("所选内容");

            groupOption2.Text = UITools.GTR("查找选项");
            cbCaseSensitive2.Text = UITools.GTR("区分大小写");
            cbMatchWhole2.Text = UITools.GTR("全字匹配");

            // No shortcut suffix here, because ProcessCmdKey has no key for stepping backward on
            // the replace tab.
            btnFindPrev2.Text = UITools.GTR("查找上一个");
            // (F) on this tab names Alt+F, which runs replaceFindNext.
            btnFindNext2.Text = UITools.GTR("查找下一个") + " (F)";

            // Likewise no suffix, because replacing backward has no shortcut.
            btnReplacePrev2.Text = UITools.GTR("替换上一个");
            // (R) names Alt+R, which runs replaceNext.
            btnReplaceNext2.Text = UITools.GTR("替换下一个") + " (R)";
            // (A) names Alt+A, which on this tab runs replaceAll rather than findAll.
            btnReplaceAll2.Text = UITools.GTR("替换全部") + " (A)";

            #endregion
        }

        /// <summary>
        ///     窗口离开
        /// </summary>
        private void FindAndReplaceView_Leave(object sender, EventArgs e)
        {
            // Leaving the panel drops both the find cursor and the replace cursor, so the next
            // search starts from the first or last match again.
            currentLocation(0);

            // _searchResult itself is kept. Every step searches again, and the stored condition is
            // only used for the checksum comparison.
            _replaceFileName = string.Empty;
            _replacePos = 0;

            // Detaches the presenter's service registration while the panel is not in use.
            _presenter.RemoveService();
        }

        /// <summary>
        /// Called from outside to switch tabs on an already loaded panel; picks the range the same
        /// way controlInit does.
        /// </summary>
        public void TabActive(bool isActiveReplace)
        {
            // Services are fetched on each call rather than cached, so the range follows whichever
            // document is active at that moment.
            var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            // The as-cast yields null when no document is current or the current one is not an
            // IProgramDocument, and null selects the whole-project range below.
            var currentDocument = tabbedService.GetCurrentDocument() as IProgramDocument;

            if (isActiveReplace)
            {
                // Index 1 is the replace page (xtp2); index 0 is the find page (xtp1), matching
                // the order in TabPages.AddRange.
                tabFindReplace.SelectedTabPageIndex = 1;
                // Setting SelectedTabPageIndex raises SelectedPageChanged when the page actually
                // changes, which also sets this flag and clears the cursors. This assignment
                // covers the case where the replace page was already shown.
                _isReplace = true;

                if (currentDocument != null)
                {
                    // A non-empty selection in the open program means "selected content";
                    // otherwise the current file; with no program document, the whole project.
                    if (!string.IsNullOrEmpty(currentDocument.GetSelectedCode()))
                        replaceRangeControlsChange(SearchRange.SelectedProgram);
                    else
                        replaceRangeControlsChange(SearchRange.CurrentProgram);
                }
                else
                {
                    replaceRangeControlsChange(SearchRange.ProjectAll);
                }
            }
            else
            {
                // Find page. The same note on SelectedPageChanged applies, so the flag is also set
                // directly for the case where this page was already selected.
                tabFindReplace.SelectedTabPageIndex = 0;
                _isReplace = false;

                if (currentDocument != null)
                {
                    // Same selection test as in the replace branch, but findRangeControlsChange
                    // also shows or hides source boxes and enables or disables stepping.
                    if (!string.IsNullOrEmpty(currentDocument.GetSelectedCode()))
                        findRangeControlsChange(SearchRange.SelectedProgram);
                    else
                        findRangeControlsChange(SearchRange.CurrentProgram);
                }
                else
                {
                    findRangeControlsChange(SearchRange.ProjectAll);
                }
            }
        }

        /// <summary>
        /// True while the replace tab is active; decides which shortcut set ProcessCmdKey applies.
        /// </summary>
        private bool _isReplace;

        /// <summary>
        ///     tab切换改变选取时
        /// </summary>
        private void tabFindReplace_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Keeps _isReplace in step when the user clicks a tab rather than calling TabActive.
            if (tabFindReplace.SelectedTabPageIndex == 0)
                _isReplace = false;
            else
                _isReplace = true;

            // Both cursors are reset because the two tabs share _searchResult but use different
            // position fields.
            currentLocation(0);

            _replaceFileName = string.Empty;
            _replacePos = 0;
        }

        /// <summary>
        /// Runs on Load. Same range rule as TabActive, and also puts focus in the active tab's find
        /// box.
        /// </summary>
        private void controlInit()
        {
            // Runs once per Load; the same null handling as in TabActive decides the range.
            var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            var currentDocument = tabbedService.GetCurrentDocument() as IProgramDocument;

            // _isReplace comes from the constructor, which reads the IsReplace value of the
            // main-view service passed in the Tag; otherwise it stays false.
            if (_isReplace)
            {
                // The designer already leaves the replace page selected, so on first Load this
                // index does not change and no page-change event runs.
                tabFindReplace.SelectedTabPageIndex = 1;
                // Focus goes to the search key box, not the replacement box, so typing starts with
                // the text to find.
                txtFind2.Focus();

                if (currentDocument != null)
                {
                    if (!string.IsNullOrEmpty(currentDocument.GetSelectedCode()))
                        replaceRangeControlsChange(SearchRange.SelectedProgram);
                    else
                        replaceRangeControlsChange(SearchRange.CurrentProgram);
                }
                else
                {
                    replaceRangeControlsChange(SearchRange.ProjectAll);
                }
            }
            else
            {
                // Switching from the designer's replace page to the find page raises
                // SelectedPageChanged, which sets _isReplace false and clears both cursors before
                // the range is chosen.
                tabFindReplace.SelectedTabPageIndex = 0;
                txtFind1.Focus();

                if (currentDocument != null)
                {
                    if (!string.IsNullOrEmpty(currentDocument.GetSelectedCode()))
                        findRangeControlsChange(SearchRange.SelectedProgram);
                    else
                        findRangeControlsChange(SearchRange.CurrentProgram);
                }
                else
                {
                    findRangeControlsChange(SearchRange.ProjectAll);
                }
            }
        }

        /// <summary>
        ///     处理快捷键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+A, Alt+R and Alt+F on the replace tab; Alt+A, Alt+F and Alt+P on the find tab.
            // Other keys go to the base handler. Alt+P has no meaning on the replace tab.
            if (_isReplace)
            {
                // keyData holds the key and all modifier flags together, so this comparison
                // matches only Alt with the letter; Ctrl+Alt+A or Shift+Alt+A fall through to the
                // base class.
                if (keyData == (Keys.A | Keys.Alt))
                {
                    // The method is called directly, so the shortcut runs even when the button it
                    // names is disabled. Returning true stops the key from reaching the focused
                    // control.
                    replaceAll();
                    return true;
                }

                // Alt+R replaces the selected match if it equals the key, then selects the next
                // match.
                if (keyData == (Keys.R | Keys.Alt))
                {
                    replaceNext();
                    return true;
                }

                if (keyData == (Keys.F | Keys.Alt))
                {
                    // Alt+F on this tab steps forward without replacing anything.
                    replaceFindNext();
                    return true;
                }

                // Unmatched keys, including plain typing in the combo boxes, go on to the base
                // handler unchanged.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                // On the find tab, Alt+A sends every match to the results panel instead of
                // stepping.
                if (keyData == (Keys.A | Keys.Alt))
                {
                    findAll();
                    return true;
                }

                if (keyData == (Keys.F | Keys.Alt))
                {
                    findNext();
                    return true;
                }

                if (keyData == (Keys.P | Keys.Alt))
                {
                    findPrev();
                    return true;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Last search result, shared by both tabs. Its Condition is compared by checksum to decide
        /// whether the cursors still apply.
        /// </summary>
        private SearchResult _searchResult = null;
        /// <summary>
        /// ItemID of the match last jumped to on the find tab; 0 means "not positioned", so next
        /// starts at the first match and previous at the last.
        /// </summary>
        private int _searchItemID = 0;

        /// <summary>
        /// File and character offset of the last match on the replace tab. An empty name means "not
        /// positioned".
        /// </summary>
        private string _replaceFileName = string.Empty;
        /// <summary>
        /// Compared against each match's HighlightIndex. When stepping, it is overwritten by the
        /// start of the editor's selection; after a replacement, it marks the spot just replaced.
        /// </summary>
        private int _replacePos = 0;

        /// <summary>
        ///     当前位置
        /// </summary>
        private bool currentLocation(int searchItemID)
        {
            // Zero or negative always resets and reports success.
            if (searchItemID <= 0)
            {
                _searchItemID = 0;
                return true;
            }

            // Without a result, or with an empty one, a positive id cannot be checked, so the call
            // reports false and the old cursor stays.
            if (_searchResult == null || _searchResult.ResultItems == null || _searchResult.ResultItems.Count == 0)
                return false;

            // A positive id is accepted only if it names an Item-level entry in the current
            // result; Line and File entries are rejected and the cursor is left unchanged.
            var findResultItem = _searchResult.ResultItems.Where(m => m.ItemID == searchItemID && m.ItemLevel == SearchResultItemLevel.Keyword)
                .FirstOrDefault();
            if (findResultItem == null)
                return false;

            // Example: items with ItemID 3 at File level, 4 at Line level and 5 at Keyword level.
            // currentLocation(5) sets the cursor to 5 and returns true, while currentLocation(4)
            // returns false and changes nothing.
            _searchItemID = searchItemID;
            return true;
        }

        /// <summary>
        ///     范围控件 更改
        /// </summary>
        private void findRangeControlsChange(SearchRange rbRange)
        {
            // Keeps the radio buttons exclusive in code, and shows only the source boxes that make
            // sense for each range.
            switch (rbRange)
            {
                // Whole project: all five sources are shown and checked, so picking this range
                // resets any boxes the user had cleared.
                case SearchRange.ProjectAll:
                    rbAll1.Checked = true;
                    rbCurrent1.Checked = false;
                    rbSelected1.Checked = false;

                    cbProgramFile1.Checked = true;
                    cbProgramFile1.Visible = true;
                    cbProgramPoint1.Checked = true;
                    cbProgramPoint1.Visible = true;
                    cbPoint1.Checked = true;
                    cbPoint1.Visible = true;
                    cbLabel1.Checked = true;
                    cbLabel1.Visible = true;
                    cbUserWarning1.Checked = true;
                    cbUserWarning1.Visible = true;

                    // Re-enables the step buttons that the selected-content range turns off.
                    btnFindPrev1.Enabled = true;
                    btnFindNext1.Enabled = true;

                    break;
                // A single file can hold only code and local positions, so global positions,
                // labels and alarms are hidden and unchecked.
                case SearchRange.CurrentProgram:
                    rbAll1.Checked = false;
                    rbCurrent1.Checked = true;
                    rbSelected1.Checked = false;

                    cbProgramFile1.Checked = true;
                    cbProgramFile1.Visible = true;
                    cbProgramPoint1.Checked = true;
                    cbProgramPoint1.Visible = true;
                    cbPoint1.Checked = false;
                    cbPoint1.Visible = false;
                    cbLabel1.Checked = false;
                    cbLabel1.Visible = false;
                    cbUserWarning1.Checked = false;
                    cbUserWarning1.Visible = false;

                    // Stepping is enabled again in case the previous range was selected content.
                    btnFindPrev1.Enabled = true;
                    btnFindNext1.Enabled = true;

                    break;
                // All source boxes are hidden and stepping is disabled; with this range only "find
                // all" is available.
                case SearchRange.SelectedProgram:
                    rbAll1.Checked = false;
                    rbCurrent1.Checked = false;
                    rbSelected1.Checked = true;

                    // With every box cleared, a search in this range sends all IsRange flags as
                    // false, so the condition carries only the range and the key options.
                    cbProgramFile1.Checked = false;
                    cbProgramFile1.Visible = false;
                    cbProgramPoint1.Checked = false;
                    cbProgramPoint1.Visible = false;
                    cbPoint1.Checked = false;
                    cbPoint1.Visible = false;
                    cbLabel1.Checked = false;
                    cbLabel1.Visible = false;
                    cbUserWarning1.Checked = false;
                    cbUserWarning1.Visible = false;

                    btnFindPrev1.Enabled = false;
                    btnFindNext1.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Each range click re-applies that range's defaults, so any boxes the user had changed are
        /// reset; clicking the button that is already checked does the same.
        /// </summary>
        private void rbAll1_Click(object sender, EventArgs e)
        {
            findRangeControlsChange(SearchRange.ProjectAll);
        }

        private void rbCurrent1_Click(object sender, EventArgs e)
        {
            findRangeControlsChange(SearchRange.CurrentProgram);
        }

        private void rbSelected1_Click(object sender, EventArgs e)
        {
            findRangeControlsChange(SearchRange.SelectedProgram);
        }

        /// <summary>
        /// These click handlers run after the box has toggled. If the user just unchecked the last
        /// remaining box, it is checked again so at least one source stays selected.
        /// </summary>
        private void cbProgramFile1_Click(object sender, EventArgs e)
        {
            if (rbAll1.Checked)
            {
                // Example: only code was checked and the user clears it. All four other boxes are
                // false, so code is checked again and the search keeps one source.
                if (!cbProgramPoint1.Checked && !cbPoint1.Checked && !cbLabel1.Checked && !cbUserWarning1.Checked)
                    cbProgramFile1.Checked = true;
            }
            else if (rbCurrent1.Checked)
            {
                // In current-file mode only code and local positions are visible, so only those
                // two are counted.
                if (!cbProgramPoint1.Checked)
                    cbProgramFile1.Checked = true;
            }
        }

        /// <summary>
        /// Same rule as cbProgramFile1_Click, with code and local positions swapped.
        /// </summary>
        private void cbProgramPoint1_Click(object sender, EventArgs e)
        {
            if (rbAll1.Checked)
            {
                if (!cbProgramFile1.Checked && !cbPoint1.Checked && !cbLabel1.Checked && !cbUserWarning1.Checked)
                    cbProgramPoint1.Checked = true;
            }
            else if (rbCurrent1.Checked)
            {
                // In current-file mode the only partner box is code. In selected-content mode
                // neither branch runs, because the box is hidden then.
                if (!cbProgramFile1.Checked)
                    cbProgramPoint1.Checked = true;
            }
        }

        /// <summary>
        /// Global positions, labels and alarms are only visible in whole-project mode, so all four
        /// other boxes are counted.
        /// </summary>
        private void cbPoint1_Click(object sender, EventArgs e)
        {
            // Example: labels and alarms were cleared earlier, then code and local positions, and
            // now global positions. No other box is checked, so global positions is checked again.
            if (!cbProgramFile1.Checked && !cbProgramPoint1.Checked && !cbLabel1.Checked && !cbUserWarning1.Checked)
                cbPoint1.Checked = true;
        }

        /// <summary>
        /// Same rule, with labels as the guarded box.
        /// </summary>
        private void cbLabel1_Click(object sender, EventArgs e)
        {
            if (!cbProgramFile1.Checked && !cbProgramPoint1.Checked && !cbPoint1.Checked && !cbUserWarning1.Checked)
                cbLabel1.Checked = true;
        }

        /// <summary>
        /// Same rule, with alarms as the guarded box.
        /// </summary>
        private void cbUserWarning1_Click(object sender, EventArgs e)
        {
            if (!cbProgramFile1.Checked && !cbProgramPoint1.Checked && !cbPoint1.Checked && !cbLabel1.Checked)
                cbUserWarning1.Checked = true;
        }

        /// <summary>
        ///     查找前一个
        /// </summary>
        private void findPrev()
        {
            // Same flow as findNext, mirrored: descending ItemID, strictly lower than the cursor.
            try
            {
                // Each step reads the active controller and project afresh, so switching projects
                // between presses is picked up.
                var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var activeController = ControllerManager.GetActiveController();
                var project = activeController.GetDefaultRcProject();

                // Needs an open, named project; the file and view lookups below resolve against
                // it.
                if (project == null || project.IsProjectEmpty() || DralaRa.Util.Text.TrimNull(project.FullName).Length == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("请先打开一个工程"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // SearchRange starts as ProjectAll and the radio buttons override it below. The
                // source flags are copied from the boxes, so hidden boxes, which are unchecked,
                // add nothing.
                var searchCondition = new SearchCondition
                {
                    SearchKey = txtFind1.Text,
                    ReplaceKey = string.Empty,
                    SearchRange = SearchRange.ProjectAll,
                    IsRangeProgram = cbProgramFile1.Checked,
                    IsRangeProgramPoint = cbProgramPoint1.Checked,
                    IsRangePoint = cbPoint1.Checked,
                    IsRangeLabel = cbLabel1.Checked,
                    IsRangeWarning = cbUserWarning1.Checked,
                    IsCaseSensitive = cbCaseSensitive1.Checked,
                    IsMatchWhole = cbMatchWhole1.Checked
                };

                // SelectedCode is checked first and CurrentFile second; the radio buttons are
                // exclusive, so at most one of these applies.
                if (rbSelected1.Checked) searchCondition.SearchRange = SearchRange.SelectedProgram;
                if (rbCurrent1.Checked) searchCondition.SearchRange = SearchRange.CurrentProgram;

                // If range, key or options changed since the last search, the old cursor points
                // into a different result set and is dropped before searching again.
                if (_searchResult == null || _searchResult.Condition == null ||
                    _searchResult.Condition.Checksum() != searchCondition.Checksum()) currentLocation(0);
                // The search runs again on every step, so edits made since the last step are
                // picked up.
                _searchResult = _presenter.Search(searchCondition);

                // The presenter is expected to have recorded the key in SearchHistory; the
                // drop-downs are refilled from it.
                bindFindHisttory();

                // An empty key ends the step silently, with no message.
                if (!(_searchResult != null && _searchResult.Condition != null) ||
                    string.IsNullOrEmpty(_searchResult.Condition.SearchKey))
                {
                    return;
                }

                // This branch shows the no-match message but does not return. If ResultItems is
                // null, the Where call below throws and the catch logs it; otherwise the selection
                // below finds nothing.
                if (!(_searchResult.ResultItems != null && _searchResult.ResultItems.Count != 0) ||
                    _searchResult.ResultItems.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("未匹配到结果"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                }

                SearchResultItem findResultItem = null;
                // With no cursor, previous starts from the match with the highest ItemID.
                if (_searchItemID == 0)
                {
                    findResultItem = _searchResult.ResultItems
                        .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword)
                        .OrderByDescending(n => n.ItemID).FirstOrDefault();

                    // No Keyword item at all: the method leaves quietly after the no-match
                    // message, with no cursor set.
                    if (findResultItem == null)
                        return;
                }
                else
                {
                    // currentItem is looked up at any level and is null when the cursor's id is
                    // absent from the fresh result; a null item takes the program-match branch.
                    var currentItem =
                        _searchResult.ResultItems.Where(m => m.ItemID == _searchItemID).FirstOrDefault();

                    // For table-like sources (positions, labels, alarms), look first for an
                    // earlier row in the same table, then fall back to any earlier match in
                    // another file. Program matches use ItemID order alone.
                    if (currentItem != null && currentItem.SearchSource != SearchSource.ProgramFile)
                    {
                        // Example: the cursor is on row 7 of a table, ItemID 40, and rows 3
                        // (ItemID 35) and 5 (ItemID 38) of the same table also match, so row 5 is
                        // chosen. Both the row and the id must be lower.
                        findResultItem = _searchResult.ResultItems
                            .Where(m => m.FileName.EqualsIgnoreCase(currentItem.FileName) &&
                                        m.ItemLevel == SearchResultItemLevel.Keyword &&
                                        m.LineNumber < currentItem.LineNumber
                                        && m.ItemID < _searchItemID)
                            .OrderByDescending(n => n.ItemID).FirstOrDefault();

                        // The fallback excludes the whole current table, so another row in it with
                        // a lower ItemID but a higher row number is never chosen here.
                        if (findResultItem == null)
                            findResultItem = _searchResult.ResultItems.Where(m => !m.FileName.EqualsIgnoreCase(currentItem.FileName) &&
                                                                                  m.ItemLevel == SearchResultItemLevel.Keyword &&
                                                                                  m.ItemID < _searchItemID)
                                .OrderByDescending(n => n.ItemID).FirstOrDefault();
                    }
                    else
                    {
                        findResultItem =
                            _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.ItemID < _searchItemID)
                                .OrderByDescending(n => n.ItemID).FirstOrDefault();
                    }

                    // Running past the first match resets the cursor, so the next press wraps to
                    // the last match.
                    if (findResultItem == null)
                    {
                        currentLocation(0);

                        XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("查找已完成"),
                            UITools.GTR("提示"),
                            MessageBoxButtons.OK);
                        return;
                    }
                }


                // Each branch opens the view that owns the match and selects the match there. A
                // source with no branch here is not shown, yet the cursor still moves to it.
                switch (findResultItem.SearchSource)
                {
                    case SearchSource.ProgramFile:
                        // A file the project tree does not know is skipped without a message, and
                        // the cursor still advances past it.
                        var nodeData = project.GetProgramFileNode(findResultItem.FileName);
                        if (nodeData == null)
                            break;

                        // The editor is then found by the same full path, so FileFullPath has to
                        // match the key the tabbed service stores the editor under.
                        DocumentOperator.OpenProgramFile(findResultItem.FileFullPath, nodeData);

                        if (tabbedService.GetPresenterOf(findResultItem.FileFullPath) is IProgramDocument currentDocument)
                        {
                            // Removes highlights left by an earlier step before the new match is
                            // selected.
                            currentDocument.ClearHighlight();

                            // HighlightIndex is the match's character offset in the file; the
                            // editor selects the key there.
                            currentDocument.Find(_searchResult.Condition.SearchKey, findResultItem.HighlightIndex, true);
                        }

                        break;
                    case SearchSource.ProgramPoint:
                        var path = findResultItem.FileFullPath;
                        // Local positions are stored in a .pts file but their view is opened by
                        // the program's .pro path, so the extension is swapped first.
                        path = path.Replace(".pts", ".pro");

                        project.OpenPositionView(path);

                        // Unlike the other table sources, this takes the current document rather
                        // than a presenter found by path, so it depends on OpenPositionView
                        // leaving the position view active.
                        if (tabbedService.GetCurrentDocument() is PositionVarInProgramFilePresenter program)
                            program.SelectRow(findResultItem.LineNumber);

                        break;
                    case SearchSource.GlobalRobotPoint:
                        // The view is opened by the match's own file name, unlike the
                        // joint-position, alarm and label views below, which are opened through
                        // OpenOnlyOneDocumentInTabView.
                        project.OpenPointDocumentView(findResultItem.FileName);

                        // The global position view is looked up by its data file path under
                        // LocalDataDir.
                        var presenter = tabbedService.GetPresenterOf(Path.Combine(project.LocalDataDir, findResultItem.FileName)) as GlobalRobPosVarPresenter;
                        // A missing presenter returns at once and skips both the cursor update and
                        // the panel call at the end, so the next press repeats from the same
                        // place.
                        if (presenter == null)
                            return;
                        presenter.SelectRow(findResultItem.LineNumber);

                        break;
                    case SearchSource.GlobalJointPoint:
                        project.OpenOnlyOneDocumentInTabView("GlobalJPosVarView", "JP.pts");

                        // These single-instance views are registered under "<project
                        // PathCode>\<view name>", so the presenter is found by that key.
                        if (tabbedService.GetPresenterOf(project.NodeData.PathCode + "\\GlobalJPosVarView") is GlobalJPosVarPresenter
                            gj)
                            gj.SelectRow(findResultItem.LineNumber);

                        break;
                    case SearchSource.CustomAlarm:
                        project.OpenOnlyOneDocumentInTabView("UserDefineWarningView",
                            UITools.GTR("用户自定义报警"));

                        if (tabbedService.GetPresenterOf(
                                project.NodeData.PathCode + "\\UserDefineWarningView") is
                            UserDefineWarningPresenter uw)
                            uw.SelectRow(findResultItem.LineNumber);

                        break;
                    case SearchSource.Label:
                        // Attach carries "labelType,direction,size" as three integers, e.g.
                        // "1,0,2"; any other shape is skipped without navigating.
                        var attaches = findResultItem.Attach.ToString().Split(',');
                        // Split never returns null, so only the length test matters. A malformed
                        // Attach skips navigation but still moves the cursor.
                        if (attaches == null || attaches.Length != 3)
                            break;

                        // int.Parse throws on a non-numeric part; the outer catch then logs it as
                        // a search failure.
                        var labelType = (LabelType)int.Parse(attaches[0]);
                        var direction = (IODirection)int.Parse(attaches[1]);
                        var size = (DataSize)int.Parse(attaches[2]);

                        // Label types not listed here fall out of the switch without opening a
                        // view.
                        switch (labelType)
                        {
                            case LabelType.IOStandard:
                            case LabelType.IOSlaveBus:
                            case LabelType.IOMemory:
                            case LabelType.IOMasterBus:
                                // The four I/O kinds share one view, and only that view's
                                // SelectRow also takes direction and size.
                                project.OpenOnlyOneDocumentInTabView("IoLabelView",
                                    DTOTools.GTR("I/O标签"));

                                if (tabbedService.GetPresenterOf(
                                        project.NodeData.PathCode + "\\IoLabelView")
                                    is IoLabelPresenter ioLabel)
                                    ioLabel.SelectRow(labelType, direction, size, findResultItem.LineNumber);

                                break;
                            // AD and DA share one view; the row is picked by type and row number.
                            case LabelType.AD:
                            case LabelType.DA:
                                project.OpenOnlyOneDocumentInTabView("AdLabelView",
                                    UITools.GTR("AD标签"));

                                if (tabbedService.GetPresenterOf(
                                        project.NodeData.PathCode + "\\AdLabelView") is
                                    AdLabelPresenter adLabel)
                                    adLabel.SelectRow(labelType, findResultItem.LineNumber);

                                break;
                            // B, R and D share one view; the row is picked by type and row number.
                            case LabelType.B:
                            case LabelType.R:
                            case LabelType.D:
                                project.OpenOnlyOneDocumentInTabView("BRDLabelView",
                                    UITools.GTR("BRD标签"));

                                if (tabbedService.GetPresenterOf(
                                        project.NodeData.PathCode + "\\BRDLabelView") is
                                    BRDLabelPresenter brdLabel)
                                    brdLabel.SelectRow(labelType, findResultItem.LineNumber);

                                break;
                        }

                        break;
                }

                // Stores the new cursor only after navigating, so a failed jump (for example, a
                // missing presenter with an early return) leaves the old position.
                currentLocation(findResultItem.ItemID);

                var findAndReplace = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                // Makes sure the find-and-replace panel is shown again after another document took
                // focus.
                if (findAndReplace != null) findAndReplace.HasForm(UITools.GTR("查找与替换"), true);
            }
            catch (Exception exp)
            {
                // Errors are only logged; the cursor keeps whatever value it had when the
                // exception was thrown.
                Logger.PrintWarning(UITools.GTR("查找发生异常"));
                Logger.LogException(exp);
            }
        }

        /// <summary>
        ///     查找前一个
        /// </summary>
        private void btnFindPrev1_Click(object sender, EventArgs e)
        {
            // The button and the Alt+P shortcut share findPrev.
            findPrev();
        }

        /// <summary>
        ///     查找下一个
        /// </summary>
        private void findNext()
        {
            try
            {
                // Forward mirror of findPrev: ascending ItemID and ids strictly above the cursor.
                // The notes there apply step for step.
                var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var activeController = ControllerManager.GetActiveController();
                var project = activeController.GetDefaultRcProject();

                if (project == null || project.IsProjectEmpty() || DralaRa.Util.Text.TrimNull(project.FullName).Length == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("请先打开一个工程"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                var searchCondition = new SearchCondition
                {
                    SearchKey = txtFind1.Text,
                    ReplaceKey = string.Empty,
                    SearchRange = SearchRange.ProjectAll,
                    IsRangeProgram = cbProgramFile1.Checked,
                    IsRangeProgramPoint = cbProgramPoint1.Checked,
                    IsRangePoint = cbPoint1.Checked,
                    IsRangeLabel = cbLabel1.Checked,
                    IsRangeWarning = cbUserWarning1.Checked,
                    IsCaseSensitive = cbCaseSensitive1.Checked,
                    IsMatchWhole = cbMatchWhole1.Checked
                };

                if (rbSelected1.Checked) searchCondition.SearchRange = SearchRange.SelectedProgram;
                if (rbCurrent1.Checked) searchCondition.SearchRange = SearchRange.CurrentProgram;

                // Example: after stepping with case sensitivity off, ticking the case box changes
                // the checksum, so the cursor resets and this press starts from the first match.
                if (_searchResult == null || _searchResult.Condition == null ||
                    _searchResult.Condition.Checksum() != searchCondition.Checksum()) currentLocation(0);
                // This result replaces the one from either tab's last step. A following
                // replace-tab step compares its own condition against it and resets its own cursor
                // if they differ.
                _searchResult = _presenter.Search(searchCondition);

                bindFindHisttory();

                if (!(_searchResult != null && _searchResult.Condition != null) ||
                    string.IsNullOrEmpty(_searchResult.Condition.SearchKey))
                {
                    return;
                }

                // As in findPrev, this only shows a message; the code goes on and finds no item
                // below.
                if (!(_searchResult.ResultItems != null && _searchResult.ResultItems.Count != 0) ||
                    _searchResult.ResultItems.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("未匹配到结果"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                }

                SearchResultItem findResultItem = null;

                // With no cursor, next starts from the match with the lowest ItemID.
                if (_searchItemID == 0)
                {
                    findResultItem = _searchResult.ResultItems
                        .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword)
                        .OrderBy(n => n.ItemID).FirstOrDefault();

                    // No Keyword item: the method leaves without setting a cursor.
                    if (findResultItem == null)
                        return;
                }
                else
                {
                    var currentItem =
                        _searchResult.ResultItems.Where(m => m.ItemID == _searchItemID).FirstOrDefault();

                    // Same-table rows further down come first; then any later match in another
                    // file.
                    if (currentItem != null && currentItem.SearchSource != SearchSource.ProgramFile)
                    {
                        // Example: the cursor is on row 2 of a label table, ItemID 11. Row 6 of
                        // that table, ItemID 14, is taken before ItemID 12 in another file.
                        findResultItem = _searchResult.ResultItems
                            .Where(m => m.FileName.EqualsIgnoreCase(currentItem.FileName) &&
                                        m.ItemLevel == SearchResultItemLevel.Keyword &&
                                        m.LineNumber > currentItem.LineNumber
                                        && m.ItemID > _searchItemID).OrderBy(n => n.ItemID)
                            .FirstOrDefault();

                        // The fallback skips every row of the current table, even a later id whose
                        // row number is lower.
                        if (findResultItem == null)
                            findResultItem = _searchResult.ResultItems.Where(m => !m.FileName.EqualsIgnoreCase(currentItem.FileName) &&
                                                                                  m.ItemLevel == SearchResultItemLevel.Keyword &&
                                                                                  m.ItemID > _searchItemID)
                                .OrderBy(n => n.ItemID).FirstOrDefault();
                    }
                    else
                    {
                        // For program matches, or when the current item is missing, the next
                        // higher ItemID is taken, in any file.
                        findResultItem =
                            _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.ItemID > _searchItemID)
                                .OrderBy(n => n.ItemID).FirstOrDefault();
                    }

                    // Running past the last match resets the cursor, so the next press wraps to
                    // the first match.
                    if (findResultItem == null)
                    {
                        currentLocation(0);

                        XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("查找已完成"),
                            UITools.GTR("提示"),
                            MessageBoxButtons.OK);
                        return;
                    }
                }

                switch (findResultItem.SearchSource)
                {
                    case SearchSource.ProgramFile:
                        var nodeData = project.GetProgramFileNode(findResultItem.FileName);
                        if (nodeData == null)
                            break;

                        DocumentOperator.OpenProgramFile(findResultItem.FileFullPath, nodeData);

                        var currentDocument = tabbedService.GetPresenterOf(findResultItem.FileFullPath) as IProgramDocument;
                        if (currentDocument != null)
                        {
                            currentDocument.ClearHighlight();

                            currentDocument.Find(_searchResult.Condition.SearchKey, findResultItem.HighlightIndex, true);
                        }

                        break;
                    case SearchSource.ProgramPoint:
                        var path = findResultItem.FileFullPath;
                        // Same .pts to .pro swap as in findPrev, done before opening the position
                        // view.
                        path = path.Replace(".pts", ".pro");

                        project.OpenPositionView(path);

                        var currentDocument2 = tabbedService.GetCurrentDocument() as PositionVarInProgramFilePresenter;
                        if (currentDocument2 != null)
                            currentDocument2.SelectRow(findResultItem.LineNumber);

                        break;
                    case SearchSource.GlobalRobotPoint:
                        project.OpenPointDocumentView(findResultItem.FileName);

                        var presenter = tabbedService.GetPresenterOf(Path.Combine(project.LocalDataDir, findResultItem.FileName)) as GlobalRobPosVarPresenter;
                        // As in findPrev, this early return leaves both the cursor and the panel
                        // untouched.
                        if (presenter == null)
                            return;
                        presenter.SelectRow(findResultItem.LineNumber);

                        break;
                    case SearchSource.GlobalJointPoint:
                        project.OpenOnlyOneDocumentInTabView("GlobalJPosVarView", "JP.pts");

                        if (
                            tabbedService.GetPresenterOf(project.NodeData.PathCode + "\\GlobalJPosVarView") is
                            GlobalJPosVarPresenter gj)
                            gj.SelectRow(findResultItem.LineNumber);

                        break;
                    case SearchSource.CustomAlarm:
                        project.OpenOnlyOneDocumentInTabView("UserDefineWarningView",
                            UITools.GTR("用户自定义报警"));

                        if (tabbedService.GetPresenterOf(
                                project.NodeData.PathCode + "\\UserDefineWarningView") is
                            UserDefineWarningPresenter uw)
                            uw.SelectRow(findResultItem.LineNumber);

                        break;
                    case SearchSource.Label:
                        // A null Attach makes ToString throw, and the catch logs it as a search
                        // failure.
                        var attaches = findResultItem.Attach.ToString().Split(',');
                        if (attaches == null || attaches.Length != 3)
                            break;

                        // Each part is cast straight to its enum, so a number that names no enum
                        // member still passes and then matches no case below.
                        var labelType = (LabelType)int.Parse(attaches[0]);
                        var direction = (IODirection)int.Parse(attaches[1]);
                        var size = (DataSize)int.Parse(attaches[2]);

                        switch (labelType)
                        {
                            case LabelType.IOStandard:
                            case LabelType.IOSlaveBus:
                            case LabelType.IOMemory:
                            case LabelType.IOMasterBus:
                                project.OpenOnlyOneDocumentInTabView("IoLabelView",
                                    DTOTools.GTR("I/O标签"));

                                if (tabbedService.GetPresenterOf(
                                        project.NodeData.PathCode + "\\IoLabelView")
                                    is IoLabelPresenter ioLabel)
                                    ioLabel.SelectRow(labelType, direction, size, findResultItem.LineNumber);

                                break;
                            case LabelType.AD:
                            case LabelType.DA:
                                project.OpenOnlyOneDocumentInTabView("AdLabelView",
                                    UITools.GTR("AD标签"));

                                if (tabbedService.GetPresenterOf(
                                        project.NodeData.PathCode + "\\AdLabelView") is
                                    AdLabelPresenter adLabel)
                                    adLabel.SelectRow(labelType, findResultItem.LineNumber);

                                break;
                            case LabelType.B:
                            case LabelType.R:
                            case LabelType.D:
                                project.OpenOnlyOneDocumentInTabView("BRDLabelView",
                                    UITools.GTR("BRD标签"));

                                if (tabbedService.GetPresenterOf(
                                        project.NodeData.PathCode + "\\BRDLabelView") is
                                    BRDLabelPresenter brdLabel)
                                    brdLabel.SelectRow(labelType, findResultItem.LineNumber);

                                break;
                        }

                        break;
                }

                // The cursor moves to the chosen match even when its source had no navigation
                // branch or navigation was skipped.
                currentLocation(findResultItem.ItemID);

                var findAndReplace = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                // Without the main-view service the step still completes; only the panel is not
                // shown again.
                if (findAndReplace != null) findAndReplace.HasForm(UITools.GTR("查找与替换"), true);
            }
            catch (Exception exp)
            {
                Logger.PrintWarning(UITools.GTR("查找发生异常"));
                Logger.LogException(exp);
            }
        }

        /// <summary>
        ///     查找下一个
        /// </summary>
        private void btnFindNext1_Click(object sender, EventArgs e)
        {
            // The button and the Alt+F shortcut on the find tab share findNext.
            findNext();
        }

        /// <summary>
        ///     查找全部
        /// </summary>
        private void findAll()
        {
            // "Find all" does not move through matches, so the stepping cursor is cleared.
            currentLocation(0);

            // Built from the same controls as the step methods. Unlike them, this method has no
            // open-project check before searching.
            var searchCondition = new SearchCondition
            {
                SearchKey = txtFind1.Text,
                ReplaceKey = string.Empty,
                SearchRange = SearchRange.ProjectAll,
                IsRangeProgram = cbProgramFile1.Checked,
                IsRangeProgramPoint = cbProgramPoint1.Checked,
                IsRangePoint = cbPoint1.Checked,
                IsRangeLabel = cbLabel1.Checked,
                IsRangeWarning = cbUserWarning1.Checked,
                IsCaseSensitive = cbCaseSensitive1.Checked,
                IsMatchWhole = cbMatchWhole1.Checked
            };

            if (rbSelected1.Checked) searchCondition.SearchRange = SearchRange.SelectedProgram;
            if (rbCurrent1.Checked) searchCondition.SearchRange = SearchRange.CurrentProgram;

            // Kept local: the result goes to the results list, and _searchResult, which the step
            // buttons rely on, is left unchanged.
            var searchResult = _presenter.Search(searchCondition);

            bindFindHisttory();

            // Only a null result is tested. Unlike the step methods, this method does not check
            // for an empty key, so what comes back for an empty key depends on the presenter.
            if (searchResult == null) return;

            // A null ResultItems, or one with no Keyword items, gives the no-match message, and
            // nothing is sent to the results panel.
            if (!(searchResult.ResultItems != null && searchResult.ResultItems.Count != 0) ||
                searchResult.ResultItems.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) == 0)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("未匹配到结果"),
                    UITools.GTR("提示"),
                    MessageBoxButtons.OK);
            }
            else
            {
                var findAndReplace = ServiceLocator.Instance().GetService<IFindResultsService>();
                if (findAndReplace == null)
                    return;

                // Items are shown in the shared results panel; with no such service nothing is
                // shown.
                findAndReplace.UpdateSearchResults(searchResult);
            }
        }

        /// <summary>
        ///     查找全部
        /// </summary>
        private void btnFindAll1_Click(object sender, EventArgs e)
        {
            // The button and the Alt+A shortcut on the find tab share findAll.
            findAll();
        }

        /// <summary>
        ///     绑定查询历史
        /// </summary>
        private void bindFindHisttory()
        {
            // Both find boxes share one history, so both are rebuilt together.
            txtFind1.Properties.Items.Clear();
            // Clearing first keeps entries from being added twice, since the history is bound
            // after every search.
            txtFind2.Properties.Items.Clear();

            // A null or empty history leaves both boxes with no entries.
            if (BusinessHelper.Workstation.SearchHistory != null && BusinessHelper.Workstation.SearchHistory.Count > 0)
            {
                // Entries appear in the order SearchHistory holds them.
                txtFind1.Properties.Items.AddRange(BusinessHelper.Workstation.SearchHistory);
                txtFind2.Properties.Items.AddRange(BusinessHelper.Workstation.SearchHistory);
            }
        }

        #endregion

        #region Replace

        /// <summary>
        /// Selected-content mode disables stepping; only "replace all" stays usable.
        /// </summary>
        private void replaceRangeControlsChange(SearchRange rbRange)
        {
            switch (rbRange)
            {
                // Whole project and current file differ only in which radio button is checked; the
                // replace tab has no source boxes to change.
                case SearchRange.ProjectAll:
                    rbAll2.Checked = true;
                    rbCurrent2.Checked = false;
                    rbSelected2.Checked = false;

                    btnFindPrev2.Enabled = true;
                    btnFindNext2.Enabled = true;
                    btnReplacePrev2.Enabled = true;
                    btnReplaceNext2.Enabled = true;
                    break;
                case SearchRange.CurrentProgram:
                    rbAll2.Checked = false;
                    rbCurrent2.Checked = true;
                    rbSelected2.Checked = false;

                    btnFindPrev2.Enabled = true;
                    btnFindNext2.Enabled = true;
                    btnReplacePrev2.Enabled = true;
                    btnReplaceNext2.Enabled = true;
                    break;
                case SearchRange.SelectedProgram:
                    rbAll2.Checked = false;
                    rbCurrent2.Checked = false;
                    rbSelected2.Checked = true;

                    btnFindPrev2.Enabled = false;
                    btnFindNext2.Enabled = false;
                    btnReplacePrev2.Enabled = false;
                    btnReplaceNext2.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Each range click re-applies that range, which also re-enables or disables the four step
        /// buttons.
        /// </summary>
        private void rbAll2_Click(object sender, EventArgs e)
        {
            replaceRangeControlsChange(SearchRange.ProjectAll);
        }

        private void rbCurrent2_Click(object sender, EventArgs e)
        {
            replaceRangeControlsChange(SearchRange.CurrentProgram);
        }

        private void rbSelected2_Click(object sender, EventArgs e)
        {
            replaceRangeControlsChange(SearchRange.SelectedProgram);
        }

        /// <summary>
        /// Steps backward through code matches only: the replace tab always searches program files
        /// alone.
        /// </summary>
        private void btnFindPrev2_Click(object sender, EventArgs e)
        {
            try
            {
                // Services and project are read on each press, as on the find tab.
                var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var activeController = ControllerManager.GetActiveController();
                var project = activeController.GetDefaultRcProject();

                if (project == null || project.IsProjectEmpty() || DralaRa.Util.Text.TrimNull(project.FullName).Length == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("请先打开一个工程"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // Without the main-view service the step ends before searching, with no message.
                var ideService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                if (ideService == null)
                    return;

                // Sources are fixed to program code. IsRangeProgramPoint is not assigned and keeps
                // the SearchCondition default, and the find tab's box states play no part.
                var searchCondition = new SearchCondition
                {
                    SearchKey = txtFind2.Text,
                    ReplaceKey = txtReplace2.Text,
                    SearchRange = SearchRange.ProjectAll,
                    IsRangeProgram = true,
                    IsRangePoint = false,
                    IsRangeLabel = false,
                    IsRangeWarning = false,
                    IsCaseSensitive = cbCaseSensitive2.Checked,
                    IsMatchWhole = cbMatchWhole2.Checked
                };

                // Same override order as on the find tab; replaceRangeControlsChange keeps the
                // replace radio buttons exclusive.
                if (rbSelected2.Checked) searchCondition.SearchRange = SearchRange.SelectedProgram;
                if (rbCurrent2.Checked) searchCondition.SearchRange = SearchRange.CurrentProgram;

                // A changed condition makes the stored file and offset meaningless, so they are
                // cleared.
                if (_searchResult == null || _searchResult.Condition == null || _searchResult.Condition.Checksum() != searchCondition.Checksum())
                {
                    _replaceFileName = string.Empty;
                    _replacePos = 0;
                }

                // The new result overwrites the one the find tab last stored, since both tabs
                // share the field.
                _searchResult = _presenter.Search(searchCondition);

                // Only the find history is refreshed, because a plain step does not add to the
                // replace history.
                bindFindHisttory();

                if (!(_searchResult != null && _searchResult.Condition != null) ||
                    string.IsNullOrEmpty(_searchResult.Condition.SearchKey))
                {
                    return;
                }

                // Unlike the find tab, no matches ends the step here after the message.
                if (!(_searchResult.ResultItems != null && _searchResult.ResultItems.Count != 0) ||
                    _searchResult.ResultItems.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("未匹配到结果"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                SearchResultItem findResultItem = null;

                // With no cursor, start from the last match in the result.
                if (_replaceFileName.Length == 0)
                {
                    findResultItem = _searchResult.ResultItems
                        .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword)
                        .OrderByDescending(n => n.ItemID).FirstOrDefault();

                    // No Keyword item: the step ends without a cursor.
                    if (findResultItem == null)
                        return;
                }
                else
                {
                    // The caret or selection in the open editor overrides the stored offset, so
                    // stepping continues from where the user clicked. This is taken from whatever
                    // program document is current, even if it is not _replaceFileName.
                    var document = tabbedService.GetCurrentDocument() as IProgramDocument;
                    if (document != null)
                    {
                        // Only the first value from GetSelectedPos is used; it becomes the offset
                        // the step continues from.
                        var sels = document.GetSelectedPos();
                        if (sels != null && sels.Length > 0)
                            _replacePos = sels[0];
                    }

                    // The nearest earlier match in the same file; failing that, the nearest
                    // earlier match in another file, ordered by ItemID.
                    findResultItem =
                        _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.FileName.EqualsIgnoreCase(_replaceFileName)
                                                                                                      && m.HighlightIndex < _replacePos)
                            .OrderByDescending(n => n.ItemID).FirstOrDefault();

                    // No earlier match is left in this file, so the search moves on to the other
                    // files.
                    if (findResultItem == null)
                    {
                        // The reference is the highest ItemID in the current file. If that file
                        // has no matches at all any more, the reference is null and the step ends
                        // as completed.
                        var replaceResultItem = _searchResult.ResultItems
                            .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.FileName.EqualsIgnoreCase(_replaceFileName))
                            .OrderByDescending(n => n.ItemID).FirstOrDefault();
                        if (replaceResultItem != null)
                        {
                            // Example: A.pro holds ItemIDs 5 and 6 and B.pro holds 2. Past A's
                            // first match the reference is 6, so ItemID 2 in B.pro is chosen.
                            findResultItem = _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.ItemID < replaceResultItem.ItemID
                                                                                                                           && !m.FileName.EqualsIgnoreCase(_replaceFileName))
                                .OrderByDescending(n => n.ItemID).FirstOrDefault();
                        }
                    }

                    // Past the first match both cursor fields are cleared, so the next press
                    // starts again from the last match.
                    if (findResultItem == null)
                    {
                        _replaceFileName = string.Empty;
                        _replacePos = 0;

                        XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("查找已完成"),
                            UITools.GTR("提示"),
                            MessageBoxButtons.OK);
                        return;
                    }
                }

                // Moving into another file makes the old offset meaningless.
                if (!_replaceFileName.EqualsIgnoreCase(findResultItem.FileName))
                    _replacePos = 0;

                // Unlike the find tab, an unknown file stops the step with a message; the file
                // cursor stays as it was.
                var nodeData = project.GetProgramFileNode(findResultItem.FileName);
                if (nodeData == null)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("获取程序文件信息失败"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // Opens the file; its editor is then fetched by the same full path.
                DocumentOperator.OpenProgramFile(findResultItem.FileFullPath, nodeData);

                var currentDocument = tabbedService.GetPresenterOf(findResultItem.FileFullPath) as IProgramDocument;
                if (currentDocument == null)
                    return;

                currentDocument.ClearHighlight();

                currentDocument.Find(_searchResult.Condition.SearchKey, findResultItem.HighlightIndex, true);

                // After the jump, the cursor points at the match just shown.
                if (findResultItem != null)
                {
                    _replaceFileName = findResultItem.FileName;
                    _replacePos = findResultItem.HighlightIndex;
                }

                // Shows the panel again after the editor took focus; ideService was checked for
                // null at the start.
                ideService.HasForm(UITools.GTR("查找与替换"), true);
            }
            catch (Exception exp)
            {
                // Any failure clears both fields, so the next press starts from the last match
                // again.
                _replaceFileName = string.Empty;
                _replacePos = 0;

                Logger.PrintWarning(UITools.GTR("查找发生异常"));
                Logger.LogException(exp);
            }
        }

        /// <summary>
        /// Forward mirror of btnFindPrev2_Click: offsets strictly greater than the cursor,
        /// ascending ItemID.
        /// </summary>
        private void replaceFindNext()
        {
            try
            {
                var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var activeController = ControllerManager.GetActiveController();
                var project = activeController.GetDefaultRcProject();

                if (project == null || project.IsProjectEmpty() || DralaRa.Util.Text.TrimNull(project.FullName).Length == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("请先打开一个工程"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // As in btnFindPrev2_Click, no main-view service means no step.
                var ideService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                if (ideService == null)
                    return;

                var searchCondition = new SearchCondition
                {
                    SearchKey = txtFind2.Text,
                    ReplaceKey = txtReplace2.Text,
                    SearchRange = SearchRange.ProjectAll,
                    IsRangeProgram = true,
                    IsRangePoint = false,
                    IsRangeLabel = false,
                    IsRangeWarning = false,
                    IsCaseSensitive = cbCaseSensitive2.Checked,
                    IsMatchWhole = cbMatchWhole2.Checked
                };

                if (rbSelected2.Checked) searchCondition.SearchRange = SearchRange.SelectedProgram;
                if (rbCurrent2.Checked) searchCondition.SearchRange = SearchRange.CurrentProgram;

                if (_searchResult == null || _searchResult.Condition == null || _searchResult.Condition.Checksum() != searchCondition.Checksum())
                {
                    _replaceFileName = string.Empty;
                    _replacePos = 0;
                }

                _searchResult = _presenter.Search(searchCondition);

                bindFindHisttory();

                if (!(_searchResult != null && _searchResult.Condition != null) ||
                    string.IsNullOrEmpty(_searchResult.Condition.SearchKey))
                {
                    return;
                }

                if (!(_searchResult.ResultItems != null && _searchResult.ResultItems.Count != 0) ||
                    _searchResult.ResultItems.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("未匹配到结果"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                SearchResultItem findResultItem = null;

                if (_replaceFileName.Length == 0)
                {
                    // With no cursor, the lowest ItemID is chosen.
                    findResultItem = _searchResult.ResultItems
                        .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword)
                        .OrderBy(n => n.ItemID).FirstOrDefault();

                    if (findResultItem == null)
                        return;
                }
                else
                {
                    // The caret or selection in the current editor replaces the stored offset,
                    // even if that editor shows a file other than _replaceFileName.
                    var document = tabbedService.GetCurrentDocument() as IProgramDocument;
                    if (document != null)
                    {
                        var sels = document.GetSelectedPos();
                        if (sels != null && sels.Length > 0)
                            _replacePos = sels[0];
                    }

                    // Example: the cursor is in A.pro at 50, and A.pro has matches at 40 (ItemID
                    // 4) and 70 (ItemID 5), so ItemID 5 at offset 70 is chosen.
                    findResultItem =
                        _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.FileName.EqualsIgnoreCase(_replaceFileName)
                                                                                                      && m.HighlightIndex > _replacePos).OrderBy(n => n.ItemID)
                            .FirstOrDefault();

                    if (findResultItem == null)
                    {
                        // The reference is the lowest ItemID in the current file. A null reference
                        // means the file has no matches left, and the step ends as completed.
                        var replaceResultItem = _searchResult.ResultItems
                            .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.FileName.EqualsIgnoreCase(_replaceFileName))
                            .OrderBy(n => n.ItemID).FirstOrDefault();
                        if (replaceResultItem != null)
                        {
                            // Example: A.pro holds ItemIDs 3 and 4 and B.pro holds 7. Past A's
                            // last match the reference is 3, so ItemID 7 is chosen.
                            findResultItem = _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.ItemID > replaceResultItem.ItemID
                                                                                                                           && !m.FileName.EqualsIgnoreCase(_replaceFileName))
                                .OrderBy(n => n.ItemID).FirstOrDefault();
                        }
                    }

                    // Past the last match both fields are cleared, so the next press starts from
                    // the first match.
                    if (findResultItem == null)
                    {
                        _replaceFileName = string.Empty;
                        _replacePos = 0;

                        XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("查找已完成"),
                            UITools.GTR("提示"),
                            MessageBoxButtons.OK);
                        return;
                    }
                }

                // Entering another file drops the offset, which only applied to the old file.
                if (!_replaceFileName.EqualsIgnoreCase(findResultItem.FileName))
                    _replacePos = 0;

                var nodeData = project.GetProgramFileNode(findResultItem.FileName);
                if (nodeData == null)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("获取程序文件信息失败"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                DocumentOperator.OpenProgramFile(findResultItem.FileFullPath, nodeData);

                var currentDocument = tabbedService.GetPresenterOf(findResultItem.FileFullPath) as IProgramDocument;
                if (currentDocument == null)
                    return;

                currentDocument.ClearHighlight();

                currentDocument.Find(_searchResult.Condition.SearchKey, findResultItem.HighlightIndex, true);

                // The cursor now names the shown match by file and offset.
                if (findResultItem != null)
                {
                    _replaceFileName = findResultItem.FileName;
                    _replacePos = findResultItem.HighlightIndex;
                }

                ideService.HasForm(UITools.GTR("查找与替换"), true);
            }
            catch (Exception exp)
            {
                // Failures clear both fields, so the next press starts from the first match.
                _replaceFileName = string.Empty;
                _replacePos = 0;

                Logger.PrintWarning(UITools.GTR("查找发生异常"));
                Logger.LogException(exp);
            }
        }

        /// <summary>
        /// The button and Alt+F on the replace tab share replaceFindNext.
        /// </summary>
        private void btnFindNext2_Click(object sender, EventArgs e)
        {
            replaceFindNext();
        }

        /// <summary>
        /// Steps backward and replaces. If the editor's selection equals the key, it is replaced,
        /// and the previous match is then selected for the next press.
        /// </summary>
        private void btnReplacePrev2_Click(object sender, EventArgs e)
        {
            try
            {
                // Replacing is refused while the controller is in reproduce (playback) mode or
                // while the active controller is debugging; these checks come before any search.
                if (MController.GetInstance() != null && MController.GetInstance().GetRunMode() != null &&
                    MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_REAPPEAR)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("再现模式下，不允许进行替换操作"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // The same controller is used for the debugging check and for the project lookup
                // below.
                var activeController = ControllerManager.GetActiveController();
                if (activeController != null && activeController.IsDebugging)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("调式模式下，不允许进行替换操作"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                var project = activeController.GetDefaultRcProject();

                if (project == null || project.IsProjectEmpty() || DralaRa.Util.Text.TrimNull(project.FullName).Length == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("请先打开一个工程"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                var ideService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                if (ideService == null)
                    return;

                // Same fixed, program-only condition as the replace-tab find steps.
                var searchCondition = new SearchCondition
                {
                    SearchKey = txtFind2.Text,
                    ReplaceKey = txtReplace2.Text,
                    SearchRange = SearchRange.ProjectAll,
                    IsRangeProgram = true,
                    IsRangePoint = false,
                    IsRangeLabel = false,
                    IsRangeWarning = false,
                    IsCaseSensitive = cbCaseSensitive2.Checked,
                    IsMatchWhole = cbMatchWhole2.Checked
                };

                if (rbSelected2.Checked) searchCondition.SearchRange = SearchRange.SelectedProgram;
                if (rbCurrent2.Checked) searchCondition.SearchRange = SearchRange.CurrentProgram;

                // A changed condition clears the replace cursor, as in the find steps.
                if (_searchResult == null || _searchResult.Condition == null || _searchResult.Condition.Checksum() != searchCondition.Checksum())
                {
                    _replaceFileName = string.Empty;
                    _replacePos = 0;
                }

                _searchResult = _presenter.Search(searchCondition);

                // The replacement text goes into history even if no match is found below.
                BusinessHelper.Workstation.ReplaceHistoryAdd(searchCondition.ReplaceKey);
                // Both histories are refreshed because the replacement text was just added.
                bindFindHisttory();
                bindReplaceHistory();

                if (!(_searchResult != null && _searchResult.Condition != null) ||
                    string.IsNullOrEmpty(_searchResult.Condition.SearchKey))
                {
                    return;
                }

                if (!(_searchResult.ResultItems != null && _searchResult.ResultItems.Count != 0) ||
                    _searchResult.ResultItems.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("未匹配到结果"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // Replace only when the editor selection equals the key exactly (or ignoring case
                // when the condition is case-insensitive); the first press therefore only selects
                // a match, and the next press replaces it.
                var isSelectedBeReplace = false;

                var currentDocument = tabbedService.GetCurrentDocument() as IProgramDocument;
                if (currentDocument != null)
                {
                    // The key was checked as non-empty above, so an empty selection never counts
                    // as a match here.
                    var selectedCode = currentDocument.GetSelectedCode();
                    if (_searchResult.Condition.IsCaseSensitive)
                    {
                        if (_searchResult.Condition.SearchKey == selectedCode)
                            isSelectedBeReplace = true;
                    }
                    else
                    {
                        if (_searchResult.Condition.SearchKey.EqualsIgnoreCase(selectedCode))
                            isSelectedBeReplace = true;
                    }
                }

                if (isSelectedBeReplace)
                {
                    // pos[0] is the selection start; Replace is told to replace the key at that
                    // offset.
                    var pos = currentDocument.GetSelectedPos();
                    currentDocument.Replace(_searchResult.Condition.SearchKey, _searchResult.Condition.ReplaceKey, pos[0]);
                    // The selection is dropped, so the replaced text stays unselected until Find
                    // below selects the next match.
                    currentDocument.SelectedClear();

                    // Stepping backward continues before the replaced text, so the replacement's
                    // length does not matter here.
                    _replacePos = pos[0];
                }

                // Picks the next match to show using the rules of btnFindPrev2_Click, except that
                // the editor caret is not read. _replacePos is the stored offset or, after a
                // replacement, the replaced spot's start.
                SearchResultItem replaceFileResultItem = null;

                if (_replaceFileName.Length == 0)
                {
                    replaceFileResultItem = _searchResult.ResultItems
                        .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword)
                        .OrderByDescending(n => n.ItemID).FirstOrDefault();

                    if (replaceFileResultItem == null)
                        return;
                }
                else
                {
                    // Offsets come from the search made before the replacement, and matches before
                    // the replaced spot are not shifted by it.
                    replaceFileResultItem =
                        _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.FileName.EqualsIgnoreCase(_replaceFileName)
                                                                                                      && m.HighlightIndex < _replacePos)
                            .OrderByDescending(n => n.ItemID).FirstOrDefault();

                    if (replaceFileResultItem == null)
                    {
                        // The reference is the highest ItemID in the current file, as in
                        // btnFindPrev2_Click.
                        var replaceResultItem = _searchResult.ResultItems
                            .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.FileName.EqualsIgnoreCase(_replaceFileName))
                            .OrderByDescending(n => n.ItemID).FirstOrDefault();
                        if (replaceResultItem != null)
                        {
                            replaceFileResultItem = _searchResult.ResultItems
                                .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.ItemID < replaceResultItem.ItemID
                                                                                     && !m.FileName.EqualsIgnoreCase(_replaceFileName))
                                .OrderByDescending(n => n.ItemID).FirstOrDefault();
                        }
                    }

                    // Past the first match the cursor is cleared and a replace-completed message
                    // is shown.
                    if (replaceFileResultItem == null)
                    {
                        _replaceFileName = string.Empty;
                        _replacePos = 0;

                        XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("替换已完成"),
                            UITools.GTR("提示"),
                            MessageBoxButtons.OK);
                        return;
                    }
                }

                if (!_replaceFileName.EqualsIgnoreCase(replaceFileResultItem.FileName))
                    _replacePos = 0;

                // An unknown file stops the step with a message; the replacement made above stays
                // in the editor.
                var nodeData = project.GetProgramFileNode(replaceFileResultItem.FileName);
                if (nodeData == null)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("获取程序文件信息失败"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                DocumentOperator.OpenProgramFile(replaceFileResultItem.FileFullPath, nodeData);

                // currentDocument now names the editor of the chosen file, which may not be the
                // editor where the replacement was made.
                currentDocument = tabbedService.GetPresenterOf(replaceFileResultItem.FileFullPath) as IProgramDocument;
                if (currentDocument == null)
                    return;

                currentDocument.ClearHighlight();

                currentDocument.Find(_searchResult.Condition.SearchKey, replaceFileResultItem.HighlightIndex, true);

                // Only the file name is updated; the offset stays at the replaced spot or comes
                // from the editor selection on the next press.
                if (replaceFileResultItem != null) _replaceFileName = replaceFileResultItem.FileName;

                ideService.HasForm(UITools.GTR("查找与替换"), true);
            }
            catch (Exception exp)
            {
                // Clears both fields on failure; a replacement already made in the editor is not
                // undone.
                _replaceFileName = string.Empty;
                _replacePos = 0;

                Logger.PrintWarning(UITools.GTR("替换发生异常"));
                Logger.LogException(exp);
            }
        }

        /// <summary>
        /// Forward counterpart of btnReplacePrev2_Click, shared by the replace-next button and
        /// Alt+R. It replaces the selected match when it equals the key, then selects the following
        /// match.
        /// </summary>
        private void replaceNext()
        {
            try
            {
                if (MController.GetInstance() != null && MController.GetInstance().GetRunMode() != null &&
                    MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_REAPPEAR)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("再现模式下，不允许进行替换操作"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                var activeController = ControllerManager.GetActiveController();
                if (activeController != null && activeController.IsDebugging)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("调试模式下，不允许进行替换操作"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                // Reads the active controller again; unlike the debugging check above, this line
                // does not test for null.
                var project = ControllerManager.GetActiveController().GetDefaultRcProject();

                if (project == null || project.IsProjectEmpty() || DralaRa.Util.Text.TrimNull(project.FullName).Length == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("请先打开一个工程"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                var ideService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                if (ideService == null)
                    return;

                // Same fixed, program-only condition as every replace-tab action.
                var searchCondition = new SearchCondition
                {
                    SearchKey = txtFind2.Text,
                    ReplaceKey = txtReplace2.Text,
                    SearchRange = SearchRange.ProjectAll,
                    IsRangeProgram = true,
                    IsRangePoint = false,
                    IsRangeLabel = false,
                    IsRangeWarning = false,
                    IsCaseSensitive = cbCaseSensitive2.Checked,
                    IsMatchWhole = cbMatchWhole2.Checked
                };

                if (rbSelected2.Checked) searchCondition.SearchRange = SearchRange.SelectedProgram;
                if (rbCurrent2.Checked) searchCondition.SearchRange = SearchRange.CurrentProgram;

                if (_searchResult == null || _searchResult.Condition == null || _searchResult.Condition.Checksum() != searchCondition.Checksum())
                {
                    _replaceFileName = string.Empty;
                    _replacePos = 0;
                }

                _searchResult = _presenter.Search(searchCondition);

                BusinessHelper.Workstation.ReplaceHistoryAdd(searchCondition.ReplaceKey);
                bindFindHisttory();
                bindReplaceHistory();

                if (!(_searchResult != null && _searchResult.Condition != null) ||
                    string.IsNullOrEmpty(_searchResult.Condition.SearchKey))
                {
                    return;
                }

                if (!(_searchResult.ResultItems != null && _searchResult.ResultItems.Count != 0) ||
                    _searchResult.ResultItems.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("未匹配到结果"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                var isSelectedBeReplace = false;

                // Case-sensitive conditions compare with ==; otherwise EqualsIgnoreCase decides.
                var currentDocument = tabbedService.GetCurrentDocument() as IProgramDocument;
                if (currentDocument != null)
                {
                    var selectedCode = currentDocument.GetSelectedCode();
                    if (_searchResult.Condition.IsCaseSensitive)
                    {
                        if (_searchResult.Condition.SearchKey == selectedCode)
                            isSelectedBeReplace = true;
                    }
                    else
                    {
                        if (_searchResult.Condition.SearchKey.EqualsIgnoreCase(selectedCode))
                            isSelectedBeReplace = true;
                    }
                }

                if (isSelectedBeReplace)
                {
                    var pos = currentDocument.GetSelectedPos();
                    // Replaces the key at the selection start with the condition's ReplaceKey.
                    currentDocument.Replace(_searchResult.Condition.SearchKey, _searchResult.Condition.ReplaceKey, pos[0]);
                    currentDocument.SelectedClear();

                    // Moves the cursor past the inserted text so the replacement itself is not
                    // matched again. E.g. key "ab" at 10 replaced by "xyz": the cursor goes to 13.
                    _replacePos = pos[0] + _searchResult.Condition.ReplaceKey.Length;
                }

                SearchResultItem replaceFileResultItem = null;

                // With no file cursor, the lowest ItemID is chosen, even right after a replacement
                // made above.
                if (_replaceFileName.Length == 0)
                {
                    replaceFileResultItem = _searchResult.ResultItems
                        .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword)
                        .OrderBy(n => n.ItemID).FirstOrDefault();

                    if (replaceFileResultItem == null)
                        return;
                }
                else
                {
                    // HighlightIndex values come from the search just made, which ran before this
                    // replacement, so offsets after it are still in pre-replacement terms.
                    replaceFileResultItem =
                        _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.FileName.EqualsIgnoreCase(_replaceFileName)
                                                                                                      && m.HighlightIndex > _replacePos).OrderBy(n => n.ItemID)
                            .FirstOrDefault();

                    if (replaceFileResultItem == null)
                    {
                        // The reference is the lowest ItemID in the current file; a null reference
                        // ends the run as completed.
                        var replaceResultItem = _searchResult.ResultItems
                            .Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.FileName.EqualsIgnoreCase(_replaceFileName))
                            .OrderBy(n => n.ItemID).FirstOrDefault();
                        if (replaceResultItem != null)
                        {
                            // The next file's first match is the lowest ItemID above that
                            // reference in any other file.
                            replaceFileResultItem = _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.Keyword && m.ItemID > replaceResultItem.ItemID
                                                                                                                                   && !m.FileName.EqualsIgnoreCase(_replaceFileName)).OrderBy(n => n.ItemID).FirstOrDefault();
                        }
                    }

                    // Past the last match both fields are cleared and a replace-completed message
                    // is shown.
                    if (replaceFileResultItem == null)
                    {
                        _replaceFileName = string.Empty;
                        _replacePos = 0;

                        XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("替换已完成"),
                            UITools.GTR("提示"),
                            MessageBoxButtons.OK);
                        return;
                    }
                }

                // Moving into another file drops the offset from the old one.
                if (!_replaceFileName.EqualsIgnoreCase(replaceFileResultItem.FileName))
                    _replacePos = 0;

                var nodeData = project.GetProgramFileNode(replaceFileResultItem.FileName);
                if (nodeData == null)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("获取程序文件信息失败"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                DocumentOperator.OpenProgramFile(replaceFileResultItem.FileFullPath, nodeData);

                currentDocument = tabbedService.GetPresenterOf(replaceFileResultItem.FileFullPath) as IProgramDocument;
                if (currentDocument == null)
                    return;

                currentDocument.ClearHighlight();

                // Adjusts the stale offset by the length change. E.g. key "ab" (2) → "xyz" (3):
                // len = 1, so a match found at 20 is selected at 21.
                if (isSelectedBeReplace && _replaceFileName.EqualsIgnoreCase(replaceFileResultItem.FileName))
                {
                    // Only one replacement has happened since the search, so a single length
                    // difference shifts every later match in that file.
                    var len = _searchResult.Condition.ReplaceKey.Length - _searchResult.Condition.SearchKey.Length;
                    currentDocument.Find(_searchResult.Condition.SearchKey,
                        replaceFileResultItem.HighlightIndex + len, true);
                }
                else
                {
                    // In another file, or when nothing was replaced on this press, the recorded
                    // offset is still exact.
                    currentDocument.Find(_searchResult.Condition.SearchKey, replaceFileResultItem.HighlightIndex, true);
                }

                // _replacePos is not set to the shown match; the next press takes its offset from
                // the replacement it makes there.
                if (replaceFileResultItem != null) _replaceFileName = replaceFileResultItem.FileName;

                ideService.HasForm(UITools.GTR("查找与替换"), true);
            }
            catch (Exception exp)
            {
                // Clears both fields; an edit already made is not rolled back.
                _replaceFileName = string.Empty;
                _replacePos = 0;

                Logger.PrintWarning(UITools.GTR("替换发生异常"));
                Logger.LogException(exp);
            }
        }

        /// <summary>
        /// Same method as Alt+R on the replace tab.
        /// </summary>
        private void btnReplaceNext2_Click(object sender, EventArgs e)
        {
            replaceNext();
        }

        /// <summary>
        /// Replaces every program-code match of the current condition, file by file, and reports
        /// the count. It ignores any editor selection and the stepping cursors.
        /// </summary>
        private void replaceAll()
        {
            try
            {
                if (MController.GetInstance() != null && MController.GetInstance().GetRunMode() != null &&
                    MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_REAPPEAR)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("再现模式下，不允许进行替换操作"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                var activeController = ControllerManager.GetActiveController();
                if (activeController != null && activeController.IsDebugging)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("调式模式下，不允许进行替换操作"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // "Replace all" does not step, so both replace cursors start clean.
                _replaceFileName = string.Empty;
                _replacePos = 0;

                var searchCondition = new SearchCondition
                {
                    SearchKey = txtFind2.Text,
                    ReplaceKey = txtReplace2.Text,
                    SearchRange = SearchRange.ProjectAll,
                    IsRangeProgram = true,
                    IsRangePoint = false,
                    IsRangeLabel = false,
                    IsRangeWarning = false,
                    IsCaseSensitive = cbCaseSensitive2.Checked,
                    IsMatchWhole = cbMatchWhole2.Checked
                };

                if (rbSelected2.Checked) searchCondition.SearchRange = SearchRange.SelectedProgram;
                if (rbCurrent2.Checked) searchCondition.SearchRange = SearchRange.CurrentProgram;

                var tabbedService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

                var activeProject = ControllerManager.GetActiveController().GetDefaultRcProject();

                if (activeProject == null || activeProject.IsProjectEmpty() || DralaRa.Util.Text.TrimNull(activeProject.FullName).Length == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("请先打开一个工程"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // No checksum comparison here, since the cursors were already cleared above.
                _searchResult = _presenter.Search(searchCondition);

                // Recorded in history before the match checks, as in the step methods.
                BusinessHelper.Workstation.ReplaceHistoryAdd(searchCondition.ReplaceKey);
                bindFindHisttory();
                bindReplaceHistory();

                if (!(_searchResult != null && _searchResult.Condition != null) ||
                    string.IsNullOrEmpty(_searchResult.Condition.SearchKey))
                {
                    return;
                }

                if (!(_searchResult.ResultItems != null && _searchResult.ResultItems.Count != 0) ||
                    _searchResult.ResultItems.Count(m => m.ItemLevel == SearchResultItemLevel.Keyword) == 0)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, UITools.GTR("未匹配到结果"),
                        UITools.GTR("提示"),
                        MessageBoxButtons.OK);
                    return;
                }

                // Counts planned replacements only in files whose editor was found.
                var total = 0;

                // Walks the File → Line → Item tree of the result: files by ItemID, their Line
                // children, then the Item children of each line.
                var fileItems = _searchResult.ResultItems.Where(m => m.ItemLevel == SearchResultItemLevel.File && m.SearchSource == SearchSource.ProgramFile)
                    .OrderBy(n => n.ItemID).ToList();
                // Only File-level items from program files are walked; other sources in the result
                // are not touched.
                if (fileItems != null && fileItems.Count > 0)
                {
                    foreach (var fileItem in fileItems)
                    {
                        // Offsets to replace in this file, collected in the order lines and items
                        // appear in the result; no sort is applied.
                        var changedLineItems = new List<int>();

                        // Line items are tied to their file through ParentID.
                        var lineItems = _searchResult.ResultItems
                            .Where(m => m.ParentID == fileItem.ItemID && m.ItemLevel == SearchResultItemLevel.Line &&
                                        m.SearchSource == SearchSource.ProgramFile).ToList();

                        if (lineItems != null && lineItems.Count > 0)
                        {
                            // Total length change from earlier replacements in this file, reset
                            // for each file. Offsets are shifted by it so later replacements land
                            // on the changed text. E.g. "a" → "bcd" with matches at 5 and 20 gives
                            // 5 and 22.
                            var scrollCount = 0;
                            foreach (var lineItem in lineItems)
                            {
                                // Keyword items are tied to their line through ParentID.
                                var itemItems = _searchResult.ResultItems
                                    .Where(m => m.ParentID == lineItem.ItemID && m.ItemLevel == SearchResultItemLevel.Keyword &&
                                                m.SearchSource == SearchSource.ProgramFile).ToList();
                                if (itemItems != null && itemItems.Count > 0)
                                {
                                    foreach (var searchResultItem in itemItems)
                                    {
                                        var searchKeyLen = searchCondition.SearchKey.Length;
                                        // A null or empty ReplaceKey counts as length 0, so each
                                        // replacement shortens the text by the key length.
                                        var replaceKeyLen = string.IsNullOrEmpty(searchCondition.ReplaceKey) ? 0 : searchCondition.ReplaceKey.Length;

                                        // With equal lengths no offsets move, so the recorded
                                        // offsets are used as they are.
                                        if (searchKeyLen == replaceKeyLen)
                                        {
                                            // Example: key "ab" replaced by "cd" keeps every
                                            // recorded offset, since the shift would stay 0
                                            // anyway.
                                            changedLineItems.Add(searchResultItem.HighlightIndex);
                                        }
                                        else
                                        {
                                            // Example: "abc" deleted, with matches at 4 and 10,
                                            // gives 4 and then 10 + (-3) = 7.
                                            changedLineItems.Add(searchResultItem.HighlightIndex + scrollCount);
                                            // The shift only affects later matches in the same
                                            // file, since scrollCount restarts for each file.
                                            scrollCount += (replaceKeyLen - searchKeyLen);
                                        }
                                    }
                                }
                            }
                        }

                        // A file the project cannot resolve is skipped, and its matches are not
                        // counted.
                        var nodeData = activeProject.GetProgramFileNode(fileItem.FileName);
                        if (nodeData == null)
                        {
                            continue;
                        }

                        // The file is opened even when no offsets were collected for it; its
                        // editor is then fetched by full path.
                        DocumentOperator.OpenProgramFile(fileItem.FileFullPath, nodeData);

                        // If no editor is found, this file's planned replacements are dropped and
                        // not counted.
                        var currentDocument = tabbedService.GetPresenterOf(fileItem.FileFullPath) as IProgramDocument;
                        if (currentDocument != null)
                        {
                            // Replaces in ascending offset order; the precomputed shifts assume
                            // exactly that order.
                            foreach (var changedLineItem in changedLineItems)
                                currentDocument.Replace(_searchResult.Condition.SearchKey, _searchResult.Condition.ReplaceKey, changedLineItem);

                            // Counts the planned replacements in files whose editor opened, not
                            // what Replace reported.
                            total += changedLineItems.Count;
                        }
                    }
                }

                // Shown even when total is 0, for example when no file could be resolved or
                // opened.
                XtraMessageBox.Show(UserLookAndFeel.Default, string.Format(UITools.GTR("成功替换{0}项"), total), UITools.GTR("提示"),
                    MessageBoxButtons.OK);

                // Without the main-view service the panel is not shown again, but the replacements
                // stand.
                var ideService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                if (ideService == null)
                    return;
                ideService.HasForm(UITools.GTR("查找与替换"), true);
            }
            catch (Exception exp)
            {
                // Files handled before a failure keep their replacements; only a log entry is
                // written, and no count is shown.
                Logger.PrintWarning(UITools.GTR("替换发生异常"));
                Logger.LogException(exp);
            }
        }

        /// <summary>
        /// Same method as Alt+A on the replace tab.
        /// </summary>
        private void btnReplaceAll2_Click(object sender, EventArgs e)
        {
            replaceAll();
        }

        /// <summary>
        /// Fills the replacement box from the workstation's ReplaceHistory.
        /// </summary>
        private void bindReplaceHistory()
        {
            // Rebuilt from the workstation history after every replacement.
            txtReplace2.Properties.Items.Clear();

            // A null or empty history leaves the box with no entries after the Clear call.
            if (BusinessHelper.Workstation.ReplaceHistory != null && BusinessHelper.Workstation.ReplaceHistory.Count > 0)
                txtReplace2.Properties.Items.AddRange(BusinessHelper.Workstation.ReplaceHistory);
        }

        #endregion

    }
}
