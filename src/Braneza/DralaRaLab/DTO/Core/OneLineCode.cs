namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 一行代码: a program line and its (0-based) line number in the editor.
    /// </summary>
    public class OneLineCode
    {
        public uint LineNumber { get; set; }

        public string CodeContent { get; set; }
    }
}
