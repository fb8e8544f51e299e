/*
 * Groups a double Value with MinValue and MaxValue stored as unparsed, unchecked strings.
 */
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class ParamExcel
    {
        public double Value;
        public string MinValue;
        public string MaxValue;
    }
}
