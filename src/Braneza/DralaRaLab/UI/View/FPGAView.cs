using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public class FPGAView : ModuleUpdatePageView, IFPGAView
    {
        private FPGAPresenter _presenter;

        public FPGAView(WizardNode node)
            : base(node, "更新FPGA模块")
        {
            _presenter = new FPGAPresenter(this);
            StartEvent += _presenter.OnStart;
        }
    }
}
