namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// What a document (tab) view is created from: IDocumentService.CreateDocumentBy(type, info).
    /// </summary>
    public class DocumentInfo
    {
        /// <summary>
        /// Unique name of the document, e.g. a program's full file name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 选项卡标题
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The data the view works on (a controller, a presenter, a program document ...).
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Diagnose file information for the controller status views (a SystemDiagnoseFileInfo).
        /// </summary>
        public object ControllerStatusInfo { get; set; }

        /// <summary>
        /// Debugging state of a code editor document.
        /// </summary>
        public DocumentDebuggingInfo DebuggingInfo { get; set; }
    }

    /// <summary>
    /// 文档调试信息: which task debugs the document, and in which mode.
    /// </summary>
    public class DocumentDebuggingInfo
    {
        /// <summary>
        /// -1 while no task debugs the document.
        /// </summary>
        public int TaskId { get; set; } = -1;

        public DocumentDebuggingStateMode StateMode { get; set; }
    }
}
