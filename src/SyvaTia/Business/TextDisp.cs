/*
 * Holds a block of text owned by a drawing. It keeps a 1:1 rectangle and font size plus scaled
 * copies, converting between them with the same Graphics scale-transform approach as the shapes.
 * On Draw it builds a font at the scaled size and recomputes the scaled rectangle's height from
 * the measured text. Without a background the text is shortened to fit first; with one, the full
 * text is drawn over a filled rectangle.
 */
using System;
using System.Collections.Generic;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;

namespace SyvaTia.Business
{
    public class TextDisp
    {
        string _sText;
        ConfigRect _rect;
        ConfigRect _scalRect;
        int _textClr;
        int _textSize;
        int _scaleTextSize;
        string _sFontType;
        int _nTextAlignment;
        bool _drawBackground;

        public TextDisp(string sText, ConfigRect rect, int textCrl,
            int fontSize, string sFontType, int nTextAlignment)
        {
            this._sText = sText;
            this._rect = rect;
            this._scalRect = _rect.ObjectClone();
            this._textClr = textCrl;
            // The scaled font size starts equal to the 1:1 size until SetDrawingScale changes it.
            this._scaleTextSize = this._textSize = fontSize;
            this._sFontType = sFontType;
            this._nTextAlignment = nTextAlignment;
        }

        public TextDisp()
        {

        }
        public string Text
        {
            get { return _sText; }
            set { _sText = value; }
        }

        public bool DrawBackground
        {
            get { return _drawBackground; }
            set { _drawBackground = value; }
        }

        public void PositionMove(ConfigPoint offsetPt)
        {
            if (_scalRect == null)
            {
                _scalRect = _rect.ObjectClone();
            }

            _scalRect.X += offsetPt.X;
            _scalRect.Y += offsetPt.Y;
        }
        /// <summary>
        /// Returns the full text when a background is drawn, null when the text is empty, and the
        /// text unchanged when its last "\n" is missing or at position 0. Otherwise it splits the
        /// text near its last newline. For "ab\ncd", the last newline is at 2, strRet becomes "a"
        /// and remainString becomes "b\ncd", so an untrimmed result rebuilds the original.
        /// </summary>
        private string TailorTheText(Graphics g, Font font)
        {
            if (this._drawBackground)
            {
                return this._sText;
            }

            if (_sText.Length == 0)
            {
                return null;
            }

            string newStr = this._sText.Clone() as string;
            int nIndex = newStr.LastIndexOf("\n");
            if (nIndex <= 0)
            {
                return this._sText;
            }

            string strRet = newStr.Substring(0, newStr.Length - (newStr.Length - nIndex + 1));
            string remainString = newStr.Substring(nIndex - 1, newStr.Length - (nIndex - 1));
            string tmpString = (string)strRet.Clone();
            bool bSubLengthPress = false;
            while (true)
            {
                int index = 0;
                int nNewLineCount = 0;
                // Strips every newline and counts them. After the first pass the count is 0, since
                // later passes find none left.
                while (index != -1)
                {
                    index = tmpString.IndexOf('\n', index);
                    if (index != -1)
                    {
                        tmpString = tmpString.Remove(index, 1);
                        nNewLineCount++;
                    }
                }
                SizeF tmpSize = g.MeasureString(tmpString, font);
                // Integer division by the 1:1 width. A measured width of 250 against a width of
                // 100 gives 2 wrapped lines, and a height of 14 gives 28, which fits under the 70
                // limit.
                int lineCount = (int)tmpSize.Width / _rect.Width;
                int tmpHeight = (int)tmpSize.Height * (lineCount + nNewLineCount);
                if (tmpHeight <= 70)
                {
                    break;
                }

                // Drops two characters per pass until the estimate fits. An empty string measures
                // 0 wide, which ends the loop.
                tmpString = tmpString.Substring(0, Math.Max(0, tmpString.Length - 2));
                bSubLengthPress = true;
            }

            if (bSubLengthPress)
            {
                // Trims four more characters to make room for the ellipsis.
                tmpString = tmpString.Substring(0, Math.Max(0, tmpString.Length - 4)) + "...";
            }


            return tmpString + remainString;


        }

        /// <summary>
        /// Estimates the scaled rectangle's height from the text with newlines removed, adding one
        /// line for the first. With a width of 250 against 100, one newline and a line height of
        /// 14, this gives 14*(2+1+1)=56. A zero result leaves the height as it was.
        /// </summary>
        private void ReCalcTextRect(Graphics g, Font font)
        {
            string newStr = _sText.Clone() as string;

            int index = 0;
            int nNewLineCount = 0;
            while (index != -1)
            {
                index = newStr.IndexOf('\n', index);
                if (index != -1)
                {
                    newStr = newStr.Remove(index, 1);
                    nNewLineCount++;
                }
            }
            SizeF tmpSize = g.MeasureString(newStr, font);
            int lineCount = (int)tmpSize.Width / _scalRect.Width;
            int tmpHeight = (int)tmpSize.Height * (lineCount + nNewLineCount + 1);
            if (tmpHeight != 0)
            {
                this._scalRect.Heiht = tmpHeight;
            }
        }

        /// <summary>
        /// Fills the scaled rectangle with the common background colour; empty text draws nothing.
        /// </summary>
        private void DrawTextBackGround(Graphics g, Font font)
        {
            if (_sText.Length == 0)
            {
                return;
            }

            ICommonInterface ic = new CommonInterface();
            SolidBrush sb = new SolidBrush(ic.BackGroundColor);
            g.FillRectangle(sb, new RectangleF(_scalRect.X, _scalRect.Y, _scalRect.Width, _scalRect.Heiht));
            sb.Dispose();
        }

        /// <summary>
        /// The font size is transformed as the x of the point (size,0). With fScale 2 the rate is
        /// 0.5, so a size of 24 maps back to 12.
        /// </summary>
        public void DrawingScaleMappingToNormalSpec(float fScale, Graphics g)
        {
            float rate = (float)100 / ((float)(fScale * 100));
            g.ScaleTransform((float)rate, (float)rate);
            if (_scalRect == null)
            {
                g.ResetTransform();
                return;
            }

            Point[] originPt = new Point[3];
            originPt[0] = new Point(_scalRect.X, _scalRect.Y);
            originPt[1] = new Point(_scalRect.Width, _scalRect.Heiht);
            originPt[2] = new Point(_scaleTextSize, 0);
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, originPt);

            _rect.X = originPt[0].X;
            _rect.Y = originPt[0].Y;
            _rect.Width = originPt[1].X;
            _rect.Heiht = originPt[1].Y;
            _textSize = originPt[2].X;
            g.ResetTransform();
        }

        public void SetDrawingScale(float fScale, Graphics g)
        {
            // Starts from a copy of the 1:1 rectangle so repeated calls don't compound.
            _scalRect = _rect.ObjectClone();
            g.ScaleTransform(fScale, fScale);
            Point[] originPt = new Point[3];
            originPt[0] = new Point(_scalRect.X, _scalRect.Y);
            originPt[1] = new Point(_scalRect.Width, _scalRect.Heiht);
            originPt[2] = new Point(_textSize, 0);
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, originPt);
            _scalRect.X = originPt[0].X;
            _scalRect.Y = originPt[0].Y;
            _scalRect.Width = originPt[1].X;
            _scalRect.Heiht = originPt[1].Y;
            _scaleTextSize = originPt[2].X;
            g.ResetTransform();


        }
        
        public void Draw(Graphics g)
        {
            // Uses the scaled font size, so text shrinks or grows with the drawing.
            Font font = new Font(_sFontType, (float)_scaleTextSize);
            SolidBrush textSb = new SolidBrush(Color.FromArgb(_textClr));
            StringFormat stringFormat = new StringFormat();
            // The integer maps onto StringAlignment: 0 is Near, 1 is Center, 2 is Far.
            stringFormat.Alignment = (StringAlignment)this._nTextAlignment;
            // Trimming runs before the height is recalculated, and both measure with the scaled
            // font.
            string tailorText = TailorTheText(g, font);
            ReCalcTextRect(g, font);
            if (_drawBackground)
            {
                DrawTextBackGround(g, font);
                g.DrawString(_sText, font, textSb,
                        new Rectangle(_scalRect.X, _scalRect.Y, _scalRect.Width, _scalRect.Heiht),
                        stringFormat);
            }
            else
            {
                g.DrawString(tailorText, font, textSb,
                        new Rectangle(_scalRect.X, _scalRect.Y, _scalRect.Width, _scalRect.Heiht),
                        stringFormat);
            }

            stringFormat.Dispose();
            font.Dispose();
            textSb.Dispose();
        }

    }
}
