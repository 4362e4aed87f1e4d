/*
 * Holds the geometry, style and data fields shared by the elements of a drawing board, plus base
 * behaviour for hit-testing, dragging, resizing and drawing a selection frame. Each element keeps
 * its live box in Start_X/Start_Y/End_X/End_Y and an anchor box in the matching _Op fields.
 * MoveElement and ModifyBorder rebuild the live box from that anchor plus a mouse offset.
 * EndModify copies the live box back into the anchor, so the next drag starts from the result.
 * Subclasses override the empty virtual hooks for copying, undo, loading and rotation, and use the
 * protected colour, pen-width and rotation helpers when painting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TelmeNex
{
    /// <summary>
    /// Serializable record attached to every element through MyDataSub; it holds no logic beyond
    /// its field defaults.
    /// </summary>
    [Serializable]
    public class DataSub
    {
        /// <summary>
        /// Starts as five -1 entries, beside the five-slot lbItems array.
        /// </summary>
        public int[] Location = new int[] { -1, -1, -1, -1, -1 };
        public string[] lbItems = new string[5];
        public string CommStr;
        public SerialData SeriData;
        public string TimeString;
        public string DateString;
        public bool IsDate = false;
        public DataType Type = DataType.CommStr;
        public int SegIndex = -1;
        public string[] DataBaseSegName;
        public string[,] StrTable;

        public DataSub() { }
        ~DataSub() { }
    }


    [Serializable]
    public abstract class CsEleBase
    {
        /// <summary>
        /// Rotation pivot, written only by SetRotateBase from the current box.
        /// </summary>
        public Point c = new Point();
        /// <summary>
        /// Set by ModifyBorder: true after dragging the NW, N, NE or E handle, false after the
        /// others.
        /// </summary>
        public bool UP = false;
        public OnPaintOption ElementType;

        /// <summary>
        /// Reference slot for an undo copy; the base class never assigns it.
        /// </summary>
        public CsEleBase ElementBackupForUndo;

        public DataSub MyDataSub = new DataSub();
        public SerialData MySerialData = new SerialData();
        public string[] segName = null;
        public string rtf = null;
        public bool Isrotate = false;
        /// <summary>
        /// Each element gets its own Font object, regular style at size 10.
        /// </summary>
        public Font EFont = new Font("宋体", 10, FontStyle.Regular);
        public bool IsCanceled = false;
        public bool IsGrouped = false;
        public bool IsDoubleClick = true;
        public bool IsSelected = true;

        public bool IsLocked = false;
        public bool IsInverse = false;
        public bool IsMons = false;
        public bool EnableRotate = true;
        public int RotationAngle = 0;

        public RotateType RotateBase = RotateType.LeftUp;
        /// <summary>
        /// Live bounding box; -1 until an element is given coordinates.
        /// </summary>
        public int Start_X = -1;
        public int Start_Y = -1;
        public int End_X = -1;
        public int End_Y = -1;
        /// <summary>
        /// Anchor box that drags are measured from; it is kept equal to the live box between drags.
        /// </summary>
        public int Start_X_Op = -1;
        public int Start_Y_Op = -1;
        public int End_X_Op = -1;
        public int End_Y_Op = -1;

        public OnGroupResize LeftResize = OnGroupResize.Resize;
        public OnGroupResize RightResize = OnGroupResize.Resize;
        public OnGroupResize UpResize = OnGroupResize.Resize;
        public OnGroupResize DownResize = OnGroupResize.Resize;

        public System.Drawing.Drawing2D.LineCap LineCapStart;
        public System.Drawing.Drawing2D.LineCap LineCapEnd;
        protected System.Drawing.Drawing2D.DashStyle LineDashstyle;

        public System.Drawing.Drawing2D.DashStyle dashStyle;
        public bool showBorder;
        public Color fillColor;
        public float penWidth;
        public bool filled;
        public int alpha;

        /// <summary>
        /// Static, so one RichTextBox is created once and shared by every element.
        /// </summary>
        [NonSerialized]
        public static RichTextBox SA_M = new RichTextBox();
        public Color penColor = Color.Black; 

        /// <summary>
        /// Default style is a thin black unfilled outline with full opacity; subclasses can change
        /// it after this runs.
        /// </summary>
        public CsEleBase()
        {
            penColor = Color.Black;
            penWidth = 0.1f;
            fillColor = Color.Black;
            filled = false;
            showBorder = true;
            LineDashstyle = System.Drawing.Drawing2D.DashStyle.Solid;
            alpha = 255;
        }
        ~CsEleBase() { }

        //拷贝基类对象
        protected void CopyStandardProperty(CsEleBase from, CsEleBase to)
        {
            to.segName = from.segName;
            to.rtf = from.rtf;
            to.IsLocked = from.IsLocked;
            to.Isrotate = from.Isrotate;
            to.RotateBase = from.RotateBase;
            to.RotationAngle = from.RotationAngle;
            to.ElementType = from.ElementType;
            to.IsInverse = from.IsInverse;
            to.EnableRotate = from.EnableRotate;
            to.Start_X = from.Start_X;
            to.End_X = from.End_X;
            to.Start_Y = from.Start_Y;
            to.End_Y = from.End_Y;
            to.Start_X_Op = from.Start_X_Op;
            to.End_X_Op = from.End_X_Op;
            to.Start_Y_Op = from.Start_Y_Op;
            to.End_Y_Op = from.End_Y_Op;
            to.LineCapStart = from.LineCapStart;
            to.LineCapEnd = from.LineCapEnd;
            to.LineDashstyle = from.LineDashstyle;
            to.dashStyle = from.dashStyle;
            to.showBorder = from.showBorder;
            to.penColor = from.penColor;
            to.fillColor = from.fillColor;
            to.penWidth = from.penWidth;
            to.filled = from.filled;
            to.alpha = from.alpha;
        }
        /// <summary>
        /// Reports 0 while rotation is disabled, so callers can use the result without checking
        /// EnableRotate.
        /// </summary>
        public int GetRotationAngle()
        {
            if (EnableRotate)
                return RotationAngle;
            return 0;
        }
        /// <summary>
        /// Absolute difference, so a box whose end lies left of its start still has a positive
        /// width.
        /// </summary>
        public int Width
        {
            get { return Math.Abs(End_X - Start_X); }
        }

        public int Height
        {
            get { return Math.Abs(End_Y - Start_Y); }
        }



        /// <summary>
        /// Paints the selection frame, not the element itself: a dashed blue outline with green 4x4
        /// handles centred on the points. A line gets handles at both ends and the midpoint; any
        /// other type gets eight, at the corners and edge midpoints. The offset dx,dy is added
        /// before scaling, and midpoints use integer halving, e.g. Start_X 3, End_X 8 gives 5.
        /// </summary>
        public virtual void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
        {
            Pen p = new Pen(Color.Blue, 1.5f);
            Pen p1 = new Pen(Color.Green, 2);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            if (ElementType == OnPaintOption.Line)
            {
                g.DrawLine(p, (Start_X + dx) * zoom, (Start_Y + dy) * zoom, (End_X + dx) * zoom, (End_Y + dy) * zoom);
                g.DrawRectangle(p1, (Start_X + dx) * zoom - 2, (Start_Y + dy) * zoom - 2, 4, 4);
                g.DrawRectangle(p1, (End_X + dx) * zoom - 2, (End_Y + dy) * zoom - 2, 4, 4);
                g.DrawRectangle(p1, ((Start_X + End_X) / 2 + dx) * zoom - 2, ((Start_Y + End_Y) / 2 + dy) * zoom - 2, 4, 4);
            }
            else
            {
                g.DrawRectangle(p, (Start_X + dx) * zoom, (Start_Y + dy) * zoom, (End_X - Start_X) * zoom, (End_Y - Start_Y) * zoom);

                g.DrawRectangle(p1, (Start_X + dx) * zoom - 2, (Start_Y + dy) * zoom - 2, 4, 4);
                g.DrawRectangle(p1, ((Start_X + End_X) / 2 + dx) * zoom - 2, (Start_Y + dy) * zoom - 2, 4, 4);
                g.DrawRectangle(p1, (End_X + dx) * zoom - 2, (Start_Y + dy) * zoom - 2, 4, 4);

                g.DrawRectangle(p1, (Start_X + dx) * zoom - 2, (End_Y + dy) * zoom - 2, 4, 4);
                g.DrawRectangle(p1, ((Start_X + End_X) / 2 + dx) * zoom - 2, (End_Y + dy) * zoom - 2, 4, 4);
                g.DrawRectangle(p1, (End_X + dx) * zoom - 2, (End_Y + dy) * zoom - 2, 4, 4);

                g.DrawRectangle(p1, (Start_X + dx) * zoom - 2, ((Start_Y + End_Y) / 2 + dy) * zoom - 2, 4, 4);
                g.DrawRectangle(p1, (End_X + dx) * zoom - 2, ((Start_Y + End_Y) / 2 + dy) * zoom - 2, 4, 4);
            }
            // The pens are created on every call, so they are released here.
            p.Dispose();
            p1.Dispose();
        }
        public virtual void BackupElementForUndo(GraphicsPath gp, int dx, int dy, float zoom)
        {
        }
        /// <summary>
        /// Base returns null; only grouping subclasses return members, so callers must handle null.
        /// </summary>
        public virtual System.Collections.ArrayList deCsEleGroup()
        {
            return null;
        }
        public virtual void BackupElementForUndo()
        {
        }
        public virtual void ShowEle()
        {
        }
        public virtual void AfterLoad()
        {
        }
        public virtual void CopyElementFrom(CsEleBase ele)
        {
        }
        public virtual CsEleBase CopyElementFromCurrent()
        {
            return null;
        }

        /// <summary>
        /// Scales the stored width by ten times the zoom; the default 0.1 at zoom 1 yields a
        /// 1-pixel pen.
        /// </summary>
        protected float ZoomPenWidth(float zoom)
        {
            return penWidth * zoom * 10;
        }
        /// <summary>
        /// Snaps only the anchor box, by integer division. With snap 10, 23 becomes 20 and -7
        /// becomes 0, since division truncates toward zero. A snap of 0 is treated as 1, which
        /// avoids dividing by zero and leaves the values unchanged.
        /// </summary>
        public void FitToGrid(int LabelSnapSize)
        {
            if (0 == LabelSnapSize)
                LabelSnapSize = 1;
            Start_X_Op = LabelSnapSize * (Start_X_Op / LabelSnapSize);
            Start_Y_Op = LabelSnapSize * (Start_Y_Op / LabelSnapSize);
            End_X_Op = LabelSnapSize * (End_X_Op / LabelSnapSize);
            End_Y_Op = LabelSnapSize * (End_Y_Op / LabelSnapSize);
        }

        public virtual void SetRotationAngleByXY(float x, float y)
        {
        }

        /// <summary>
        /// Rotates about the origin, so callers must first subtract the pivot and add it back
        /// afterwards. Angles are in degrees. With y pointing down on screen, (1,0) at 90 becomes
        /// about (0,1), which is a clockwise turn.
        /// </summary>
        protected PointF RotatePoint(PointF p, int RotAng)
        {
            double rad = RotAng * Math.PI / 180;

            double rsin = Math.Sin(rad);
            double rcos = Math.Cos(rad);
            float x = (float)(p.X * rcos - p.Y * rsin);
            float y = (float)(p.Y * rcos + p.X * rsin);
            return new PointF(x, y);
        }

        /// <summary>
        /// Returns a new brush only when filled, otherwise null; the caller owns the brush and must
        /// dispose it. The fill colour takes the element's alpha.
        /// </summary>
        protected Brush GetBrush(int dx, int dy)
        {
            if (filled)
            {
                return new System.Drawing.SolidBrush(SetColorTransparency(this.fillColor, alpha));
            }
            return null;
        }
        /// <summary>
        /// Subtracts v from each channel and clamps all channels and the alpha to 0..255. For
        /// example, (100,20,255) with v 50 becomes (50,0,205). A negative v lightens the colour.
        /// </summary>
        protected Color SetColorDark(Color c, int v, int a)
        {
            int R = c.R;
            R -= v;
            if (R < 0) R = 0;
            if (R > 255) R = 255;

            int G = c.G;
            G -= v;
            if (G < 0) G = 0;
            if (G > 255) G = 255;

            int B = c.B;
            B -= v;
            if (B < 0) B = 0;
            if (B > 255) B = 255;

            if (a > 255) a = 255;
            if (a < 0) a = 0;
            return Color.FromArgb(a, R, G, B);
        }
        /// <summary>
        /// Clamps the alpha to 0..255 and keeps the colour's red, green and blue.
        /// </summary>
        protected Color SetColorTransparency(Color c, int v)
        {
            if (v < 0) v = 0;
            if (v > 255) v = 255;
            return Color.FromArgb(v, c);
        }
        protected float GetDistance(int x, int y, int x1, int y1)
        {
            return (float)Math.Sqrt(Math.Pow(x - x1, 2) + Math.Pow(y - y1, 2));
        }

        /// <summary>
        /// Hit test in the element's own coordinates.
        /// </summary>
        public bool IsContained(int x, int y)
        {
            if (ElementType == OnPaintOption.Line)
            {
                float d1 = GetDistance(x, y, Start_X, Start_Y) + GetDistance(x, y, End_X, End_Y);
                float d2 = GetDistance(End_X, End_Y, Start_X, Start_Y) * 1.0f;
                // A point lies on the segment when its distances to the two endpoints add up to
                // the segment length. The tolerance is relative: on a segment 1000 long, a sum up
                // to 1000.5 still counts as a hit, and a line of no length is hit on its point.
                return Math.Abs(d1 - d2) <= 0.0005 * Math.Abs(d2);
            }
            // The box is normalised with Min/Abs first, so reversed corners still work.
            // Rectangle.Contains includes the left and top edges but not the right and bottom
            // ones, so a box of zero width or height contains nothing.
            return new Rectangle(Math.Min(Start_X, End_X), Math.Min(Start_Y, End_Y), Math.Abs(End_X - Start_X), Math.Abs(End_Y - Start_Y)).Contains(x, y);
        }

        /// <summary>
        /// Moves by an offset, and does nothing for locked elements. While CsMainDrawBoard.ctrpress
        /// is set, the offset is subtracted from the current position and the anchor follows.
        /// Otherwise the position is rebuilt from the anchor on every call.
        /// </summary>
        public virtual void MoveElement(int x, int y)
        {
            if (!IsLocked && CsMainDrawBoard.ctrpress)
            {
                Start_X -= x;
                Start_Y -= y;
                End_X -= x;
                End_Y -= y;
                Start_X_Op = Start_X;
                Start_Y_Op = Start_Y;
                End_Y_Op = End_Y;
                End_X_Op = End_X;
                // Keeps the start corner at or above zero by shifting the whole box by the
                // overflow, so the size is kept. For example, with a start of 5, an end of 45 and
                // an offset of 10, the result is start 0 and end 40.
                if (Start_X < 0)
                {
                    End_X -= Start_X;
                    End_X_Op -= Start_X;
                    Start_X_Op -= Start_X;
                    Start_X = 0;
                }
                if (Start_Y < 0)
                {
                    End_Y -= Start_Y;
                    End_Y_Op -= Start_Y;
                    Start_Y_Op -= Start_Y;
                    Start_Y = 0;
                }
            }
            else if (!IsLocked && !CsMainDrawBoard.ctrpress)
            {
                Start_X = Start_X_Op - x;
                Start_Y = Start_Y_Op - y;
                End_X = End_X_Op - x;
                End_Y = End_Y_Op - y;
                // Here the anchor is shifted too, by the same amount, so repeating the same offset
                // lands at 0 again instead of going further negative.
                if (Start_X < 0)
                {
                    End_X -= Start_X;
                    End_X_Op -= Start_X;
                    Start_X_Op -= Start_X;
                    Start_X = 0;
                }
                if (Start_Y < 0)
                {
                    End_Y -= Start_Y;
                    End_Y_Op -= Start_Y;
                    Start_Y_Op -= Start_Y;
                    Start_Y = 0;
                }
            }
        }

        /// <summary>
        /// Moves the dragged edges to anchor plus offset. Edges named N or W change Start, and S or
        /// E change End. For anything except a line, the box is kept at least 10 units wide and
        /// high.
        /// </summary>
        public virtual void ModifyBorder(int x, int y, OnModifyOption ModifyBorderSt, bool IsWord)
        {
            // Image elements are also told which handle is being dragged.
            if (this is CsEleImg)
                ((CsEleImg)this).onModifyOption = ModifyBorderSt;
            switch (ModifyBorderSt)
            {
                case OnModifyOption.ResizeNW:
                    Start_X = Start_X_Op + x;
                    Start_Y = Start_Y_Op + y;
                    UP = true;
                    // With End_Y 100, dragging north to 95 clamps Start_Y to 90. The anchor is
                    // reset to 90, so later calls in the same drag are measured from the clamped
                    // edge.
                    if (Start_Y + 10 >= End_Y && ElementType != OnPaintOption.Line)
                    {
                        Start_Y = End_Y - 10;
                        Start_Y_Op = Start_Y;
                    }
                    if (Start_X + 10 >= End_X && ElementType != OnPaintOption.Line)
                    {
                        Start_X = End_X - 10;
                        Start_X_Op = Start_X;
                    }
                    break;
                case OnModifyOption.ResizeN:
                    Start_Y = Start_Y_Op + y;
                    UP = true;
                    if (Start_Y + 10 >= End_Y && ElementType != OnPaintOption.Line)
                    {
                        Start_Y = End_Y - 10;
                        Start_Y_Op = Start_Y;
                    }
                    break;
                case OnModifyOption.ResizeNE:
                    End_X = End_X_Op + x;
                    Start_Y = Start_Y_Op + y;
                    UP = true;
                    if (Start_Y + 10 >= End_Y && ElementType != OnPaintOption.Line)
                    {
                        Start_Y = End_Y - 10;
                        Start_Y_Op = Start_Y;
                    }
                    if (Start_X + 10 >= End_X && ElementType != OnPaintOption.Line)
                    {
                        // On the east side the end edge is pushed out instead, giving Start_X +
                        // 10.
                        End_X = Start_X + 10;
                        End_X_Op = End_X;
                    }
                    break;
                case OnModifyOption.ResizeE:
                    End_X = End_X_Op + x;
                    UP = true;
                    if (Start_X + 10 >= End_X && ElementType != OnPaintOption.Line)
                    {
                        End_X = Start_X + 10;
                        End_X_Op = End_X;
                    }
                    break;
                case OnModifyOption.ResizeSE:
                    End_X = End_X_Op + x;
                    End_Y = End_Y_Op + y;
                    UP = false;
                    if (Start_Y + 10 >= End_Y && ElementType != OnPaintOption.Line)
                    {
                        End_Y = Start_Y + 10;
                        End_Y_Op = End_Y;
                    }
                    if (Start_X + 10 >= End_X && ElementType != OnPaintOption.Line)
                    {
                        End_X = Start_X + 10;
                        End_X_Op = End_X;
                    }
                    break;
                case OnModifyOption.ResizeS:
                    End_Y = End_Y_Op + y;
                    UP = false;
                    if (Start_Y + 10 >= End_Y && ElementType != OnPaintOption.Line)
                    {
                        End_Y = Start_Y + 10;
                        End_Y_Op = End_Y;
                    }
                    break;
                case OnModifyOption.ResizeSW:
                    Start_X = Start_X_Op + x;
                    End_Y = End_Y_Op + y;
                    UP = false;
                    if (Start_Y + 10 >= End_Y && ElementType != OnPaintOption.Line)
                    {
                        End_Y = Start_Y + 10;
                        End_Y_Op = End_Y;
                    }
                    if (Start_X + 10 >= End_X && ElementType != OnPaintOption.Line)
                    {
                        Start_X = End_X - 10;
                        Start_X_Op = Start_X;
                    }
                    break;
                case OnModifyOption.ResizeW:
                    Start_X = Start_X_Op + x;
                    UP = false;
                    if (Start_X + 10 >= End_X && ElementType != OnPaintOption.Line)
                    {
                        Start_X = End_X - 10;
                        Start_X_Op = Start_X;
                    }
                    break;
            }
        }

        /// <summary>
        /// Ends a drag or resize by making the current box the new anchor. Without this call, the
        /// next MoveElement or ModifyBorder would snap back to the old anchor.
        /// </summary>
        public virtual void EndModify()
        {
            Start_X_Op = Start_X;
            Start_Y_Op = Start_Y;
            End_X_Op = End_X;
            End_Y_Op = End_Y;
        }

        /// <summary>
        /// Places the pivot c at the centre or at a corner of the normalised box. The centre uses
        /// integer halving. A RotateBase not listed here leaves c unchanged.
        /// </summary>
        public virtual void SetRotateBase()
        {
            switch (RotateBase)
            {
                case RotateType.Center:
                    c = new Point(Start_X + (End_X - Start_X) / 2, Start_Y + (End_Y - Start_Y) / 2);
                    break;
                case RotateType.LeftUp:
                    c = new Point(Math.Min(Start_X, End_X), Math.Min(Start_Y, End_Y));
                    break;
                case RotateType.LeftDown:
                    c = new Point(Math.Min(Start_X, End_X), Math.Max(Start_Y, End_Y));
                    break;
                case RotateType.RightDown:
                    c = new Point(Math.Max(Start_X, End_X), Math.Max(Start_Y, End_Y));
                    break;
                case RotateType.RightUp:
                    c = new Point(Math.Max(Start_X, End_X), Math.Min(Start_Y, End_Y));
                    break;
            }
        }
    }




}
