namespace Braneza.SydaDex.BLL.ControllerManager
{
    public interface IFileInfoCreator
    {
        /// <summary>
        /// fileInfo is optional and defaults to null.
        /// </summary>
        string Create(Braneza.SydaDex.DTO.Core.FileInfo fileInfo =null);
    }
}
