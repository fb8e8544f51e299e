// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch (DevExpress WinForms): the settings of
// an on/off switch (the texts for both states) and its Toggled event.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        private string onText = "On", offText = "Off";
        private bool showText = true;

        public event EventHandler Toggled;

        public string OnText { get => onText; set { onText = value ?? ""; OnPropertiesChanged(); } }
        public string OffText { get => offText; set { offText = value ?? ""; OnPropertiesChanged(); } }
        public bool ShowText { get => showText; set { showText = value; OnPropertiesChanged(); } }
        public bool AutoWidth { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public override BaseEdit CreateEditor() => new ToggleSwitch(this);

        internal void RaiseToggled(object sender, EventArgs e) => Toggled?.Invoke(sender, e);
    }
}
