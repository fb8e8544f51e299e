/*
 * Edits eight groups of per-axis speed limits, plus one selector byte, in the safety parameters.
 * The values travel between the safety parameter manager and eight DataTables that the view shows.
 * JigsawPreRead rebuilds each table with one row per axis, then a stop-category row and an active
 * row. JigsawRead calls the manager's MRead for 7 and 16, and JigsawLoad copies the fetched byte
 * into AVelWay and the AVELS groups into the tables. JigsaWrite hands AVelWay and the edited
 * tables back, and JigsawSave has MWrite store them. Controller must be set before PreRead and
 * Load, because AxisCount sizes and checks every table.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Util;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 系统参数——控制器-->5.安全参数-->5.轴速度/笛卡尔速度监控
    /// </summary>
    public class SP_AxisVelocitySettingPresenter : SafeParaSettingBasePresenter<IAxisVelocitySettingView>
    {
        /// <summary>
        /// Supplies AxisCount, which sets how many speed rows DataTableInitial builds and which
        /// JigsawLoad and WriteDataTable check every table against.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 轴速度监控
        /// </summary>
        public M_AVELS AVELS;

        /// <summary>
        /// Byte kept for index 7: JigsawLoad fills it, WriteDataCombbox writes it back and
        /// JigsawRead resets it to 0; no table row shows it.
        /// </summary>
        public byte AVelWay;

        public List<Parameter> ParameterList;

        /// <summary>
        /// One table per group, eight in all, indexed like AVELS.AVELS; each row keeps a Parameter
        /// in Parameter.FieldParamObject and its display text in Value1.
        /// </summary>
        public List<DataTable> Dts;

        /// <summary>
        /// 轴速度监控
        /// </summary>
        /// <param name="view"></param>
        public SP_AxisVelocitySettingPresenter(IAxisVelocitySettingView view) : base(view)
        {
            ParaCaption = "轴速度监控".GTR();
            ParameterList = new List<Parameter>(0);
            // The tables are created and passed to InitParameters only here; their rows come later
            // from DataTableInitial.
            Dts = new List<DataTable>(8);
            for (int i = 0; i < 8; i++)
            {
                Dts.Add(new DataTable());
                InitParameters(Dts[i]);
            }
        }

        public override int JigsawPreRead()
        {
            DataTableInitial();
            return 0;
        }

        public override int JigsawRead()
        {
            // Starting from a new AVELS and a zero byte means a failed read leaves no values from
            // an earlier load.
            AVelWay = 0;
            AVELS = new M_AVELS();

            int nErrorCode = MController.GetInstance().GetSafeParaSettingMgr().MRead(7, 0, 1);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }
            nErrorCode = MController.GetInstance().GetSafeParaSettingMgr().MRead(16, 0, 8);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }

            return nErrorCode;
        }

        public override int JigsawLoad()
        {
            int nErrorCode = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_Byte(7, ref AVelWay);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }

            nErrorCode = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_AVels(ref AVELS);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }

            // Each table must have AxisCount + 2 rows; with 6 axes that is 8 rows: 0 to 5 for the
            // limits, 6 for the stop category, 7 for the active flag.
            for (int i = 0; i < 8; i++)
            {
                // If the axis count changed since the tables were built, the load returns -1 with
                // the groups before i already filled.
                if (Dts[i].Rows.Count - 2 == this.Controller.AxisCount)
                {
                    for (int j = 0; j < Controller.AxisCount; j++)
                    {
                        ((Parameter)Dts[i].Rows[j][Parameter.FieldParamObject]).Value = AVELS.AVELS[i].f64AVelMax[j];
                        Dts[i].Rows[j]["Value1"] = ((Parameter)Dts[i].Rows[j][Parameter.FieldParamObject]).ToString();
                    }

                    ((Parameter)Dts[i].Rows[Controller.AxisCount][Parameter.FieldParamObject]).Value = (int)AVELS.AVELS[i].u8StopCat;
                    // The stop category and active bytes are cast to int to match the int option
                    // values set in AddStopCatAndActiveRows.
                    Dts[i].Rows[Controller.AxisCount]["Value1"] = ((Parameter)Dts[i].Rows[Controller.AxisCount][Parameter.FieldParamObject]).ToString();

                    ((Parameter)Dts[i].Rows[Controller.AxisCount + 1][Parameter.FieldParamObject]).Value = (int)AVELS.AVELS[i].u8Active;
                    Dts[i].Rows[Controller.AxisCount + 1]["Value1"] = ((Parameter)Dts[i].Rows[Controller.AxisCount + 1][Parameter.FieldParamObject]).ToString();
                }
                else
                {
                    return -1;
                }
            }

            return 0;
        }

        public override int JigsaWrite()
        {
            int nErrorCode = -1;
            // The byte goes first; if it fails, the tables are not written.
            nErrorCode = WriteDataCombbox();
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }

            nErrorCode = WriteDataTable();
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }

            return 0;
        }

        public override int JigsawSave()
        {
            // With the loop below the array is {7, 16, 17, ..., 23}, so one MWrite call covers the
            // byte item and all eight groups.
            int[] tmpIndexs = new int[9];

            tmpIndexs[0] = 7;

            for (int i = 0; i < 8; i++)
            {
                tmpIndexs[i + 1] = 16 + i;
            }

            return MController.GetInstance().GetSafeParaSettingMgr().MWrite(tmpIndexs);
        }

        public int WriteDataTable()
        {
            double tmpD = 0;
            try
            {
                for (int i = 0; i < 8; i++)
                {
                    // A table whose row count no longer equals AxisCount + 2 is passed over, and
                    // its group keeps what AVELS held from the load.
                    if (Dts[i].Rows.Count - 2 == this.Controller.AxisCount)
                    {
                        for (int j = 0; j < Controller.AxisCount; j++)
                        {
                            tmpD = Convert.ToDouble(((Parameter)Dts[i].Rows[j][Parameter.FieldParamObject]).Value);
                            // Checks against Lower 0 and the Upper DataTableInitial set; the
                            // warning names the group as i + 1, so the first group shows as 1.
                            if (!((Parameter)Dts[i].Rows[j][Parameter.FieldParamObject]).IsValueValid(tmpD))
                            {
                                Logger.PrintWarning("数值超过数据类型范围{0}".GTR().Replace("{0}", ": " + "组".GTR() + (i + 1).ToString()));
                                return -1;
                            }
                            AVELS.AVELS[i].f64AVelMax[j] = tmpD;
                        }

                        // Convert.ToByte throws for values outside 0 to 255, which ends in the
                        // catch below.
                        AVELS.AVELS[i].u8StopCat = Convert.ToByte(((Parameter)Dts[i].Rows[Controller.AxisCount][Parameter.FieldParamObject]).Value);
                        AVELS.AVELS[i].u8Active = Convert.ToByte(((Parameter)Dts[i].Rows[Controller.AxisCount + 1][Parameter.FieldParamObject]).Value);
                    }
                }

                // A rejected value returns before this call, though AVELS then already holds the
                // groups converted before it.
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_AVels(ref AVELS);
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into -1, the same code a rejected value
                // gives.
                Logger.LogException(ex);
                return -1;
            }
        }

        public int WriteDataCombbox()
        {
            try
            {
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_Byte(7, ref AVelWay);

                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Builds the rows of the eight group tables for the controller's axis count: the speed
        /// limit of each axis, the stop category and the active flag, in the order JigsawLoad and
        /// WriteDataTable read them. The speed ranges are 0 up to the robot's run speed limit
        /// (ParameterRangeHelper, as the run parameter page takes it).
        /// </summary>
        private void DataTableInitial()
        {
            for (int i = 0; i < 8; i++)
            {
                // A fresh list for each group, since each table is filled from the list passed
                // with it.
                ParameterList = new List<Parameter>();
                string group = DTOTools.GTR("组") + (i + 1);
                for (int j = 0; j < Controller.AxisCount; j++)
                {
                    // With j = 0 the name is J1(°/s); the same text is both the display name and
                    // the key GetMaxValue looks up.
                    string name = "J" + (j + 1) + "(°/s)";
                    ParameterList.Add(new ContinuousDoublef3
                    {
                        Name = name,
                        GroupLevelNameA = group,
                        Lower = 0,
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue(name, "RunVelocityParam")
                    });
                }
                AddStopCatAndActiveRows(ParameterList, group);
                DataTable dt = Dts[i];
                // Cleared first so every run of PreRead starts from an empty table.
                dt.Rows.Clear();
                LoadParamToDataTable(ref dt, ParameterList);
            }
        }

        /// <summary>
        /// 停机类别与激活两行: the values of MSafeStopCatCombbox and MSafeActivateCombbox.
        /// </summary>
        private static void AddStopCatAndActiveRows(List<Parameter> parameters, string group)
        {
            // Row AxisCount: starts at STOPCAT_0 until JigsawLoad sets the stored value.
            parameters.Add(new DiscreteStringNumber
            {
                Name = DTOTools.GTR("停机类型"),
                GroupLevelNameA = group,
                OptionalValue = new List<object> { (int)MSafeStopCatCombbox.STOPCAT_0, (int)MSafeStopCatCombbox.STOPCAT_1 },
                OptionalString = new List<object> { DTOTools.GTR("0类停机"), DTOTools.GTR("1类停机") },
                Value = (int)MSafeStopCatCombbox.STOPCAT_0
            });
            // Row AxisCount + 1: starts at UNACT until JigsawLoad sets the stored value.
            parameters.Add(new DiscreteStringNumber
            {
                Name = DTOTools.GTR("激活状态"),
                GroupLevelNameA = group,
                OptionalValue = new List<object> { (int)MSafeActivateCombbox.UNACT, (int)MSafeActivateCombbox.ACTIVATED },
                OptionalString = new List<object> { DTOTools.GTR("未激活"), DTOTools.GTR("已激活") },
                Value = (int)MSafeActivateCombbox.UNACT
            });
        }
    }
}
