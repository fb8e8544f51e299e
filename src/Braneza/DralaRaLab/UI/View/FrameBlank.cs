/*
 * Hosts a single control in a form sized to fit it. The form takes the control's width plus 16 and
 * its height plus 38, and the control is docked to fill with no margin. When the control
 * implements IViewOperation, its OnCloseView is subscribed to the form's Closing event. The second
 * constructor can drop the border and title bar, and it does not set Name or Icon.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class FrameBlank : XtraForm
    {
        private IContainer components = null;
        // Wider widths for the form and border
        private const int WidthAdd = 16;
        // Make height longer to ensure caption and border will show
        private const int HeightAdd = 38;
        /// <summary>
        /// The hosted control passed to the constructor; the form's size is derived from its size
        /// at construction.
        /// </summary>
        public readonly Control UseDefControl;
        public FrameBlank(Control control, string caption)
        {
            UseDefControl=control;
            InitializeComponent();
          
            // This runs after InitializeComponent, so it replaces the 343 by 168 client size set
            // there. For example, a 400 by 300 control gives a 416 by 338 form.
            this.Size = new Size(UseDefControl.Width + WidthAdd, UseDefControl.Height + HeightAdd);
            this.Text = caption;
            // Name becomes the caption, replacing the FrameBlank name set by InitializeComponent.
            this.Name = caption;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = Properties.Resources.Logo;
            this.Controls.Add(UseDefControl);
            UseDefControl.Dock = DockStyle.Fill;
            UseDefControl.Margin = new Padding(0);

            if(UseDefControl is IViewOperation)
            {
                IViewOperation viewOpera = (IViewOperation)UseDefControl;
                // The handler is attached once per construction and is not removed here.
                this.Closing += viewOpera.OnCloseView;
            }
        }
        /// <summary>
        /// This overload leaves Name and Icon as InitializeComponent set them. Without a
        /// caption the 16 and 38 margins are still added.
        /// </summary>
        public FrameBlank(Control control, string caption,bool showCaption)
        {
            UseDefControl = control;
            InitializeComponent();
            
            this.Size = new Size(UseDefControl.Width + WidthAdd, UseDefControl.Height + HeightAdd);
            this.Text = caption;
            this.StartPosition = FormStartPosition.CenterScreen;
            if (showCaption==false)
            {
                this.FormBorderStyle = FormBorderStyle.None;
            }
            this.Controls.Add(UseDefControl);
            UseDefControl.Dock = DockStyle.Fill;
            UseDefControl.Margin = new Padding(0);

            if (UseDefControl is IViewOperation)
            {
                IViewOperation viewOpera = (IViewOperation)UseDefControl;
                this.Closing += viewOpera.OnCloseView;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrameBlank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 168);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrameBlank";
            this.Text = UITools.GTR("FrameBlank");
            this.ResumeLayout(false);

        }
    }
}
