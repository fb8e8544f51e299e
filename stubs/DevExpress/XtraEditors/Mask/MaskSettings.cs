// Stand-in for DevExpress.XtraEditors.Mask.MaskSettings (DevExpress WinForms): the key/value form of a text
// editor's mask (Set("mask", ...), Set("MaskManagerType", typeof(...)), ...). The keys that define the mask are
// passed on to the editor's MaskProperties; the rest are kept.
using System;
using System.Collections.Generic;
using DevExpress.Data.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskSettings
    {
        private readonly MaskProperties mask;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public MaskSettings(MaskProperties mask) { this.mask = mask; }

        public void Set(string key, object value)
        {
            values[key] = value;
            switch (key)
            {
                case "mask":
                    mask.EditMask = value as string ?? "";
                    break;
                case "MaskManagerType":
                    if (value as Type == typeof(NumericMaskManager)) mask.MaskType = MaskType.Numeric;
                    else if (value as Type == typeof(RegExpMaskManager)) mask.MaskType = MaskType.RegEx;
                    break;
                case "allowBlankInput":
                case "ignoreMaskBlank":
                    if (value is bool b) mask.IgnoreMaskBlank = b;
                    break;
                case "showPlaceholders":
                    if (value is bool s) mask.ShowPlaceHolders = s;
                    break;
                case "placeholder":
                    if (value is char c) mask.PlaceHolder = c;
                    else if (value is string str && str.Length > 0) mask.PlaceHolder = str[0];
                    break;
                case "saveLiterals":
                    if (value is bool l) mask.SaveLiteral = l;
                    break;
            }
        }

        public object Get(string key) => values.TryGetValue(key, out object v) ? v : null;
    }
}
