/*
 * Static helpers that scale integer values by 0.254 or 1/2.54, render a text element's RTF content
 * into a bitmap, and rotate a bitmap onto a canvas big enough to hold it. GetWordImage takes the
 * plain text and one colour from the RTF. It lays the characters out in one of three ways: on a
 * single line with extra word spacing, as a whole string with no extra spacing, or wrapped to the
 * element's Start_X..End_X span. In both single-line modes it writes End_X back to the element, so
 * callers that read End_X must call it first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace TelmeNex
{
    public static class ConVT
    {
        #region kong zhi
        public static float fPInchConvertToMm(int input)
        {
            // Float result with no rounding, so 3 gives 0.762.
            return (input) * 0.2540f;
        }
        public static float fCmmConvertToPInch(int input)
        {
            // Float result with no rounding, so 7 gives about 2.756.
            return input / 2.5400f;
        }
        public static int iPInchConvertToMm(int input)
        {
            // Adds 0.5 and then truncates, which rounds half up for positive input: 10 gives 2.54
            // + 0.5 = 3.04, so 3. Truncation goes toward zero, so a negative input such as -3
            // gives -0.762 + 0.5 = -0.262, which becomes 0.
            return (int)((input) * 0.2540f + 0.5);
        }
        public static int iCmmConvertToPInch(int input)
        {
            // Same rounding as above: 7 / 2.54 = 2.756, plus 0.5 is 3.256, so the result is 3.
            return (int)(input / 2.5400f + 0.5);
        }
        #endregion

        #region 文本
        /// <summary>
        /// Renders the element's text into a new bitmap sized for the chosen mode. The bitmap has a
        /// transparent background, or a black one with white text when the element is inverse. Also
        /// updates textEle.End_X when the text is on a single line.
        /// </summary>
        public static Bitmap GetWordImage(Graphics g1, int dx, int dy, float zoom, CsEleText textEle)
        {
            float CharFormatMove = 0.0F;
            float textbitmapmax = 0.0F;
            float ItemWidth = 0.0F;
            float ItemHeight = 0.0F;
            float ItemWidthMove = 0.0F;
            float ItemHeightMove = 0.0F;
            SizeF size = new SizeF();
            SizeF align_size = new SizeF();
            RichTextBox rt = new RichTextBox();
            // Loading the RTF into a RichTextBox yields the plain text and a colour. Only the one
            // colour read from the box's current selection is used for the whole text.
            rt.Rtf = textEle.rtf;
            string strword;
            strword = rt.Text;
            //输换字符串为数组
            char[] wordDZ = strword.ToCharArray();
            // At 96 DPI this factor is 672 / 96 = 7, so a 10 pt element font at zoom 1 becomes a
            // 70 pt drawing font.
            float fontScale = 672f / g1.DpiX;
            //还原原始大小
            //创建字体对象
            Font Myfont = new Font(textEle.EFont.Name, textEle.EFont.Size * fontScale * zoom, textEle.EFont.Style);
            //创建画刷
            SolidBrush brush;
            if (!textEle.IsInverse)
            {
                brush = new SolidBrush(rt.SelectionColor);
                // The box is disposed only after SelectionColor has been read on the line above,
                // so the two lines must keep this order.
                rt.Dispose();
            }
            else
            {
                // Inverse mode draws white text that later sits on a black filled background.
                brush = new SolidBrush(Color.White);
                rt.Dispose();
            }
            //计算文字起始位置
            for (int i = 0; i < strword.Length; i++)
            {
                // textbitmapmax keeps the widest single glyph, used as the minimum wrap width in
                // multi-line mode. ItemWidth sums the per-character widths, and the spaced layout
                // compares that sum with a whole-string measure.
                size = g1.MeasureString(wordDZ[i].ToString(), Myfont);
                if (size.Width > textbitmapmax)
                    textbitmapmax = size.Width;
                ItemWidth += size.Width;
            }

            //计算占位图的宽和高
            if (!textEle.IsMultiLine)//不为多行模式
            {
                //判断第一个字符是否为字母,若为则向上，拉
                string strEnglish = textEle.EFont.Name;
                char[] cEnglish = strEnglish.ToCharArray();
                // Text is shifted up by 1/10 of the font height when the font name starts with an
                // ASCII letter, and by 1/20 otherwise. For Myfont.Height 40 that is -4 or -2
                // pixels.
                if ((cEnglish[0] >= 'a' && cEnglish[0] <= 'z') || (cEnglish[0] >= 'A' && cEnglish[0] <= 'Z'))
                {
                    ItemHeightMove = 0 - 1.0f / 10f * Myfont.Height;
                }
                else
                {
                    ItemHeightMove = 0 - 1.0f / 20f * Myfont.Height;
                }


                if (textEle.WordSpcace > 0)
                {
                    align_size = g1.MeasureString(strword, Myfont);
                    // This is the gap between the whole-string measurement and the sum of the
                    // separate character measurements. It is negative when the characters measured
                    // one by one are wider in total. For example, whole 100 and sum 110 give -10.
                    ItemWidthMove = align_size.Width - ItemWidth;
                    ItemWidth = ItemWidth + textEle.WordSpcace *
                                            Math.Max(strword.Length - 1, 0) * zoom + ItemWidthMove + 1;
                    ItemHeight = align_size.Height + 1;//部分字符为中，高度会增加很多
                    ItemWidthMove = ItemWidthMove / (strword.Length - 1);
                    // End_X is stored unzoomed: the drawn width, including its +1, is divided by
                    // zoom and added to Start_X.
                    textEle.End_X = textEle.Start_X + (int)(ItemWidth / zoom);
                    if (strword.Length <= 1) ItemWidthMove = 0f;
                    // The height comes from the element font size times 10 and zoom, not from the
                    // measured text height.
                    Bitmap bitmap = new Bitmap((int)(ItemWidth - ItemWidthMove + 0.5), 

                        (int)(textEle.EFont.Size * 10 * zoom));
                    bitmap.SetResolution(g1.DpiX, g1.DpiY);
                    Graphics g = Graphics.FromImage(bitmap);
                    g.Clear(Color.Transparent);
                    System.Drawing.Drawing2D.GraphicsPath TransPath = new System.Drawing.Drawing2D.GraphicsPath();
                    Rectangle bounds = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                    TransPath.AddRectangle(bounds);
                    SolidBrush brushTran;
                    if (!textEle.IsInverse)
                        brushTran = new SolidBrush(Color.Transparent);
                    else
                        brushTran = new SolidBrush(Color.Black);
                    // In inverse mode this fills the whole bitmap black. Otherwise it keeps it
                    // transparent.
                    g.FillPath(brushTran, TransPath);
                    for (int i = 0; i < strword.Length; i++)
                    {
                        if (i == 0)
                        {
                            g.DrawString(wordDZ[i].ToString(), Myfont, brush, 0, (int)ItemHeightMove);
                        }
                        else
                        {
                            // Each character's x is the sum of the previous glyph widths, each
                            // plus the per-gap correction, plus WordSpcace * i * zoom. For widths
                            // 20 and 20, correction -5 and WordSpcace 2 at zoom 1, the second
                            // character lands at 15 + 2 = 17.
                            SizeF sz = g1.MeasureString(wordDZ[i - 1].ToString(), Myfont);
                            CharFormatMove = CharFormatMove + sz.Width +
                                            ItemWidthMove;
                            g.DrawString(wordDZ[i].ToString(), Myfont, brush,
                                 textEle.WordSpcace * i * zoom + CharFormatMove, 
                                 (int)ItemHeightMove);

                        }
                    }
                    g.Dispose();
                    TransPath.Dispose();
                    brushTran.Dispose();
                    brush.Dispose();
                    Myfont.Dispose();
                    return bitmap;
                }
                else
                { //等于0的情况下（不创建这么大的图，否则在非等比下得出的结果不符合预期）
                    // With no extra spacing the string is drawn in one call. The width is clamped
                    // to at least 1 so that empty text still gives a bitmap, since a zero-width
                    // Bitmap cannot be created.
                    align_size = g1.MeasureString(strword, Myfont);
                    ItemHeight = align_size.Height + 1;//部分字符为中，高度会增加很多
                    textEle.End_X = textEle.Start_X + (int)(align_size.Width / zoom);
                    Bitmap bitmap = new Bitmap(Math.Max((int)align_size.Width, 1),

                        (int)(textEle.EFont.Size * 10 * zoom));
                    bitmap.SetResolution(g1.DpiX, g1.DpiY);
                    Graphics g = Graphics.FromImage(bitmap);
                    g.Clear(Color.Transparent);
                    System.Drawing.Drawing2D.GraphicsPath TransPath = new System.Drawing.Drawing2D.GraphicsPath();
                    Rectangle bounds = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                    TransPath.AddRectangle(bounds);
                    SolidBrush brushTran;
                    if (!textEle.IsInverse)
                    {
                        brushTran = new SolidBrush(Color.Transparent);
                    }
                    else
                    {
                        brushTran = new SolidBrush(Color.Black);
                    }
                    g.FillPath(brushTran, TransPath);
                    g.DrawString(strword, Myfont, brush, 0,
                        (int)ItemHeightMove);
                    g.Dispose();
                    TransPath.Dispose();
                    brushTran.Dispose();
                    brush.Dispose();
                    Myfont.Dispose();
                    return bitmap;
                }

            }
            else //可以换行模式
            {
                align_size = g1.MeasureString(strword, Myfont);
                ItemWidthMove = align_size.Width - ItemWidth;
                ItemWidth = ItemWidth + textEle.WordSpcace * (strword.Length - 1) * zoom + ItemWidthMove + 1;
                ItemHeight = align_size.Height + 1;//部分字符为中，高度会增加很多
                float width = 0f;
                float height = 0f;
                // The wrap width is the element's span scaled by zoom, but never narrower than the
                // widest glyph, so each line can hold at least one character.
                if (textbitmapmax > Math.Abs(textEle.End_X - textEle.Start_X) * zoom)
                    width = textbitmapmax;
                else
                    width = Math.Abs(textEle.End_X - textEle.Start_X) * zoom;
                float temp = 0f;
                height = align_size.Height;
                ItemWidthMove /= strword.Length - 1;
                // Measures the wrapped height with the same advance and line pitch as the drawing
                // below. On overflow a line of 4/5 of the height of a CJK sample glyph is added and
                // i is stepped back so the same character starts the next line; a character wider
                // than a whole line ends it, as it ends drawing.
                for (int i = 0; i < strword.Length; i++)
                {
                    size = g1.MeasureString(wordDZ[i].ToString(), Myfont);
                    temp += size.Width + textEle.WordSpcace * zoom + ItemWidthMove;
                    if (temp > width)
                    {
                        if (size.Width + textEle.WordSpcace * zoom + ItemWidthMove > width)
                            break;
                        height += g1.MeasureString("中", Myfont).Height * 4 / 5f;
                        temp = 0;
                        i -= 1;
                    }
                }
                // One pixel is added to each side to cover truncating the float sizes.
                Bitmap bitmap = new Bitmap((int)(width + 1), (int)(height + 1));
                bitmap.SetResolution(g1.DpiX, g1.DpiY);
                Graphics g = Graphics.FromImage(bitmap);
                g.Clear(Color.Transparent);
                System.Drawing.Drawing2D.GraphicsPath TransPath = new System.Drawing.Drawing2D.GraphicsPath();
                Rectangle bounds = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                TransPath.AddRectangle(bounds);
                SolidBrush brushTran;
                if (!textEle.IsInverse)
                {
                    brushTran = new SolidBrush(Color.Transparent);
                }
                else
                {
                    brushTran = new SolidBrush(Color.Black);
                }
                g.FillPath(brushTran, TransPath);
                SizeF charSize = new SizeF();
                char c = '中';
                for (int i = 0; i < strword.Length; i++)
                {
                    charSize = g1.MeasureString(wordDZ[i].ToString(), Myfont);

                    if (i == 0)
                    {
                        CharFormatMove = charSize.Width + textEle.WordSpcace * zoom +
                                        ItemWidthMove;
                        // ItemHeightMove tracks the bottom of the current line in steps of 4/5 of
                        // a CJK sample glyph's height. The first character sets it to one step and
                        // is drawn at the origin.
                        ItemHeightMove = g.MeasureString(c.ToString(), Myfont).Height * 4 / 5f;
                        g.DrawString(wordDZ[0].ToString(), Myfont, brush, 0,
                            0);
                    }
                    else
                    {
                        CharFormatMove += charSize.Width + textEle.WordSpcace * zoom +
                                        ItemWidthMove;
                        ItemHeightMove += g.MeasureString(c.ToString(), Myfont).Height * 4 / 5f;
                        if (CharFormatMove > width)
                        {
                            // Drawing stops once a new line would fall below the height measured
                            // earlier, so text never spills past the bitmap.
                            if (ItemHeightMove > height)
                            {
                                break;
                            }
                            // On a wrap the overflowing character starts the new line at x = 0,
                            // and the running advance restarts from its own width.
                            CharFormatMove = charSize.Width + textEle.WordSpcace * zoom +
                                        ItemWidthMove;
                            if (CharFormatMove > width)
                            {
                                break;
                            }
                            else
                            {
                                g.DrawString(wordDZ[i].ToString(), Myfont, brush, 0,
                                ItemHeightMove - g.MeasureString(c.ToString(), Myfont).Height * 4 / 5f);
                            }
                        }
                        else
                        {
                            ItemHeightMove -= g.MeasureString(c.ToString(), Myfont).Height * 4 / 5f;
                            // The x position is the running advance minus this character's own
                            // advance, which is its left edge. The y position is the line bottom
                            // minus one step, which is the line's top.
                            g.DrawString(wordDZ[i].ToString(), Myfont, brush,
                                CharFormatMove - charSize.Width - textEle.WordSpcace * zoom - ItemWidthMove,
                                ItemHeightMove - g.MeasureString(c.ToString(), Myfont).Height * 4 / 5f);
                        }
                    }
                }
                g.Dispose();
                TransPath.Dispose();
                brushTran.Dispose();
                brush.Dispose();
                Myfont.Dispose();
                return bitmap;
            }
        }
        #endregion
        #region 图片
        public static System.Drawing.Image Rotate(Bitmap b, int angle, RotateType rt)
        {
            // The C# remainder keeps the sign, so -30 stays -30 and 390 becomes 30.
            angle = angle % 360;
            //弧度转换
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);
            int i_w = b.Width;
            int i_h = b.Height;
            // These are the bounding box of the rotated image. A 100x50 image at 90° gets
            // max(|0-50|, |0+50|) = 50 wide and 100 high. Truncating to int absorbs the tiny error
            // in cos(90°).
            int newWidth = (int)Math.Max(Math.Abs(i_w * cos - i_h * sin),
                                         Math.Abs(i_w * cos + i_h * sin));
            int newHeight = (int)Math.Max(Math.Abs(i_w * sin - i_h * cos),
                                          Math.Abs(i_w * sin + i_h * cos));
            Bitmap returnBitmap = new Bitmap(newWidth, newHeight);
            returnBitmap.SetResolution(b.HorizontalResolution, b.VerticalResolution);
            Graphics g = Graphics.FromImage(returnBitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // This centres the source image on the canvas. The offset can be negative: in the 90°
            // example x is (50 - 100) / 2 = -25, and the rotation brings those pixels back inside
            // the canvas.
            Point p = new Point((newWidth - i_w) / 2, (newHeight - i_h) / 2);
            Rectangle rt1 = new Rectangle(p.X, p.Y, i_w, i_h);
            Point p1 = new Point(rt1.X + rt1.Width / 2, rt1.Y + rt1.Height / 2);
            // Translating to the centre, rotating and translating back turns the image about the
            // canvas centre rather than about the origin. Rotating by 360 - angle turns it the
            // opposite way to GDI+'s positive angle.
            g.TranslateTransform(p1.X, p1.Y);
            g.RotateTransform((float)(360 - angle));
            g.TranslateTransform(-p1.X, -p1.Y);
            g.DrawImage(b, rt1);
            g.ResetTransform();
            g.Save();
            g.Dispose();
            return returnBitmap;
        }
        /// <summary>
        /// This field is static and writable, so one value is shared by every caller in the
        /// process. No method in this class reads it.
        /// </summary>
        public static float T_Zoom = 1f;//兼容老版本有缩小尺寸不会伸缩的问题
        #endregion

    }
}
