/*
 * Draws a straight segment between its start and end points, with a modal property dialog and undo
 * snapshots; when selected it is drawn in translucent red with the base class's handles on top.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace TelmeNex
{
    /// <summary>
    /// 直线图元，从Start画到End
    /// </summary>
    [Serializable()]
    public class CsEleLine : CsEleBase
    {
        /// <summary>
        /// Kept out of serialization so the element can be saved without its dialog.
        /// </summary>
        [NonSerialized()]
        public FormGenPro GenFrm;

        public CsEleLine(int x, int y, int x1, int y1)
        {
            ElementType = OnPaintOption.Line;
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
            CsEleLine ce = new CsEleLine(Start_X, Start_Y, End_X, End_Y);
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
            GenFrm.Text = "直线编辑器";
            GenFrm.ShowDialog();
            // Taken after the modal dialog closes, so the snapshot holds the edited values.
            BackupElementForUndo();
        }

        public override void BackupElementForUndo()
        {
            ElementBackupForUndo = CopyElementFromCurrent();
        }

        public override void BackupElementForUndo(GraphicsPath gp, int dx, int dy, float zoom)
        {
            // Adds the segment in screen coordinates, offset then zoomed, e.g. Start_X 10, dx 5,
            // zoom 2 gives 30.
            gp.AddLine((Start_X + dx) * zoom, (Start_Y + dy) * zoom, (End_X + dx) * zoom, (End_Y + dy) * zoom);
        }

        public override void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
        {
            // Width is truncated to whole pixels after zooming.
            Pen myPen = new Pen(penColor, (int)ZoomPenWidth(zoom));
            myPen.DashStyle = dashStyle;
            myPen.StartCap = LineCapStart;
            myPen.EndCap = LineCapEnd;

            if (IsSelected)
            {
                myPen.Color = Color.Red;
                // Selection replaces the stored color with red at alpha 120, keeping the dash
                // style and caps as set.
                myPen.Color = SetColorTransparency(myPen.Color, 120);
                myPen.Width = (int)myPen.Width;
            }

            g.DrawLine(myPen, (Start_X + dx) * zoom, (Start_Y + dy) * zoom, (End_X + dx) * zoom, (End_Y + dy) * zoom);
            myPen.Dispose();

            if (IsSelected)
            {
                base.DrawElement(g, dx, dy, zoom, P_DPI);
            }
        }
    }
}
