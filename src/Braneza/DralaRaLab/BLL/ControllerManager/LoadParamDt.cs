/*
 * Defines two DataTables for load parameters: a general load table, and a workpiece load table
 * that also records a tool number for each row. Both use the column names Value1 to Value10 in
 * this order: mass, centre of gravity X, Y, Z, orientation A, B, C and inertia Ix, Iy, Iz. The
 * unit text appears only in the captions. LoadParamDt keeps the source object in an object-typed
 * column. WorkpieceLoadParamDt has no such column and is filled row by row through AddData.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System.Data;
using M_LoadData = MelraLia.M_LoadData;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    //负载数据表
    public class LoadParamDt : DataTable
    {
     
        public const string LoadCom1 = "X(mm)";
        public const string LoadCom2 = "Y(mm)";
        public const string LoadCom3 = "Z(mm)";
        public const string LoadOrient1 = "A(°)";
        public const string LoadOrient2 = "B(°)";
        public const string LoadOrient3 = "C(°)";
        public const string LoadInertia1 = "Ix(kg·㎡)";
        public const string LoadInertia2 = "Iy(kg·㎡)";
        public const string LoadInertia3 = "Iz(kg·㎡)";

        /// <summary>
        /// These are instance fields, so each table computes them through DTOTools.GTR when it is
        /// created. They serve only as column captions or, for ToolNumName, as a column name.
        /// </summary>
        public readonly string IndexName = DTOTools.GTR("编号");
        public readonly string LoadMass = DTOTools.GTR("质量(kg)");

        public LoadParamDt(string indexName, string tableName)
        {
            TableName = tableName;
            // The column is named by the caller but captioned with IndexName, so code looks it up
            // by the given name while displays show the caption.
            Columns.Add(indexName, typeof(int)).Caption = IndexName;
            Columns.Add("Value1", typeof(double)).Caption = LoadMass;
            Columns.Add("Value2", typeof(double)).Caption = LoadCom1;
            Columns.Add("Value3", typeof(double)).Caption = LoadCom2;
            Columns.Add("Value4", typeof(double)).Caption = LoadCom3;
            Columns.Add("Value5", typeof(double)).Caption = LoadOrient1;
            Columns.Add("Value6", typeof(double)).Caption = LoadOrient2;
            Columns.Add("Value7", typeof(double)).Caption = LoadOrient3;
            Columns.Add("Value8", typeof(double)).Caption = LoadInertia1;
            Columns.Add("Value9", typeof(double)).Caption = LoadInertia2;
            Columns.Add("Value10", typeof(double)).Caption = LoadInertia3;
            // Typed as object rather than M_LoadData, so this column accepts a value of any type.
            Columns.Add(Parameter.FieldParamObject, typeof(object));
        }
    }

    /// <summary>
    /// 工件负载参数
    /// </summary>
    public class WorkpieceLoadParamDt : DataTable
    {
        
        public const string LoadCom1 = "X(mm)";
        public const string LoadCom2 = "Y(mm)";
        public const string LoadCom3 = "Z(mm)";
        public const string LoadOrient1 = "A(°)";
        public const string LoadOrient2 = "B(°)";
        public const string LoadOrient3 = "C(°)";
        public const string LoadInertia1 = "Ix(kg·㎡)";
        public const string LoadInertia2 = "Iy(kg·㎡)";
        public const string LoadInertia3 = "Iz(kg·㎡)";

        public readonly string IndexName = DTOTools.GTR("编号");
        public readonly string ToolNumName = DTOTools.GTR("工具编号");
        public readonly string LoadMass = DTOTools.GTR("质量(kg)");

        public WorkpieceLoadParamDt(string indexName, string tableName)
        {
            TableName = tableName;
            // The index is a short and becomes read-only once a row exists; the tool number column
            // uses the captioned text as its name.
            Columns.Add(indexName, typeof(short)).ReadOnly = true;
            Columns.Add(ToolNumName, typeof(ushort)).Caption = ToolNumName;
            Columns.Add("Value1", typeof(double)).Caption = LoadMass;
            Columns.Add("Value2", typeof(double)).Caption = LoadCom1;
            Columns.Add("Value3", typeof(double)).Caption = LoadCom2;
            Columns.Add("Value4", typeof(double)).Caption = LoadCom3;
            Columns.Add("Value5", typeof(double)).Caption = LoadOrient1;
            Columns.Add("Value6", typeof(double)).Caption = LoadOrient2;
            Columns.Add("Value7", typeof(double)).Caption = LoadOrient3;
            Columns.Add("Value8", typeof(double)).Caption = LoadInertia1;
            Columns.Add("Value9", typeof(double)).Caption = LoadInertia2;
            Columns.Add("Value10", typeof(double)).Caption = LoadInertia3;
        }
        public void AddData(short index, ushort toolNo, M_LoadData load)
        {
            // Values are passed in column order, twelve in all. load must be non-null, and its
            // cog, orient and inertia arrays each need at least three entries. No bounds are
            // applied here, unlike ToolCsParamLoad.SetData.
            this.Rows.Add(new object[] {
                index, toolNo,
                load.mass, load.cog[0],load.cog[1],load.cog[2],
                load.orient[0],load.orient[1],load.orient[2],
                load.inertia[0],load.inertia[1],load.inertia[2]});
        }
    }
}
