using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace TelmeNex
{
    /// <summary>
    /// 标签大小单位
    /// </summary>
    public enum SizeType
    {
        /// <summary>
        /// The unit labels are shown in; printing sizes elsewhere are kept in 0.25 mm steps
        /// whichever unit is chosen.
        /// </summary>
        Metric, British
    }

    /// <summary>
    /// 旋转类型
    /// </summary>
    public enum RotateType
    {
        LeftUp, RightUp, Center, LeftDown, RightDown
    }
    /// <summary>
    /// 标签形状
    /// </summary>
    public enum LabelShape
    {
        /// <summary>
        /// 椭圆形
        /// </summary>
        Ellipse,
        /// <summary>
        /// 矩形
        /// </summary>
        Rectangle,
        /// <summary>
        /// 圆角矩形
        /// </summary>
        RoundRectangle
    }

    /// <summary>
    /// 标签头部朝向
    /// </summary>
    public enum LabelHeadTo
    {
        /// <summary>
        /// 上
        /// </summary>
        Up,
        /// <summary>
        /// 左
        /// </summary>
        Left,
        /// <summary>
        /// 右
        /// </summary>
        Right,
        /// <summary>
        /// 下
        /// </summary>
        Down
    }

    /// <summary>
    /// 停靠位置
    /// </summary>
    public enum DockLocation : byte
    {
        /// <summary>
        /// Values start at 1, so a zero-initialised DockLocation (for example an unset field)
        /// matches no named member.
        /// </summary>
        Top = 1, Left = 2, Bottom = 3, Right = 4, Floating = 5
    }

    /// <summary>
    /// 标签父类参数
    /// </summary>
    public interface BaseLabelConfig
    {

        /// <summary>
        /// 标签名
        /// </summary>
        string MyName
        { get; set; }

        /// <summary>
        /// 标签大小单位
        /// </summary>
        SizeType SizeType
        {
            get; set;
        }
        /// <summary>
        /// 标签形状
        /// </summary>
        LabelShape LabelShapeType
        { get; set; }

        /// <summary>
        /// 标签倒角半径
        /// </summary>
        float LabelRadius
        { get; set; }
        /// <summary>
        /// 标签高度
        /// </summary>
        int LabelHeight
        { get; set; }
        /// <summary>
        /// 标签宽度
        /// </summary>
        int LabelWidth
        { get; set; }

        /// <summary>
        /// Copies this interface's settings from another config so a label can take another label's
        /// size and shape.
        /// </summary>
        void CopyFrom(BaseLabelConfig SourceObj);
    }

    /// <summary>
    /// 标签全局参数
    /// </summary>
    public interface DrawLabelConfig
    {
      
        /// <summary>
        /// 标签像素：最小像素（定义为：1像素/毫米  1/254 英寸）
        /// </summary>
        float PixelPerCmm
        { get; set; }
        /// <summary>
        /// 水平格点数
        /// </summary>
        int nX { get; }
        /// <summary>
        /// 垂直格点数
        /// </summary>
        int nY { get; }

        /// <summary>
        /// 是否画网格
        /// </summary>
        bool IsGridOn { get; set; }
        /// <summary>
        /// 网格单位像素点数
        /// </summary>
        int GridSize { get; set; }

        /// <summary>
        /// 是否捕捉打印
        /// </summary>
        bool IsSnapOn { get; set; }
        /// <summary>
        /// 捕捉单位像素点数
        /// </summary>
        int SnapSize { get; set; }

        /// <summary>
        /// Outline style, brush and colour for the pen used to draw the design surface.
        /// </summary>
        DashStyle Dashstyle { get; set; }
        Brush PenBrush { get; set; }
        Color PenColor { get; set; }
        /// <summary>
        /// 画笔宽度
        /// </summary>
        float PenWidth { get; set; }
        /// <summary>
        /// When false, FillColor is not meant to be used, so keep the two settings in step.
        /// </summary>
        bool IsFilled { get; set; }
        Color FillColor { get; set; }

        /// <summary>
        /// 从该对象拷贝过来
        /// </summary>
        /// <param name="SourceObj"></param>
        void CopyFrom(DrawLabelConfig SourceObj);

        /// <summary>
        /// 获取窗口
        /// 点捕捉后的坐标点(屏幕)
        /// </summary>
        /// <param name="X">窗口</param>
        /// <param name="Y">窗口</param>
        /// <returns></returns>
        Point GetWinSnapPoint(int X, int Y);


        /// <summary>
        /// 打印转换为屏幕
        /// </summary>
        /// <param name="X">标签</param>
        /// <returns></returns>
        int ConvertToDev(int X);

    }


    /// <summary>
    /// 标签打印参数
    /// </summary>
    public interface PrintLabelConfig
    {
        /// <summary>
        /// Repeats the size and shape members of BaseLabelConfig without inheriting it, so a type
        /// serving both must keep the two in line.
        /// </summary>
        LabelShape LabelShapeType
        { get; set; }
        float LabelRadius
        { get; set; }
        int LabelHeight
        { get; set; }
        int LabelWidth
        { get; set; }

        /// <summary>
        /// Read-only printer resolution, used to turn label units into printer dots.
        /// </summary>
        int Dpi_X { get; }

        int Dpi_Y { get; }

        LabelHeadTo LabelHeadTo { get; set; }

        /// <summary>
        /// Untyped lists of printer and paper entries; PrinterName and PaperName pick one entry by
        /// name.
        /// </summary>
        System.Collections.ArrayList Printer { get; }
        string PrinterName { get; set; }
        System.Collections.ArrayList Paper { get; }
        string PaperName { get; set; }
        /// <summary>
        /// 纸张宽度 标签单位0.25mm
        /// </summary>
        int PaperWidth { get; set; }
        /// <summary>
        /// 纸张高度 标签单位0.25mm
        /// </summary>
        int PaperHeight { get; set; }

        /// <summary>
        /// X水平间距 标签单位0.25mm
        /// </summary>
        int LabelDisX { get; set; }
        /// <summary>
        /// Y垂直间距 标签单位0.25mm
        /// </summary>
        int LabelDisY { get; set; }
        /// <summary>
        /// 每一标签份数
        /// </summary>
        int NumOfEveryLabel { get; set; }
        /// <summary>
        /// 纸张左边距 标签单位0.25mm
        /// </summary>
        int PaperLeft { get; set; }
        /// <summary>
        /// 纸张右边距 标签单位0.25mm
        /// </summary>
        int PaperRight { get; set; }
        /// <summary>
        /// 纸张上边距 标签单位0.25mm
        /// </summary>
        int PaperTop { get; set; }
        /// <summary>
        /// 纸张下边距 标签单位0.25mm
        /// </summary>
        int PaperBottom { get; set; }

        /// <summary>
        /// 水平份数 自动计算
        /// </summary>
        int LabelNumX { get; set; }
        /// <summary>
        /// 垂直份数 自动计算
        /// </summary>
        int LabelNumY { get; set; }

        /// <summary>
        /// 打印顺序Y优先 false X优先
        /// </summary>
        bool PaperY { get; set; }

        /// <summary>
        /// Named apart from CopyFrom so one class can implement both this and the other config
        /// interfaces without a clash.
        /// </summary>
        void PrintCopyFrom(PrintLabelConfig SourceObj);
    }

    /// <summary>
    /// 标签全部参数
    /// </summary>
    public interface AllLabelConfig : BaseLabelConfig, DrawLabelConfig, PrintLabelConfig
    {
    }

    /// <summary>
    /// 元素参数
    /// </summary>
    public interface BaseEleParma
    {
    }

    /// <summary>
    /// 数据源
    /// </summary>
    public interface DataSourceI
    {
    }

    /// <summary>
    /// 操作类型 当前操作类型
    /// </summary>
    public enum OnPaintOption
    {
        /// <summary>
        /// Null means no drawing tool is active; the rest name the element type the next mouse drag
        /// creates.
        /// </summary>
        Null, Line, Rect,
        RoundRect, Ellipse, TextBox, ImgBox, BarCodeBox
    }

    /// <summary>
    ///变化类型
    /// </summary>
    public enum OnModifyOption
    {
        /// <summary>
        /// The Resize members name the handle being dragged by compass side or corner, e.g.
        /// ResizeNE is the top-right corner.
        /// </summary>
        Null, Move, Rotate, Zoom,
        ResizeN, ResizeS, ResizeW, ResizeE,
        ResizeNW, ResizeNE, ResizeSW, ResizeSE
    }

    /// <summary>
    /// 状态
    /// </summary>
    public enum OnPaintStatus
    {
        /// <summary>
        /// The editor's overall mode, while OnPaintOption and OnModifyOption give the detail within
        /// Draw and Modify.
        /// </summary>
        Null, Draw, Select, Modify, Align
    }
 
    /// <summary>
    /// 变化类型
    /// </summary>
    public enum OnGroupResize { Null, Move, Resize, Rotate }


    /// <summary>
    /// 镜像方式
    /// </summary>
    public enum MirrorType
    {
        /// <summary>
        /// Hori and Vert give the axis of the flip; None leaves the element unchanged.
        /// </summary>
        None, Hori, Vert
    }

    /// <summary>
    /// 数据类型
    /// </summary>
    [Serializable]
    public enum DataType
    {
        /// <summary>
        /// 通讯字符串
        /// </summary>
        CommStr, SeriData, DataBase, TimeString,DateString
    }

    /// <summary>
    /// Marked serializable so element style and rich text can be stored; Font and Color must also
    /// serialize for this to work.
    /// </summary>
    [Serializable]
    public struct ElePenARtf
    {
        /// <summary>
        /// Element kind this style belongs to, using the same values as the drawing tool.
        /// </summary>
        public OnPaintOption Type;
        public Color PenColor;
        public Color FillColor;
        public string rtf;
        public string ExeS;
        public Font Efont;
    }
    /// <summary>
    /// 流水数据
    /// </summary>
    [Serializable]
    public struct SerialDataS
    {
        /// <summary>
        /// Kept as plain ints and strings so start, step and end survive serialization whatever
        /// form the serial text takes.
        /// </summary>
        public int DataType;
        public int DataRange;
        public string DataStart;
        public string DataIncre;
        public string DataEnd;
    }


    /*
     * 
     * 接口 
     */

    /// <summary>
    /// 文本元素
    /// </summary>
    public interface ExTxtEleParm : BaseEleParma, DataSourceI
    {
        string MyString
        { get; set; }
        bool NegativFilm
        { get; set; }
        bool IsMultiLine
        { get; set; }

        float DisBeSym
        { get; set; }

        /// <summary>
        /// Width ratio applied to the drawn text.
        /// </summary>
        float WRatio { get; set; }

        Imagetype ImageType
        { get; set; }
    }


    /// <summary>
    /// 图像元素
    /// </summary>
    public interface ExPicEleParm : BaseEleParma, DataSourceI
    {
        /// <summary>
        /// Mirroring applied to the picture; FileType says where its pixels come from.
        /// </summary>
        Imagetype ImageType
        { get; set; }

        Filetype FileType
        { get; set; }

        bool NegativFilm
        { get; set; }

        bool KeepSize { get; set; }

        bool KeepRatio { get; set; }

        bool AutoTrim { get; set; }

    }

    /// <summary>
    /// 条码元素
    /// </summary>
    public interface ExBarCodeEleParm : BaseEleParma, DataSourceI
    {
        string MyString
        { get; set; }

        bool UpSide
        { get; set; }

        Imagetype ImageType
        { get; set; }

        bool Inverse
        { get; set; }

        /// <summary>
        /// Height-to-width ratio of the bars; Height holds the bar height in label units.
        /// </summary>
        float HWRatio
        { get; set; }

        int Height
        { get; set; }

        float DisToBar
        { get; set; }

        float DisBeSym
        { get; set; }

    }

    /// <summary>
    /// 图像镜像类型
    /// </summary>
    public enum Imagetype
    {
        /// <summary>
        /// 不变化
        /// </summary>
        None,
        /// <summary>
        /// 纵向镜像
        /// </summary>
        Vertical,
        /// <summary>
        /// 横向镜像
        /// </summary>
        Horizen
    }

    /// <summary>
    /// 图像类型
    /// </summary>
    public enum Filetype
    {
        /// <summary>
        /// 内部图像
        /// </summary>
        Iner, 
        /// <summary>
        /// 外部连接图像</summary>
        Link, 
        /// <summary>
        /// 图像数据
        /// </summary>
        Data
    }

}
