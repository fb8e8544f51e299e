using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 字符串参数: free text (the user-defined alarm texts); every text is a valid value.
    /// </summary>
    public class StringParam : Parameter
    {
    }
}
