/*
 * Pairs a file name with a line number to locate a program line.
 */
namespace Braneza.DralaRaLab.BLL.Core
{
    public struct ProgramFileLine
    {
        public string FileName;
        public int LineNum;
    }
}
