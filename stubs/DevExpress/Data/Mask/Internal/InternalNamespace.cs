// Stand-in for the namespace DevExpress.Data.Mask.Internal (DevExpress): imported by the IDE's files, no type of
// it is used.
namespace DevExpress.Data.Mask.Internal
{
    internal static class InternalNamespace
    {
    }
}
