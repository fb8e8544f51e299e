/*
 * Declares an IO view that reports its paging and focus state to the presenter. This covers top,
 * bottom and focus row indexes, rows on the current page, the focused row and column, the display
 * format id and the last click time. CurrentNodeId is the only member the presenter can set.
 */
using System;
using System.Data;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorIoView : IView
    {
        void InitControls();

        uint CurrentNodeId { get; set; }

        IoTypesNodeType CurrentNodeType { get; }

        int FocusRowIndex { get; }

        int CurSeleDisplayFormatId { get; }

        int TopRowIndex { get; }

        int RowCountInCurPage { get;}

        int BottomRowIndex { get; }

        DataRow FocusRow { get; }

        string FocusColName { get; }

        DateTime ClickDateTime { get; }

    }
}
