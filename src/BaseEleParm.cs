/*
 * Carries the state that every drawn element shares: its kind, a lock flag, two corner points, pen
 * style, width and colour, and a rotation angle with its base. It is a plain holder: each property
 * maps one-to-one onto a protected field that subclasses such as BarCodeEleParm can also reach,
 * and no setter validates or normalises its value.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace TelmeNex
{
    /// <summary>
    /// 绘制元素的公共部分
    /// </summary>
    public class BaseEleParm : BaseEleParma
    {
        protected OnPaintOption _ElementType;
        protected bool _IsLocked;        //是否锁定
        protected Point _StartP;
        protected Point _EndP;
        //直线图形线条类型
        protected DashStyle _LineType;

        /*直线宽度*/
        protected int _PenWidth;
        protected Color _PenColor;

        /*旋转角度*/
        protected float _RotateAng;
        protected RotateType _RotateBase;

        /// <summary>
        /// Sets nothing, so a new element starts with both corners at (0,0), pen width 0,
        /// DashStyle.Solid, Color.Empty and angle 0.
        /// </summary>
        public BaseEleParm()
        {

        }

        ~BaseEleParm()
        { 
        
        }

        /* 元素类型 */
        public OnPaintOption ElementType
        {
            get { return _ElementType; }
            set { _ElementType = value; }
        }


        /* 是否锁定 */
        public bool IsLocked
        {
            get { return this._IsLocked; }
            set { this._IsLocked = value; }
        }

        /* 起始-左上角坐标，屏幕坐标系 */
        public Point StartP
        {
            get { return this._StartP; }
            set { this._StartP = value; }
        }

        /// <summary>
        /// Nothing ties it to StartP, so a caller may store an end point above or left of the
        /// start; any ordering must be handled where the points are used.
        /// </summary>
        public Point EndP
        {
            get { return this._EndP; }
            set { this._EndP = value; }
        }
        /* 直线类型 */
        public DashStyle LineType
        {
            get { return this._LineType; }
            set { this._LineType = value; }
        }

        /* 直线宽度 */
        public int PenWidth
        {
            get { return this._PenWidth; }
            set { this._PenWidth = value; }
        }

        /* 直线颜色 */
        public Color PenColor
        {
            get { return this._PenColor; }
            set { this._PenColor = value; }
        }

        /*旋转角度*/
        public float RotateAng
        {
            get
            {
                return this._RotateAng;
            }
            set{
                this._RotateAng = value;
            }
        }

        public RotateType RotateBase
        {
            get { return _RotateBase; }
            set { _RotateBase = value; }
        }
    };
}
