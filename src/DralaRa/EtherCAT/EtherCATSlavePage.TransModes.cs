/*
 * Adds to the partial slave page control a fixed table of transmission modes, keyed 0 to 7, each
 * with a display label.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json.Linq;
using Braneza.DralaRaLab.BLL.Log;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Core;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATSlavePage : UserControl
    {
        /// <summary>
        /// Static, so every page instance shares one table, and readonly fixes only the reference,
        /// not the entries. Each label pairs a signal range with a numeric range in parentheses;
        /// for example, key 1 is "0V~10V(0~20000)".
        /// </summary>
        private static readonly Dictionary<int, string> optionsTransMode = new Dictionary<int, string>()
        {
            {0, "-10V~10V(-20000~20000)"},
            {1, "0V~10V(0~20000)"},
            {2, "-5V~5V(-20000~20000)"},
            {3, "0V~5V(0~20000)"},
            {4, "1V~5V(0~20000)"},
            {5, "-20mA~20mA(-20000~20000)"},
            {6, "0mA~20mA(0~20000)"},
            {7, "4mA~20mA(0~20000)"},
        };

    }
}
