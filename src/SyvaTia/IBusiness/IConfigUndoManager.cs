/*
 * Undo history addressed by configuration type and bus type. Actions are added with both keys, and
 * CanUndo, CanRedo, Undo and ReDo take the same pair. Clear takes no key, and URType is
 * read-write.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    //命令模式Redo/Undo实现接口
    public interface IConfigUndoManager
    {
        UndoRedoType URType { get; set; }
        bool CanUndo(ConfigType configType, DevBusType busType);
        bool CanRedo(ConfigType configType, DevBusType busType);
        void AddToUnDoManager(ConfigType configType, IConfigAction configAction, DevBusType busType);
        void ReDo(ConfigType configType, DevBusType busType);
        void Undo(ConfigType configType, DevBusType busType);
        void Clear();
    }
}
