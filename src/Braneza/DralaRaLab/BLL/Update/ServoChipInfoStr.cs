/*
 * Four static label strings, each computed once by DTOTools.GTR when the class is first
 * initialized.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class ServoChipInfoStr
    {
        public static string Selected = DTOTools.GTR("选中");
        public static string ChipId = DTOTools.GTR("芯片序号");
        public static string ServoType = DTOTools.GTR("驱动型号");
        public static string ChipType = DTOTools.GTR("芯片型号");
    }
}
