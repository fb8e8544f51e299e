using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for robot maintenance: one row per maintenance module and axis with its usage,
    /// threshold and last maintenance time, the balance cylinder spring settings, and backup and
    /// restore of the thresholds and maintenance times.
    /// </summary>
    public class RobotMaintenancePresenter : Presenter<IRobotMaintenanceView>, IMaintenanceService
    {
        public static readonly string UsedName = DTOTools.GTR("已使用");
        public static readonly string UsagePercentName = DTOTools.GTR("使用率(%)");
        public static readonly string MaintTimeName = DTOTools.GTR("上次维护时间");

        /// <summary>The axis that carries the balance cylinder.</summary>
        private const byte BalanceCylinderAxis = 2;

        /// <summary>
        /// Value ranges of the threshold and spring settings (the code holds none; kept here in
        /// one place).
        /// </summary>
        private static readonly RobotMaintenanceRangeObj[] Ranges =
        {
            new RobotMaintenanceRangeObj { NodeName = "Threshold", MinValue = 0, MaxValue = 100000000 },
            new RobotMaintenanceRangeObj { NodeName = "LimitStress", MinValue = 0, MaxValue = 10000 },
            new RobotMaintenanceRangeObj { NodeName = "Diameter", MinValue = 0, MaxValue = 1 },
            new RobotMaintenanceRangeObj { NodeName = "WireDiameter", MinValue = 0, MaxValue = 1 },
            new RobotMaintenanceRangeObj { NodeName = "MaxJoint2Angle", MinValue = -180, MaxValue = 180 },
        };

        private static readonly Dictionary<M_MaintenanceModule, string> ModuleNameDict = new Dictionary<M_MaintenanceModule, string>
        {
            { M_MaintenanceModule.ENCODER_BATTERY_USETIME, DTOTools.GTR("编码器电池") },
            { M_MaintenanceModule.SCREW_GREASE_USETIME, DTOTools.GTR("丝杆注油") },
            { M_MaintenanceModule.SCREW_DEPLETION, DTOTools.GTR("丝杆耗损") },
            { M_MaintenanceModule.SYNC_BELT_USETIME, DTOTools.GTR("同步带") },
            { M_MaintenanceModule.REDUCER_GREASE_USETIME, DTOTools.GTR("减速机注油") },
            { M_MaintenanceModule.BALANCE_CYLINDER_SPRINT, DTOTools.GTR("平衡气缸") },
        };

        public DataTable DTRobotMaintenance { get; private set; }

        public List<RobotMaintenanceRangeObj> RobotMaintenanceRange { get; } = new List<RobotMaintenanceRangeObj>(Ranges);

        /// <summary>平衡气缸弹簧参数(阈值等)</summary>
        public MBalCylinderSpringPara SpringProperty { get; private set; } = new MBalCylinderSpringPara();

        /// <summary>平衡气缸弹簧维护设置(初始次数与弹簧参数)</summary>
        public MBalCylinderSpringSetPara SpringSetProperty { get; private set; } = new MBalCylinderSpringSetPara();

        /// <summary>平衡气缸弹簧当前使用情况</summary>
        public MBalCylinderSpringUsePara SpringCurrentUsage { get; private set; } = new MBalCylinderSpringUsePara();

        public RobotMaintenancePresenter(IRobotMaintenanceView view) : base(view)
        {
            // The parameter window refreshes the open maintenance page through this service.
            ServiceLocator.Instance().AddService<IMaintenanceService>(this);
        }

        public void StartUp()
        {
        }

        public void TearDown()
        {
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            ServiceLocator.Instance().RemoveService<IMaintenanceService>();
        }

        private static MRobotMaintenance Maintenance => MController.GetInstance().GetRobotMaintenance();

        private static DataTable newTable()
        {
            DataTable dt = new DataTable("RobotMaintenance");
            dt.Columns.Add("CompID", typeof(int));
            dt.Columns.Add("CompName1", typeof(string));
            dt.Columns.Add("CompName2", typeof(string));
            dt.Columns.Add(UsedName, typeof(double));
            dt.Columns.Add(UsagePercentName, typeof(double));
            dt.Columns.Add(MaintTimeName, typeof(string));
            dt.Columns.Add("Status", typeof(bool));
            dt.Columns.Add("AxisNo", typeof(int));
            dt.Columns.Add("CompModule", typeof(int));
            dt.Columns.Add("Threshold", typeof(double));
            return dt;
        }

        /// <summary>
        /// Reads every module of every robot axis (the balance cylinder only on J2) and the spring
        /// settings, then rebinds the view.
        /// </summary>
        public void RefreshData()
        {
            DataTable dt = newTable();
            int axisCount = MController.GetInstance().GetRobotMechUnitAxisNum();
            int id = 0;
            foreach (M_MaintenanceModule module in Enum.GetValues(typeof(M_MaintenanceModule)))
            {
                for (byte axis = 1; axis <= axisCount; axis++)
                {
                    if (module == M_MaintenanceModule.BALANCE_CYLINDER_SPRINT && axis != BalanceCylinderAxis)
                        continue;
                    double threshold = 0, used = 0;
                    M_MaintenanceTime time = new M_MaintenanceTime();
                    Maintenance.ReadMaintenanceThreshold(module, axis, ref threshold);
                    Maintenance.ReadMaintenanceUsage(module, axis, ref used);
                    bool hasTime = Maintenance.ReadMaintenanceTime(module, axis, ref time) && time.Year > 0;
                    double percent = threshold > 0 ? used / threshold * 100.0 : 0;
                    dt.Rows.Add(id++, ModuleNameDict[module], "J" + axis, used, Math.Round(percent, 2),
                        hasTime ? string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second) : string.Empty,
                        threshold > 0 && used >= threshold, axis, (int)module, threshold);
                }
            }
            DTRobotMaintenance = dt;

            MBalCylinderSpringPara property = new MBalCylinderSpringPara();
            if (Maintenance.ReadSpringProperty(ref property)) SpringProperty = property;
            MBalCylinderSpringSetPara setProperty = new MBalCylinderSpringSetPara();
            if (Maintenance.ReadSpringMaintenance(ref setProperty)) SpringSetProperty = setProperty;
            MBalCylinderSpringUsePara usage = new MBalCylinderSpringUsePara();
            if (Maintenance.ReadSpringUsage(ref usage)) SpringCurrentUsage = usage;

            View.BindData();
        }

        /// <summary>
        /// 维保备份：阈值与维护时间存为XML文件
        /// </summary>
        public void OnBackupClick(object sender, EventArgs e)
        {
            if (DTRobotMaintenance == null)
            {
                Logger.PrintWarning(DTOTools.GTR("控制器未连接，无法获取机器人维保信息"));
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "XML|*.xml";
                dialog.FileName = "RobotMaintenance.xml";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                DTRobotMaintenance.WriteXml(dialog.FileName, XmlWriteMode.WriteSchema);
            }
            Logger.PrintMessage(DTOTools.GTR("维保备份成功"));
        }

        /// <summary>
        /// 维保加载：把备份文件中的阈值与维护时间写回控制器
        /// </summary>
        public void OnRestoreClick(object sender, EventArgs e)
        {
            if (MController.GetInstance().GetControlAuthority() != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintTranslatedWarning("控制权不在应用软件端，不允许修改");
                return;
            }
            string fileName;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "XML|*.xml";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                fileName = dialog.FileName;
            }
            int failed = Restore(fileName);
            if (failed < 0)
                Logger.PrintError(DTOTools.GTR("维保文件格式不正确"));
            else if (failed > 0)
                Logger.PrintError(DTOTools.GTR("维保加载失败"));
            else
                Logger.PrintMessage(DTOTools.GTR("维保加载成功"));
            RefreshData();
        }

        /// <summary>
        /// Writes the thresholds and maintenance times of a backup file to the controller; the
        /// count of refused writes, or -1 when the file is no maintenance backup.
        /// </summary>
        public static int Restore(string fileName)
        {
            DataTable dt = newTable();
            try
            {
                dt.ReadXml(fileName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
            int failed = 0;
            foreach (DataRow row in dt.Rows)
            {
                var module = (M_MaintenanceModule)(sbyte)(int)row["CompModule"];
                byte axis = (byte)(int)row["AxisNo"];
                if (!Maintenance.SetMaintenanceThreshold(module, axis, (double)row["Threshold"]))
                    failed++;
                DateTime time;
                if (DateTime.TryParse(row[MaintTimeName] as string, out time))
                {
                    var maintTime = new M_MaintenanceTime
                    {
                        Year = (ushort)time.Year, Month = (byte)time.Month, Day = (byte)time.Day,
                        Hour = (byte)time.Hour, Minute = (byte)time.Minute, Second = (byte)time.Second
                    };
                    if (!Maintenance.SetMaintenanceTime(module, axis, maintTime))
                        failed++;
                }
            }
            return failed;
        }

        /// <summary>
        /// 出厂权限
        /// </summary>
        public bool IsFactoryAuth()
        {
            return (int)ControllerManager.GetActiveController().UserAuthority.Authority >= (int)M_EUSER_MODE.USER_FACTORY;
        }

        /// <summary>
        /// 管理或出厂权限
        /// </summary>
        public bool IsManageOrFactoryAuth()
        {
            return (int)ControllerManager.GetActiveController().UserAuthority.Authority >= (int)M_EUSER_MODE.USER_MANAGE;
        }
    }
}
