using Braneza.DralaRaLab.BLL.Config;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// All user labels of a controller, one group per kind; stored as JSON (Labels.jsn).
    /// </summary>
    public class AllLabelCollects
    {
        public LabelGroupInfo InputBitLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo InputByteLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo InputWordLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo OutputBitLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo OutputByteLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo OutputWordLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo AdLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo DaLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo BVarLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo RVarLabels { get; set; } = new LabelGroupInfo();
        public LabelGroupInfo DVarLabels { get; set; } = new LabelGroupInfo();
    }
}
