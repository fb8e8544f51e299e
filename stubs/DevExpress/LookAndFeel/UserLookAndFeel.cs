// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel (DevExpress WinForms): the skin/paint style settings of a
// control or of the whole application (Default). Styling only: the values are kept.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; } = "";

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName ?? "";
            Style = LookAndFeelStyle.Skin;
            UseDefaultLookAndFeel = false;
        }
    }
}
