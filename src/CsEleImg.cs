/*
 * Keeps a loaded bitmap inside a rectangular element and paints it each time DrawElement runs,
 * choosing one of three sizing rules and then mirroring and rotating the result. Painting also
 * changes the element: under the keep-ratio and keep-size rules it rewrites End_X or End_Y, so the
 * box the rest of the program sees follows the picture. T_img and F_img carry the intermediate
 * bitmaps between the sizing, mirror and rotation steps of one paint, and T_img survives into the
 * next. Load_IMG fills img from a file dialog, ShowEle opens the properties form and then
 * snapshots the element for undo, and the two copy methods carry the picture settings between
 * elements.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelmeNex
{
    /// <summary>
    /// 图片块类，即图片框，影子线，
    /// </summary>
    [Serializable]
    public class CsEleImg : CsEleBase
    {
        /// <summary>
        /// The picture as loaded; every paint draws from it again, and copies made by the copy
        /// methods share this same Bitmap object.
        /// </summary>
        public Bitmap img;
        /// <summary>
        /// Sized, then rotated frame for the current paint; it is what finally reaches the canvas,
        /// and it stays behind when img is null.
        /// </summary>
        private Bitmap T_img;
        /// <summary>
        /// Mirrored form of T_img, or T_img itself when no mirror is set; set to null at the end of
        /// each paint that had a frame.
        /// </summary>
        private Bitmap F_img;
        
        /// <summary>
        /// The properties form is not saved with the element, and ShowEle creates a new one on each
        /// call.
        /// </summary>
        [NonSerialized()]
        public FormPicturePro PicFrm;
        //图像透明
        public bool IsTrasparent = false;
        //是否令图片镜像
        public Imagetype nMirrorType = Imagetype.None;
        //控制图片大小类型，keep图片大小，keep变宽高比 autocrop自动裁切
        public bool Is_KeepOriginalSize = false;
        /// <summary>
        /// The three sizing flags are tested in the order keep-ratio, keep-size, auto-crop and the
        /// first true one wins; with all three false the paint builds no new frame and reuses
        /// whatever T_img holds.
        /// </summary>
        public bool Is_KeepOriginalScale = false;
        public bool Is_AutoCrop = true;
        //设定图片的原始宽度比
        public float WHOriginalScale = 1;
        //旋转方式
        public RotateType RotateBase = RotateType.Center;
        /// <summary>
        /// Which resize handle is being dragged; only the keep-ratio branch of DrawElement reads
        /// it, to decide which side follows the other, and neither copy method carries it.
        /// </summary>
        public OnModifyOption onModifyOption = OnModifyOption.Null;
        public Filetype imgType = Filetype.Iner;

        /// <summary>
        /// 图片框构造函数
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="x1">x1</param>
        /// <param name="y1">y1</param>
        public CsEleImg(int x, int y, int x1, int y1)
        {
            // New image elements start selected, borderless and rotatable; EndModify runs once the
            // four coordinates are in place.
            ElementType = OnPaintOption.ImgBox;
            Start_X = x;
            Start_Y = y;
            End_X = x1;
            End_Y = y1;
            IsSelected = true;
            this.EndModify();
            EnableRotate = true;
            showBorder = false;
        }

        public override CsEleBase CopyElementFromCurrent()
        {
            // The copy takes the standard properties, the rotation among them, but its _Op
            // coordinates are its own box, as the constructor sets them.
            CsEleImg temp = new CsEleImg(Start_X, Start_Y, End_X, End_Y);
            CopyStandardProperty(this, temp);
            temp.EndModify();
            temp.RotateBase = RotateBase;
            // Only the reference is copied, so the copy and this element draw from one Bitmap.
            temp.img = img;
            temp.IsTrasparent = IsTrasparent;
            temp.nMirrorType = nMirrorType;
            temp.Is_KeepOriginalSize = Is_KeepOriginalSize;
            temp.Is_KeepOriginalScale = Is_KeepOriginalScale;
            temp.Is_AutoCrop = Is_AutoCrop;
            temp.WHOriginalScale = WHOriginalScale;
            temp.imgType = imgType;
            return temp;
        }

        /// <summary>
        /// Casts ele to CsEleImg, so any other element type throws InvalidCastException; standard
        /// properties are taken first and the picture fields after, with no EndModify call.
        /// </summary>
        public override void CopyElementFrom(CsEleBase ele)
        {
            this.CopyStandardProperty(ele, this);
            img = ((CsEleImg)ele).img;
            img = ((CsEleImg)ele).img;
            IsTrasparent = ((CsEleImg)ele).IsTrasparent;
            nMirrorType = ((CsEleImg)ele).nMirrorType;
            Is_KeepOriginalSize = ((CsEleImg)ele).Is_KeepOriginalSize;
            Is_KeepOriginalScale = ((CsEleImg)ele).Is_KeepOriginalScale;
            Is_AutoCrop = ((CsEleImg)ele).Is_AutoCrop;
            WHOriginalScale = ((CsEleImg)ele).WHOriginalScale;
            imgType = ((CsEleImg)ele).imgType;
            RotateBase = ((CsEleImg)ele).RotateBase;
        }

        /// <summary>
        /// 备份数据
        /// </summary>
        public override void BackupElementForUndo()
        {
            ElementBackupForUndo = CopyElementFromCurrent();
        }

        /// <summary>
        /// 导入图片
        /// </summary>
        public void Load_IMG()
        {
            // A null path, from a cancelled or failed dialog, leaves img as it was.
            String img_path = imgLoader();
            if (img_path != null)
            {
                // A file that Bitmap cannot open is passed over as well, so img keeps the previous
                // picture.
                try
                {
                    this.img = new Bitmap(img_path);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 显示属性页
        /// </summary>
        public override void ShowEle()
        {
            base.ShowEle();
            PicFrm = new FormPicturePro(this);
            // Tab 0 is shown unless Isrotate is set, in which case tab 1 is.
            PicFrm.tabControl1.SelectedIndex = 0;
            if (Isrotate)
            {
                PicFrm.tabControl1.SelectedIndex = 1;
            }
            // ShowDialog blocks until the form closes, so the undo snapshot taken next holds the
            // values the form left.
            PicFrm.ShowDialog();
            BackupElementForUndo();
            
        }
        /// <summary>
        /// 导入图片
        /// </summary>
        /// <returns>返回图片名</returns>
        private string imgLoader()
        {
            // Returns the chosen path, or null when the user cancels or the dialog throws.
            try
            {
                using (OpenFileDialog F_IMG = new OpenFileDialog())
                {
                    F_IMG.Title = "添加图片";
                    F_IMG.Filter = "jpg files (*.jpg)|*.jpg|bmp files (*.bmp)|*.bmp|All files (*.*)|*.*";
                    if (F_IMG.ShowDialog() == DialogResult.OK)
                    {
                        return F_IMG.FileName;
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 显示图片的控制方法
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="dx">移动X</param>
        /// <param name="dy">移动Y</param>
        /// <param name="zoom">缩放</param>
        /// <param name="P_DPI">打印系统的DPI与</param>
        public override void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
        {
            // The pen is used only for the border; its width is the zoomed pen width cut to a
            // whole number, and a selected element gets a red pen passed through
            // SetColorTransparency with 120 and made one unit wider.
            Pen p = new Pen(this.penColor, (int)base.ZoomPenWidth(zoom));
            p.DashStyle = this.dashStyle;
            if (this.IsSelected)//如果被选择
            {
                p.Color = Color.Red;
                p.Color = base.SetColorTransparency(p.Color, 120);
                p.Width = p.Width + 1;
            }
            //如果成功导入了图片
            if (img != null)
            {
                Graphics t;
                if (Is_KeepOriginalScale)
                {
                    #region  获得正确坐标
                    // WHOriginalScale is width over height: width = height × ratio, height = width
                    // ÷ ratio. On a corner drag the longer side of the current box decides; a box
                    // 80 wide and 60 high with ratio 1.5 keeps its width and gets End_Y = Start_Y
                    // + 53. Edge drags set the side at right angles to the dragged edge, and any
                    // other state makes the height follow the width. The cast to int can leave the
                    // ratio off by up to one unit.
                    switch (this.onModifyOption)
                    {
                        case OnModifyOption.ResizeNW:
                            if (this.End_Y - this.Start_Y >= this.End_X - this.Start_X)
                                this.End_X = (int)((this.End_Y - this.Start_Y) * WHOriginalScale + this.Start_X);
                            else
                            {
                                this.End_Y = (int)((this.End_X - Start_X) / WHOriginalScale + this.Start_Y);
                            }
                            break;
                        case OnModifyOption.ResizeN:
                            this.End_X = (int)((this.End_Y - this.Start_Y) * WHOriginalScale + this.Start_X);
                            break;
                        case OnModifyOption.ResizeNE:
                            if (this.End_Y - this.Start_Y >= this.End_X - this.Start_X)
                                this.End_X = (int)((this.End_Y - this.Start_Y) * WHOriginalScale + this.Start_X);
                            else
                            {
                                this.End_Y = (int)((this.End_X - Start_X) / WHOriginalScale + this.Start_Y);
                            }
                            break;
                        case OnModifyOption.ResizeE:
                            this.End_Y = (int)((this.End_X - Start_X) / WHOriginalScale + this.Start_Y);
                            break;
                        case OnModifyOption.ResizeSE:
                            if (this.End_Y - this.Start_Y >= this.End_X - this.Start_X)
                                this.End_X = (int)((this.End_Y - this.Start_Y) * this.WHOriginalScale + this.Start_X);
                            else
                            {
                                this.End_Y = (int)((this.End_X - this.Start_X) / WHOriginalScale + this.Start_Y);
                            }

                            break;
                        case OnModifyOption.ResizeS:
                            this.End_X = (int)((this.End_Y - this.Start_Y) * WHOriginalScale + this.Start_X);
                            break;
                        case OnModifyOption.ResizeSW:
                            if (this.End_Y - this.Start_Y >= this.End_X - this.Start_X)
                                this.End_X = (int)((this.End_Y - this.Start_Y) * WHOriginalScale + this.Start_X);
                            else
                            {
                                this.End_Y = (int)((this.End_X - Start_X) / WHOriginalScale + this.Start_Y);
                            }

                            break;
                        case OnModifyOption.ResizeW:
                            this.End_Y = (int)((this.End_X - Start_X) / WHOriginalScale + this.Start_Y);
                            break;
                        default:
                            this.End_Y = (int)((this.End_X - Start_X) / WHOriginalScale + this.Start_Y);
                            break;
                    }
                    #endregion
                    // The frame is the box at the current zoom, in pixels; a side under one zoomed
                    // pixel truncates to zero, which Bitmap does not accept.
                    T_img = new Bitmap((int)((End_X - Start_X) * zoom), (int)((End_Y - Start_Y) * zoom));
                    this.T_img.SetResolution(g.DpiX, g.DpiY);
                    t = Graphics.FromImage(this.T_img);
                    t.DrawImage(this.img, 0, 0, (End_X - Start_X) * zoom, (End_Y - Start_Y) * zoom);
                    t.Dispose();
                }
                else if (Is_KeepOriginalSize)
                {
                    // The box is sized so that, scaled by zoom, it spans the picture's own pixel
                    // count: a 400-pixel-wide picture at zoom 2 gets a box 200 units wide. The
                    // frame has the picture's size while the draw uses the truncated box times
                    // zoom, so a width of 401 at zoom 2 is drawn 400 pixels wide.
                    End_X = (int)(Start_X + img.Width / zoom);
                    End_Y = (int)(Start_Y + img.Height / zoom);
                    T_img = new Bitmap(img.Width, img.Height);
                    this.T_img.SetResolution(g.DpiX, g.DpiY);
                    t = Graphics.FromImage(this.T_img);
                    t.DrawImage(this.img, 0, 0, (End_X - Start_X) * zoom, (End_Y - Start_Y) * zoom);
                    t.Dispose();
                }
                else if (Is_AutoCrop)
                {
                    // The box is kept as it is and the whole picture is stretched to fill it,
                    // whatever its proportions.
                    T_img = new Bitmap((int)((End_X - Start_X) * zoom), (int)((End_Y - Start_Y) * zoom));
                    this.T_img.SetResolution(g.DpiX, g.DpiY);
                    t = Graphics.FromImage(this.T_img);
                    t.DrawImage(this.img, 0, 0, (End_X - Start_X) * zoom, (End_Y - Start_Y) * zoom);
                    t.Dispose();
                }
            }
            // When img is null, none of the branches above run and T_img keeps whatever it held
            // from the last draw; before the first picture it holds none, and only the border is
            // drawn.
            if (T_img != null)
            {
                // With no mirror, F_img becomes the same object as T_img, not a copy.
                switch (nMirrorType)
                {
                    case Imagetype.None: 
                        F_img = T_img;
                        break;
                    case Imagetype.Horizen:
                        F_img = (Bitmap)ImageProvider.Mirror(T_img, MirrorType.Hori);
                        break;
                    case Imagetype.Vertical:
                        F_img = (Bitmap)ImageProvider.Mirror(T_img, MirrorType.Vert);
                        break;
                }
            }
            // The border is drawn only when showBorder is set, even for a selected element, and
            // since the picture is drawn afterwards it lies under the picture.
            if (showBorder)//显示边框
            {
                g.DrawRectangle(p, (((float)(Start_X + dx)) * zoom),
                         (((float)(Start_Y + dy)) * zoom),
                         (((float)(End_X - Start_X)) * zoom),
                         (((float)(End_Y - Start_Y)) * zoom));
            }
            p.Dispose();
            
            if (T_img != null)
            {
                // Rotation comes after mirroring, around the point chosen by RotateBase. The
                // rotated image can be larger than the box. The images it was made from are
                // released, and F_img is left empty until the next draw.
                Bitmap unrotated = T_img;
                T_img = (Bitmap)ConVT.Rotate(F_img, this.RotationAngle, RotateBase);
                // When no mirror was applied, F_img and unrotated are one bitmap, so this check
                // keeps it from being disposed twice.
                if (F_img != unrotated) F_img.Dispose();
                unrotated.Dispose();
                F_img = null;
                T_img.SetResolution(g.DpiX, g.DpiY);
                // The target size is the rotated frame's own pixel size, since that frame was
                // built at zoom already; only the corner position is scaled.
                g.DrawImage(T_img, (Start_X + dx) * zoom, (Start_Y + dy) * zoom,(float)(T_img.Width),(float)(T_img.Height));
            }
            // The base drawing runs last and only for a selected element, so whatever it draws
            // lies on top of the picture.
            if (IsSelected) base.DrawElement(g, dx, dy, zoom, P_DPI);
        }
    }
}
