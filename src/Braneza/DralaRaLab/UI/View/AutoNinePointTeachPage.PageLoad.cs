using System;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AutoNinePointTeachPage
    {
        /// <summary>
        /// Page load (wired in the constructor): the texts, the nine point pictures in TabIndex
        /// order (slot i is grid cell i) and the centre label, as the semi-automatic page does.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            Language();
            PictureListControl.AddRange(new Control[] { pictureCoord1, pictureCoord2, pictureCoord3, pictureCoord4,
                pictureCoord5, pictureCoord6, pictureCoord7, pictureCoord8, pictureCoord9 });
            PictureListControl = PictureListControl.OrderBy(t => t.TabIndex).ToList();
            SetTextLabel();
        }
    }
}
