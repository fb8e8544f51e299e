/*
 * Builds a column of buttons, one per given name in the given order, and sizes the control to fit
 * them exactly. Changing the width, height or gap through the properties lays the buttons out
 * again at once. Callers find a button by its text through GetButton to attach handlers.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    public class VerticalButtonsView : XtraUserControl
    {
        /// <summary>
        /// 按钮名称列表
        /// </summary>
        private readonly List<string> _btnsName;

        public VerticalButtonsView(IEnumerable<string> btnsName)
        {
            // ToList copies the names once, so later changes to the passed sequence do not add or
            // remove buttons.
            _btnsName = btnsName.ToList();
            InstanceButtons();
            RefreshLayout();
        }

        /// <summary>
        /// 根据名称建立按钮
        /// according to the name create button
        /// </summary>
        private void InstanceButtons()
        {
            foreach (var item in _btnsName)
            {
                // Duplicate names give duplicate buttons, and GetButton returns only the first of
                // them.
                SimpleButton btn = new SimpleButton() { Text = item };
                Controls.Add(btn);
            }
        }

        /// <summary>
        /// 按钮宽
        /// </summary>
        private int _buttonWidth = 100;

        public int ButtonWidth
        {
            get => _buttonWidth;
            set
            {
                _buttonWidth = value;
                // Each setter lays the buttons out again straight away.
                RefreshLayout();
            }
        }

        /// <summary>
        /// 按钮高
        /// </summary>
        private int _buttonHeight = 25;

        public int ButtonHeight
        {
            get => _buttonHeight;
            set
            {
                _buttonHeight = value;
                RefreshLayout();
            }
        }

        /// <summary>
        /// 空隙
        /// </summary>
        private int _space = 5;

        public int Space
        {
            get => _space;
            set
            {
                _space = value;
                RefreshLayout();
            }
        }

        /// <summary>
        /// 重新布局
        /// </summary>
        public void RefreshLayout()
        {
            int index = 0;
            // The loop casts every child to SimpleButton, so Controls must hold only buttons.
            foreach (SimpleButton btn in Controls)
            {
                btn.Width = _buttonWidth;
                btn.Height = _buttonHeight;
                // Each button sits one height plus one gap below the previous one: with height 25
                // and space 5 the tops are 0, 30, 60.
                btn.Location = new System.Drawing.Point(0, index * (_buttonHeight + _space));
                index++;
            }

            this.Width = _buttonWidth;
            // The gap after the last button is removed: three buttons give 3 * 30 - 5 = 85.
            this.Height = index * (_buttonHeight + _space) - _space;
        }

        /// <summary>
        /// 根据按钮名获取按钮
        /// </summary>
        /// <param name="btnName"></param>
        /// <returns></returns>
        public SimpleButton GetButton(string btnName)
        {
            // Matching uses exact, case-sensitive string equality, and null comes back when no
            // button has that text.
            return this.Controls.Cast<SimpleButton>().FirstOrDefault(btn => btn.Text == btnName);
        }
    }
}
