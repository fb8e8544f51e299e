/*
 * Plain holder for a label, description and name, all defaulting empty.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class LabelItem
    {
        public string Lable = "";
        public string Description = "";

        public string OriginalName = "";
    }
}
