/*
 * A WinForms control that edits a parameter as rows of value, minimum and maximum strings in a
 * DevExpress grid bound to a DataTable. The constructor builds the designer controls, records the
 * current data type, registers the cell editors, creates and binds the table, then fills a combo
 * box with indices. The add and delete buttons change the table directly, and two grid events
 * choose the double editor and turn a typed "-0" into 0. InitTextEdit replaces the stored data
 * type that the editor handler reads, and for some numeric types strips minus signs from every
 * cell. getParamModelFromDataTable turns the rows into RobotParamValueRangeModel objects in row
 * order.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 两个数组 + 按表格赋值的参数界面
    /// </summary>
    public class RobotParamAddTwoArrayViewOld : RobotParamValueBase
    {
        //当前参数的数据类型
        RobotParamDataType _currentRobotParamDataType;

        //定义显示用的文本框和整数绑定的编辑器

        private RepositoryItemTextEdit _doubleEdit;
        /// <summary>
        /// These two editors are created and added to the grid's repository in initCellEditor,
        /// alongside the double editor.
        /// </summary>
        private RepositoryItemTextEdit _signedIntEdit;
        private RepositoryItemTextEdit _unsignedIntEdit;

        /// <summary>
        /// The grid, both row buttons, InitTextEdit and getParamModelFromDataTable all work on this
        /// one table, which is created in initValueDt and then bound as the grid's data source.
        /// </summary>
        private System.Data.DataTable valueDT { get; set; }
        /// <summary>
        /// Each of these three strings is both a DataTable column name and the key used for
        /// gridViewValue.Columns and the cell reads and writes, so the table and the grid lookups
        /// match only while the same fields are used on both sides.
        /// </summary>
        private readonly string ValueName = UITools.GTR("数值");
        private readonly string MinValueName = UITools.GTR("最小值");
        private readonly string MaxValueName = UITools.GTR("最大值");

        /// <summary>
        /// This count sets the combo box items: Enumerable.Range(0, 8) yields 0 through 7.
        /// </summary>
        int rowCount = 8;
        public RobotParamAddTwoArrayViewOld(DocumentInfo param) : base(param)
        {
            // This must run before initDataForParamAdd, which uses gridControlValue, gridViewValue
            // and comboBoxValue, all created here.
            InitializeComponent();
            Dock = DockStyle.Fill;
            // The type read here can later be replaced by InitTextEdit, which both stores the new
            // type and rewrites existing rows.
            _currentRobotParamDataType = CurrentRobotParamDataType;
            initDataForParamAdd();
        }
        private void initDataForParamAdd()
        {
            initCellEditor();
            initValues();

            //给集合现象赋值
            var colection = Enumerable.Range(0, rowCount).ToList();
            UIHelper.InitComboBox(comboBoxValue, colection, false);
        }

        private void initCellEditor()
        {
            // Clearing first keeps a repeated call from registering a second set of editors on the
            // grid.
            gridControlValue.RepositoryItems.Clear();
            _doubleEdit = UIHelper.GetRepositoryItemDouble();
            _signedIntEdit = UIHelper.GetRepositoryItemSignedInt();
            _unsignedIntEdit = UIHelper.GetRepositoryItemUnsignedInt();
            gridControlValue.RepositoryItems.Add(_doubleEdit);
            gridControlValue.RepositoryItems.Add(_signedIntEdit);
            gridControlValue.RepositoryItems.Add(_unsignedIntEdit);
        }

        private void initValues()
        {
            // The table must exist before initParamGridView binds it, because the width lookups by
            // column name need the grid columns that the binding creates.
            initValueDt();
            initParamGridView();

            List<string> valueNames = new List<string>() { ValueName, MinValueName, MaxValueName };
            UIHelper.IsEditMutiColumnData(gridViewValue, valueNames, true);
        }

        private void initValueDt()
        {
            valueDT = new System.Data.DataTable();
            valueDT.Columns.Add(ValueName, typeof(string));
            valueDT.Columns.Add(MinValueName, typeof(string));
            valueDT.Columns.Add(MaxValueName, typeof(string));
        }
        private void initParamGridView()
        {
            // Binding must come before the widths are set, because the grid creates its columns
            // from the table and the indexers by name need them to exist.
            gridControlValue.DataSource = valueDT;

            gridViewValue.Columns[ValueName].Width = 100;
            gridViewValue.Columns[MaxValueName].Width = 150;
            gridViewValue.Columns[MinValueName].Width = 150;

            UIHelper.GridviewSetting(gridViewValue);
        }
        private void gridViewValue_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // The method returns early when the sender is not a GridView or when no data row is
            // focused, and the cell then keeps its default editor.
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView gv))
            {
                return;
            }
            var data = gv.GetFocusedDataRow();
            if (data == null)
            {
                return;
            }
            // Only the double types get a dedicated editor here; every other type keeps the
            // column's default editor, so the signed and unsigned integer editors are registered
            // but never assigned in this handler.
            switch (_currentRobotParamDataType)
            {
                case RobotParamDataType.Double:
                case RobotParamDataType.Double2DArray:
                    e.RepositoryItem = _doubleEdit;
                    break;
                default:
                    break;
            }
        }
        private void gridViewValue_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            string value = e.Value?.ToString();
            // A value typed as "-0" is replaced with the number 0 before it is committed, so a
            // negative zero never reaches the string column.
            if (value == "-0")
            {
                e.Value = 0;
            }
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            DataTable dataTable = this.valueDT;
            var newRow = dataTable.NewRow();
            newRow[ValueName] = string.Empty;
            newRow[MinValueName] = string.Empty;
            newRow[MaxValueName] = string.Empty;

            // With no focused row (a negative handle) the new row goes first; otherwise it goes
            // right below the focused row. For example, focus on handle 2 inserts at position 3.
            if (gridViewValue.FocusedRowHandle < 0)
            {
                dataTable.Rows.InsertAt(newRow, 0);
            }
            else
            {
                dataTable.Rows.InsertAt(newRow, gridViewValue.FocusedRowHandle + 1);
            }
        }

        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            var indexs = gridViewValue.GetSelectedRows();
            // With nothing selected, a message is shown and no row is removed.
            if (indexs.Length == 0)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请选择至少一个行数据！"), System.Windows.Forms.MessageBoxIcon.Asterisk); return;
            }

            // Sorting first makes the descending loop correct whatever order GetSelectedRows
            // returns; for example, a selection of 4, 1 and 2 becomes 1, 2, 4 and is deleted as 4,
            // then 2, then 1.
            Array.Sort(indexs);
            // Rows are deleted from the highest selected handle down, so each earlier handle still
            // points at the same row after a later one is removed.
            for (int i = indexs.Length - 1; i >= 0; i--)
            {
                var view = (System.Data.DataRowView)gridViewValue.GetRow(indexs[i]);
                // Delete only marks a row that already existed when the table was loaded; a row
                // added since then is removed at once.
                view.Row.Delete();
            }
        }
        /// <summary>
        /// Each row becomes one model holding its three cell strings as they are, with no parsing
        /// or range check.
        /// </summary>
        private List<RobotParamValueRangeModel> getParamModelFromDataTable()
        {
            List<RobotParamValueRangeModel> all = new List<RobotParamValueRangeModel>();
            // The three columns are read in the same row order, so index i in values, mins and
            // maxes always belongs to one row. An empty table yields an empty list.
            var values = valueDT.AsEnumerable().Select(d => d.Field<string>(ValueName)).ToArray();
            var mins = valueDT.AsEnumerable().Select(d => d.Field<string>(MinValueName)).ToArray();
            var maxes = valueDT.AsEnumerable().Select(d => d.Field<string>(MaxValueName)).ToArray();

            for (int i = 0; i < values.Length; i++)
            {
                all.Add(new RobotParamValueRangeModel() { Value = values[i], MinValue = mins[i], MaxValue = maxes[i] });
            }
            return all;
        }

        /// <summary>
        /// 初始化默认值
        /// </summary>
        /// <param name="dataType"></param>
        public override void InitTextEdit(RobotParamDataType dataType)
        {
            // The type is stored before any check, so the editor handler sees the new type even
            // when this method returns early or skips the loop.
            _currentRobotParamDataType = dataType;

            // Types ordered below String are the numeric ones; an odd underlying
            // value keeps its signs, and an even one is treated as unsigned, so every minus sign
            // is stripped from all three columns.
            if (dataType < RobotParamDataType.String)
            {
                if ((int)dataType % 2 != 0)
                {
                    return;
                }
                // The loop walks grid row handles 0 to RowCount - 1 and writes back through
                // SetRowCellValue, so the stripped strings end up in the bound table.
                for (int i = 0; i < gridViewValue.RowCount; i++)
                {
                    var value = (string)gridViewValue.GetRowCellValue(i, ValueName);
                    var minValue = (string)gridViewValue.GetRowCellValue(i, MinValueName);
                    var maxValue = (string)gridViewValue.GetRowCellValue(i, MaxValueName);

                    // Replace removes every '-', not only a leading one, so "-5" becomes "5". A
                    // row whose cell holds DBNull would fail the string cast above, so rows are
                    // expected to hold strings; new rows start as string.Empty for this reason.
                    gridViewValue.SetRowCellValue(i, ValueName, value.Replace("-", ""));
                    gridViewValue.SetRowCellValue(i, MinValueName, minValue.Replace("-", ""));
                    gridViewValue.SetRowCellValue(i, MaxValueName, maxValue.Replace("-", ""));
                }
            }
        }

        /// <summary>
        /// 设置参数名
        /// </summary>
        /// <param name="paramName"></param>
        public override void InitParamName(string paramName)
        {
            // This replaces the placeholder text that InitializeComponent puts on the label.
            labelParam.Text = paramName;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is disposed only when disposing is true and it was created; the
        /// base class then releases the remaining resources.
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
        /// The BeginInit and SuspendLayout calls at the start are matched by EndInit and
        /// ResumeLayout at the end, so the properties are applied together. In the five-column
        /// layout, the grid sits at column 0, row 1 and spans three columns and three rows. The add
        /// button is at column 3, row 1, and the delete button is below it at row 2. The two grid
        /// event handlers and the two button click handlers are attached only here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxValue = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelControl1 = new InoLabelControl();
            this.gridControlValue = new RenroRix();
            this.gridViewValue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteRow = new InoSimpleButton();
            this.btnAddRow = new InoSimpleButton();
            this.labelParam = new InoLabelControl();
            this.comboBoxValue = new InoComboBoxEdit();
            ((ISupportInitialize)(this.groupBoxValue)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.gridControlValue)).BeginInit();
            ((ISupportInitialize)(this.gridViewValue)).BeginInit();
            ((ISupportInitialize)(this.comboBoxValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.AutoSize = true;
            this.groupBoxValue.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBoxValue.Controls.Add(this.inoTableLayoutPanel1);
            this.groupBoxValue.Dock = DockStyle.Fill;
            this.groupBoxValue.Location = new System.Drawing.Point(10, 10);
            this.groupBoxValue.Margin = new Padding(5);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Padding = new Padding(5);
            this.groupBoxValue.Size = new System.Drawing.Size(434, 304);
            this.groupBoxValue.TabIndex = 1;
            this.groupBoxValue.Text = UITools.GTR("值");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.gridControlValue, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnDeleteRow, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btnAddRow, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelParam, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBoxValue, 1, 0);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 31);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(410, 261);
            this.inoTableLayoutPanel1.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(173, 8);
            this.labelControl1.Margin = new Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(232, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = UITools.GTR("（只需要填索引=0的参数，其他默认一样）");
            // 
            // gridControlValue
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.gridControlValue, 3);
            this.gridControlValue.Location = new System.Drawing.Point(5, 35);
            this.gridControlValue.MainView = this.gridViewValue;
            this.gridControlValue.Margin = new Padding(5);
            this.gridControlValue.MaximumSize = new System.Drawing.Size(1000, 500);
            this.gridControlValue.Name = "gridControlValue";
            this.inoTableLayoutPanel1.SetRowSpan(this.gridControlValue, 3);
            this.gridControlValue.Size = new System.Drawing.Size(180, 221);
            this.gridControlValue.TabIndex = 0;
            this.gridControlValue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewValue});
            // 
            // gridViewValue
            // 
            this.gridViewValue.DetailHeight = 408;
            this.gridViewValue.GridControl = this.gridControlValue;
            this.gridViewValue.Name = "gridViewValue";
            this.gridViewValue.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewValue_CustomRowCellEditForEditing);
            this.gridViewValue.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewValue_ValidatingEditor);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Anchor = AnchorStyles.Left;
            this.btnDeleteRow.AutoSize = true;
            this.btnDeleteRow.Location = new System.Drawing.Point(325, 70);
            this.btnDeleteRow.Margin = new Padding(5);
            this.btnDeleteRow.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(80, 25);
            this.btnDeleteRow.TabIndex = 1;
            this.btnDeleteRow.Text = UITools.GTR("删除行");
            this.btnDeleteRow.Click += new EventHandler(this.btnDeleteRow_Click);
            // 
            // btnAddRow
            // 
            this.btnAddRow.Anchor = AnchorStyles.Left;
            this.btnAddRow.AutoSize = true;
            this.btnAddRow.Location = new System.Drawing.Point(325, 35);
            this.btnAddRow.Margin = new Padding(5);
            this.btnAddRow.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(80, 25);
            this.btnAddRow.TabIndex = 0;
            this.btnAddRow.Text = UITools.GTR("新增行");
            this.btnAddRow.Click += new EventHandler(this.btnAddRow_Click);
            // 
            // labelParam
            // 
            this.labelParam.Anchor = AnchorStyles.Left;
            this.labelParam.Location = new System.Drawing.Point(5, 8);
            this.labelParam.Margin = new Padding(5);
            this.labelParam.Name = "labelParam";
            this.labelParam.Size = new System.Drawing.Size(48, 14);
            this.labelParam.TabIndex = 3;
            this.labelParam.Text = UITools.GTR("参数名：");
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.Anchor = AnchorStyles.Left;
            this.comboBoxValue.Location = new System.Drawing.Point(63, 5);
            this.comboBoxValue.Margin = new Padding(5);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxValue.Size = new System.Drawing.Size(100, 20);
            this.comboBoxValue.TabIndex = 4;
            // 
            // RobotParamAddTwoArrayViewOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBoxValue);
            this.DoubleBuffered = true;
            this.Name = "RobotParamAddTwoArrayViewOld";
            this.Padding = new Padding(5);
            this.Size = new System.Drawing.Size(454, 324);
            ((ISupportInitialize)(this.groupBoxValue)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.gridControlValue)).EndInit();
            ((ISupportInitialize)(this.gridViewValue)).EndInit();
            ((ISupportInitialize)(this.comboBoxValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private InoGroupControl groupBoxValue;
        private InoSimpleButton btnAddRow;
        private RenroRix gridControlValue;
        /// <summary>
        /// This is the grid's MainView, and its row handles are the positions used by the add,
        /// delete and sign-stripping code.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewValue;
        private InoSimpleButton btnDeleteRow;
        private InoComboBoxEdit comboBoxValue;
        private InoLabelControl labelControl1;
        private InoLabelControl labelParam;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
