using Braneza.DralaRaLab.BLL.Config;
using System;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class RcProject
    {
        /// <summary>
        /// 标签名是否已被使用(在所有类型的标签中查找，不区分大小写；labelType为调用页面的标签类型)
        /// </summary>
        public bool IsContainLabel(string label, uint labelType)
        {
            return GetLabelTitle(label) != null;
        }

        /// <summary>
        /// 使用该标签名的变量的原始名称(如 AD[3])，未使用时为空
        /// </summary>
        public string GetVarNameByLabel(string label)
        {
            return GetLabelTitle(label)?.sOriginalName ?? string.Empty;
        }

        private LabelTitle GetLabelTitle(string label)
        {
            if (string.IsNullOrWhiteSpace(label) || LabelSettings == null) return null;
            return LabelSettings.NamedLabelTitles().FirstOrDefault(t => string.Equals(t.sLabel, label, StringComparison.OrdinalIgnoreCase));
        }
    }
}
