/*
 * Declares MStrSerFileInfo with an empty public parameterless constructor.
 */
using FensaDexFileService;

namespace MelraLia;

public partial class MStrSerFileInfo
{
    public MStrSerFileInfo()
    {
    }
}
