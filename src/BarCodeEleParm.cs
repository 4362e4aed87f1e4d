/*
 * Holds the settings of one barcode element on top of the shared drawing state it inherits from
 * BaseEleParm: the encoded text, whether the value is printed with the bars, the symbology,
 * inversion, height-to-width ratio, height and two spacing values. Each property reads and writes
 * its protected field directly, with no checks or derived values, so whatever a caller stores is
 * exactly what the drawing code later reads.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace TelmeNex
{
    /// <summary>
    /// 条码参数
    /// </summary>
    public class BarCodeEleParm : BaseEleParm, ExBarCodeEleParm, BaseEleParma, DataSourceI
    {
        /// <summary>
        /// Public and kept apart from the properties: nothing in this class rebuilds the image when
        /// MyString, ImageType or the sizes change.
        /// </summary>
        public Image BarCodeImg;        //条码图像
        protected String _MyString;     //条码数据
        protected Boolean _UpSide;      //是否带条码值
        protected Imagetype _ImageType; //条码类型

        protected bool _Inverse;        //是否反运算 add 0510
        protected float _HWRatio;       //高宽比 add 0510
        protected int _Height;          //高度 add 0510
        protected float _DisToBar;      //边距 add 0510
        protected float _DisBeSym;      //条码与数值的距离 add 0510


        /// <summary>
        /// Sets nothing, so every field keeps its default: MyString and BarCodeImg null, UpSide and
        /// Inverse false, sizes and ratios 0, and ImageType its zero value.
        /// </summary>
        public BarCodeEleParm()
        {
        }

        ~BarCodeEleParm()
        { 
        
        }


        /* 条形码数据 */
        public String MyString
        {
            get { return this._MyString; }
            set { this._MyString = value; }
        }

        /* 是否带条码数字 */
        public Boolean UpSide
        {
            get { return this._UpSide; }
            set { this._UpSide = value; }
        }

        /* 条形码类型 */
        public Imagetype ImageType
        {
            get { return this._ImageType; }
            set { this._ImageType = value; }
        }

        /* 是否反运算 */
        public bool Inverse
        {
            get { return this._Inverse; }
            set { this._Inverse = value; }
        }

        /* 图形高宽比 */
        public float HWRatio
        {
            get { return this._HWRatio; }
            set { this._HWRatio = value; }
        }

        /* 图形高 */
        public int Height
        {
            get { return this._Height; }
            set { this._Height = value; }
        }

        /* 一维码边与条码之间的宽度 */
        public float DisToBar
        {
            get { return this._DisToBar; }
            set { this._DisToBar = value; }
        }
        /* 条码与数值的距离 */
        public float DisBeSym
        {
            get { return this._DisBeSym; }
            set { this._DisBeSym = value; }
        }

        public void CopyFrom(BarCodeEleParm S)
        { 
        
        }
    };
}
