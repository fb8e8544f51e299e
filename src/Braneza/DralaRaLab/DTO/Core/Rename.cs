namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 重命名: a document's old and new name (DocumentManager.RenameDocument).
    /// </summary>
    public class Rename
    {
        public string SourceName { get; set; }

        public string DestName { get; set; }
    }
}
