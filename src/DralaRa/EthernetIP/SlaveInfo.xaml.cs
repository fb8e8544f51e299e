/*
 * A DevExpress user control that shows one InfoModel as a grid of name, colon and value labels
 * built by the designer code; InitUI replaces the value labels' designer-set text.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering.Templates;
using Braneza.DralaRaLab.BLL.Core;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyvaTia.Business;

namespace DralaRa.EthernetIP
{
    public partial class SlaveInfo : XtraUserControl
    {
        public SlaveInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call only after the constructor has built the labels; a null info throws on its first
        /// read, before any label changes.
        /// </summary>
        public void InitUI(InfoModel info)
        {
            this.labelName.Text = info.InfoName;
            this.labelVendor.Text = info.Vendor;
            this.labelGroup.Text = info.GroupValue;
            this.labelType.Text = info.TypeValue;
            this.labelID.Text = info.IDValue;
            this.labelVersion.Text = info.Version;
            this.labelDescription.Text = info.Description;

        }
    }
}
