// Stand-in for AutocompleteMenuNS.AutocompleteMenu, the IDE vendor's customised AutocompleteMenu (a
// completion list for text boxes), as the robot-program editor uses it (CodeEditorView and
// RobotLanguageStyleAdapter set it up; CodeEditorPresenter and RobotGrammarParser feed it
// items, snippets and the dynamic slots). A list box shown under the caret of the attached editor
// while a word is typed; Up/Down choose, Enter (or Tab) inserts, Escape closes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScintillaNET;

namespace AutocompleteMenuNS
{
    /// <summary>The completion list of an editor.</summary>
    public class AutocompleteMenu : Component
    {
        private const int MaxVisibleItems = 10;

        private readonly ListBox _list;
        private readonly ToolTip _toolTip = new ToolTip();
        private ScintillaWrapper _wrapper;
        private List<AutocompleteItem> _items = new List<AutocompleteItem>();
        private string[] _plainItems = new string[0];
        private readonly SortedDictionary<int, List<AutocompleteItem>> _userDynMenus = new SortedDictionary<int, List<AutocompleteItem>>();
        private Dictionary<string, IList<AutocompleteItem>> _snippets = new Dictionary<string, IList<AutocompleteItem>>();
        private Dictionary<string, IList<AutocompleteItem>> _dynSnippets = new Dictionary<string, IList<AutocompleteItem>>();
        private int _fragmentStart;
        private Colors _colors = new Colors();

        public AutocompleteMenu()
        {
            _list = new ListBox
            {
                Visible = false,
                TabStop = false,
                IntegralHeight = false,
                DrawMode = DrawMode.OwnerDrawFixed,
                BorderStyle = BorderStyle.FixedSingle,
            };
            _list.DrawItem += OnDrawItem;
            _list.MouseClick += (s, e) => { if (_list.IndexFromPoint(e.Location) >= 0) Choose(); };
            _list.SelectedIndexChanged += (s, e) => ShowItemTip();
        }

        #region Settings

        public Colors Colors
        {
            get => _colors;
            set => _colors = value ?? new Colors();
        }

        public Font Font
        {
            get => _list.Font;
            set { if (value != null) { _list.Font = value; _list.ItemHeight = Math.Max(value.Height, 18); } }
        }

        /// <summary>Icons of the entries (by <see cref="AutocompleteItem.ImageIndex"/>).</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Entries given as plain strings.</summary>
        public string[] Items
        {
            get => _plainItems;
            set => _plainItems = value ?? new string[0];
        }

        /// <summary>Whether the list opens by itself as a word is typed.</summary>
        public bool AutoPopup { get; set; } = true;

        /// <summary>Whether Tab inserts the chosen entry, like Enter.</summary>
        public bool AllowsTabKey { get; set; }

        /// <summary>Characters that make up the word being completed (a one-character regex).</summary>
        public string SearchPattern { get; set; } = @"[\w\.]";

        /// <summary>Characters that, typed after a keyword, offer that keyword's snippets.</summary>
        public string SnippetSearchPattern { get; set; } = @"[ \(]";

        /// <summary>Text of a line, up to the caret, after which the keyword's syntax tip shows.</summary>
        public string SyntaxTipPattern { get; set; } = @"^\s*\w+[\s\(;]";

        /// <summary>Characters of a function name with its '('.</summary>
        public string SysFuncSearchPattern { get; set; } = @"[\w\(]";

        /// <summary>How long a tip stays, in ms (0: no tips).</summary>
        public int ToolTipDuration { get; set; }

        /// <summary>The editor the menu works on; null detaches it.</summary>
        public ScintillaWrapper TargetControlWrapper
        {
            get => _wrapper;
            set
            {
                if (_wrapper == value)
                    return;
                if (_wrapper != null)
                    Detach(_wrapper.Target);
                _wrapper = value;
                if (_wrapper != null)
                    Attach(_wrapper.Target);
            }
        }

        /// <summary>Attaches <paramref name="menu"/> to the editor <paramref name="target"/> (null menu: detaches this
        /// menu from it).</summary>
        public void SetAutocompleteMenu(Scintilla target, AutocompleteMenu menu)
        {
            if (menu == null)
            {
                if (_wrapper != null && _wrapper.Target == target)
                    TargetControlWrapper = null;
                return;
            }
            menu.TargetControlWrapper = target == null ? null : new ScintillaWrapper(target);
        }

        #endregion

        #region Entries

        /// <summary>The fixed entries (keywords).</summary>
        public void SetAutocompleteItems(IEnumerable<AutocompleteItem> items)
        {
            _items = items == null ? new List<AutocompleteItem>() : items.ToList();
        }

        /// <summary>Snippets by keyword (lower case): offered when the keyword is followed by a snippet
        /// character.</summary>
        public void SetSnippets(Dictionary<string, IList<AutocompleteItem>> snippets)
        {
            _snippets = snippets ?? new Dictionary<string, IList<AutocompleteItem>>();
        }

        /// <summary>Snippets worked out for what is being typed (e.g. "obj.move"), tried before the fixed
        /// ones; they replace the previous set.</summary>
        public void SetDynSnippets(Dictionary<string, IList<AutocompleteItem>> snippets)
        {
            _dynSnippets = snippets ?? new Dictionary<string, IList<AutocompleteItem>>();
        }

        /// <summary>Sets the entries of dynamic slot <paramref name="slot"/> (null: empties it); the slots' entries
        /// follow the fixed ones, by slot.</summary>
        public void SetUserDynMenus(int slot, IEnumerable<AutocompleteItem> items)
        {
            if (items == null)
                _userDynMenus.Remove(slot);
            else
                _userDynMenus[slot] = items.ToList();
        }

        private IEnumerable<AutocompleteItem> AllItems()
        {
            foreach (var item in _items)
                yield return item;
            foreach (var text in _plainItems)
                yield return new AutocompleteItem(text);
            foreach (var slot in _userDynMenus.Values)
                foreach (var item in slot)
                    yield return item;
        }

        #endregion

        #region Events

        /// <summary>An entry is about to be inserted.</summary>
        public event EventHandler<SelectingEventArgs> Selecting;

        /// <summary>An entry was inserted.</summary>
        public event EventHandler<SelectedEventArgs> Selected;

        #endregion

        #region Working

        private void Attach(Scintilla target)
        {
            target.CharAdded += OnCharAdded;
            target.KeyDown += OnTargetKeyDown;
            target.LostFocus += OnTargetLostFocus;
            target.MouseDown += OnTargetMouseDown;
        }

        private void Detach(Scintilla target)
        {
            Close();
            target.CharAdded -= OnCharAdded;
            target.KeyDown -= OnTargetKeyDown;
            target.LostFocus -= OnTargetLostFocus;
            target.MouseDown -= OnTargetMouseDown;
        }

        private void OnTargetLostFocus(object sender, EventArgs e)
        {
            if (!_list.Focused)
                Close();
        }

        private void OnTargetMouseDown(object sender, MouseEventArgs e) => Close();

        private void OnCharAdded(object sender, CharAddedEventArgs e)
        {
            if (_wrapper == null)
                return;
            ShowSyntaxTip();
            if (!AutoPopup)
            {
                Close();
                return;
            }
            string line = _wrapper.LineTextBeforeCaret();
            int caret = _wrapper.CaretPosition;
            char typed = (char)e.Char;

            // A snippet character after a keyword offers its snippets, replacing the keyword.
            if (Matches(SnippetSearchPattern, typed))
            {
                string before = Fragment(line.Substring(0, line.Length - 1));
                string word = before.TrimEnd('(').ToLowerInvariant();
                if (word.Length > 0 && (_dynSnippets.TryGetValue(word, out var snippets) || _snippets.TryGetValue(word, out snippets)) &&
                    snippets.Count > 0)
                {
                    // The snippet takes the place of the keyword and the character typed after it.
                    Show(caret - 1 - before.Length, snippets);
                    return;
                }
            }

            string fragment = Fragment(line);
            if (fragment.Length == 0 || !Matches(SearchPattern, typed))
            {
                Close();
                return;
            }
            var found = new List<AutocompleteItem>();
            int replaceFrom = caret - fragment.Length;
            foreach (var item in AllItems())
            {
                string part = item.Completes(fragment);
                if (string.IsNullOrEmpty(item.Text) || part == null || item is SnippetAutocompleteItem)
                    continue;
                if (part.Length > 0 && !item.Text.StartsWith(part, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (part.Length == 0 && !(item is MethodAutocompleteItem))
                    continue;
                if (string.Equals(item.Text, part, StringComparison.Ordinal))
                    continue;
                replaceFrom = caret - part.Length;
                found.Add(item);
            }
            if (found.Count == 0)
                Close();
            else
                Show(replaceFrom, found);
        }

        /// <summary>The word before the end of <paramref name="text"/>: its last characters that match the search
        /// pattern.</summary>
        private string Fragment(string text)
        {
            int start = text.Length;
            while (start > 0 && Matches(SearchPattern, text[start - 1]))
                start--;
            return text.Substring(start);
        }

        private static bool Matches(string pattern, char c)
        {
            return !string.IsNullOrEmpty(pattern) && Regex.IsMatch(c.ToString(), pattern);
        }

        private void Show(int replaceFrom, IEnumerable<AutocompleteItem> items)
        {
            var target = _wrapper.Target;
            var form = target.FindForm();
            if (form == null)
                return;
            _fragmentStart = replaceFrom;
            _list.BeginUpdate();
            _list.Items.Clear();
            foreach (var item in items)
                _list.Items.Add(item);
            _list.EndUpdate();
            _list.SelectedIndex = 0;
            _list.BackColor = _colors.BackColor;
            _list.ForeColor = _colors.ForeColor;

            int width = 200;
            using (var g = _list.CreateGraphics())
                foreach (AutocompleteItem item in _list.Items)
                    width = Math.Max(width, (int)g.MeasureString(item.Text, _list.Font).Width + 30);
            _list.Size = new Size(Math.Min(width, 600), _list.ItemHeight * Math.Min(_list.Items.Count, MaxVisibleItems) + 4);
            if (_list.Parent != form)
                form.Controls.Add(_list);
            _list.Location = form.PointToClient(_wrapper.CaretScreenPoint());
            _list.Visible = true;
            _list.BringToFront();
        }

        private void Close()
        {
            if (_list.Visible)
            {
                _list.Visible = false;
                _toolTip.Hide(_list);
            }
        }

        /// <summary>Inserts the chosen entry in place of the word typed.</summary>
        private void Choose()
        {
            if (!(_list.SelectedItem is AutocompleteItem item) || _wrapper == null)
                return;
            Close();
            Selecting?.Invoke(this, new SelectingEventArgs(item));
            _wrapper.ReplaceBeforeCaret(_fragmentStart, item.Text ?? string.Empty);
            Selected?.Invoke(this, new SelectedEventArgs(item));
            _wrapper.Target.Focus();
        }

        private void OnTargetKeyDown(object sender, KeyEventArgs e)
        {
            if (!_list.Visible)
                return;
            switch (e.KeyData)
            {
                case Keys.Up:
                    _list.SelectedIndex = Math.Max(0, _list.SelectedIndex - 1);
                    break;
                case Keys.Down:
                    _list.SelectedIndex = Math.Min(_list.Items.Count - 1, _list.SelectedIndex + 1);
                    break;
                case Keys.PageUp:
                    _list.SelectedIndex = Math.Max(0, _list.SelectedIndex - MaxVisibleItems);
                    break;
                case Keys.PageDown:
                    _list.SelectedIndex = Math.Min(_list.Items.Count - 1, _list.SelectedIndex + MaxVisibleItems);
                    break;
                case Keys.Enter:
                    Choose();
                    break;
                case Keys.Tab when AllowsTabKey:
                    Choose();
                    break;
                case Keys.Escape:
                    Close();
                    break;
                default:
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void ShowItemTip()
        {
            if (ToolTipDuration <= 0 || !_list.Visible || !(_list.SelectedItem is AutocompleteItem item))
                return;
            ShowTip(item, _list, new Point(_list.Width + 2, (_list.SelectedIndex - _list.TopIndex) * _list.ItemHeight));
        }

        /// <summary>Shows the tip of the keyword a line starts with, once the keyword is complete.</summary>
        private void ShowSyntaxTip()
        {
            if (ToolTipDuration <= 0 || string.IsNullOrEmpty(SyntaxTipPattern))
                return;
            string line = _wrapper.LineTextBeforeCaret();
            var match = Regex.Match(line, SyntaxTipPattern);
            if (!match.Success || match.Index + match.Length != line.Length)
                return;
            string word = line.Trim().TrimEnd('(', ';').Trim();
            var item = _items.FirstOrDefault(i => string.Equals(i.Text, word, StringComparison.OrdinalIgnoreCase));
            if (item == null)
                return;
            var target = _wrapper.Target;
            ShowTip(item, target, target.PointToClient(_wrapper.CaretScreenPoint()));
        }

        private void ShowTip(AutocompleteItem item, Control owner, Point at)
        {
            if (string.IsNullOrEmpty(item.ToolTipText) && string.IsNullOrEmpty(item.ToolTipTitle))
                return;
            _toolTip.ToolTipTitle = item.ToolTipTitle ?? string.Empty;
            _toolTip.Show(item.ToolTipText ?? string.Empty, owner, at, ToolTipDuration);
        }

        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            var item = (AutocompleteItem)_list.Items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (var back = new SolidBrush(selected ? _colors.SelectedBackColor : _colors.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            int x = e.Bounds.X + 2;
            if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
                e.Graphics.DrawImage(ImageList.Images[item.ImageIndex], x, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16);
            x += 20;
            TextRenderer.DrawText(e.Graphics, item.Text, _list.Font, new Point(x, e.Bounds.Y + 1),
                selected ? _colors.SelectedForeColor : _colors.ForeColor);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TargetControlWrapper = null;
                _toolTip.Dispose();
                _list.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
