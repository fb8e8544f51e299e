/*
 * Edits eight groups of axis position limits in the safety parameters, each group shown in its own
 * DataTable in Dts. The base class's refresh calls JigsawPreRead to rebuild the rows for the
 * current axis count, then JigsawRead to have the safety parameter manager read ids 6 and 8, then
 * JigsawLoad to copy APosWay and APOSES into the tables. Saving runs the other way: JigsaWrite
 * checks the table values and copies them and APosWay back into the manager, then JigsawSave
 * writes id 6 and ids 8 to 15. Every table must keep the row layout that DataTableInitial builds:
 * upper limits, lower limits, stop category, then active flag.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public partial class SP_AxisLimitSettingPresenter : SafeParaSettingBasePresenter<IAxisLimitSettingsView>
    {
        /// <summary>
        /// Working copy of the eight groups; it is replaced in JigsawRead, filled from the manager
        /// in JigsawLoad and handed back whole in WriteDataTable.
        /// </summary>
        public M_APOSES APOSES;
        /// <summary>
        /// The byte stored under id 6, fetched in JigsawLoad and written back unchanged by
        /// WriteDataCombbox.
        /// </summary>
        public byte APosWay;

        /// <summary>
        /// After DataTableInitial this holds the parameters of the last group built; it is empty
        /// until then.
        /// </summary>
        public List<Parameter> ParameterList;

        /// <summary>
        /// Index i holds group i+1 and pairs with APOSES.APOSES[i] in both JigsawLoad and
        /// WriteDataTable.
        /// </summary>
        public List<DataTable> Dts;// 严格注意 索引值和颜色在一一对应

        public BLL.ControllerManager.Controller Controller { get; set; }
        public SP_AxisLimitSettingPresenter(IAxisLimitSettingsView view) : base(view)
        {
            ParaCaption = DTOTools.GTR("轴位置监控");
            ParameterList = new List<Parameter>(0); // 需要初始化表头，默认0个
            Dts = new List<DataTable>(8);
            // All eight tables are created and initialised up front, so Dts[i] exists before the
            // first refresh builds its rows.
            for (int i = 0; i < 8; i++)
            {
                Dts.Add(new DataTable());
                InitParameters(Dts[i]);
            }
        }

        #region 读数据及UI关联

        /// <summary>
        /// 运行前
        /// </summary>
        /// <returns></returns>
        public override int JigsawPreRead()
        {
            DataTableInitial();
            return 0;
        }
        /// <summary>
        /// 运行
        /// </summary>
        /// <returns></returns>
        public override int JigsawRead()
        {
            // 要拿全局APosWay,APOSES
            APosWay = 0;
            // Both values are reset before the reads; JigsawLoad fills them from the manager
            // afterwards.
            APOSES = new M_APOSES();
            int nRes = MController.GetInstance().GetSafeParaSettingMgr().MRead(6, 0, 1);
            if (nRes != 0) return nRes;
            // Runs only when the first read returned 0; a nonzero code goes back to RefreshData,
            // which stops and reports it.
            nRes = MController.GetInstance().GetSafeParaSettingMgr().MRead(8, 0, 8);
            if (nRes != 0) return nRes;
            return nRes;
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <returns></returns>
        public override int JigsawLoad()
        {
            // Either failing code ends the load before any table is touched.
            int nRes = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_Byte(6, ref APosWay, false);
            if (nRes != 0) return nRes;
            nRes = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_APoses(ref APOSES, false);
            if (nRes != 0) return nRes;

            try
            {
                // 读到数据加载到Datatable
                for (int i = 0; i < 8; i++)
                {
                    // 每个表轴表头数据必须一致
                    if ((Dts[i].Rows.Count - 2) / 2 != Controller.AxisCount)
                    {
                        return -1;
                    }
                    // Rows 0..AxisCount−1 take the upper limits and the next AxisCount rows take
                    // the lower limits; with 6 axes these are rows 0–5 and 6–11. The Parameter
                    // gets the value and Value1 gets its display text.
                    for (int j = 0; j < Controller.AxisCount; j++)
                    {
                        (Dts[i].Rows[j][Parameter.FieldParamObject] as Parameter).Value = APOSES.APOSES[i].f64APosMax[j]; // 正限位值
                        Dts[i].Rows[j]["Value1"] = (Dts[i].Rows[j][Parameter.FieldParamObject] as Parameter).ToString();
                    }
                    for (int j = 0; j < Controller.AxisCount; j++)
                    {
                        (Dts[i].Rows[j + Controller.AxisCount][Parameter.FieldParamObject] as Parameter).Value = APOSES.APOSES[i].f64APosMin[j];// 负限位值
                        Dts[i].Rows[j + Controller.AxisCount]["Value1"] = (Dts[i].Rows[j + Controller.AxisCount][Parameter.FieldParamObject] as Parameter).ToString();
                    }

                    (Dts[i].Rows[Controller.AxisCount * 2][Parameter.FieldParamObject] as Parameter).Value = (int)APOSES.APOSES[i].u8StopCat;
                    Dts[i].Rows[Controller.AxisCount * 2]["Value1"] = (Dts[i].Rows[Controller.AxisCount * 2][Parameter.FieldParamObject] as Parameter).ToString();

                    (Dts[i].Rows[Controller.AxisCount * 2 + 1][Parameter.FieldParamObject] as Parameter).Value = (int)APOSES.APOSES[i].u8Active;
                    Dts[i].Rows[Controller.AxisCount * 2 + 1]["Value1"] = (Dts[i].Rows[Controller.AxisCount * 2 + 1][Parameter.FieldParamObject] as Parameter).ToString();
                }
                return 0;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
                return -1;
            }
        }
        #endregion

        #region 保存
        public override int JigsaWrite()
        {
            //访问界面数据，写存储
            int nRes = -1;
            // The byte at id 6 is written first, and the tables are not written if that fails.
            nRes = WriteDataCombbox();  
            if (nRes != 0) return nRes;
            nRes = WriteDataTable();
            if (nRes != 0) return nRes;
            return 0;
        }

        public override int JigsawSave()
        {
            // save to file
            int[] vecIds = new int[9];
            // With i running from 0 to 7 this gives the ids 6, 8, 9, …, 15: the byte first, then
            // one id per group.
            vecIds[0] = 6;
            for (int i = 0; i < 8; i++)
            {
                vecIds[1 + i] = 8 + i;
            }
            return MController.GetInstance().GetSafeParaSettingMgr().MWrite(vecIds);
        }

        /// <summary>
        /// 写Datatable数据
        /// </summary>
        /// <returns></returns>
        public int WriteDataTable()
        {
            double value = 0.0;
            try
            {
                for (int i = 0; i < 8; i++)
                {
                    // The same layout check as in JigsawLoad, so values are never read from
                    // mismatched rows.
                    if ((Dts[i].Rows.Count - 2) / 2 != Controller.AxisCount)
                    {
                        return -1;
                    }

                    for (int j = 0; j < Controller.AxisCount; j++)
                    {
                        // Each value is checked against its row's own range, taken from
                        // ParameterRangeHelper; the warning names the group as i+1.
                        value = Convert.ToDouble((Dts[i].Rows[j][Parameter.FieldParamObject] as Parameter).Value);
                        if (!(Dts[i].Rows[j][Parameter.FieldParamObject] as Parameter).IsValueValid(value))
                        {
                            Logger.PrintWarning(DTOTools.GTR("数值超过数据类型范围{0}").Replace("{0}", $": {DTOTools.GTR("组")}" + (i + 1).ToString()));
                            return -1;
                        }
                        // Values go into APOSES as soon as they pass, so a later failure leaves
                        // earlier groups changed in memory, although MSet_SP_APoses is not
                        // reached.
                        APOSES.APOSES[i].f64APosMax[j] = value;
                    }

                    for (int j = 0; j < Controller.AxisCount; j++)
                    {
                        value = Convert.ToDouble((Dts[i].Rows[j + Controller.AxisCount][Parameter.FieldParamObject] as Parameter).Value);
                        if (!(Dts[i].Rows[j + Controller.AxisCount][Parameter.FieldParamObject] as Parameter).IsValueValid(value))
                        {
                            Logger.PrintWarning(DTOTools.GTR("数值超过数据类型范围{0}").Replace("{0}", $": {DTOTools.GTR("组")}" + (i + 1).ToString()));
                            return -1;
                        }
                        APOSES.APOSES[i].f64APosMin[j] = value;
                    }

                    for (int j = 0; j < Controller.AxisCount; j++)
                    {
                        // The bound check runs after both loops; equal upper and lower limits are
                        // allowed.
                        if (APOSES.APOSES[i].f64APosMax[j] < APOSES.APOSES[i].f64APosMin[j])
                        {
                            Logger.PrintWarning(DTOTools.GTR("轴极限下限不得高于上限"));
                            return -1;
                        }
                    }

                    {
                        // The option value chosen in each DiscreteStringNumber row is converted to
                        // a byte for the struct.
                        APOSES.APOSES[i].u8StopCat = Convert.ToByte((Dts[i].Rows[Controller.AxisCount * 2][Parameter.FieldParamObject] as Parameter).Value);
                        APOSES.APOSES[i].u8Active = Convert.ToByte((Dts[i].Rows[Controller.AxisCount * 2 + 1][Parameter.FieldParamObject] as Parameter).Value);
                    }
                }

                // The whole struct is handed to the manager only after all eight groups have
                // passed.
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_APoses(ref APOSES);
                return 0;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
                return -1;
            }
        }

        /// <summary>
        /// 写Combobox数据
        /// </summary>
        /// <returns></returns>
        public int WriteDataCombbox()
        {
            try
            {
                // 写Comboxbox相关的写数据：由于上使能之后单轴模式下不许设置
                byte value = Convert.ToByte(APosWay);
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_Byte(6, ref value);
                return 0;
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// Builds the rows of the eight group tables for the controller's axis count: the upper
        /// limit of each axis, the lower limit of each axis, the stop category and the active flag,
        /// in the order JigsawLoad and WriteDataTable read them. The ranges are the robot's axis
        /// limit ranges (ParameterRangeHelper, as the axis limit page takes them).
        /// </summary>
        private void DataTableInitial()
        {
            for (int i = 0; i < 8; i++)
            {
                ParameterList = new List<Parameter>();
                for (int j = 0; j < Controller.AxisCount; j++)
                    ParameterList.Add(AxisLimitRow(j, DTOTools.GTR("1 - 正向")));
                for (int j = 0; j < Controller.AxisCount; j++)
                    ParameterList.Add(AxisLimitRow(j, DTOTools.GTR("2 - 负向")));
                AddStopCatAndActiveRows(ParameterList, DTOTools.GTR("组") + (i + 1));
                DataTable dt = Dts[i];
                // Rows are cleared first so that a rebuild after the axis count changes replaces
                // the old rows instead of adding to them.
                dt.Rows.Clear();
                LoadParamToDataTable(ref dt, ParameterList);
            }
        }

        private static Parameter AxisLimitRow(int axis, string group)
        {
            // Axis 0 gives "J1(°)". The range is looked up under that name, with the lower bound
            // from the backward table and the upper bound from the forward table, and upper-limit
            // and lower-limit rows get the same range.
            string name = "J" + (axis + 1) + "(°)";
            return new ContinuousDoublef3
            {
                Name = name,
                GroupLevelNameA = group,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue(name, "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue(name, "AxisLimitParamForward")
            };
        }

        /// <summary>
        /// 停机类别与激活两行: the values of MSafeStopCatCombbox and MSafeActivateCombbox.
        /// </summary>
        private static void AddStopCatAndActiveRows(List<Parameter> parameters, string group)
        {
            // OptionalValue and OptionalString are paired by position, so the entries at index 0
            // and index 1 must stay aligned.
            parameters.Add(new DiscreteStringNumber
            {
                Name = DTOTools.GTR("停机类型"),
                GroupLevelNameA = group,
                OptionalValue = new List<object> { (int)MSafeStopCatCombbox.STOPCAT_0, (int)MSafeStopCatCombbox.STOPCAT_1 },
                OptionalString = new List<object> { DTOTools.GTR("0类停机"), DTOTools.GTR("1类停机") },
                Value = (int)MSafeStopCatCombbox.STOPCAT_0
            });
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
