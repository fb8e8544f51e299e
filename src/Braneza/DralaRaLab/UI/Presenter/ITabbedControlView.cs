/*
 * Declares a tabbed document host keyed by document name. Documents are added as untyped objects
 * with float and active flags, and are queried, activated, renamed or closed by name or path.
 * Presenters come back as untyped objects, one at a time, as a list for a name matched without
 * extension, or all together. SetDocumentsReadOnly applies a string rule, and SynContext exposes
 * the host's SynchronizationContext.
 */
using System.Threading;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ITabbedControlView : IView
    {
        void AddDocument(object document, bool isViewFloat, bool active);

        bool HasName(string name);

        bool IsActivate(string name);

        bool IsVisible(string name);

        bool HasNameWithOutExtension(string name);

        object GetPresenterOfView(string name);

        System.Collections.Generic.IList<object> GetPresenterWithOutExtensionOf(string name);

        object GetCurrentDocumentPresenter();

        void RenameDocument(Rename rename);

        void CloseDocument(string name);

        void ClosePluginDocument(string name);

        void CloseDocumentsByPath(string path);

        void CloseAllDocumnets();

        bool SetDocumentActivate(string name);

        void SetDocumentsReadOnly(string rule, bool readOnly);

        object[] GetAllDocumentPresenters();

        SynchronizationContext SynContext { get; }
    }
}
