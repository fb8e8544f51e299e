// Stand-in for DevExpress.Utils.Behaviors.BehaviorManager (DevExpress WinForms): a designer component that attaches
// behaviours to controls; the code attaches none, so it only lives as a component.
using System.ComponentModel;

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component
    {
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }
    }
}
