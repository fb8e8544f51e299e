// Stand-in for DevExpress.Utils.SerializableAppearanceObject (DevExpress WinForms): an appearance set up in designers.
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
