/*
 * Builds a string from program info, which may be left out as null.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public interface IFileInfoCreator
    {
        string Create(Braneza.DralaRaLab.DTO.Core.ProgramInfoData fileInfo =null);
    }
}
