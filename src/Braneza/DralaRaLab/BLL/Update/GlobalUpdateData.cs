/*
 * Holds a single static flag, false until some code sets it.
 */
namespace Braneza.DralaRaLab.BLL.Update
{
    public class GlobalUpdateData
    {
        public static bool IsMainFormClose = false;
    }
}
