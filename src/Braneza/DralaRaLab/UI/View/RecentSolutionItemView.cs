/*
 * A row control that shows one solution's name, path and index number, and reports clicks on it to
 * its owner. Hovering over the row or any of its child controls swaps the background to the
 * selection colour, and leaving restores it. A double-click anywhere in the row raises
 * ItemDoubleClicked and a click on the clear button raises ClearThisPrjClicked. Both events are
 * raised through the trigger helper with the path label's text as the sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BllEventTrigger = Braneza.DralaRaLab.BLL.PluginManager.Framework.EventTrigger;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 项目简要信息view ,用于显示 本地项目， 最近使用项目
    /// </summary>
    public sealed partial class RecentSolutionItemView : XtraUserControl
    {
        /// <summary>
        /// Holds the background captured on mouse enter so that OnMouseLeave can put it back.
        /// </summary>
        private Color _backColor = default(Color); // 用户背景颜色
        private Color _selectColor = default(Color);// 选择时背景颜色

        /// <summary>
        /// 双击检查事件, Item Double Clicked
        /// </summary>
        public event EventHandler ItemDoubleClicked;

        /// <summary>
        /// 清除此项目记录, Clear This Project  
        /// </summary>
        public event EventHandler ClearThisPrjClicked;

        /// <summary>
        /// 设置项目背景颜色, Select Color 
        /// </summary>
        public Color SelectColor
        {
            get { return _selectColor; }
            set { _selectColor = value; }
        }

        /// <summary>
        /// 设置项目Path地址显示, Project Path 
        /// </summary>
        public string SolutionPath
        {
            get { return labelPath.Text; }
            set
            {
                labelPath.Text = value;
                // The name label also gets the path as its tooltip, so hovering over the name
                // shows the full path.
                labelPath.ToolTip = value;
                labelName.ToolTip = value;
            }
        }

        /// <summary>
        /// 设置项目Name显示, Project Name 
        /// </summary>
        public string SolutionName
        {
            get { return labelName.Text; }
            set
            {
                labelName.Text = value;
            }
        }

        /// <summary>
        /// 用于最近打开项目的编号排序，Project History Order
        /// </summary>
        public int SolutionIndex
        {
            // Write-only: the number is shown as the icon button's text, so setting 3 displays
            // "3".
            set { btnPic.Text = $"{value}"; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RecentSolutionItemView()
        {
            InitializeComponent();
            // Anchoring to the left and right edges makes the row stretch with the width of its
            // container.
            Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            _selectColor = Color.FromArgb(134, 204, 255);
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            // Each enter captures the colour in place at that moment, so a later leave restores
            // that colour and not a fixed one.
            _backColor = BackColor;
            BackColor = _selectColor;
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            BackColor = _backColor;
        }

        private void OnItemDoubleClick(object sender, EventArgs e)
        {
            // The sender passed to subscribers is the path string, not this control, so handlers
            // should cast sender to string.
            BllEventTrigger.TriggerEvent(ItemDoubleClicked, labelPath.Text, null);
        }

        private void btnClearThisPrj_Click(object sender, EventArgs e)
        {
            BllEventTrigger.TriggerEvent(ClearThisPrjClicked, labelPath.Text, null);
        }

        private void btnClearthisPrj_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the clear button gives it keyboard focus, and leaving it hands focus
            // back to the icon button.
            btnClearthisPrj.Focus();
        }

        private void btnClearthisPrj_MouseLeave(object sender, EventArgs e)
        {
            btnPic.Focus();
        }
    }
}
