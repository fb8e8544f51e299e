// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit (DevExpress WinForms): the settings of a
// text editor: input mask, display/edit formats, length, password char, null prompt.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private string nullValuePrompt = "";

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            MaskSettings = new MaskSettings(Mask);
        }

        public MaskProperties Mask { get; set; }
        public MaskSettings MaskSettings { get; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool UseMaskAsDisplayFormat { get => Mask.UseMaskAsDisplayFormat; set => Mask.UseMaskAsDisplayFormat = value; }
        public bool BeepOnError { get => Mask.BeepOnError; set => Mask.BeepOnError = value; }
        public DefaultBoolean AllowNullInput { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }

        public int MaxLength
        {
            get => maxLength;
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public char PasswordChar
        {
            get => passwordChar;
            set { passwordChar = value; OnPropertiesChanged(); }
        }

        public string NullValuePrompt
        {
            get => nullValuePrompt;
            set { nullValuePrompt = value ?? ""; OnPropertiesChanged(); }
        }

        public override BaseEdit CreateEditor() => new TextEdit(this);

        /// <summary>The text to show for a value: by the display format, or the value's own text.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(DisplayFormat.FormatString))
                return DisplayFormat.GetDisplayText(value);
            return value.ToString();
        }
    }
}
