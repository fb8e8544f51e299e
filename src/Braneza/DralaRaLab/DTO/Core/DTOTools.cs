using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Tools shared by the layers above the DTOs.
    /// </summary>
    public static class DTOTools
    {
        /// <summary>
        /// 将“输入字符串”转化为“该系统下的选择语言的字符串”: the Chinese source text through the
        /// controller's current language (HelperTools.GTR); the input unchanged without one.
        /// </summary>
        public static string GTR(this string inStr)
        {
            return HelperTools.GTR(inStr);
        }
    }
}
