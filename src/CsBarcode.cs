/*
 * Models a barcode element that draws itself onto a Graphics surface. DrawElement copies the
 * element's settings into a Cscode encoder and gets a bitmap from it. It may rebuild that bitmap
 * at print resolution, then mirrors and rotates it, fits the element's bounds to the result and
 * paints it. Both the nHeight getter and DrawElement rewrite the End_X/End_Y corner, so reading
 * the height or drawing changes the geometry. The copy methods, the undo backup and the property
 * dialog carry the same set of fields between instances.
 */
namespace TelmeNex
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    [Serializable]
    public class CsBarcode : CsEleBase
    {
        //一维码属性
        public int nHeight
        {
            // The new height moves the side that the getter reads: End_Y at 0 and 180 degrees,
            // End_X at 90 and 270.
            set
            {
                if (RotationAngle == 0 || RotationAngle == 180)
                    End_Y = Start_Y + value;
                else
                    End_X = Start_X + value;
            }
            get
            {

                // Compares the current rotation with the one seen on the previous read. A change
                // of a quarter or three-quarter turn means the stored box is still in the old
                // orientation. Example: with OldAngle 0 and RotationAngle 90, a box 200 wide and
                // 40 high becomes 40 wide and 200 high.
                int intdiff = Math.Abs(RotationAngle - OldAngle);
                if (intdiff == 90 || intdiff == 270)
                {
                    int h = End_Y - Start_Y;
                    int w = End_X - Start_X;
                    End_X = Start_X + h;
                    End_Y = Start_Y + w;
                    End_X_Op = End_X;
                    End_Y_Op = End_Y;
                }

                // Recording the angle here makes the swap happen only once, so a second read at
                // the same angle leaves the box alone. Even so, every read can change End_X, End_Y
                // and their _Op copies.
                OldAngle = RotationAngle;
                // Height is measured across the bars: vertically when the code lies flat,
                // horizontally at 90 or 270 degrees. Any other angle also takes the horizontal
                // branch.
                if (RotationAngle == 0 || RotationAngle == 180)
                {
                    return Math.Abs(End_Y - Start_Y);
                }
                else
                {
                    return Math.Abs(End_X - Start_X);
                }
            }
        }

        public bool IsTrasparent = false;
        /// <summary>
        /// Excluded from serialization, so after binary deserialization this field is null rather
        /// than a fresh instance. Neither copy method carries it.
        /// </summary>
        [field: NonSerialized]
        public BarCodeEleParm MyParm = new BarCodeEleParm();
        public System.Drawing.Bitmap BarCodeImg;

        //公用属性，一二维都有的属性
        public RotateType RotateBase = RotateType.Center;
        public BType nBType = BType.FULLASCII39;
        /// <summary>
        /// Rotation seen at the last nHeight read. Both copy methods copy it so that a copy does
        /// not swap its box a second time.
        /// </summary>
        private int OldAngle = 0;
        public int nReadable = 3;      //1代表下方，2代表上方，3代表上下都有
        public bool nTextUp;
        public int nLabelSpcace;
        public int nWordSpcace;
        public int nWidthscale;

        //二维码属性
        public int nRows = 0;
        public int nCols = 0;
        public int xScale = 4;
        public int yScale = 5;
        public int nEccLevel = 2;
        public int nScale = 6; //打印精度等级，和批次打印无关，相当于nZoom
        public Imagetype nMirrorType = Imagetype.None;
        public int nZoom = 3;//放大倍数
        public int nAccuracy = 10; //每条线条的宽度

        /// <summary>
        /// Sets the box from two corners, marks the element selected, calls EndModify, allows
        /// rotation and hides the border.
        /// </summary>
        public CsBarcode(int x, int y, int x1, int y1)
        {
            this.ElementType = OnPaintOption.BarCodeBox;
            this.Start_X = x;
            this.Start_Y = y;
            this.End_X = x1;
            this.End_Y = y1;
            this.IsSelected = true;
            this.EndModify();
            this.EnableRotate = true;
            this.showBorder = false;
        }

        /// <summary>
        /// Stores only the image; every other field keeps its initializer.
        /// </summary>
        public CsBarcode(Bitmap BarCodeImg)
        {
            this.BarCodeImg = BarCodeImg;
        }

        public CsBarcode()
        {
        }

        public override CsEleBase CopyElementFromCurrent()
        {
            // Built through the four-argument constructor, after which CopyStandardProperty copies
            // the shared properties. BarCodeImg is assigned by reference, so the original and the
            // copy hold the same Bitmap object.
            CsBarcode curBarCode = new CsBarcode(this.Start_X, this.Start_Y, this.End_X, this.End_Y);
            CopyStandardProperty(this, curBarCode);
            curBarCode.BarCodeImg = this.BarCodeImg;
            curBarCode.IsTrasparent = this.IsTrasparent;
            curBarCode.nAccuracy = this.nAccuracy;
            curBarCode.nBType = this.nBType;
            curBarCode.nReadable = this.nReadable;
            curBarCode.nMirrorType = this.nMirrorType;
            curBarCode.nZoom = this.nZoom;

            curBarCode.nTextUp = this.nTextUp;
            curBarCode.nLabelSpcace = this.nLabelSpcace;
            curBarCode.nWordSpcace = this.nWordSpcace;
            curBarCode.nWidthscale = this.nWidthscale;

            curBarCode.nReadable = this.nReadable;
            curBarCode.nRows = this.nRows;
            curBarCode.nCols = this.nCols;
            curBarCode.xScale = this.xScale;
            curBarCode.yScale = this.yScale;
            curBarCode.nEccLevel = this.nEccLevel;
            curBarCode.nScale = this.nScale;
            curBarCode.RotateBase = this.RotateBase;
            curBarCode.OldAngle = this.OldAngle;
            return curBarCode;
        }

        public override void CopyElementFrom(CsEleBase ele)
        {
            // Each cast throws InvalidCastException if ele is not a CsBarcode, so callers must
            // pass an element of this class.
            CopyStandardProperty(ele, this);
            this.BarCodeImg = ((CsBarcode)ele).BarCodeImg;
            this.IsTrasparent = ((CsBarcode)ele).IsTrasparent;
            this.nAccuracy = ((CsBarcode)ele).nAccuracy;
            this.nBType = ((CsBarcode)ele).nBType;
            this.nReadable = ((CsBarcode)ele).nReadable;
            this.nMirrorType = ((CsBarcode)ele).nMirrorType;
            this.nZoom = ((CsBarcode)ele).nZoom;

            this.nTextUp = ((CsBarcode)ele).nTextUp;
            this.nLabelSpcace = ((CsBarcode)ele).nLabelSpcace;
            this.nWordSpcace = ((CsBarcode)ele).nWordSpcace;
            this.nWidthscale = ((CsBarcode)ele).nWidthscale;

            this.nReadable = ((CsBarcode)ele).nReadable;
            this.nRows = ((CsBarcode)ele).nRows;
            this.nCols = ((CsBarcode)ele).nCols;
            this.xScale = ((CsBarcode)ele).xScale;
            this.yScale = ((CsBarcode)ele).yScale;
            this.nEccLevel = ((CsBarcode)ele).nEccLevel;
            this.nScale = ((CsBarcode)ele).nScale;
            this.RotateBase = ((CsBarcode)ele).RotateBase;
            this.OldAngle = ((CsBarcode)ele).OldAngle;
        }

        public override void BackupElementForUndo()
        {
            // The undo snapshot is a full copy made by CopyElementFromCurrent, not a reference to
            // this element.
            this.ElementBackupForUndo = this.CopyElementFromCurrent();
        }

        public override void ShowEle()
        {
            FormBarCodePro barProDlg = new FormBarCodePro(this);
            barProDlg.tabControl1.SelectedIndex = 0;
            // Opens on the fourth tab instead of the first while Isrotate is set.
            if (this.Isrotate)
            {
                barProDlg.tabControl1.SelectedIndex = 3;
            }
            barProDlg.ShowDialog();
            barProDlg.Dispose();
            // The backup is taken after the modal dialog closes, so it holds whatever values the
            // dialog left.
            this.BackupElementForUndo();

        }

        public override void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
        {
            Cscode mycode = new Cscode();
            mycode.Readable = this.nReadable;
            mycode.Rows = this.nRows;
            mycode.Cols = this.nCols;
            mycode.XScale = this.xScale;
            mycode.YScale = this.yScale;
            mycode.EccLevel = this.nEccLevel;
            mycode.Scale = this.nScale;

            Pen dPen = new Pen(this.penColor, (int)(this.ZoomPenWidth(zoom)));
            dPen.DashStyle = this.dashStyle;

            mycode.Height = (int)(this.nHeight * zoom + 0.5);
            mycode.type = this.nBType;
            // The stored text is RTF; a temporary RichTextBox turns it into plain text for the
            // encoder.
            RichTextBox rtb = new RichTextBox();
            rtb.Rtf = this.rtf;
            mycode.text = rtb.Text;
            rtb.Dispose();
            // Line width in pixels for the current zoom. Example: nAccuracy 10 at zoom 1 gives
            // 10*100*2.54/1000 = 2.54, truncated to 2. At zoom 0.3 it gives 0.762, which truncates
            // to 0 and is clamped to 1.
            int tmpnAccuracy = (int)(this.nAccuracy * 100 * zoom * 2.54 / 1000.0);
            if (tmpnAccuracy < 1)
            {
                tmpnAccuracy = 1;
            }

            // With the default nZoom of 3 and a line width of 2, tmpZoom is 6. nH truncates,
            // whereas mycode.Height above rounds.
            int tmpZoom = tmpnAccuracy * this.nZoom;
            int nH = (int)(this.nHeight * zoom);
            this.BarCodeImg = mycode.PictureShow(tmpnAccuracy, tmpZoom, nH);

            //与批次打印的兼容
            if (P_DPI > 100 && g.DpiX < 100 && BarCodeImg != null)//打印分辨率大于100DPI并且显示分辨率小于100DPI从显示分辨率强制转换成打印分辨率1：1显示
            {//控件计算时候还是按缩放倍数来计算长宽，批次打印的时候按dpi转换后的倍数来计算长宽
                // Rebuilds the image at print resolution using integer arithmetic. Example:
                // nAccuracy 10 at 300 DPI gives 3000/1000 = 3. The height is nHeight*300/254, so
                // 254 height units span one inch at P_DPI.
                tmpnAccuracy = this.nAccuracy * P_DPI / 1000;
                if (tmpnAccuracy < 1)
                {
                    tmpnAccuracy = 1;
                }
                tmpZoom = tmpnAccuracy * this.nZoom;
                nH = (int)(this.nHeight * P_DPI / 254f);

                 Bitmap TmpImg = mycode.PictureShow(tmpnAccuracy, tmpZoom, nH);
                 
                 //强制缩放到指定z倍率
                 Bitmap tmpimgScaled = new Bitmap((int)(TmpImg.Width * zoom * 254f / P_DPI), (int)(TmpImg.Height * zoom * 254f / P_DPI));
                 // The print-resolution image is shrunk by zoom*254/P_DPI. For example, 600 px at
                 // zoom 1 and 300 DPI becomes 508 px. The result is tagged with the screen DPI.
                 tmpimgScaled.SetResolution(g.DpiX, g.DpiY);
                 Graphics g2 = Graphics.FromImage(tmpimgScaled);
                 g2.DrawImage(TmpImg, 0, 0, tmpimgScaled.Width, tmpimgScaled.Height);


                 // The screen-resolution image from the first PictureShow call is disposed and
                 // replaced by a clone of the scaled one.
                 BarCodeImg.Dispose();
                 BarCodeImg = null;
                 BarCodeImg = (Bitmap)tmpimgScaled.Clone(); ;
                 tmpimgScaled.Dispose();
                 TmpImg.Dispose();
                 g2.Dispose();
            }




            if (BarCodeImg != null)
            {
                //显示镜像
                Bitmap shown = BarCodeImg;
                // Mirror returns a new image; any other mirror type keeps the same object.
                if (this.nMirrorType == Imagetype.Horizen)
                {
                    BarCodeImg = (Bitmap)ImageProvider.Mirror(BarCodeImg, MirrorType.Hori);
  
                }

                

                else if (this.nMirrorType == Imagetype.Vertical)
                {
                    BarCodeImg = (Bitmap)ImageProvider.Mirror(BarCodeImg, MirrorType.Vert);
                }
                // Disposes the unmirrored bitmap only when Mirror returned a different object.
                if (shown != BarCodeImg) shown.Dispose();

                if (this.IsSelected)
                {
                    dPen.Color = Color.Red;
                    dPen.Color = this.SetColorTransparency(dPen.Color, 120);
                    dPen.Width = dPen.Width;    //此行无意义，只是个标记，以show出width的值。
                }

                //旋转角度容错处理，以纠正每90度一转的问题，1-----45纠正为0 45-----90纠正为90.
                if (RotationAngle > 0 && RotationAngle <= 45)
                {
                     RotationAngle =0;
                }
                if (RotationAngle >45 && RotationAngle <= 90)
                {
                     RotationAngle =90;
                }
                // Angles snap upward to the next multiple of 90. For example, 100 becomes 180 and
                // 200 becomes 270, while 0, negative values and anything above 270 pass unchanged.
                if (RotationAngle > 90 && RotationAngle <= 180)
                {
                     RotationAngle =180;
                }
                if (RotationAngle >180 && RotationAngle <= 270)
                {
                     RotationAngle =270;
                }

                shown = BarCodeImg;
                // The rotated bitmap replaces the current one, which is disposed right after.
                BarCodeImg = (Bitmap)ConVT.Rotate(BarCodeImg, RotationAngle, this.RotateBase);
                shown.Dispose();
                //转换后坐标改变
                if (this.nBType == BType.DATAMATRIX || this.nBType == BType.PDF417 || this.nBType == BType.QRCODE)
                {
                    // For these three types the box takes both extents from the rotated picture,
                    // divided by zoom to get back to unzoomed units.
                    this.End_X = (int)(BarCodeImg.Width / zoom) + Start_X;
                    this.End_X_Op = End_X;
                    this.End_Y = (int)(BarCodeImg.Height / zoom) + Start_Y; ;
                    this.End_Y_Op = End_Y;
                }
                else
                {
                    // For the other types only the length along the bars follows the picture; the
                    // other extent stays as set through nHeight.
                    if (RotationAngle == 0 || RotationAngle == 180)
                    {
                        this.End_X = (int)(BarCodeImg.Width / zoom) + Start_X;
                        this.End_X_Op = End_X;
                    }
                    else
                    {
                        this.End_Y = (int)(BarCodeImg.Height / zoom) + Start_Y;
                        this.End_Y_Op = End_Y;
                    }
                }
                // The image is drawn at its own pixel size because it was already built for this
                // zoom; only the position is scaled.
                g.DrawImage(BarCodeImg, (int)((Start_X + dx) * zoom), (int)((Start_Y + dy) * zoom), BarCodeImg.Width, BarCodeImg.Height);
            }
            // The border uses the box as just recomputed, so it matches the drawn picture.
            if (this.showBorder)
                g.DrawRectangle(dPen, (Start_X + dx) * zoom, (Start_Y + dy) * zoom,
                    (this.End_X - this.Start_X) * zoom, (this.End_Y - this.Start_Y) * zoom);

            dPen.Dispose();
            // The base class draws its selection marks after the barcode, so they appear on top of
            // it.
            if (this.IsSelected)
                base.DrawElement(g, dx, dy, zoom, P_DPI);
        }
    }
}
