/*
 * Provides a strip of three buttons with no logic of its own: a stretching first column pushes
 * sort, delete and add to the right-hand columns of the table. On Load each button gets the same
 * gradient styling. Each click focuses the clicked button and re-raises the click as SortEvent,
 * DelEvent or AddEvent, passing the original sender and EventArgs. Whatever subscribes to those
 * events decides what the buttons do.
 */
using DevExpress.XtraEditors.ButtonPanel;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class PointFileConfigSetView : UserControl
    {
        #region 字段定义

        #endregion

        #region 属性定义
        #endregion

        #region 事件定义
        /// <summary>
        /// Each event is raised from the matching button's Click handler, with that button as
        /// sender, so subscribers can tell the source apart if they share a handler.
        /// </summary>
        public event EventHandler AddEvent;
        public event EventHandler DelEvent;
        public event EventHandler SortEvent;
        #endregion

        #region 公共方法

        #endregion

        #region 虚方法

        #endregion

        #region 构造方法
        public PointFileConfigSetView()
        {
            InitializeComponent();
        }
        #endregion



        #region 事件处理
        /// <summary>
        /// Styling is applied here rather than in the designer code, and the same settings go to
        /// all three buttons.
        /// </summary>
        private void PointFileConfigSetView_Load(object sender, EventArgs e)
        {
            SetSimpleButtonAppearance(this.delBtn);
            SetSimpleButtonAppearance(this.addBtn);
            SetSimpleButtonAppearance(this.sortBtn);
        }
        /// <summary>
        /// 设置按钮样式
        /// </summary>
        /// <param name="button"></param>
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            // Normal state is a vertical gradient from white (BackColor) to pale blue-grey
            // (BackColor2), with a blue-grey border and blue text. The Use* flags below are what
            // make these colours take effect instead of the skin defaults.
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // Pressed state uses the same layout with darker colours, so a click shows a visible
            // change.
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // The Office2003 border style is what draws the custom border colour. No focus
            // rectangle is drawn on the buttons.
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }
        private void delBtn_Click(object sender, EventArgs e)
        {
            // Only delBtn is wired to this handler in the designer, so sender is that button.
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();
            EventTrigger.TriggerEvent(this.DelEvent, sender, e);
        }

        /// <summary>
        /// Same pattern as delete: focus the clicked button, then forward the click as AddEvent.
        /// </summary>
        private void addBtn_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();
            EventTrigger.TriggerEvent(this.AddEvent, sender, e);
        }
        /// <summary>
        /// Same pattern as delete: focus the clicked button, then forward the click as SortEvent.
        /// </summary>
        private void sortBtn_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();
            EventTrigger.TriggerEvent(this.SortEvent, sender, e);
        }
        #endregion

        #region 内部方法

        #endregion                
    }
}
