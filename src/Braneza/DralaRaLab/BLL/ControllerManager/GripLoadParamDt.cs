/*
 * Presents sixteen load-data slots as a DataTable, one row per slot. Each row has an index column,
 * ten numeric columns and a column that holds the M_LoadData object itself. SetData fills all
 * sixteen rows from a list, SetRow overwrites one row, and GetData copies the numeric cells back
 * into the stored objects and returns them. The stored objects are the caller's own instances, so
 * edits made in the table reach those instances only when GetData runs.
 */
using System.Data;

using Braneza.DralaRaLab.DTO.Core;

using MelraLia;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{

    /// <summary>
    /// 夹持负载参数对象
    /// </summary>
    public class GripLoadParamDt : DataTable
    {
        /*********************************************************************/
        /// <summary>
        /// 类对象
        /// </summary>
        /*********************************************************************/

        #region 静态成员


        #endregion

        #region 成员变量

        /// <summary>
        /// 列名称
        /// </summary>
        public static readonly string IndexName = DTOTools.GTR("编号");
        /// <summary>
        /// Names that go through DTOTools.GTR are fixed once, when the type is first used; the
        /// names that carry units are constants.
        /// </summary>
        public static readonly string LoadMass = DTOTools.GTR("质量(kg)");
        public static readonly string FieldObject = DTOTools.GTR("参数对象");
        public const string LoadCom0 = "X(mm)";
        public const string LoadCom1 = "Y(mm)";
        public const string LoadCom2 = "Z(mm)";

        public const string LoadOrient0 = "A(°)";
        public const string LoadOrient1 = "B(°)";
        public const string LoadOrient2 = "C(°)"; 

        public const string LoadInertia0 = "Ix(kg·㎡)";
        public const string LoadInertia1 = "Iy(kg·㎡)";
        public const string LoadInertia2 = "Iz(kg·㎡)";
        /// <summary>
        /// 参数显示列
        /// </summary>
        public static readonly string[] ValueNames = {
            LoadMass, LoadCom0,LoadCom1,LoadCom2, //惯性坐标系的相对位姿平移数据，XYZ，单位：mm
            LoadOrient0,LoadOrient1,LoadOrient2,  //惯性坐标系的相对位姿角度数据，单位：度
            LoadInertia0,LoadInertia1,LoadInertia2, //惯性张量的值，单位：kg·㎡
        };

        #endregion

        #region 属性成员


        #endregion

        #region 类的构造方法

        /// <summary>
        /// 类的构造函数
        /// </summary>
        public GripLoadParamDt()

        {
            // The index column is read-only, so the slot number can't be edited through the table.
            Columns.Add(IndexName, typeof(int)).ReadOnly = true;
            foreach (string name in ValueNames)
            {
                // Columns are created in ValueNames order, which must match the order of the
                // values SetData passes to Rows.Add.
                Columns.Add(name, typeof(double)).Caption = name;
            }
            // The last column keeps the M_LoadData instance so GetData can write edits back into
            // that same object.
            Columns.Add(FieldObject, typeof(M_LoadData));
            // Starting with sixteen default rows lets SetRow address any index from 0 to 15 right
            // after construction.
            SetData(null);
        }
        #endregion

        #region 析构方法

        #endregion

        #region 类的公共方法

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="items"></param>
        public void SetData(System.Collections.Generic.List<M_LoadData> items)
        {
            // Existing rows are dropped, so the table always ends up with exactly sixteen rows.
            Rows.Clear();

            // Slots are filled from the list by position. Null entries and positions past the end
            // of the list get a new M_LoadData, and entries beyond the sixteenth are ignored. For
            // example, a three-item list fills rows 0 to 2 with those items and rows 3 to 15 with
            // defaults.
            for (int i = 0; i < 16; i++)
            {
                M_LoadData item;

                if (items != null && i < items.Count && items[i] != null)
                {
                    item = items[i];
                }
                else
                {
                    item = new M_LoadData();
                }

                // Values go in column order: index, mass, three cog values, three orient values,
                // three inertia values, then the object. Mass and inertia pass through
                // PositiveLimitResult and cog through LimitResult, all with a bound of
                // 9999999.999; orientation passes through LimitResult with 180.0. The object cell
                // keeps the item's own values.
                Rows.Add(new object[]
                {
                    i,  //编号
     
                    NumberHelper.PositiveLimitResult(item.mass, 9999999.999),//质量，单位：kg
                    NumberHelper.LimitResult(item.cog[0],9999999.999),
                    NumberHelper.LimitResult(item.cog[1],9999999.999),
                    NumberHelper.LimitResult(item.cog[2],9999999.999),



                    NumberHelper.LimitResult(item.orient[0],180.0),
                    NumberHelper.LimitResult(item.orient[1],180.0),
                    NumberHelper.LimitResult(item.orient[2],180.0),

                    NumberHelper.PositiveLimitResult(item.inertia[0],9999999.999),
                    NumberHelper.PositiveLimitResult(item.inertia[1],9999999.999),
                    NumberHelper.PositiveLimitResult(item.inertia[2],9999999.999),

                    item,   //参数对象
                });

            }

        }


        /// <summary>
        /// 设置行
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void SetRow(int index, M_LoadData item)
        {
            try
            {
                // A null item fills the row with the values of a fresh M_LoadData.
                if (item == null)
                {
                    item = new M_LoadData();
                }

                // Values are written as given, without passing through NumberHelper. Any
                // exception, such as an index outside the existing rows, is caught, and the method
                // returns without reporting it.
                DataRow row = Rows[index];
                row[LoadMass] = item.mass;
                row[LoadCom0] = item.cog[0];
                row[LoadCom1] = item.cog[1];
                row[LoadCom2] = item.cog[2];

                row[LoadOrient0] = item.orient[0];
                row[LoadOrient1] = item.orient[1];
                row[LoadOrient2] = item.orient[2];


                row[LoadInertia0] = item.inertia[0];
                row[LoadInertia1] = item.inertia[1];
                row[LoadInertia2] = item.inertia[2];

                // Storing the item means later GetData calls update this same instance.
                row[FieldObject] = item;
            }
            catch (System.Exception)

            {

            }

        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<M_LoadData> GetData()
        {
            var items = new System.Collections.Generic.List<M_LoadData>();

            for (int i = 0; i < Rows.Count; i++)
            {
                M_LoadData item;

                // A row whose object cell doesn't hold an M_LoadData, such as a DBNull cell, gets
                // a new instance instead.
                if (Rows[i][FieldObject] is M_LoadData mLoadData)
                {
                    item = Rows[i][FieldObject] as M_LoadData;
                }
                else
                {
                    item = new M_LoadData();
                }


                // Each numeric cell is unboxed as a double, so every value column must hold a
                // double; a DBNull cell throws InvalidCastException. The stored object is changed
                // in place, so the returned list shares its instances with the table and with the
                // list that was given to SetData.
                item.mass = (double)Rows[i][LoadMass];
                item.cog[0] = (double)Rows[i][LoadCom0];
                item.cog[1] = (double)Rows[i][LoadCom1];
                item.cog[2] = (double)Rows[i][LoadCom2];
                item.orient[0] = (double)Rows[i][LoadOrient0];
                item.orient[1] = (double)Rows[i][LoadOrient1];
                item.orient[2] = (double)Rows[i][LoadOrient2];
                item.inertia[0] = (double)Rows[i][LoadInertia0];
                item.inertia[1] = (double)Rows[i][LoadInertia1];
                item.inertia[2] = (double)Rows[i][LoadInertia2];
                items.Add(item);
            }
            return items;
        }
        #endregion

    }

}
