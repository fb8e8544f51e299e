/*
 * Backs a two-page editor for the controller's custom actions. GetData pulls the whole action set
 * from the controller into CustomActions. LoadData_Page1 lists its items in EntaranceDt.
 * LoadData_Page2 selects one item, or a fresh one for index -1, into CustomActionTmp, then renders
 * that item's execution steps into ExecDt and its finish conditions into CondDt as readable text.
 * The three tables are built once in the constructor, and each row carries its source object in
 * the DataObject column so the view can map a grid row back to its item. CheckRights gates edits
 * on controller state, and the Validating handlers keep out-of-range text out of the view's
 * editors.
 */
using System;
using DralaRa.Business;
using System.Data;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class CustomActionSettingPresenter : SimpleParamPresenter<ICustomActionSettingView>
    {
        #region 数据成员

        /// <summary>
        /// Column names are shared by all three tables and are public, so the view can address grid
        /// columns by the same keys that the LoadData methods fill.
        /// </summary>
        public const string ColName_SerialNum = "SerialNum";
        public const string ColName_Description = "Description";
        public const string ColName_Instruction = "Instruction";
        public const string ColName_IOName = "IOName";
        public const string ColName_IOValue = "IOValue";
        /// <summary>
        /// The condition column exists only in CondDt.
        /// </summary>
        public const string ColName_Condi = "Condition";
        public const string ColName_DataObject = "DataObject";

        /// <summary>
        /// Display captions, filled by TranslateString through GTR, which has to happen before
        /// DataTableInit copies them into the columns.
        /// </summary>
        private string ColCapt_SerialNum; 
        private string ColCapt_Description;
        private string ColCapt_Instruction;
        private string ColCapt_IOName;
        private string ColCapt_IOValue;
        private string ColCapt_Condi;
        private string ColCapt_DataObject;

        /// <summary>
        /// EntaranceDt lists every action item; ExecDt and CondDt hold only CustomActionTmp's steps
        /// and conditions. The LoadData methods clear and refill these tables rather than replacing
        /// them, so a grid bound to them stays bound.
        /// </summary>
        public DataTable EntaranceDt;
        public DataTable ExecDt;
        public DataTable CondDt;

        /// <summary>
        /// This is the action set as last read by GetData. It stays null until a read returns an
        /// object, and while it is null both LoadData_Page methods return -1.
        /// </summary>
        public MelraLia.M_CustomAction CustomActions;
        /// <summary>
        /// This is the item shown on page two. It is set by LoadData_Page2 and used by
        /// LoadData_ExecDt, LoadData_CondDt and both SerialNumQueue methods, so it has to be set
        /// before any of them is called.
        /// </summary>
        public MelraLia.M_CustomActionItem CustomActionTmp;

        #endregion


        #region 构造函数

        public CustomActionSettingPresenter(ICustomActionSettingView view)
            : base(view)
        {
            // Order matters: DataTableInit reads the ColCapt fields, which would still be null if
            // TranslateString had not run.
            TranslateString();
            DataTableInit();
            CustomActions = null;
        }

        #endregion

        #region 初始化
        private void TranslateString()
        {
            ColCapt_SerialNum = "序号".GTR(); 
            ColCapt_Description = "备注".GTR();
            ColCapt_Instruction = "指令".GTR();
            ColCapt_IOName = "I/O名".GTR();
            ColCapt_IOValue = "I/O值".GTR();
            ColCapt_Condi = "到位判断条件".GTR();
            // The object column gets a fixed placeholder caption instead of a translated one.
            ColCapt_DataObject = "--";
        }

        private void DataTableInit()
        {
            try
            {
                // 创建入口表
                EntaranceDt = new DataTable();
                // Column order matters because rows are added as positional object arrays, so the
                // nth array value lands in the nth column added here.
                DataColumn col = EntaranceDt.Columns.Add(ColName_SerialNum, typeof(string));
                col.Caption = ColCapt_SerialNum;
                col.ReadOnly = true;
                col = EntaranceDt.Columns.Add(ColName_Description, typeof(string));
                col.Caption = ColCapt_Description;
                col.ReadOnly = true;
                col = EntaranceDt.Columns.Add(ColName_Instruction, typeof(string));
                col.Caption = ColCapt_Instruction;
                col.ReadOnly = true;
                // The DataObject column holds the M_CustomActionItem itself, so a selected row
                // leads back to its item.
                col = EntaranceDt.Columns.Add(ColName_DataObject, typeof(object));
                col.Caption = ColCapt_DataObject;
                col.ReadOnly = true;

                // 创建动作执行表
                ExecDt = new DataTable();
                // In the execution table only the serial number and I/O value columns are
                // editable; the I/O name and the embedded object stay read-only.
                col = ExecDt.Columns.Add(ColName_SerialNum, typeof(string));
                col.Caption = ColCapt_SerialNum;
                col.ReadOnly = false;
                col = ExecDt.Columns.Add(ColName_IOName, typeof(string));
                col.Caption = ColCapt_IOName;
                col.ReadOnly = true;
                col = ExecDt.Columns.Add(ColName_IOValue, typeof(string));
                col.Caption = ColCapt_IOValue;
                col.ReadOnly = false;
                col = ExecDt.Columns.Add(ColName_DataObject, typeof(object));
                col.Caption = ColCapt_DataObject;
                col.ReadOnly = true;

                // 创建结束条件表
                CondDt = new DataTable();
                // Every condition column is read-only, so condition text can only change through
                // the item and LoadData_CondDt.
                col = CondDt.Columns.Add(ColName_SerialNum, typeof(string));
                col.Caption = ColCapt_SerialNum;
                col.ReadOnly = true;
                col = CondDt.Columns.Add(ColName_Condi, typeof(string));
                col.Caption = ColCapt_Condi;
                col.ReadOnly = true;
                col = CondDt.Columns.Add(ColName_DataObject, typeof(object));
                col.Caption = ColCapt_DataObject;
                col.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // A failure is only logged, which can leave some tables missing or partly built.
                Logger.LogException(ex);
            }
        }
        #endregion

        #region 数据管理

        /// <summary>
        /// 响应刷新按钮的点击
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数设置-外设设置-安全I/O动作-刷新");
            // Only CustomActions is refreshed here; the grids change when LoadData_Page1 or
            // LoadData_Page2 is called afterwards.
            GetData();
        }

        /// <summary>
        /// 响应保存按钮的点击
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            /* 为了避免删除的动作掉头操作，保存操作必须显示触发 */
            Logger.LogTranslatedOperation("控制器参数设置-外设设置-安全I/O动作-保存");
        }

        /// <summary>
        /// 自控制器拉取数据
        /// </summary>
        /// <returns> 0: 正确拉取
        /// -1: 发生异常 </returns>
        public int GetData()
        {
            try
            {
                // A null result is treated as a failure. CustomActions is then null and -1 is
                // returned; if the call throws instead, CustomActions keeps its previous value.
                CustomActions = MelraLia.MController.GetInstance().GetCustomAction().GetCustomAction();
                if (CustomActions == null)
                    return -1;
                return 0;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return -1;
            }
        }


        /// <summary>
        /// 将数据装载到第一页
        /// </summary>
        /// <returns> 0: 正确填充
        /// -1: 发生异常 </returns>
        public int LoadData_Page1()
        {
            try
            {
                // The table is cleared before the null check, so a failed load leaves an empty
                // list rather than stale rows.
                EntaranceDt.Rows.Clear();
                if (CustomActions == null)
                    return -1;
                // When the controller is not connected the list stays empty, yet the method still
                // returns 0.
                if (MelraLia.MController.GetInstance().GetConnection().GetConnectionStatus() == MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
                {
                    for (int i = 0; i < CustomActions.Items.Count; i++)
                    {
                        // The instruction text joins Cmd and CmdFlag with a single space; for
                        // example, Cmd A with CmdFlag 1 shows as "A 1".
                        EntaranceDt.Rows.Add(
                                                new object[] {
                                                              CustomActions.Items[i].ItemNo.ToString(),
                                                              CustomActions.Items[i].ItemDesc,
                                                              CustomActions.Items[i].Cmd + " " + CustomActions.Items[i].CmdFlag.ToString(),   // 拼接指令与附加位
                                                              CustomActions.Items[i]
                                                             }
                                            );
                    }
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
        /// 将数据装载到第二页
        /// </summary>
        /// <param name="index"></param>
        /// <returns> 0: 正确填充
        /// -1: 发生异常 </returns>
        public int LoadData_Page2(int index)
        {
            try
            {
                // Both tables are cleared first, so any -1 result leaves page two empty.
                ExecDt.Rows.Clear();
                CondDt.Rows.Clear();
                if (CustomActions == null)
                    return -1;

                // Index -1 starts a new, empty item. Any other index must lie within
                // CustomActions.Items; an out-of-range index throws, is logged below and returns
                // -1, leaving CustomActionTmp unchanged.
                if (index == -1)
                    CustomActionTmp = new MelraLia.M_CustomActionItem();
                else
                    CustomActionTmp = CustomActions.Items[index];   // 内部复制
                // The loaders' return values are not checked, so this method returns 0 whenever
                // neither loader throws.
                LoadData_ExecDt();
                LoadData_CondDt();
                return 0;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return -1;
            }
        }

        /// <summary>
        /// 将动作执行装载到表格
        /// </summary>
        /// <returns> 0: 正确填充
        /// -1: 发生异常 </returns>
        public int LoadData_ExecDt()
        {
            // There is no try/catch here, so if this is called directly while CustomActionTmp is
            // null, the exception reaches the caller.
            ExecDt.Rows.Clear();
            for (int i = 0; i < CustomActionTmp.ExecItems.Count; i++)
            {
                // IoNum 5 with IoVal 1 shows as "Out[5]" and "On"; any IoVal other than 1 shows
                // "Off".
                ExecDt.Rows.Add(
                                        new object[] {
                                                     CustomActionTmp.ExecItems[i].ItemNo.ToString(),
                                                     "Out[" + CustomActionTmp.ExecItems[i].IoNum.ToString() + "]",
                                                     CustomActionTmp.ExecItems[i].IoVal == 1?"On":"Off",
                                                     CustomActionTmp.ExecItems[i]     // 嵌入原本的类
                                                }
                                    );
            }
            return 0;
        }

        /// <summary>
        /// 将条件判断装载到表格
        /// </summary>
        /// <returns> 0: 正确填充
        /// -1: 发生异常 </returns>
        public int LoadData_CondDt()
        {
            CondDt.Rows.Clear();
            for (int i = 0; i < CustomActionTmp.FinishItems.Count; i++)
            {
                // Builds text such as "In[3]=On AND In[7]=Off" from the finish item's IoItems, in
                // list order.
                string condi = string.Empty;

                // A finish item with no IoItems still gets a row, showing a translated
                // placeholder.
                if (CustomActionTmp.FinishItems[i].IoItems.Count == 0)
                {
                    condi = "条件判断为空值".GTR();
                }
                else
                {
                    // The first IoItem gets no connective, and its Relation is never read.
                    condi += "In[";
                    condi += CustomActionTmp.FinishItems[i].IoItems[0].IoNum.ToString();
                    condi += "]=";
                    // IoVal must be 1 or 0. Any other value logs an error and returns -1 at once,
                    // keeping rows already added but leaving out this item and every later one.
                    if (CustomActionTmp.FinishItems[i].IoItems[0].IoVal == 1)
                    {
                        condi += "On";
                    }
                    else if (CustomActionTmp.FinishItems[i].IoItems[0].IoVal == 0)
                    {
                        condi += "Off";
                    }
                    else
                    {
                        Logger.PrintTranslatedError("界面刷新失败");
                        return -1;
                    }

                    // Each later IoItem is prefixed by its Relation: 1 gives AND, 2 gives OR, and
                    // any other value aborts the same way as a bad IoVal.
                    for (int j = 1; j < CustomActionTmp.FinishItems[i].IoItems.Count; j++)
                    {
                        condi += " ";
                        if (CustomActionTmp.FinishItems[i].IoItems[j].Relation == 1)
                        {
                            condi += "AND";
                        }
                        else if (CustomActionTmp.FinishItems[i].IoItems[j].Relation == 2)
                        {
                            condi += "OR";
                        }
                        else
                        {
                            Logger.PrintTranslatedError("界面刷新失败");
                            return -1;
                        }

                        condi += " ";
                        condi += "In[";
                        condi += CustomActionTmp.FinishItems[i].IoItems[j].IoNum.ToString();
                        condi += "]=";
                        if (CustomActionTmp.FinishItems[i].IoItems[j].IoVal == 1)
                        {
                            condi += "On";
                        }
                        else if (CustomActionTmp.FinishItems[i].IoItems[j].IoVal == 0)
                        {
                            condi += "Off";
                        }
                        else
                        {
                            Logger.PrintTranslatedError("界面刷新失败");
                            return -1;
                        }
                    }
                }

                // A row is added only after the whole condition text has been built.
                CondDt.Rows.Add(
                                        new object[] {
                                                     CustomActionTmp.FinishItems[i].ItemNo.ToString(),
                                                     condi,
                                                     CustomActionTmp.FinishItems[i]     // 嵌入原本的类
                                                    }
                                    );
            }
            return 0;
        }

        /// <summary>
        /// 整理动作执行表的序列号，从1开始
        /// </summary>
        public void SerialNumQueue_Exec()
        {
            try
            {
                // Renumbers the items themselves, not the grid, as 1..n in list order; items
                // numbered 2, 5, 9 become 1, 2, 3. ExecDt shows the new numbers only after
                // LoadData_ExecDt runs again. A null CustomActionTmp is logged rather than thrown.
                for (int i = 0; i < CustomActionTmp.ExecItems.Count; i++)
                    CustomActionTmp.ExecItems[i].ItemNo = i + 1;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// 整理条件判断表的序列号，从1开始
        /// </summary>
        public void SerialNumQueue_Cond()
        {
            try
            {
                // Same renumbering for the finish items; reload CondDt through LoadData_CondDt to
                // see the result.
                for (int i = 0; i < CustomActionTmp.FinishItems.Count; i++)
                    CustomActionTmp.FinishItems[i].ItemNo = i + 1;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        #endregion

        #region 权限检查
        /// <summary>
        /// 检测操作权限
        /// </summary>
        /// <returns> true: 允许设置</returns>
        public bool CheckRights()
        {
            // 连接状态
            if (MelraLia.MController.GetInstance().GetConnection().GetConnectionStatus() != MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                Logger.PrintTranslatedWarning("未连接到控制器");
                return false;
            }

            // 用户权限
            MelraLia.M_EUSER_MODE modeUsr = ControllerManager.GetActiveController().UserAuthority.Authority;
            // This relies on the enum's ordering, so any mode ranked below USER_EDIT is refused.
            if (modeUsr < MelraLia.M_EUSER_MODE.USER_EDIT)
            {
                Logger.PrintTranslatedWarning("当前用户不包含此项操作权限!");
                return false;
            }

            // 控制权检查
            MelraLia.M_CTL_AUTHORITY modeCtrl = MelraLia.MController.GetInstance().GetControlAuthority();
            // Only teach-pad control authority allows editing.
            if (modeCtrl != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                Logger.PrintTranslatedWarning("控制权不在应用软件端，不允许修改");
                return false;
            }

            // 工作模式检查
            MelraLia.M_RunMode modeRun = MelraLia.MController.GetInstance().GetRunMode().GetMode();
            // Only the reappear run mode is rejected here; every other mode passes this check.
            if (MelraLia.M_RunMode.RUN_MODE_REAPPEAR == modeRun)
            {
                Logger.PrintTranslatedWarning("自动模式不允许设置");
                return false;
            }

            // 运行状态检查
            MelraLia.MControllerRunStatus modeStatus = MelraLia.MController.GetInstance().GetRunStatus();
            if (MelraLia.MControllerRunStatus.CONTROLLER_RUN_STATUS_START == modeStatus)
            {
                Logger.PrintTranslatedWarning("程序运行中禁止设置");
                return false;
            }

            // The checks run in order and the first failure logs its warning and returns, so each
            // call shows at most one warning.
            return true;
        }
        #endregion


        #region TextEdit检查

        #region 回调函数

        /// <summary>
        /// IO输入框检查
        /// </summary>
        public void TextEdit_Validating_IONum(object sender, CancelEventArgs e)
        {
            TextEdit textEdit = (TextEdit)sender;
            // Empty text passes without parsing, so a cleared editor never blocks focus.
            if (string.IsNullOrEmpty(textEdit.Text))
                return;

            int value;
            // Non-numeric text and an out-of-range number get the same message. Setting e.Cancel
            // keeps focus in the editor, and SelectAll highlights the entry for retyping.
            if (!int.TryParse(textEdit.Text, out value))
            {
                e.Cancel = true;
                textEdit.ErrorText = "错误的I/O号: 限制为[0, 127][512, 4607]".GTR();
                textEdit.SelectAll();
            }
            else if (!IOInputRule(value))
            {
                e.Cancel = true;
                textEdit.ErrorText = "错误的I/O号: 限制为[0, 127][512, 4607]".GTR();
                textEdit.SelectAll();
            }
        }

        /// <summary>
        /// 安全区域输入框检查
        /// </summary>
        public void TextEdit_Validating_SafeSize(object sender, CancelEventArgs e)
        {
            TextEdit textEdit = (TextEdit)sender;
            if (string.IsNullOrEmpty(textEdit.Text))
                return;

            float value;
            // float.TryParse uses the current culture's number format, so the decimal separator
            // follows the system settings.
            if (!float.TryParse(textEdit.Text, out value))
            {
                e.Cancel = true;
                textEdit.ErrorText = "安全区域边长有误: 限制为[10.001, 4999.999]".GTR();
                textEdit.SelectAll();
            }
            else if (!SafeSizeInputRule(value))
            {
                e.Cancel = true;
                textEdit.ErrorText = "安全区域边长有误: 限制为[10.001, 4999.999]".GTR();
                textEdit.SelectAll();
            }
        }

        /// <summary>
        /// 超时时间输入框检查
        /// </summary>
        public void TextEdit_Validating_TimeOut(object sender, CancelEventArgs e)
        {
            TextEdit textEdit = (TextEdit)sender;
            if (string.IsNullOrEmpty(textEdit.Text))
                return;

            int value;
            // Text with a fraction such as "30.5" fails int parsing and gets the range message.
            if (!int.TryParse(textEdit.Text, out value))
            {
                e.Cancel = true;
                textEdit.ErrorText = "范围限制为21 - 10000".GTR();
                textEdit.SelectAll();
            }
            else if (!TimeOutInputRule(value))
            {
                e.Cancel = true;
                textEdit.ErrorText = "范围限制为21 - 10000".GTR();
                textEdit.SelectAll();
            }
        }

        /// <summary>
        /// 到位检测输入框检查
        /// </summary>
        public void TextEdit_Validating_CPosition(object sender, CancelEventArgs e)
        {
            TextEdit textEdit = (TextEdit)sender;
            if (string.IsNullOrEmpty(textEdit.Text))
                return;

            float value;
            // Text such as "NaN" can parse as a float and is then rejected by CPositionInputRule.
            if (!float.TryParse(textEdit.Text, out value))
            {
                e.Cancel = true;
                textEdit.ErrorText = "[-1000000, 1000000]".GTR();
                textEdit.SelectAll();
            }
            else if (!CPositionInputRule(value))
            {
                e.Cancel = true;
                textEdit.ErrorText = "[-1000000, 1000000]".GTR();
                textEdit.SelectAll();
            }
        }

        #endregion

        #region 操作规则

        /// <summary>
        /// IO输入限制: [0, 127][512, 4607]
        /// </summary>
        public bool IOInputRule(int ioIndex)
        {
            // && binds tighter than ||, so this accepts two closed ranges: 127 and 512 pass, 128
            // and 511 fail, 4607 passes and 4608 fails.
            if (ioIndex >= 0 
                && ioIndex <= 127 
                || ioIndex >= 512 
                && ioIndex <= 4607)
                return true;
            return false;
        }

        /// <summary>
        /// 安全区域边长输入限制: (10.001, 4999.999)
        /// </summary>
        public bool SafeSizeInputRule(float size)
        {
            // Both bounds are exclusive at 10 and 5000: 10.0 fails, 10.0005 passes, 4999.99 passes
            // and 5000 fails.
            if (size > 10.0f && size < 5000.0f)
                return true;
            return false;
        }

        /// <summary>
        /// 超时时间输入限制: [21, 10000]
        /// </summary>
        public bool TimeOutInputRule(int time)
        {
            // Both ends are inclusive: 21 and 10000 pass, while 20 and 10001 fail.
            if (time >= 21 && time <= 10000)
                return true;
            return false;
        }

        /// <summary>
        /// 到位检测输入限制: [-1E6, 1E6]
        /// </summary>
        public bool CPositionInputRule(float val)
        {
            // Both ends are inclusive at ±1E6. NaN compares false against both bounds, so it
            // fails.
            if (val >= -1E6f && val <= 1E6f)
                return true;
            return false;
        }
        #endregion

        #endregion
    }
}
