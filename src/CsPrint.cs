using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace TelmeNex
{
    /// <summary>
    /// 打印类，实现了unit、已有图形、打印标签状态配置接口
    /// </summary>
    public class CsPrint : Component, AllLabelConfig, BaseLabelConfig, DrawLabelConfig, PrintLabelConfig
    {
        /// <summary>
        /// 用于存储图片
        /// </summary>
        public List<Image> temp = new List<Image>();
        /// <summary>
        /// Unrotated copy of the images for the current job; this is the list passed to
        /// GetPrintList.
        /// </summary>
        private List<Image> unrotated = new List<Image>();
        /// <summary>
        /// The images after rotation. PrintPage refills labelImage from this list when labelImage
        /// is empty. A preview keeps every round of its batch here, a print only the current one.
        /// </summary>
        private List<Image> rotated = new List<Image>();
        /// <summary>
        /// True while DoPrintPreview runs, so that PrepareLabels adds each round to rotated.
        /// </summary>
        private bool previewing = false;
        protected LabelShape labelShapeType = LabelShape.RoundRectangle;
        protected float labelRadius = 3f;
        /// <summary>
        /// These defaults equal paperHeight and paperWidth: one label fills the paper, with no
        /// margins.
        /// </summary>
        protected int labelHeight = 599;
        protected int labelWidth = 402;
        protected int dpi_X = 203;
        protected int dpi_Y = 203;
        protected LabelHeadTo labelHeadTo = LabelHeadTo.Up;
        protected string paperName = "自定义纸张";
        protected int paperWidth = 402;
        protected int paperHeight = 599;
        protected int labelDisX = 0;
        protected int labelDisY = 0;
        protected int numOfEveryLabel = 1;
        protected int paperLeft = 0;
        protected int paperRight = 0;
        protected int paperTop = 0;
        protected int paperBottom = 0;
        protected int labelNumX = 1;
        protected int labelNumY = 1;
        /// <summary>
        /// 存储打印的图片
        /// </summary>
        public List<Image> labelImage = new List<Image>();
        /// <summary>
        /// 用于记录当前是否打印完毕
        /// </summary>
        public int has = 0;
        /// <summary>
        /// 用于判断打印是否完成
        /// </summary>
        public bool isOver = false;
        /// <summary>
        /// Number of copies of the current image already drawn; kept between PrintPage calls.
        /// </summary>
        private int copiesDrawn = 0;
        /// <summary>
        /// 本轮图片已用完：打印线程置为true后等待，GetLabel生成下一轮后置为false
        /// </summary>
        private bool roundUsed = false;
        private IContainer components = null;
        // 实现已绘图形部分接口##########################################
        # region
        protected SizeType _SizeType = SizeType.Metric;
        protected int _GridSize = 20;
        protected int _SnapeSize = 20;
        public System.Drawing.Printing.PrintDocument docToPrint;
        private PrintPreviewDialog printPreviewDialog1;
        public System.Threading.Thread thrdgetlabel;
        public System.Threading.Thread thrdprint;
        public System.Threading.Thread thrdmain;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsPrint));
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.docToPrint = new PrintDocument();
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.docToPrint;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // docToPrint
            // 
            this.docToPrint.PrintPage += new PrintPageEventHandler(this.docToPrint_PrintPage);
        }
        protected string _MyName;
        protected float _PixelPerCmm;
        protected float _PixelPerCmm_Printer;
        protected int _nX;
        protected int _nY;
        protected bool _IsGridOn;
        protected bool _IsSnapOn;
        protected DashStyle _Dashstyle;
        protected Brush _PenBrush;
        protected Color _PenColor;
        protected float _PenWidth;
        protected bool _IsFilled;
        protected Color _FillColor;
        /// <summary>
        /// 标签形状类型
        /// </summary>
        public LabelShape LabelShapeType
        { get { return labelShapeType; } set { labelShapeType = value; } }
        /// <summary>
        /// 标签圆角大小
        /// </summary>
        public float LabelRadius
        { get { return labelRadius; } set { labelRadius = value; } }
        /// <summary>
        /// 标签高度
        /// </summary>
        public int LabelHeight
        { get { return labelHeight; } set { labelHeight = value; } }
        /// <summary>
        /// 标签宽度
        /// </summary>
        public int LabelWidth
        { get { return labelWidth; } set { labelWidth = value; } }
        /// <summary>
        /// 编码分辨率
        /// </summary>
        public int Dpi_X
        { get { return dpi_X; } }
        /// <summary>
        /// 编码分辨率
        /// </summary>
        public int Dpi_Y
        { get { return dpi_Y; } }
        /// <summary>
        /// 标签头添加位置
        /// </summary>
        public LabelHeadTo LabelHeadTo
        { get { return labelHeadTo; } set { labelHeadTo = value; } }
        /// <summary>
        /// 当前系统中安装的所有打印机
        /// </summary>
        public ArrayList Printer
        {
            get
            {
                ArrayList a = new ArrayList();
                // The printer names are read again on every get.
                foreach (string pkInstalledPrinters in PrinterSettings.InstalledPrinters)
                {
                    a.Add(pkInstalledPrinters);
                }
                return a;
            }
        }
        /// <summary>
        /// 选择的打印机名称
        /// </summary>
        public string PrinterName
        {
            get { return docToPrint.DefaultPageSettings.PrinterSettings.PrinterName; }
            set
            {
                // The default page settings must point at the new printer before the resolution is
                // read, because PrinterResolution comes from them. dpi_X and dpi_Y change only in
                // this setter.
                docToPrint.PrinterSettings.PrinterName = value;
                docToPrint.DefaultPageSettings.PrinterSettings = docToPrint.PrinterSettings;
                dpi_X = docToPrint.DefaultPageSettings.PrinterResolution.X;
                dpi_Y = docToPrint.DefaultPageSettings.PrinterResolution.Y;
            }
        }
        /// <summary>
        /// 当前所选打印机支持的所有纸张
        /// </summary>
        public ArrayList Paper
        {
            get
            {
                // The paper sizes of the printer set on docToPrint (PrinterName), which a new
                // PrinterSettings would take from the system default printer instead.
                PrinterSettings ps = docToPrint.PrinterSettings;
                ArrayList p = new ArrayList();
                foreach (PaperSize paperSize in ps.PaperSizes)
                {
                    p.Add(paperSize);
                }
                return p;
            }
        }
        /// <summary>
        /// 所选纸张名称
        /// </summary>
        public string PaperName
        {
            get { return paperName; }
            set { paperName = value; }
        }
        /// <summary>
        /// 选择的纸张宽度
        /// </summary>
        public int PaperWidth
        {
            get { return paperWidth; }
            // The label width is what remains of the paper after both margins and the gaps between
            // columns, shared by labelNumX and truncated. With paperWidth 402, margins 0,
            // labelNumX 2 and labelDisX 10: (402 - 10) / 2 = 196.
            set { paperWidth = value; labelWidth = (int)((paperWidth - PaperLeft - PaperRight - ((labelNumX - 1) * labelDisX)) / (float)labelNumX); }
        }
        /// <summary>
        /// 选择纸张的高度
        /// </summary>
        public int PaperHeight
        {
            get { return paperHeight; }
            // The label height is worked out the same way from the top and bottom margins and the
            // row gaps. With paperHeight 599, PaperTop 20, PaperBottom 19, labelNumY 2 and
            // labelDisY 0: 560 / 2 = 280.
            set { paperHeight = value; labelHeight = (int)((paperHeight - PaperTop - PaperBottom - ((labelNumY - 1) * labelDisY)) / (float)labelNumY); }
        }
        /// <summary>
        /// 标签之间的水平距离
        /// </summary>
        public int LabelDisX
        {
            get { return labelDisX; }
            // Negative gaps and unchanged values are ignored. A gap that is accepted recomputes
            // labelWidth.
            set { if (labelDisX != value && value >= 0) { labelDisX = value; labelWidth = (int)((paperWidth - PaperLeft - PaperRight - ((labelNumX - 1) * labelDisX)) / (float)labelNumX); } }
        }
        /// <summary>
        /// 标签之间的垂直距离
        /// </summary>
        public int LabelDisY
        {
            get { return labelDisY; }
            set { if (labelDisY != value && value >= 0) { labelDisY = value; labelHeight = (int)((paperHeight - PaperTop - PaperBottom - ((labelNumY - 1) * labelDisY)) / (float)labelNumY); } }
        }
        /// <summary>
        /// 重复打印次数
        /// </summary>
        public int NumOfEveryLabel
        {
            get { return numOfEveryLabel; }
            set { numOfEveryLabel = value; }
        }
        /// <summary>
        /// 纸张左边距
        /// </summary>
        public int PaperLeft
        {
            get { return paperLeft; }
            // Margins are stored without a range check. Margins wider than the paper give a
            // negative labelWidth.
            set { paperLeft = value; labelWidth = (int)((paperWidth - value - PaperRight - ((labelNumX - 1) * labelDisX)) / (float)labelNumX); }
        }
        /// <summary>
        /// 纸张右边距
        /// </summary>
        public int PaperRight
        {
            get { return paperRight; }
            set { paperRight = value; labelWidth = (int)((paperWidth - PaperLeft - value - ((labelNumX - 1) * labelDisX)) / (float)labelNumX); }
        }
        /// <summary>
        /// 纸张上边距
        /// </summary>
        public int PaperTop
        {
            get { return paperTop; }
            set { paperTop = value; labelHeight = (int)((paperHeight - value - PaperBottom - ((labelNumY - 1) * labelDisY)) / (float)labelNumY); }
        }
        /// <summary>
        /// 纸张下边距
        /// </summary>
        public int PaperBottom
        {
            get { return paperBottom; }
            set { paperBottom = value; labelHeight = (int)((paperHeight - PaperTop - value - ((labelNumY - 1) * labelDisY)) / (float)labelNumY); }
        }
        /// <summary>
        /// 每页打印标签沿X方向个数
        /// </summary>
        public int LabelNumX
        {
            get { return labelNumX; }
            // Counts below 1 are ignored, so the division by labelNumX is never a division by
            // zero.
            set { if (labelNumX != value && value >= 1) { labelNumX = value; labelWidth = (int)((paperWidth - PaperLeft - PaperRight - ((labelNumX - 1) * labelDisX)) / (float)labelNumX); } }
        }
        /// <summary>
        /// 每页打印标签沿Y方向个数
        /// </summary>
        public int LabelNumY
        {
            get { return labelNumY; }
            // Counts below 1 are ignored, so the division by labelNumY is never a division by
            // zero.
            set { if (labelNumY != value && value >= 1) { labelNumY = value; labelHeight = (int)((paperHeight - PaperTop - PaperBottom - ((labelNumY - 1) * labelDisY)) / (float)labelNumY); } }
        }
        /// <summary>
        /// 纸张方向
        /// </summary>
        public bool PaperY
        {
            // true means portrait.
            get { return !docToPrint.DefaultPageSettings.Landscape; }
            set { docToPrint.DefaultPageSettings.Landscape = !value; }
        }
        # endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CsPrint()
        {
            InitializeComponent();
        }
        public CsPrint(IContainer container)
        {
            // Adding this component to the container lets the container dispose it along with the
            // rest.
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// 打印预览方法
        /// </summary>
        public void DoPrintPreview()
        {
            PrintPreviewDialog previewDialog = new PrintPreviewDialog();
            docToPrint.OriginAtMargins = false;
            // The PaperSize constructor takes hundredths of an inch, so PaperWidth and PaperHeight
            // are read in that unit here.
            PageSettings pageSettings = new PageSettings();
            pageSettings.PaperSize = new PaperSize("Custom", PaperWidth, PaperHeight);
            // The orientation set through PaperY is carried over from the previous page settings.
            pageSettings.Landscape = !PaperY;
            docToPrint.DefaultPageSettings = pageSettings;
            // A new PageSettings refers to the default printer, so the document's PrinterSettings
            // must be assigned after it to keep the chosen printer.
            docToPrint.DefaultPageSettings.PrinterSettings = docToPrint.PrinterSettings;
            previewDialog.Document = docToPrint;
            rotated.Clear();
            previewing = true;
            PrepareLabels();
            // ShowDialog renders the pages, which empties labelImage; PrintPage refills it from
            // rotated. The preview may leave its own print controller on the document (Mono's does), made
            // on this thread, which ends; the next print or preview would wait on it, so it is put back.
            PrintController controller = docToPrint.PrintController;
            previewDialog.ShowDialog();
            previewing = false;
            docToPrint.PrintController = controller;
            previewDialog.Dispose();
        }
        /// <summary>
        /// 打印方法
        /// </summary>
        public void DoPrint()
        {
            docToPrint.OriginAtMargins = false;
            PageSettings pageSettings = new PageSettings();
            pageSettings.PaperSize = new PaperSize("Custom", PaperWidth, PaperHeight);
            pageSettings.Landscape = !PaperY;
            docToPrint.DefaultPageSettings = pageSettings;
            docToPrint.DefaultPageSettings.PrinterSettings = docToPrint.PrinterSettings;
            PrepareLabels();
            // Print calls PrintPage for each page until HasMorePages is false.
            docToPrint.Print();
        }
        /// <summary>
        /// Prepares the images that GetLabel put in temp for printing, for DoPrint, DoPrintPreview
        /// and each further round of a batch.
        /// </summary>
        private void PrepareLabels()
        {
            labelImage.Clear();
            if (labelImage.Count == 0)
                foreach (Image r in temp)
                {
                    labelImage.Add(r);
                }
            // temp is copied into labelImage and then into unrotated. GetPrintList(unrotated) returns
            // the images to print, which are held both in labelImage (used up by PrintPage) and in rotated (kept
            // for refilling; a preview keeps every round, so printing what it has shown prints the
            // whole batch). Only the lists are copied; when there is no rotation, the Image
            // objects are shared with temp.
            unrotated.Clear();
            if (!previewing)
                rotated.Clear();
            foreach (Image img in labelImage)
            {
                unrotated.Add(img);
            }
            labelImage.Clear();
            // When labelHeadTo is Up, GetPrintList returns unrotated itself, so unrotated must not
            // change while this loop runs.
            foreach (Image img in GetPrintList(unrotated))
            {
                Image p = img;
                labelImage.Add(p);
                rotated.Add(p);
            }
        }
        /// <summary>
        /// 打印线程：图片用完而has大于0时，告诉GetLabel本轮已用完，等它生成下一轮后准备下一轮
        /// </summary>
        private void WaitNextRound()
        {
            lock (this)
            {
                roundUsed = true;
                System.Threading.Monitor.PulseAll(this);
                while (roundUsed)
                    System.Threading.Monitor.Wait(this);
            }
            PrepareLabels();
        }
        /// <summary>
        /// GetLabel：等打印线程用完本轮图片
        /// </summary>
        public void WaitRoundUsed()
        {
            lock (this)
                while (!roundUsed)
                    System.Threading.Monitor.Wait(this);
        }
        /// <summary>
        /// GetLabel：下一轮图片已生成，让打印线程继续
        /// </summary>
        public void NextRoundReady()
        {
            lock (this)
            {
                roundUsed = false;
                System.Threading.Monitor.PulseAll(this);
            }
        }
        /// <summary>
        /// 打印页事件处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void docToPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            // PrintDocument calls this handler once per page, and calls it again while
            // HasMorePages is true. Drawing a label removes it from labelImage. If the list is
            // empty when a run starts, it is refilled from rotated, the list saved by DoPrint
            // or DoPrintPreview. This lets the same document be rendered more than once, for
            // example when the preview dialog prints what it has shown.
            if (labelImage.Count == 0)
            {
                foreach (Image p in rotated) labelImage.Add(p);
            }
            // Images turned by 90 or 270 degrees in GetPrintList are drawn in a box with the label's
            // width and height exchanged, every label of the job alike; the fields keep their values.
            bool turned = labelHeadTo == LabelHeadTo.Left || labelHeadTo == LabelHeadTo.Right;
            int width = turned ? labelHeight : labelWidth, height = turned ? labelWidth : labelHeight;

        // Reached by goto when has is above zero and the images ran out before the page was full.
        regain://当打印图片不满一页时又不是结束时，会重新记载图片打印
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
                //开始打印
                int column = 0;
                // row is the current row, counted from 1 to labelNumY, and starts at the last row,
                // so a page fills from the bottom up. With labelNumY 3, labelHeight 100, labelDisY
                // 10 and PaperTop 5, the rows are drawn at y 225, 115 and then 5. column is the
                // column, counted from 0. Both are locals, so every page starts again at the
                // bottom row.
                int row = labelNumY;
                // isRight selects the branch that draws the first label of a row, and isLeft the
                // branch for the rest of the row. Both branches place the image in the same way.
                bool isLeft = false, isRight = true;
            // Drawing restarts here after a label's last copy is removed. Continuing a foreach
            // over a List that has been changed throws InvalidOperationException, so every path
            // after Remove leaves the loop by return or goto.
            restart:
                while (true)
                {
                    foreach (Image p in labelImage)
                    {
                        // copiesDrawn is a field, not a local, so the number of copies of one image
                        // already drawn carries over to the next page. Only the remaining numOfEveryLabel
                        // - copiesDrawn copies are drawn here.
                        int num = numOfEveryLabel - copiesDrawn;
                        for (int c = 0; c < num; c++)
                        {
                            // Single column: every label is drawn at PaperLeft, and each copy
                            // takes one row.
                            if (labelNumX == 1)
                            {
                                if (row >= 1)
                                {
                                    e.Graphics.DrawImage(p, PaperLeft, (row - 1) * (height + labelDisY) + PaperTop, width, height);
                                    row -= 1;
                                    copiesDrawn += 1;
                                    // All copies of this image have been drawn, so the image is
                                    // dropped from labelImage and the copy counter is reset.
                                    if (copiesDrawn == numOfEveryLabel)
                                    {
                                        copiesDrawn = 0;
                                        labelImage.Remove(p);
                                        if (labelImage.Count == 0)
                                        {
                                            // When has is zero or less, no more images are
                                            // expected and the job ends. When has is above zero,
                                            // the next round is awaited, then the page is only
                                            // ended if it is full; otherwise drawing goes back
                                            // through regain.
                                            if (has <= 0)
                                            {
                                                e.HasMorePages = false;
                                                isOver = true;
                                            }
                                            else
                                            {
                                                WaitNextRound();
                                                if (row == 0)
                                                {
                                                    e.HasMorePages = true;
                                                    return;
                                                }
                                                else
                                                    goto regain;
                                            }
                                            return;
                                        }
                                        else
                                        {
                                            // The rows are used up, so this page ends and the rest
                                            // of labelImage goes on the next call.
                                            if (row == 0)
                                            {
                                                copiesDrawn = 0;
                                                e.HasMorePages = true;
                                                return;
                                            }
                                            else
                                                goto restart;
                                        }
                                    }
                                    else
                                    {
                                        // Copies of the same image can run across pages; copiesDrawn keeps
                                        // the count between calls.
                                        if (row == 0)
                                        {
                                            e.HasMorePages = true;
                                            return;
                                        }
                                    }
                                }
                            }
                            // Several columns: column moves across a row. When column reaches labelNumX
                            // the row is complete, so column goes back to 0 and row moves up one row.
                            // When row reaches 0 the page is full and another page is requested.
                            if (labelNumX > 1)
                            {
                                {
                                    if (isLeft)
                                    {
                                        // Runs at most once for each copy, because every path ends
                                        // in break, return or goto.
                                        for (; column <= labelNumX; )
                                        {
                                            e.Graphics.DrawImage(p, column * (width + labelDisX) + PaperLeft, (row - 1) * (height + labelDisY) + PaperTop, width, height);
                                            copiesDrawn++;
                                            column++;
                                            if (copiesDrawn == numOfEveryLabel)
                                            {
                                                labelImage.Remove(p);
                                                copiesDrawn = 0;
                                                if (labelImage.Count == 0)
                                                {
                                                    if (has <= 0)
                                                    {
                                                        e.HasMorePages = false;
                                                        isOver = true;
                                                    }
                                                    else
                                                    {
                                                        // The images ran out while has is above zero. Once
                                                        // the next round is ready, the page ends only if
                                                        // this row has just filled; otherwise drawing goes
                                                        // back through regain.
                                                        WaitNextRound();
                                                        if (column == labelNumX)
                                                        {
                                                            e.HasMorePages = true;
                                                            return;
                                                        }
                                                        else
                                                            goto regain;
                                                    }
                                                    return;
                                                }
                                                else
                                                {
                                                    if (column == labelNumX)
                                                    {
                                                        column = 0;
                                                        isLeft = false;
                                                        isRight = true;
                                                        row -= 1;
                                                        if (row == 0)
                                                        {
                                                            row = labelNumY;
                                                            e.HasMorePages = true;
                                                            return;
                                                        }
                                                        else
                                                            goto restart;
                                                    }
                                                    else
                                                    {
                                                        isLeft = true;
                                                        isRight = false;
                                                        goto restart;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (column == labelNumX)
                                                {
                                                    column = 0;
                                                    isLeft = false;
                                                    isRight = true;
                                                    row -= 1;
                                                    if (row == 0)
                                                    {
                                                        row = labelNumY;
                                                        e.HasMorePages = true;
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    isLeft = true;
                                                    isRight = false;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    if (isRight)
                                    {
                                        // Runs at most once for each copy, because every path ends
                                        // in break, return or goto.
                                        for (; row >= 0; )
                                        {
                                            e.Graphics.DrawImage(p, column * (width + labelDisX) + PaperLeft, (row - 1) * (height + labelDisY) + PaperTop, width, height);
                                            copiesDrawn++;
                                            column++;
                                            if (copiesDrawn == numOfEveryLabel)
                                            {
                                                labelImage.Remove(p);
                                                copiesDrawn = 0;
                                                if (labelImage.Count == 0)
                                                {
                                                    if (has <= 0)
                                                    {
                                                        e.HasMorePages = false;
                                                        isOver = true;
                                                    }
                                                    else
                                                    {
                                                        WaitNextRound();
                                                        if (column == labelNumX && row == labelNumY - 1)
                                                        {
                                                            e.HasMorePages = true;
                                                            return;
                                                        }
                                                        else
                                                            goto regain;
                                                    }
                                                    return;
                                                }
                                                else
                                                {
                                                    if (column == labelNumX)
                                                    {
                                                        column = 0;
                                                        isLeft = false;
                                                        isRight = true;
                                                        row += 1;
                                                        if (row == 0)
                                                        {
                                                            row = labelNumY;
                                                            e.HasMorePages = true;
                                                            return;
                                                        }
                                                        else
                                                            goto restart;
                                                    }
                                                    else
                                                    {
                                                        isLeft = true;
                                                        isRight = false;
                                                        goto restart;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (column == labelNumX)
                                                {
                                                    column = 0;
                                                    isLeft = false;
                                                    isRight = true;
                                                    row -= 1;
                                                    if (row == 0)
                                                    {
                                                        row = labelNumY;
                                                        e.HasMorePages = true;
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    isLeft = true;
                                                    isRight = false;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                }

            }

        }
        /// <summary>
        /// 边距预览方法
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="PaperLeft"></param>
        /// <param name="PaperRight"></param>
        /// <param name="PaperTop"></param>
        /// <param name="PaperBottom"></param>
        /// <param name="LabelWidth"></param>
        /// <param name="LabelHeight"></param>
        /// <param name="LabelDisX"></param>
        /// <param name="LabelDisY"></param>
        /// <param name="labelNumX"></param>
        /// <param name="labelNumY"></param>
        /// <param name="LabelShapeType"></param>
        /// <param name="LabelRadius"></param>
        /// <returns>返回图像</returns>
        public Bitmap MarginPreview(int width, int height, int PaperLeft, int PaperRight, int PaperTop, int PaperBottom, int LabelWidth, int LabelHeight, int LabelDisX, int LabelDisY, int labelNumX, int labelNumY, LabelShape LabelShapeType, float LabelRadius)
        {
            // Draws the layout from the parameters, which hide the fields of the same names, so
            // the preview can show values that have not been applied yet. Labels are drawn from
            // the last row and column back to the first. Label column i starts at PaperLeft + (i -
            // 1) * (LabelWidth + LabelDisX): with PaperLeft 10, LabelWidth 100 and LabelDisX 5,
            // column 3 starts at x 220.
            Bitmap bitmap = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bitmap);
            Pen pen1 = new Pen(System.Drawing.Color.Red, 3f);
            Font font = new Font("Arial", 50f);
            Brush brush = new SolidBrush(System.Drawing.Color.White);
            int i = 0;
            int j = 0;
            int k = 0;
            for (j = labelNumY; j >= 1; j--)
                for (i = labelNumX; i >= 1; i--)
                {
                    ++k;
                    if (LabelShapeType == LabelShape.Rectangle)
                    {
                        // Width 5 applies only to rectangles and ellipses. Rounded rectangles keep
                        // the pen's width of 3, because the shape does not change within one call.
                        pen1.Width = 5f;
                        graphics.DrawRectangle(pen1, PaperLeft + (i - 1) * (LabelWidth + LabelDisX), PaperTop + (j - 1) * (LabelHeight + LabelDisY), LabelWidth, LabelHeight);
                    }
                    else if (LabelShapeType == LabelShape.Ellipse)
                    {
                        pen1.Width = 5f;
                        graphics.DrawEllipse(pen1, PaperLeft + (i - 1) * (LabelWidth + LabelDisX), PaperTop + (j - 1) * (LabelHeight + LabelDisY), LabelWidth, LabelHeight);
                    }
                    else if (LabelShapeType == LabelShape.RoundRectangle)
                    {
                        Rectangle rectangle = new Rectangle(PaperLeft + (i - 1) * (LabelWidth + LabelDisX), PaperTop + (j - 1) * (LabelHeight + LabelDisY), LabelWidth, LabelHeight);
                        // The radius is multiplied by 10 before ConVT.iCmmConvertToPInch converts
                        // it.
                        GraphicsPath roundPath = CreateRoundPath(rectangle, ConVT.iCmmConvertToPInch((int)(LabelRadius * 10f)));
                        graphics.DrawPath(pen1, roundPath);
                        // Filling after the outline paints white over the inner half of the
                        // stroke. Only rounded labels get a white inside; the other shapes stay
                        // unfilled.
                        graphics.FillPath(brush, roundPath);
                    }
                }
            graphics.Dispose();
            pen1.Dispose();
            font.Dispose();
            brush.Dispose();
            return bitmap;
        }
        /// <summary>
        /// 复杂对象中的参数属性对应赋值
        /// </summary>
        /// <param name="SourceObj"></param>
        public void PrintCopyFrom(PrintLabelConfig SourceObj)
        {
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string MyName
        {
            get { return _MyName; }
            set { _MyName = value; }
        }
        /// <summary>
        /// 尺寸单位类型
        /// </summary>
        public SizeType SizeType
        {
            get { return _SizeType; }
            set { _SizeType = value; }
        }
        /// <summary>
        /// 像素密度
        /// </summary>
        public float PixelPerCmm
        {
            get { return _PixelPerCmm; }
            set { _PixelPerCmm = value; }
        }
        /// <summary>
        /// 打印硬件的像素
        /// </summary>
        public float PixelPerCmm_Printer
        {
            get { return _PixelPerCmm_Printer; }
            set { _PixelPerCmm_Printer = value; }
        }
        /// <summary>
        /// X方向网格
        /// </summary>
        public int nX
        {
            // The grid step in pixels, truncated: GridSize 20 at PixelPerCmm 0.5 gives 10. nY uses
            // the same GridSize, so the two values are always equal.
            get { _nX = (int)(GridSize * _PixelPerCmm); return _nX; }
        }
        /// <summary>
        /// Y方向网格
        /// </summary>
        public int nY
        {
            get { _nY = (int)(GridSize * _PixelPerCmm); return _nY; }
        }
        /// <summary>
        /// 网格是否可见
        /// </summary>
        public bool IsGridOn
        {
            get { return _IsGridOn; }
            set { _IsGridOn = value; }
        }
        /// <summary>
        /// 网格的大小
        /// </summary>
        public int GridSize
        {
            get { return _GridSize; }
            set { _GridSize = value; }
        }
        /// <summary>
        /// 是否从固定网格开始绘画
        /// </summary>
        public bool IsSnapOn
        {
            get { return _IsSnapOn; }
            set { _IsSnapOn = value; }
        }
        /// <summary>
        /// 固定网格大小
        /// </summary>
        public int SnapSize
        {
            get { return _SnapeSize; }
            set { _SnapeSize = value; }
        }
        /// <summary>
        /// 画线样式
        /// </summary>
        public DashStyle Dashstyle
        {
            get { return _Dashstyle; }
            set { _Dashstyle = value; }
        }
        /// <summary>
        /// 线或背景的类型
        /// </summary>
        public Brush PenBrush
        {
            get { return _PenBrush; }
            set { _PenBrush = value; }
        }
        /// <summary>
        /// 线或背景的颜色
        /// </summary>
        public Color PenColor
        {
            get { return _PenColor; }
            set { _PenColor = value; }
        }
        /// <summary>
        /// 线的宽度
        /// </summary>
        public float PenWidth
        {
            get { return _PenWidth; }
            set { _PenWidth = value; }
        }
        /// <summary>
        /// 图形是否填充
        /// </summary>
        public bool IsFilled
        {
            get { return _IsFilled; }
            set { _IsFilled = value; }
        }
        /// <summary>
        /// 图形填充颜色
        /// </summary>
        public Color FillColor
        {
            get { return _FillColor; }
            set { _FillColor = value; }
        }
        /// <summary>
        /// 单位转换方法
        /// </summary>
        /// <param name="X">整型数值</param>
        /// <returns></returns>
        public int ConvertToDev(int X)
        {
            // PixelPerCmm is zero until it is set, and it must be set before this method is
            // called.
            int x = (int)(X / PixelPerCmm);
            return x;
        }
        /// <summary>
        /// 获取窗口点
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public Point GetWinSnapPoint(int X, int Y)
        {
            Point p = new Point();
            // Rounds each coordinate to the nearest multiple of SnapSize * PixelPerCmm. With
            // SnapSize 20 and PixelPerCmm 0.5 the step is 10, so X 14 gives 10 and X 15 gives 20.
            // The int cast truncates toward zero, so negative coordinates do not round the same
            // way.
            float iSize = SnapSize * PixelPerCmm;
            p.X = (int)((int)((X + iSize / 2f) / iSize) * iSize);
            p.Y = (int)((int)((Y + iSize / 2f) / iSize) * iSize);
            return p;
        }
        /// <summary>
        /// 复杂对象之间对应属性赋值
        /// </summary>
        /// <param name="SourceObj"></param>
        public void CopyFrom(CsPrint SourceObj)
        {
            // Only SizeType is copied.
            this.SizeType = SourceObj._SizeType;
        }
        public void CopyFrom(AllLabelConfig S)
        {
        }
        public void CopyFrom(BaseLabelConfig S)
        {
        }
        public void CopyFrom(DrawLabelConfig S)
        {
        }
        /// <summary>
        /// 创建圆角矩形路径
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="arcRadius"></param>
        /// <returns></returns>
        public GraphicsPath CreateRoundPath(Rectangle rect, int arcRadius)
        {
            // An empty path is returned when the width or height is zero. arcRadius is the side of
            // each corner arc's bounding box, so each corner curve spans arcRadius / 2. The
            // straight edges start arcRadius in from each corner, and GraphicsPath joins the
            // remaining gaps with straight segments.
            GraphicsPath gp = new GraphicsPath();
            if (rect.Width == 0 || rect.Height == 0)
                return gp;
            gp.AddArc(rect.Left, rect.Top, arcRadius, arcRadius, 180, 90);
            gp.AddLine(new Point(rect.Left + arcRadius, rect.Top), new Point(rect.Right - arcRadius, rect.Top));
            gp.AddArc(rect.Right - arcRadius, rect.Top, arcRadius, arcRadius, -90, 90);
            gp.AddLine(new Point(rect.Right, rect.Top + arcRadius), new Point(rect.Right, rect.Bottom - arcRadius));
            gp.AddArc(rect.Right - arcRadius, rect.Bottom - arcRadius, arcRadius, arcRadius, 0, 90);
            gp.AddLine(new Point(rect.Right - arcRadius, rect.Bottom), new Point(rect.Left + arcRadius, rect.Bottom));
            gp.AddArc(rect.Left, rect.Bottom - arcRadius, arcRadius, arcRadius, 90, 90);
            gp.AddLine(new Point(rect.Left, rect.Bottom - arcRadius), new Point(rect.Left, rect.Top + arcRadius));
            gp.CloseFigure();
            return gp;
        }
        /// <summary>
        /// Returns the source list itself for Up and for any value not listed below. Otherwise it
        /// returns a new list built from ImageProvider.Rotate. Each image is cast to Bitmap, so an
        /// Image of another type throws InvalidCastException.
        /// </summary>
        private List<Image> GetPrintList(List<Image> source)
        {
            List<Image> L = new List<Image>();
            int angle = 0;
            switch (labelHeadTo)
            {
                case LabelHeadTo.Up:
                    angle = 0;
                    break;
                case LabelHeadTo.Left:
                    angle = 90;
                    break;
                case LabelHeadTo.Right:
                    angle = 270;
                    break;
                case LabelHeadTo.Down:
                    angle = 180;
                    break;
            }
            if (angle == 0)
            {
                L = source;
                return L;
            }
            else
            {
                foreach (Image img in source)
                {
                    L.Add(ImageProvider.Rotate((Bitmap)img, angle));
                }
                return L;
            }
        }
    }
}
