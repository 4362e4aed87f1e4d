/*
 * Static GDI+ helpers that each return a new image and leave the input untouched: resizing to a
 * size or by a factor, cutting to a centred square or to a rectangle, rotating onto a canvas large
 * enough for the turned picture, mirroring, and inverting colours. Most of them clone the input
 * first and draw from the clone, and the resize and crop helpers draw with high-quality
 * interpolation and smoothing. The methods share no state; the caller owns the returned image and
 * must dispose it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Web;
using System.Drawing.Drawing2D;

namespace TelmeNex
{
    public class ImageProvider
    {
        /// <summary>
        /// 图片缩放
        /// </summary>
        /// <param name="image">原图</param>
        /// <param name="width">目标宽度</param>
        /// <param name="height">目标高度</param>
        /// <param name="isOriginal">是否保持宽高比</param>
        public static System.Drawing.Image ZoomImage(System.Drawing.Image image, int width, int height, bool isOriginal)
        {
            // The picture is drawn from a clone that is disposed before returning, so the caller's
            // image is only read.
            System.Drawing.Image ImgInput = (System.Drawing.Bitmap)image.Clone();
            int targetWidth, targetHeight;
            // With isOriginal, the larger requested side is kept and the other follows the
            // picture's ratio, so the result can exceed the other requested side: a 400×200
            // picture asked for 100×300 keeps height 300 and gets width 600. Equal requested sides
            // keep the height.
            if (isOriginal)
            {
                float ratio = (float)(Convert.ToDouble(ImgInput.Width) / Convert.ToDouble(ImgInput.Height));
                if (width > height)
                {
                    targetWidth = width;
                    targetHeight = (int)(targetWidth / ratio);
                }
                else
                {
                    targetHeight = height;
                    targetWidth = (int)(targetHeight * ratio);
                }
            }
            else
            {
                targetWidth = width;
                targetHeight = height;
            }
            System.Drawing.Image ImgNew = new System.Drawing.Bitmap(targetWidth, targetHeight);
            Graphics g = Graphics.FromImage(ImgNew);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(System.Drawing.Color.Transparent);
            g.DrawImage(ImgInput, new Rectangle(0, 0, targetWidth, targetHeight));
            g.Dispose();
            ImgInput.Dispose();
            return ImgNew;
        }
        /// <summary>
        /// 图片缩放
        /// </summary>
        /// <param name="image">原图</param>
        /// <param name="zoomScale">缩放比例</param>
        public static System.Drawing.Image ZoomImage(System.Drawing.Image image, float zoomScale)
        {
            System.Drawing.Image ImgInput = (System.Drawing.Bitmap)image.Clone();
            // Sides truncate, so 333 pixels at factor 0.5 give 166; a factor small enough to make
            // a side 0 makes Bitmap throw.
            int targetWidth = (int)(ImgInput.Width * zoomScale);
            int targetHeight = (int)(ImgInput.Height * zoomScale);
            System.Drawing.Image ImgNew = new System.Drawing.Bitmap(targetWidth, targetHeight);
            Graphics g = Graphics.FromImage(ImgNew);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(System.Drawing.Color.Transparent);
            g.DrawImage(ImgInput, new Rectangle(0, 0, targetWidth, targetHeight));
            g.Dispose();
            ImgInput.Dispose();
            return ImgNew;
        }
        /// <summary>
        /// 图像裁切成正方形
        /// </summary>
        /// <param name="bit"></param>
        /// <param name="scale">缩放比例</param>
        /// <returns></returns>
        public static System.Drawing.Image CutForSquare(Bitmap bit, float scale)
        {
            System.Drawing.Image iSource = (Bitmap)bit.Clone();
            int iSourceWidth = iSource.Width;//原图片的宽
            int iSourceHeight = iSource.Height;//原图片的高
            // A non-square picture is first cut to its centred square on the shorter side: 400×300
            // takes columns 50 to 349, and when the difference is odd the extra pixel is dropped
            // on the right or bottom.
            if (!(iSourceWidth == iSourceHeight))
            {
                System.Drawing.Image fSource = null;
                Graphics g = null;
                //非正方形 
                if (iSourceWidth > iSourceHeight)
                {
                    fSource = new System.Drawing.Bitmap(iSourceHeight, iSourceHeight);
                    g = System.Drawing.Graphics.FromImage(fSource);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    Rectangle srcRect = new Rectangle((iSourceWidth - iSourceHeight) / 2, 0, iSourceHeight, iSourceHeight);
                    Rectangle destRect = new Rectangle(0, 0, iSourceHeight, iSourceHeight);
                    g.DrawImage(iSource, destRect, srcRect, System.Drawing.GraphicsUnit.Pixel);
                    iSourceWidth = iSourceHeight;
                }
                else
                {
                    fSource = new System.Drawing.Bitmap(iSourceWidth, iSourceWidth);
                    g = System.Drawing.Graphics.FromImage(fSource);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    Rectangle srcRect = new Rectangle(0, (iSourceHeight - iSourceWidth) / 2, iSourceWidth, iSourceWidth);
                    Rectangle destRect = new Rectangle(0, 0, iSourceWidth, iSourceWidth);
                    g.DrawImage(iSource, destRect, srcRect, System.Drawing.GraphicsUnit.Pixel);
                    iSourceHeight = iSourceWidth;
                }
                // The square is cloned out before its Graphics and bitmap are disposed, and from
                // here iSourceWidth and iSourceHeight describe the square.
                iSource = (System.Drawing.Image)fSource.Clone();
                g.Dispose();
                fSource.Dispose();
            }
            // The square is then scaled by scale onto a white background: scale 0.5 on a 300
            // square gives 150×150. A square input skips the cut and is scaled directly.
            System.Drawing.Image ImgNew = new System.Drawing.Bitmap((int)(scale * iSourceWidth), (int)(scale * iSourceHeight));
            Graphics n = System.Drawing.Graphics.FromImage(ImgNew);
            n.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            n.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            n.Clear(Color.White);
            n.DrawImage(iSource, new Rectangle(0, 0, ImgNew.Width, ImgNew.Height), new Rectangle(0, 0, iSourceWidth, iSourceHeight), GraphicsUnit.Pixel);
            n.Dispose();
            return ImgNew;
        }
        #region 其他

        /// <summary>
        /// 图像裁切
        /// </summary>
        /// <param name="bit">带裁切的Bitmap图像</param>
        /// <param name="Rect">以(x,y)为左上角宽Width，高height </param>
        /// <returns></returns>
        public static System.Drawing.Image Cut(Bitmap bit, System.Drawing.Rectangle Rect)
        {
            // Copies the pixels inside Rect one to one, without scaling, into a new image of
            // Rect's size; Rect is given in source pixels.
            System.Drawing.Image iSource = (Bitmap)bit.Clone();
            System.Drawing.Image ImgNew = null;  //声明一个Image
            Graphics n = null;     //声明一个绘图器

            ImgNew = new System.Drawing.Bitmap(Rect.Width, Rect.Height);
            n = System.Drawing.Graphics.FromImage(ImgNew);   //创建绘图面
            n.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;   //设置输出的图片的质量
            n.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Rectangle srcRect = new Rectangle(Rect.X, Rect.Y, Rect.Width, Rect.Height);//原图片哪部分图像需要截取
            Rectangle destRect = new Rectangle(0, 0, Rect.Width, Rect.Height);//截取后绘制到的目标区域
            n.DrawImage(iSource, destRect, srcRect, System.Drawing.GraphicsUnit.Pixel);
            n.Dispose();
            iSource.Dispose();

            return ImgNew;
        }


        /// <summary>
        /// 旋转图片 
        /// </summary>
        /// <param name="b"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Bitmap Rotate(Bitmap b, int angle,RotateType rt)
        {
            // The C# remainder keeps the sign, so -90 stays -90 and 450 becomes 90.
            angle = angle % 360;

            //弧度换算
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);
            //原图的宽和高
            int w = b.Width;
            int h = b.Height;
            // The canvas is the bounding box of the turned picture, truncated: a 200×100 picture
            // at 90 degrees gets 100×200, and a 100×100 one at 45 degrees gets 141×141.
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));

            //目标位图
            Bitmap dsImage = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(dsImage);
            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;

            //计算偏移量
            Point Offset = new Point((W - w) / 2, (H - h) / 2);

            //构造图像显示区域：让图像的中心与窗口的中心点一致
            Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h);
            // The picture is placed centred on the canvas, with a negative offset where the canvas
            // is smaller, such as x = -50 for 200×100 at 90 degrees. The pivot is its centre or
            // one of its corners as rt selects, and any value other than the four named ones picks
            // the bottom-right corner; the canvas size does not depend on rt.
            Point center;
            if (rt == RotateType.Center)
            {
                center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            }
            else if (rt == RotateType.LeftDown)
            {
                center = new Point(rect.X, rect.Y + rect.Height);
            }
            else if (rt == RotateType.LeftUp)
            {
                center = new Point(rect.X, rect.Y);
            }
            else if (rt == RotateType.RightUp)
            {
                center = new Point(rect.X +rect.Width, rect.Y);
            }
            else
            {
                center = new Point(rect.X+rect.Width, rect.Y+rect.Height);
            }
            //旋转点移动到指定位置；
            g.TranslateTransform(center.X, center.Y);
            //旋转图像
            g.RotateTransform(360 - angle);
            //恢复图像在水平和垂直方向的平移
            g.TranslateTransform(-center.X, - center.Y);
            // The transforms move the pivot to the origin, turn by 360 - angle and move back; GDI+
            // turns positive angles clockwise with y pointing down, so the picture turns
            // counter-clockwise by angle.
            g.DrawImage(b, rect);
            g.ResetTransform();
            
            g.Save();
            g.Dispose();
            return dsImage;
        }
        /// <summary>
        /// 旋转图片 
        /// </summary>
        /// <param name="b"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Bitmap Rotate(Bitmap b, int angle)
        {
            // Same canvas and placement as the overload taking a RotateType, always turning about
            // the picture's centre.
            angle = angle % 360;

            //弧度换算
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);

            //原图的宽和高
            int w = b.Width;
            int h = b.Height;
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));

            //目标位图
            Bitmap dsImage = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(dsImage);
            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;

            //计算偏移量
            Point Offset = new Point((W - w) / 2, (H - h) / 2);
            
            //构造图像显示区域：让图像的中心与窗口的中心点一致
            Rectangle rect = new Rectangle(Offset.X,Offset.Y,w,h);
            Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            //中心点移动到区域的中心；
            g.TranslateTransform(center.X, center.Y);
            //旋转图像
            g.RotateTransform(360 - angle);
            //恢复图像在水平和垂直方向的平移
            g.TranslateTransform(-center.X, -center.Y);
            g.DrawImage(b, rect);

            //重至绘图的所有变换
            g.ResetTransform();

            g.Save();
            g.Dispose();
            return dsImage;
        }
        /// <summary>
        /// 图片镜像
        /// </summary>
        /// <param name="bit"></param>
        /// <param name="mirrortype"></param>
        /// <returns></returns>
        public static System.Drawing.Image Mirror(Bitmap bit, MirrorType mirrortype)
        {
            // The input is first copied onto a bitmap of the same size; matching the resolution
            // makes DrawImageUnscaled copy it pixel for pixel, since that call sizes the draw by
            // the source's DPI.
            Bitmap new_bitmap = new Bitmap(bit.Width, bit.Height);
            new_bitmap.SetResolution(bit.HorizontalResolution, bit.VerticalResolution);
            Graphics g = Graphics.FromImage(new_bitmap);
            g.DrawImageUnscaled(bit, 0, 0);
            g.Dispose();
            int width = new_bitmap.Width;//图片的宽度
            int height = new_bitmap.Height;//图片的高度
            int width1 = 0;//水平位置
            int height1 = 0;//垂直位置
            // Pixels are read from this unchanged clone and written into new_bitmap, so none is
            // overwritten before it is read. Horizontal maps column x to width - 1 - x (in a
            // 100-wide image, 0 to 99); vertical does the same with rows. A mirrortype other than
            // Hori or Vert returns the plain copy. Each pixel costs one GetPixel and one SetPixel
            // call.
            Bitmap bitmap_1 = (Bitmap)new_bitmap.Clone();
            Color color;
            if (mirrortype == MirrorType.Hori)
            {
                 width1 = 0;
                while (width1 < width)
                {
                     height1 = 0;
                    while (height1 < height)
                    {
                        color = bitmap_1.GetPixel(width1, height1);
                        new_bitmap.SetPixel(width - width1 - 1, height1, color);
                        height1++;
                    }
                    width1++;
                }
            }
            else if (mirrortype == MirrorType.Vert)
            {
                   height1 = 0;
                    while (height1 < height)
                    {
                         width1 = 0;
                    while (width1 < width)
                    {
                        color = bitmap_1.GetPixel(width1, height1);
                        new_bitmap.SetPixel(width1, height - height1 - 1, color);
                        width1++;
                    }
                    height1++;
                }
           
            }
            bitmap_1.Dispose();

            return new_bitmap;
        }
        /// <summary>
        /// 图像反转
        /// </summary>
        /// <param name="imgIn"></param>
        /// <returns></returns>
        public static System.Drawing.Image Negative(Image imgIn)
        {
            // A null image throws a plain Exception.
            if (null == imgIn)
                throw new Exception();
            int height = imgIn.Height;   //获取高度
            int width = imgIn.Width;     //获取宽度 
            Bitmap imgOut = new Bitmap(width, height);    //新建一个图像
            Bitmap bmpIn = (Bitmap)imgIn.Clone();
            Color pixelColor;
            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    pixelColor = bmpIn.GetPixel(i, j);
                    // Colour channels are inverted and alpha is kept: (A, 10, 200, 255) becomes
                    // (A, 245, 55, 0).
                    int R = 255 - pixelColor.R;
                    int G = 255 - pixelColor.G;
                    int B = 255 - pixelColor.B;
                    imgOut.SetPixel(i, j, Color.FromArgb(pixelColor.A, R, G, B));
                }
            }
            // The clone that was read from is disposed; imgOut goes to the caller.
            bmpIn.Dispose();
            return imgOut;
        }
        #endregion
    }
}
