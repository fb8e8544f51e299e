/*
 * Lets the user pick Out[14] or Out[15] as the fly-shot I/O pin and shows the pin currently in
 * use. Both are exposed as 14 or 15 through two UInt16 properties.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 飞拍I/O设置与查询子界面
    /// </summary>
    public partial class FlyShotIoSubView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FlyShotIoSubView()
        {
            InitializeComponent();

            // Checking Out[14] here makes FlyShotIoSelect read 14 from the start.
            this.radioOut14.Checked = true;
        }

        /// <summary>
        /// Out[15]是否可见
        /// </summary>
        public bool FlyShotIoOut15Visible
        {
            set { this.radioOut15.Visible = value; }
        }
        
        /// <summary>
        /// 查看连接到编码器的I/O脚位
        /// </summary>
        public UInt16 FlyShotIoSelect
        {
            // Any state other than Out[14] checked reads as 15, including neither radio checked.
            get { return (UInt16)(this.radioOut14.Checked ? 14 : 15); }
            set
            {
                // A value other than 14 or 15 clears both radios, and the getter then returns 15.
                this.radioOut14.Checked = value == 14;
                this.radioOut15.Checked = value == 15;
            }
        }

        /// <summary>
        /// 当前I/O状态
        /// </summary>
        public UInt16 FlyShotIoStatus
        {
            // Any label text other than the exact string "Out[14]" reads as 15, including the
            // initial text.
            get { return (UInt16)(this.labelStatusInfo.Text == "Out[14]" ? 14 : 15); }
            // Values other than 14 and 15 are ignored, so the label keeps its previous text.
            set { if (value == 14 || value == 15) this.labelStatusInfo.Text = value == 14 ? "Out[14]" : "Out[15]"; }
        }
    }
}
