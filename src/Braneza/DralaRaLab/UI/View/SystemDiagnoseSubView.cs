using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The data panel of the system diagnosis page: the diagnosis objects (I/O, logical data,
    /// system run status) with start and stop and the diagnosis progress; the export scope (local,
    /// controller, both), the export destination (controller USB or a PC folder), export, the
    /// report viewer and the export progress. The buttons run the presenter's actions.
    /// </summary>
    public class SystemDiagnoseSubView : XtraUserControl
    {
        /// <summary>
        /// Export destinations in the order of the destination choice: 0 the controller's USB
        /// drive, 1 a folder on the PC.
        /// </summary>
        public const int ExportToUsb = 0;
        public const int ExportToFile = 1;

        private readonly InoCheckEdit checkIo = new InoCheckEdit();
        private readonly InoCheckEdit checkLogicalData = new InoCheckEdit();
        private readonly InoCheckEdit checkRunStatus = new InoCheckEdit();
        private readonly InoSimpleButton btnStart = new InoSimpleButton();
        private readonly InoSimpleButton btnStop = new InoSimpleButton();
        private readonly ProgressBarControl progressDiagnose = new ProgressBarControl();
        private readonly InoComboBoxEdit comboExportScope = new InoComboBoxEdit();
        private readonly InoComboBoxEdit comboExportDest = new InoComboBoxEdit();
        private readonly InoSimpleButton btnExport = new InoSimpleButton();
        private readonly InoSimpleButton btnWatchReport = new InoSimpleButton();
        private readonly ProgressBarControl progressExport = new ProgressBarControl();

        /// <summary>
        /// The presenter whose actions the buttons run.
        /// </summary>
        public SystemDiagnosePresenter Presenter { get; set; }

        /// <summary>
        /// The buttons follow the controller's state (enabled while the controller allows them).
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        public SystemDiagnoseSubView()
        {
            Dock = DockStyle.Fill;
            checkIo.Text = UITools.GTR("IO");
            checkLogicalData.Text = UITools.GTR("逻辑数据");
            checkRunStatus.Text = UITools.GTR("系统运行状态");
            btnStart.Text = UITools.GTR("启动诊断");
            btnStop.Text = UITools.GTR("停止诊断");
            btnExport.Text = UITools.GTR("导出报告");
            btnWatchReport.Text = UITools.GTR("查看报告");
            comboExportScope.Properties.Items.AddRange(new object[] { UITools.GTR("本地"), UITools.GTR("控制器"), UITools.GTR("本地+控制器") });
            comboExportScope.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboExportScope.SelectedIndex = 0;
            comboExportDest.Properties.Items.AddRange(new object[] { UITools.GTR("控制器USB"), UITools.GTR("PC本地") });
            comboExportDest.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboExportDest.SelectedIndex = ExportToFile;

            var rows = new Control[][]
            {
                new Control[] { checkIo, checkLogicalData, checkRunStatus },
                new Control[] { btnStart, btnStop, progressDiagnose },
                new Control[] { comboExportScope, comboExportDest },
                new Control[] { btnExport, btnWatchReport, progressExport },
            };
            for (int r = 0; r < rows.Length; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    rows[r][c].Location = new Point(20 + c * 150, 20 + r * 40);
                    rows[r][c].Size = new Size(140, 25);
                    Controls.Add(rows[r][c]);
                }
            }

            btnStart.Click += (sender, e) => Presenter?.OnStartDiagnose();
            btnStop.Click += (sender, e) => Presenter?.OnStopDiagnose();
            btnExport.Click += (sender, e) => Presenter?.OnExportReport();
            btnWatchReport.Click += (sender, e) => Presenter?.OnWatchReport();

            foreach (var button in new Control[] { btnStart, btnStop, btnExport })
                ListControlItem.Add(new ControlItemShowStrategy(button, null, ControlItemShowStrategy.Type.Enble));
        }

        /// <summary>
        /// One flag per diagnosis object, in the order I/O, logical data, system run status.
        /// </summary>
        public int[] GetDiagnoseTarget()
        {
            return new[] { checkIo.Checked ? 1 : 0, checkLogicalData.Checked ? 1 : 0, checkRunStatus.Checked ? 1 : 0 };
        }

        /// <summary>
        /// 0 local, 1 controller, 2 local and controller.
        /// </summary>
        public int GetExportType()
        {
            return comboExportScope.SelectedIndex;
        }

        public int GetExportDestination()
        {
            return comboExportDest.SelectedIndex;
        }

        public void RefreshDiagnosePercent(int nDiagnosePercent)
        {
            progressDiagnose.Position = Math.Max(0, Math.Min(100, nDiagnosePercent));
        }

        public void RefreshExportPercent(int nExportPercent)
        {
            progressExport.Position = Math.Max(0, Math.Min(100, nExportPercent));
        }

        /// <summary>
        /// A refresh of the page starts from an empty selection and no progress.
        /// </summary>
        public void BindSystemDiagnosisItemCheck()
        {
            checkIo.Checked = false;
            checkLogicalData.Checked = false;
            checkRunStatus.Checked = false;
            RefreshDiagnosePercent(0);
            RefreshExportPercent(0);
        }

        /// <summary>
        /// Lets go of the presenter when the page closes.
        /// </summary>
        public void ReleaseVirtualControllerEvents()
        {
            Presenter = null;
        }
    }
}
