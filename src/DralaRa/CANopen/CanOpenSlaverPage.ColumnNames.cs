/*
 * Holds this page's column header texts, each produced once through UITools.GTR from a fixed
 * string.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Editors;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using SyvaTia.Business;
using SyvaTia.IBusiness;

namespace DralaRa.CANopen
{
    public partial class CanOpenSlaverPage : XtraUserControl
    {
        /// <summary>
        /// These fields are static readonly, so each value is computed once when the class is first
        /// initialized and then shared by every page instance. A later change in what GTR returns
        /// would not reach these headers.
        /// </summary>
        private static readonly string NoName = UITools.GTR("编号");
        private static readonly string IndexName = UITools.GTR("索引");
        private static readonly string SubIndexName = UITools.GTR("子索引");
        private static readonly string TitleName = UITools.GTR("名称");
        private static readonly string ValueName = UITools.GTR("值");
        private static readonly string LengthName = UITools.GTR("位长度");
        private static readonly string DownloadName = UITools.GTR("下载");
        private static readonly string SDOTypeName = UITools.GTR("SDO类别");
        private static readonly string PDOSelectName = UITools.GTR("选择");
        private static readonly string VariableName = UITools.GTR("变量");
        private static readonly string MappingName = UITools.GTR("映射");
        private static readonly string IndexSubName = UITools.GTR("索引:子索引");
    }
}
