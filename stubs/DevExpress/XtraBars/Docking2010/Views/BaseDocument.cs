// Stand-in for DevExpress.XtraBars.Docking2010.Views.BaseDocument (DevExpress WinForms): a document of a document
// manager view: the hosted control, its caption, and the float window when it floats.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public abstract class BaseDocument : Component
    {
        private string caption = "";

        public Control Control { get; internal set; }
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
