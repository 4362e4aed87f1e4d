/*
 * Draws a vertical ruler by painting ticks every 10, 50 and 100 units, with counting numbers at
 * each 100-unit tick, into a bitmap that is then copied onto the control. Scale and scroll offset
 * live in fields, and changing either through pixcelPerCmm or deltaYChange redraws at once, as do
 * Paint and Resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TelmeNex.UCtrl
{
    public partial class VBar : UserControl
    {
        /// <summary>
        /// Pixels per ruler unit, which sets the spacing of every tick level.
        /// </summary>
        public float _pixcelPerCmm;
        /// <summary>
        /// Scroll offset in units, multiplied by the pixel ratio to shift where ticks start.
        /// </summary>
        private int deltaY = 0;
        public float pixcelPerCmm
        {
            set
            {
                _pixcelPerCmm = value;
                DrawBar();
            }
            get
            {
                return _pixcelPerCmm;
            }
        }

        public VBar()
        {
            InitializeComponent();
            _pixcelPerCmm = 1;
        }

        /// <summary>
        /// Stores the new offset and repaints immediately rather than waiting for a Paint event.
        /// </summary>
        public void deltaYChange(int y)
        {
            deltaY = y;
            DrawBar();
        }
        private void VBar_Paint(object sender, PaintEventArgs e)
        {
            DrawBar();
        }

        private void VBar_Resize(object sender, EventArgs e)
        {
            // Skips drawing when the area is 10 pixels or less, such as a zero width, for which
            // the bitmap cannot be created.
            if (this.Width * this.Height > 10) DrawBar();
        }

        private void DrawBar()
        {
            Pen pn1 = new Pen(Color.Black, 1f);//建立画笔
            Pen pn2 = new Pen(Color.Black, 1f);//建立画笔

            Bitmap bm = new Bitmap(this.Width, this.Height);//画布

            Graphics g = this.CreateGraphics();
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(this.BackColor);

            Graphics bg = Graphics.FromImage(bm);
            bg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            bg.SmoothingMode = SmoothingMode.AntiAlias;
            bg.Clear(this.BackColor);  //设置背景色

            int cntNum = 0;
            // A tick level is drawn only when its spacing exceeds 2 pixels; at a ratio of 0.2 the
            // 10-unit spacing is exactly 2, so those ticks are skipped.
            if (_pixcelPerCmm * 10 > 2)
            {
                // With a ratio of 2 and an offset of 7, the start is 14 % 20 = 14, followed by
                // ticks at 34, 54 and so on to the control height.
                for (float i = (int)(deltaY * _pixcelPerCmm) % (_pixcelPerCmm * 10); i < this.Height; i += _pixcelPerCmm * 10)
                {
                    bg.DrawLine(pn1, this.Width / 2, i, this.Width, i);
                }
            }

            if (_pixcelPerCmm * 50 > 2)
            {
                for (float i = (int)(deltaY * _pixcelPerCmm) % (_pixcelPerCmm * 50); i < this.Height; i += _pixcelPerCmm * 50)
                {
                    bg.DrawLine(pn1, this.Width / 4, i, this.Width, i);
                }
            }

            if (_pixcelPerCmm * 100 > 2)
            {
                // The numbered ticks start at the scroll offset, scaled and truncated to whole
                // pixels; the 10 and 50 unit ticks start from the same offset, so all line up.
                for (float i = (int)(deltaY * _pixcelPerCmm); i < this.Height; i += _pixcelPerCmm * 100)
                {
                    bg.DrawLine(pn2, 1, i, this.Width, i);
                    String sn1 = cntNum.ToString();  //获得每个高度显示值的String型
                    Brush brsText = new SolidBrush(Color.Black);//设置画笔
                    bg.DrawString(sn1, this.Font, brsText, new PointF(0, i)); //画出字符串
                    brsText.Dispose();
                    cntNum++;
                }
            }

            // The finished bitmap reaches the control surface, cleared above, in a single call.
            g.DrawImageUnscaled(bm, 0, 0);

            bg.Dispose();
            pn1.Dispose();
            pn2.Dispose();
            g.Dispose();
            bm.Dispose();

        }

        private void VBar_Load(object sender, EventArgs e)
        {

        }
    }
}
