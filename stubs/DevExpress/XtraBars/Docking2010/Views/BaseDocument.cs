// Stand-in for DevExpress.XtraBars.Docking2010.Views.BaseDocument (DevExpress WinForms): a document of a document
// manager view: the hosted control, its caption (its Text), and the float window when it floats.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public abstract class BaseDocument : Component
    {
        private string caption = "";

        private Control control;

        /// <summary>The hosted control; the caption follows its Text as it changes.</summary>
        public Control Control
        {
            get => control;
            internal set
            {
                control = value;
                if (value != null) value.TextChanged += (s, e) => Caption = value.Text;
            }
        }
        internal BaseView OwnerView { get; set; }

        public string Caption
        {
            get => caption;
            set
            {
                caption = value ?? "";
                if (TabPage != null) TabPage.Text = caption;
                if (FloatForm != null) FloatForm.Text = caption;
            }
        }

        /// <summary>The float window of a floating document, else null.</summary>
        public Form Form => FloatForm;

        public bool IsFloating => FloatForm != null;
        public bool IsActive => OwnerView != null && OwnerView.ActiveDocument == this;
        public bool IsDockPanel => false;
        public bool IsVisible => Control != null && Control.Visible;

        internal TabPage TabPage { get; set; }
        internal FloatDocumentForm FloatForm { get; set; }
    }
}
