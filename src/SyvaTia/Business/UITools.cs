/*
 * Static helpers that move values between the editor and label controls and the data objects of
 * the MelraLia library, plus GTR for translating interface text. Each Set overload passes or
 * builds an array for the control, and each Get overload reads the control's array back into the
 * object. The combined overloads fix the array layouts: twelve values split six and six across two
 * editors or two label halves, and nine load values ordered cog, orient, inertia to match
 * LoadEdit's rows.
 */
using MelraLia;

namespace SyvaTia.Business
{
    public class UITools
    {

        public static void SetPosEditValue(XYZABCEdit edit, M_Pose pos)
        {
            edit.EditValue = pos.Data;
        }

        /// <summary>
        /// 获取X、Y、Z、A、B、C或者J1、J2、J3、J4、J5、J6
        /// </summary>
        public static void GetPosEditValue(XYZABCEdit edit, ref M_Pose pos)
        {
            // The array the control returns is assigned directly, without copying.
            pos.Data = edit.EditValue;
        }



        public static void SetPosEditValue(XYZABCEdit edit, double[] value)
        {
            edit.EditValue = value;
        }

        public static void GetPosEditValue(XYZABCEdit edit, ref double[] value)
        {
            // This replaces the caller's variable with the control's array instead of filling the
            // array that was passed in.
            value = edit.EditValue;
        }

        public static void SetPosEditValue(XYZABCEdit edit1, XYZABCEdit edit2, double[] value)
        {
            double[] X2Y2Z2, A2B2C2;
            double[] jet12 = new double[6], jet22 = new double[6];
            X2Y2Z2 = jet12;
            A2B2C2 = jet22;
            // At least twelve values are needed; with fewer, neither editor is touched. Values 0
            // to 5 go to edit1 and 6 to 11 to edit2, so value[7] lands in edit2's second box.
            if (value.Length < 12) return;
            for (int i = 0; i < 6; i++)
            {
                jet12[i] = value[i];
                jet22[i] = value[i + 6];
            }
            SetPosEditValue(edit1, X2Y2Z2);
            SetPosEditValue(edit2, A2B2C2);
        }

        public static void GetPosEditValue(XYZABCEdit edit1, XYZABCEdit edit2, double[] value)
        {
            // The caller's array is filled in place and must hold at least twelve entries;
            // otherwise nothing is written.
            if (value.Length < 12) return;
            double[] X2Y2Z2 = new double[6];
            double[] A2B2C2 = new double[6];
            // The ref calls replace the two new arrays with the controls' own arrays before the
            // copy.
            GetPosEditValue(edit1, ref X2Y2Z2);
            GetPosEditValue(edit2, ref A2B2C2);
            for (int i = 0; i < 6; i++)
            {
                value[i] = X2Y2Z2[i];
                value[i + 6] = A2B2C2[i];
            }
        }



        public static void GetPosEditValue(XYZdit edit, ref M_LoadData pos)
        {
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

        public static void GetPosEditValue(J1J6Edit edit, ref M_JPos pos)
        {
            // pos.JointData ends up referring to the J1J6Edit buffer itself, which has eight slots
            // and is overwritten by that control's next EditValue read.
            pos.JointData = edit.EditValue;
        }

        public static void SetPosEditValue(J1J6Edit edit, M_JPos pos)
        {
            edit.EditValue = pos.JointData;
        }

        public static void GetPosEditValue(XYZABCEdit edit, ref M_LoadData pos)
        {
            // With an XYZABCEdit, the whole editor array is assigned to orient.
            pos.orient = edit.EditValue;
        }

        public static void SetPosEditValue(XYZABCEdit edit, M_LoadData pos)
        {
            edit.EditValue = pos.orient;
        }



        public static void GetPosEditValue(LoadEdit edit, ref M_LoadData pos)
        {
            // Slots 0 to 2 feed cog, 3 to 5 orient and 6 to 8 inertia. Values are copied into the
            // existing arrays, which need at least three entries each.
            double[] val = edit.EditValue;
            for (int i = 0; i < 3; i++)
            {
                pos.cog[i] = val[i + 0];
                pos.orient[i] = val[i + 3];
                pos.inertia[i] = val[i + 6];
            }
        }

        public static void SetPosEditValue(LoadEdit edit, M_LoadData pos)
        {
            // A fresh nine-value array is built in the same order, so orient[1] goes to val[4],
            // the B box.
            double[] val = new double[9];
            for (int i = 0; i < 3; i++)
            {
                val[i + 0] = pos.cog[i];
                val[i + 3] = pos.orient[i];
                val[i + 6] = pos.inertia[i];
            }
            edit.EditValue = val;
        }

        public static void GetPosEditValue(LoadEdit edit, ref MLoadData pos)
        {
            // This uses the same nine-slot layout for MLoadData, with Com, Orient and Inertia.
            double[] val = edit.EditValue;
            for (int i = 0; i < 3; i++)
            {
                pos.Com[i] = val[i + 0];
                pos.Orient[i] = val[i + 3];
                pos.Inertia[i] = val[i + 6];
            }
        }

        public static void SetPosEditValue(LoadEdit edit, MLoadData pos)
        {
            double[] val = new double[9];
            for (int i = 0; i < 3; i++)
            {
                val[i + 0] = pos.Com[i];
                val[i + 3] = pos.Orient[i];
                val[i + 6] = pos.Inertia[i];
            }
            edit.EditValue = val;
        }








        public static void SetRPosLabelData(RPosAllLabel control, M_RobPos pos)
        {
            // The array has twelve slots: RPosData in 0 to 5 and EPosData in 6 to 11.
            double[] data = new double[12];
            for (int i = 0; i < 6; i++)
            {
                data[i] = pos.RPosData[i];
                data[i+6] = pos.EPosData[i];
            }
            control.PosData = data;
        }

        public static void GetRPosLabelData(RPosAllLabel control, ref M_RobPos pos)
        {
            // Values are read back into the existing RPosData and EPosData arrays, so the label's
            // array needs at least twelve entries.
            double[] data = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.RPosData[i] = data[i];
                pos.EPosData[i] = data[i + 6];
            }
        }


        public static void SetRPosLabelData(RPosBodyLabel control, M_RobPos pos)
        {
            // Only the six RPosData values are copied; EPosData is not used for the body label.
            double[] data = new double[6];
            for (int i = 0; i < 6; i++)
            {
                data[i] = pos.RPosData[i];
            }
            control.PosData = data;
        }

        public static void GetRPosLabelData(RPosBodyLabel control, ref M_RobPos pos)
        {
            double[] data = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.RPosData[i] = data[i];
            }
        }

        public static void SetRPosLabelData(RPosBodyLabel control, M_Pose pos)
        {
            double[] data = new double[6];
            for (int i = 0; i < 6; i++)
            {
                data[i] = pos.Data[i];
            }
            control.PosData = data;
        }

        public static void GetRPosLabelData(RPosBodyLabel control, ref M_Pose pos)
        {
            double[] data = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.Data[i] = data[i];
            }
        }



        public static void SetJPosLabelData(JPosBodyLabelTwoRows control, M_JPos pos)
        {
            // The six joint values are copied into a new array, so the label does not share
            // JointData.
            double[] data = new double[6];
            for (int i = 0; i < 6; i++)
            {
                data[i] = pos.JointData[i];
            }
            control.PosData = data;
        }

        public static void GetJPosLabelData(JPosBodyLabelTwoRows control, ref M_JPos pos)
        {
            double[] data = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.JointData[i] = data[i];
            }
        }

        public static void SetJPosLabelData(JPosBodyLabel control, M_JPos pos)
        {
            double[] data = new double[6];
            for (int i = 0; i < 6; i++)
            {
                data[i] = pos.JointData[i];
            }
            control.PosData = data;
        }

        public static void GetJPosLabelData(JPosBodyLabel control, ref M_JPos pos)
        {
            double[] data = control.PosData;
            for (int i = 0; i < 6; i++)
            {
                pos.JointData[i] = data[i];
            }
        }







        //得到多语言翻译的文本
        public static string GTR(string inStr)
        {
            // The text is looked up in the current language through the controller singleton. If
            // there is no controller or no language, the input comes back unchanged.
            MController mController = MController.GetInstance();
            if (mController != null)
            {
                MLanguage mLanguage = mController.GetLanguage();
                if (mLanguage != null)
                {
                    return mLanguage.GetEntrySimple(inStr);
                }
            }
            return inStr;
        }
    }
}
