/*
 * Draws a rectangle element, filled with the brush from GetBrush and/or outlined, and rotated
 * about the point c when its angle is positive. Like the line element it offers a modal property
 * dialog followed by an undo snapshot, and shows a translucent red outline plus base handles when
 * selected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace TelmeNex
{
    /// <summary>
    /// 矩形图元
    /// </summary>
    [Serializable()]
    public class CsEleRect : CsEleBase
    {
        [NonSerialized()]
        public FormGenPro GenFrm;

        public CsEleRect(int x, int y, int x1, int y1)
        {
            ElementType = OnPaintOption.Rect;
            Start_X = x;
            Start_Y = y;
            End_X = x1;
            End_Y = y1;
            IsSelected = true;
            EndModify();
            RotationAngle = 0;
        }

        public override CsEleBase CopyElementFromCurrent()
        {
            CsEleRect ce = new CsEleRect(Start_X, Start_Y, End_X, End_Y);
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
            GenFrm.Text = "矩形编辑器";
            GenFrm.ShowDialog();
            BackupElementForUndo();
        }

        public override void BackupElementForUndo()
        {
            ElementBackupForUndo = CopyElementFromCurrent();
        }

        public override void BackupElementForUndo(GraphicsPath gp, int dx, int dy, float zoom)
        {
            // Adds the unrotated box in float screen coordinates, unlike DrawElement, which rounds
            // to whole pixels.
            gp.AddRectangle(new RectangleF((Start_X + dx) * zoom, (Start_Y + dy) * zoom, (End_X - Start_X) * zoom, (End_Y - Start_Y) * zoom));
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
            // The corner is offset then zoomed and the size only zoomed, e.g. Start_X 10, End_X
            // 40, dx 5, zoom 2 gives x 30 and width 60.
            gp.AddRectangle(new Rectangle((int)((Start_X + dx) * zoom), (int)((Start_Y + dy) * zoom), (int)((End_X - Start_X) * zoom), (int)((End_Y - Start_Y) * zoom)));
            Matrix matrix = new Matrix();
            // SetRotateBase is called before c is read, and the pivot is mapped like the corners,
            // e.g. c (50,40), dx 10, dy 0, zoom 2 gives (120,80).
            if (this.RotationAngle > 0)
            {
                this.SetRotateBase();
                matrix.RotateAt(this.RotationAngle, new PointF((dx + this.c.X) * zoom, (dy + this.c.Y) * zoom));
                gp.Transform(matrix);
            }

            // Filled shapes get an outline only when showBorder is set; unfilled shapes always get
            // one.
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
            myPen.Dispose();
            // The brush is disposed only when GetBrush returned one.
            if (bs != null)
                bs.Dispose();

            if (IsSelected)
            {
                base.DrawElement(g, dx, dy, zoom, P_DPI);
            }
        }
    }
}
