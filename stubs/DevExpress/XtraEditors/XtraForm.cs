// Stand-in for DevExpress.XtraEditors.XtraForm (DevExpress WinForms): a form over a WinForms Form; Appearance gives
// its colours and font, IconOptions its window icon.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            IconOptions = new FormIconOptions(this);
        }

        public AppearanceObject Appearance { get; }
        public FormIconOptions IconOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Whether the caption shows a close button (kept as state).</summary>
        public bool CloseBox { get; set; } = true;
    }

    /// <summary>Stand-in for DevExpress.XtraEditors.FormIconOptions: the icon of a form, given as an icon or an image.</summary>
    public class FormIconOptions
    {
        private readonly Form owner;
        private Image image;

        public FormIconOptions(Form owner) { this.owner = owner; }

        public Icon Icon
        {
            get => owner.Icon;
            set => owner.Icon = value;
        }

        public Image Image
        {
            get => image;
            set
            {
                image = value;
                if (value is Bitmap bitmap)
                {
                    try { owner.Icon = Icon.FromHandle(bitmap.GetHicon()); }
                    catch (System.Exception) { /* keep the previous icon where the platform cannot make one */ }
                }
            }
        }
    }
}
