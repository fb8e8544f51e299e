/*
 * Keeps the breakpoint lines of each program in the controller's default project. It holds them in
 * memory, saves them as indented JSON in a file under the project directory, and sends them to the
 * connected controller. RefreshData loads the file and SaveData writes it; both recompute
 * TotalCount and end by calling SendData, so every load or save also tries a send. The view-driven
 * methods find or create a program entry through GetBreakProg, change it, then call SaveData,
 * which first drops programs that have no lines. While breakpoints are disabled, SendData sends
 * the serialized empty data in place of the real set.
 */
using System.IO;
using System.Text;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Newtonsoft.Json;
using Braneza.DralaRaLab.BLL.Log;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using System;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 控制器的锚点信息
    /// </summary>
    public class BreakPoints
    {
        /// <summary>
        /// The path is relative to the default project's directory. FullFileName joins the two each
        /// time it is read, so the file follows whichever project is default at that moment.
        /// </summary>
        public const string RelativeFileName = @"Data\BreakPoints.jsn";
        public const int MaxCount = 100;
        private readonly Controller _controller;
        /// <summary>
        /// RefreshData replaces this object as a whole. Lists handed out by GetProgBreaks are
        /// references into it.
        /// </summary>
        private BreakPointsData _data;
        /// <summary>
        /// Serialized once from a fresh BreakPointsData, so it holds zero programs. SendData sends
        /// it in place of the real set while breakpoints are disabled.
        /// </summary>
        private readonly string _emptyDataStr;
        /// <summary>
        /// Together with MaxPacketCount this caps the sent string at 864 × 10 = 8640 characters.
        /// </summary>
        private const int MaxEachPacketLength = 864;
        private const int MaxPacketCount = 10;

        public BreakPoints(Controller controller)
        {
            _controller = controller;
            _data = new BreakPointsData();
            _emptyDataStr = JsonConvert.SerializeObject(_data, Formatting.Indented);
        }

        public string FullFileName
        {
            get
            {
                return Path.Combine(_controller.GetDefaultRcProject().Dir, RelativeFileName);
            }
        }

        public int TotalCount { get; private set; }

        public bool RefreshData()
        {
            try
            {
               
                if (!File.Exists(FullFileName))
                {
                    // With no file, the in-memory data and TotalCount are emptied and the empty
                    // set is sent.
                    _data.InitZero();
                    TotalCount = 0;
                    SendData();
                    return false;
                }
                // The file's encoding is detected before reading, while SaveData always writes
                // UTF-8 with no byte-order mark.
                var liEncodingType = EncodingType.GetType(FullFileName);
                var getData =JsonConvert.DeserializeObject<BreakPointsData>(File.ReadAllText(FullFileName, liEncodingType));
                // File content that deserializes to null is replaced by a new empty object, so the
                // loops below never see a null _data.
                _data = getData ?? new BreakPointsData();
                // TotalCount sums the stored BreakCount fields, not the BreakLines counts; e.g.
                // programs with counts 2 and 3 give 5.
                TotalCount = 0;
                foreach (BreakPointsInProgram p in _data.ProgramsBreaks)
                {
                    TotalCount += p.BreakCount;
                }
                SendData();
            }
            catch(System.Exception)
            {
                // A read or parse failure returns false before _data is replaced, and nothing is
                // sent.
                return false;
            }
            
            return true;
        }

        public bool SaveData()
        {
            try
            {
                // Nothing is written for an empty project, and false is returned, so no send
                // happens either.
                if (_controller.GetDefaultRcProject().IsProjectEmpty()) return false;
                if (!Directory.Exists(Path.GetDirectoryName(FullFileName))) Directory.CreateDirectory(Path.GetDirectoryName(FullFileName));
                // Pruning runs before the sum and the serialization, so the saved file holds no
                // program without lines.
                RemoveEmptyProgram();
                TotalCount = 0;
                foreach (BreakPointsInProgram p in _data.ProgramsBreaks)
                {
                    TotalCount += p.BreakCount;
                }
                string str = JsonConvert.SerializeObject(_data, Formatting.Indented);
                FileHelper.Create(FullFileName);
                // UTF8Encoding(false) writes no byte-order mark.
                File.WriteAllText(FullFileName, str, new UTF8Encoding(false));
                SendData();
            }
            catch (System.Exception)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift indexes still to be visited, then sets
        /// ProgramsCount to the list size. A program counts as empty by its BreakLines, not by its
        /// BreakCount.
        /// </summary>
        private void RemoveEmptyProgram()
        {
            if (_data.ProgramsBreaks.Count > 0)
            {
                for (int i = _data.ProgramsBreaks.Count - 1; i >= 0; i--)
                {
                    if (_data.ProgramsBreaks[i].BreakLines.Count == 0) _data.ProgramsBreaks.RemoveAt(i);
                }
                _data.ProgramsCount = _data.ProgramsBreaks.Count;
            }
            else _data.ProgramsCount = 0;
        }

        /// <summary>
        /// These attributes let the catch below also receive corrupted-state exceptions, such as
        /// access violations, on the .NET Framework, so such a fault inside the command call ends
        /// here quietly.
        /// </summary>
        [HandleProcessCorruptedStateExceptions, SecurityCritical]
        public void SendData()
        {
            try
            {
                // The send is skipped while disconnected, while the controller reports that it
                // needs a sync, or for an empty project. No retry is queued, so the data goes out
                // again only on the next load or save.
                if (!_controller.IsConnected()) return;
                if (_controller.NeedSync()) return;
                if (_controller.GetDefaultRcProject().IsProjectEmpty()) return;

                string breakpointsFullStr = JsonConvert.SerializeObject(_data, Formatting.Indented);
                string breakpointsEmptyStr = _emptyDataStr;
                // With breakpoints disabled, the controller receives the empty set while the
                // stored data stays as it is.
                if (IsBreakPointsEnable) breakpointsEmptyStr = breakpointsFullStr;

                // The C# literal is two backslashes, which is how JSON escapes one backslash in a
                // path; e.g. the JSON text Data\\main.prg becomes Data/main.prg.
                breakpointsEmptyStr = breakpointsEmptyStr.Replace("\\\\", "/");
                // The size is checked after the replace. A 9000-character string, for example,
                // exceeds 8640, logs a warning and is not sent at all.
                if (breakpointsEmptyStr.Length > MaxEachPacketLength * MaxPacketCount)
                {
                    Logger.PrintTranslatedWarning("断点信息数据过大，断点信息下发到控制器失败，请去除部分断点");
                    return;
                }
                bool ret = true;
                // There is one retry after 50 ms, and only a second failure is reported.
                if (!SendBreakpointsStr(breakpointsEmptyStr))
                {
                    Thread.Sleep(50);
                    ret = SendBreakpointsStr(breakpointsEmptyStr);
                }
                if (!ret) Logger.PrintTranslatedWarning("断点设置到控制器程序出错");
            }
            catch (System.Exception)
            {
            }
        }

        [HandleProcessCorruptedStateExceptions, SecurityCritical]
        private bool SendBreakpointsStr(string breakpointsStr)
        {
            try
            {
                // Any nonzero result counts as failure. FullFileName is passed along with the JSON
                // text.
                int res = Command.SetData(_controller.PathCode, (uint)RobotControllerParaType.BREAKPOINTS_INFO, breakpointsStr, FullFileName);
                if (res != 0)
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces one program's stored lines with those the open view shows. Entries are keyed by
        /// file name only, without the directory, so equal names in different folders share an
        /// entry. A null from the view clears the lines, and an entry left with zero lines is
        /// removed before saving.
        /// </summary>
        public void RefrshBreaksInProgFromView(string fullFileNameWithAttr)
        {
            string fullFileName = StringHelper.RemoveAttrs(fullFileNameWithAttr);
            string fileName = Path.GetFileName(fullFileName);
            BreakPointsInProgram breakProg = GetBreakProg(fileName);
            RcProject project = _controller.GetDefaultRcProject();
            BreakPointsInProgram breakProgNew = project.GetBreakPointsInProgramFromView(fullFileNameWithAttr);
            if (breakProgNew != null)
            {
                // The view's list object is taken over by reference, and BreakCount is reset from
                // its size.
                breakProg.BreakLines = breakProgNew.BreakLines;
                breakProg.BreakCount = breakProg.BreakLines.Count;
            }
            else
            {
                breakProg.BreakCount = 0;
                breakProg.BreakLines.Clear();
            }
            if (breakProg.BreakCount == 0)
            {
                _data.ProgramsBreaks.Remove(breakProg);
                _data.ProgramsCount = _data.ProgramsBreaks.Count;
            }
            SaveData();
        }

        /// <summary>
        /// Both lookups go through GetBreakProg, which adds an entry for an unknown name. The
        /// second lookup returns the first entry now named newFileName, which is dropped if its
        /// BreakCount is 0.
        /// </summary>
        public void RenameBreaksInProgramFromView(string oldFileName, string newFileName)
        {
            GetBreakProg(oldFileName).FileName = newFileName;
            BreakPointsInProgram breakProg = GetBreakProg(newFileName);
            if (breakProg.BreakCount == 0) _data.ProgramsBreaks.Remove(breakProg);
            SaveData();
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name. A miss appends a new empty entry and
        /// updates ProgramsCount, so even read-only callers such as GetProgBreaks add entries until
        /// the next SaveData prunes them.
        /// </summary>
        private BreakPointsInProgram GetBreakProg(string fileName)
        {
            foreach (BreakPointsInProgram p in _data.ProgramsBreaks)
            {
                if (p.FileName == fileName) return p;
            }
            BreakPointsInProgram breakProg = new BreakPointsInProgram() { FileName = fileName };
            _data.ProgramsBreaks.Add(breakProg);
            _data.ProgramsCount = _data.ProgramsBreaks.Count;
            return breakProg;
        }

        /// <summary>
        /// Empties the stored data and saves, which also sends the empty set when sending is
        /// allowed. It then resets BreakPoints on each open document presenter that is a program
        /// document; other presenters are skipped.
        /// </summary>
        public void ClearBreaks()
        {
            _data.ProgramsCount = 0;
            _data.ProgramsBreaks.Clear();
            SaveData();
            var tabbedControlService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            object[] documentPresenters = tabbedControlService.GetAllDocumentPresenters();
            foreach (object documentPresenter in documentPresenters)
            {
                IProgramDocument progDoc = documentPresenter as IProgramDocument;
                if (progDoc == null)
                {
                    continue;
                }

                progDoc.BreakPoints = null;
            }
        }

        /// <summary>
        /// Defaults to true and is not part of the saved file. Setting it saves, which sends either
        /// the real or the empty set, and passes the flag to the tabbed view service when one is
        /// returned.
        /// </summary>
        private bool _isBreakPointsEnable = true;

        public bool IsBreakPointsEnable
        {
            get { return _isBreakPointsEnable; }
            set
            {
                _isBreakPointsEnable = value;
                SaveData();
                var tabbedControlService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                if (tabbedControlService != null) tabbedControlService.SetBreakpointFlag(_isBreakPointsEnable);
            }
        }

        /// <summary>
        /// Returns the entry's live list, creating an empty entry for an unknown name. Changes made
        /// to the returned list change _data directly.
        /// </summary>
        public IList<int> GetProgBreaks(string fullFileName)
        {
            string fileName = Path.GetFileName(fullFileName);
            BreakPointsInProgram breakProg = GetBreakProg(fileName);
            return breakProg.BreakLines;
        }

        /// <summary>
        /// Removes the program's entry and has the project clear that program's breakpoints in its
        /// view before the save.
        /// </summary>
        public void DeleteProgBreaks(string fullFileName)
        {
            string fileName = Path.GetFileName(fullFileName);
            BreakPointsInProgram breakProg = GetBreakProg(fileName);
            _data.ProgramsBreaks.Remove(breakProg);
            _data.ProgramsCount = _data.ProgramsBreaks.Count;
            _controller.GetDefaultRcProject().DeleteProgramBreakPointsInView(fullFileName);
            SaveData();
        }
    }


    /// <summary>
    /// The shape of both the JSON file and the string sent to the controller. ProgramsCount is not
    /// computed: the methods above set it to ProgramsBreaks.Count whenever they change the list.
    /// </summary>
    public class BreakPointsData
    {
        /// <summary>
        /// The null check covers deserialized data that carries a null ProgramsBreaks.
        /// </summary>
        public void InitZero()
        {
            ProgramsCount = 0;
            if(ProgramsBreaks != null) ProgramsBreaks.Clear();
        }

        public int ProgramsCount = 0;
        public IList<BreakPointsInProgram> ProgramsBreaks = new List<BreakPointsInProgram>();
    }

    /// <summary>
    /// BreakCount is stored apart from BreakLines. The view sync above resets it from
    /// BreakLines.Count, while pruning looks only at BreakLines.
    /// </summary>
    public class BreakPointsInProgram
    {
        public string FileName = "";
        public int BreakCount = 0;
        public IList<int> BreakLines = new List<int>();
    }
}
