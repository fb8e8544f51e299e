/*
 * Runs the receive (RPDO) and transmit (TPDO) grids of a CANopen slave page. Each PDO shows as a
 * bold header row, followed by its indented mapping rows, which share the header's value in the
 * hidden NoName column. Rows are loaded from GlobalCANopen's PDO list for the current node into
 * DataTables bound to the grids. Clicks, double clicks and the add, edit and delete buttons then
 * change the grid rows and the matching GlobalCANopen entries together. Adding or editing goes
 * through a CanOpenDataDictionary dialog whose callback checks the 64-bit and mapping-count
 * limits, reserves I/O addresses and updates the stored map.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    public partial class CanOpenSlaverPage : DevExpress.XtraEditors.XtraUserControl
    {
        #region 接收PDO区域
        /// <summary>
        /// Chooses the editor of the select column per row: header rows (title contains receivePdo
        /// after lowercasing) get the checkbox, mapping rows get nullEdit so no box is shown. Both
        /// items must already be in the grid's RepositoryItems for this to work.
        /// </summary>
        private void gridViewRPDO_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Column.FieldName == PDOSelectName)
            {
                string titleValue = view.GetRowCellValue(e.RowHandle, TitleName).ToString();
                if (string.IsNullOrEmpty(titleValue))
                {
                    // An empty title leaves the column's default editor in place.
                    return;
                }
                if (titleValue.ToLower().Contains(receivePdo))
                {
                    e.RepositoryItem = checkEdit;
                }
                else
                {
                    e.RepositoryItem = nullEdit;
                }
            }
        }

        /// <summary>
        /// Draws every cell of the RPDO grid: header rows are bold, the focused row uses the blue
        /// focus style, and all other rows get the RPDO background colour _colorG.
        /// </summary>
        private void gridViewRPDO_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string titleValue = view.GetRowCellValue(e.RowHandle, TitleName).ToString();
            if (string.IsNullOrEmpty(titleValue))
            {
                return;
            }
            if (titleValue.ToLower().Contains(receivePdo))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }

            if (view.FocusedRowHandle == e.RowHandle)
            {
                setFocusedRowAppearance(e);
            }
            else
            {
                e.Appearance.BackColor = _colorG;
            }
        }

        /// <summary>
        /// Shares setRowCellClick with the TPDO grid; the PdoType argument selects which buttons
        /// and which header marker are used.
        /// </summary>
        private void gridViewRPDO_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            GridView view = sender as GridView;

            setRowCellClick(PdoType.RPDO, view, e);
        }

        /// <summary>
        /// Only a double click on a PDO header row opens its property dialog; mapping rows ignore
        /// it.
        /// </summary>
        private void gridViewRPDO_DoubleClick(object sender, EventArgs e)
        {
            GridView view = sender as GridView;

            if (isClickedPDORow(view, receivePdo))
            {
                showPDOProperty(view, PdoType.RPDO);
            }
        }

        /// <summary>
        /// The focused row handle is handed to the dialog and comes back as model.rowIndex, where
        /// addPDOMapping inserts the new mapping right below it. The Add button is enabled only
        /// while a header row is focused, so this handle is a header row.
        /// </summary>
        private void simpleBtnAddRPDOMapping_Click(object sender, EventArgs e)
        {
            int curFocusedRowHandle = gridViewRPDO.FocusedRowHandle;
            using (CanOpenDataDictionary dataDirectory = new CanOpenDataDictionary(_iniFileProcess, PdoType.RPDO, DOHandlerType.Add, curFocusedRowHandle, addPDOMapping))
            {
                dataDirectory.ShowDialog();
            }
        }

        /// <summary>
        /// On a header row Edit shows the PDO's properties; on a mapping row it opens the data
        /// dictionary in Edit mode, with editPDOMapping as the callback for the changed entry.
        /// </summary>
        private void simpleBtnEditRPDOMapping_Click(object sender, EventArgs e)
        {
            int curFocusedRowHandle = gridViewRPDO.FocusedRowHandle;
            if(isClickedPDORow(gridViewRPDO, receivePdo))
            {
                showPDOProperty(gridViewRPDO, PdoType.RPDO);
            }
            else
            {
                using (CanOpenDataDictionary dataDirectory = new CanOpenDataDictionary(_iniFileProcess, PdoType.RPDO, DOHandlerType.Edit, curFocusedRowHandle, editPDOMapping))
                {
                    dataDirectory.ShowDialog();
                }
            }
        }

        /// <summary>
        /// deletePDOMapping decides from the focused row whether one mapping or the whole PDO is
        /// removed.
        /// </summary>
        private void simpleBtnDeleteRPDOMapping_Click(object sender, EventArgs e)
        {
            deletePDOMapping(PdoType.RPDO);
        }

        /// <summary>
        /// On a header row, Add is enabled and Delete follows GlobalCANopen.IsAllowDeletePDO. On a
        /// mapping row, Add is disabled and Delete is always enabled. The Edit button is not
        /// changed here.
        /// </summary>
        private void setRPDOEnableStatus(GridView view)
        {
            if (isClickedPDORow(view, receivePdo))
            {
                simpleBtnAddRPDOMapping.Enabled = true;
                if (GlobalCANopen.IsAllowDeletePDO)
                {
                    simpleBtnDeleteRPDOMapping.Enabled = true;
                }
                else
                {
                    simpleBtnDeleteRPDOMapping.Enabled = false;
                }
            }
            else
            {
                simpleBtnAddRPDOMapping.Enabled = false;
                simpleBtnDeleteRPDOMapping.Enabled = true;
            }
        }

        /// <summary>
        /// Same rules as setRPDOEnableStatus, applied to the TPDO buttons and the transPdo header
        /// marker.
        /// </summary>
        private void setTPDOEnableStatus(GridView view)
        {

            if (isClickedPDORow(view, transPdo))
            {
                simpleBtnAddTPDOMapping.Enabled = true;
                if (GlobalCANopen.IsAllowDeletePDO)
                {
                    simpleBtnDeleteTPDOMapping.Enabled = true;
                }
                else
                {
                    simpleBtnDeleteTPDOMapping.Enabled = false;
                }
            }
            else
            {
                simpleBtnAddTPDOMapping.Enabled = false;
                simpleBtnDeleteTPDOMapping.Enabled = true;
            }
        }

        #endregion


        #region 发送PDO区域

        /// <summary>
        /// Backing table of the TPDO grid; rows are in display order, a header row followed by its
        /// mapping rows.
        /// </summary>
        private DataTable tPDODt { get; set; }

        /// <summary>
        /// The order matters: the table must exist before initPDOFromController fills it, and it is
        /// bound to the grid only after it is filled. A node with no TPDO entries gets an empty
        /// bound table.
        /// </summary>
        private void initTPDO()
        {
            initTPDODt();

            // Only the first PDO entry whose nodeID matches the current node is used.
            CANopenPDO cANopen = GlobalCANopen.CANOpenPDOs.Where(s => s.nodeID == _curNodeId).FirstOrDefault();
            if (cANopen != null && cANopen.TPDO != null && cANopen.TPDO.Count > 0)
            {
                initPDOFromController(cANopen.TPDO, PdoType.TPDO);
            }
            initTPDOGridView();
        }

        /// <summary>
        /// Column order must match the value order of dt.Rows.Add in initPDOFromController: select
        /// flag, title, index, sub-index, length, number.
        /// </summary>
        private void initTPDODt()
        {
            tPDODt = new DataTable();
            tPDODt.Columns.Add(PDOSelectName, typeof(bool));
            tPDODt.Columns.Add(TitleName, typeof(string));
            tPDODt.Columns.Add(IndexName, typeof(string));
            tPDODt.Columns.Add(SubIndexName, typeof(string));
            tPDODt.Columns.Add(LengthName, typeof(string));
            // NoName holds the 1-based position of the PDO in the controller list and is copied to
            // each of its mapping rows, which lets deletePDO find them.
            tPDODt.Columns.Add(NoName, typeof(string));
        }

        private void initTPDOGridView()
        {
            gridControlTPDO.DataSource = tPDODt;
            gridViewTPDO.Columns[PDOSelectName].Width = 50;
            gridViewTPDO.Columns[TitleName].Width = 200;
            gridViewTPDO.Columns[IndexName].Width = 100;
            gridViewTPDO.Columns[SubIndexName].Width = 80;
            gridViewTPDO.Columns[LengthName].Width = 60;
            // NoName stays in the data but is hidden, since it only groups rows.
            gridViewTPDO.Columns[NoName].Visible = false;

            // Registers both editors with the grid so gridViewTPDO_CustomRowCellEdit can hand them
            // out per row.
            gridControlTPDO.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { checkEdit , nullEdit });

            gridviewSetting(gridViewTPDO);
        }

        /// <summary>
        /// Same as the RPDO handler, but uses the transPdo marker to spot header rows.
        /// </summary>
        private void gridViewTPDO_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Column.FieldName == PDOSelectName)
            {
                string titleValue = view.GetRowCellValue(e.RowHandle, TitleName).ToString();
                if (string.IsNullOrEmpty(titleValue))
                {
                    return;
                }
                if (titleValue.ToLower().Contains(transPdo))
                {
                    e.RepositoryItem = checkEdit;
                }
                else
                {
                    e.RepositoryItem = nullEdit;
                }
            }
        }

        /// <summary>
        /// Same drawing rules as the RPDO grid, with _colorR as the background of unfocused rows.
        /// </summary>
        private void gridViewTPDO_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string titleValue = view.GetRowCellValue(e.RowHandle, TitleName).ToString();
            if (string.IsNullOrEmpty(titleValue))
            {
                return;
            }
            if (titleValue.ToLower().Contains(transPdo))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }

            if (view.FocusedRowHandle == e.RowHandle)
            {
                setFocusedRowAppearance(e);
            }
            else
            {
                e.Appearance.BackColor = _colorR;
            }
        }

        private void gridViewTPDO_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            GridView view = sender as GridView;

            setRowCellClick(PdoType.TPDO, view, e);
        }

        /// <summary>
        /// Updates the button states on every click. Only a click in the select column of a header
        /// row toggles the PDO's valid flag. The grid is not editable, so the checkbox is flipped
        /// here with SetFocusedRowCellValue, together with the PDO and SDO valid flags in
        /// GlobalCANopen.
        /// </summary>
        private void setRowCellClick(PdoType pdoType, GridView view, RowCellClickEventArgs e)
        {
            // With no selected row there is no focused row to read, so nothing is done.
            if (view.GetSelectedRows().Length == 0)
            {
                return;
            }
            if (pdoType == PdoType.RPDO)
            {
                setRPDOEnableStatus(view);
            }
            else
            {
                setTPDOEnableStatus(view);
            }

            if (e.Column.FieldName != PDOSelectName || !isClickedPDORow(view, pdoType == PdoType.RPDO ? receivePdo : transPdo))
            {
                return;
            }
            string index = view.GetFocusedRowCellValue(IndexName).ToString();
            // The index cell shows the value made by To16SharpFromHex0x; dropping its first three
            // characters leaves the bare hex digits, which are then given the hex prefix for
            // lookups.
            if (!string.IsNullOrEmpty(index) && index.Length > 3)
            {
                index = index.Substring(3);
            }

            bool isSelected = (bool)view.GetFocusedRowCellValue(PDOSelectName);
            // Unchecking always goes through: the PDO is marked invalid and the SDO valid flag is
            // cleared.
            if (isSelected)
            {
                GlobalCANopen.UpdateCANopenPDOValid(_curNodeId, pdoType, index.AddHexPrefix(), !isSelected);
                view.SetFocusedRowCellValue(PDOSelectName, !isSelected);
                GlobalCANopen.UpdateCANopenSDOValid(_curNodeId, index.AddHexPrefix(), false, pdoType);
            }
            else
            {
                // Checking needs the node's stored PDO with this index to have at least one
                // mapping; otherwise a warning is shown and the box stays unchecked.
                CANopenPDO cANopen = GlobalCANopen.CANOpenPDOs.Where(p => p.nodeID == _curNodeId).FirstOrDefault();
                if (cANopen == null)
                {
                    return;
                }
                CANopen_PDO oneCANOpen = null;
                if (isClickedPDORow(view, receivePdo))
                {
                    oneCANOpen = cANopen.RPDO.Where(p => p.index == "0x" + index).FirstOrDefault();
                }
                else if (isClickedPDORow(view, transPdo))
                {
                    oneCANOpen = cANopen.TPDO.Where(p => p.index == "0x" + index).FirstOrDefault();
                }
                if (oneCANOpen == null || oneCANOpen.mapParams == null || oneCANOpen.mapParams.Count == 0)
                {
                    MessageBoxHelper.ShowDialogOK(UITools.GTR("PDO映射为空，禁止勾选PDO"), MessageBoxIcon.Warning);
                    return;
                }

                GlobalCANopen.UpdateCANopenPDOValid(_curNodeId, pdoType, index.AddHexPrefix(), !isSelected);
                view.SetFocusedRowCellValue(PDOSelectName, !isSelected);
                GlobalCANopen.UpdateCANopenSDOValid(_curNodeId, index.AddHexPrefix(), true, pdoType);
            }
        }

        /// <summary>
        /// Same as the RPDO double click: only header rows open the property dialog.
        /// </summary>
        private void gridViewTPDO_DoubleClick(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            if (isClickedPDORow(view, transPdo))
            {
                showPDOProperty(view, PdoType.TPDO);
            }
        }

        /// <summary>
        /// Same as the RPDO Add button, but for the TPDO grid and PdoType.TPDO.
        /// </summary>
        private void simpleBtnAddTPDOMapping_Click(object sender, EventArgs e)
        {
            int curFocusedRowHandle = gridViewTPDO.FocusedRowHandle;
            using (CanOpenDataDictionary dataDirectory = new CanOpenDataDictionary(_iniFileProcess, PdoType.TPDO, DOHandlerType.Add, curFocusedRowHandle, addPDOMapping))
            {
                dataDirectory.ShowDialog();
            }
        }

        /// <summary>
        /// Same branching as the RPDO Edit button, for the TPDO grid.
        /// </summary>
        private void simpleBtnEditTPDOMapping_Click(object sender, EventArgs e)
        {
            int curFocusedRowHandle = gridViewTPDO.FocusedRowHandle;
            if (isClickedPDORow(gridViewTPDO, transPdo))
            {
                showPDOProperty(gridViewTPDO, PdoType.TPDO);
            }
            else
            {
                using (CanOpenDataDictionary dataDirectory = new CanOpenDataDictionary(_iniFileProcess, PdoType.TPDO, DOHandlerType.Edit, curFocusedRowHandle, editPDOMapping))
                {
                    dataDirectory.ShowDialog();
                }
            }
        }

        private void simpleBtnDeleteTPDOMapping_Click(object sender, EventArgs e)
        {
            deletePDOMapping(PdoType.TPDO);
        }

        #endregion

        /// <summary>
        /// 界面优化设置
        /// </summary>
        private void gridviewSetting(GridView gridView)
        {
            // Clipboard, menus, filtering, sorting, editing and multi-select are all turned off.
            // Other methods rely on this: they treat the focused row as the single selected row,
            // and they use grid row handles directly as DataTable row positions, which matches
            // only while the rows cannot be sorted or filtered.
            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            //禁用列过滤
            gridView.OptionsCustomization.AllowFilter = false;
            //禁用查找面板
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;
            gridView.OptionsSelection.MultiSelect = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsBehavior.Editable = false;

            //关闭行宽度自动调整
            gridView.OptionsView.ColumnAutoWidth = false;
        }


        /// <summary>
        /// 初始化 IO mapping
        /// </summary>
        private void initIOMapping()
        {
            // The table is created whether or not it is filled.
            initIOMappingDt();
            //已经开启CANOpen 从站
            bool isOpen = GlobalCANopen.CANOpenPDOs.Where(p => p.nodeID == _curNodeId).FirstOrDefault() == null;
            // isOpen is true when GlobalCANopen holds no PDO entry for this node, so the I/O
            // mapping is filled and bound only when such an entry exists.
            if (!isOpen)
            {
                setIOMapFromController();
                initIOMappingGridView();
            }
        }

        #region IOMapping

        /// <summary>
        /// Backing table for the I/O mapping view, with variable, mapping, index/sub-index and
        /// length columns.
        /// </summary>
        private DataTable ioMappingDt { get; set; }

        private void initIOMappingDt()
        {
            ioMappingDt = new DataTable();
            ioMappingDt.Columns.Add(VariableName, typeof(string));
            ioMappingDt.Columns.Add(MappingName, typeof(string));
            ioMappingDt.Columns.Add(IndexSubName, typeof(string));
            ioMappingDt.Columns.Add(LengthName, typeof(string));
        }

        #endregion

        /// <summary>
        /// 设置焦点行的样式
        /// </summary>
        /// <param name="e"></param>
        private void setFocusedRowAppearance(RowCellCustomDrawEventArgs e)
        {
            // BackColor2 is set to the same colour as BackColor, so a gradient fill still draws as
            // one solid colour.
            e.Appearance.BackColor = Color.FromArgb(0, 140, 207);
            e.Appearance.BackColor2 = Color.FromArgb(0, 140, 207);
            e.Appearance.ForeColor = Color.White;
        }

        /// <summary>
        /// Looks up the stored PDO properties by the 0x form of the focused row's index. When none
        /// are found, no dialog is shown.
        /// </summary>
        private void showPDOProperty(GridView gridView, PdoType pdoType)
        {
            string index = gridView.GetFocusedRowCellValue(IndexName).ToString();
            string hexIndex = index.ToHex0xFrom16Sharp();
            PDOProperties pdoProperties = GlobalCANopen.GetPdoProperty(_curNodeId,pdoType,hexIndex);
            if(pdoProperties != null)
            {
                PDOPropertyModel model = new PDOPropertyModel();
                model.Name = hexIndex;
                model.PdoType = pdoType;
                model.NodeId = _curNodeId;
                // Same three-character prefix stripping as in setRowCellClick, leaving the bare
                // hex digits.
                model.Index = index.Substring(3);
                using (PDOProperty pdoProperty = new PDOProperty(model, pdoProperties))
                {
                    pdoProperty.ShowDialog();
                }
            }
        }

        /// <summary>
        /// A row counts as a PDO header when its lowercased title contains the given marker
        /// (receivePdo or transPdo). Mapping rows carry entry names instead, so they return false,
        /// as does an empty title.
        /// </summary>
        private bool isClickedPDORow(GridView view, string name)
        {
            string titleName = view.GetFocusedRowCellValue(TitleName).ToString();
            if (string.IsNullOrEmpty(titleName))
            {
                return false;
            }

            if (titleName.ToLower().Contains(name))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 添加PDO映射
        /// </summary>
        /// <param name="model"></param>
        private void addPDOMapping(PDOMappingUpdateModel model)
        {
            // Callback of the data dictionary dialog in Add mode; a null model means nothing is
            // added.
            if(model == null)
            {
                return;
            }
            GridView allGridView = gridViewRPDO;
            DataTable allShowDt = rPDODt;
            if (model.pdoType == PdoType.TPDO)
            {
                allGridView = gridViewTPDO;
                allShowDt = tPDODt;
            }
            // The PDO index is read from the focused row, which is the header row because Add is
            // enabled only there.
            string pdoIndex = allGridView.GetFocusedRowCellValue(IndexName).ToString();
            pdoIndex = pdoIndex.ToHex0xFrom16Sharp();
            // Example: if the PDO's mappings already take 6 bytes (48 bits), a 32-bit entry makes
            // 80 and is refused, while a 16-bit entry makes exactly 64 and is accepted.
            if (isPDOOutRange(model.pdoType, pdoIndex, Convert.ToInt32(model.length)))
            {
                MessageBoxHelper.ShowDialogOK(UITools.GTR("PDO映射参数长度超限(64)"), MessageBoxIcon.Warning);
                return;
            }
            // The count check runs after the length check, so an entry that breaks both limits
            // only reports the length warning.
            if (GlobalCANopen.GetMappingNum(_curNodeId, model.pdoType, pdoIndex) >= ComConst.PDOMaxMapCount)
            {
                MessageBoxHelper.ShowDialogOK("PDO映射参数个数超限(" + ComConst.PDOMaxMapCount + ")", MessageBoxIcon.Warning);
                return;
            }
            //同时选中pdo mapping
            allGridView.SetRowCellValue(model.rowIndex, PDOSelectName, true);

            //add mapping
            DataRow dr =allShowDt.NewRow();
            // Mapping rows keep the select cell false; only the header row's checkbox is shown and
            // used.
            dr[PDOSelectName] = false;
            // The fourEmpty prefix indents the entry under its header; later lookups compare names
            // after Trim, which removes it again.
            dr[TitleName] = fourEmpty + model.name;
            dr[IndexName] = model.index.Add16Sharp();
            dr[SubIndexName] = model.subIndex.Add16Sharp();
            dr[LengthName] = model.length;
            // Copying the header's NoName ties the new row to its PDO, so deletePDO removes it
            // together with the PDO.
            dr[NoName] = allGridView.GetRowCellValue(model.rowIndex, NoName);
            // Inserted directly below the header, so the newest mapping is listed first under its
            // PDO.
            allShowDt.Rows.InsertAt(dr, model.rowIndex + 1);

            // getIOMappingFromModel also reserves the I/O addresses it picks, so this runs only
            // after both limit checks have passed.
            IOMapping picklistValue = getIOMappingFromModel(model,model.pdoType);
            GlobalCANopen.AddCANopenPDOMap(_curNodeId, model.pdoType, pdoIndex, picklistValue, _iniFileProcess);

            // Keeps the stored count of mapped objects in line with the new number of mappings.
            UpdateSDONumOfMap(pdoIndex,model.pdoType);
        }

        /// <summary>
        /// Finds the mapping-parameter index that belongs to the PDO, counts the PDO's current
        /// mappings, and writes that count, formatted with ComConst.HexTwoCharacters and given the
        /// hex prefix, as the number of mapped objects. Callers pass the index either as shown in
        /// the grid or already in 0x form; only the count lookup converts it.
        /// </summary>
        private void UpdateSDONumOfMap(string pdoIndex,PdoType pdoType)
        {
            //添加或删除映射对象，影响映射个数
            string mapIndex = GlobalCANopen.GetMapindexFromPdoIndex(pdoIndex, pdoType);
            int num = GlobalCANopen.GetMappingNum(_curNodeId, pdoType, pdoIndex.ToHex0xFrom16Sharp());
            GlobalCANopen.UpdateSDONumOfMapped(_curNodeId, mapIndex, num.ToString(ComConst.HexTwoCharacters).AddHexPrefix());
        }

        /// <summary>
        /// 编辑PDO映射
        /// </summary>
        /// <param name="model"></param>
        private void editPDOMapping(PDOMappingUpdateModel model)
        {
            // Callback of the data dictionary dialog in Edit mode; a null model changes nothing.
            if(model == null)
            {
                return;
            }
            GridView allGridView = gridViewRPDO;
            if (model.pdoType == PdoType.TPDO)
            {
                allGridView = gridViewTPDO;
            }
            string oldName = (string)allGridView.GetRowCellValue(model.rowIndex, TitleName);
            // When the trimmed old title equals the new name, the method returns before any other
            // field is written.
            if (!string.IsNullOrEmpty(oldName) && oldName.Trim() == model.name)
            {
                return;
            }
            string pdoIndex = string.Empty;
            // Walks upward from the edited row to the nearest header row of this PDO type to find
            // which PDO owns the mapping; pdoIndex stays empty if no header lies above it.
            for (int n = model.rowIndex - 1; n >= 0; n--)
            {
                string rowName = ((string)allGridView.GetRowCellValue(n, TitleName)).ToLower();
                if (rowName.Contains(model.pdoType == PdoType.RPDO ? receivePdo : transPdo))
                {
                    pdoIndex = (string)allGridView.GetRowCellValue(n, IndexName);
                    break;
                }
            }
            // The length cell holds bits (initPDOFromController stores dataSize * 8), matching the
            // units of model.length.
            int oldlength = Convert.ToInt32((string)allGridView.GetRowCellValue(model.rowIndex, LengthName));
            pdoIndex = pdoIndex.ToHex0xFrom16Sharp();
            // Only the change in length is checked. Example: with 56 bits mapped, replacing a
            // 16-bit entry with a 32-bit one gives 56 + 16 = 72 and is refused, while replacing it
            // with an 8-bit one gives 48.
            if (isPDOOutRange(model.pdoType, pdoIndex, Convert.ToInt32(model.length) - oldlength))
            {
                MessageBoxHelper.ShowDialogOK(UITools.GTR("PDO映射参数长度超限(64)"), MessageBoxIcon.Warning);
                return;
            }
            allGridView.SetRowCellValue(model.rowIndex, TitleName, fourEmpty + model.name);
            allGridView.SetRowCellValue(model.rowIndex, IndexName, model.index.Add16Sharp());
            allGridView.SetRowCellValue(model.rowIndex, SubIndexName, model.subIndex.Add16Sharp());
            allGridView.SetRowCellValue(model.rowIndex, LengthName, model.length);
            // The stored map entry is found by its old trimmed name, so it needs both the owning
            // PDO and a non-empty old title; the mapping count does not change, so the SDO count
            // is not updated.
            if (!string.IsNullOrEmpty(pdoIndex) && !string.IsNullOrEmpty(oldName))
            {
                IOMapping picklistValue = getIOMappingFromModel(model, model.pdoType);
                GlobalCANopen.UpdateCANopenPDOMap(_curNodeId, model.pdoType, pdoIndex, oldName.Trim(), picklistValue);
            }
        }

        /// <summary>
        /// On a header row the whole PDO is removed, and only when GlobalCANopen.IsAllowDeletePDO
        /// allows it; otherwise nothing happens. On a mapping row only that mapping is removed.
        /// </summary>
        private void deletePDOMapping(PdoType pdoType)
        {
            GridView gridView = pdoType == PdoType.RPDO ? gridViewRPDO : gridViewTPDO;
            string titleName = pdoType == PdoType.RPDO ? receivePdo : transPdo;
            DataTable allShowDt = pdoType == PdoType.RPDO ? rPDODt : tPDODt;
            if (isClickedPDORow(gridView,titleName))
            {
                if (GlobalCANopen.IsAllowDeletePDO)
                {
                    deletePDO(pdoType);
                }
                return;
            }
            int rowIndex = gridView.FocusedRowHandle;
            string name = (string)gridView.GetFocusedRowCellValue(TitleName);
            string pdoIndex = string.Empty;
            int pdoRowIndex = 0;
            // Finds the owning header row above the focused mapping and keeps its position, so it
            // can be unchecked if no mappings remain.
            for (int n = rowIndex - 1; n >= 0; n--)
            {
                string rowName = ((string)gridView.GetRowCellValue(n, TitleName)).ToLower();
                if (rowName.Contains(titleName))
                {
                    pdoIndex = (string)gridView.GetRowCellValue(n, IndexName);
                    pdoRowIndex = n;
                    break;
                }
            }
            // Rows above the removed one keep their positions, so pdoRowIndex still points at the
            // header afterwards.
            allShowDt.Rows.RemoveAt(rowIndex);

            if (!string.IsNullOrEmpty(pdoIndex) && !string.IsNullOrEmpty(name))
            {
                GlobalCANopen.DeleteCANopenPDOMap(_curNodeId, pdoType, pdoIndex.ToHex0xFrom16Sharp(), name.Trim());
                int num = GlobalCANopen.GetMappingNum(_curNodeId, pdoType, pdoIndex.ToHex0xFrom16Sharp());
                // A PDO with no mappings left is unchecked in the grid, matching the rule in
                // setRowCellClick that an empty PDO cannot be checked.
                if (num == 0)
                {
                    gridView.SetRowCellValue(pdoRowIndex, PDOSelectName, false);
                }

                UpdateSDONumOfMap(pdoIndex, pdoType);
            }
        }

        /// <summary>
        /// Removes a PDO's header row together with its mapping rows from the table, then deletes
        /// the PDO from GlobalCANopen and updates the mapped-object count.
        /// </summary>
        private void deletePDO(PdoType pdoType)
        {
            GridView gridView = pdoType == PdoType.RPDO ? gridViewRPDO : gridViewTPDO;
            DataTable allShowDt = pdoType == PdoType.RPDO ? rPDODt : tPDODt;
            int titleRindex = gridView.FocusedRowHandle;
            string index = (string)gridView.GetFocusedRowCellValue(IndexName);
            string noIndex = (string)gridView.GetFocusedRowCellValue(NoName);
            // Checks at most the eight rows below the header, from the bottom up, removing those
            // with the same NoName. Going downward means each removal only shifts rows that were
            // already checked, so the remaining positions stay valid.
            for (int n = titleRindex + 8; n > titleRindex; n--)
            {
                string rowName = (string)gridView.GetRowCellValue(n, NoName);
                if (rowName == noIndex)
                {
                    allShowDt.Rows.RemoveAt(n);
                }
            }

            // The header is removed last; its position is unchanged because only rows below it
            // were removed.
            allShowDt.Rows.RemoveAt(titleRindex);
            if (!string.IsNullOrEmpty(index))
            {
                GlobalCANopen.DeleteCANOpenOnePDO(_curNodeId, pdoType, index.ToHex0xFrom16Sharp());

                //删除PDO配置，需要把上一个PDO对象的映射对象个数清零
                UpdateSDONumOfMap(index, pdoType);
            }
        }

        /// <summary>
        /// Turns the dialog model into an IOMapping. Each call reserves an I/O range in
        /// GlobalCANopen as a side effect.
        /// </summary>
        private IOMapping getIOMappingFromModel(PDOMappingUpdateModel model,PdoType pdoType)
        {
            EDSModel edsModel = new EDSModel();
            edsModel.DataLength = model.length;
            edsModel.ParameterName = model.name;
            edsModel.Index = model.index;
            edsModel.SubIndex = model.subIndex;

            // An RPDO receives data into the controller, so its entries take free output I/O. A
            // TPDO's entries take free input I/O. The entry starts the first free run long enough
            // for all its bytes.
            int startIO = CANopenSlaverHelper.getFirstSuitableIOAddr(edsModel, pdoType);
            IOMapping IOModel = CANopenSlaverHelper.GetIOMapping(edsModel, pdoType, startIO);

            //新增的IO映射占用新通道
            GlobalCANopen.AddUsedIOAddress(pdoType, IOModel.startAddr, IOModel.dataSize);

            // The returned mapping carries the reserved start address and size that GlobalCANopen
            // stores with the PDO entry.
            return IOModel;
        }

        /// <summary>
        /// 判断添加或是编辑PDO映射参数，该一个PDO映射参数是否超出64位
        /// </summary>
        /// <param name="pdoType"></param>
        /// <param name="pdoIndex"></param>
        /// <param name="addLength"></param>
        /// <returns></returns>
        private bool isPDOOutRange(PdoType pdoType, string pdoIndex, int addLength)
        {
            // GetMappingLength is multiplied by 8 so it can be compared in bits with the entry
            // lengths.
            int mapLength = GlobalCANopen.GetMappingLength(_curNodeId, pdoType, pdoIndex) * 8;
            return mapLength + addLength > 64;
        }

        /// <summary>
        /// Rebuilds the grid table for one PDO type from the controller's list, replacing any
        /// earlier rows.
        /// </summary>
        private void initPDOFromController(List<CANopen_PDO> models, PdoType pdoType)
        {
            DataTable dt = rPDODt;
            if (pdoType == PdoType.TPDO)
            {
                dt = tPDODt;
            }

            dt.Rows.Clear();
            for (int i = 0; i < models.Count; i++)
            {
                string index = models[i].index.To16SharpFromHex0x();
                string name = models[i].name;
                bool valid = models[i].valid;
                // Header row: sub-index and length stay empty, and NoName is the 1-based list
                // position, e.g. the second PDO gets 2.
                dt.Rows.Add(valid, name, index, empty, empty, i + 1);
                if(models[i].mapParams == null)
                {
                    continue;
                }
                foreach (IOMapping picklist in models[i].mapParams)
                {
                    // Mapping rows copy the header's valid flag and NoName, and show the length in
                    // bits: an entry with dataSize 2 shows 16.
                    dt.Rows.Add(valid, fourEmpty + picklist.name, picklist.index.To16SharpFromHex0x(), picklist.subIndex.To16SharpFromHex0x(), picklist.dataSize * 8, i + 1);
                }
            }
        }
    }
}
