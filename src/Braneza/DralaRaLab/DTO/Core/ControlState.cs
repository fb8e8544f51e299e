/*
 * Base visibility, enabled flag, image index and name inherited by UI-state classes.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class ControlState
    {
        public bool Visible { get; set; }
        public bool Enable { get; set; }
        public int ImageIndex { get; set; }
        public string Name { get; set; }
    }
}
