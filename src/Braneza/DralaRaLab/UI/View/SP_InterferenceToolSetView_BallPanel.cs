using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The ball type of the end monitoring tool: the ball's centre (X, Y, Z) and radius, kept in
    /// the presenter's temporary tool (stBallBox) like the MTCP and tool-box panels keep theirs.
    /// </summary>
    public class SP_InterferenceToolSetView_BallPanel : UserControl, InterferenceZoneSubView
    {
        private readonly SP_InterferenceToolSetView _baseView;
        private readonly TextEdit[] _posEdits = { new TextEdit(), new TextEdit(), new TextEdit() };
        private readonly TextEdit _radiusEdit = new TextEdit();

        public SP_InterferenceToolSetView_BallPanel(SP_InterferenceToolSetView baseView)
        {
            _baseView = baseView;
            Size = new Size(560, 225);
            string[] captions = { "X(mm)", "Y(mm)", "Z(mm)", DTOTools.GTR("半径") + "(mm)" };
            TextEdit[] edits = { _posEdits[0], _posEdits[1], _posEdits[2], _radiusEdit };
            for (int i = 0; i < edits.Length; i++)
            {
                var label = new LabelControl { Text = captions[i], Location = new Point(20, 20 + i * 35) };
                edits[i].Location = new Point(120, 17 + i * 35);
                edits[i].Size = new Size(150, 20);
                edits[i].Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                edits[i].Properties.Mask.EditMask = "f3";
                edits[i].Properties.Mask.UseMaskAsDisplayFormat = true;
                Controls.Add(label);
                Controls.Add(edits[i]);
            }
        }

        private MelraLia.M_INTERFER_BALL_BOX Ball
        {
            get { return _baseView._baseView._presenter._interferToolTmp.stBallBox; }
        }

        /// <summary>
        /// Shows the ball of the presenter's temporary tool.
        /// </summary>
        public int RefreshView()
        {
            try
            {
                for (int i = 0; i < 3; i++)
                    _posEdits[i].Text = Ball.f32Pos[i].ToString("0.000", CultureInfo.InvariantCulture);
                _radiusEdit.Text = Ball.f32BallR.ToString("0.000", CultureInfo.InvariantCulture);
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Writes the edited ball into the presenter's temporary tool; 0 on success, -1 when a
        /// value is not a number.
        /// </summary>
        public int SaveData(bool checkFlag = true)
        {
            try
            {
                for (int i = 0; i < 3; i++)
                    Ball.f32Pos[i] = Convert.ToSingle(_posEdits[i].Text, CultureInfo.InvariantCulture);
                Ball.f32BallR = Convert.ToSingle(_radiusEdit.Text, CultureInfo.InvariantCulture);
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -1;
            }
        }
    }
}
