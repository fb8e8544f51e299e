/*
 * Lists the devices held in the given EtherNet/IP document in a grid with a checkbox column, lets
 * the user tick up to 8, and on confirm replaces the document's device list with the ticked ones.
 * The constructor fills a table from stEipSlvCfgArr, binds it to the grid, and wires the check
 * editor and the two buttons. The CheckedChanged handler keeps _eipScanSlvRet in step with the
 * ticks by matching the focused row's IP text. Cancel leaves the document's list as it was.
 */
using DevExpress.XtraEditors;
using SyvaTia.Business;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DralaRa.EthernetIP
{
    public partial class EIPScanPage : XtraForm
    {
        System.Data.DataTable _scanData = new System.Data.DataTable();

        /// <summary>
        /// Devices ticked so far, in tick order; it becomes the document's list on confirm, and the
        /// handler refuses to grow it past 8.
        /// </summary>
        List<EIPDeviceInfo> _eipScanSlvRet = new List<EIPDeviceInfo>();
        EthernetIPDoc _ethernetIPDoc = new EthernetIPDoc();

        public EIPScanPage(EthernetIPDoc ethernetIPDoc)
        {
            InitializeComponent();
            // The empty document from the field initializer is replaced here, before
            // initScanResult reads stEipSlvCfgArr, so this order matters.
            _ethernetIPDoc = ethernetIPDoc;
            initScanResult();
            CenterToScreen();
        }



        private void initScanResult()
        {
            try
            {
                MinimizeBox = false;
                MaximizeBox = false;
                // These column names are also used to attach the check editor and to read the IP
                // cell in the handler, so they must stay the same.
                _scanData.Columns.Add(GlobalEthernetIP.IsSelectedName, typeof(Boolean));
                _scanData.Columns.Add(GlobalEthernetIP.IPAddress, typeof(System.String));

                foreach (EIPDeviceInfo slvCfg in _ethernetIPDoc.stEipSlvCfgArr)
                    _scanData.Rows.Add(new Object[]
                    { /* 当前选中 */false
                        /* IP 地址 */, slvCfg.cSlvDvcIPArr
                    });

                gridCtrScan.DataSource = _scanData;

                // One check editor is assigned to the selection column so that each click raises
                // CheckedChanged on that editor.
                gridCtrScan.RepositoryItems.Clear();
                var repositoryItemCheckEditSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                gridCtrScan.RepositoryItems.Add(repositoryItemCheckEditSelect);
                gridViewScan.Columns[GlobalEthernetIP.IsSelectedName].ColumnEdit = repositoryItemCheckEditSelect;
                repositoryItemCheckEditSelect.CheckedChanged += repositoryItemCheckEditSelect_CheckedChanged;

                UIHelper.GridviewSetting(gridViewScan);
                var columnList = new List<string>();
                columnList.Add(GlobalEthernetIP.IsSelectedName);
                UIHelper.IsEditMutiColumnData(gridViewScan, columnList, true);

                btnConfirm.Click += (s, e) =>
                {
                    this.DialogResult = DialogResult.Yes;
                    // The document's list is swapped for the ticked subset, which is empty if
                    // nothing was ticked, and DialogResult Yes tells the caller to use it.
                    _ethernetIPDoc.stEipSlvCfgArr = _eipScanSlvRet;
                    Close();
                };

                btnCancel.Click += (s, e) =>
                {
                    this.DialogResult = DialogResult.No;
                    Close();
                };
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }
        
        /// <summary>
        /// 勾选状态改变时，更新选中的从站列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemCheckEditSelect_CheckedChanged(object sender, EventArgs e)
        { 
            var currCheckEdit = (CheckEdit)sender;
            if (currCheckEdit == null)
                return;
            if (currCheckEdit.Checked)
            {
                
                // With 8 already ticked, a further tick is reset to unchecked and a warning shown,
                // so the list stays at 8.
                if(_eipScanSlvRet.Count ==8)
                {
                    currCheckEdit.Checked = false;
                    string strTip = string.Format(DTOTools.GTR("EtherNet/IP最大从站个数是{0}"), 8);
                    MessageBoxHelper.ShowDialogWarning(strTip, MessageBoxIcon.Warning);
                    return;
                }
            }
            try
            {
                // The focused row's IP string is the key into both lists; Find returns the first
                // entry whose IP matches.
                var currIP = gridViewScan.GetFocusedRowCellValue(GlobalEthernetIP.IPAddress).ToString();
                if (currCheckEdit.Checked)
                    _eipScanSlvRet.Add(_ethernetIPDoc.stEipSlvCfgArr.Find(item => item.cSlvDvcIPArr == currIP));
                else
                    _eipScanSlvRet.Remove(_eipScanSlvRet.Find(item => item.cSlvDvcIPArr == currIP));
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }
    }
}
