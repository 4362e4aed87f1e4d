/*
 * Draws a horizontal ruler whose tick spacing follows a pixels-per-unit scale and whose marks
 * shift by deltaX. Each redraw renders into an off-screen bitmap, then copies it onto the control;
 * paint, resize, the pixcelPerCmm setter and deltaXChange all trigger it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace TelmeNex.UCtrl
{
    public class HBar : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public float _pixcelPerCmm;

        /// <summary>
        /// Write-only; it redraws at once, whereas assigning _pixcelPerCmm directly leaves the bar
        /// stale until the next paint.
        /// </summary>
        public float pixcelPerCmm
        {
            set
            {
                _pixcelPerCmm = value;
                DrawBar();
            }
        }

        public HBar()
        {
            InitializeComponent();
            _pixcelPerCmm = 1;
        }

        int deltaX = 0;

        /// <summary>
        /// DrawBar multiplies deltaX by the scale, so it shifts marks in ruler units, not pixels.
        /// </summary>
        public void deltaXChange(int x)
        {
            deltaX = x;
            DrawBar();
        }

        private void HBar_Load(object sender, EventArgs e)
        {

        }

        private void HBar_Resize(object sender, EventArgs e)
        {
            // new Bitmap throws on a zero width or height, so redrawing is skipped while the
            // control is collapsed or tiny.
            if(this.Width*this.Height>10)
                DrawBar();
        }

        private void DrawBar()
        {
            Pen p = new Pen(Color.Black, 1);
            Pen p1 = new Pen(Color.Black, 1);
            //创建一个最大宽度的位图
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            Graphics g = this.CreateGraphics();
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(this.BackColor);
            Graphics g1 = Graphics.FromImage(bmp);
            g1.TextRenderingHint = TextRenderingHint.AntiAlias;
            g1.SmoothingMode = SmoothingMode.AntiAlias;
            g1.Clear(this.BackColor);
            // count numbers the 100-unit marks from 0 at the first one drawn, even if it lies left
            // of view. Each tick series is skipped when its spacing is 2 pixels or less, which
            // also covers a zero or negative scale.
            int count = 0;
            //10毫米刻度值
            if (_pixcelPerCmm * 10 > 2)
            {
                // The remainder wraps the shift into one spacing: deltaX 7 at scale 2 gives 14 %
                // 20 = 14, so the first minor tick is at 29.
                for (float i = 15 + (int)(deltaX * _pixcelPerCmm) % (_pixcelPerCmm * 10); i < this.Width; i = i + _pixcelPerCmm * 10)
                {
                    g1.DrawLine(p, i, this.Height / 2, i, this.Height);
                }
            }

            //50毫米刻度值
            if (_pixcelPerCmm * 50 > 2)
            {
                for (float i = 15 + (int)(deltaX * _pixcelPerCmm) % (_pixcelPerCmm * 50); i < this.Width; i = i + _pixcelPerCmm * 50)
                {
                    g1.DrawLine(p, i, this.Height / 4, i, this.Height);
                }
            }

            //100毫米刻度值
            if (_pixcelPerCmm * 100 > 2)
            {
                // The numbered marks shift by deltaX, cast to whole pixels; deltaX -20 at scale
                // 2.5 starts them at -35. The 10 and 50 unit marks shift with them.
                for (float i = 15 + (int)(deltaX * _pixcelPerCmm); i < this.Width; i = i + _pixcelPerCmm * 100)
                {
                    // Labels show count, not units: the mark labelled 3 stands 300 units past the
                    // first numbered mark.
                    g1.DrawLine(p1, i, 1, i, this.Height);
                    string str = count.ToString();
                    Brush brush = new SolidBrush(Color.Black);
                    g1.DrawString(str, this.Font, brush, new PointF(i, 0));
                    brush.Dispose();
                    count++;
                }
            }

            g.DrawImageUnscaled(bmp, 0, 0);

            g1.Dispose();
            p.Dispose();
            p1.Dispose();
            g.Dispose();
            bmp.Dispose();
        }

        private void HBar_Paint(object sender, PaintEventArgs e)
        {
            DrawBar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Name = "HBar";
            this.Size = new System.Drawing.Size(562, 20);
            this.Load += new System.EventHandler(this.HBar_Load);
            this.Paint += new PaintEventHandler(this.HBar_Paint);
            this.Resize += new System.EventHandler(this.HBar_Resize);
            this.ResumeLayout(false);

        }
    }
}
