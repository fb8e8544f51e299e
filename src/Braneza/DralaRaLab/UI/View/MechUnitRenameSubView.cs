/*
 * A user control that shows a mechanical unit's type and lets the user rename it, pushing accepted
 * names to the presenter and saving them. DataBind must run before the MechUnitName setter or
 * either refresh method, since each of them dereferences Presenter. RefreshDataShow loads the
 * current unit and decides whether the name box is editable. Edits are checked when the box loses
 * focus, which Enter or a click on the control's blank area triggers by moving focus to a label.
 * Rejected input is reverted with Undo.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using TelveRia;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 机械单元名称设置子窗体
    /// </summary>
    public partial class MechUnitRenameSubView : UserControl
    {
        /// <summary>
        /// Presenter对象
        /// </summary>
        public MechUnitConfigPresenter Presenter { get; set; }

        /// <summary>
        /// 机械单元类型显示
        /// </summary>
        public string MechUnitType
        {
            get
            {
                return label_MechanicalUnitType.Text;
            }
            set
            {
                label_MechanicalUnitType.Text = UITools.GTR(value);
            }
        }

        /// <summary>
        /// 机械单元名称显示
        /// </summary>
        public string MechUnitName
        {
            get
            {
                return text_MechanicalUnitName.Text;
            }
            set
            {
                // The presenter's copy is updated before the text box, so the value the presenter
                // holds matches what is shown.
                Presenter.MechUnitName = value;
                text_MechanicalUnitName.Text = value;
            }
        }

        /// <summary>
        /// 机械单元名称栏是否使能
        /// </summary>
        public bool MechUnitNameEnable
        {
            get
            {
                return text_MechanicalUnitName.Enabled;
            }
            set
            {
                text_MechanicalUnitName.Enabled = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MechUnitRenameSubView()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 绑定数据Presenter
        /// </summary>
        public void DataBind(MechUnitConfigPresenter presenter)
        {
            Presenter = presenter;
        }

        /// <summary>
        /// 刷新控件显示 受权限模式影响
        /// </summary>
        public void RefreshControlShow()
        {
            var rAuthority = Presenter.Authority;
            // While the active controller is debugging, editing is disabled whatever authority the
            // presenter grants.
            rAuthority = ControllerManager.GetActiveController().IsDebugging ? false : rAuthority;

            //轴参考点为非机械单元，不支持改名
            if (Presenter.MechUnitType == MMechUnitType.AxisRefPoint)
                rAuthority = false;

            // RefreshDataShow also sets this flag by its own rules, so whichever refresh runs last
            // decides whether the box is enabled.
            MechUnitNameEnable = rAuthority;
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        public void RefreshDataShow()
        {
            M_MechUnit mechUnit = (M_MechUnit)Presenter.CurMechUnit["UnitParam"];
            MechUnitType = Presenter.MMechUnitManage.MechUnitTypeNameSearch((MMechUnitType)(mechUnit.Type));
            // Going through the property setter also stores the name in Presenter.MechUnitName.
            MechUnitName = Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString();

            sbyte[] _sbyte = ((M_MechUnit)Presenter.CurMechUnit["UnitParam"]).Name;
            // The sbyte array is cast through Array to byte[], which the runtime allows for
            // same-size element types, and is then decoded as UTF-8.
            string mechUnitName = Encoding.UTF8.GetString((byte[])(Array)_sbyte);

            // The permission check uses the name from the raw unit parameters rather than the
            // row's Name column.
            bool _Modif = Presenter.MMechUnitManage.CheckPlatformModifAuthority(mechUnitName, false);

            //轴参考点为非机械单元，不支持改名
            if ((MMechUnitType)(mechUnit.Type) == MMechUnitType.AxisRefPoint || !_Modif)
                MechUnitNameEnable = false;
            else
                MechUnitNameEnable = true;
        }

        #region 页面事件

        /// <summary>
        /// 机械单元名称失去焦点事件
        /// </summary>
        private void text_MechanicalUnitName_Leave(object sender, EventArgs e)
        {
            // The input mask already limits names to a letter followed by up to 15 letters, digits
            // or underscores (16 characters at most), so this only adds the blank case and the
            // reserved word "Cnv".
            if (string.IsNullOrWhiteSpace(MechUnitName) || MechUnitName.Equals("Cnv"))
            {
                text_MechanicalUnitName.Undo();
                return;
            }

            //关键字检测
            if (MInterpreter.MIsKeyWordOrNot(MechUnitName))
            {
                text_MechanicalUnitName.Undo();
                return;
            }

            // An unchanged name skips both the duplicate scan and the save, so the unit's own row
            // can never count as a clash.
            if (MechUnitName != Presenter.CurMechUnit[MechUnitConfigPresenter.Name].ToString())
            {
                #region 判断名称是否已存在
                foreach (DataRow MechUnit in Presenter.MechUnitList.Rows)
                {
                    if (MechUnitName == MechUnit[MechUnitConfigPresenter.Name].ToString())
                    {
                        text_MechanicalUnitName.Undo();
                        return;
                    }
                }
                #endregion

                // The name is changed in the presenter before SaveMechUnitData runs, so the save
                // writes the new name.
                Presenter.ModifyMechUnitName(MechUnitName);
                Presenter.SaveMechUnitData();
            }
        }

        /// <summary>
        /// 机械单元名称按键事件
        /// </summary>
        private void text_MechanicalUnitName_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter matches; moving focus away
            // raises Leave, which runs the validation.
            if (e.KeyData == Keys.Enter)
            {
                labelControl1.Focus();
            }
        }

        /// <summary>
        /// 点击空白处触发的事件
        /// </summary>
        private void Control_Click(object sender, EventArgs e)
        {
            labelControl1.Focus();
        }

        #endregion
    }
}
