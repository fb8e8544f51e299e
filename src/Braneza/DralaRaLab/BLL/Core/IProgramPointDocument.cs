using DralaRa.Business.Model.Workstation;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// A program points (.pts) document: find-and-replace searches its points through this interface.
    /// </summary>
    public interface IProgramPointDocument : IDocument
    {
        string Name { get; set; }

        SearchResultFile ProgramPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole);
    }
}
