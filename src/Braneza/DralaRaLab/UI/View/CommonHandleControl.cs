/*
 * Builds numbered DevExpress text boxes, labels and buttons, and walks control trees to collect
 * controls and switch them on or off. Each Creat method names its control from the page name and
 * index, and text boxes and labels are placed on GetLableLcation's three-column grid. The
 * Get...ListControl methods append matching descendants to a list the caller supplies. The Set...
 * methods then use that list either to disable every text edit or to enable buttons only when all
 * of GetEnable's controller conditions hold.
 */
using DevExpress.Accessibility;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Braneza.DralaRaLab.UI.View
{
    public class CommonHandleControl
    {
        /// <summary>
        /// 创建文本框
        /// </summary>
        public static Control CreatTextEdit(int i, string pageName)
        {
            TextEdit textEdit = new TextEdit();
            // Starts at "0" with the numeric mask "f3", so the box accepts and shows fixed-point
            // values with three decimals.
            textEdit.EditValue = "0";
            // Within the same grid cell, the text box sits 30 px to the right of its label (73 vs
            // 43) and 3 px higher (29 vs 32).
            textEdit.Location = GetLableLcation(73, 29, i);
            textEdit.Name = string.Format("{0}_textEdit_{1}", pageName, i);
            textEdit.Properties.Mask.EditMask = "f3";
            textEdit.Properties.Mask.MaskType = MaskType.Numeric;
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit.Size = new System.Drawing.Size(59, 20);

            return textEdit;
        }

        /// <summary>
        /// 创建标签
        /// </summary>
        public static Control CreatLabel(int i, string pageName)
        {
            LabelControl laControl = new LabelControl();
            laControl.Name = string.Format("{0}_LabCtrl_{1}", pageName, i);
            // Shows the index after a J prefix; for example, i = 2 gives "J2:".
            laControl.Text = string.Format("J{0}:", i);
            laControl.Size = new Size(24, 14);
            laControl.Location = GetLableLcation(43, 32, i);
            return laControl;
        }

        /// <summary>
        /// 创建按钮
        /// </summary>
        public static Control CreatButton(int i, string pageName)
        {
            SimpleButton btn = new SimpleButton();
            // Location and TabIndex are fixed, so buttons made with different indexes differ only
            // in their names.
            btn.Location = new System.Drawing.Point(73, 112);
            btn.Name = string.Format("{0}_btn_{1}", pageName, i);
            btn.Size = new System.Drawing.Size(85, 25);
            btn.TabIndex = 69;
            btn.Text = UITools.GTR("取当前点");
            return btn;
        }

        /// <summary>
        /// 获取三维坐标拾取位置
        /// </summary>
        public static Point GetLableLcation(int x, int y, int i)
        {
            // Columns repeat every three indexes and are 145 px apart. Indexes below 3 keep y, and
            // indexes of 3 or more move down 43 px. Example with x=73, y=29, i=4: x = 73 + 1*145 =
            // 218 and y = 29 + 43 = 72.
            x += (i % 3) * 145;
            if (i >= 3)
            {
                y += 43;
            }
            return new Point(x, y);
        }

        public static void SetEditListControlEnable(Control control)
        {
            List<Control> listControl = new List<Control>();
            // Despite the method's name, this disables every TextEdit found anywhere under the
            // control.
            CommonHandleControl.GetEditListControl(control, ref listControl);

            CommonHandleControl.SetControlEnable(listControl);
        }

        public static void SetControlEnable(List<Control> listControl)
        {
            foreach (Control control in listControl)
            {
                control.Enabled = false;
            }
        }

        public static void GetPictureListControl(Control control, ref List<Control> listControl)
        {
            foreach (Control item in control.Controls)
            {
                if (item is PictureEdit)
                {
                    listControl.Add(item);
                }

                // Recursion runs for every child that has children, whether or not it matched, so
                // matches nested inside a match are collected too.
                if (item.Controls.Count > 0)
                {
                    GetPictureListControl(item, ref listControl);
                }
            }
        }

        public static void GetEditListControl(Control control, ref List<Control> listControl)
        {
            foreach (Control item in control.Controls)
            {
                if (item is TextEdit)
                {
                    listControl.Add(item);
                }

                if (item.Controls.Count > 0)
                {
                    GetEditListControl(item, ref listControl);
                }
            }
        }

        public static void SetBtnListControlEnable(Control control,Controller controller)
        {
            List<Control> listControl = new List<Control>();
            CommonHandleControl.GetBtnListControl(control, ref listControl);

            CommonHandleControl.SetBtnControlEnable(listControl, controller);
        }

        public static void SetBtnControlEnable(List<Control> listControl,Controller controller)
        {
            foreach (Control control in listControl)
            {
                // GetEnable is evaluated again for each button, so every button gets the
                // controller state as it is during this loop.
                control.Enabled = GetEnable(controller);
            }
        }

        /// <summary>
        /// 控制未连接或者非本地模式不能点击按钮
        /// </summary>
        /// <returns></returns>
        private static bool GetEnable(Controller Controller)
        {
            // Every condition must hold: connected, not debugging, not in AUTO run mode, control
            // authority local (teach pad), and user authority strictly above customer level.
            return  Controller.IsConnected() && !(Controller.IsDebugging) && Controller.RunMode() != (int)M_RunMode.RUN_MODE_REAPPEAR && ((Controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) && (Controller.UserAuthority.Authority > M_EUSER_MODE.USER_CUSTOMER));
        }

        public static void GetBtnListControl(Control control, ref List<Control> listControl)
        {
            // A button passed in directly is collected on its own. Otherwise only its descendants
            // are searched and the root itself is never added.
            if (control is SimpleButton)
            {
                listControl.Add(control);
            }
            else
            {
                foreach (Control item in control.Controls)
                {
                    if (item is SimpleButton)
                    {
                        listControl.Add(item);
                    }

                    if (item.Controls.Count > 0)
                    {
                        GetBtnListControl(item, ref listControl);
                    }
                }
            } 
        }
    }

}
