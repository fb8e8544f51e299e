/*
 * Per-channel controls of the EtherCAT slave page are switched on or off by name and index, the
 * value column of a grid gets a right-click menu for changing its number base, and the page's
 * components are released on disposal. The menu items share the field currentBaseType: each
 * conversion is given the base the column is in now and updates the field only when it succeeds.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using SyvaTia.Model;
using Braneza.DralaRaLab.DTO.Core;
using System.Windows.Forms;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATSlavePage : UserControl
    {
        /// <summary>
        /// Each control is found by its base name plus index, searching child controls recursively.
        /// So a control with every looked-up name and the expected type must exist for this index:
        /// otherwise [0] or the cast result throws.
        /// </summary>
        private void unenableControls(bool isCheck, int index)
        {
            // Only the AD and DA device types change anything; any other _type leaves every
            // control as it is.
            if (this._type == ECATDevType.EtherCAT_AD)
            {
                ((this.Controls.Find("comboBoxTransMode" + index, true)[0] as ComboBoxEdit) as Control).Enabled = isCheck;
                ((this.Controls.Find("comboBoxFilterParam" + index, true)[0] as ComboBoxEdit) as Control).Enabled = isCheck;
                ((this.Controls.Find("checkOverrunFlag" + index, true)[0] as CheckEdit) as Control).Enabled = isCheck;
                ((this.Controls.Find("checkBrokenFlag" + index, true)[0] as CheckEdit) as Control).Enabled = isCheck;
                ((this.Controls.Find("checkPeakHold" + index, true)[0] as CheckEdit) as Control).Enabled = isCheck;
                // When an AD channel is disabled, its three flag boxes are also cleared, so a
                // disabled channel never keeps a set flag. The DA branch has no such step and
                // keeps its current values.
                if (!isCheck)
                {
                    (this.Controls.Find("checkOverrunFlag" + index, true)[0] as CheckEdit).Checked = isCheck;
                    (this.Controls.Find("checkBrokenFlag" + index, true)[0] as CheckEdit).Checked = isCheck;
                    (this.Controls.Find("checkPeakHold" + index, true)[0] as CheckEdit).Checked = isCheck;
                }
            }
            else if (this._type == ECATDevType.EtherCAT_DA)
            {
                ((this.Controls.Find("comboBoxTransMode" + index, true)[0] as ComboBoxEdit) as Control).Enabled = isCheck;
                (this.Controls.Find("radioToZero" + index, true)[0] as RadioButton).Enabled = isCheck;
                (this.Controls.Find("radioMaintain" + index, true)[0] as RadioButton).Enabled = isCheck;
                (this.Controls.Find("radioPresets" + index, true)[0] as RadioButton).Enabled = isCheck;
                ((this.Controls.Find("textAnalogQuantity" + index, true)[0] as TextEdit) as Control).Enabled = isCheck;
                (this.Controls.Find("numericDigitalquantity" + index, true)[0] as NumericUpDown).Enabled = isCheck;
            }
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView view = sender as GridView;
            // Only row menus get the base items; column or group menus stay unchanged.
            if (e.MenuType != GridMenuType.Row)
                return;
            // A null column means the click was not on a cell, so the items appear only on cells
            // of the column named GlobalEtherCAT.ValueName.
            if (e.HitInfo.Column == null || e.HitInfo.Column.FieldName != GlobalEtherCAT.ValueName)
                return;
            if (e.Menu is GridViewMenu)
            {
                DXMenuItem item = new DXMenuItem(DTOTools.GTR("二进制"));
                item.Click += (s, arg) =>
                {
                    // The current base is passed along with the target. currentBaseType changes
                    // only when the conversion reports true, so a failed conversion leaves it
                    // matching the base the column still shows.
                    bool ret = EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.BIN, currentBaseType);
                    if (ret)
                        currentBaseType = (int)IBaseType.BIN;
                };
                DXMenuItem item1 = new DXMenuItem(DTOTools.GTR("十进制"));
                item1.Click += (s, arg) =>
                {
                    bool ret = EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.DEC, currentBaseType);
                    if (ret)
                        currentBaseType = (int)IBaseType.DEC;
                };
                DXMenuItem item2 = new DXMenuItem(DTOTools.GTR("十六进制"));
                item2.Click += (s, arg) =>
                {
                    bool ret = EtherCATHelper.ConvertColumnDataToBase(view, (int)IBaseType.HEX, currentBaseType);
                    if (ret)
                        currentBaseType = (int)IBaseType.HEX;
                };
                e.Menu.Items.Add(item);
                e.Menu.Items.Add(item1);
                e.Menu.Items.Add(item2);
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in both cases, after components.
            base.Dispose(disposing);
        }
    }
}
