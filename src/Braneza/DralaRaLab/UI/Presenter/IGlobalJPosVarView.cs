using System;
using System.Collections.Generic;
using DralaRa.Business.Model.Project;
using DralaRa.Business.Model.Workstation;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The joint point table view. Rows are addressed by index or by point Guid.
    /// </summary>
    public interface IGlobalJPosVarView : IView
    {
        /// <summary>
        /// 运动类型
        /// </summary>
        int MoveType { get; }
        /// <summary>
        /// 绝对高度
        /// </summary>
        double AbsHeight { get; }
        /// <summary>
        /// 寄存器号
        /// </summary>
        int FocusPointNo { get; }
        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// 设置只读属性
        /// </summary>
        bool ReadOnly { get; set; }
        /// <summary>
        /// 初始化控件
        /// </summary>
        void InitControls();
        /// <summary>
        /// 设置点位焦点行
        /// </summary>
        /// <param name="rowIndex"></param>
        void SetFocusPointRow(int rowIndex);
        /// <summary>
        /// 点位表重新排序
        /// </summary>
        void Resort();
        /// <summary>
        /// 左肩值域
        /// </summary>
        double LhValue { get; set; }
        /// <summary>
        /// 中肩值域
        /// </summary>
        double MhValue { get; set; }
        /// <summary>
        /// 右肩值域
        /// </summary>
        double RhValue { get; set; }
        /// <summary>
        /// 单击
        /// </summary>
        bool IsClickDown { get; set; }
        /// <summary>
        /// 选中行
        /// </summary>
        /// <param name="rowIndex"></param>
        void SetRowSelected(int rowIndex);
        /// <summary>
        /// 选中多行
        /// </summary>
        /// <param name="rowIndexs"></param>
        void SetRowsSelected(int[] rowIndexs);
        /// <summary>
        /// 当前点guid
        /// </summary>
        Guid CurPointGuid { get; }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dataObj"></param>
        void BindData(object dataObj);
        /// <summary>
        /// 顶部行索引
        /// </summary>
        int TopRowIndex { get; set; }
        /// <summary>
        /// 获取选中guid
        /// </summary>
        /// <returns></returns>
        List<Guid> GetSelectRows();
        /// <summary>
        /// 关闭编辑
        /// </summary>
        void CloseEditors();
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="searchKey"></param>
        /// <param name="isCaseSensitive"></param>
        /// <param name="isMatchWhole"></param>
        /// <returns></returns>
        SearchResultFile GlobalPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole);
        /// <summary>
        /// Selects the row with the given index value.
        /// </summary>
        void SelectRow(int indexValue);
        /// <summary>
        /// 点位列表
        /// </summary>
        /// <returns></returns>
        Dictionary<int, string> PointList();
        /// <summary>
        /// 关节状态更新成相同点位
        /// </summary>
        /// <param name="jointPoint"></param>
        /// <returns></returns>
        bool UpdatePointValue(JointPoint jointPoint);
    }
}
