/*
 * Holds one mutable static flag, shared process-wide, that starts false.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public class GlobalFieldBus
    {
        /// <summary>
        /// 以太网卡是否已开启(开启独立线程需要)
        /// </summary>
        public static bool IsPNActived = false;
    }
}
