/*
 * Main form contract for a wizard host. It lists IWizardPage pages, activates a page and closes
 * through methods shaped like event handlers, and minimizes the form.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMainFormView : IMainFormService
    {
        List<IWizardPage> Pages { get; }

        void ActivatePage(object sender, EventArgs e);

        void MinimizeForm();

        void Close(object sender, EventArgs e);
    }
}
