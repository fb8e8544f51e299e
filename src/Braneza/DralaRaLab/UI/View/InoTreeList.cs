/*
 * Extends the DevExpress TreeList so the tree widens its columns to fit the node text it shows,
 * and stretches the columns in proportion when the control is resized. Node expansion and the
 * first focus change feed CalWidth. CalWidth grows each visible column to the widest measured text
 * plus its indent, and widens the control when the columns no longer fit. SizeChanged then
 * rescales the visible columns to the new width, except when CalWidth itself changed the width,
 * which it signals through sizeChangedFromProgramm. currentBestWith keeps the largest column total
 * CalWidth has produced.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{


    /// <summary>
    /// 基于devexpress TreeList控件上
    /// 本控件：
    /// 1.根据先决条件自适应布局
    /// 2.一级树与DataTable建立绑定关联生成树状结构，具体参考N_ParamManage_View
    /// </summary>
    public class InoTreeList : TreeList
    {
        /// <summary>
        /// 标记treelist自适应表格宽度是否是程序自身调整
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private bool sizeChangedFromProgramm;

        /// <summary>
        /// 当前数据加载后理论上最佳的表格宽度，实际宽度必须大于或小于该值
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private int currentBestWith;

        /// <summary>
        /// With AutoWidth off and the horizontal scroll bar never shown, content wider than the
        /// control cannot be scrolled sideways, which is why CalWidth widens the control itself.
        /// </summary>
        public InoTreeList()
            : base()
        {
            sizeChangedFromProgramm = false;
            OptionsView.AutoWidth = false;
            HorzScrollVisibility = ScrollVisibility.Never;
            AfterFocusNode += new NodeEventHandler(OnResizeTreeWidth);
            AfterExpand += new NodeEventHandler(OnAfterExpand);
            SizeChanged += new EventHandler(OnSizeChanged);
            currentBestWith = 0;
        }

        /// <summary>
        /// 当前数据加载后理论上最佳的表格宽度，实际宽度必须大于或小于该值
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentBestWith { get => currentBestWith; }

        /// <summary>
        /// 当表格的宽度发生调整时，列宽调整为与总宽度同比例
        /// </summary>
        /// <param name="sender">触发该事件的表格</param>
        /// <param name="e">携带了事件的附加信息</param>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            OptionsView.AutoWidth = false;
            // A resize caused by CalWidth only clears the flag, so the widths it just measured are
            // not rescaled; any other resize, such as a layout or user change, rescales the
            // visible columns.
            if (sizeChangedFromProgramm)
            {
                sizeChangedFromProgramm = false;
            }
            else
            {
                double currentTotalWidth = 0;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns[i].Visible)
                    {
                        currentTotalWidth += Columns[i].Width;
                    }
                }
                List<int> target = new List<int>();
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns[i].Visible)
                    {
                        // Each visible column keeps its share of the old total: widths 100 and 300
                        // (total 400) resized to 600 become 150 and 450.
                        target.Add((int)(Columns[i].Width * 1.0 / currentTotalWidth * Size.Width));
                    }
                }
                // Returns before the remainder step, which would otherwise index target[-1] on an
                // empty list.
                if (target.Count == 0) return;
                int left = Width;
                for (int i = 0; i < target.Count; i++)
                {
                    left -= target[i];
                }
                int j = 0;
                // Truncating to int can leave pixels unassigned, so the remainder goes to the last
                // visible column and the widths sum to Width exactly. Example: widths 1 and 2
                // scaled to 400 give 133 and 266, which leaves 1 pixel, so the last column becomes
                // 267.
                target[target.Count - 1] += left;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns[i].Visible)
                    {
                        // j walks target in the same visible-column order in which it was filled.
                        Columns[i].Width = target[j];
                        j++;
                    }
                }
            }
        }

        /// <summary>
        /// 当节点发生变化，表格宽度需要跟随变化去适应该节点
        /// </summary>
        /// <param name="sender">触发该事件的表格</param>
        /// <param name="e">携带了事件的附加信息</param>
        private void OnResizeTreeWidth(object sender, EventArgs e)
        {
            OptionsView.AutoWidth = false;
            // Removing the handler from inside itself makes it one-shot: only the first focus
            // change triggers the root-level measurement.
            AfterFocusNode -= new NodeEventHandler(OnResizeTreeWidth);
            HorzScrollVisibility = ScrollVisibility.Never;
            using (Graphics graphics = CreateGraphics())
            {
                // A null parent measures the root level with a base indent of two levels.
                CalWidth(null, Nodes, graphics);
            }
        }

        /// <summary>
        /// 在用户操作展开节点参数时，重新计算当前展开的树节点大小
        /// </summary>
        /// <param name="sender">触发该事件的表格</param>
        /// <param name="e">携带了事件的附加信息</param>
        private void OnAfterExpand(object sender, NodeEventArgs e)
        {
            OptionsView.AutoWidth = false;
            using (Graphics graphics = CreateGraphics())
            {
                // Only the expanded node and its newly shown children are measured; nothing
                // shrinks on collapse, because CalWidth never reduces a width.
                CalWidth(e.Node, e.Node.Nodes, graphics);
            }
        }

        /// <summary>
        /// 计算参数树的宽度，使得能够在展开后将全部数据参数显示出来
        /// </summary>
        /// <param name="parent">展开的父节点，为空时表示根节点层</param>
        /// <param name="childs">需要计算宽度的子节点集合</param>
        /// <param name="graphics">用于测量文字宽度的图像</param>
        private void CalWidth(TreeListNode parent, TreeListNodes childs, Graphics graphics)
        {
            // m counts indent units for the first column. It is 2 at the root, and Level + 3 below
            // a parent, which is the child level (parent.Level + 1) plus 2. An ImageList in
            // SelectImageList adds one more unit.
            int m = 2;
            if (parent != null)
            {
                m = parent.Level + 3;
            }
            object temp = SelectImageList;
            if (temp is ImageList)
            {
                m++;
            }
            int sizeScale = TreeLevelWidth;
            SizeF size = new SizeF(0, 0);
            bool setNameFlag = true;
            // Only the first visible column carries the tree indent; after it, remFirstCol drops
            // to one TreeLevelWidth. Example: TreeLevelWidth 18 at the root with no image list
            // gives 36, so a value measuring 80.4 pixels asks for 80 + 1 + 36 = 117.
            int remFirstCol = m * sizeScale;
            List<int> nodesWidth = new List<int>();
            int totalWidth;
            for (int i = 0; i < Columns.Count; i++)
            {
                if (!Columns[i].Visible)
                {
                    continue;
                }
                nodesWidth.Clear();
                int maxWidth = 0;
                foreach (TreeListNode node in childs)
                {
                    object item = node.GetValue(i);
                    if (item is string ss)
                    {
                        size = graphics.MeasureString(ss, Font);
                    }
                    nodesWidth.Add((int)size.Width + 1 + remFirstCol);
                }
                if (setNameFlag)
                {
                    remFirstCol = sizeScale;
                    setNameFlag = false;
                }
                if (OptionsView.ShowColumns)
                {
                    size = graphics.MeasureString(Columns[i].Caption, Font);
                    // When column headers are shown, the caption also needs room, padded by one
                    // level.
                    nodesWidth.Add((int)size.Width + 1 + sizeScale);
                }
                if (parent != null && parent.GetValue(i) is string s)
                {
                    size = graphics.MeasureString((string)parent.GetValue(i), Font);
                    // The expanded parent's own text is measured with its own indent of
                    // parent.Level + 2 (or + 3 with an image list), one level less than its
                    // children, and this applies to every visible column.
                    nodesWidth.Add((int)size.Width + 1 + sizeScale * (parent.Level + (temp is ImageList ? 3 : 2)));
                }
                if (maxWidth < (int)size.Width + 1 + sizeScale) maxWidth = (int)size.Width + 1 + sizeScale;
                nodesWidth.Add(Columns[i].Width);
                // The current width is one of the candidates, so a column only grows here and
                // never shrinks.
                Columns[i].Width = nodesWidth.Max();
            }
            totalWidth = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].Visible) totalWidth += Columns[i].Width;
            }
            // currentBestWith keeps the largest total seen across all calls and is never lowered.
            if (totalWidth > currentBestWith) currentBestWith = totalWidth;
            if (Width < totalWidth)
            {
                // The flag is set before Width changes, so the SizeChanged raised by the
                // assignment skips the proportional rescale and clears the flag.
                sizeChangedFromProgramm = true;
                Width = totalWidth;
            }
        }

        /// <summary>
        /// 计算参数树内容的宽度（未进行参数调整时UI上默认的显示情况）
        /// </summary>
        private void CalWidth()
        {
            // Measures the whole visible tree, from each root down through every expanded node,
            // via SingleColWidth. It widens columns that are too narrow, then widens the control
            // if the columns no longer fit.
            using (Graphics graphics = CreateGraphics())
            {
                int maxWidth = 0;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns[i].Visible)
                    {
                        foreach (TreeListNode node in Nodes)
                        {
                            int temp = SingleColWidth(node, i, graphics);//树节点父节点的高度+子树中子节点的高度
                            if (temp > maxWidth) maxWidth = temp;
                        }
                        if (maxWidth > Columns[i].Width) Columns[i].Width = maxWidth;
                    }
                }
                int totalWidth = 0;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns[i].Visible) totalWidth += Columns[i].Width;
                }
                if (Width < totalWidth)
                {
                    Width = totalWidth;
                }
            }
        }
        //总的来说，是father与childs的比较，对child来说，它既可以被视为father也可以视为child
        //对于father来说，它被取出来和它的child比了一次，又被作为child跟它的father再比一次
        //最后返回child和fahter中的最大值
        //可以这么理解，它确实是对每一个节点都进行了比较，但只对父节点和最左侧列会比较两遍


        /// <summary>
        /// 计算某一列中节点及其展开的子节点所需的宽度
        /// </summary>
        /// <param name="parent">节点</param>
        /// <param name="colNum">第几列</param>
        /// <param name="graphics">图像，后续通过graphics.MeasureString()调用可以获得值的长度</param>
        /// <returns>这个节点，它的父节点以及两者的子节点之中的最大者</returns>
        private int SingleColWidth(TreeListNode parent, int colNum, Graphics graphics)
        {
            // The cast needs the column value to be a string or null; any other type throws
            // InvalidCastException.
            string temp = (string)parent.GetValue(colNum);
            SizeF size = graphics.MeasureString(temp, Font);
            // The indent is Level + 2 units: with TreeLevelWidth 18, a level-1 node whose text
            // measures 60 pixels needs 18 × 3 + 61 = 115.
            int parentWidth = TreeLevelWidth * (parent.Level + 2) + (int)(size.Width + 1);
            if (parent.Expanded)//如果展开
            {
                // Children of a collapsed node are skipped, so only what is visible sets the
                // width.
                foreach (TreeListNode node in parent.Nodes)
                {
                    int temp1 = SingleColWidth(node, colNum, graphics);
                    if (parentWidth < temp1) parentWidth = temp1;
                }
            }
            return parentWidth;
        }
    }

}
