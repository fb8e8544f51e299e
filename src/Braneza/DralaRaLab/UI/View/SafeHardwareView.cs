using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public class SafeHardwareView : ModuleUpdatePageView, ISafeHardwareView
    {
        private SafeHardwarePresenter _presenter;

        public SafeHardwareView(WizardNode node)
            : base(node, "更新功能安全模块")
        {
            _presenter = new SafeHardwarePresenter(this);
            StartEvent += _presenter.OnStart;
        }
    }
}
