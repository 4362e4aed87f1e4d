/*
 * Ellipse element defined by the start and end corners of its bounding box. It is drawn with an
 * offset and zoom, may be rotated, and is edited through a modal form. Copies come from the
 * constructor plus CopyStandardProperty, and the undo snapshot is taken again only after the
 * editor closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace TelmeNex
{
    [Serializable()]
    public class CsEleEllipse : CsEleBase
    {


        /// <summary>
        /// Excluded from serialization, so a deserialized ellipse has no form here until ShowEle
        /// creates one.
        /// </summary>
        [NonSerialized()]
        public FormGenPro GenFrm;

        public CsEleEllipse(int x, int y, int x1, int y1)
        {
            ElementType = OnPaintOption.Ellipse;
            Start_X = x;
            Start_Y = y;
            End_X = x1;
            End_Y = y1;
            IsSelected = true;
            // EndModify runs before RotationAngle is zeroed, so a new ellipse always ends with
            // angle 0.
            EndModify();
            RotationAngle = 0;
        }


        public override CsEleBase CopyElementFromCurrent()
        {
            CsEleEllipse ce = new CsEleEllipse(Start_X, Start_Y, End_X, End_Y);
            CopyStandardProperty(this, ce);
            return ce;
        }

        public override void CopyElementFrom(CsEleBase ele)
        {
            CopyStandardProperty(ele, this);
        }

        public override void ShowEle()
        {
            base.ShowEle();
            GenFrm = new FormGenPro(this);
            GenFrm.Text = "椭圆编辑器";
            // ShowDialog blocks until the editor closes, so the undo backup below captures the
            // edited state.
            GenFrm.ShowDialog();
            BackupElementForUndo();
        }

        public override void BackupElementForUndo()
        {
            ElementBackupForUndo = CopyElementFromCurrent();
        }

        public override void BackupElementForUndo(GraphicsPath gp, int dx, int dy, float zoom)
        {
            // Adds the bounding box as floats, without the int truncation or rotation used in
            // DrawElement.
            gp.AddEllipse((Start_X + dx) * zoom, (Start_Y + dy) * zoom, (End_X - Start_X) * zoom, (End_Y - Start_Y) * zoom);
        }

        public override void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
        {

            Brush bs = GetBrush(dx, dy);
            Pen myPen = new Pen(penColor, (int)ZoomPenWidth(zoom));

            myPen.DashStyle = dashStyle;


            if (IsSelected)
            {
                myPen.Color = Color.Red;
                myPen.Color = SetColorTransparency(myPen.Color, 120);
                myPen.Width = (int)myPen.Width;
            }


            GraphicsPath gp = new GraphicsPath();
            // The offset is added before zooming: Start (10,20), End (110,70), dx 5, dy 0 and zoom
            // 2 give x 30, y 40, width 200, height 100.
            gp.AddEllipse((int)((Start_X + dx) * zoom), (int)((Start_Y + dy) * zoom), (int)((End_X - Start_X) * zoom), (int)((End_Y - Start_Y) * zoom));
            Matrix matrix = new Matrix();
            // Only positive angles rotate; zero and negative angles draw unrotated.
            if (this.RotationAngle > 0)
            {
                this.SetRotateBase();
                matrix.RotateAt(this.RotationAngle, new PointF((dx + this.c.X) * zoom, (dy + this.c.Y) * zoom));
                gp.Transform(matrix);
            }

            // Unfilled ellipses always get the outline; filled ones get it only when showBorder is
            // set.
            if (filled)
            {
                g.FillPath(bs, gp);
                if (showBorder)
                    g.DrawPath(myPen, gp);
            }
            else
            {
                g.DrawPath(myPen, gp);
            }
            gp.Dispose();
            matrix.Dispose();
            myPen.Dispose();
            if (bs != null)
                bs.Dispose();

            // The base class's selection decoration is drawn last, so it sits on top of the shape.
            if (IsSelected)
            {
                base.DrawElement(g, dx, dy, zoom, P_DPI);
            }

        }
    }
}
