/*
 * Draws a bitmap taken from the assembly resources. On each Draw it strips the extension from the
 * stored name and loads the bitmap of that name, falling back to a fixed name if the lookup fails.
 * It then stretches the bitmap into the scaled rectangle, after drawing any text.
 */
using System;
using SyvaTia.Model;
using SyvaTia.IBusiness;
using System.Drawing;
using SyvaTia.Business.Properties;

namespace SyvaTia.Business
{
    public class Picture : GraphicDrawing, IPictrure
    {
        String _sPath;
        public string PicPath
        {
            get { return _sPath; }
            set { _sPath = value; }
        }

        public Picture() : base()
        { }
        public Picture(string sPicPath, ConfigRect pos) : base(pos)
        {

            this._sPath = sPicPath;
            _shapeType = ShapeType.ST_BIT_GRAPHIC;
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);

            // The name must contain a dot: "cpu.bmp" becomes "cpu", while a name without a dot
            // makes Substring throw.
            int index = _sPath.LastIndexOf('.');
            String picstr = _sPath.Substring(0, index);

            Bitmap bmp = Resources.ResourceManager.GetObject(picstr) as Bitmap;
            if (bmp == null)
            {
                // The fallback overwrites _sPath, so later draws and clones use the fallback name.
                _sPath = "AM600_EtherCat_network.bmp";
                index = _sPath.LastIndexOf('.');
                picstr = _sPath.Substring(0, index);
                bmp = Resources.ResourceManager.GetObject(picstr) as Bitmap;
                if (bmp == null)
                {
                    return;
                }
            }

            Rectangle rect = new Rectangle(_scalePos.X, _scalePos.Y, _scalePos.Width, _scalePos.Heiht);
            g.DrawImage(bmp, rect);
            // The bitmap is loaded again on every draw and disposed right after.
            bmp.Dispose();
        }


        /// <summary>
        /// The clone shares this picture's _pos object.
        /// </summary>
        public override IGraphicDrawing ObjectClone()
        {
            return new Picture(_sPath, _pos);
        }
      
    }
}
