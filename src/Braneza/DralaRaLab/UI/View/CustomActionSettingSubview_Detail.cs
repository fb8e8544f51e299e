using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 自定义I/O动作明细分页：一个动作的备注、指令、安全区域、动作执行表与到位判断条件表
    /// </summary>
    public class CustomActionSettingSubview_Detail : XtraUserControl
    {
        /// <summary>
        /// 所属的设置视图，提供Presenter、分页状态与分页切换
        /// </summary>
        public CustomActionSettingView Baseview;

        private TableLayoutPanel tableLayoutMain;
        private LabelControl labelDesc;
        private TextEdit textEdit_Desc;
        private LabelControl labelCmd;
        private TextEdit textEdit_Cmd;
        private CheckEdit checkEdit_SafeSpace;
        private TextEdit textEdit_X;
        private TextEdit textEdit_Y;
        private TextEdit textEdit_Z;
        private TextEdit textEdit_SideLength;
        private GridControl gridControl_Exec;
        private GridView gridView_Exec;
        private GridControl gridControl_Cond;
        private GridView gridView_Cond;
        private SimpleButton simpleButton_AddExec;
        private SimpleButton simpleButton_DelExec;
        private SimpleButton simpleButton_AddCond;
        private SimpleButton simpleButton_DelCond;
        private SimpleButton simpleButton_Save;
        private SimpleButton simpleButton_Back;

        public CustomActionSettingSubview_Detail(CustomActionSettingView view)
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            Baseview = view;
            Baseview.SetGridViewAttrs(gridView_Exec);
            Baseview.SetGridViewAttrs(gridView_Cond);
            Baseview.SetTextEditAttrs(textEdit_X, MaskType.Numeric, "f3");
            Baseview.SetTextEditAttrs(textEdit_Y, MaskType.Numeric, "f3");
            Baseview.SetTextEditAttrs(textEdit_Z, MaskType.Numeric, "f3");
            Baseview.SetTextEditAttrs(textEdit_SideLength, MaskType.Numeric, "f3");
            textEdit_X.Validating += Baseview.PresenterSpe.TextEdit_Validating_CPosition;
            textEdit_Y.Validating += Baseview.PresenterSpe.TextEdit_Validating_CPosition;
            textEdit_Z.Validating += Baseview.PresenterSpe.TextEdit_Validating_CPosition;
            textEdit_SideLength.Validating += Baseview.PresenterSpe.TextEdit_Validating_SafeSize;
            simpleButton_AddExec.Click += SimpleButton_AddExec_Click;
            simpleButton_DelExec.Click += SimpleButton_DelExec_Click;
            simpleButton_AddCond.Click += SimpleButton_AddCond_Click;
            simpleButton_DelCond.Click += SimpleButton_DelCond_Click;
            simpleButton_Save.Click += SimpleButton_Save_Click;
            simpleButton_Back.Click += SimpleButton_Back_Click;
        }

        /// <summary>
        /// 进入分页：新增时装载空动作，编辑时装载所选动作
        /// </summary>
        public void UpdateDataToView()
        {
            int index = Baseview.DetailViewMode == 0 ? -1 : (int)Baseview.DetailViewFocusIndex - 1;
            if (Baseview.PresenterSpe.LoadData_Page2(index) != 0)
                return;
            var item = Baseview.PresenterSpe.CustomActionTmp;
            if (Baseview.DetailViewMode == 0)
                item.ItemNo = (int)Baseview.DetailViewFocusIndex;
            textEdit_Desc.Text = item.ItemDesc;
            textEdit_Cmd.Text = item.Cmd;
            checkEdit_SafeSpace.Checked = item.SafeSpace.SafeSpaceEnable;
            textEdit_X.Text = item.SafeSpace.X.ToString(CultureInfo.InvariantCulture);
            textEdit_Y.Text = item.SafeSpace.Y.ToString(CultureInfo.InvariantCulture);
            textEdit_Z.Text = item.SafeSpace.Z.ToString(CultureInfo.InvariantCulture);
            textEdit_SideLength.Text = item.SafeSpace.SideLength.ToString(CultureInfo.InvariantCulture);
            UpdateDataTo_GridView_Exec();
            UpdateDataTo_GridView_Cond();
        }

        /// <summary>
        /// 动作执行表绑定数据
        /// </summary>
        public void UpdateDataTo_GridView_Exec()
        {
            gridControl_Exec.DataSource = null;
            gridControl_Exec.DataSource = Baseview.PresenterSpe.ExecDt;
            if (gridView_Exec.Columns[CustomActionSettingPresenter.ColName_DataObject] != null)
                gridView_Exec.Columns[CustomActionSettingPresenter.ColName_DataObject].Visible = false;
        }

        /// <summary>
        /// 到位判断条件表绑定数据
        /// </summary>
        public void UpdateDataTo_GridView_Cond()
        {
            gridControl_Cond.DataSource = null;
            gridControl_Cond.DataSource = Baseview.PresenterSpe.CondDt;
            if (gridView_Cond.Columns[CustomActionSettingPresenter.ColName_DataObject] != null)
                gridView_Cond.Columns[CustomActionSettingPresenter.ColName_DataObject].Visible = false;
        }

        private void SimpleButton_AddExec_Click(object sender, EventArgs e)
        {
            using (var form = new CustomActionSettingSubview_AddExec(this))
                form.ShowDialog(this);
        }

        private void SimpleButton_AddCond_Click(object sender, EventArgs e)
        {
            using (var form = new CustomActionSettingSubview_AddCond(this))
                form.ShowDialog(this);
        }

        private void SimpleButton_DelExec_Click(object sender, EventArgs e)
        {
            int row = gridView_Exec.FocusedRowHandle;
            var items = Baseview.PresenterSpe.CustomActionTmp.ExecItems;
            if (row < 0 || row >= items.Count) return;
            items.RemoveAt(row);
            Baseview.PresenterSpe.SerialNumQueue_Exec();
            Baseview.PresenterSpe.LoadData_ExecDt();
            UpdateDataTo_GridView_Exec();
        }

        private void SimpleButton_DelCond_Click(object sender, EventArgs e)
        {
            int row = gridView_Cond.FocusedRowHandle;
            var items = Baseview.PresenterSpe.CustomActionTmp.FinishItems;
            if (row < 0 || row >= items.Count) return;
            items.RemoveAt(row);
            Baseview.PresenterSpe.SerialNumQueue_Cond();
            Baseview.PresenterSpe.LoadData_CondDt();
            UpdateDataTo_GridView_Cond();
        }

        /// <summary>
        /// 保存动作到控制器，成功后回到入口分页
        /// </summary>
        private void SimpleButton_Save_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置-外设配置-安全I/O") + ":" + DTOTools.GTR("保存"));
            if (!Baseview.PresenterSpe.CheckRights()) return;
            float x, y, z, side;
            if (!float.TryParse(textEdit_X.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                || !float.TryParse(textEdit_Y.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                || !float.TryParse(textEdit_Z.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out z)
                || !float.TryParse(textEdit_SideLength.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out side))
            {
                Logger.PrintWarning(DTOTools.GTR("安全I/O动作保存失败，安全区域数据有误"));
                return;
            }
            var item = Baseview.PresenterSpe.CustomActionTmp;
            item.ItemDesc = textEdit_Desc.Text;
            item.Cmd = textEdit_Cmd.Text;
            item.SafeSpace.SafeSpaceEnable = checkEdit_SafeSpace.Checked;
            item.SafeSpace.X = x;
            item.SafeSpace.Y = y;
            item.SafeSpace.Z = z;
            item.SafeSpace.SideLength = side;
            if (!MController.GetInstance().GetCustomAction().CustomActionSet(item))
            {
                Logger.PrintWarning(DTOTools.GTR("安全I/O动作保存失败"));
                return;
            }
            Baseview.PresenterSpe.GetData();
            Baseview.PageSwitch(0);
        }

        private void SimpleButton_Back_Click(object sender, EventArgs e)
        {
            Baseview.PresenterSpe.GetData();
            Baseview.PageSwitch(0);
        }

        private static SimpleButton NewButton(string name, string text)
        {
            return new SimpleButton { Name = name, Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
        }

        private static LabelControl NewLabel(string text)
        {
            return new LabelControl { Text = text, Anchor = AnchorStyles.Left, AutoSize = true };
        }

        private void InitializeComponent()
        {
            tableLayoutMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 6, Name = "tableLayoutMain" };
            labelDesc = NewLabel(DTOTools.GTR("备注"));
            textEdit_Desc = new TextEdit { Name = "textEdit_Desc", Width = 200 };
            labelCmd = NewLabel(DTOTools.GTR("指令"));
            textEdit_Cmd = new TextEdit { Name = "textEdit_Cmd", Width = 200 };
            checkEdit_SafeSpace = new CheckEdit { Name = "checkEdit_SafeSpace", Text = DTOTools.GTR("安全区域"), AutoSize = true };
            textEdit_X = new TextEdit { Name = "textEdit_X", Width = 80 };
            textEdit_Y = new TextEdit { Name = "textEdit_Y", Width = 80 };
            textEdit_Z = new TextEdit { Name = "textEdit_Z", Width = 80 };
            textEdit_SideLength = new TextEdit { Name = "textEdit_SideLength", Width = 80 };
            gridControl_Exec = new GridControl { Name = "gridControl_Exec", Dock = DockStyle.Fill };
            gridView_Exec = new GridView { Name = "gridView_Exec", GridControl = gridControl_Exec };
            gridControl_Exec.MainView = gridView_Exec;
            gridControl_Cond = new GridControl { Name = "gridControl_Cond", Dock = DockStyle.Fill };
            gridView_Cond = new GridView { Name = "gridView_Cond", GridControl = gridControl_Cond };
            gridControl_Cond.MainView = gridView_Cond;
            simpleButton_AddExec = NewButton("simpleButton_AddExec", DTOTools.GTR("新增执行动作"));
            simpleButton_DelExec = NewButton("simpleButton_DelExec", DTOTools.GTR("删除执行动作"));
            simpleButton_AddCond = NewButton("simpleButton_AddCond", DTOTools.GTR("新增判断条件"));
            simpleButton_DelCond = NewButton("simpleButton_DelCond", DTOTools.GTR("删除判断条件"));
            simpleButton_Save = NewButton("simpleButton_Save", DTOTools.GTR("保存"));
            simpleButton_Back = NewButton("simpleButton_Back", DTOTools.GTR("返回"));

            SuspendLayout();
            tableLayoutMain.Controls.Add(labelDesc, 0, 0);
            tableLayoutMain.Controls.Add(textEdit_Desc, 1, 0);
            tableLayoutMain.Controls.Add(labelCmd, 2, 0);
            tableLayoutMain.Controls.Add(textEdit_Cmd, 3, 0);
            tableLayoutMain.Controls.Add(checkEdit_SafeSpace, 0, 1);
            tableLayoutMain.Controls.Add(NewLabel("X"), 1, 1);
            tableLayoutMain.Controls.Add(textEdit_X, 2, 1);
            tableLayoutMain.Controls.Add(NewLabel("Y"), 3, 1);
            tableLayoutMain.Controls.Add(textEdit_Y, 4, 1);
            tableLayoutMain.Controls.Add(NewLabel("Z"), 1, 2);
            tableLayoutMain.Controls.Add(textEdit_Z, 2, 2);
            tableLayoutMain.Controls.Add(NewLabel(DTOTools.GTR("边长")), 3, 2);
            tableLayoutMain.Controls.Add(textEdit_SideLength, 4, 2);
            tableLayoutMain.Controls.Add(gridControl_Exec, 0, 3);
            tableLayoutMain.SetColumnSpan(gridControl_Exec, 6);
            tableLayoutMain.Controls.Add(simpleButton_AddExec, 0, 4);
            tableLayoutMain.Controls.Add(simpleButton_DelExec, 1, 4);
            tableLayoutMain.Controls.Add(gridControl_Cond, 0, 5);
            tableLayoutMain.SetColumnSpan(gridControl_Cond, 6);
            tableLayoutMain.Controls.Add(simpleButton_AddCond, 0, 6);
            tableLayoutMain.Controls.Add(simpleButton_DelCond, 1, 6);
            tableLayoutMain.Controls.Add(simpleButton_Save, 4, 6);
            tableLayoutMain.Controls.Add(simpleButton_Back, 5, 6);
            Controls.Add(tableLayoutMain);
            Name = "CustomActionSettingSubview_Detail";
            Size = new System.Drawing.Size(640, 400);
            ResumeLayout(false);
        }
    }
}
