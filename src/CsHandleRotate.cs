/*
 * Places and draws the rotation grip of a selected element. ModifyDirection must run first: it
 * copies the element's angle and sets a 5-unit square at the element's centre, shifted by (0,-25)
 * passed through RotatePoint. DrawElement then uses only the handle's own bounds and angle to draw
 * that square, a small circle and a dashed line between them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TelmeNex
{
    [Serializable()]
    public class CsHandleRotate : CsHandleBase
    {
        public CsHandleRotate(CsEleBase e, OnModifyOption o)
            : base(e, o)
        {
        }
        public override void ModifyDirection(CsEleBase e)
        { 
            float half_w=0;
             float half_h=0;
            //半宽
            half_w = (e.End_X - e.Start_X) / 2;
            //半高
            half_h = (e.End_Y - e.Start_Y) / 2;
            //控制点离中心25
            PointF offset = new PointF(0, -25);
            // p3 is added to the half sizes, so the grip is placed relative to the element's
            // centre; a 100x60 element with p3 = (0,-25) gives half_w 50, half_h 5, so Start_X =
            // e.Start_X + 48, Start_Y = e.Start_Y + 3.
            PointF p3 = RotatePoint(offset, e.GetRotationAngle());
            half_w+= p3.X;
            half_h+= p3.Y;
            //-2使点中心在点上
            Start_X = e.Start_X + (int)half_w-2;
            Start_Y = e.Start_Y + (int)half_h-2;
            // DrawElement reads this copy, not the element's angle.
            RotationAngle = e.GetRotationAngle();
            End_X = Start_X + 5;
            End_Y = Start_Y + 5;
        }
        public override void DrawElement(Graphics g,
         int dx, int dy, float zoom, int P_DPI)
        {
            //画背景
            SolidBrush brush1 = new SolidBrush(Color.Black);
            brush1.Color = SetColorTransparency(Color.Black, 80);
            //画实线
            Pen pen1 = new Pen(Color.White);
            //画虚线
            Pen pen2 = new Pen(Color.Blue, 1.5f);
            pen2.DashStyle = DashStyle.Dash;

            g.FillRectangle(brush1,
                new RectangleF((Start_X + dx) * zoom, (Start_Y + dy) * zoom,
                (End_X - Start_X)*zoom, (End_Y - Start_Y)*zoom ));
            g.DrawRectangle(pen1, (Start_X + dx) * zoom, (Start_Y + dy) * zoom,
                (End_X  - Start_X)*zoom, (End_Y - Start_Y)*zoom );

            float half_w = 0;
            float half_h = 0;
            half_w = (End_X - Start_X) / 2;
            half_h = (End_Y - Start_Y) / 2;
            // This negates the (0,-25) from ModifyDirection, so with the same angle it leads from
            // the grip back toward the point it was measured from.
            PointF offset = new PointF(0, 25);
            //计算控制点坐标
            PointF p3 = RotatePoint(offset, RotationAngle);

            p3.X = p3.X + Start_X;
            p3.Y = p3.Y + Start_Y;
            

            // Subtracting 3 centres the 6-unit circle on that point.
            g.FillEllipse(brush1, (p3.X + half_w + dx - 3) * zoom,
                (p3.Y + dy - 3 + half_h) * zoom, 6 * zoom, 6 * zoom);

            g.DrawEllipse(pen1, (p3.X + half_w + dx - 3) * zoom,
                (p3.Y + dy - 3 + half_h) * zoom, 6 * zoom, 6 * zoom);

            //画虚线
            g.DrawLine(pen2,
                (Start_X + half_w + dx) * zoom,
                (Start_Y + half_h + dy) * zoom,
                (p3.X + half_w + dx) * zoom,
                (p3.Y + half_h + dy) * zoom);


            pen2.Dispose();
            brush1.Dispose();
            pen1.Dispose();
        }
    }
}
