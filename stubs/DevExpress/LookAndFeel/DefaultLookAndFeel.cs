// Stand-in for DevExpress.LookAndFeel.DefaultLookAndFeel (DevExpress WinForms): a designer component that edits the
// application-wide look (UserLookAndFeel.Default).
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }

        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }

        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
