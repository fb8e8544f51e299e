/*
 * Hosts the field-bus network configuration screen by building an NwCfgView from the given
 * DocumentInfo and filling the main panel with it; the parameterless constructor leaves the panel
 * empty and Controller unset.
 */
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FieldBusNetWorkCfgView : DevExpress.XtraEditors.XtraUserControl
    {
        public Controller Controller { get; set; }

        public FieldBusNetWorkCfgView()
        {
            InitializeComponent();
        }

        public FieldBusNetWorkCfgView(DocumentInfo param)
        {
            InitializeComponent();
            // The tag must be a Controller, or this cast throws.
            this.Controller = (Controller)param.Tag;
            this.Name = param.Name;
            this.InitUI(param);
        }
        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitUI(DocumentInfo param)
        {
            NwCfgView view = new NwCfgView(param);
            // Cleared first so the panel holds a single NwCfgView that fills it.
            this.panelMain.Controls.Clear();
            view.Dock = DockStyle.Fill;
            this.panelMain.Controls.Add(view);
        }
    }
}
