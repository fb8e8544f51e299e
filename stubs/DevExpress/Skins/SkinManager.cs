// Stand-in for DevExpress.Skins.SkinManager (DevExpress WinForms): turns on skinned form frames. The stand-in's forms
// keep the system frame, so it only records the request.
namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool FormSkinsEnabled { get; private set; }

        public static void EnableFormSkins() => FormSkinsEnabled = true;

        public static void DisableFormSkins() => FormSkinsEnabled = false;
    }
}
