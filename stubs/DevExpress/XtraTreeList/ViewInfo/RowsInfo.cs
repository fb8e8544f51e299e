// Stand-in for DevExpress.XtraTreeList.ViewInfo.RowsInfo (DevExpress WinForms): the nodes on screen.
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class RowsInfo
    {
        public RowsInfo(List<RowInfo> rows) { Rows = rows; }

        public List<RowInfo> Rows { get; }
    }
}
