using Braneza.DralaRaLab.BLL.Config;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class LabelSettings
    {
        /// <summary>标签类型编号(与GetOriginalName的类型编号一致)</summary>
        public const int LabelTypeIndexAD = 7;
        public const int LabelTypeIndexDA = 8;
        public const int LabelTypeIndexBVar = 9;
        public const int LabelTypeIndexRVar = 10;
        public const int LabelTypeIndexDVar = 11;

        /// <summary>
        /// 内存中所有类型(IO、AD/DA、B/R/D变量)的已命名标签，不从文件重新读取
        /// </summary>
        public IEnumerable<LabelTitle> NamedLabelTitles()
        {
            var lists = new[]
            {
                AllLabels.InputBitLabels, AllLabels.InputByteLabels, AllLabels.InputWordLabels,
                AllLabels.OutputBitLabels, AllLabels.OutputByteLabels, AllLabels.OutputWordLabels,
                AllLabels.AdLabels, AllLabels.DaLabels, AllLabels.BVarLabels, AllLabels.RVarLabels, AllLabels.DVarLabels
            };
            foreach (var list in lists)
            {
                if (list?.LabelsArray == null) continue;
                foreach (LabelTitle title in list.LabelsArray)
                {
                    if (!string.IsNullOrWhiteSpace(title.sLabel)) yield return title;
                }
            }
        }
    }
}
