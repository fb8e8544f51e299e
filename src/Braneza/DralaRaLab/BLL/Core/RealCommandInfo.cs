/*
 * Class whose only members are an empty constructor and an empty finalizer.
 */
namespace Braneza.DralaRaLab.BLL.Core
{
    public class RealCommandInfo
    {
        public RealCommandInfo()
        {
        }

        ~RealCommandInfo()
        {
        }

    }
}
