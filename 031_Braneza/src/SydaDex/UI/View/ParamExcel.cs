using System.Windows.Forms;

namespace Braneza.SydaDex.UI.View
{
    /// <summary>
    /// One spreadsheet parameter; limits stay as text, unlike the numeric value.
    /// </summary>
    public class ParamExcel
    {
        public double Value;
        public string MinValue;
        public string MaxValue;
    }
}
