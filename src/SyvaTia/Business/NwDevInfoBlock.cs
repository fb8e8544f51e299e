/*
 * Represents a network device's picture block as a graphic group that holds the device picture,
 * and toggles an up or down button picture at its top-right corner. Both constructors build the
 * group and add the picture: one takes the path directly, the other reads it from the parameter
 * model. The switch methods walk the group with its first/next cursor and remove the opposite
 * button. If the wanted button is already present they stop; otherwise they add it and remap the
 * group to the network drawing scale. RmoveButton removes both buttons.
 */
using System.Xml.Linq;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class NwDevInfoBlock:NetWorkDevBase
    {
        public NwDevInfoBlock()
        {
        }


        public NwDevInfoBlock(string sPicPath,ConfigRect  pos,int nPortIndex,int nPortNo)
            :base(pos,null,nPortIndex,null,nPortNo)
        {
            IPictureFactory iFlysPictrue = new PictureFactory();
            IGraphicDrawing pFlayPictrue = iFlysPictrue.CreatePicture(sPicPath, pos.ObjectClone());

            IGraphicGroupFactory pGraFactory = new GraphicGroupFactory();
            _graphic = pGraFactory.CreateGraphicGroup(pos.ObjectClone());
            ((IGraphicGroup)_graphic).AddGraphic(pFlayPictrue);
        }
        public NwDevInfoBlock(ConfigRect pos, BuildDevParamModel buildDevModel)
                      :base(pos, null, buildDevModel.PortIndex, null, buildDevModel.PortNo)
        { 
            IPictureFactory iFlysPictrue = new PictureFactory();
            string sPicPath = buildDevModel.DevPicName;
            IGraphicDrawing pFlayPictrue = iFlysPictrue.CreatePicture(sPicPath, pos.ObjectClone());

            IGraphicGroupFactory pGraFactory = new GraphicGroupFactory();
            _graphic = pGraFactory.CreateGraphicGroup(pos.ObjectClone());

            ((IGraphicGroup)_graphic).AddGraphic(pFlayPictrue);
        }
       
        public  void SwtichToDownButtonState()
        {
            if (_graphic == null)
            {
                return;
            }
            string s = BmpStr.button_up;
            IPictrure p = (IPictrure)((IGraphicGroup)_graphic).GetTheFirstShape();
            while (p != null)
            {
                if (p.PicPath == s)
                {
                    ((IGraphicGroup)_graphic).RemoveGraphic(p);
                    // Only the first matching up button is removed; the search for the down button
                    // then restarts from the first shape.
                    break;
                }
                p = (IPictrure)((IGraphicGroup)_graphic).GetNextShape();
            }
           string s1= BmpStr.button_down;
            p = (IPictrure)((IGraphicGroup)_graphic).GetTheFirstShape();
            while (p != null)
            {
                if (p.PicPath == s1)
                {
                    // The down button is already shown, so returning here also skips the add and
                    // the rescale below.
                    return;
                }
                p = (IPictrure)((IGraphicGroup)_graphic).GetNextShape();
            }
            ConfigRect r = DrawingDeVRect;
            // The button is 15 wide and 20 high, right-aligned to the block and just above it; a
            // block at (100, 50) with width 80 gives (165, 30, 15, 20).
            ConfigRect rect = new ConfigRect(r.X + r.Width - 15,
                r.Y - 20, 15, 20);
            IPictureFactory iFlysPictrue = new PictureFactory();
            IGraphicDrawing pFlayPictrue = iFlysPictrue.CreatePicture(s1, rect);
            ((IGraphicGroup)_graphic).AddGraphic(pFlayPictrue);

            System.Drawing.Graphics graphics = CommonInterface.GraphicsInstance;

            IGraphicDrawing pPictrue = new GraphicDrawing();
            // A new GraphicDrawing is created only to read its NetworkDrawingScale for the remap
            // of the whole group.
            _graphic.DrawingScaleMappingToNormalSpec(pPictrue.NetworkDrawingScale, graphics);

        }

        public void SwitchToUpButtonState()
        {
            if (_graphic == null)
            {
                return;
            }
            string s = BmpStr.button_down;
            IPictrure p = (IPictrure)((IGraphicGroup)_graphic).GetTheFirstShape();
            while (p != null)
            {
                if (p.PicPath == s)
                {
                    ((IGraphicGroup)_graphic).RemoveGraphic(p);
                    break;
                }
                p = (IPictrure)((IGraphicGroup)_graphic).GetNextShape();
            }

            // Same steps as the down switch, with the roles of the two button pictures swapped.
            string s1 = BmpStr.button_up;
            p = (IPictrure)((IGraphicGroup)_graphic).GetTheFirstShape();
            while (p != null)
            {
                if (p.PicPath == s1)
                {
                    return;
                }
                p = (IPictrure)((IGraphicGroup)_graphic).GetNextShape();
            }

            System.Drawing.Graphics graphics = ComInstance.GetGraphics();
            ConfigRect r = DrawingDeVRect;
            ConfigRect rect = new ConfigRect(r.X + r.Width - 15,
                r.Y - 20, 15, 20);


            System.Drawing.Graphics graphics1 = CommonInterface.GraphicsInstance;

            IPictureFactory iFlysPictrue = new PictureFactory();
            IGraphicDrawing pFlayPictrue = iFlysPictrue.CreatePicture(s1, rect);
            ((IGraphicGroup)_graphic).AddGraphic(pFlayPictrue);

            IGraphicDrawing pPictrue = new GraphicDrawing();
            _graphic.DrawingScaleMappingToNormalSpec(pPictrue.NetworkDrawingScale, graphics1);
        }

        public void RmoveButton()
        {
            string s = BmpStr.button_down;
            string s1 = BmpStr.button_up;
            IPictrure p = (IPictrure)((IGraphicGroup)_graphic).GetTheFirstShape();
            while (p != null)
            {
                // Both button pictures are matched. The walk continues after a removal instead of
                // stopping, and unlike the switch methods no remap follows.
                if (p.PicPath == s|| p.PicPath==s1)
                {
                    ((IGraphicGroup)_graphic).RemoveGraphic(p);
                }
                p = (IPictrure)((IGraphicGroup)_graphic).GetNextShape();
            }
        }
    }
}
