/*
 * Kinds of string numbered 0 to 7 explicitly; TYPE_STRING is 0 and so the default.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public enum StringKind
    {
        TYPE_STRING = 0,
        TYPE_VARNAME = 1,
        TYPE_STRUCTNAME = 2,
        TYPE_FUNNAME = 3,
        TYPE_MODELNAME = 4,
        TYPE_KEYWORD = 5,
        TYPE_SYSFUN = 6,
        TYPE_CMDNAME = 7,
    };
}
