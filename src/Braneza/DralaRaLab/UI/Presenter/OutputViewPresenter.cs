/*
 * Formats log messages into timestamped lines that start with a header for their level, appends
 * them to the output view and sends the same text to the server output, and turns clicks on
 * build-error lines in that view into navigation. The constructor registers the presenter with the
 * service locator so other code can reach it as IOutputViewPresenterService. Both print methods
 * look up the header in the shared HeaderDict and drop messages whose level has no entry. The
 * click handler reads the view's caret and text and isolates the clicked line. Depending on which
 * build-error form that line matches, it opens a program file at a line or opens a point-data view
 * in the active controller's default project.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class OutputViewPresenter : Presenter<IOutputView>, IOutputViewPresenterService
    {
        public OutputViewPresenter(IOutputView view) : base(view)
        {
            // Registering here makes this instance the one other code gets from the service
            // locator as soon as it is constructed.
            ServiceLocator.Instance().AddService<IOutputViewPresenterService>(this);
        }

        public void StartUp()
        {

        }

        public void TearDown()
        {

        }

        public void PrintTexts(InoLogLevel level, IList<string> msgs)
        {
            StringBuilder sb = new StringBuilder();
            string time = string.Format("{0:HH:mm:ss}", DateTime.Now);

            // A level without a HeaderDict entry drops the whole batch before any message is
            // formatted.
            if (!HeaderDict.ContainsKey(level))
                return;

            string header = HeaderDict[level];

            foreach (string msg in msgs)
            {
                // Null entries are skipped, so a list holding only nulls leaves the builder empty
                // and nothing is appended or sent.
                if (msg == null)
                    continue;
                // Each message becomes one CRLF-terminated line. For example, level Error at
                // 14:03:07 with "x" followed by CR LF gives "[Error  ]: 14:03:07 x" plus CRLF.
                // Trim removes only leading and trailing NUL, CR and LF.
                sb.AppendFormat("{0}{1} {2}\r\n", header, time,
                    msg.Trim('\0', '\r', '\n')); // Trim\r or Char(13) may lead to error in Scintilla
            }

            // The view and the server output receive the same combined text, so one call makes one
            // append and one send however many messages it holds.
            if (sb.Length > 0)
            {
                base.View.AppendText(level, sb.ToString());

                //send msg to server output
                DralaRaLabBllCore.MsgServerOutput(sb.ToString());
            }
        }

        /// <summary>
        /// Uses the same header lookup, time format, trimming and destinations as PrintTexts, for a
        /// single message.
        /// </summary>
        public void PrintText(InoLogLevel level, string msg)
        {
            string time = string.Format("{0:HH:mm:ss}", DateTime.Now);

            if (!HeaderDict.ContainsKey(level))
                return;

            string header = HeaderDict[level];

            string text = string.Format("{0}{1} {2}\r\n", header, time,
                msg.Trim('\0', '\r', '\n'));

            // Trim\r or Char(13) may lead to error in Scintilla
            base.View.AppendText(level, text);

            //send msg to server output
            DralaRaLabBllCore.MsgServerOutput(text);
        }

        /// <summary>
        /// Works from the caret offset: it scans forward to the next LF and back to the previous LF
        /// or offset 0, takes that span inclusive and trims it. Any exception during the lookup or
        /// the navigation below is caught and ignored.
        /// </summary>
        public void OnLineClicked(object sender, EventArgs e)
        {
            try
            {
                int currentpos = base.View.CurrentPos;
                string ResStr = base.View.Content;
                int startindex = 0;
                int endindex = 0;
                int index = currentpos;
                string resline = "";

                if (!string.IsNullOrWhiteSpace(ResStr))
                {
                    try
                    {
                        // If no LF follows the caret, the index runs past the end and the caught
                        // exception makes the handler return without navigating.
                        while (ResStr[index] != '\n')
                        {
                            index++;
                        }
                        endindex = index;

                        index = currentpos;
                        while (ResStr[index] != '\n' && index > 0)
                        {
                            index--;
                        }
                        startindex = index;

                        // For text made of a, LF, bc, LF with the caret on b (offset 2), endindex
                        // is 4 and startindex 1, so the substring is LF bc LF, which trims to bc.
                        resline = ResStr.Substring(startindex, endindex - startindex + 1);
                        resline = resline.Trim();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }

                // The path and line number come from the angle-bracket and parenthesis parts of
                // the line and are used only if one of the three build-error checks below matches.
                string fpath = StringHelper.GetStrFromAngleBrackets(resline);
                string linenumb = StringHelper.GetStrFromParenthesis(resline);

                bool bFileBuildErrInfo = StringHelper.IsProgramFileBuildErrInfo(resline);
                if (bFileBuildErrInfo)
                {
                    IProgramDocument doc;
                    // A file not yet open as a tab is opened first. Its project node is looked up
                    // by file name alone in the default project, so the presenter lookup by full
                    // path that follows can find it.
                    if (!GetTabViewService().HasName(fpath))
                    {
                        string strTemp = Path.GetFileName(fpath);
                        RcProject rcPrgMrg = BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject();
                        var itemData = rcPrgMrg.GetProgramFileNode(strTemp);
                        DocumentOperator.OpenProgramFile(fpath, itemData);
                    }
                    doc = GetTabViewService().GetPresenterOf(fpath) as IProgramDocument;
                    if (doc == null)
                        return;
                    // A line number that is not numeric throws here and is swallowed by the outer
                    // catch.
                    doc.GotoLine(Convert.ToInt32(linenumb));
                    return;
                }

                bool bJPointBuildErrInfo = StringHelper.IsJPointsFileBuildErrInfo(resline);
                if (bJPointBuildErrInfo)
                {
                    string dir = Path.GetDirectoryName(fpath);
                    RcProject rcPrgMrg = BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject();
                    if (!rcPrgMrg.IsProjectEmpty())
                    {
                        // Only files in the project's local data directory are acted on. The
                        // global joint-position view opens whatever line of that file was
                        // reported.
                        if (dir == rcPrgMrg.LocalDataDir)
                            rcPrgMrg.OpenOnlyOneDocumentInTabView("GlobalJPosVarView", "JP.pts");
                    }
                    return;
                }

                bool bPointBuildErrInfo = StringHelper.IsPointsFileBuildErrInfo(resline);
                if (bPointBuildErrInfo)
                {
                    string dir = Path.GetDirectoryName(fpath);

                    string fname = Path.GetFileName(fpath);
                    RcProject rcPrgMrg = BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject();
                    if (!rcPrgMrg.IsProjectEmpty())
                    {
                        // The point document is chosen by file name alone, once the directory has
                        // matched.
                        if (dir == rcPrgMrg.LocalDataDir)
                            rcPrgMrg.OpenPointDocumentView(fname);
                    }
                }                
            }
            catch (Exception )
            {
            }
        }

        ITabbedControlViewPresenterService _tabViewService;
        /// <summary>
        /// Caches the service after the first non-null lookup. A null result is not cached, so the
        /// locator is asked again on the next call.
        /// </summary>
        ITabbedControlViewPresenterService GetTabViewService()
        {
            if (_tabViewService != null)
                return _tabViewService;
            _tabViewService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            return _tabViewService;
        }

        public const string RcPrintOldHeader = "PRINT:";
        /// <summary>
        /// Normal (the controller's prints) reuses the Message header, so its lines look like ordinary messages in the
        /// output.
        /// </summary>
        public static IDictionary<InoLogLevel,string> HeaderDict = new Dictionary<InoLogLevel, string>{
            {InoLogLevel.Message, "[Message]: "},
            {InoLogLevel.Print, "[Print  ]: "},
            {InoLogLevel.Error, "[Error  ]: "},
            {InoLogLevel.Warning, "[Warning]: "},
            {InoLogLevel.Normal, "[Message]: "}
        };
    }
}
