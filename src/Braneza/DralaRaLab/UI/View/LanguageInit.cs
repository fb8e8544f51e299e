/*
 * Lets the user pick a UI language. On load it fills the combo with the items the language
 * controller reports and preselects the one matching the system UI culture. On confirm it asks the
 * controller to switch to that item's code and restarts the application, showing the red error
 * label if no items exist or the switch fails.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DralaRa.Util;
using MelraLia;
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class LanguageInit : XtraForm
    {
        private string[] _args;
        private SimpleButton btnApply;
        private DefaultLookAndFeel defaultLookAndFeel;
        private ComboBoxEdit combLanguage;
        private LabelControl labError;

        public LanguageInit(string[] args)
        {
            _args = args;
            InitializeComponent();
        }

        private void LanguageInit_Load(object sender, EventArgs e)
        {
            MLanguageInfo language = MController.GetInstance().GetLanguage().GetLanguage();
            if (language == null || language.Items == null || language.Items.Count == 0)
            {
                labError.Visible = true;
                return;
            }

            // Keeps only the first two letters of the upper-cased culture name, e.g. "en-US"
            // becomes "EN", and compares it case-sensitively as a prefix of each item's Code.
            string currentLang = System.Globalization.CultureInfo.CurrentUICulture.Name.ToUpper();
            if (currentLang.Length > 2)
                currentLang = currentLang.Substring(0, 2);

            int curSelectIndex = -1;
            int index = 0;
            foreach (var item in language.Items)
            {
                combLanguage.Properties.Items.Add(item.Value);
                if (curSelectIndex == -1 && currentLang.Length > 0 && item.Value.Code.StartsWith(currentLang))
                {
                    curSelectIndex = index;
                }
                index++;
            }

            // Falls back to the first item when no code matches; the early return guarantees at
            // least one item.
            combLanguage.SelectedIndex = curSelectIndex > -1 ? curSelectIndex : 0;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            var info = combLanguage.SelectedItem as MLanguageItem;
            if (info == null)
                return;

            bool result = MController.GetInstance().GetLanguage().ChangeCurrentLanguage(info.Code);
            if (!result)
            {
                labError.Visible = true;
                return;
            }

            Tools.RestartRobotlab();
        }
    }
}
