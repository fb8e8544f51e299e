/*
 * Describes a ribbon page, group or item; ItemName simply reads and writes the inherited Name.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class RibbonControlState : ControlState
    {
        public enum RibbonControlType { Page = 0, Group, Item }
        public RibbonControlType ControlType { get; set; }
        public string PageName { get; set; }
        public string GroupName { get; set; }
        public string ItemName { get { return base.Name; } set { base.Name = value; } }
    }
}
