/*
 * Builds a row of three buttons (sort, delete, add) inside a four-column table whose first column
 * takes all spare width, so the buttons sit at the right edge in that order. On Load each button
 * gets the shared gradient look. Each Click handler passes its sender and arguments to
 * EventTrigger.TriggerEvent together with the matching event field, so subscribers get the clicked
 * button as sender.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Button strip for the project list. It does no work itself; it only raises AddEvent, DelEvent
    /// and SortEvent for the subscribers.
    /// </summary>
    public class ProjectConfigSetView : UserControl
    {
        /// <summary>
        /// Each event fires only from its own button's Click handler, so a subscriber knows which
        /// action was asked for by the event it joined, not by the arguments.
        /// </summary>
        public event EventHandler AddEvent;

        public event EventHandler DelEvent;

        public event EventHandler SortEvent;

        public ProjectConfigSetView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Styling is applied at Load, after InitializeComponent has already created all three
        /// buttons.
        /// </summary>
        private void ProjectConfigSetView_Load(object sender, EventArgs e)
        {
            SetSimpleButtonAppearance(delBtn);
            SetSimpleButtonAppearance(addBtn);
            SetSimpleButtonAppearance(sortBtn);
        }

        /// <summary>
        /// Shared look for the three buttons: a vertical white-to-grey gradient when idle and a
        /// darker gradient when pressed. Each Use flag must stay true, or the skin's colours are
        /// drawn instead.
        /// </summary>
        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = LinearGradientMode.Vertical;
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = LinearGradientMode.Vertical;
            button.ButtonStyle = BorderStyles.Office2003;
            // The buttons never take keyboard focus, so no focus rectangle is drawn on them.
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }

        private void delBtn_Click(object sender, EventArgs e)
        {
            (sender as SimpleButton).Focus();
            EventTrigger.TriggerEvent(DelEvent, sender, e);
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            (sender as SimpleButton).Focus();
            EventTrigger.TriggerEvent(AddEvent, sender, e);
        }

        private void sortBtn_Click(object sender, EventArgs e)
        {
            (sender as SimpleButton).Focus();
            EventTrigger.TriggerEvent(SortEvent, sender, e);
        }

        /// <summary>
        /// Only the designer container is disposed here. The base call disposes the child controls,
        /// including the buttons and the table.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The Location values set here are replaced by the table's cell layout: sortBtn goes to
        /// column 1, delBtn to column 2 and addBtn to column 3, each 80x25 or wider, while column 0
        /// at 100 percent absorbs the rest of the width.
        /// </summary>
        private void InitializeComponent()
        {
            this.delBtn = new SyvaTia.Business.InoSimpleButton();
            this.addBtn = new SyvaTia.Business.InoSimpleButton();
            this.sortBtn = new SyvaTia.Business.InoSimpleButton();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.delBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.delBtn.AutoSize = true;
            this.delBtn.Location = new System.Drawing.Point(95, 5);
            this.delBtn.Margin = new System.Windows.Forms.Padding(5);
            this.delBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.delBtn.Name = "delBtn";
            this.delBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.delBtn.Size = new System.Drawing.Size(80, 25);
            this.delBtn.TabIndex = 0;
            this.delBtn.Text = UITools.GTR("删除");
            this.delBtn.Click += new System.EventHandler(this.delBtn_Click);

            // addBtn
            this.addBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.addBtn.AutoSize = true;
            this.addBtn.Location = new System.Drawing.Point(185, 5);
            this.addBtn.Margin = new System.Windows.Forms.Padding(5);
            this.addBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.addBtn.Name = "addBtn";
            this.addBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.addBtn.Size = new System.Drawing.Size(80, 25);
            this.addBtn.TabIndex = 1;
            this.addBtn.Text = UITools.GTR("添加");
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);

            // sortBtn
            this.sortBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sortBtn.AutoSize = true;
            this.sortBtn.Location = new System.Drawing.Point(5, 5);
            this.sortBtn.Margin = new System.Windows.Forms.Padding(5);
            this.sortBtn.MinimumSize = new System.Drawing.Size(80, 25);
            this.sortBtn.Name = "sortBtn";
            this.sortBtn.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.sortBtn.Size = new System.Drawing.Size(80, 25);
            this.sortBtn.TabIndex = 0;
            this.sortBtn.Text = UITools.GTR("排序");
            this.sortBtn.Click += new System.EventHandler(this.sortBtn_Click);

            // inoTableLayoutPanel1
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(
                    System.Windows.Forms.SizeType.Percent, 100F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(
                this.sortBtn,
                1, 0);
            this.inoTableLayoutPanel1.Controls.Add(
                this.addBtn,
                3, 0);
            this.inoTableLayoutPanel1.Controls.Add(
                this.delBtn,
                2, 0);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 2;
            this.inoTableLayoutPanel1.RowStyles.Add(
                new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(
                new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(270, 35);
            this.inoTableLayoutPanel1.TabIndex = 2;

            // ProjectConfigSetView
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "ProjectConfigSetView";
            this.Size = new System.Drawing.Size(270, 35);
            this.Load += new System.EventHandler(this.ProjectConfigSetView_Load);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;

        private InoSimpleButton delBtn;

        private InoSimpleButton addBtn;

        private InoSimpleButton sortBtn;

        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
