/*
 * Copies values between editor or label controls and model objects, translates UI strings, and
 * maps button states to translated text. The editor methods move whole arrays or pack fixed
 * slices. The label setters build a fresh array from the model and assign it to PosData, which
 * makes the control repaint. The label getters copy PosData back into the model's existing arrays.
 * GTR returns its input when no controller or language is available.
 */
using MelraLia;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// UITools类：与界面绑定的工具
    /// </summary>
    public class UITools
    {
        #region Editor -> (R(1-6)/A(1-3),E(1-6),J(1-6),Load(1-9))

        /// <summary>
        /// 给XYZABCEdit赋M_Pose位姿数值
        /// </summary>
        public static void SetPosEditValue(XYZABCEdit edit, M_Pose pos)
        {
            edit.EditValue = pos.Data;
        }

        /// <summary>
        /// 从XYZABCEdit读M_Pose位姿数值
        /// </summary>
        /// <param name="edit">XYZABCEdit指针</param>
        /// <param name="pos">指定M_Pose结构体指针</param>
        public static void GetPosEditValue(XYZABCEdit edit, ref M_Pose pos)
        {
            pos.Data=edit.EditValue;
        }

        public static void SetPosEditValue(XYZABCEdit edit, double[] value)
        {
            edit.EditValue = value;
        }
        public static void GetPosEditValue(XYZABCEdit edit, ref double[] value)
        {
            // Replaces the caller's reference with the edit's array rather than filling the old
            // array.
            value =edit.EditValue;
        }

        public static void SetPosEditValue(XYZABCEdit edit1, XYZABCEdit edit2, double[] value)
        {
            double[] p1 = new double[6], p2 = new double[6];
            // Needs at least twelve values: 0..5 go to edit1 and 6..11 go to edit2. A shorter
            // array leaves both edits unchanged. For example, value[7] ends up at index 1 of
            // edit2.
            if (value.Length >= 12)
            {
                for (int i = 0; i < 6; i++)
                {
                    p1[i] = value[i];
                    p2[i] = value[i + 6];
                }
                UITools.SetPosEditValue(edit1, p1);
                UITools.SetPosEditValue(edit2, p2);
            }
        }
        public static void GetPosEditValue(XYZABCEdit edit1, XYZABCEdit edit2, double[] value)
        {
            // Writes into the caller's array in place, which is why no ref is needed. With fewer
            // than twelve slots nothing is written. Each edit must supply at least six values.
            if (value.Length >= 12)
            {
                double[] p1 = new double[6], p2 = new double[6];
                UITools.GetPosEditValue(edit1, ref p1);
                UITools.GetPosEditValue(edit2, ref p2);
                for (int i = 0; i < 6; i++)
                {
                    value[i] = p1[i];
                    value[i + 6] = p2[i];
                }
            }
        }

        public static void GetPosEditValue(XYZdit edit, ref M_LoadData pos)
        {
            // Position goes to cog, angles to orient and inertia to inertia, one edit for each
            // group of three.
            pos.cog = edit.EditValue;
        }
        public static void SetPosEditValue(XYZdit edit, M_LoadData pos)
        {
            edit.EditValue = pos.cog;
        }
        public static void GetPosEditValue(ABCdit edit, ref M_LoadData pos)
        {
            pos.orient = edit.EditValue;
        }
        public static void SetPosEditValue(ABCdit edit, M_LoadData pos)
        {
            edit.EditValue = pos.orient;
        }
        public static void GetPosEditValue(IXIYIZEdit edit, ref M_LoadData pos)
        {
            pos.inertia = edit.EditValue; 
        }
        public static void SetPosEditValue(IXIYIZEdit edit, M_LoadData pos)
        {
            edit.EditValue = pos.inertia;
        }

        /// <summary>
        /// 从J1J6Edit读M_JPos值
        /// </summary>
        public static void GetPosEditValue(J1J6Edit edit, ref M_JPos pos)
        {
            pos.JointData=edit.EditValue;
        }
        public static void SetPosEditValue(J1J6Edit edit, MelraLia.M_JPos pos)
        {
            edit.EditValue = pos.JointData;
        }
        public static void GetPosEditValue(XYZABCEdit edit, ref M_LoadData pos) 
        {
            pos.orient = edit.EditValue; 
        }
        public static void SetPosEditValue(XYZABCEdit edit, M_LoadData pos)
        {
            edit.EditValue = pos.orient;
        }
        public static void GetPosEditValue(LoadEdit edit, ref M_LoadData pos)
        {
            // The nine edit values split into threes: 0..2 go to cog, 3..5 to orient and 6..8 to
            // inertia. For example, BuffValue[4] becomes orient[1]. The three model arrays must
            // already have at least three slots each.
            double[] BuffValue = edit.EditValue;
            for(int i=0;i<3;i++)
            {
                pos.cog[i] = BuffValue[i];
                pos.orient[i] = BuffValue[i + 3];
                pos.inertia[i] = BuffValue[i + 6];
            }
        }
        public static void SetPosEditValue(LoadEdit edit, M_LoadData pos)
        {
            // Packs in the same 0..2, 3..5, 6..8 order, so a Set followed by a Get returns the
            // same nine numbers.
            double[] BuffValue = new double[9];
            for(int i=0;i<3;i++)
            {
                BuffValue[i] = pos.cog[i];
                BuffValue[i+3] = pos.orient[i];
                BuffValue[i+6] = pos.inertia[i];
            }
            edit.EditValue = BuffValue;
        }
        public static void GetPosEditValue(LoadEdit edit, ref MLoadData pos)
        {
            // Uses the same nine-value layout as the M_LoadData overload but writes into Com,
            // Orient and Inertia.
            double[] BuffValue = edit.EditValue;
            for (int i = 0; i < 3; i++)
            {
                pos.Com[i] = BuffValue[i];
                pos.Orient[i] = BuffValue[i + 3];
                pos.Inertia[i] = BuffValue[i + 6];
            }
        }
        public static void SetPosEditValue(LoadEdit edit, MLoadData pos)
        {
            double[] BuffValue = new double[9];
            for (int i = 0; i < 3; i++)
            {
                BuffValue[i] = pos.Com[i];
                BuffValue[i + 3] = pos.Orient[i];
                BuffValue[i + 6] = pos.Inertia[i];
            }
            edit.EditValue = BuffValue;
        }
        #endregion

        #region Labels -> (R(1-6),J(1-6),Load(1-9))

        /// <summary>
        /// 给RPosAllLabel赋M_RobPos值
        /// </summary>
        public static void SetRPosLabelData(RPosAllLabel control, M_RobPos pos)
        {
            // Puts robot values at 0..5 and external-axis values at 6..11, the order RPosAllLabel
            // paints in rows one and two. The fresh array keeps the label from sharing the model's
            // arrays, and assigning it triggers a repaint.
            double[] temp = new double[12];
            for (int i = 0; i < 6; i++)
            {
                temp[i] = pos.RPosData[i];
                temp[i + 6] = pos.EPosData[i];
            }
            control.PosData = temp;
        }

        /// <summary>
        /// 从RPosAllLabel读M_RobPos值
        /// </summary>
        public static void GetRPosLabelData(RPosAllLabel control, ref M_RobPos pos)
        {
            // Writes into pos's existing arrays in place. Both arrays need six slots, and PosData
            // needs twelve values.
            double[] temp = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.RPosData[i] = temp[i];
                pos.EPosData[i] = temp[i + 6];
            }
        }
        public static void SetRPosLabelData(RPosBodyLabel control, M_RobPos pos)
        {
            // Copies only the six robot values; the external-axis data in pos does not reach this
            // label.
            double[] temp = new double[6];
            for (int i = 0; i < 6; i++)
            {
                temp[i] = pos.RPosData[i];
            }
            control.PosData = temp;
        }
        public static void GetRPosLabelData(RPosBodyLabel control, ref M_RobPos pos)
        {
            // Fills only RPosData and leaves EPosData in pos unchanged.
            double[] temp = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.RPosData[i] = temp[i];
            }
        }
        public static void SetRPosLabelData(RPosBodyLabel control, M_Pose pos)
        {
            double[] temp = new double[6];
            for (int i = 0; i < 6; i++)
            {
                temp[i] = pos.Data[i];
            }
            control.PosData = temp;
        } //覆盖RPosBodyLabel对X Y Z A B C的操作
        public static void GetRPosLabelData(RPosBodyLabel control, ref M_Pose pos)
        {
            double[] temp = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.Data[i] = temp[i];
            }
        }
        public static void SetJPosLabelData(JPosBodyLabelTwoRows control, M_JPos pos)
        {
            // Copies only the first six joint values, so JointData must hold at least six.
            double[] temp = new double[6];
            for (int i = 0; i < 6; i++)
            {
                temp[i] = pos.JointData[i];
            }
            control.PosData = temp;
        }
        public static void GetJPosLabelData(JPosBodyLabelTwoRows control, ref M_JPos pos)
        {
            // Writes the label's six values into the existing JointData without replacing the
            // array.
            double[] temp = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.JointData[i] = temp[i];
            }
        }
        public static void SetJPosLabelData(JPosBodyLabel control, M_JPos pos)
        {
            double[] temp = new double[6];
            for (int i = 0; i < 6; i++)
            {
                temp[i] = pos.JointData[i];
            }
            control.PosData = temp;
        }
        public static void GetJPosLabelData(JPosBodyLabel control, ref M_JPos pos)
        {
            double[] temp = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.JointData[i] = temp[i];
            }
        }
        public static void SetJPosLabelData(JPosBodyLabel control, double[] pos)
        {
            // Copies into a new array, so later changes to the caller's array do not reach the
            // label. Pos needs at least six entries.
            double[] temp = new double[6];
            for (int i = 0; i < 6; i++)
            {
                temp[i] = pos[i];
            }
            control.PosData = temp;
        }
        #endregion

        #region Translate Tool

        /// <summary>
        /// 将“输入字符串”转化为“该系统下的选择语言的字符串”
        /// </summary>
        public static string GTR(string inStr)
        {
            // Falls back to the untranslated input when there is no controller instance or no
            // language has been set.
            MController ctrl = MController.GetInstance();
            if (ctrl != null)
            {
                MLanguage language = ctrl.GetLanguage();
                if (language != null)
                {
                    return language.GetEntrySimple(inStr);
                }
            }
            return inStr;
        }
        #endregion

        #region Translate Tool Enum 2 Describe String -> (BtnState)

        /// <summary>
        /// Translated once, during type initialization, so the text follows the language active at
        /// that moment.
        /// </summary>
        public static readonly Dictionary<BtnState, string> BtnStateDic = new Dictionary<BtnState, string>()
        {
            { BtnState.Press, GTR("按下") }, { BtnState.Release, GTR("松开") }, 
            { BtnState.Break, GTR("打断") },
        };
        #endregion
    }
}
