/*
 * Lets the user choose, for four additional reference points, whether each point is used and which
 * controller tool supplies its frame, and shows the six frame values of the selected point
 * read-only. A four-row DataTable bound to a DevExpress grid holds the user's choices. The stored
 * use flags, tool numbers and the 24 frame values live in the presenter's temporary structs,
 * reached through `_baseView._baseView._presenter`. RefreshView copies the stored values into the
 * table, a combo change pulls that tool's frame from the controller into the presenter array, and
 * SaveData validates the table against the controller and writes it back. The constructor's order
 * matters: GridViewSet looks up columns by caption and attaches the editors that WidgetsTableBuild
 * creates, so it must run after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The panel keeps no frame values of its own. Every read and write of use flags, tool numbers
    /// and frame positions goes through the parent view chain to the presenter's temporary structs.
    /// </summary>
    public class SP_InterferenceToolSetView_MTCPPanel : UserControl, InterferenceZoneSubView
    {
        #region Member
        /// <summary>
        /// 父视图
        /// </summary>
        SP_InterferenceToolSetView _baseView = null;

        /// <summary>
        /// 附加参考点参数
        /// </summary>
        public DataTable _MTCPDataTable = new DataTable();
        /// <summary>
        /// These translated captions are also the DataTable column names. Every `Columns[...]` and
        /// `Rows[i][...]` lookup in this class uses these same fields as keys.
        /// </summary>
        public readonly string _columnCaption_IsUsed      = DTOTools.GTR("使用");
        public readonly string _columnCaption_Description = DTOTools.GTR("名称");
        public readonly string _columnCaption_ToolNo      = DTOTools.GTR("工具");  
        /// <summary>
        /// Row descriptions are this text followed by the point number 1 to 4.
        /// </summary>
        public readonly string _appendixRefPoint          = DTOTools.GTR("附加参考点");
        /// <summary>
        /// This stays null until WidgetsTableBuild creates it. GridViewSet then attaches it to the
        /// IsUsed column.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _checkEdit = null;  
        /// <summary>
        /// Created in WidgetsTableBuild and attached to the ToolNo column by GridViewSet.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox _comboBox = null;
        #endregion

        #region InitSelt
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="baseView">父视图</param>
        public SP_InterferenceToolSetView_MTCPPanel(SP_InterferenceToolSetView baseView)
        {
            // 初始化组件
            this.InitializeComponent();

            // 初始化父视图
            _baseView = baseView;
            // 绑定显示规则
            this.BindMaskRule(this);
            // 面板组件构建
            this.WidgetsTableBuild();
            // 绑定网格视图
            this.GridViewSet();
        }

        /// <summary>
        /// Walks the child controls recursively and gives every TextEdit a numeric mask with three
        /// decimals. Children of a TextEdit are not visited.
        /// </summary>
        private void BindMaskRule( Control container )
        {
            // The recursion is what reaches the six offset TextEdits, because each one sits inside
            // its own FlowLayoutPanel and not directly on the panel.
            foreach( Control control in container.Controls )
            {
                if( control is TextEdit )
                {
                    TextEdit textEdit = (TextEdit)control;
                    // The "f3" mask gives three decimals, the same precision as the "0.000" format
                    // that ShowToolParam writes into these boxes.
                    textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    textEdit.Properties.Mask.EditMask = "f3";
                    textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                }
                else
                {
                    // Containers such as the FlowLayoutPanels are entered so that their TextEdit
                    // children get the mask.
                    this.BindMaskRule( control );
                }
            }
        }

        /// <summary>
        /// 构建视图
        /// </summary>
        private void WidgetsTableBuild()
        {
            // 构建表格
            try
            {
                // Columns are cleared along with rows, so calling this again rebuilds the same
                // schema instead of adding duplicate columns.
                _MTCPDataTable.Rows.Clear();
                _MTCPDataTable.Columns.Clear();

                // Column order matters, because the `Rows.Add` call below passes its values by
                // position: bool, description, tool text.
                _MTCPDataTable.Columns.Add(_columnCaption_IsUsed, typeof(bool));
                _MTCPDataTable.Columns.Add(_columnCaption_Description, typeof(string));
                _MTCPDataTable.Columns.Add(_columnCaption_ToolNo, typeof(string));

                // There are always exactly four rows. Every loop in this class indexes rows 0 to 3
                // and assumes this count.
                for (int i = 0; i < 4; i++)
                    _MTCPDataTable.Rows.Add(false, _appendixRefPoint + (i + 1), "Tool[0]");

                // The check editor is built before the grid is bound, so GridViewSet can attach it
                // to the bool column.
                _checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit() 
                { 
                    CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard
                };
                // This handler fires when the in-cell checkbox is toggled. It only refreshes the
                // offset display and does not write to the presenter.
                _checkEdit.CheckedChanged += _checkEdit_CheckedChanged;
                _comboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                // With the text editor disabled, only the listed "Tool[n]" strings can reach the
                // cell, which the later parsing depends on.
                _comboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                // Sixteen entries, Tool[0] to Tool[15]. SaveData still checks the chosen id
                // against the controller's tool count.
                for (int i = 0; i < 16; i++)
                    _comboBox.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem() { Value = string.Format("Tool[{0}]", i) });

                // 设置值改变事件
                _comboBox.SelectedIndexChanged += _comboBox_SelectedIndexChanged; 
            }
            catch (Exception ex)
            {
                // If building fails, the exception is only logged. The panel carries on with
                // whatever columns and editors were created before the failure.
                Logger.LogException(ex);
            }
        }
        #endregion
        #region Event
        /// <summary>
        /// 下拉列表改动事件
        /// </summary>
        private void _comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row index comes from FocusedRowHandle, which matches the DataTable row only
            // because sorting, filtering and grouping are disabled on the grid view.
            this._MTCPDataTable.Rows[this.gridView_MTCP.FocusedRowHandle][this.gridView_MTCP.FocusedColumn.FieldName] = ((ComboBoxEdit)sender).SelectedItem.ToString();

            // Uses SelectedIndex as the tool id. This holds because the combo lists Tool[0]
            // through Tool[15] in order, with no gaps.
            this.UpdateToolParam(this.gridView_MTCP.FocusedRowHandle , Convert.ToUInt16(((ComboBoxEdit)sender).SelectedIndex));
        }

        /// <summary>
        /// Toggling a checkbox changes no frame data. The offset boxes simply follow the focused
        /// row.
        /// </summary>
        private void _checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the offsets of the focused row. The checkbox value itself is read from the
            // table only when saving.
            this.ShowToolParam(this.gridView_MTCP.FocusedRowHandle);
        }

        private void gridControl_MTCP_MouseClick(object sender, MouseEventArgs e)
        {
            // CalcHitInfo maps the client click point to a grid element, which tells a data-row
            // click apart from a header or empty-area click.
            GridHitInfo info = this.gridView_MTCP.CalcHitInfo(e.Location);
            // Clicks outside a data row, such as on the header, leave the displayed offsets
            // unchanged.
            if (info.InRow)
            {
                // The offsets shown are taken from the focused row handle, not from
                // `info.RowHandle`.
                int index = this.gridView_MTCP.FocusedRowHandle;

                this.ShowToolParam(index);
            } 
        }
        /// <summary>
        ///  设置网格视图
        /// </summary>
        private void GridViewSet()
        {
            // 设置数据 
            this.gridControl_MTCP.DataSource = this._MTCPDataTable;
            // 设置样式
            this.gridView_MTCP.Columns[this._columnCaption_IsUsed].ColumnEdit = this._checkEdit;
            // The combo editor limits the ToolNo cells to the listed "Tool[n]" strings that
            // SaveData and CheckToolParam parse.
            this.gridView_MTCP.Columns[this._columnCaption_ToolNo].ColumnEdit = this._comboBox;
            // 设置行规则
            this.gridView_MTCP.Columns[this._columnCaption_Description].OptionsColumn.AllowEdit = false;

            // The widths split the grid as 10%, 45% and 45%. For a 414 px grid this gives 41, 186
            // and 186 px.
            this.gridView_MTCP.Columns[this._columnCaption_IsUsed].Width = (int)(this.gridControl_MTCP.Size.Width * 0.1);
            // The int cast truncates the product. For example, 414 × 0.45 = 186.3 becomes 186.
            this.gridView_MTCP.Columns[this._columnCaption_Description].Width = (int)(this.gridControl_MTCP.Size.Width * 0.45);
            this.gridView_MTCP.Columns[this._columnCaption_ToolNo].Width = (int)(this.gridControl_MTCP.Size.Width * 0.45);
        }
        #endregion

        #region Refresh
        /// <summary>
        /// 刷新视图
        /// </summary>
        /// <returns></returns>
        public int RefreshView()
        {
            // The method returns 0 on success and -1 after logging any exception.
            try
            {
                // Resets the panel to the designer size of 560x225 each time it is refreshed.
                this.Size = new Size(560, 225);

                // This shows point 1's offsets from the presenter's frame array. That array is
                // separate from the table, so the order relative to the row copy below does not
                // change what is displayed.
                this.ShowToolParam(0);

                // Called again so the column widths follow the current width of the grid control.
                this.GridViewSet();

                for (int i = 0; i < 4; i++)
                {
                    // Values are copied from the presenter's temporary struct. The bool column
                    // receives u16IsUse through the DataTable's own conversion.
                    this._MTCPDataTable.Rows[i][this._columnCaption_IsUsed] = this._baseView._baseView._presenter._interferToolTmp.stMTcpBox.u16IsUse[i];
                    // The stored tool number is turned back into the "Tool[n]" text that the combo
                    // lists and the save parsing expects. For example, 3 becomes "Tool[3]".
                    this._MTCPDataTable.Rows[i][this._columnCaption_ToolNo] = string.Format("Tool[{0}]", this._baseView._baseView._presenter._interferToolTmp.stMTcpBox.u16ToolNum[i]);
                }

                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }
        #endregion
 
        #region Save
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public int SaveData(bool checkFlag = true)
        {
            // The method returns 0 when all four rows were validated and written. It returns -1 on
            // a refused save, a failed check or an exception.
            try
            {
                // Uses non-short-circuit &, so CheckToolParam runs even when checkFlag is false.
                // When the stored frames differ from the controller's tool data, they are
                // refreshed and the save is refused, so the user sees the updated offsets before
                // saving again.
                if (this.CheckToolParam() != 0 & checkFlag)
                {
                    // The frames of all four points are reloaded from their currently selected
                    // tools. The following save attempt then compares equal, unless the controller
                    // changes again in between.
                    this.UpdateToolParamAll();
                    XtraMessageBox.Show(DTOTools.GTR("注意: 附加参考点工具参数已更新"));
                    return -1;
                }

                // 设置末端附加点 
                // 信息是否正确，使用标志有否设置 
                bool pointFlag = false; //要使用末端附加点必须至少一个点可用，
                // The scan stops at the first point in use. Only the existence of one such point
                // matters here.
                for(int i = 0; i < 4; i++)
                {
                    // The IsUsed column is typed bool, so Convert.ToUInt16 maps true to 1 and
                    // false to 0.
                    if (Convert.ToUInt16(this._MTCPDataTable.Rows[i][this._columnCaption_IsUsed]) == 1)
                    {
                        pointFlag = true;
                        break;
                    }                    
                }

                // With checkFlag false, saving goes ahead even when no point is in use.
                if (!pointFlag & checkFlag)
                {
                    Logger.PrintTranslatedError("保存末端监测对象失败: 没有选中的附加点");//没有被使用的附加点
                    XtraMessageBox.Show(DTOTools.GTR("保存末端监测对象失败: 没有选中的附加点"));
                    return -1;
                }

                for (int i = 0; i < 4; i++)
                {
                    // 计算tool id
                    string str = this._MTCPDataTable.Rows[i][this._columnCaption_ToolNo].ToString().Substring(5);
                    str = str.Substring(0,str.Length - 1);  
                    ushort toolId = Convert.ToUInt16(str);
                    // This gives 1 for a checked point and 0 for an unchecked one, because the
                    // column holds bool values.
                    ushort isUsed = Convert.ToUInt16(this._MTCPDataTable.Rows[i][this._columnCaption_IsUsed]);
                    
                    // 校验附加点配置
                    if (!(toolId >= 0 && toolId < MelraLia.MController.GetInstance().GetTool().GetCount()) || 
                        (isUsed != 0 && isUsed != 1))
                    {
                        Logger.PrintTranslatedError("附加点配置有误");
                        XtraMessageBox.Show(DTOTools.GTR("附加点配置有误"));
                        return -1;
                    }
                    if (isUsed != 0)
                    {
                        MelraLia.M_ToolData toolParam = new MelraLia.M_ToolData();
                        // `GetToolParam` fills `toolParam` by reference. Its bool result is not
                        // read here.
                        MelraLia.MController.GetInstance().GetTool().GetToolParam(toolId, ref toolParam);
                        // Only tools with RobHold set are accepted for points that are in use.
                        // With checkFlag false this rule is skipped, but the range check above
                        // still applies.
                        if (!toolParam.RobHold & checkFlag)
                        {
                            Logger.PrintError(DTOTools.GTR("保存末端监测对象失败: 使用了非夹持工具: Tool{0}").Replace("{0}", toolId.ToString()));
                            XtraMessageBox.Show(DTOTools.GTR("保存末端监测对象失败: 使用了非夹持工具: Tool{0}").Replace("{0}", toolId.ToString()));
                            return -1;
                        }
                    }

                    // Each row is written into the presenter's temporary struct right after it
                    // passes. If a later row fails, earlier rows have already been stored.
                    this._baseView._baseView._presenter._interferToolTmp.stMTcpBox.u16IsUse[i] = isUsed;
                    // Tool numbers are stored even for unused points, so RefreshView can show the
                    // chosen tool again later.
                    this._baseView._baseView._presenter._interferToolTmp.stMTcpBox.u16ToolNum[i] = toolId;
                }

                // Reaching this line means all four rows passed and were written to the presenter
                // struct.
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 when the stored frame of every point matches its selected tool's current
        /// controller frame within the tolerance. Returns -1 at the first mismatch found.
        /// </summary>
        public int CheckToolParam()
        {
            // One struct is reused for all four rows and refilled by each `GetToolParam` call.
            MelraLia.M_ToolData paramTmp = new MelraLia.M_ToolData();
            // 校验工具参数
            for (int i = 0; i < 4; i++)
            {
                // Same "Tool[n]" parsing as in SaveData. Here there is no try/catch, so an
                // exception from the parse reaches the caller.
                string str = this._MTCPDataTable.Rows[i][this._columnCaption_ToolNo].ToString().Substring(5);
                str = str.Substring(0, str.Length - 1);
                ushort toolId = Convert.ToUInt16(str);

                // The controller's current frame for the selected tool is what the stored offsets
                // are compared against.
                MelraLia.MController.GetInstance().GetTool().GetToolParam(toolId, ref paramTmp);
                
                for (int j = 0; j < 6; j++) // 一个附加点需要六个位置值
                { 
                    // Each reference point owns six consecutive slots in InterFramePos: point i
                    // uses indexes i*6 through i*6+5. For example, point 2 uses slots 12 to 17. A
                    // difference above 0.0009 on any of them counts as stale. The tolerance sits
                    // just under the 0.001 resolution of the "0.000" display format.
                    if (Math.Abs(this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[j+i*6] - paramTmp.TFrame.Data[j]) > 0.0009)
                        return -1;          
                }
            }

            return 0;
        }
        /// <summary>
        /// 刷新工具参数
        /// </summary>
        private void UpdateToolParamAll()
        {
           
            // This rewrites all 24 stored frame values from the tools currently chosen in the
            // table, whatever the stored values were before.
            MelraLia.M_ToolData paramTmp = new MelraLia.M_ToolData();
            // 刷新值
            for (int i = 0; i < 4; i++)
            {
                string str = this._MTCPDataTable.Rows[i][this._columnCaption_ToolNo].ToString().Substring(5);
                str = str.Substring(0, str.Length - 1);

                ushort toolId = Convert.ToUInt16(str);

                // The bool result is not checked here. The copy below uses whatever `paramTmp`
                // holds after the call.
                MelraLia.MController.GetInstance().GetTool().GetToolParam(toolId, ref paramTmp);
                for (int j = 0; j < 6; j++) // 一个附加点需要六个位置值
                {
                    // Point i fills slots i*6 to i*6+5, the same layout that CheckToolParam and
                    // ShowToolParam read.
                    this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[j + i * 6] = paramTmp.TFrame.Data[j];
                }
            }
            // Afterwards the panel always shows point 1, whichever row is focused.
            this.ShowToolParam(0);
        }

        /// <summary>
        /// Called when the combo selection changes, with the focused row as the point index. It
        /// copies only that point's six frame values.
        /// </summary>
        private void UpdateToolParam(int rowId , ushort toolId)
        {

            MelraLia.M_ToolData paramTmp = new MelraLia.M_ToolData();
            bool result = MelraLia.MController.GetInstance().GetTool().GetToolParam(toolId, ref paramTmp);
            // On a false result, the row's frame slots keep their old values and the display is
            // not refreshed. The caller has already put the new tool text into the table cell.
            if (!result)
            {
                Logger.PrintTranslatedError("附加点配置有误");
                XtraMessageBox.Show(DTOTools.GTR("附加点配置有误"));
                return;
            }
            for (int j = 0; j < 6; j++) // 一个附加点需要六个位置值
            {
                // For example, row 3 writes slots 18 to 23.
                this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[j + rowId * 6] = paramTmp.TFrame.Data[j];
            }

            // The panel then shows the newly loaded frame of the edited point.
            this.ShowToolParam(rowId);
        }

        /// <summary>
        /// 显示工具参数
        /// </summary>
        /// <param name="index"></param>
        private void ShowToolParam(int index)
        {
            // Ignores row handles outside 0 to 3, such as negative handles for non-data rows.
            if (index < 0 || index > 3)
                return;

            // The translated template gets its {0} replaced by the 1-based point number, so row
            // handle 0 is shown as point 1.
            this.labelControl_TFrame.Text = DTOTools.GTR("工具坐标系(TFrame) : 附加参考点{0}").Replace("{0}", (index + 1).ToString());

            // The six boxes take X, Y, Z, A, B and C from consecutive slots. For example, index 1
            // reads slots 6 to 11.
            this.textEdit_TX.Text = this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[index * 6 + 0].ToString("0.000");
            this.textEdit_TY.Text = this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[index * 6 + 1].ToString("0.000");
            this.textEdit_TZ.Text = this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[index * 6 + 2].ToString("0.000");
            this.textEdit_TA.Text = this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[index * 6 + 3].ToString("0.000");
            this.textEdit_TB.Text = this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[index * 6 + 4].ToString("0.000");
            this.textEdit_TC.Text = this._baseView._baseView._presenter._interferToolMTCPToolParamTmp.InterTFramePos[index * 6 + 5].ToString("0.000");
        }
        #endregion
        #region private component
        /// <summary>
        /// The grid's main view is `gridView_MTCP`, which InitializeComponent sets up with sorting,
        /// filtering, grouping and column moving all disabled.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_MTCP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_MTCP;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LabelControl labelControl_TFrame;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit textEdit_TC;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit textEdit_TB;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.TextEdit textEdit_TA;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit textEdit_TZ;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit textEdit_TY;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit textEdit_TX;
        private DevExpress.XtraEditors.LabelControl labelControl22;

        /// <summary>
        /// Holds designer components so that Dispose can release them. InitializeComponent never
        /// assigns it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The container's components are disposed only on an explicit dispose, not during
        /// finalization. The base class then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. The grid view's disabled sort, filter and group options keep row
        /// handles equal to DataTable row indexes. The six offset TextEdits are disabled, so they
        /// only display values written by ShowToolParam.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_MTCP = new DevExpress.XtraGrid.GridControl();
            this.gridView_MTCP = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label1 = new System.Windows.Forms.Label();
            this.labelControl_TFrame = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TB = new DevExpress.XtraEditors.TextEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TA = new DevExpress.XtraEditors.TextEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TZ = new DevExpress.XtraEditors.TextEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TY = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_TX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MTCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MTCP)).BeginInit();
            this.flowLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TC.Properties)).BeginInit();
            this.flowLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TB.Properties)).BeginInit();
            this.flowLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TA.Properties)).BeginInit();
            this.flowLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TZ.Properties)).BeginInit();
            this.flowLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TY.Properties)).BeginInit();
            this.flowLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TX.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_MTCP
            // 
            this.gridControl_MTCP.Location = new System.Drawing.Point(3, 3);
            this.gridControl_MTCP.MainView = this.gridView_MTCP;
            this.gridControl_MTCP.Name = "gridControl_MTCP";
            this.gridControl_MTCP.Size = new System.Drawing.Size(414, 99);
            this.gridControl_MTCP.TabIndex = 0;
            this.gridControl_MTCP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_MTCP});
            this.gridControl_MTCP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_MTCP_MouseClick);
            // 
            // gridView_MTCP
            // 
            this.gridView_MTCP.ActiveFilterEnabled = false;
            this.gridView_MTCP.GridControl = this.gridControl_MTCP;
            this.gridView_MTCP.Name = "gridView_MTCP";
            this.gridView_MTCP.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_MTCP.OptionsCustomization.AllowFilter = false;
            this.gridView_MTCP.OptionsCustomization.AllowGroup = false;
            this.gridView_MTCP.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_MTCP.OptionsCustomization.AllowSort = false;
            this.gridView_MTCP.OptionsFilter.AllowFilterEditor = false;
            this.gridView_MTCP.OptionsView.ShowGroupPanel = false;
            this.gridView_MTCP.OptionsView.ShowIndicator = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(262, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = UITools.GTR("注意: 系统当前TCP不再检测");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelControl_TFrame
            // 
            this.labelControl_TFrame.Location = new System.Drawing.Point(3, 108);
            this.labelControl_TFrame.Name = "labelControl_TFrame";
            this.labelControl_TFrame.Size = new System.Drawing.Size(190, 14);
            this.labelControl_TFrame.TabIndex = 88;
            this.labelControl_TFrame.Text = UITools.GTR("工具坐标系(TFrame) : 附加参考点1");
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.AutoSize = true;
            this.flowLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel16.Controls.Add(this.labelControl31);
            this.flowLayoutPanel16.Controls.Add(this.textEdit_TC);
            this.flowLayoutPanel16.Controls.Add(this.labelControl32);
            this.flowLayoutPanel16.Location = new System.Drawing.Point(229, 157);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(93, 26);
            this.flowLayoutPanel16.TabIndex = 91;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(3, 6);
            this.labelControl31.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(7, 14);
            this.labelControl31.TabIndex = 62;
            this.labelControl31.Text = UITools.GTR("C");
            // 
            // textEdit_TC
            // 
            this.textEdit_TC.Enabled = false;
            this.textEdit_TC.Location = new System.Drawing.Point(16, 3);
            this.textEdit_TC.Name = "textEdit_TC";
            this.textEdit_TC.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TC.TabIndex = 63;
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(84, 6);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(6, 14);
            this.labelControl32.TabIndex = 68;
            this.labelControl32.Text = UITools.GTR("°");
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.AutoSize = true;
            this.flowLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel15.Controls.Add(this.labelControl29);
            this.flowLayoutPanel15.Controls.Add(this.textEdit_TB);
            this.flowLayoutPanel15.Controls.Add(this.labelControl30);
            this.flowLayoutPanel15.Location = new System.Drawing.Point(118, 157);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(93, 26);
            this.flowLayoutPanel15.TabIndex = 90;
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(3, 6);
            this.labelControl29.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(7, 14);
            this.labelControl29.TabIndex = 62;
            this.labelControl29.Text = UITools.GTR("B");
            // 
            // textEdit_TB
            // 
            this.textEdit_TB.Enabled = false;
            this.textEdit_TB.Location = new System.Drawing.Point(16, 3);
            this.textEdit_TB.Name = "textEdit_TB";
            this.textEdit_TB.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TB.TabIndex = 63;
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(84, 6);
            this.labelControl30.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(6, 14);
            this.labelControl30.TabIndex = 68;
            this.labelControl30.Text = UITools.GTR("°");
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.AutoSize = true;
            this.flowLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel14.Controls.Add(this.labelControl27);
            this.flowLayoutPanel14.Controls.Add(this.textEdit_TA);
            this.flowLayoutPanel14.Controls.Add(this.labelControl28);
            this.flowLayoutPanel14.Location = new System.Drawing.Point(8, 157);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.Size = new System.Drawing.Size(94, 26);
            this.flowLayoutPanel14.TabIndex = 89;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(3, 6);
            this.labelControl27.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(8, 14);
            this.labelControl27.TabIndex = 62;
            this.labelControl27.Text = UITools.GTR("A");
            // 
            // textEdit_TA
            // 
            this.textEdit_TA.Enabled = false;
            this.textEdit_TA.Location = new System.Drawing.Point(17, 3);
            this.textEdit_TA.Name = "textEdit_TA";
            this.textEdit_TA.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TA.TabIndex = 63;
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(85, 6);
            this.labelControl28.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(6, 14);
            this.labelControl28.TabIndex = 68;
            this.labelControl28.Text = UITools.GTR("°");
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.AutoSize = true;
            this.flowLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel13.Controls.Add(this.labelControl25);
            this.flowLayoutPanel13.Controls.Add(this.textEdit_TZ);
            this.flowLayoutPanel13.Controls.Add(this.labelControl26);
            this.flowLayoutPanel13.Location = new System.Drawing.Point(229, 128);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(107, 26);
            this.flowLayoutPanel13.TabIndex = 87;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(3, 6);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(7, 14);
            this.labelControl25.TabIndex = 62;
            this.labelControl25.Text = UITools.GTR("Z");
            // 
            // textEdit_TZ
            // 
            this.textEdit_TZ.Enabled = false;
            this.textEdit_TZ.Location = new System.Drawing.Point(16, 3);
            this.textEdit_TZ.Name = "textEdit_TZ";
            this.textEdit_TZ.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TZ.TabIndex = 63;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(84, 6);
            this.labelControl26.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(20, 14);
            this.labelControl26.TabIndex = 68;
            this.labelControl26.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.AutoSize = true;
            this.flowLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel12.Controls.Add(this.labelControl23);
            this.flowLayoutPanel12.Controls.Add(this.textEdit_TY);
            this.flowLayoutPanel12.Controls.Add(this.labelControl24);
            this.flowLayoutPanel12.Location = new System.Drawing.Point(118, 128);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(108, 26);
            this.flowLayoutPanel12.TabIndex = 86;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(3, 6);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(8, 14);
            this.labelControl23.TabIndex = 62;
            this.labelControl23.Text = UITools.GTR("Y");
            // 
            // textEdit_TY
            // 
            this.textEdit_TY.Enabled = false;
            this.textEdit_TY.Location = new System.Drawing.Point(17, 3);
            this.textEdit_TY.Name = "textEdit_TY";
            this.textEdit_TY.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TY.TabIndex = 63;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(85, 6);
            this.labelControl24.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(20, 14);
            this.labelControl24.TabIndex = 68;
            this.labelControl24.Text = UITools.GTR("mm");
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.AutoSize = true;
            this.flowLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel11.Controls.Add(this.labelControl21);
            this.flowLayoutPanel11.Controls.Add(this.textEdit_TX);
            this.flowLayoutPanel11.Controls.Add(this.labelControl22);
            this.flowLayoutPanel11.Location = new System.Drawing.Point(8, 128);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(107, 26);
            this.flowLayoutPanel11.TabIndex = 85;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(3, 6);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(7, 14);
            this.labelControl21.TabIndex = 62;
            this.labelControl21.Text = UITools.GTR("X");
            // 
            // textEdit_TX
            // 
            this.textEdit_TX.Enabled = false;
            this.textEdit_TX.Location = new System.Drawing.Point(16, 3);
            this.textEdit_TX.Name = "textEdit_TX";
            this.textEdit_TX.Size = new System.Drawing.Size(62, 20);
            this.textEdit_TX.TabIndex = 63;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(84, 6);
            this.labelControl22.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(20, 14);
            this.labelControl22.TabIndex = 68;
            this.labelControl22.Text = UITools.GTR("mm");
            // 
            // InterferenceToolSetView_MTCPPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.labelControl_TFrame);
            this.Controls.Add(this.flowLayoutPanel16);
            this.Controls.Add(this.flowLayoutPanel15);
            this.Controls.Add(this.flowLayoutPanel14);
            this.Controls.Add(this.flowLayoutPanel13);
            this.Controls.Add(this.flowLayoutPanel12);
            this.Controls.Add(this.flowLayoutPanel11);
            this.Controls.Add(this.gridControl_MTCP);
            this.Controls.Add(this.label1);
            this.Name = "InterferenceToolSetView_MTCPPanel";
            this.Size = new System.Drawing.Size(560, 225);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_MTCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MTCP)).EndInit();
            this.flowLayoutPanel16.ResumeLayout(false);
            this.flowLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TC.Properties)).EndInit();
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TB.Properties)).EndInit();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TA.Properties)).EndInit();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TZ.Properties)).EndInit();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TY.Properties)).EndInit();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TX.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
