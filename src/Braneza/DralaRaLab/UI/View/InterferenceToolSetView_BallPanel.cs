using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Sphere page of the end-monitoring object (type 2): the sphere's centre X, Y, Z in the tool
    /// frame and its radius, kept in the presenter's working copy stBallBox like the MTCP and tool
    /// box pages keep theirs.
    /// </summary>
    public class InterferenceToolSetView_BallPanel : UserControl, InterferenceZoneSubView
    {
        private InterferenceToolSetView _baseView = null;
        private TableLayoutPanel tableLayoutPanel;
        private TextEdit[] _posEdits;
        private TextEdit textEdit_R;

        public InterferenceToolSetView_BallPanel(InterferenceToolSetView baseView)
        {
            InitializeComponent();
            _baseView = baseView;
        }

        /// <summary>
        /// 从模型刷新界面
        /// </summary>
        public int RefreshView()
        {
            try
            {
                var ball = _baseView._baseView._presenter._interferToolTmp.stBallBox;
                for (int i = 0; i < 3; i++)
                    _posEdits[i].Text = ball.f32Pos[i].ToString("0.000");
                textEdit_R.Text = ball.f32BallR.ToString("0.000");
                return 0;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return -1;
            }
        }

        /// <summary>
        /// 界面数据保存到模型
        /// </summary>
        public int SaveData(bool checkFlag = true)
        {
            try
            {
                var ball = _baseView._baseView._presenter._interferToolTmp.stBallBox;
                for (int i = 0; i < 3; i++)
                    ball.f32Pos[i] = Convert.ToSingle(_posEdits[i].Text);
                ball.f32BallR = Convert.ToSingle(textEdit_R.Text);
                return 0;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return -1;
            }
        }

        private TextEdit NewEdit(string name)
        {
            var edit = new TextEdit();
            edit.Name = name;
            edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            edit.Properties.Mask.EditMask = "n3";
            edit.Dock = DockStyle.Fill;
            return edit;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            string[] captions = { "X(mm)", "Y(mm)", "Z(mm)", DTOTools.GTR("半径") + "(mm)" };
            this._posEdits = new TextEdit[] { NewEdit("textEdit_X"), NewEdit("textEdit_Y"), NewEdit("textEdit_Z") };
            this.textEdit_R = NewEdit("textEdit_R");
            TextEdit[] edits = { _posEdits[0], _posEdits[1], _posEdits[2], textEdit_R };
            this.tableLayoutPanel.RowCount = edits.Length;
            for (int i = 0; i < edits.Length; i++)
            {
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
                this.tableLayoutPanel.Controls.Add(new LabelControl { Text = captions[i], Anchor = AnchorStyles.Left }, 0, i);
                this.tableLayoutPanel.Controls.Add(edits[i], 1, i);
            }
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "InterferenceToolSetView_BallPanel";
            this.Size = new System.Drawing.Size(560, 225);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
