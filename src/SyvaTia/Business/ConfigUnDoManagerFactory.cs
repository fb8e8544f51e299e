/*
 * Hands out the shared UndoRedoManager instance, so every caller works on the same undo history.
 */
using SyvaTia.IBusiness;
namespace SyvaTia.Business
{
    /// <summary>
    /// 撤销/回退管理者工厂
    /// </summary>
    public class ConfigUnDoManagerFactory : IConfigUnDoManagerFactory
    {
        public IConfigUndoManager CreateConfigUndoManager()
        {
            return UndoRedoManager.GetInstance();
        }
    }
}
