using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>
    /// One user label: its place in the group (nIndex), the label text, the description and the
    /// original (system) name.
    /// </summary>
    public class LabelTitle
    {
        public uint nLabelId;
        public uint nIndex;
        public string sLabel;
        public string sDescription;
        public string sOriginalName;
    }

    /// <summary>
    /// The labels of one kind (input bits, AD channels, B variables ...).
    /// </summary>
    public class LabelGroupInfo
    {
        public int nNumberOfLabels;
        public List<LabelTitle> LabelsArray = new List<LabelTitle>();
    }
}
