// Stand-in for ScintillaNET's add-on libraries whose namespaces the IDE imports without using a type
// from them: ScintillaNET.FindReplaceDialog (FrameMain.ControllerEvents.cs) and ScintillaControlPlugin
// (FrameMain.RibbonCommands.cs).
namespace ScintillaNET.FindReplaceDialog
{
    /// <summary>Holds the namespace that FrameMain imports.</summary>
    internal static class NamespaceHolder
    {
    }
}

namespace ScintillaControlPlugin
{
    /// <summary>Holds the namespace that FrameMain imports.</summary>
    internal static class NamespaceHolder
    {
    }
}
