using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// A program (.pro) document: the code editor. Search, marks, breakpoints and the debugging
    /// state of the program go through this interface.
    /// </summary>
    public interface IProgramDocument : IDocument
    {
        string PathCode { get; }
        DocumentDebuggingInfo DebuggingInfo { get; set; }
        IList<int> BreakPoints { get; set; }

        bool Find(string keyword, int position, bool isGotoPosition = false);
        bool Highlight(string keyword, int[] position);
        void ClearHighlight();
        bool Replace(string sourceString, string replaceString, int position);
        string GetSelectedCode();
        string GetSelectedStr();
        int[] GetSelectedPos();
        void SelectedClear();
        ProgramFile GetCode();
        void GotoLine(int lineNum);
        void SetStartLineMark(int startLine);
        void SetRunLineMark(int runLineNum);
        void RefreshCurrentRunLineNumber(int lineNumber);
        void RefreshBreakpoints();
        void SetBreakpointFlag(bool enable);
        void ClearErrMarks();
        void ErrMark(int lineNum);
        void NontifyRefreshLabels(uint contain = 0x00000007);
        List<M_RobPosItemV22> GetRobotPositionFromDocument();
        void RefreshRobotPosition(List<M_RobPosItemV22> positions);
        bool IsCanGetCurPoint();
        bool GetCurPoint();
        void Format();
        bool Comment();
        bool UnComment();
    }
}
