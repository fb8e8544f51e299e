/*
 * Holds two static native pointers shared across the whole process.
 */
namespace MelraLia;

public partial class MGlobalData
{
    private static unsafe IErroQueryer* s_pIErroQueryer;
    private static unsafe CGlobalParameter* s_pGlobalParam;
}
