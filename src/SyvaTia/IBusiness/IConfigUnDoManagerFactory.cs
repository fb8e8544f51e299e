/*
 * Hands out a new IConfigUndoManager without the caller naming a concrete class.
 */
namespace SyvaTia.IBusiness
{
    public interface IConfigUnDoManagerFactory
    {
        IConfigUndoManager CreateConfigUndoManager();
    }
}
