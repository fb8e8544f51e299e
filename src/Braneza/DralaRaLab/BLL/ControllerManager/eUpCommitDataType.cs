/*
 * Four burn data types numbered 0 to 3 and backed by a uint.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum eUpCommitDataType : uint
    {
        DATATYPE_BURNERROR                    = 0,
        DATATYPE_BURNPERCENT                  = 1,
        DATATYPE_BURNABORT                    = 2,
        DATATYPE_BURNFINISH = 3
    }
}
