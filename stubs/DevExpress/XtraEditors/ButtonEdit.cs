// Stand-in for DevExpress.XtraEditors.ButtonEdit (DevExpress WinForms): a text editor with buttons at its right
// side (Properties.Buttons); a click raises Properties.ButtonClick.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        private readonly System.Collections.Generic.List<Button> buttonControls = new System.Collections.Generic.List<Button>();

        public ButtonEdit() : this(null) { }

        protected internal ButtonEdit(RepositoryItem item) : base(item)
        {
            Properties.Buttons.CollectionChanged += (s, e) => RebuildButtons();
            RebuildButtons();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        /// <summary>Whether a button gets its own control (the combo editors draw their own drop-down arrow).</summary>
        protected virtual bool ShowsButton(EditorButton button) => button.Visible;

        /// <summary>Called when one of the buttons was clicked.</summary>
        protected virtual void OnButtonClick(ButtonPressedEventArgs e) => Properties.RaiseButtonClick(this, e);

        /// <summary>Clicks a button as if the user had (used by containers and keyboard handling).</summary>
        public void PerformClick(EditorButton button)
        {
            if (button != null && button.Enabled && !Properties.ReadOnly) OnButtonClick(new ButtonPressedEventArgs(button));
        }

        protected override bool TakesTypedText => Properties.TextEditStyle == TextEditStyles.Standard;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (TextBox != null)
            {
                TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
                TextBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            }
        }

        private void RebuildButtons()
        {
            foreach (Button b in buttonControls)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            buttonControls.Clear();
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!ShowsButton(eb)) continue;
                var button = new Button
                {
                    Text = eb.DisplayText,
                    Width = 22,
                    Dock = DockStyle.Right,
                    Enabled = eb.Enabled,
                    TabStop = false,
                    FlatStyle = FlatStyle.Flat,
                    Tag = eb
                };
                button.FlatAppearance.BorderSize = 0;
                button.Click += (s, e) => PerformClick(eb);
                buttonControls.Add(button);
                Controls.Add(button);
            }
        }
    }
}
