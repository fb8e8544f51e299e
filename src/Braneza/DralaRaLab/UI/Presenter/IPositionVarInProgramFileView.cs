/*
 * Declares a grid view of position points addressed both by row index and by point Guid. Node data
 * is available through a property and through GetNodeData, and a search returns a
 * SearchResultFile. MoveType, LhValue, MhValue, RhValue, IsClickDown, ReadOnly and TopRowIndex are
 * read-write, while DestPointNo and CurPointGuid are read-only.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

using DralaRa.Business.Model.Workstation;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IPositionVarInProgramFileView : IView
    {
        WorkstationNodeData NodeData { get;}

        void InitControls();

        void ClearAllPositionVarData();

        WorkstationNodeData GetNodeData();

        void DeletePointByGuid(System.Guid pointGuid);

        void SetFocusPointRow(int rowIndex);

        void Resort();

        int DestPointNo { get; }
        bool ReadOnly { get; set; }

        /// <summary>
        /// Selection is set by int row indexes but GetSelectRows returns Guids, so callers must map
        /// between the two forms.
        /// </summary>
        void SetRowsSelected(int[] rowIndexs);

        System.Guid CurPointGuid { get; }

        int MoveType { get; set; }

        double LhValue { get; set; }

        double MhValue { get; set; }

        double RhValue { get; set; }

        bool IsClickDown { get; set; }
        void BindData(object dataObj);
        int TopRowIndex { get; set; }

        List<System.Guid> GetSelectRows();

        void CloseEditors();

        SearchResultFile ProgramPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole);

        void SelectRow(int indexValue);
    }
}
