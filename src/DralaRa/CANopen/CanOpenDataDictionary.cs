using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;

namespace DralaRa.CANopen
{
    /// <summary>
    /// The slave's EDS object dictionary to pick an object from: for a PDO the objects that may be
    /// mapped in its direction, for an SDO every object from index 2000 on. OK hands the picked
    /// object (index and subindex in hex, length in bits, name, value) to the page's callback for
    /// the row the dialog was opened on.
    /// </summary>
    public class CanOpenDataDictionary : DevExpress.XtraEditors.XtraForm
    {
        private readonly PdoType _pdoType;
        private readonly int _rowIndex;
        private readonly Action<PDOMappingUpdateModel> _update;
        private readonly List<EDSDataDictionary> _entries;
        private ListView listObjects;
        private TextBox textValue;
        private Button btnOK;
        private Button btnCancel;

        public CanOpenDataDictionary(IniFileProcess iniFileProcess, PdoType pdoType, DOHandlerType handlerType, int rowIndex, Action<PDOMappingUpdateModel> update)
            : this(iniFileProcess.GetEDSDataDicFromPDO(pdoType), pdoType, handlerType, rowIndex, update)
        {
        }

        public CanOpenDataDictionary(IniFileProcess iniFileProcess, DOHandlerType handlerType, int rowIndex, Action<PDOMappingUpdateModel> update)
            : this(iniFileProcess.GetEDSDataDicFromSDO(), 0, handlerType, rowIndex, update)
        {
        }

        private CanOpenDataDictionary(List<EDSDataDictionary> entries, PdoType pdoType, DOHandlerType handlerType, int rowIndex, Action<PDOMappingUpdateModel> update)
        {
            _entries = entries ?? new List<EDSDataDictionary>();
            _pdoType = pdoType;
            _rowIndex = rowIndex;
            _update = update;
            InitializeComponent();
            foreach (EDSDataDictionary entry in _entries)
            {
                var item = new ListViewItem(new[] { entry.Index, entry.ParameterName, entry.DataType, entry.DataLength, entry.AccessType, entry.DefaultValue });
                item.Tag = entry;
                listObjects.Items.Add(item);
            }
        }

        private void InitializeComponent()
        {
            listObjects = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Name = "listObjects" };
            foreach (string column in new[] { "Index", DTOTools.GTR("参数名"), DTOTools.GTR("数据类型"), DTOTools.GTR("长度"), DTOTools.GTR("访问类型"), DTOTools.GTR("默认值") })
                listObjects.Columns.Add(column, 110);
            listObjects.SelectedIndexChanged += listObjects_SelectedIndexChanged;
            listObjects.DoubleClick += btnOK_Click;
            textValue = new TextBox { Dock = DockStyle.Bottom, Name = "textValue" };
            btnOK = new Button { Text = DTOTools.GTR("确定"), Dock = DockStyle.Right, Name = "btnOK" };
            btnOK.Click += btnOK_Click;
            btnCancel = new Button { Text = DTOTools.GTR("取消"), Dock = DockStyle.Right, Name = "btnCancel", DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            Controls.Add(listObjects);
            Controls.Add(textValue);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = DTOTools.GTR("数据字典");
            Size = new System.Drawing.Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        private EDSDataDictionary selectedEntry()
        {
            return listObjects.SelectedItems.Count == 0 ? null : listObjects.SelectedItems[0].Tag as EDSDataDictionary;
        }

        private void listObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            EDSDataDictionary entry = selectedEntry();
            if (entry != null) textValue.Text = entry.DefaultValue;
        }

        /// <summary>
        /// A subindex entry is listed as "6000sub1", an object without subindexes as "6000"
        /// (subindex 0); an object whose subindexes are listed cannot be picked itself.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            EDSDataDictionary entry = selectedEntry();
            if (entry == null || _entries.Exists(p => p.ParentID != null && p.ParentID == entry.ID))
                return;
            string[] parts = entry.Index.Split(new[] { "sub" }, StringSplitOptions.None);
            var model = new PDOMappingUpdateModel
            {
                rowIndex = _rowIndex,
                index = parts[0],
                subIndex = parts.Length > 1 ? parts[1] : "0",
                length = entry.DataLength,
                name = entry.ParameterName,
                pdoType = _pdoType,
                value = textValue.Text,
            };
            DialogResult = DialogResult.OK;
            _update?.Invoke(model);
            Close();
        }
    }
}
