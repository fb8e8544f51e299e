using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.View;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The update wizard's pages (031) reporting to the program's wizard manager (025).</summary>
    public class UpdateWizardViewTests
    {
        /// <summary>J31 step 1: the start page is complete at once; when it reports so, the wizard goes on to the
        /// version selection, and from the start page there is no way back.</summary>
        [Fact]
        public void StartPageCompletedOpensVersionSelection()
        {
            WizardManager.Instance.ClearData();
            var manager = WizardManager.Instance;
            var home = new UpdateHomePageView(WizardNode.Start);
            manager.SetPageList(new List<IWizardPage> { home });
            var activated = new List<WizardNode>();
            manager.ActivateNextPage += (sender, e) => activated.Add((WizardNode)sender);
            manager.ActivatePage(WizardNode.Start);

            Assert.False(manager.CanPrev());
            home.PageCompleted();

            Assert.Equal(new[] { WizardNode.Start, WizardNode.VersionSelect }, activated.ToArray());
            manager.ClearData();
            home.Dispose();
        }
    }
}
