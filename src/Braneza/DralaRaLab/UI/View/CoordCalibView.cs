/*
 * A user control that pairs two MethodComboxView selectors (coordinates in row 0, calibration
 * method in row 1) with a generate button and a zoomed picture box. It keeps no state of its own.
 * Its selection events forward subscriptions straight to the inner selectors, the button click is
 * re-raised as GenerateClick, and the owner fills both lists and pushes the image through the
 * public methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DralaRa.Util;
 

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CoordCalibView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The accessors hand each handler to methodView itself, so the inner control raises it,
        /// and removing it here detaches it from the same inner event.
        /// </summary>
        public event MethodComboxView.SelectItemChangeDelegate MethodChange
        {
            add { methodView.SelectItemChange += value; }
            remove { methodView.SelectItemChange -= value; }
        }

        public event MethodComboxView.SelectIndexChangeDelegate MethodIndexChange
        {
            add { methodView.SelectIndexChange += value; }
            remove { methodView.SelectIndexChange -= value; }
        }

        /// <summary>
        /// Same forwarding, but to coordView, the selector in the top row.
        /// </summary>
        public event MethodComboxView.SelectItemChangeDelegate CoordChange
        {
            add { coordView.SelectItemChange += value; }
            remove { coordView.SelectItemChange -= value; }
        }

        public event MethodComboxView.SelectIndexChangeDelegate CoordIndexChange
        {
            add { coordView.SelectIndexChange += value; }
            remove { coordView.SelectIndexChange -= value; }
        }

        public delegate void Generate();
        public event Generate GenerateClick;

        public CoordCalibView()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because buttonGenerate is only created
            // there.
            SetSimpleButtonAppearance(buttonGenerate);
        }

        /// <summary>
        /// Sets a two-colour vertical gradient for the normal and pressed states. The Use* option
        /// flags make the button use these colours instead of its defaults.
        /// </summary>
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            var normal = button.Appearance;
            normal.BackColor = Color.FromArgb(255, 255, 255);
            normal.BackColor2 = Color.FromArgb(228, 234, 240);
            normal.BorderColor = Color.FromArgb(160, 183, 207);
            normal.ForeColor = Color.FromArgb(0, 140, 207);
            normal.Options.UseBackColor = true;
            normal.Options.UseBorderColor = true;
            normal.Options.UseForeColor = true;
            normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            var pressed = button.AppearancePressed;
            pressed.BackColor = Color.FromArgb(230, 239, 248);
            pressed.BackColor2 = Color.FromArgb(211, 218, 226);
            pressed.BorderColor = Color.FromArgb(146, 165, 184);
            pressed.ForeColor = Color.FromArgb(0, 100, 150);
            pressed.Options.UseBackColor = true;
            pressed.Options.UseBorderColor = true;
            pressed.Options.UseForeColor = true;
            pressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }

        /// <summary>
        /// 坐标系名称
        /// </summary>
        public string CoordName
        {
            // Reads and writes coordView's label, replacing the text the designer set.
            get { return this.coordView.MethodLabel; }
            set { this.coordView.MethodLabel = value; }
        }

        /// <summary>
        /// 设置标定方式
        /// </summary>
        public void SetCalibMethod(List<string> methods, int currentSelect)
        {
            // The index overload and the item-text overload both go to
            // MethodComboxView.SetMethods, which decides how an unmatched index or item is
            // handled.
            methodView.SetMethods(methods, currentSelect);
        }

        public void SetCalibMethod(List<string> methods, string currentItem)
        {
            methodView.SetMethods(methods, currentItem);
        }

        /// <summary>
        /// 设置
        /// </summary>
        public void SetCoords(List<string> coords, int currentCoordIndex)
        {
            coordView.SetMethods(coords, currentCoordIndex);
        }

        public void SetCoords(List<string> coords, string currentCoord)
        {
            coordView.SetMethods(coords, currentCoord);
        }

        public void RefreshImage(Image image)
        {
            // The image is shown in Zoom mode, scaled to fit the 581x380 box while keeping its
            // aspect ratio.
            pictureEdit.Image = image;
        }

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            // The null-conditional call means a click with no subscribers does nothing.
            this.GenerateClick?.Invoke();
        }
        /// <summary>
        /// The designer wires this to coordView.Load. It has no body, so deleting it also means
        /// removing that subscription.
        /// </summary>
        private void coordView_Load(object sender, EventArgs e)
        {

        }
    }
}
