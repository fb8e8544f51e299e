/*
 * Declares a parameter manager with a read-write description and a tree list that can be
 * initialised and updated. Panels are hosted from untyped objects, nodes are selected by a column
 * name and value, and a node tag takes a RobotParamNode.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRobotParamManagerView : IView
    {
        
        string DescripTion { get; set; }

        void ExpandAllGroupsInGridView();

        void InitTreeList();
        void UpdateTreeList();

        void ShowPanel(object tag);

        void AddPanel(object document);
        void Close();
        void FocusNode(uint nodeType);
        void SetNodeSelected(string columnName, object value);

        void UpdateTreeTag(RobotParamNode obj);
        void ReSetBasicInfo();
    }
}
