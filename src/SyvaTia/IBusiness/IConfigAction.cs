/*
 * One reversible edit. Execute applies it, Undo and ReDo reverse and reapply it, and CanUndo and
 * CanRedo are asked per configuration type and bus type. It carries its device object data in a
 * MemoryStream.
 */
using SyvaTia.Model;
using System.IO;

namespace SyvaTia.IBusiness
{
    //命令模式：比如Load Project, Add Module等等，具体不同修改对应的动作由命令定义
	public interface IConfigAction
	{
        MemoryStream DeviceObjectStream { get; set; }
        bool CanUndo(ConfigType configType, DevBusType busType);
        bool CanRedo(ConfigType configType, DevBusType busType);
       void Execute();
       void Undo();
       void ReDo();
	}
}
