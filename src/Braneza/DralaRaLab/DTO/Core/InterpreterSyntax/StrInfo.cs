namespace Braneza.DralaRaLab.DTO.Core.InterpreterSyntax
{
    /// <summary>
    /// A word of the robot language and its kind (keyword, function ...).
    /// </summary>
    public class StrInfo
    {
        public string cName;
        public StringKind eStrKind;

        public StrInfo(string name, StringKind kind)
        {
            cName = name;
            eStrKind = kind;
        }
    }
}
