using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 带标题的方法选择下拉框
    /// </summary>
    public class MethodComboxView : XtraUserControl
    {
        public delegate void SelectItemChangeDelegate(string item);
        public delegate void SelectIndexChangeDelegate(int index);

        /// <summary>
        /// 选中项改变(传出选中项文本)
        /// </summary>
        public event SelectItemChangeDelegate SelectItemChange;

        /// <summary>
        /// 选中序号改变
        /// </summary>
        public event SelectIndexChangeDelegate SelectIndexChange;

        private LabelControl labelMethod;
        private ComboBoxEdit comboMethod;
        private FlowLayoutPanel flowLayout;

        public MethodComboxView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string MethodLabel
        {
            get { return labelMethod.Text; }
            set { labelMethod.Text = value; }
        }

        /// <summary>
        /// 下拉框文本编辑方式
        /// </summary>
        public TextEditStyles TextEditStyle
        {
            get { return comboMethod.Properties.TextEditStyle; }
            set { comboMethod.Properties.TextEditStyle = value; }
        }

        /// <summary>
        /// 设置可选方法并按序号选中
        /// </summary>
        public void SetMethods(List<string> methods, int currentSelect)
        {
            FillItems(methods);
            if (currentSelect >= 0 && currentSelect < comboMethod.Properties.Items.Count)
                comboMethod.SelectedIndex = currentSelect;
        }

        /// <summary>
        /// 设置可选方法并按文本选中
        /// </summary>
        public void SetMethods(List<string> methods, string currentItem)
        {
            FillItems(methods);
            comboMethod.SelectedIndex = methods == null ? -1 : methods.IndexOf(currentItem);
        }

        private void FillItems(List<string> methods)
        {
            comboMethod.Properties.Items.Clear();
            if (methods != null)
                comboMethod.Properties.Items.AddRange(methods);
        }

        private void comboMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SelectIndexChange?.Invoke(comboMethod.SelectedIndex);
            SelectItemChange?.Invoke(comboMethod.SelectedItem as string);
        }

        private void InitializeComponent()
        {
            this.flowLayout = new FlowLayoutPanel();
            this.labelMethod = new LabelControl();
            this.comboMethod = new ComboBoxEdit();
            this.flowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayout
            // 
            this.flowLayout.AutoSize = true;
            this.flowLayout.Controls.Add(this.labelMethod);
            this.flowLayout.Controls.Add(this.comboMethod);
            this.flowLayout.Dock = DockStyle.Fill;
            this.flowLayout.Name = "flowLayout";
            // 
            // labelMethod
            // 
            this.labelMethod.Anchor = AnchorStyles.Left;
            this.labelMethod.Name = "labelMethod";
            // 
            // comboMethod
            // 
            this.comboMethod.Name = "comboMethod";
            this.comboMethod.Size = new System.Drawing.Size(200, 24);
            this.comboMethod.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboMethod.SelectedIndexChanged += new System.EventHandler(this.comboMethod_SelectedIndexChanged);
            // 
            // MethodComboxView
            // 
            this.Controls.Add(this.flowLayout);
            this.Name = "MethodComboxView";
            this.Size = new System.Drawing.Size(320, 30);
            this.flowLayout.ResumeLayout(false);
            this.flowLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
