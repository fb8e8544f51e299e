/*
 * Shows the PDO-to-IO mapping of the node in _curNodeId in a DevExpress grid, and provides a debug
 * panel for SDO reads, SDO writes and NMT commands. setIOMapFromController reads the node's RPDO
 * and TPDO entries from GlobalCANopen into ioMappingDt as one summary row per PDO, each followed
 * by one indented row per mapped object. Double-clicking a summary row opens
 * CanOpenSetMappingParameter, whose callback UpdateVariableValue rewrites those rows and pushes
 * the new addresses back to GlobalCANopen. The debug panel takes its index and sub-index lists
 * from the ini data read in initDebugInfo, serializes each request to JSON and sends it through
 * the current robot's field-bus configuration. Every hex/decimal conversion depends on comDataBase
 * item 0 being hex and item 1 being decimal.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    public partial class CanOpenSlaverPage : DevExpress.XtraEditors.XtraUserControl
    {
        #region IO映射表格功能实现
        /// <summary>
        /// Binding comes before the width settings because the named columns are looked up on the
        /// grid view after it has taken the table as its source.
        /// </summary>
        private void initIOMappingGridView()
        {
            gridControlIOMapping.DataSource = ioMappingDt;
            //列宽设置
            gridViewIOMapping.Columns[VariableName].Width = 260;
            gridViewIOMapping.Columns[MappingName].Width = 200;
            gridViewIOMapping.Columns[IndexSubName].Width = 100;
            gridViewIOMapping.Columns[LengthName].Width = 60;
            //表格样式设置
            gridviewSetting(gridViewIOMapping);
        }

        private void setIOMapFromController()
        {
            // Rows are cleared first, so a node without a PDO entry leaves an empty grid rather
            // than the previous node's mapping.
            ioMappingDt.Rows.Clear();
            // Only the first entry with a matching nodeID is used.
            var item = (GlobalCANopen.CANOpenPDOs.Where(p => p.nodeID == _curNodeId)).FirstOrDefault();
            if (item == null)
            {
                return;
            }
            // Each PDO's object rows are added straight after its summary row; UpdateVariableValue
            // relies on that adjacency when it walks the rows below a summary row.
            foreach (CANopen_PDO row in item.RPDO)
            {
                setIOMappingDt(row, PdoType.RPDO);
            }
            foreach (CANopen_PDO row in item.TPDO)
            {
                setIOMappingDt(row, PdoType.TPDO);
            }
        }

        /// <summary>
        /// Adds the rows for one PDO: a summary row with the address range, the PDO's map name, its
        /// index and its total length in bits, then one row per mapped object whose variable and
        /// name cells start with fourEmpty, so they read as children of the summary row.
        /// </summary>
        private void setIOMappingDt(CANopen_PDO item, PdoType pdoType)
        {
            try
            {
                IOMappingModel pdo = item.mapModel;
                String name = pdo.mapName;
                // Hex prefixes are shown in 16# notation, so "0x1600" becomes "16#1600"; the
                // double-click handler and UpdateVariableValue strip this notation again.
                String index = pdo.index != null ? pdo.index.Replace("0x", "16#") : pdo.index;

                // A PDO with no mapped objects adds no rows at all, not even a summary row.
                if (item.mapParams != null && item.mapParams.Count > 0)
                {
                    // dataSize counts bytes, so objects of 1 and 2 bytes sum to 3, and the row
                    // shows 24 bits.
                    int length = item.mapParams.Sum(m => m.dataSize);
                    String variableString = getVariable(item, pdoType);
                    ioMappingDt.Rows.Add(variableString, name, index, (length * 8));
                    foreach (IOMapping param in item.mapParams)
                    {
                        // Index and sub-index are joined, so "0x6000" and "0x01" become
                        // "16#6000:01".
                        String indexSubIndex = param.index.Replace("0x", "16#") + ":" + param.subIndex.Replace("0x", "");
                        ioMappingDt.Rows.Add(fourEmpty + param.variable, fourEmpty + param.name, indexSubIndex, (param.dataSize * 8));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is only logged, and any rows already added for this PDO stay in the
                // table.
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the summary label from the first object's start address to the last byte of the
        /// last object. Example: first startAddr 4 and last startAddr 6 with dataSize 2 give last =
        /// 7, so an RPDO shows "OutB4...OutB7" and a TPDO shows "InB4...InB7". The caller only
        /// calls this when mapParams is not empty.
        /// </summary>
        private String getVariable(CANopen_PDO item, PdoType pdoType)
        {
            int start = item.mapParams[0].startAddr;
            int count = item.mapParams.Count;
            int last = item.mapParams[count - 1].startAddr + item.mapParams[count - 1].dataSize - 1;
            String variable = pdoType == PdoType.RPDO ? "OutB" : "InB";
            return variable + start.ToString() + "..." + variable + last.ToString();
        }

        /// <summary>
        /// Draws each cell: rows whose mapping name contains receiveMapping or transmitMapping are
        /// bold, the focused row gets the focus style, and every other row is coloured by its
        /// variable text.
        /// </summary>
        private void gridViewIOMapping_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            String mappingName = view.GetRowCellValue(e.RowHandle, MappingName).ToString();
            if (String.IsNullOrEmpty(mappingName))
            {
                return;
            }
            // Bold is set before the focus check, so it also applies to the focused row.
            if (mappingName.ToLower().Contains(receiveMapping) || mappingName.ToLower().Contains(transmitMapping))
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
            var variable = view.GetRowCellValue(e.RowHandle, VariableName);
            if (variable == null)
            {
                return;
            }
            if (view.FocusedRowHandle == e.RowHandle)
            {
                setFocusedRowAppearance(e);
                return;
            }
            // The test ignores case, so both summary cells and indented child cells beginning with
            // "OutB" get _colorG. Cells with "InB" and empty variable cells get _colorR.
            if (variable.ToString().ToLower().Contains("out"))
            {
                e.Appearance.BackColor = _colorG;
            }
            else
            {
                e.Appearance.BackColor = _colorR;
            }
        }
        /// <summary>
        /// 双击Variable属性，设置行对应的变量信息
        /// </summary>
        private void gridViewIOMapping_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (sender == null)
                {
                    return;
                }
                GridView gridView = sender as GridView;
                // Rows without a mapping name are ignored. Only names containing receiveMapping or
                // transmitMapping open the dialog; any other row does nothing.
                String mappingName = gridView.GetFocusedRowCellValue(MappingName).ToString();
                int rowIndex = gridView.FocusedRowHandle;
                if (String.IsNullOrEmpty(mappingName))
                {
                    return;
                }
                // The length cell holds bits, as written by setIOMappingDt; if the text does not
                // parse, dataLength stays 0.
                String strLength = gridView.GetFocusedRowCellValue(LengthName).ToString();
                int dataLength = 0;
                int.TryParse(strLength, out dataLength);
                // ComConst.StartAddrIOMapping is used only when the variable cell is empty;
                // otherwise the number is read from the cell.
                int startAddr = ComConst.StartAddrIOMapping;
                String variableString = gridView.GetFocusedRowCellValue(VariableName).ToString();
                if (!string.IsNullOrEmpty(variableString))
                {
                    // Only the text before "..." is kept and its letters are removed, so
                    // "OutB4...OutB7" yields 4. A failed int.TryParse writes 0 into startAddr, so
                    // a cell like "OutB4,OutB5" gives 0, not the default.
                    int ellipsisIndex = variableString.IndexOf("...");
                    if (ellipsisIndex != -1)
                    {
                        variableString = variableString.Substring(0, ellipsisIndex);
                    }
                    int.TryParse(Regex.Replace(variableString, "[a-z]", "", RegexOptions.IgnoreCase), out startAddr);
                }
                IOMappingSettingModel model = new IOMappingSettingModel()
                {
                    mappingName = mappingName,
                    index = gridView.GetFocusedRowCellValue(IndexSubName).ToString().ToHex0xFrom16Sharp(),
                    rowIndex = rowIndex,
                    dataLength = dataLength,
                    startAddr = startAddr
                };
                // The two branches differ only in pdoType; both show the dialog modally with
                // UpdateVariableValue as its callback.
                if (mappingName.ToLower().Contains(receiveMapping))
                {
                    model.pdoType = PdoType.RPDO;
                    using (CanOpenSetMappingParameter cosmp = new CanOpenSetMappingParameter(model, UpdateVariableValue))
                    {
                        cosmp.ShowDialog();
                    }
                }
                else if (mappingName.ToLower().Contains(transmitMapping))
                {
                    model.pdoType = PdoType.TPDO;
                    using (CanOpenSetMappingParameter cosmp = new CanOpenSetMappingParameter(model, UpdateVariableValue))
                    {
                        cosmp.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Applies the dialog's result. model.rowIndex is the summary row, and the rows after it
        /// are taken to be that PDO's objects in order.
        /// </summary>
        private void UpdateVariableValue(IOMappingUpdateModel model)
        {
            if (model == null) return;
            List<IOMapping> maps = new List<IOMapping>();
            DataRow dr = gridViewIOMapping.GetDataRow(model.rowIndex);
            // Example: mappingType "OutB", startAddr 10 and num 4 set the summary cell to
            // "OutB10...OutB13".
            dr[VariableName] = model.mappingType + model.startAddr.ToString() + "..." + model.mappingType + (model.startAddr + model.num - 1).ToString();
            // The summary row's index is read now because dr is reused for the child rows below.
            String strIndexSub = dr[IndexSubName].ToString();

            int length = model.lengthAll;
            int lengthAll = 0;
            int startAddr = model.startAddr;

            List<int> startAddrOlds = new List<int>();
            List<int> startAddrNews = new List<int>();
            // New addresses run from startAddr for num entries. Old addresses, from StartAddOld
            // for the same count, are listed only when isUpdate is set, and both lists go to
            // GlobalCANopen.UpdateUsedIO.
            for (int i = startAddr; i < startAddr + model.num; i++)
            {
                startAddrNews.Add(i);
            }
            if (model.isUpdate)
            {
                for (int i = model.StartAddOld; i < model.StartAddOld + model.num; i++)
                {
                    startAddrOlds.Add(i);
                }
            }
            GlobalCANopen.UpdateUsedIO(model.pdoType, startAddrOlds, startAddrNews);
            // Child rows are walked until their summed lengths reach lengthAll or num rows have
            // been visited. eachCount is bits per address, lengthAll / num; with 32 and 4 it is 8.
            // A 16-bit child then takes two addresses, giving "OutB10,OutB11" after the indent,
            // and the next child starts at 12.
            for (int i = 1; i < model.num + 1; i++)
            {
                if (lengthAll >= length)
                {
                    break;
                }
                dr = gridViewIOMapping.GetDataRow(i + model.rowIndex);
                String strLength = dr[LengthName].ToString();
                int dataLength = 0;
                int.TryParse(strLength, out dataLength);
                lengthAll += dataLength;
                int eachCount = model.lengthAll / model.num;
                String newVariableString = string.Empty + fourEmpty;
                for (int j = 0; j < dataLength / eachCount; j++)
                {
                    if (j == dataLength / eachCount - 1)
                    {
                        newVariableString += (model.mappingType + (startAddr + j).ToString());
                    }
                    else
                    {
                        newVariableString += (model.mappingType + (startAddr + j).ToString() + ",");
                    }
                }
                dr[VariableName] = newVariableString;
                // dataSize here is this child's address count, and both variable and name lose the
                // fourEmpty indent.
                maps.Add(new IOMapping() { startAddr = startAddr, dataSize = dataLength / eachCount, variable = newVariableString.Trim(), name = dr[MappingName].ToString().Trim() });
                startAddr = startAddr + dataLength / eachCount;
            }

            // With no index in the summary row, the grid and the used-IO lists have already been
            // changed, but the PDO mapping in GlobalCANopen is not updated.
            if (String.IsNullOrEmpty(strIndexSub))
            {
                return;
            }
            strIndexSub = strIndexSub.StartsWith("16#") ? strIndexSub.Substring(3) : strIndexSub;
            // The hex index is reduced by 512: "16#1600" becomes 0x1600 = 5632, minus 512 gives
            // 5120, formatted "1400" and sent as "0x1400".
            String index = (Convert.ToInt32(strIndexSub, 16) - 512).ToString("X");
            GlobalCANopen.UpdatePDOMapping(_curNodeId, model.pdoType, "0x" + index, maps);
        }
        #endregion 数据表格功能实现

        #region 调试功能从区域
        /// <summary>
        /// Prepares the debug panel: the base combo gets hex then decimal, and the index combo gets
        /// the object indexes from _iniFileProcess, sorted by key. The sorted dictionary is kept in
        /// the indexes field so comIndex_SelectedIndexChanged can look up sub-indexes. When no
        /// indexes come back, the index combo keeps its earlier items.
        /// </summary>
        private void initDebugInfo()
        {
            try
            {
                comDataBase.Properties.Items.Clear();
                textData.Text = string.Empty;
                textLength.ReadOnly = true;
                comIndex.Properties.DropDownRows = 20;
                comDataBase.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                List<String> dataBaseType = new List<string>();
                // The order matters: the read, write and base-switch handlers treat SelectedIndex
                // 1 as decimal and 0 as hex.
                dataBaseType.Add(UITools.GTR("十六进制"));
                dataBaseType.Add(UITools.GTR("十进制"));
                foreach (String item in dataBaseType)
                {
                    comDataBase.Properties.Items.Add(item);
                }
                comDataBase.SelectedIndex = 0;
                Dictionary<String, List<String>> indexes = _iniFileProcess.GetIndexesFromSectionObjects();
                if (indexes != null && indexes.Count > 0)
                {
                    indexes = indexes.OrderBy(r => r.Key).ToDictionary(r => r.Key, r => r.Value);
                    this.indexes = indexes;
                    edsIndexes = indexes.Keys.Select(item => item.ToString()).ToList();
                    comIndex.Properties.Items.Clear();
                    foreach (String index in edsIndexes)
                    {
                        comIndex.Properties.Items.Add(index);
                    }
                    comIndex.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        private void comIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                String strIndex = comIndex.SelectedItem.ToString();
                comSubIndex.Properties.Items.Clear();
                // A selected index that is missing from indexes throws, and the exception is only
                // logged.
                foreach (String item in indexes[strIndex])
                {
                    comSubIndex.Properties.Items.Add(item);
                }
                // Going through -1 makes the selection change even when item 0 was already
                // selected, so the length is recomputed for the new list;
                // comSubIndex_SelectedIndexChanged skips the -1 step.
                comSubIndex.SelectedIndex = -1;
                comSubIndex.SelectedIndex = 0;
                setTextDataEmpty();
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        private void comSubIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comSubIndex.SelectedIndex == -1)
                {
                    return;
                }
                String stringIndex = comIndex.SelectedItem.ToString();
                String stringSubIndex = comSubIndex.SelectedItem.ToString();
                // Looks up a section named like "1018sub1". If it yields a length of 0, the plain
                // index section is read instead.
                String section = stringIndex + "sub" + stringSubIndex;
                int dataLength = _iniFileProcess.ReadDataLength(section);
                if (dataLength == 0)
                {
                    section = stringIndex;
                    dataLength = _iniFileProcess.ReadDataLength(section);
                }
                // Integer division by 8 shows 16 as 2, and any value below 8 as 0.
                textLength.Text = (dataLength / 8).ToString();
                setTextDataEmpty();
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }
        /// <summary>
        /// SDO读请求
        /// </summary>
        private void simpleBtnRSDO_Click(object sender, EventArgs e)
        {
            textData.Text = string.Empty;
            textResult.Text = string.Empty;
            StringBuilder sb = new StringBuilder();
            try
            {
                // Reads within 2 seconds of the last read are refused. The timestamp is stored
                // before the connection and length checks, so an attempt that fails those checks
                // still restarts the wait. Reads and writes keep separate timestamps.
                if ((DateTime.Now - lastReadDateTime).TotalSeconds <= 2)
                {
                    FieldBusLogger.PrintTranslatedMessage("请求太频繁，请间隔2s再请求！");
                    return;
                }
                lastReadDateTime = DateTime.Now;

                if (!_controller.IsConnected())
                {
                    FieldBusLogger.PrintTranslatedError(ComConst.ControllerOffLine);
                    return;
                }
                int legnth = 0;
                if (!int.TryParse(textLength.Text, out legnth))
                {
                    MessageBoxHelper.ShowDialogOK(UITools.GTR("字节长度有误"), UITools.GTR("错误提示"), MessageBoxIcon.Error);
                    return;
                }
                // SdoType 1 marks a read. The node comes from spinEditNodeID, not _curNodeId, and
                // Data is left empty.
                String sendData = JsonConvert.SerializeObject(new CANopenSdoDebug()
                {
                    NodeId = Convert.ToInt32(spinEditNodeID.Value),
                    SdoType = 1,
                    Index = comIndex.SelectedItem.ToString(),
                    SubIndex = comSubIndex.SelectedItem.ToString(),
                    Size = legnth,
                    Data = ""
                }, Formatting.None);
                sb.AppendLineCustom(UITools.GTR("读SDO请求数据为：{0}").Replace("{0}", sendData));
                object outData = new object();
                // GetData fills outData through ref. On a false return only the failure text is
                // shown, and textData stays empty.
                if (_controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg().GetData(sendData, FieldBusNwParaType.CanOpenSDODebug, ref outData))
                {
                    String responseData = outData.ToString();
                    // Anything after the last '}' is cut off before deserializing. With no '}' the
                    // string becomes empty, no model is produced, and textData stays empty.
                    int index = responseData.LastIndexOf('}');
                    String tempData = responseData.Substring(0, index + 1);
                    sb.AppendLineCustom(UITools.GTR("读SDO响应数据为：{0}").Replace("{0}", tempData));
                    var model = JsonConvert.DeserializeObject<CANopenSdoDebug>(tempData);
                    if (model != null)
                    {
                        // Data arrives as hex text. In decimal mode it is parsed in base 16, so
                        // "1A" shows 26, and eight-digit values from "80000000" upward come out
                        // negative.
                        if (comDataBase.SelectedIndex == 1)
                        {
                            textData.Text = (Convert.ToInt32(model.Data, 16)).ToString();
                        }
                        else
                        {
                            textData.Text = model.Data;
                        }
                    }
                }
                else
                {
                    textResult.Text = UITools.GTR("通讯失败");  
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
            finally
            {
                // The log receives whatever was gathered, which is empty text after an early
                // return.
                LogHelper.LogMessage(sb.ToString());
            }
        }

        /// <summary>
        /// SDO写请求
        /// </summary>
        private void simpleBtnWSDO_Click(object sender, EventArgs e)
        {
            textResult.Text = string.Empty;
            StringBuilder sb = new StringBuilder();
            try
            {
                // Same 2-second rule as reads, but timed with lastWriteDateTime.
                if ((DateTime.Now - lastWriteDateTime).TotalSeconds <= 2)
                {
                    FieldBusLogger.PrintTranslatedMessage("请求太频繁，请间隔2s再请求！");
                    return; 
                }
                lastWriteDateTime = DateTime.Now;

                if (!_controller.IsConnected())
                {
                    FieldBusLogger.PrintTranslatedError(ComConst.ControllerOffLine);
                    return;
                }
                int legnth = 0;
                if (!int.TryParse(textLength.Text, out legnth))
                {
                    MessageBoxHelper.ShowDialogOK(UITools.GTR("字节长度有误"), UITools.GTR("错误提示"), MessageBoxIcon.Exclamation);
                    return;
                }
                String data = textData.Text;
                // In decimal mode the entry is converted to lowercase hex of at least two digits,
                // so 10 is sent as "0a" and 300 as "12c". In hex mode the text is sent as typed.
                if (comDataBase.SelectedIndex == 1)
                {
                    data = Convert.ToInt32(textData.Text).ToString("x2");
                }
                // SdoType 0 marks a write.
                String sendData = JsonConvert.SerializeObject(new CANopenSdoDebug()
                {
                    NodeId = Convert.ToInt32(spinEditNodeID.Value),
                    SdoType = 0,
                    Index = comIndex.SelectedItem.ToString(),
                    SubIndex = comSubIndex.SelectedItem.ToString(),
                    Size = legnth,
                    Data = data,
                }, Formatting.None);
                sb.AppendLine(UITools.GTR("写SDO请求数据为：{0}").Replace("{0}", sendData));
                if (_controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg().SendData(sendData, FieldBusNwParaType.CanOpenSDODebug))
                {
                    textResult.Text = UITools.GTR("写SDO成功");
                }
                else
                {
                    textResult.Text = UITools.GTR("写SDO失败");
                }
            }
            catch (Exception ex)
            {
                // Errors are added to the request text in sb and logged together in finally;
                // textResult stays empty for them.
                sb.AppendLine(ex.ToString());
            }
            finally
            {
                LogHelper.LogMessage(sb.ToString());
            }
        }

        /// <summary>
        /// 索引或子索引改变时，将值缓冲区值清空
        /// </summary>
        private void setTextDataEmpty()
        {
            textData.Text = string.Empty;
        }

        /// <summary>
        /// 启动节点命令
        /// </summary>
        private void simpleBtnStartNode_Click(object sender, EventArgs e)
        {
            // Each NMT button passes its own caption, so the success or failure message names that
            // button.
            writeNMTCmd(NMTCmdName.START, simpleBtnStartNode.Text);
        }

        /// <summary>
        /// 停止节点命令
        /// </summary>
        private void simpleBtnStopNode_Click(object sender, EventArgs e)
        {
            writeNMTCmd(NMTCmdName.STOP, simpleBtnStopNode.Text);
        }
        /// <summary>
        /// 预运行命令
        /// </summary>
        private void simpleBtnPreRun_Click(object sender, EventArgs e)
        {
            writeNMTCmd(NMTCmdName.PRE_OPERATE, simpleBtnPreRun.Text);
        }
        /// <summary>
        /// 重启节点命令
        /// </summary>
        private void simpleBtnRestartNode_Click(object sender, EventArgs e)
        {
            writeNMTCmd(NMTCmdName.RESET_NODE, simpleBtnRestartNode.Text);
        }
        /// <summary>
        /// 重启通讯命令
        /// </summary>
        private void simpleBtnRestartComm_Click(object sender, EventArgs e)
        {
            writeNMTCmd(NMTCmdName.RESET_COMM, simpleBtnRestartComm.Text);
        }
        /// <summary>
        /// 写入NMT调试命令
        /// </summary>
        private void writeNMTCmd(String cmdName, String titleName)
        {
            try
            {
                // Unlike the SDO buttons, NMT commands have no time limit between sends.
                if (!_controller.IsConnected())
                {
                    FieldBusLogger.PrintTranslatedError(ComConst.ControllerOffLine);
                    return;
                }
                String data = JsonConvert.SerializeObject(new CANopenNMTDebug()
                {
                    NodeId = Convert.ToInt32(spinEditNodeID.Value),
                    Cmd = cmdName
                }, Formatting.None);
                if (_controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg().SendData(data, FieldBusNwParaType.CanOpenNMTCmdDebug))
                {
                    FieldBusLogger.PrintTranslatedMessage(titleName + UITools.GTR("成功！"));
                }
                else
                {
                    FieldBusLogger.PrintTranslatedError(titleName + UITools.GTR("失败！"));
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Converts the data box to the newly chosen base. Index 0 means the text was decimal and
        /// becomes hex ("255" → "ff"); index 1 means it was hex and becomes decimal ("ff" → "255").
        /// Empty text is left alone, and text that does not parse in the old base throws, is logged
        /// and stays unchanged.
        /// </summary>
        private void comDataBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(textData.Text))
            {
                return;
            }
            try
            {
                if (comDataBase.SelectedIndex == 0)
                {
                    textData.Text = Convert.ToInt32(textData.Text).ToString("x2");
                }
                else
                {
                    textData.Text = (Convert.ToInt32(textData.Text, 16)).ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }
        #endregion 调试相关区域
        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
