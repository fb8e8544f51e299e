/*
 * Edits eight groups of Cartesian speed limits, each with its stop category and active flag, plus
 * one selector byte, between the safety parameter manager and eight three-row DataTables.
 * JigsawPreRead builds the rows, and JigsawRead calls the manager's MRead for 24 and 26.
 * JigsawLoad then copies the fetched byte into CVelWay and the CVELS groups into the tables.
 * JigsaWrite sends CVelWay and the edited values back, and JigsawSave has MWrite store the items.
 * Every step returns 0 on success and a nonzero code otherwise.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Util;
using System;
using System.Collections.Generic;
using MelraLia;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 系统参数——控制器-->5.安全参数-->5.轴速度/笛卡尔速度监控
    /// </summary>
    public class SP_CartesianVelSettingPresenter : SafeParaSettingBasePresenter<ICartesianVelSettingView>
    {
        /// <summary>
        /// This class does not read Controller; the Cartesian tables hold three rows whatever the
        /// axis count.
        /// </summary>
        public Controller Controller { get; set; }
        
        /// <summary>
        /// 笛卡尔速度监控
        /// </summary>
        public M_CVELS CVELS;
        /// <summary>
        /// Byte kept for index 24: JigsawLoad fills it, WriteDataCombbox writes it back and
        /// JigsawRead resets it to 0.
        /// </summary>
        public byte CVelWay;

        public List<Parameter> ParameterList;

        /// <summary>
        /// One three-row table per group, indexed like CVELS.CVELS.
        /// </summary>
        public List<DataTable> Dts;

        /// <summary>
        /// 笛卡尔速度监控
        /// </summary>
        /// <param name="view"></param>
        public SP_CartesianVelSettingPresenter(ICartesianVelSettingView view) : base(view)
        {
            ParaCaption = "笛卡尔速度监控".GTR();
            ParameterList = new List<Parameter>(0);
            Dts = new List<DataTable>(8);
            for (int i = 0; i < 8; i++)
            {
                Dts.Add(new DataTable());
                InitParameters(Dts[i]);
            }
        }

        public override int JigsawPreRead()
        {
            // Builds the rows JigsawLoad later fills by fixed index, so it must run first.
            DataTableInitial();
            return 0;
        }

        public override int JigsawRead()
        {
            // Starting from a new CVELS and a zero byte means a failed read leaves no values from
            // an earlier load.
            CVelWay = 0;
            CVELS = new M_CVELS();

            int nErrorCode = MController.GetInstance().GetSafeParaSettingMgr().MRead(24, 0, 1);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }
            nErrorCode = MController.GetInstance().GetSafeParaSettingMgr().MRead(26, 0, 8);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }

            return nErrorCode;
        }

        public override int JigsawLoad()
        {
            // Each nonzero code stops the load before any table is touched.
            int nErrorCode = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_Byte(24, ref CVelWay);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }

            nErrorCode = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_CVels(ref CVELS);
            if (nErrorCode != 0)
            {
                return nErrorCode;
            }

            // Rows are fixed: 0 the speed limit, 1 the stop category, 2 the active flag.
            for (int i = 0; i < 8; i++)
            {
                ((Parameter)Dts[i].Rows[0][Parameter.FieldParamObject]).Value = CVELS.CVELS[i].f64CVelMax;
                
                Dts[i].Rows[0]["Value1"] = ((Parameter)Dts[i].Rows[0][Parameter.FieldParamObject]).ToString();

                ((Parameter)Dts[i].Rows[1][Parameter.FieldParamObject]).Value = (int)CVELS.CVELS[i].u8StopCat;
                // The bytes are cast to int to match the int option values of
                // AddStopCatAndActiveRows.
                Dts[i].Rows[1]["Value1"] = ((Parameter)Dts[i].Rows[1][Parameter.FieldParamObject]).ToString();

                ((Parameter)Dts[i].Rows[2][Parameter.FieldParamObject]).Value = (int)CVELS.CVELS[i].u8Active;
                Dts[i].Rows[2]["Value1"] = ((Parameter)Dts[i].Rows[2][Parameter.FieldParamObject]).ToString();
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
            // With the loop below the array is {24, 26, 27, ..., 33}: the byte item and the eight
            // groups in one MWrite call.
            int[] tmpIndexs = new int[9];

            tmpIndexs[0] = 24;

            for (int i = 0; i < 8; i++)
            {
                tmpIndexs[i + 1] = 26 + i;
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
                    // A table without exactly three rows is passed over, and its group keeps what
                    // CVELS held from the load.
                    if (Dts[i].Rows.Count == 3)
                    {
                        tmpD = Convert.ToDouble(((Parameter)Dts[i].Rows[0][Parameter.FieldParamObject]).Value);
                        // Checks against Lower 0 and the Upper from DataTableInitial; the warning
                        // numbers the group from 1.
                        if (!((Parameter)Dts[i].Rows[0][Parameter.FieldParamObject]).IsValueValid(tmpD))
                        {
                            Logger.PrintWarning("数值超过数据类型范围{0}".GTR().Replace("{0}", ": " + "组".GTR() + (i + 1).ToString()));
                            return -1;
                        }
                        CVELS.CVELS[i].f64CVelMax = tmpD;

                        // Convert.ToByte throws for values outside 0 to 255, which ends in the
                        // catch below.
                        CVELS.CVELS[i].u8StopCat = Convert.ToByte(((Parameter)Dts[i].Rows[1][Parameter.FieldParamObject]).Value);
                        CVELS.CVELS[i].u8Active = Convert.ToByte(((Parameter)Dts[i].Rows[2][Parameter.FieldParamObject]).Value);
                    }
                }

                // A rejected value returns before this call, though CVELS then already holds the
                // groups converted before it.
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_CVels(ref CVELS);
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }

        public int WriteDataCombbox()
        {
            try
            {
                // Only an exception gives -1 here.
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_Byte(24, ref CVelWay);

                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Builds the three rows of the eight group tables: the TCP speed limit, the stop category
        /// and the active flag, in the order JigsawLoad and WriteDataTable read them. The speed
        /// range is 0 up to the robot's run position speed limit (ParameterRangeHelper, as the run
        /// parameter page takes it).
        /// </summary>
        private void DataTableInitial()
        {
            // The untranslated text is the key for GetMaxValue, while the row's Name gets the GTR
            // form of it.
            const string name = "最大允许位置速度(mm/s)";
            for (int i = 0; i < 8; i++)
            {
                // A fresh list for each group, since each table is filled from the list passed
                // with it.
                ParameterList = new List<Parameter>();
                string group = DTOTools.GTR("组") + (i + 1);
                ParameterList.Add(new ContinuousDoublef3
                {
                    Name = DTOTools.GTR(name),
                    GroupLevelNameA = group,
                    Lower = 0,
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(name, "RunVelocityParam")
                });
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
            // Row 1: starts at STOPCAT_0 until JigsawLoad sets the stored value.
            parameters.Add(new DiscreteStringNumber
            {
                Name = DTOTools.GTR("停机类型"),
                GroupLevelNameA = group,
                OptionalValue = new List<object> { (int)MSafeStopCatCombbox.STOPCAT_0, (int)MSafeStopCatCombbox.STOPCAT_1 },
                OptionalString = new List<object> { DTOTools.GTR("0类停机"), DTOTools.GTR("1类停机") },
                Value = (int)MSafeStopCatCombbox.STOPCAT_0
            });
            // Row 2: starts at UNACT until JigsawLoad sets the stored value.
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
