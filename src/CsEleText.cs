/*
 * Paints a text element by rendering its text to a bitmap through ConVT.GetWordImage, then
 * mirroring, rotating, filling and framing it at the element's place. For single-line text the box
 * follows the text: the height is the font size times 10 units, scaled by RotaScale when the text
 * is turned, and the width is taken from the rendered bitmap; while IsMons is set the font size
 * instead follows the dragged height. Multi-line text only enlarges its box when the rendering no
 * longer fits. RotaScale and OldAngle carry the measured height ratio of the last angle from one
 * paint to the next, so a new ratio is measured only when the angle changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace TelmeNex
{
    /// <summary>
    /// 文本块类，即文本框，具有影子线
    /// </summary>
    [Serializable]
    public class CsEleText : CsEleBase
    {
        /// <summary>
        /// The font size also sets the single-line box height at size × 10 units, so size 12 gives
        /// 120.
        /// </summary>
        public Font EFont;
        [NonSerialized()]
        public FormTextPro TxtFrm;
        public bool ISKeyDown = false;
        public bool ISFontDown = false;
        public int WordSpcace = 0;
        //是否多行文本，默认False
        public bool IsMultiLine = false;
        public Color BackColor = Color.White;
        /// <summary>
        /// Angle for which RotaScale, the turned-to-plain height ratio, was last measured; copies
        /// start at 0, so their first turned paint measures again.
        /// </summary>
        private int OldAngle = 0;
        //文字缩放
        private float RotaScale = 1;
        //镜像属性
        public Imagetype MirrorType = Imagetype.None;
        public RotateType RotateBase = RotateType.Center;

        /// <summary>
        /// Last rendered frame; each paint replaces it, and copies share the same Bitmap reference.
        /// </summary>
        public Bitmap fordraw;

        /// <summary>
        /// 文本块类构造函数
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="x1">x1</param>
        /// <param name="y1">y1</param>
		public CsEleText(int x, int y, int x1, int y1)
        {
            ElementType = OnPaintOption.TextBox;
            Start_X = x;
            Start_X_Op = Start_X;
            Start_Y = y;
            Start_Y_Op = Start_Y;
            End_X = x1;
            End_X_Op = End_X;
            End_Y = y1;
            End_Y_Op = End_Y;
            // The initial size comes from the box height, rounded: a height of 125 gives 13 and 74
            // gives 7, while heights under 5 give 0, which Font rejects.
            EFont = new Font("宋体", (int)(((float)(End_Y - Start_Y) / 10) + 0.5), FontStyle.Regular);
            this.EndModify();
            // Only when no RTF exists yet, SA_M is filled with a sample text in EFont and its Rtf
            // is kept as the element's content.
            if (rtf == null)
            {
                SA_M.Text = "样本文本";
                SA_M.Font = EFont;
                rtf = SA_M.Rtf;
            }
            IsSelected = true;
            showBorder = false;
        }
        /// <summary>
        /// 文本块类构造函数
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="x1">x1</param>
        /// <param name="y1">y1</param>
        /// <param name="A">字体</param>
        public CsEleText(int x, int y, int x1, int y1, Font A)
        {
            ElementType = OnPaintOption.TextBox;
            Start_X = x;
            Start_X_Op = Start_X;
            Start_Y = y;
            Start_Y_Op = Start_Y;
            End_X = x1;
            End_X_Op = End_X;
            End_Y = y1;
            End_Y_Op = End_Y;
            // This constructor keeps the given Font object itself, makes no EndModify call and
            // leaves rtf untouched; CopyElementFromCurrent uses it.
            EFont = A;
            IsSelected = true;
            showBorder = false;
        }
        /// <summary>
        /// Moves the font one point per call toward the box height, by the same size × 10 ×
        /// RotaScale rule as DrawElement: at size 12 and RotaScale 1 it grows when Height exceeds
        /// 130 and shrinks when Height falls under 110, so a large drag is followed over several
        /// paints. The size never drops below 1.
        /// </summary>
        private void GetFontHeight()
        {
            if (this.Height > (int)((int)((EFont.Size + 1) * 10 + 0.5) * RotaScale + 0.5))
            {
                EFont = new Font(EFont.Name, EFont.Size + 1, EFont.Style);;
            }
            else if (EFont.Size > 1)
            {
                if (this.Height < (int)((int)((EFont.Size - 1) * 10 + 0.5) * RotaScale + 0.5))
                {
                    EFont = new Font(EFont.Name, EFont.Size - 1, EFont.Style);
                }
            }
        }
        public override void AfterLoad()
        {
        }

        public override CsEleBase CopyElementFromCurrent()
        {
            // EFont and fordraw are shared by reference; OldAngle is not copied, and the _Op
            // fields are set to the copy's current box.
            CsEleText temp = new CsEleText(Start_X, Start_Y, End_X, End_Y, EFont);
            this.CopyStandardProperty(this, temp);
            temp.rtf = rtf;
            temp.ISKeyDown = ISKeyDown;
            temp.ISFontDown = ISFontDown;
            temp.WordSpcace = WordSpcace;
            temp.IsMultiLine = IsMultiLine;
            temp.RotaScale = RotaScale;
            temp.MirrorType = MirrorType;
            temp.RotateBase = RotateBase;
            temp.fordraw = fordraw;
            temp.BackColor = BackColor;
            temp.End_X_Op = temp.End_X;
            temp.End_Y_Op = temp.End_Y;
            temp.Start_X_Op = temp.Start_X;
            temp.Start_Y_Op = temp.Start_Y;
            return temp;
        }

        /// <summary>
        /// Casts ele to CsEleText, so another element type throws InvalidCastException. The _Op
        /// fields take ele's current coordinates, not its _Op values, and ISKeyDown, ISFontDown and
        /// OldAngle are not taken over.
        /// </summary>
        public override void CopyElementFrom(CsEleBase ele)
        {
            this.CopyStandardProperty(ele, this);
            rtf = ((CsEleText)ele).rtf;
            EFont = ((CsEleText)ele).EFont;
            WordSpcace = ((CsEleText)ele).WordSpcace;
            IsMultiLine = ((CsEleText)ele).IsMultiLine;
            RotaScale = ((CsEleText)ele).RotaScale;
            MirrorType = ((CsEleText)ele).MirrorType;
            RotateBase = ((CsEleText)ele).RotateBase;
            fordraw = ((CsEleText)ele).fordraw;
            BackColor = ((CsEleText)ele).BackColor;
            End_X_Op = ((CsEleText)ele).End_X;
            End_Y_Op = ((CsEleText)ele).End_Y;
            Start_X_Op = ((CsEleText)ele).Start_X;
            Start_Y_Op = ((CsEleText)ele).Start_Y;
        }

        /// <summary>
        /// 备份对象
        /// </summary>
        public override void BackupElementForUndo()
        {
            ElementBackupForUndo = CopyElementFromCurrent();
        }

        /// <summary>
        /// 显示属性页
        /// </summary>
        public override void ShowEle()
        {
            base.ShowEle();
            TxtFrm = new FormTextPro(this);
            // Tab 0 opens unless Isrotate is set, then tab 2.
            TxtFrm.tabControl1.SelectedIndex = 0;
            if (Isrotate)
            {
                TxtFrm.tabControl1.SelectedIndex = 2;
            }

            TxtFrm.ShowDialog();
            // IsMons is cleared before the snapshot, so the next paint takes the fixed-height
            // path.
            IsMons = false;
            BackupElementForUndo();
        }
        /// <summary>
        /// 显示文本的控制方法
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="dx">移动X</param>
        /// <param name="dy">移动Y</param>
        /// <param name="zoom">缩放</param>
        /// <param name="P_DPI">打印系统的DPI与</param>
        public override void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
        {
            // The brush is disposed at the end only when it is not null, and the fill uses it only
            // when filled is set.
            Brush Brh = base.GetBrush(dx, dy);
            Pen p = new Pen(this.penColor, (int)base.ZoomPenWidth(zoom));
            p.DashStyle = this.dashStyle;
            if (this.IsSelected)//如果被选择
            {
                p.Color = Color.Red;
                p.Color = base.SetColorTransparency(p.Color, 120);
                p.Width = p.Width ;
            }
            if (!IsMultiLine)
            {
                // Outside a resize the font stays fixed and the height is derived from it.
                if (!IsMons)
                {
                    if (RotationAngle == 0)
                    {
                        // Unturned, size 12 gives End_Y = Start_Y + 120.
                        End_Y = Start_Y + (int)((EFont.Size) * 10 + 0.5);
                        End_Y_Op = End_Y;
                    }
                    else
                    {
                        // Turned, the text is rendered and turned, and RotaScale becomes turned
                        // height over plain height; with a ratio of 1.5 a size-12 text gets a box
                        // 180 units high. Both bitmaps made here are released, so only the ratio
                        // is kept.
                        this.fordraw = ConVT.GetWordImage(g, 0, 0, zoom, this);
                        int oheight = this.fordraw.Height;
                        Bitmap unrotated = fordraw;
                        fordraw = (Bitmap)ConVT.Rotate(this.fordraw, this.RotationAngle,RotateBase);
                        unrotated.Dispose();
                        this.RotaScale = ((float)this.fordraw.Height) / ((float)oheight);
                        fordraw.Dispose();
                        End_Y = Start_Y + (int)(((int)(EFont.Size * 10f + 0.5)) * this.RotaScale + 0.5f);
                        End_Y_Op = End_Y;
                    }

                }
                else
                {
                    // While the box is being resized with no rotation, the font follows the new
                    // height. The integer division floors first, so a height of 125 gives size 12,
                    // not 13; below 10 the size stays 1.
                    if (RotationAngle == 0 && OldAngle == 0)
                    {
                        EFont = new Font(EFont.Name, Math.Max((int)((Height / 10 + 0.5)), 1), EFont.Style);
                        // With UP set, the bottom edge stays put and Start_Y moves; if that would
                        // go above 0, the box is pinned to the top and End_Y is set to the full
                        // height instead.
                        if (UP)
                        {
                            Start_Y = End_Y - (int)(EFont.Size * 10 + 0.5);
                            if (Start_Y < 0)
                            {
                                Start_Y = 0;
                                End_Y = (int)(EFont.Size * 10 + 0.5);
                            }
                        }
                        else End_Y = Start_Y + (int)(EFont.Size * 10 + 0.5);

                    }
                    else if (RotationAngle == 0 && OldAngle != 0)
                    {
                        // The rotation was just removed: the font keeps its size and the height
                        // drops back to size × 10, without RotaScale.
                        OldAngle = 0;
                        if (UP)
                        {
                            Start_Y = End_Y - (int)(EFont.Size * 10 + 0.5);
                            if (Start_Y < 0)
                            {
                                Start_Y = 0;
                                End_Y = (int)(EFont.Size * 10 + 0.5);
                            }
                        }
                        else End_Y = Start_Y + (int)(EFont.Size * 10 + 0.5);

                    }
                    else
                    {
                        if (this.RotationAngle == this.OldAngle)
                        {
                            // Same angle as last measured, so the stored RotaScale still holds and
                            // GetFontHeight steps the font toward the dragged height.
                            GetFontHeight();
                            if (UP)
                            {
                                Start_Y = End_Y - (int)(((int)(EFont.Size * 10 + 0.5)) * this.RotaScale + 0.5);
                                if (Start_Y < 0)
                                {
                                    Start_Y = 0;
                                    End_Y = (int)(((int)(EFont.Size * 10 + 0.5)) * this.RotaScale + 0.5);
                                }
                            }
                            else End_Y = Start_Y + (int)(((int)(EFont.Size * 10 + 0.5)) * this.RotaScale + 0.5);

                        }
                        else
                        {
                            // The angle changed during the resize, so the ratio is measured again
                            // before the height is set.
                            this.fordraw = ConVT.GetWordImage(g, 0, 0, zoom, this);
                            int oheight = this.fordraw.Height;
                            Bitmap unrotated = fordraw;
                            fordraw = (Bitmap)ConVT.Rotate(this.fordraw, this.RotationAngle,RotateBase);
                            unrotated.Dispose();
                            this.RotaScale = ((float)this.fordraw.Height) / ((float)oheight);
                            fordraw.Dispose();

                            if (UP)
                            {
                                Start_Y = End_Y - (int)(((int)(EFont.Size * 10 + 0.5)) * this.RotaScale + 0.5);
                                if (Start_Y < 0)
                                {
                                    Start_Y = 0;
                                    End_Y = (int)(((int)(EFont.Size * 10 + 0.5)) * this.RotaScale + 0.5);
                                }
                            }
                            else End_Y = Start_Y + (int)(((int)(EFont.Size * 10 + 0.5)) * this.RotaScale + 0.5);

                        }

                    }
                }
            }
            // A canvas above 100 DPI, or a zoom below P_DPI / 254, renders straight at zoom.
            // Otherwise the text is also rendered at P_DPI × 2 / 254 and that larger image is
            // scaled down into a bitmap of the zoom size; with P_DPI 300 and zoom 2, 300 / 254 ≈
            // 1.18 is not above 2, so a second render at about 2.36 is made.
            if (g.DpiX > 100) fordraw = ConVT.GetWordImage(g, 0, 0, zoom, this);
            else
            {
                if (P_DPI / 254f > zoom) fordraw = ConVT.GetWordImage(g, 0, 0, zoom, this);
                else
                {
                    fordraw = ConVT.GetWordImage(g, 0, 0, zoom, this);
                    Bitmap highRes = ConVT.GetWordImage(g, 0, 0, P_DPI * 2 / 254f, this);
                    Bitmap temp1 = new Bitmap(fordraw.Width, fordraw.Height);
                    Graphics tem1 = Graphics.FromImage(temp1);
                    tem1.DrawImage(highRes, 0, 0, temp1.Width, temp1.Height);
                    fordraw.Dispose();
                    fordraw = null;
                    // Clone gives fordraw a bitmap of its own, apart from temp1, which is disposed
                    // next.
                    fordraw = (Bitmap)temp1.Clone();
                    temp1.Dispose();
                    highRes.Dispose();
                    tem1.Dispose();
                }
            }
            fordraw.SetResolution(g.DpiX, g.DpiY);
            // The unmirrored frame is released only when a mirror produced a new one.
            Bitmap drawn = fordraw;
            if (MirrorType == Imagetype.Horizen)
            {
                fordraw = (Bitmap)ImageProvider.Mirror(fordraw, TelmeNex.MirrorType.Hori);
            }
            else if (MirrorType == Imagetype.Vertical)
            {
                fordraw = (Bitmap)ImageProvider.Mirror(fordraw, TelmeNex.MirrorType.Vert);
            };
            if (drawn != fordraw) drawn.Dispose();

            //记录旋转前的高度，用于判断原始大小是否变化
            if (RotationAngle != 0)
            {
                int oh = fordraw.Height;
                Bitmap unrotated = fordraw;
                fordraw = (Bitmap)ConVT.Rotate(this.fordraw, this.RotationAngle,RotateBase);
                unrotated.Dispose();
                // RotaScale is measured only when the angle differs from OldAngle; at angle 0 it
                // is set back to 1 while OldAngle keeps its value, which the resize path then
                // resets.
                if (RotationAngle != OldAngle)
                {
                    RotaScale = (float)fordraw.Height / (float)oh;
                    OldAngle = RotationAngle;
                }
            }
            else RotaScale = 1f;

            if (!IsMultiLine)
            {
                // Single-line width always follows the rendered image width, converted back from
                // zoomed pixels and rounded; it is set before the fill, so a turned text's fill
                // covers its turned box.
                End_X = Start_X + (int)(fordraw.Width / zoom + 0.5);
                End_X_Op = End_X;
            }
            if (filled)
            {
                g.FillRectangle(Brh, ((float)(Start_X + dx)) * zoom, ((float)(Start_Y + dy)) * zoom, ((float)Width) * zoom, ((float)Height) * zoom);
            }
            // The image is placed at the zoomed top-left corner without scaling, since it was
            // rendered at the zoom already, and over the fill.
            g.DrawImageUnscaled(this.fordraw, (int)((float)(this.Start_X + dx) * zoom), (int)((float)(this.Start_Y + dy) * zoom));
            if (IsMultiLine)
            {
                // Multi-line text only grows: when the box is shorter than the rendering plus 20
                // units, the height becomes rendering height + 20 and the width rendering width +
                // 20; at zoom 2 a 300-pixel-high rendering needs 170 units. A box already tall
                // enough keeps both its sides.
                if (Height < (int)(fordraw.Height / zoom + 20))
                {

                    if (UP)
                    {
                        Start_Y = End_Y - (int)(fordraw.Height / zoom + 20);
                        if (Start_Y < 0)
                        {
                            Start_Y = 0;
                            End_Y = (int)(fordraw.Height / zoom + 20);
                        }
                        Start_Y_Op = Start_Y;
                        End_Y_Op = End_Y;
                    }
                    else
                    {
                        End_Y = Start_Y + (int)(fordraw.Height / zoom + 20);
                        End_Y_Op = End_Y;
                    }
                    End_X = Start_X + (int)(fordraw.Width / zoom + 20);
                    End_X_Op = End_X;
                }

            }
            // A selected text is framed even without showBorder, in the red pen set above.
            if (showBorder || IsSelected)

                g.DrawRectangle(p, ((float)(Start_X + dx)) * zoom, ((float)(Start_Y + dy)) * zoom, ((float)Width) * zoom, ((float)Height) * zoom);
            p.Dispose();
            if (Brh != null) Brh.Dispose();
            // The base drawing comes last, over text and frame, for a selected element only.
            if (IsSelected) base.DrawElement(g, dx, dy, zoom, P_DPI);

        }
    }
}
