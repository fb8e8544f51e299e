/*
 * Shows a maintenance tip for one maintenance module as a title and four captioned texts, stacked
 * in the single-column table that InitializeComponent builds. The constructor builds the controls
 * and stores the module. The Load handler then translates the captions and picks the title and
 * body texts for that module, passing each through DTOTools.GTR. The texts are chosen only at
 * Load, so the module must be set before the control is first shown.
 */
using Braneza.DralaRaLab.DTO.Core;

using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class MaintTooltipsView : DevExpress.XtraEditors.XtraUserControl
    {
        public MaintTooltipsView(MelraLia.M_MaintenanceModule maintenanceModule)
        {
            InitializeComponent();

            // The module is only stored here. The labels keep their designer texts until the Load
            // handler reads this value.
            this.MaintenanceModule = maintenanceModule;
        }

        /// <summary>
        /// Load fires only once, so assigning a different module after the control has loaded
        /// leaves the shown texts unchanged.
        /// </summary>
        public MelraLia.M_MaintenanceModule MaintenanceModule { get; set; }

        private void MaintTooltipsView_Load(object sender, EventArgs e)
        {
            // The captions are set again through DTOTools.GTR, replacing the texts the designer
            // assigned through UITools.GTR.
            this.labWarningTitle.Text = DTOTools.GTR("警告内容");
            this.labReasonTitle.Text = DTOTools.GTR("原因");
            this.labResultTitle.Text = DTOTools.GTR("后果");
            this.labOperationTitle.Text = DTOTools.GTR("操作指导");

            // A module with no case here leaves the title and the four body labels on their
            // designer texts, such as the placeholder labWarning passed through UITools.GTR.
            switch (MaintenanceModule)
            {
                case MelraLia.M_MaintenanceModule.ENCODER_BATTERY_USETIME:
                    this.labTitle.Text = DTOTools.GTR("编码器电池");
                    this.labWarning.Text = DTOTools.GTR("请检查编码器使用情况");
                    this.labReason.Text = DTOTools.GTR("编码器电池电量过低");
                    this.labResult.Text = DTOTools.GTR("编码器失效");
                    this.labOperation.Text = DTOTools.GTR("请更换编码器电池");
                    break;
                case MelraLia.M_MaintenanceModule.SCREW_GREASE_USETIME:
                    this.labTitle.Text = DTOTools.GTR("丝杆油脂");
                    this.labWarning.Text = DTOTools.GTR("请检查丝杆使用情况");
                    this.labReason.Text = DTOTools.GTR("丝杆油脂即将失效");
                    this.labResult.Text = DTOTools.GTR("丝杆磨损加速");
                    this.labOperation.Text = DTOTools.GTR("请为丝杆涂抹油脂");
                    break;
                case MelraLia.M_MaintenanceModule.SYNC_BELT_USETIME:
                    this.labTitle.Text = DTOTools.GTR("同步带");
                    this.labWarning.Text = DTOTools.GTR("请检查同步带使用情况");
                    this.labReason.Text = DTOTools.GTR("同步带使用时间已达阈值");
                    this.labResult.Text = DTOTools.GTR("影响精度与产生震动");
                    this.labOperation.Text = DTOTools.GTR("建议检查同步带张紧力，详情请参照《机器人维护保养手册》");
                    break;
                case MelraLia.M_MaintenanceModule.REDUCER_GREASE_USETIME:
                    this.labTitle.Text = DTOTools.GTR("减速机油脂");
                    this.labWarning.Text = DTOTools.GTR("减速机油脂即将失效");
                    this.labReason.Text = DTOTools.GTR("减速机油脂即将失效");
                    this.labResult.Text = DTOTools.GTR("影响机器人精度和寿命");
                    this.labOperation.Text = DTOTools.GTR("请为减速机添加油脂");
                    break;
                case MelraLia.M_MaintenanceModule.BALANCE_CYLINDER_SPRINT:
                    this.labTitle.Text = DTOTools.GTR("平衡缸弹簧");
                    this.labWarning.Text = DTOTools.GTR("请检查平衡缸弹簧使用情况");
                    this.labReason.Text = DTOTools.GTR("平衡缸弹簧已到推荐使用寿命");
                    this.labResult.Text = DTOTools.GTR("存在器件损坏风险");
                    this.labOperation.Text = DTOTools.GTR("建议联系厂家更换平衡缸弹簧");
                    break;
            }
        }
    }
}
