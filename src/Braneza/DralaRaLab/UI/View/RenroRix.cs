/*
 * Extends the DevExpress GridControl so the grid sizes its columns and itself to its data and to
 * its Dock setting. When the data source changes, it sets view options, best-fits every column and
 * runs TimeOut once. For a DataTable source, it also hooks the table's row and column change
 * events to InoNeedResize, which restarts a 100 ms timer so a burst of edits ends in a single
 * TimeOut. TimeOut widens columns through ResizeEveryCol, then recomputes height for Top, Bottom
 * or None docking and width for Left, Right or None docking. Height can be capped at the
 * TableLayoutPanel rows the grid spans, and an Enter key-up runs TimeOut at once.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{

    /// <summary>
    /// 基于devexpress GridControl控件上
    /// 本控件：
    /// 1.根据数据源自适应布局
    /// 2.前提必须是UI上绑定的datatable，后面可以更灵活
    /// </summary>
    public class RenroRix : GridControl
    {
        /// <summary>
        /// 本控件调整自身大小仅由本控件考虑，但其高度不能超过上级控件的尺寸
        /// 为了解决超出问题，设置本控件调整大小的必要条件包括一组容器内控件，定义为一个定时器
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Timer timer;
        /// <summary>
        /// 标记，本控件是否应该需要考虑上级控件的高度，如果是，则必须明确上级控件是TableLayoutPanel
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool isNeedCalParentHeight;
        /// <summary>
        /// Only Top and Bottom are read in this class; they give the default row height 14 + Top +
        /// Bottom, which is 20 with the constructor's 6, 3, 6, 3.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private Padding inoCellTextMargin;

        /// <summary>
        /// 自适应宽度的时候，是否根据实际宽度调整为自动
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private bool ActiveSettingAutoWdithBaseOnReal;
        /// <summary>
        /// 由于UI委托问题导致每行高度增加的偏移量
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private int offsetRowHeightBeacuseOfUIDelegate = 0;
        /// <summary>
        /// The table whose change events are currently hooked, kept so they can be unhooked when
        /// DataSource moves to another object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private DataTable boundTable;

        public RenroRix()
            : base()
        {
            Margin = new Padding(5);
            Size = new Size(50, 50);
            inoCellTextMargin = new Padding(6, 3, 6, 3);
            DataSourceChanged += RenroRixDataSourceChanged;
            // The timer is created stopped; in this class only InoNeedResize starts it and TimeOut
            // stops it, so it fires at most once per burst of changes.
            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += TimeOut;
            // Only assigned here, so ResizeEveryCol is always allowed to switch a Fill-docked grid
            // to automatic column widths.
            ActiveSettingAutoWdithBaseOnReal = true;
            // Off by default, so no height cap applies until a caller sets it, and even then the
            // parent must be a TableLayoutPanel.
            isNeedCalParentHeight = false;
        }

        /// <summary>
        /// 表格内文字的上下左右的外边距
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Padding InoCellTextMargin { get => inoCellTextMargin; set => inoCellTextMargin = value; }

        /// <summary>
        ///  由于UI委托问题导致每行高度增加的偏移量，必须在创建新表格前，从ParamManageForm中UIOffset.cs中获取参数
        /// </summary>
        public int OffsetRowHeightBeacuseOfUIDelegate { get => offsetRowHeightBeacuseOfUIDelegate; set => offsetRowHeightBeacuseOfUIDelegate = value; }

        /// <summary>
        /// 改变本控件自适应列宽后自适应width
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        public void InoResizeGridControlWidth(object sender, ColumnEventArgs e)
        {
            // MainView must be a GridView or null, as in the other methods here; the cast throws
            // for any other view type.
            GridView view = (GridView)MainView;
            if (view == null) return;
            float tempWidth = 0f;//+++那个18是滚动条宽度，是为了防止增加改变大小后出现“水平方向”滚动条出现
            if (view.OptionsView.ShowIndicator)
            {
                // The indicator width is fixed at 18, so the amount added to the total is known in
                // advance.
                view.IndicatorWidth = 18;
                tempWidth += view.IndicatorWidth;
            }
            // With automatic row height (-1), the estimate is 14 plus the top and bottom text
            // margins, which is 20 with the default 3 and 3.
            int rowHeightForWidth = view.RowHeight == -1 ? 14 + InoCellTextMargin.Top + InoCellTextMargin.Bottom : view.RowHeight;
            int tempHeight = (view.RowCount + 1) * rowHeightForWidth + 18;//视图中第一行的行、列标题表格，视图中每行的高度、视图中的水平滚动条（如果存在）
            // If the estimated content height exceeds the control, a vertical scroll bar is
            // expected and 20 pixels are reserved; otherwise 2. Example: 5 rows at 20 give (5 + 1)
            // × 20 + 18 = 138, so a grid 100 pixels high reserves 20.
            if (tempHeight > Size.Height) tempWidth += 20;
            else tempWidth += 2;//为了防止最右侧出现水平滚动条可能出现的警告
            tempWidth += ResizeEveryCol(this, ActiveSettingAutoWdithBaseOnReal);
            // Only the width changes; the height is left as it is.
            Size = new Size((int)Math.Round(tempWidth + 1), Size.Height);
        }

        private void InoNeedResize(object sender, EventArgs e)
        {
            // Stopping before starting restarts the 100 ms interval, so each change postpones the
            // Tick. Changes 50 ms apart keep delaying it until 100 ms after the last one.
            timer.Stop();
            timer.Start();
        }

        /// <summary>
        /// 当数据源发生了变化，调整表格的大小
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        public void RenroRixDataSourceChanged(object sender, EventArgs e)
        {
            #region 基本布局样式设置
            GridView view = (GridView)MainView;
            if (view == null) return;
            view.OptionsView.RowAutoHeight = true;
            view.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            view.OptionsCustomization.AllowColumnMoving = false;
            //因为AlwaysShowEditor让单个列相互独立，但这回导致每次刷新本表格，列宽又被设置为和原来不同的列宽
            //因此必须查看，仅有该列的所有单元格都为空，且标题文字没有超出单元格可显示宽度时才设置为true
            //由于在实际使用中，以下两行代码中一个对应hide，一个对应show，将他们同时置为false，以避免相互影响
            view.OptionsView.ColumnAutoWidth = false;
            view.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Near;//内部文字水平靠左
            #endregion
            //BestFit方法是在数据绑定之后使列自动调整宽度以适合其内容的方法
            for (int i = 0; i < view.Columns.Count; i++)
            {
                // Columns first fit their content here, and TimeOut, run right after, builds on
                // these fitted widths.
                view.Columns[i].BestFit();
            }
            TimeOut(null, null);
            // The previous table is unhooked only when the source is a different object, so its
            // later edits no longer schedule resizes of this grid.
            if (boundTable != null && !ReferenceEquals(boundTable, DataSource))
            {
                boundTable.RowChanged -= InoNeedResize;
                boundTable.ColumnChanged -= InoNeedResize;
                boundTable = null;
            }
            if (DataSource is DataTable)
            {
                DataTable table = DataSource as DataTable;//现阶段仅考虑DataTable，后面可以拓展到List
                if (table == null) return;
                //添加前先去除，避免重复添加
                table.RowChanged -= InoNeedResize;
                table.RowChanged += InoNeedResize;
                table.ColumnChanged -= InoNeedResize;
                table.ColumnChanged += InoNeedResize;
                boundTable = table;
            }
            KeyUp += EditOver;
            if (Dock == DockStyle.Fill)
            {
                //不考虑其尺寸，全靠layout分配
            }
            else
            {
                view.OptionsView.ColumnAutoWidth = false;
                //根据自身设置调整表格的大小，只考虑上下左右停靠和自由浮动四种
                if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                {
                    //调整表格的高度
                    InoResizeGridControlHight();
                    // The parent is hooked only when it is a TableLayoutPanel, using the same
                    // remove-then-add pattern, so the height follows the panel's resizes.
                    if (Parent is TableLayoutPanel)
                    {
                        Parent.SizeChanged -= ResizeBaseOnParent;
                        Parent.SizeChanged += ResizeBaseOnParent;
                    }
                }
                else if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                {
                    // The width handler is detached while this call changes column widths itself
                    // and reattached afterwards, so those changes do not re-enter it.
                    view.ColumnWidthChanged -= InoResizeGridControlWidth;
                    view.OptionsView.ColumnAutoWidth = false;
                    InoResizeGridControlWidth(null, null);
                    view.ColumnWidthChanged += InoResizeGridControlWidth;
                }
                else if (Dock == DockStyle.None)
                {
                    // For a floating grid, TimeOut above has already handled the width; here the
                    // height and the parent hook are set up before the width handler is
                    // reattached.
                    view.ColumnWidthChanged -= InoResizeGridControlWidth;
                    view.OptionsView.ColumnAutoWidth = false;
                    InoResizeGridControlHight();
                    if (Parent is TableLayoutPanel)
                    {
                        Parent.SizeChanged -= ResizeBaseOnParent;
                        Parent.SizeChanged += ResizeBaseOnParent;
                    }
                    view.ColumnWidthChanged += InoResizeGridControlWidth;
                }
            }
        }

        /// <summary>
        /// 编辑结束，计时器开始工作
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        public void EditOver(object sender, KeyEventArgs e)
        {
            // Enter resizes at once instead of waiting for the timer.
            if (e.KeyCode == Keys.Return)//回车表示编辑结束//不能用KeyPress
            {
                TimeOut(null, null);
            }
        }



        /// <summary>
        /// 按数据源每列的最大数据调整每一列按列最大数据设置每列大小，该方法供其他方法调用
        /// </summary>
        /// <param name="grid">表格</param>
        /// <param name="autoWidthSetting">GridControl中的本列宽度调整是否自动</param>
        /// <returns>表格理论上的总寛度</returns>
        public static int ResizeEveryCol(DevExpress.XtraGrid.GridControl grid, bool autoWidthSetting)
        {
            // Returns 0 and changes nothing when there is no grid or no view.
            if (grid == null)
            {
                return 0;
            }
            GridView view = (GridView)grid.MainView;
            if (view == null)
            {
                return 0;
            }
            int tempWidth = 0;
            List<int> targetWidth = new List<int>();
            List<bool> waitWidth = new List<bool>();
            for (int i = 0; i < view.Columns.Count; i++)
            {
                // Each column's target is the largest of its current width, its header's best
                // width and its content's best width: current 60, header 80 and content 120 give
                // 120. Only visible columns count toward the sum.
                int nowWidth = view.Columns[i].Width;
                int preWidth = view.Columns[i].GetBestWidth();
                int colWidth = view.GetColumnHeaderBestWidth(view.Columns[i]);//列头单元格的理论值
                if (nowWidth < colWidth)
                {
                    nowWidth = colWidth;
                }
                if (nowWidth < preWidth)//然后考虑按列头和列中文本设置列宽
                {
                    nowWidth = preWidth;
                }
                targetWidth.Add(nowWidth);
                waitWidth.Add(view.Columns[i].Visible);
                if (view.Columns[i].Visible) tempWidth += nowWidth;//表格中无内容的最小宽度
            }
			//这边的判断条件，只要能显示的下，就默认收缩为能铺满的
            if (grid.Dock == DockStyle.Fill & autoWidthSetting)
            {
                // In a 500-pixel grid, a total of 300 stays under 480, so ColumnAutoWidth turns on
                // with a best fit and the method returns before any column is set. A total of 490
                // turns it off and falls through to the loop below.
                if (tempWidth < grid.Width - 20)//若实际赋值宽度将比视图宽度宽或者窄的多（在AlwaysShowEditor的情况下，内容几乎为空的列会比单元格更宽），则必须根据数据量调整每列大小
                {
                    //并且优化下：
                    //只要是我能显示的下的，我优先全部显示下
                    view.OptionsView.ColumnAutoWidth = true;
                    view.BestFitColumns();
                    return tempWidth;
                }
                else
                {
                    view.OptionsView.ColumnAutoWidth = false;
                }
            }
            for (int i = 0; i < targetWidth.Count; i++)
            {
                // Visible columns are only widened here; a column already at or above its target
                // keeps its width.
                if (waitWidth[i] && view.Columns[i].Width < targetWidth[i])
                {
                    view.Columns[i].Width = targetWidth[i];
                }
            }
            return tempWidth;
        }

        /// <summary>
        /// responds to its parent SizeChange event
        /// </summary>
        /// <param name="sender">A parent which has already been as a fixed size</param>
        /// <param name="e">携带了事件的附加信息</param>
        private void ResizeBaseOnParent(object sender, EventArgs e)
        {
            InoResizeGridControlHight();
        }

        /// <summary>
        /// 定时器，按一定的时间间隔执行的程序
        /// </summary>
        /// <param name="sender">触发该事件的控件对象</param>
        /// <param name="e">携带了事件的附加信息</param>
        public void TimeOut(object sender, EventArgs e)
        {
            // Stopping first makes each timer expiry a single run, and direct calls with null
            // arguments also cancel a pending tick.
            timer.Stop();
            GridView view = (GridView)MainView;
            if (view == null) return;
            view.OptionsView.ColumnAutoWidth = false;//使用ResizeEveryCol函数必须注意，一定不能AutoWidth为true
            int totalWidth = ResizeEveryCol(this, ActiveSettingAutoWdithBaseOnReal);
            //根据自身设置调整表格的大小，只考虑上下左右停靠和自由浮动四种
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom || Dock == DockStyle.None)
            {
                //调整表格的高度
                InoResizeGridControlHight();
            }
            // DockStyle.None takes both branches, so a floating grid gets height then width; Fill
            // takes neither and is sized by its container.
            if (Dock == DockStyle.Left || Dock == DockStyle.Right || Dock == DockStyle.None)
            {
                InoResizeGridControlWidth(null, null);
            }
        }

        /// <summary>
        /// 如果在容器内，容器的高度决定了它的高度，如果超出的话，它将内部除列头外的内容部分压缩
        /// 它的高度由行数和列头的高度决定
        /// </summary>
        public void InoResizeGridControlHight()
        {
            GridView view = (GridView)MainView;
            if (view == null) return;
            int rowHeight = 0;
            if (view.RowHeight == -1)//表格自动计算单行行高的情况下，标准单行行高=文字色寛高14+3+3
            {
                rowHeight = 14 + InoCellTextMargin.Top + InoCellTextMargin.Bottom;
                // The estimate is written back into RowHeight and ColumnPanelRowHeight, so later
                // calls take the else branch and InoResizeGridControlWidth no longer sees -1.
                view.RowHeight = rowHeight;
                view.ColumnPanelRowHeight = rowHeight;//列的高度按行的高度来，按直觉理解，可以根据列的需要为列单独设置与行不同的高度从而视觉上貌似多行的样子，但实际上并不是如此
            }
            else rowHeight = view.RowHeight;
            //tempHeight为理论高度
            int tempHeight = rowHeight * (view.RowCount + 1) + view.ColumnPanelRowHeight;
            // Example: 4 rows at 20 with a 20-pixel header row give 20 × 5 + 20 = 120 as the
            // uncapped height.
            int parentRealHeight = 0;
            if (Parent is TableLayoutPanel && isNeedCalParentHeight)
            {
                TableLayoutPanel parent = Parent as TableLayoutPanel;
                int row0 = parent.GetRow(this);
                int row1 = row0 + parent.GetRowSpan(this) - 1;
                // The cap applies only when the grid's row span ends at the panel's last row. The
                // heights of rows row0 through row1 are then summed, so spanning rows of 50 and 40
                // caps 120 at 90.
                if (row1 == parent.RowCount - 1)
                {
                    int[] rowHeights = parent.GetRowHeights();
                    for (int i = row0; i <= row1; i++)
                    {
                        parentRealHeight += rowHeights[i];
                    }
                    if (tempHeight > parentRealHeight) tempHeight = parentRealHeight;//实际高度不够容器的大小则按实际大小，否则按容器的高度
                }
            }//否则按实际大小
            // The per-row offset is added after the cap, so the final height can exceed the panel
            // rows: 90 plus 2 × 4 rows gives 98.
            tempHeight += offsetRowHeightBeacuseOfUIDelegate * view.RowCount;//由于UI问题导致的高度偏移也计算进去
            Size = new Size(Size.Width, tempHeight);
        }
    }
}
