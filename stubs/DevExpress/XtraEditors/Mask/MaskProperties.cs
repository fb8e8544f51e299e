// Stand-in for DevExpress.XtraEditors.Mask.MaskProperties (DevExpress WinForms): the input mask of a text editor.
// Numeric masks ("f3", "d", "n0", ...) accept a number; RegEx masks accept text that the whole expression matches
// once the characters it forces next are added, except that a numeric format given as the expression ("d",
// "########0.000") is taken as that numeric mask; a text typed into a RegEx mask must still be able to grow into a
// match (CanGrowToMatch).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>Whether the text fits the mask (blank text fits when IgnoreMaskBlank is set).</summary>
        public bool IsMatch(string text) => Complete(text) != null;

        /// <summary>The text as the mask takes it, a RegEx mask's forced characters completed as its auto-complete shows
        /// them ("120" of "\d{3}\.\d*" is "120."); null when it does not fit.</summary>
        public string Complete(string text)
        {
            text = text ?? "";
            if (MaskType == MaskType.None) return text;
            if (text.Length == 0) return IgnoreMaskBlank ? text : null;
            if (MaskType == MaskType.Numeric)
            {
                if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out _)
                    && !decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out _))
                    return null;
                // Integer formats ("d", "n0", "f0") take no fraction.
                string m = (EditMask ?? "").Trim().ToLowerInvariant();
                bool integer = m.StartsWith("d") || m == "n0" || m == "f0" || m == "0" || m.StartsWith("#") && !m.Contains(".");
                return !integer || text.IndexOfAny(new[] { '.', ',' }) < 0 ? text : null;
            }
            if (MaskType == MaskType.RegEx)
            {
                if (string.IsNullOrEmpty(EditMask)) return text;
                if (Regex.IsMatch(EditMask, @"^(d|#*0*(\.0+)?)$"))
                    return new MaskProperties { MaskType = MaskType.Numeric, EditMask = EditMask }.Complete(text);
                try
                {
                    // The characters the mask forces next (a line break among them) are completed first.
                    for (int n = 0; n < 16; n++)
                    {
                        if (Regex.IsMatch(text, "^(?:" + EditMask + ")$")) return text;
                        var forced = Enumerable.Range(32, 95).Prepend('\n').Select(c => text + (char)c).Where(t => RegexPrefix.CanGrowToMatch(EditMask, t)).Take(2).ToList();
                        if (AutoComplete == AutoCompleteType.None || forced.Count != 1) return null;
                        text = forced[0];
                    }
                    return null;
                }
                catch (ArgumentException) { return text; }
            }
            return text;
        }

        /// <summary>Whether the text typed so far can still become a match of a RegEx mask (a numeric format given as the
        /// expression takes the characters of a number).</summary>
        public bool CanGrowToMatch(string text)
        {
            if (MaskType != MaskType.RegEx || string.IsNullOrEmpty(EditMask)) return true;
            if (Regex.IsMatch(EditMask, @"^(d|#*0*(\.0+)?)$")) return (text ?? "").All(AcceptsNumericChar);
            return RegexPrefix.CanGrowToMatch(EditMask, text);
        }

        /// <summary>Whether a typed character may go into a numeric field (digits, sign, separators).</summary>
        public bool AcceptsNumericChar(char c)
        {
            if (char.IsControl(c) || char.IsDigit(c)) return true;
            return c == '-' || c == '+' || c == '.' || c == ',' ||
                   CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(c) >= 0;
        }
    }
}
