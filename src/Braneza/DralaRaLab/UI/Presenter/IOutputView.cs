/*
 * Declares an output view that appends text at an InoLogLevel and reports its content and current
 * position.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IOutputView : IView
    {
        string Content { get; }

        int CurrentPos { get; }

        void AppendText(InoLogLevel level, string msgsContent);

    }
}
