/*
 * Fallback from FileInfoCreatorFactory that returns an empty header for any input.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class InvalidFileInfoCreator : IFileInfoCreator
    {
        public string Create(DTO.Core.ProgramInfoData fileInfo)
        {
            return "";
        }
    }
}
