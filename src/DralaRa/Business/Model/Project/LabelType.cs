/*
 * Kinds of label, numbered from 1 upward; label search results put this value, cast to int, into
 * their Attach text.
 */
namespace DralaRa.Business.Model.Project
{
    public enum LabelType
    {
        IOStandard = 1,
        IOSlaveBus,
        IOMasterBus,
        IOMemory,
        AD,
        DA,
        B,
        R,
        D
    }
}
