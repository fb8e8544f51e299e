/*
 * Lets the user pick up to four additional reference points, each with a use flag and a tool from
 * Tool[0] to Tool[15], and shows the selected point's tool frame as read-only X, Y, Z, A, B, C
 * values. The grid edits a local DataTable. RefreshView fills that table from the presenter's
 * temporary buffers reached through _baseView, and SaveData checks the rows and writes them back.
 * Choosing a tool copies that tool's frame from the controller into a shared 24-element buffer,
 * six values per point. Clicking a row or toggling its check box shows the frame for the focused
 * row.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.Data;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Drawing;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InterferenceToolSetView_MTCPPanel : UserControl, InterferenceZoneSubView
    {        
        /// <summary>
        /// The nested chain _baseView._baseView._presenter leads to the two buffers this panel
        /// reads and writes: _interferToolTmp for use flags and tool numbers, and
        /// _interferToolMTCPToolParamTmp for the frames.
        /// </summary>
        InterferenceToolSetView _baseView = null;       
        /// <summary>
        /// Columns are named by the translated captions below, and GridViewSet looks grid columns
        /// up by the same strings, so a caption and its column name must stay identical.
        /// </summary>
        public DataTable _MTCPDataTable = new DataTable();        
        public string _columnCaption_IsUsed = DTOTools.GTR("使用");
        public string _columnCaption_Description = DTOTools.GTR("名称");
        public string _columnCaption_ToolNo = DTOTools.GTR("工具");
        public string _appendixRefPoint = DTOTools.GTR("附加参考点");
        public RepositoryItemCheckEdit _checkEdit = null;
        public RepositoryItemComboBox _comboBox = null;

        public InterferenceToolSetView_MTCPPanel(InterferenceToolSetView baseView)
        {
            // The designer controls must exist before BindMaskRule walks them and before
            // GridViewSet binds the grid.
            InitializeComponent();
            _baseView = baseView;
            
            this.BindMaskRule(this);

            WidgetsTableBuild();
            GridViewSet();
        }

        /// <summary>
        /// Walks the control tree depth first and gives every TextEdit a numeric mask with three
        /// decimals. It recurses into any other control so that editors nested in the layout panel
        /// are reached.
        /// </summary>
        private void BindMaskRule(Control container)
        {
            foreach (Control ctrl in container.Controls)
            {
                var textBox = ctrl as TextEdit;
                if (textBox != null)
                {
                    textBox.Properties.Mask.MaskType = MaskType.Numeric;
                    textBox.Properties.Mask.EditMask = "n3";
                }
                else
                {
                    this.BindMaskRule(ctrl);
                }
            }
        }

        /// <summary>
        /// Builds the four-row table. Every row starts unused, is named 附加参考点1 to 附加参考点4, and is
        /// set to Tool[0]. The shared editors are created here and assigned to columns later in
        /// GridViewSet.
        /// </summary>
        private void WidgetsTableBuild() 
        {
            try
            {
                _MTCPDataTable.Rows.Clear();
                _MTCPDataTable.Columns.Clear();
                _MTCPDataTable.Columns.Add(_columnCaption_IsUsed, typeof(System.Boolean));
                _MTCPDataTable.Columns.Add(_columnCaption_Description, typeof(string));
                _MTCPDataTable.Columns.Add(_columnCaption_ToolNo, typeof(string));
                for(int i = 0; i < 4; i++)
                {
                    _MTCPDataTable.Rows.Add(new object[] { false, string.Format("{0}{1}", _appendixRefPoint, i + 1), "Tool[0]" });
                }

                _checkEdit = new RepositoryItemCheckEdit();
                _checkEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
                _checkEdit.CheckedChanged += _checkEdit_CheckedChanged;
                _comboBox = new RepositoryItemComboBox();
                _comboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                // Items are added in tool-number order, so a combo box index equals its tool
                // number; _comboBox_SelectedIndexChanged relies on this when it passes
                // SelectedIndex as the tool id.
                for (int i = 0; i < 16; i++)
                {
                    _comboBox.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem { Value = string.Format("Tool[{0}]", i) });
                }
                _comboBox.SelectedIndexChanged += _comboBox_SelectedIndexChanged;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Uses the focused row handle directly as a DataTable row index. Sorting, grouping and
        /// filtering are switched off in the designer, so handles 0 to 3 match table rows 0 to 3.
        /// </summary>
        private void _comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _MTCPDataTable.Rows[gridView_MTCP.FocusedRowHandle][gridView_MTCP.FocusedColumn.FieldName] = ((ComboBoxEdit)sender).SelectedItem.ToString();
            UpdateToolParam(gridView_MTCP.FocusedRowHandle,Convert.ToUInt16(((ComboBoxEdit)sender).SelectedIndex));
        }

        /// <summary>
        /// 当选中框值改变时，更新页面
        /// </summary>
        private void _checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            ShowToolParam(gridView_MTCP.FocusedRowHandle);
        }

        /// <summary>
        /// Only clicks that land inside a row show that row's frame. Clicks on the header or on
        /// empty space are ignored.
        /// </summary>
        private void gridControl_MTCP_MouseClick(object sender, MouseEventArgs e)
        {
            GridHitInfo info = gridView_MTCP.CalcHitInfo(e.Location);
            if (info.InRow)
            {
                int index = gridView_MTCP.FocusedRowHandle;
                ShowToolParam(index);
            }
        }

        /// <summary>
        /// 绑定表格
        /// </summary>
        private void GridViewSet()
        {
            gridControl_MTCP.DataSource = _MTCPDataTable;
            gridView_MTCP.Columns[_columnCaption_IsUsed].ColumnEdit = _checkEdit;
            gridView_MTCP.Columns[_columnCaption_ToolNo].ColumnEdit = _comboBox;
            gridView_MTCP.Columns[_columnCaption_Description].OptionsColumn.AllowEdit = false;
            // With the designer width of 414 these become 41, 186 and 186 pixels.
            gridView_MTCP.Columns[_columnCaption_IsUsed].Width = (int)(this.gridControl_MTCP.Size.Width * 0.1);
            gridView_MTCP.Columns[_columnCaption_Description].Width = (int)(this.gridControl_MTCP.Size.Width * 0.45);
            gridView_MTCP.Columns[_columnCaption_ToolNo].Width = (int)(this.gridControl_MTCP.Size.Width * 0.45);
        }

        /// <summary>
        /// 从控制器信息重新加载界面
        /// </summary>
        public int RefreshView()
        {
            try
            {
                // Fixed size, the frame of the first point, and a rebind of the grid are applied
                // before the rows are loaded from the presenter buffer.
                this.Size = new Size(560, 225);
                ShowToolParam(0);
                GridViewSet();
                for (int i = 0; i < 4; i++)
                {
                    // Copies the use flag and tool number for all four points. A stored tool
                    // number of 3 becomes the text "Tool[3]", which the combo box can show.
                    _MTCPDataTable.Rows[i][_columnCaption_IsUsed] = _baseView._baseView._presenter._interferToolTmp.stMTcpBox.u16IsUse[i];
                    _MTCPDataTable.Rows[i][_columnCaption_ToolNo] = string.Format("Tool[{0}]", _baseView._baseView._presenter._interferToolTmp.stMTcpBox.u16ToolNum[i]);
                }
                return 0;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return -1;
            }
        }

        /// <summary>
        /// 数据保存
        /// </summary>
        /// <param name="checkFlag">关闭页面的时候不用检查工具信息</param>
        public int SaveData(bool checkFlag=true)
        {
            try
            {
                //工具坐标系一致性检查
                if (CheckToolParam() != 0&checkFlag)
                {
                    UpdateToolParamAll();
                    XtraMessageBox.Show(DTOTools.GTR("注意: 附加参考点工具参数已更新"));
                    return -1;
                }
                bool flag =false;
                for (int i = 0; i < 4; i++)
                {
                    if(Convert.ToUInt16(_MTCPDataTable.Rows[i][_columnCaption_IsUsed]) == 1)
                    {
                        flag = true;
                        break;
                    }
                }
                // Saving with checks on needs at least one used point.
                if(flag== false&checkFlag)
                {
                    Logger.PrintTranslatedError("保存末端监测对象失败: 没有选中的附加点");
                    XtraMessageBox.Show(DTOTools.GTR("保存末端监测对象失败: 没有选中的附加点"));
                    return -1;
                }
                //值检查
                for (int i = 0; i < 4; i++)
                {
                    // Gets the number back from the cell text: "Tool[12]" becomes "12]" after
                    // dropping the five-character prefix, and "12" after dropping the closing
                    // bracket.
                    string toolName = _MTCPDataTable.Rows[i][_columnCaption_ToolNo].ToString().Substring(5);
                    toolName = toolName.Substring(0, toolName.Length - 1);
                    ushort no = Convert.ToUInt16(toolName);
                    ushort used = Convert.ToUInt16(_MTCPDataTable.Rows[i][_columnCaption_IsUsed]);
                    if ((no < 0 || no >= MController.GetInstance().GetTool().GetCount() || (used != 0 && used != 1))&checkFlag)
                    {
                        Logger.PrintTranslatedError("附加点配置有误");
                        XtraMessageBox.Show(DTOTools.GTR("附加点配置有误"));
                        return -1;
                    }
                    // A used point must refer to a tool whose RobHold flag is set. Unused points
                    // skip this lookup.
                    if(used != 0)
                    {
                        M_ToolData t = new M_ToolData();
                        MController.GetInstance().GetTool().GetToolParam(no, ref t);
                        if(t.RobHold == false&checkFlag)
                        {
                            Logger.PrintError(DTOTools.GTR("保存末端监测对象失败: 使用了非夹持工具: Tool{0}").Replace("{0}",no.ToString()));
                            XtraMessageBox.Show(DTOTools.GTR("保存末端监测对象失败: 使用了非夹持工具: Tool{0}").Replace("{0}", no.ToString()));
                            return -1;
                        }                        
                    }
                    _baseView._baseView._presenter._interferToolTmp.stMTcpBox.u16IsUse[i] = used;
                    _baseView._baseView._presenter._interferToolTmp.stMTcpBox.u16ToolNum[i] = no;
                }                 
                return 0;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return -1;
            }
        }

        /// <summary>
        /// 根据Tool编号更新工具信息
        /// </summary>
        private void UpdateToolParam(int rowId, ushort toolId)
        {
            // When the controller lookup fails, an error is logged and shown, and the buffer and
            // display are left unchanged.
            M_ToolData t = new M_ToolData();
            bool reuslt = MController.GetInstance().GetTool().GetToolParam(toolId, ref t);            
            if (!reuslt)
            {
                Logger.PrintTranslatedError("附加点配置有误");
                XtraMessageBox.Show(DTOTools.GTR("附加点配置有误"));
                return;
            }
            // Row r owns slots r*6 to r*6+5, so the third point (row 2) receives the tool frame in
            // slots 12 to 17.
            for (int i = 0; i < 6; i++)
            {
                _baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[i + rowId * 6] = t.TFrame.Data[i];
            }
            ShowToolParam(rowId);
        }

        /// <summary>
        /// 检查附加参考点的工具信息与列表是否一致
        /// </summary>
        public int CheckToolParam()
        {
            // Returns -1 as soon as any of the 24 buffered values differs from the controller's
            // tool frame by more than 0.0009, and 0 when all of them agree.
            M_ToolData t = new M_ToolData();
            for (int i = 0; i < 4; i++)
            {
                string toolName = _MTCPDataTable.Rows[i][_columnCaption_ToolNo].ToString().Substring(5);
                toolName = toolName.Substring(0, toolName.Length - 1);
                ushort no = Convert.ToUInt16(toolName);                               
                bool reuslt = MController.GetInstance().GetTool().GetToolParam(no, ref t);
                for (int j = 0; j < 6; j++)
                {
                    if (Math.Abs(_baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[j + i * 6] - t.TFrame.Data[j]) > 0.0009)
                    {                       
                        return -1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 更新附加参考点的工具信息与列表一致
        /// </summary>
        private void UpdateToolParamAll()
        {
            // Overwrites all four six-value blocks with the frames of the tools currently chosen
            // in the table, then shows the first point.
            M_ToolData t = new M_ToolData();
            for (int i = 0; i < 4; i++)
            {                
                string toolName = _MTCPDataTable.Rows[i][_columnCaption_ToolNo].ToString().Substring(5);
                toolName = toolName.Substring(0, toolName.Length - 1);
                ushort no = Convert.ToUInt16(toolName);               
                bool reuslt = MController.GetInstance().GetTool().GetToolParam(no, ref t);                
                for (int j = 0; j < 6; j++)
                {
                    _baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[j + i * 6] = t.TFrame.Data[j];
                }
            }
            ShowToolParam(0);
        }

        /// <summary>
        /// 显示对应序列的工具坐标系
        /// </summary>
        /// <param name="index"></param>
        private void ShowToolParam(int index)
        {
            // Row handles outside 0 to 3, such as a negative handle when no row is focused, leave
            // the display unchanged.
            if(index < 0 || index > 3)
            {
                return;
            }
            // The label shows a 1-based point number, so row 0 reads as 附加参考点1.
            labelControl_TFrame.Text = DTOTools.GTR("工具坐标系(TFrame) : 附加参考点{0}").Replace("{0}", (index + 1).ToString());
            // The offsets 0 to 5 within a row's block map to X, Y, Z, A, B and C in that order,
            // each shown with three decimals.
            textEdit_TX.Text = _baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[0 + index * 6].ToString("0.000");
            textEdit_TY.Text = _baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[1 + index * 6].ToString("0.000");
            textEdit_TZ.Text = _baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[2 + index * 6].ToString("0.000");
            textEdit_TA.Text = _baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[3 + index * 6].ToString("0.000");
            textEdit_TB.Text = _baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[4 + index * 6].ToString("0.000");
            textEdit_TC.Text = _baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[5 + index * 6].ToString("0.000");
        }
    }
}
