using FensaDexFileService;

namespace MelraLia;

/// <summary>
/// Declares no members.
/// </summary>
public class MEtherCATConfigFile
{
}
