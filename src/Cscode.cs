using System.Drawing;

namespace TelmeNex
{
    public class Cscode
    {
        public int Readable;
        public int Rows;
        public int Cols;
        public int XScale;
        public int YScale;
        public int EccLevel;
        public int Scale;
        public int Height;
        public BType type;
        public string text;

        public Bitmap PictureShow(int accuracy, int zoom, int height)
        {
            return null;
        }
    }
}
