/*
 * Implements a composite drawing that holds child drawings in insertion order. Scaling, unscaling,
 * drawing, moving and cloning first handle the group's own rectangle and text, then are forwarded
 * to each child. A cursor field supports first, next, last and previous walks over the children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;
using Braneza.DralaRaLab.BLL.ControllerManager;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace SyvaTia.Business
{
    public class GraphicGroup : GraphicDrawing, IGraphicGroup
    {
        List<IGraphicDrawing> _graphicList = new List<IGraphicDrawing>();
        /// <summary>
        /// The cursor shared by the four walk methods; it is kept within 0 and Count-1 after each
        /// walk.
        /// </summary>
        int _nFindIndex = 0;

        public GraphicGroup()
        {

        }
        public GraphicGroup(ConfigRect pos):base(pos)
        {
            _shapeType = ShapeType.ST_GROUP;
        }

        public override void SetDrawingScale(float fScale, Graphics g)
        {
            base.SetDrawingScale(fScale,g);
            foreach (IGraphicDrawing gd in _graphicList)
            {
                gd.SetDrawingScale(fScale, g); 
            }
        }

        /// <summary>
        /// Children draw in the order they were added, so later ones paint over earlier ones.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            foreach (IGraphicDrawing gd in _graphicList)
            {
                gd.Draw(g);
            }
        }

        public override void DrawingScaleMappingToNormalSpec(float fScale, Graphics g)
        {
            base.DrawingScaleMappingToNormalSpec(fScale, g);
            foreach(IGraphicDrawing gd in _graphicList)
            {
                gd.DrawingScaleMappingToNormalSpec(fScale, g);
            }
        }

        public void AddGraphic(IGraphicDrawing graphic)
        {
            this._graphicList.Add(graphic);
        }

        /// <summary>
        /// Removes the first child that Equals the argument; does nothing when none does.
        /// </summary>
        public void RemoveGraphic(IGraphicDrawing graphic)
        {
            for (int i = 0; i < _graphicList.Count; i++)
            {
                if (_graphicList[i].Equals(graphic))
                {
                    _graphicList.Remove(graphic);
                    return;
                }
            }

            
        }

        public override void PositionMove(ConfigPoint offsetPt)
        {
            base.PositionMove(offsetPt);
            foreach (IGraphicDrawing gd in _graphicList)
            {
                gd.PositionMove(offsetPt);
            }
        }

        /// <summary>
        /// Throws on an empty list, as does GetLastShape.
        /// </summary>
        public IGraphicDrawing GetTheFirstShape()
        {
            _nFindIndex = 0;
            return _graphicList[_nFindIndex];
        }

        /// <summary>
        /// Past the end the cursor clamps to the last child and null is returned. With 3 children,
        /// a GetNextShape at index 2 returns null, and a following GetPrevShape returns index 1.
        /// </summary>
        public IGraphicDrawing GetNextShape()
        {
            _nFindIndex += 1;
            if (_nFindIndex < _graphicList.Count)
            {
                return _graphicList[_nFindIndex];
            }
            else
            {
                _nFindIndex = _graphicList.Count - 1;
                return null;
            }

       }

        public IGraphicDrawing GetLastShape()
        {
            _nFindIndex = _graphicList.Count - 1;
            return _graphicList[_nFindIndex];
        }

        /// <summary>
        /// Before the start the cursor clamps to 0 and null is returned.
        /// </summary>
        public IGraphicDrawing GetPrevShape()
        {
            _nFindIndex -= 1;
            if (_nFindIndex >= 0)
            {
                return _graphicList[_nFindIndex];
            }
            else
            {
                _nFindIndex = 0;
                return null;
            }
        }

        /// <summary>
        /// The clone shares this group's _pos object and holds a clone of each child.
        /// </summary>
        public override IGraphicDrawing ObjectClone()
        {
            GraphicGroup gg = new GraphicGroup(this._pos);
            foreach(IGraphicDrawing gd in _graphicList)
            {
                gg._graphicList.Add(gd.ObjectClone());
            }

            return gg;
        }
    }
}
