// Stand-in for AutocompleteMenuNS, the IDE vendor's customised AutocompleteMenu (a completion list
// for text boxes): the list entries and event data as the robot-program editor uses them
// (CodeEditorPresenter, RobotGrammarParser; RobotLanguageStyleAdapter, CodeEditorView).
using System;
using System.Drawing;

namespace AutocompleteMenuNS
{
    /// <summary>One entry of the list: completes the word before the caret with <see cref="Text"/>.</summary>
    public class AutocompleteItem
    {
        public AutocompleteItem() { }

        public AutocompleteItem(string text) { Text = text; }

        /// <summary>Text inserted when the entry is chosen (also what the typed word is matched against).</summary>
        public string Text { get; set; }

        /// <summary>Index of the entry's icon in the menu's ImageList (-1: none).</summary>
        public int ImageIndex { get; set; } = -1;

        public string ToolTipTitle { get; set; }

        public string ToolTipText { get; set; }

        /// <summary>The part of the typed text this entry completes (the fragment before the caret).</summary>
        internal virtual string Completes(string fragment) => fragment.Contains(".") ? null : fragment;

        public override string ToString() => Text;
    }

    /// <summary>A member of an object: completes the part after the last '.'.</summary>
    public class MethodAutocompleteItem : AutocompleteItem
    {
        public MethodAutocompleteItem(string text) : base(text) { }

        internal override string Completes(string fragment)
        {
            int dot = fragment.LastIndexOf('.');
            return dot < 0 ? null : fragment.Substring(dot + 1);
        }
    }

    /// <summary>A code template offered after its keyword (see <see cref="AutocompleteMenu.SetSnippets"/>); its text
    /// replaces the keyword typed.</summary>
    public class SnippetAutocompleteItem : AutocompleteItem
    {
        public SnippetAutocompleteItem(string snippet) : base(snippet) { }
    }

    /// <summary>The menu's colours.</summary>
    [Serializable]
    public class Colors
    {
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public Color SelectedBackColor { get; set; } = Color.FromArgb(51, 153, 255);
        public Color SelectedBackColor2 { get; set; } = Color.FromArgb(51, 153, 255);
        public Color SelectedForeColor { get; set; } = Color.White;
        /// <summary>Colour of the typed part within an entry.</summary>
        public Color HighlightingColor { get; set; } = Color.Orange;
    }

    /// <summary>An entry is about to be inserted; a handler may change its text.</summary>
    public class SelectingEventArgs : EventArgs
    {
        public SelectingEventArgs(AutocompleteItem item) { Item = item; }

        public AutocompleteItem Item { get; }
    }

    /// <summary>An entry was inserted.</summary>
    public class SelectedEventArgs : EventArgs
    {
        public SelectedEventArgs(AutocompleteItem item) { Item = item; }

        public AutocompleteItem Item { get; }
    }
}
