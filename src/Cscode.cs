/*
 * Turns text into a black-on-white barcode bitmap. Code 39 text is first rewritten by FullAscii
 * into the basic character set, encoded by ZXing's Code39Writer and drawn by Draw39 with optional
 * caption bands; QR, DataMatrix and PDF417 go through MultiFormatWriter into a BitMatrix that
 * DrawMatrix scales cell by cell. The public fields are read during each PictureShow call, so they
 * must be set before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ZXing;
using ZXing.Common;
using ZXing.OneD;
using ZXing.PDF417.Internal;
using ZXing.QrCode.Internal;

namespace TelmeNex
{
    /// <summary>
    /// 条码生成：由 ZXing 编码，按模块大小画成位图（不留空白区）
    /// </summary>
    public class Cscode
    {
        public int Readable;    //1代表下方，2代表上方，3代表上下都有，其他不显示文字
        public int Rows;        //PDF417行数，0为自动
        public int Cols;        //PDF417列数，0为自动
        public int XScale;      //PDF417模块宽高比 YScale/XScale
        public int YScale;
        public int EccLevel;    //纠错等级：QR 0-3 (L,M,Q,H)，PDF417 0-8
        public int Scale;
        public int Height;
        public BType type;
        public string text;

        /// <summary>
        /// accuracy: 一维码窄条宽度（像素）；zoom: 二维码模块大小（像素）；height: 一维码条高（像素）。
        /// 内容不能编码（空或含该码制以外的字符）时返回 null。
        /// </summary>
        public Bitmap PictureShow(int accuracy, int zoom, int height)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // Encoder errors of the two caught kinds become null, the same result as empty text.
            try
            {
                if (type == BType.FULLASCII39)
                {
                    // The encoder receives the rewritten string while Draw39 captions the original
                    // text.
                    string ext = FullAscii(text);
                    if (ext == null)
                    {
                        return null;
                    }
                    return Draw39(new Code39Writer().encode(ext), accuracy, height);
                }

                Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
                hints[EncodeHintType.MARGIN] = 0;
                // DataMatrix keeps this default; rowHeight equals zoom for it and for QR, so their
                // cells are square.
                BarcodeFormat format = BarcodeFormat.DATA_MATRIX;
                int rowHeight = zoom;
                if (type == BType.QRCODE)
                {
                    format = BarcodeFormat.QR_CODE;
                    ErrorCorrectionLevel[] levels = { ErrorCorrectionLevel.L, ErrorCorrectionLevel.M, ErrorCorrectionLevel.Q, ErrorCorrectionLevel.H };
                    // EccLevel indexes the four levels directly, so it must be 0 to 3 for QR.
                    hints[EncodeHintType.ERROR_CORRECTION] = levels[EccLevel];
                    // 默认 ISO-8859-1 会把中文悄悄换成 '?'
                    hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
                }
                else if (type == BType.PDF417)
                {
                    format = BarcodeFormat.PDF_417;
                    hints[EncodeHintType.ERROR_CORRECTION] = EccLevel;
                    // 每行一个像素，行高由 YScale/XScale 决定；Rows、Cols 为 0 时用 ZXing 的默认范围
                    hints[EncodeHintType.PDF417_ASPECT_RATIO] = PDF417AspectRatio.A1;
                    // A positive count pins both minimum and maximum; 0 leaves a range of 2 to 30.
                    hints[EncodeHintType.PDF417_DIMENSIONS] = new Dimensions(Cols > 0 ? Cols : 2, Cols > 0 ? Cols : 30, Rows > 0 ? Rows : 2, Rows > 0 ? Rows : 30);
                    // Integer division: zoom 3 with YScale 4 and XScale 1 gives 12, while YScale 1
                    // and XScale 2 gives 1.
                    rowHeight = zoom * YScale / XScale;
                }
                // Width and height 0 ask for the smallest matrix, one cell per module, so all
                // scaling happens in DrawMatrix.
                BitMatrix m = new MultiFormatWriter().encode(text, format, 0, 0, hints);
                return DrawMatrix(m, zoom, rowHeight);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (WriterException)
            {
                return null;
            }
        }

        /// <summary>
        /// Code 39 全 ASCII：大写字母、数字、空格、'-'、'.' 照原样，其他 ASCII 字符换成 $ % / + 加一个字母；非 ASCII 返回 null
        /// </summary>
        private static string FullAscii(string s)
        {
            // Each character becomes one or two basic Code 39 characters, e.g. "a!" becomes
            // "+A/A".
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                // One non-ASCII character rejects the whole string.
                if (c > 127)
                    return null;
                // This branch runs first, so later ranges never see letters, digits, space, '-' or
                // '.'; e.g. '/' (47) falls to the c <= ':' branch as "/O".
                if ((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == ' ' || c == '-' || c == '.')
                    sb.Append(c);
                else if (c == 0)
                    sb.Append("%U");
                else if (c < 27)
                    sb.Append('$').Append((char)('A' + c - 1));
                else if (c < 32)
                    sb.Append('%').Append((char)('A' + c - 27));
                else if (c <= ':')
                    sb.Append('/').Append((char)('A' + c - 33));
                else if (c < '@')
                    sb.Append('%').Append((char)('F' + c - 59));
                else if (c == '@')
                    sb.Append("%V");
                else if (c < '`')
                    sb.Append('%').Append((char)('K' + c - 91));
                else if (c == '`')
                    sb.Append("%W");
                else if (c <= 'z')
                    sb.Append('+').Append((char)('A' + c - 97));
                else
                    sb.Append('%').Append((char)('P' + c - 123));
            }
            return sb.ToString();
        }

        private Bitmap Draw39(bool[] bars, int accuracy, int height)
        {
            // Caption size follows bar width: accuracy 2 gives a 20-pixel font.
            Font font = new Font("宋体", accuracy * 10, GraphicsUnit.Pixel);
            int textHeight = font.Height;
            // Each caption band is one font line high; a Readable value other than 1, 2 or 3
            // reserves neither band.
            int top = (Readable == 2 || Readable == 3) ? textHeight : 0;
            int bottom = (Readable == 1 || Readable == 3) ? textHeight : 0;
            int width = bars.Length * accuracy;
            // E.g. 60 modules at accuracy 2 and height 50 with a caption below only give a 120 ×
            // (50 + textHeight) bitmap.
            Bitmap bmp = new Bitmap(width, top + height + bottom);
            bmp.SetResolution(96, 96);  //Mono 下新位图分辨率为 0，ConVT.Rotate 照抄它会出错；Windows 默认即 96
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            for (int i = 0; i < bars.Length; i++)
            {
                if (bars[i])
                {
                    // Each true entry is one module, filled accuracy pixels wide from its index
                    // times accuracy.
                    g.FillRectangle(Brushes.Black, i * accuracy, top, accuracy, height);
                }
            }
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            if (top > 0)
            {
                g.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, width, textHeight), sf);
            }
            if (bottom > 0)
            {
                g.DrawString(text, font, Brushes.Black, new RectangleF(0, top + height, width, textHeight), sf);
            }
            sf.Dispose();
            font.Dispose();
            g.Dispose();
            return bmp;
        }

        private static Bitmap DrawMatrix(BitMatrix m, int zoom, int rowHeight)
        {
            // E.g. a 21×21 matrix at zoom 4 gives 84×84 pixels; PDF417 rows use rowHeight instead
            // of zoom.
            Bitmap bmp = new Bitmap(m.Width * zoom, m.Height * rowHeight);
            // Set to 96 DPI for the same reason as in Draw39.
            bmp.SetResolution(96, 96);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            for (int y = 0; y < m.Height; y++)
            {
                for (int x = 0; x < m.Width; x++)
                {
                    if (m[x, y])
                    {
                        g.FillRectangle(Brushes.Black, x * zoom, y * rowHeight, zoom, rowHeight);
                    }
                }
            }
            g.Dispose();
            return bmp;
        }
    }
}
