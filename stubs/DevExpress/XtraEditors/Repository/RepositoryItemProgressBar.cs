// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemProgressBar (DevExpress WinForms): range, step and
// title of a progress bar.
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum, maximum = 100, step = 10;

        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get => step; set { step = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get; set; }
        public TextOrientation TextOrientation { get; set; }

        public override BaseEdit CreateEditor() => new ProgressBarControl(this);
    }
}
