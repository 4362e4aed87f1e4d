/*
 * Builds small square grab handles around an element's bounding box, one per resize direction,
 * tests whether a point falls inside a handle, and draws each handle. The constructor stores the
 * direction before calling ModifyDirection, which a subclass overrides to place the square from
 * the element's Start and End coordinates. Hit testing returns the handle's stored option, or
 * OnModifyOption.Null on a miss.
 */
using System;

using System.Drawing;

namespace TelmeNex
{
    [Serializable]
    public abstract class CsHandleBase : CsEleBase
    {
        public OnModifyOption ModifyOption;
        public CsHandleBase(CsEleBase e, OnModifyOption option):base()
        {
            // Must be set before ModifyDirection, because the override switches on this value.
            ModifyOption=option;
            ModifyDirection(e);
        }
        public OnModifyOption PossibleModifyOption(int x,int y)
        {
            // Rectangle.Contains includes the left and top edges but excludes the right and
            // bottom, so a 4-wide handle at Start_X 8 matches x from 8 to 11.
            Rectangle recthandle=new Rectangle(Start_X,Start_Y,End_X-Start_X,End_Y-Start_Y);
            if(recthandle.Contains(x,y))
                return ModifyOption;
            else
                return OnModifyOption.Null;
        }
        virtual public void ModifyDirection(CsEleBase e)
        {
        }
    }
    [Serializable]
    public class CsHandleModify : CsHandleBase
    {
        public CsHandleModify(CsEleBase e, OnModifyOption o):base(e,o)
        {
            this.fillColor=Color.Black;
        }
        override public void ModifyDirection(CsEleBase e)
        {
            // Half the handle's side, so each handle is a 4 by 4 square centred on a corner or
            // edge midpoint.
            int EXTER=2;
            switch(ModifyOption)
            {
                case OnModifyOption.ResizeNW:
                    Start_X=e.Start_X-EXTER;
                    Start_Y=e.Start_Y-EXTER;
                    break;
                case OnModifyOption.ResizeN:
                    // For an element from (10,20) to (50,60), this gives Start (28,18) and End
                    // (32,22), centred on the top midpoint (30,20).
                    Start_X=e.Start_X-EXTER+(e.End_X-e.Start_X)/2;
                    Start_Y=e.Start_Y-EXTER;
                    break;
                case OnModifyOption.ResizeNE:
                    Start_X=e.End_X-EXTER;
                    Start_Y=e.Start_Y-EXTER;
                    break;
                case OnModifyOption.ResizeE:
                    Start_X=e.End_X-EXTER;
                    Start_Y=e.Start_Y-EXTER+(e.End_Y-e.Start_Y)/2;
                    break;
                case OnModifyOption.ResizeSE:
                    Start_X=e.End_X-EXTER;
                    Start_Y=e.End_Y-EXTER;
                    break;
                case OnModifyOption.ResizeS:
                    Start_X=e.Start_X-EXTER+(e.End_X-e.Start_X)/2;
                    Start_Y=e.End_Y-EXTER;
                    break;
                case OnModifyOption.ResizeSW:
                    Start_X=e.Start_X-EXTER;
                    Start_Y=e.End_Y-EXTER;
                    break;
                case OnModifyOption.ResizeW:
                    Start_X=e.Start_X-EXTER;
                    Start_Y=e.Start_Y-EXTER+(e.End_Y-e.Start_Y)/2;
                    break;
            }
            // Runs for every option; one not matched above keeps the old Start but still gets a 4
            // by 4 size.
            End_X=Start_X+2*EXTER;
            End_Y=Start_Y+2*EXTER;
        }
        public override void DrawElement(Graphics g, int dx,int dy,float zoom, int P_DPI)
        {
            SolidBrush b=new SolidBrush(this.fillColor);
            // Replaces the brush color, so the fill comes from black passed through
            // SetColorTransparency, not from fillColor.
            b.Color = SetColorTransparency(Color.Black, 80);
            Pen p = new Pen(Color.White);
            // Coordinates are shifted by dx and dy before scaling by zoom.
            g.FillRectangle(b,new RectangleF((Start_X+dx)*zoom,(Start_Y+dy)*zoom,(End_X-Start_X)*zoom,(End_Y-Start_Y)*zoom));
            g.DrawRectangle(p,(Start_X+dx)*zoom,(Start_Y+dy)*zoom,(End_X-Start_X)*zoom,(End_Y-Start_Y)*zoom);
            b.Dispose();
            p.Dispose();
        }
    }
 }
