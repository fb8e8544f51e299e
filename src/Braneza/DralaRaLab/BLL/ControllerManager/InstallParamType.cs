/*
 * Lists three install parameter kinds, which take 0, 1 and 2 in order since none is numbered.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum InstallParamType
    {
        TOOL,
        WOBJ,
        LOAD,
    }
}
