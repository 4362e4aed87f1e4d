/*
 * A Windows Forms user control that works as the canvas of a label designer. It turns mouse,
 * keyboard, hot-key and context-menu input into calls on a CsPaintBoard (sPaintBoard), which holds
 * the elements, the selection and undo, and it repaints after most changes. Label size, zoom
 * (PixelPerCmm), grid and snap settings come from MyCsPrint.csprint. Mouse pixels become element
 * coordinates through ConvertToDev and are then shifted by deltaX/deltaY. A drag runs MouseDown,
 * which records the start and picks PaintStatus, then MouseMove, which moves, resizes or only
 * tracks the rubber band, then MouseUp, which selects or adds an element and raises
 * objectSelected. PaintOption, PaintStatus and ModifyOption carry the gesture state between those
 * handlers, while labels and element lists are saved and loaded with BinaryFormatter, loads going
 * through a type-restricting binder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace TelmeNex
{
    public class CsMainDrawBoard : UserControl//控件
    {
        /// <summary>
        /// Static, so every instance shares this one flag. While it is true, a left-button drag in
        /// MouseMove does nothing and redraws nothing, and MouseMove and MouseUp skip their
        /// multi-selection hit tests. The align, centre and arrow-key methods set it for the length
        /// of their moves and then clear it. KeyDown sets it from whether Control alone is held.
        /// </summary>
        public static bool ctrpress = false;

        /// <summary>
        /// Local copy of the grid chosen in DataConnect; GetStrTable turns its header texts and
        /// rows into the board's string table.
        /// </summary>
        public DataGridView MyData = new DataGridView();
        /// <summary>
        /// Its csprint holds the label size, shape, radius, zoom, grid, snap and printer settings
        /// that the drawing and mouse methods read. The dialog itself opens from
        /// ShowMyPrintConfig(), the label settings menu item, and a double click with nothing
        /// selected.
        /// </summary>
        public FormLabelWizard MyCsPrint = new FormLabelWizard();
        /// <summary>
        /// DoLoadLabel and the MyDrawBoard setter replace this whole object, so code should read
        /// the field each time instead of keeping an earlier reference. DrawBackBmp also locks on
        /// it.
        /// </summary>
        public CsPaintBoard sPaintBoard = new CsPaintBoard();


        /// <summary>
        /// Set by MouseDown: Draw when a shape tool is active, otherwise Modify when hovering had
        /// already found a handle or a selected element, otherwise Select. MouseMove switches
        /// Select to Modify when a selected line is grabbed, and MouseUp returns it to Null.
        /// </summary>
        public OnPaintStatus PaintStatus = OnPaintStatus.Null;
        /// <summary>
        /// Computed in MouseMove while no button is held, from what lies under the pointer.
        /// MouseDown reads it, so a drag can only move or resize what hovering had already found.
        /// </summary>
        OnModifyOption ModifyOption = OnModifyOption.Null;
        /// <summary>
        /// The active tool; Null means select and edit. After a drawing tool adds its element,
        /// MouseUp returns this to Null through SetPaintOption, so one tool choice adds exactly one
        /// element.
        /// </summary>
        public OnPaintOption PaintOption = OnPaintOption.Null;
        /// <summary>
        /// Arrow-key nudge step in element units, used by KeyUp. GetExeS shows element coordinates
        /// divided by 10 as millimetres, so the default of 10 is 1 mm.
        /// </summary>
        public int ForMM = 10;
        //传入
        public CsPrint csPrint = new CsPrint();

        
        #region 成员变量
        public bool pressd = false;
        public bool vpressd = false;
        /// <summary>
        /// Raw press position, kept before any snapping is applied.
        /// </summary>
        int X_MouseDown = 0;
        int Y_MouseDown = 0;

        public System.Collections.ArrayList foralig = new System.Collections.ArrayList();
        #endregion

        #region     打印
        /// <summary>
        /// Empty or null until the first save. Once it is set, DoSaveLabel writes straight to this
        /// path without showing a dialog.
        /// </summary>
        public string filePath;//文件路径
        
        
        /// <summary>
        /// Replaced on every DoReFresh with a bitmap of the control's size, or 100×100 when width
        /// times height is at most 100. The finished frame is then copied to the screen in one
        /// call.
        /// </summary>
        public Bitmap WinLabelBmp;  // 闪屏幕(双缓冲)位图
        /// <summary>
        /// Replaced on each DrawBackBmp call and holds the label background, grid and elements.
        /// DoReFresh draws it first into WinLabelBmp.
        /// </summary>
        public Bitmap WinGridBmp;   // 背景图位图缓冲区

        public List<Image> PrintLabelBmp;//打印文件(To Print)

        /// <summary>
        /// Pan offset in element coordinates. It is subtracted from converted mouse positions
        /// before hit tests and element creation, and passed to the element drawing calls.
        /// DrawBackBmp scales it by PixelPerCmm to shift the label background.
        /// </summary>
        public int deltaX = 0;//X偏移量
        public int deltaY = 0;//Y偏移量
        /// <summary>
        /// Press position, snapped to the grid when snapping is on. It is the origin of every drag
        /// delta and of the rubber band drawn by DoReFresh.
        /// </summary>
        int Start_X_Op;     // 操作起点x
        int Start_Y_Op;     // 操作起点y
        /// <summary>
        /// Latest pointer position, snapped the same way as the start point; updated in MouseMove
        /// and in MouseUp.
        /// </summary>
        int X_Current;      // 当前x
        int Y_Current;      // 当前y
        /// <summary>
        /// True from a left press until its release. DoReFresh draws the red or green guide only
        /// while this is set.
        /// </summary>
        public bool IsMouseLeftDown = false;   // 鼠标左键是否按下      

        #endregion
        /// <summary>
        /// Built once in the constructor and given this control; print() shows it modally.
        /// </summary>
        FormPrintWizard formprintwizard;
        /// <summary>
        /// Rebuilt only when null or disposed. A data form that was closed with ShowDialog but not
        /// disposed is shown again with its previous contents.
        /// </summary>
        FormDataSource DataFrm;
        #region 预定义绘图对象
        /// <summary>
        /// Each event gets an empty handler here, so optionChanged and objectSelected can be raised
        /// without a null check, even when no outside code subscribes.
        /// </summary>
        public CsMainDrawBoard()
        {


            InitializeComponent();
            this.optionChanged += new OptionChanged(this.FakeOptionChange);
            this.objectSelected += new ObjectSelected(this.FakeObjectSelected);
            formprintwizard = new FormPrintWizard(this);
        }
        /// <summary>
        /// Unlike assigning PaintOption directly, as the context-menu tool items do, this also
        /// raises optionChanged with the new value.
        /// </summary>
        private void SetPaintOption(OnPaintOption s)
        {
            PaintOption = s;
            OptionEventArgs e = new OptionEventArgs(PaintOption);
            optionChanged(this, e);
        }
        #endregion

        #region   头部菜单命令
        /// <summary>
        /// Callers must make sure an element is selected first, because SelectedElement is used
        /// here without the null check the neighbouring setters make.
        /// </summary>
        public void Isrotate(bool isRotate)
        {
            sPaintBoard.SelectedElement.Isrotate = isRotate;
        }

        /// <summary>
        /// These feed the enabled state of the context menu's redo and undo items and the
        /// PropertyEventArgs sent after each left-button release.
        /// </summary>
        public bool GetUndoEnabled() { return this.sPaintBoard.UndoEnabled(); }
        public bool GetRedoEnabled() { return this.sPaintBoard.RedoEnabled(); }

        public void IsFilled(bool isfilled)
        {
            if (sPaintBoard.SelectedElement != null)
            {
                sPaintBoard.SelectedElement.filled = isfilled;
            }
        }
        /// <summary>
        /// Setting a fill colour also turns filling on, so a single call makes the fill visible.
        /// None of these four setters repaint; the caller has to call DoReFresh.
        /// </summary>
        public void FillColor(Color fillColor)
        {
            if (sPaintBoard.SelectedElement != null)
            {
                sPaintBoard.SelectedElement.filled = true;
                sPaintBoard.SelectedElement.fillColor = fillColor;
            }
        }
        public void PenColor(Color penColor)
        {
            if (sPaintBoard.SelectedElement != null)
                sPaintBoard.SelectedElement.penColor = penColor;
        }
        public void PendashStyle(DashStyle penDashStyle)
        {
            if (sPaintBoard.SelectedElement != null)
                sPaintBoard.SelectedElement.dashStyle = penDashStyle;
        }
        #endregion
        /// <summary>
        /// Using int.MinValue and int.MaxValue as the lasso corners makes the rectangle cover every
        /// representable coordinate, so no element can lie outside it.
        /// </summary>
        public void selectall()//把SList的成员都选中
        {
            sPaintBoard.multiBackupElementForUndo(int.MinValue, int.MinValue, int.MaxValue, int.MaxValue);//套索框住全部，同时设好SelectedElement与AllElementSet

        }
        /// <summary>
        /// ctrpress is held true for the length of the board call and then cleared before the
        /// repaint. The four align methods all follow this pattern and act on the list returned by
        /// getSelectedList().
        /// </summary>
        public void DoLeftAlign()
        {
            ctrpress = true;
            sPaintBoard.DoLeftAlign(sPaintBoard.getSelectedList());
            ctrpress = false;
            DoReFresh(true);
        }

        public void DoRightAlign()
        {

            ctrpress = true;
            sPaintBoard.DoRightAlign(sPaintBoard.getSelectedList());
            ctrpress = false;
            DoReFresh(true);
        }

        public void DoUpAlign()
        {
            ctrpress = true;
            sPaintBoard.DoUpAlign(sPaintBoard.getSelectedList());
            ctrpress = false;
            DoReFresh(true);
        }

        public void DoDownAlign()
        {
            ctrpress = true;
            sPaintBoard.DoDownAlign(sPaintBoard.getSelectedList());
            ctrpress = false;
            DoReFresh(true);
        }
        /// <summary>
        /// Zoom grows in steps of 0.5 with no upper bound; for example 2.0 becomes 2.5. DoReFresh
        /// then rebuilds the background at the new scale.
        /// </summary>
        public void DoZoomIn()
        {

            MyCsPrint.csprint.PixelPerCmm = MyCsPrint.csprint.PixelPerCmm+0.5f;

            DoReFresh(true);
        }

        /// <summary>
        /// A step is taken only while the value is above 0.5, so it stays positive. For example 1.5
        /// goes to 1.0 and then to 0.5, where it stops. A value of 0.7 goes to 0.2 and stops there.
        /// </summary>
        public void DoZoomOut()
        {
            if (MyCsPrint.csprint.PixelPerCmm > 0.5f)//比例不降到0及以下
                MyCsPrint.csprint.PixelPerCmm = MyCsPrint.csprint.PixelPerCmm-0.5f;
            DoReFresh(true);
        }
        /// <summary>
        /// ClearSelecectFlag runs after Undo, so it acts on the restored elements before the
        /// redraw. DoRedo follows the same order.
        /// </summary>
        public void DoUndo()
        {

            sPaintBoard.Undo();
            sPaintBoard.ClearSelecectFlag();
            DoReFresh(true);
        }

        public void DoRedo()
        {
            sPaintBoard.Redo();
            sPaintBoard.ClearSelecectFlag();
            DoReFresh(true);
        }
        /// <summary>
        /// The board receives 25, 25 as the paste position argument. Nothing is pasted unless an
        /// earlier copy or cut filled the board's copy list.
        /// </summary>
        public void DoPasteSelected()//在对象之上在粘贴
        {
            sPaintBoard.PasteSelectedElement(25, 25);
            DoReFresh(true);
        }

        /// <summary>
        /// A cut is a copy followed by a delete. getCopyList has to run first, while the selected
        /// elements still exist on the board.
        /// </summary>
        public void DoCutSelected()
        {
            sPaintBoard.getCopyList();
            sPaintBoard.DeleteSelectedElement();
            DoReFresh(true);
        }

        /// <summary>
        /// Nothing is redrawn here, because copying leaves the drawing unchanged.
        /// </summary>
        public void DoCopySelected()
        {
            sPaintBoard.getCopyList();

        }

        public void DoDeleteSelected()
        {
            sPaintBoard.DeleteSelectedElement();
            DoReFresh(true);
        }
        /// <summary>
        /// Changes the stacking order of the selection; the redraw shows the new order immediately.
        /// </summary>
        public void DoToFront()
        {
            sPaintBoard.ToFrontLayer();
            DoReFresh(true);

        }

        public void DoToBack()
        {
            sPaintBoard.ToBackLayer();
            DoReFresh(true);
        }

        /// <summary>
        /// Grouping and ungrouping act on the board's current selection and then repaint.
        /// </summary>
        public void DoGroupSelect()
        {
            sPaintBoard.GroupSelectedElement();
            DoReFresh(true);
        }

        public void DoDeGroupSelect()
        {
            sPaintBoard.deGroupSelected();
            DoReFresh(true);


        }

        /// <summary>
        /// A label or element file may make only the types a label holds: this library's own, and
        /// the framework's lists, drawing values and drawing enums among their fields. Any other type
        /// stops the load with a SerializationException before an object of it is made.
        /// </summary>
        sealed class LabelBinder : SerializationBinder
        {
            /// <summary>
            /// The lookup matches exact types only: a List&lt;T&gt; with any T other than string,
            /// or a class derived from one of these, is not found in this array.
            /// </summary>
            static readonly Type[] FrameworkTypes = { typeof(ArrayList), typeof(List<string>), typeof(Bitmap), typeof(Color), typeof(Font), typeof(Point) };

            /// <summary>
            /// The name is resolved first, then array ranks are stripped, so Point[][] is judged by
            /// Point while the array type itself is returned. Type.GetType returns null for a name
            /// it cannot resolve, and a null t falls through to the exception.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Joining the type and assembly names gives the assembly-qualified form that
                // Type.GetType needs to find types outside this assembly and mscorlib.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                Type t = type;
                while (t != null && t.IsArray)
                    t = t.GetElementType();
                // Enums pass only when they come from the assembly that defines Font, such as
                // FontStyle. Primitives and string pass from anywhere.
                if (t != null && (t.Assembly == typeof(LabelBinder).Assembly || t.IsPrimitive || t == typeof(string)
                    || (t.IsEnum && t.Assembly == typeof(Font).Assembly) || Array.IndexOf(FrameworkTypes, t) >= 0))
                    return type;
                throw new SerializationException("标签文件含有不允许的类型: " + typeName);
            }
        }

        //实现 加载功能
        public bool DoLoadLabel(Stream StreamRead)
        {
            // The finally block closes the caller's stream whether loading succeeds or fails, so
            // the caller must not use it after this call.
            try
            {
                BinaryFormatter binFormat = new BinaryFormatter();
                // The binder has to be set before Deserialize runs; it is the only check on which
                // types the file can create.
                binFormat.Binder = new LabelBinder();
                // sPaintBoard is replaced only when deserialization succeeds. If it throws, the
                // old board stays in place and false is returned after the message box.
                sPaintBoard = (CsPaintBoard)binFormat.Deserialize(StreamRead);

                StreamRead.Close();
                // AfterLoad runs on the new board before the first redraw of it.
                sPaintBoard.AfterLoad();
                DoReFresh(true);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception:" + ex.ToString(), "加载标签错误");
            }
            finally
            {
                StreamRead.Close();
            }

            return false;
        }

        //文件保存
        public string DoSaveLabel()
        {

            // The current print settings are stored on the board before writing. The file
            // therefore carries the label and paper settings that ShowMyPrintConfig(bool) copies
            // back into MyCsPrint.
            sPaintBoard.saveMyLabelConfig = new CsPaintBoard.SaveMyLabelConfig(MyCsPrint.csprint);
            //创建流和保存对话框
            Stream StreamWrite = null;
            try
            {
                SaveFileDialog MySaveFileDialog = new SaveFileDialog();
                // The control's Text is offered as the file name only on the first save; later
                // saves overwrite FileName with filePath.
                MySaveFileDialog.FileName = this.Text;//改名

                MySaveFileDialog.DefaultExt = "lap";
                MySaveFileDialog.Title = "保存标签";
                MySaveFileDialog.Filter = "标签文件 (*.lap)|*.lap|All files (*.*)|*.*";

                // On the first save, filePath is set as soon as the dialog returns OK and before
                // the write. A path whose write fails is still reused by later saves.
                if (filePath == "" || filePath == null)//首次保存
                {
                    if (MySaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        //保存后确定路径名
                        filePath = MySaveFileDialog.FileName;
                        // On success the chosen path is returned; the caller reads null as a
                        // cancel or a failure.
                        if ((StreamWrite = MySaveFileDialog.OpenFile()) != null)
                        using (StreamWrite)
                        {
                            BinaryFormatter MyBinaryFormatter = new BinaryFormatter();
                            MyBinaryFormatter.Serialize(StreamWrite, sPaintBoard);
                            StreamWrite.Close();
                            return MySaveFileDialog.FileName;//判断是否保存成功
                        }

                    }
                }
                else//第n次保存
                {
                    // Later saves skip the dialog. OpenFile on a SaveFileDialog opens FileName for
                    // writing, creating or overwriting it, without showing the dialog.
                    MySaveFileDialog.FileName = filePath;

                    // An open failure is shown here and leaves StreamWrite null, so the method
                    // falls through to return null.
                    try
                    {
                        StreamWrite = MySaveFileDialog.OpenFile();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Exception:" + ex.ToString(), "保存标签错误");
                        StreamWrite = null;
                    }
                    if ((StreamWrite) != null)
                    using (StreamWrite)
                    {
                        BinaryFormatter MyBinaryFormatter = new BinaryFormatter();
                        MyBinaryFormatter.Serialize(StreamWrite, sPaintBoard);
                        StreamWrite.Close();
                        return MySaveFileDialog.FileName;//判断是否保存成功
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("Exception:" + ex.ToString(), "保存标签错误");
            }
            // Null means the dialog was cancelled or the write failed.
            return null;
        }

        //另存为文件
        public bool DoSaveAsLabel()
        {
            // Save As writes to the chosen path but leaves filePath unchanged, so a later
            // DoSaveLabel still writes to the earlier path.
            sPaintBoard.saveMyLabelConfig = new CsPaintBoard.SaveMyLabelConfig(MyCsPrint.csprint);

            try
            {
                Stream StreamWrite;
                SaveFileDialog MySaveFileDialog = new SaveFileDialog();
                MySaveFileDialog.DefaultExt = "lap";
                MySaveFileDialog.Title = "标签另存为";
                MySaveFileDialog.Filter = "标签文件 (*.lap)|*.lap|All files (*.*)|*.*";

                if (MySaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if ((StreamWrite = MySaveFileDialog.OpenFile()) != null)
                    using (StreamWrite)
                    {
                        BinaryFormatter MyBinaryFormatter = new BinaryFormatter();
                        MyBinaryFormatter.Serialize(StreamWrite, sPaintBoard);
                        StreamWrite.Close();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception:" + ex.ToString(), "另存为标签错误");
            }
            return false;
        }
        //保存选中图元为图元文件
        public bool DoSaveSelectedObj()
        {
            ArrayList SelectedList = sPaintBoard.getSelectedList();
            // Only the selected elements are written, as an ArrayList, which is the root type
            // DoLoadObj casts to. Nothing is written and false is returned when nothing is
            // selected.
            if (SelectedList != null && SelectedList.Count > 0)
            {
                try
                {
                    Stream StreamWrite;
                    SaveFileDialog MySaveFileDialog = new SaveFileDialog();
                    MySaveFileDialog.DefaultExt = "lobj";
                    MySaveFileDialog.Title = "保存图元";
                    MySaveFileDialog.Filter = "图元文件 (*.lobj)|*.lobj|All files (*.*)|*.*";
                    if (MySaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if ((StreamWrite = MySaveFileDialog.OpenFile()) != null)
                        using (StreamWrite)
                        {
                            BinaryFormatter MyBinaryFormatter = new BinaryFormatter();
                            MyBinaryFormatter.Serialize(StreamWrite, SelectedList);
                            StreamWrite.Close();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception:" + ex.ToString(), "Save error:");
                }
            }
            return false;
        }
        //载入图元文件
        public bool DoLoadObj()
        {
            try
            {
                Stream StreamRead;
                OpenFileDialog MyOpenFileDialog = new OpenFileDialog();
                MyOpenFileDialog.DefaultExt = "lobj";
                MyOpenFileDialog.Title = "加载标签图元文件";
                MyOpenFileDialog.Filter = "图元文件 (*.lobj)|*.lobj|All files (*.*)|*.*";
                if (MyOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if ((StreamRead = MyOpenFileDialog.OpenFile()) != null)
                    using (StreamRead)
                    {
                        BinaryFormatter MyBinaryFormatter = new BinaryFormatter();
                        // Element files are read through the same restricted binder as label
                        // files.
                        MyBinaryFormatter.Binder = new LabelBinder();
                        ArrayList LoadList;
                        // The cast needs the file's root object to be an ArrayList; any other root
                        // throws InvalidCastException, which the catch below reports.
                        LoadList = (ArrayList)MyBinaryFormatter.Deserialize(StreamRead);
                        sPaintBoard.setList(LoadList);
                        StreamRead.Close();
                        sPaintBoard.AfterLoad();
                        DoReFresh(true);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception:" + ex.ToString(), "Load error:");
            }
            return false;
        }

        //加载图片
        public string DoImageLoad()
        {
            // Only the chosen path is returned; the image is not opened here. Both a cancelled
            // dialog and any exception give null.
            try
            {
                OpenFileDialog MyOpenFileDialog = new OpenFileDialog();
                MyOpenFileDialog.Title = "Load background image";
                MyOpenFileDialog.Filter = "jpg files (*.jpg)|*.jpg|bmp files (*.bmp)|*.bmp|All files (*.*)|*.*";
                if (MyOpenFileDialog.ShowDialog() == DialogResult.OK)
                {

                    return MyOpenFileDialog.FileName;

                }
            }
            catch
            {
            }
            return null;
        }

        #region 绘图和重绘图形

        //重绘图形
        private void CsMainDrawBoard_Paint(object sender, PaintEventArgs e)
        {
            // Paints through DoReFresh, which draws with its own CreateGraphics surface instead of
            // e.Graphics and rebuilds both bitmaps on every Paint event.
            DoReFresh(true);
        }
        //绘制背景图

        public void DrawBackBmp()
        {

            // Any exception is swallowed, so DoReFresh still copies whatever WinGridBmp holds at
            // that point.
            try
            {
                // A new bitmap of the control's current size on each call. A zero width or height
                // makes the Bitmap constructor throw, and the catch absorbs it.
                WinGridBmp = new Bitmap(this.Width, this.Height);
                GraphicsPath MyGraphicsPath = new GraphicsPath();
                SolidBrush MywhiteBrush = new SolidBrush(Color.White);
                Pen MyGraystripPen = new Pen(Color.White, 2.0f);
                Pen MyGraystripPen1 = new Pen(Color.FromArgb(30, 140, 140, 140), 2.0f);

                Pen MyRedstripPen1 = new Pen(Color.FromArgb(30, 102, 205, 170), 2.0f);
                Graphics MyGraphics = Graphics.FromImage(WinGridBmp);
                MyGraphics.TextRenderingHint= System.Drawing.Text.TextRenderingHint.AntiAlias;
                MyGraphics.SmoothingMode  = SmoothingMode.AntiAlias;

                MyGraphics.Clear(this.BackColor);

                // Label size in pixels is the converted label dimension times 10 times
                // PixelPerCmm. For example, a converted height of 30 at PixelPerCmm 2 gives
                // 30*10*2 = 600 pixels.
                int HPix = (int)(ConVT.iPInchConvertToMm(MyCsPrint.csprint.LabelHeight) * 10 * MyCsPrint.csprint.PixelPerCmm);
                int WPix = (int)(ConVT.iPInchConvertToMm(MyCsPrint.csprint.LabelWidth) * 10 * MyCsPrint.csprint.PixelPerCmm);
                // T_Zoom is static, so it holds the zoom of whichever board drew its background
                // last.
                ConVT.T_Zoom = MyCsPrint.csprint.PixelPerCmm;
                // The label outline is drawn at the origin of its own bitmap and then copied into
                // the window bitmap with the pan offset.
                Bitmap reducedBmp = new Bitmap(WPix, HPix);
                //画布绘制
                Graphics drawGraphics = Graphics.FromImage(reducedBmp);
                GraphicsPath LabelRectPath = new GraphicsPath();
                // Any shape other than Ellipse and Rectangle gets the rounded outline. Its radius
                // is scaled by the same 10 × PixelPerCmm factor as the label size.
                if (MyCsPrint.csprint.LabelShapeType == LabelShape.Ellipse)
                {
                    LabelRectPath.AddEllipse(0, 0, WPix, HPix);
                }
                else if (MyCsPrint.csprint.LabelShapeType == LabelShape.Rectangle)
                {
                    LabelRectPath.AddRectangle(new Rectangle(0, 0, WPix, HPix));
                }
                else
                {
                    Rectangle MyLabelFrameRc = new Rectangle(0, 0, WPix, HPix);
                    LabelRectPath = CreateRoundPath(MyLabelFrameRc, (int)((MyCsPrint.csprint.LabelRadius) * 10 * MyCsPrint.csprint.PixelPerCmm));

                }
                // Both the pen and the brush are white, so the label shows as a plain white area
                // on the control's BackColor.
                drawGraphics.DrawPath(MyGraystripPen, LabelRectPath);
                drawGraphics.FillPath(MywhiteBrush, LabelRectPath);
                // The source rectangle starts at minus the scaled offset, which shifts the copied
                // label right and down. For example, deltaX 10 at zoom 2 gives source x -20: the
                // label lands 20 pixels in from the left, and its last 20 pixels fall outside the
                // copied area.
                Rectangle sourceRect = new Rectangle(-(int)(deltaX * MyCsPrint.csprint.PixelPerCmm), -(int)(deltaY * MyCsPrint.csprint.PixelPerCmm),
                    WPix, HPix);
                Rectangle destRect = new Rectangle(0, 0, WPix, HPix);
                MyGraphics.DrawImage(reducedBmp, destRect, sourceRect, GraphicsUnit.Pixel);
                // Grid lines are spaced nX and nY window pixels apart and do not scale with the
                // zoom. An nX or nY of zero makes the division throw, and the catch then skips the
                // remaining drawing.
                if (MyCsPrint.csprint.IsGridOn)
                {
                    int i;
                    //画横线
                    for (i = 0; i <= this.Width / MyCsPrint.csprint.nX; i++)
                        MyGraphics.DrawLine(MyGraystripPen1, MyCsPrint.csprint.nX * i, 0, MyCsPrint.csprint.nX * i, this.Height);
                    for (i = 0; i <= this.Height / MyCsPrint.csprint.nY; i++)
                        MyGraphics.DrawLine(MyGraystripPen1, 0, i * MyCsPrint.csprint.nY, this.Width, i * MyCsPrint.csprint.nY);

                    // Every tenth line gets a second translucent pen drawn on top. For example,
                    // with nX 5 on a 598-pixel-wide control, thin lines run every 5 pixels for i 0
                    // to 119 and heavy lines at i 0, 10, …, 110, every 50 pixels.
                    for (i = 0; i <= this.Width / MyCsPrint.csprint.nX; i += 10)
                        MyGraphics.DrawLine(MyRedstripPen1, MyCsPrint.csprint.nX * i, 0, MyCsPrint.csprint.nX * i, this.Height);

                    for (i = 0; i <= this.Height / MyCsPrint.csprint.nY; i += 10)
                        MyGraphics.DrawLine(MyRedstripPen1, 0, i * MyCsPrint.csprint.nY, this.Width, i * MyCsPrint.csprint.nY);
                }

                // The lock covers only the single statement that follows it, the DrawUnselected
                // call. DrawAllElement below runs outside the lock.
                lock (sPaintBoard)//不与打印线程的标签生成同时执行
                sPaintBoard.DrawUnselected(MyGraphics,
                    deltaX, deltaY,
                    MyCsPrint.csprint.PixelPerCmm,
                    MyCsPrint.csprint.Dpi_X);

                // Drawn after the unselected pass, so it paints on top of what DrawUnselected
                // produced.
                sPaintBoard.DrawAllElement(MyGraphics,
                    deltaX, deltaY,
                    MyCsPrint.csprint.PixelPerCmm,
                    MyCsPrint.csprint.Dpi_X);


                MyGraystripPen1.Dispose();
                MyRedstripPen1.Dispose();
                MyGraystripPen.Dispose();
                MywhiteBrush.Dispose();
                MyGraphicsPath.Dispose();
                LabelRectPath.Dispose();
                drawGraphics.Dispose();
                reducedBmp.Dispose();
                MyGraphics.Dispose();

            }
            catch
            {
            }


        }
        /// <summary>
        /// Rebuilds everything on each call. DrawBackBmp refreshes WinGridBmp, a new WinLabelBmp
        /// adds the rubber band, and the result is drawn through CreateGraphics, so it appears at
        /// once rather than at the next Paint.
        /// </summary>
        public void DoReFresh(bool All)
        {
            Graphics MyGraphics = this.CreateGraphics();
            //启用抗锯齿（绘图质量）
            MyGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            MyGraphics.SmoothingMode = SmoothingMode.AntiAlias;

            //调用绘制背景函数 把背景图位图缓冲区 画到 位图
            DrawBackBmp();

            // The 100×100 floor keeps the Bitmap size from reaching zero when the control is
            // collapsed. For example, a 0×339 control gives a product of 0 and gets a 100×100
            // buffer.
            if (this.Height * this.Width > 100)
                WinLabelBmp = new Bitmap(this.Width, this.Height);
            else
                WinLabelBmp = new Bitmap(100, 100);
            Graphics WinDoubleBufferGraphics = Graphics.FromImage(WinLabelBmp);
            //启用抗锯齿
            WinDoubleBufferGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            WinDoubleBufferGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            //抹去之前重新绘制
            WinDoubleBufferGraphics.Clear(this.BackColor);
            //画位图
            WinDoubleBufferGraphics.DrawImageUnscaled(WinGridBmp, 0, 0);//0,0原点位置
            Pen MyPen;
            //绘制
            if (IsMouseLeftDown & (this.PaintStatus == OnPaintStatus.Draw))
            {
                MyPen = new Pen(Color.Red, 1.5f);//红颜色
                MyPen.DashStyle = DashStyle.Dot;//虚线
                MyPen.StartCap = LineCap.DiamondAnchor;
                int drawX = Math.Min(this.Start_X_Op, this.X_Current);
                int drawY = Math.Min(this.Start_Y_Op, this.Y_Current);
                // A red dotted rectangle is drawn when both extents are non-zero, otherwise a
                // straight line. For example, start (10,10) and current (50,10) give a product of
                // 0, so a horizontal drag shows as a line.
                if ((X_Current - Start_X_Op) * (Y_Current - Start_Y_Op) != 0)
                    WinDoubleBufferGraphics.DrawRectangle(MyPen,
                        drawX,
                        drawY,
                        Math.Abs(X_Current - Start_X_Op),
                        Math.Abs(Y_Current - Start_Y_Op));
                else
                    WinDoubleBufferGraphics.DrawLine(MyPen, Start_X_Op, Start_Y_Op, X_Current, Y_Current);
                MyPen.Dispose();
            }//选择
            else if (IsMouseLeftDown & (this.PaintStatus == OnPaintStatus.Select))
            {
                MyPen = new Pen(Color.Green, 1.5f);
                MyPen.DashStyle = DashStyle.Dash;
                WinDoubleBufferGraphics.DrawRectangle(MyPen,
                    Math.Min(Start_X_Op, X_Current),
                    Math.Min(Start_Y_Op, Y_Current),
                    Math.Abs(X_Current - Start_X_Op),
                    Math.Abs(Y_Current - Start_Y_Op));

                MyPen.Dispose();

            }
            //画布绘制
            try
            {
                // A failure while copying the frame to the screen is ignored.
                MyGraphics.DrawImageUnscaled(WinLabelBmp, 0, 0);
            }
            catch (Exception)
            {

            }
            WinDoubleBufferGraphics.Dispose();
            MyGraphics.Dispose();
            // Runs on every redraw, including each mouse move during a drag. The bitmaps replaced
            // above are released only when they are collected.
            System.GC.Collect();
        }
        #endregion

        #region  //获取打印的图像
        /// <summary>
        /// The board builds its print list from MyCsPrint with zero offsets. printView and
        /// print(bool) store the returned bool in havelist.
        /// </summary>
        public bool GetPrintImage()
        {
            return sPaintBoard.GetList(MyCsPrint, 0, 0);
        }
        #endregion

        /// <summary>
        /// Locking and unlocking change only the board's element state and do not repaint.
        /// </summary>
        public void DoLockSelected()
        {
            sPaintBoard.LockSelectedElement();
        }

        public void DoDeLockSelected()
        {
            sPaintBoard.DeLockSelectedElement();
        }

        /// <summary>
        /// Any exception, including the one raised when nothing is selected, is swallowed, so the
        /// call then does nothing.
        /// </summary>
        public void AlignToSnapSize()
        {
            try
            {
                sPaintBoard.SelectedElement.FitToGrid(MyCsPrint.csprint.SnapSize);
            }
            catch
            {

            }
        }
        #region 窗口事件
        #region 鼠标事件
        /// <summary>
        /// Records the press point for every button. Only the left button sets IsMouseLeftDown and
        /// chooses PaintStatus; any other button just switches the cursor to SizeAll.
        /// </summary>
        private void CsMainDrawBoard_MouseDown(object sender, MouseEventArgs e)
        {
            X_MouseDown = e.X;
            Y_MouseDown = e.Y;
            Start_X_Op = e.X;
            Start_Y_Op = e.Y;
            // Y comes from a second GetWinSnapPoint call that already receives the snapped X
            // rather than the raw one.
            if ((MyCsPrint.csprint.SnapSize > 0) && (MyCsPrint.csprint.IsSnapOn))
            {
                Start_X_Op = MyCsPrint.csprint.GetWinSnapPoint(Start_X_Op, Start_Y_Op).X;
                Start_Y_Op = MyCsPrint.csprint.GetWinSnapPoint(Start_X_Op, Start_Y_Op).Y;
            }

            if (e.Button == MouseButtons.Left)
            {

                IsMouseLeftDown = true;

                // Any tool other than Null means drawing. With no tool, a ModifyOption left by
                // hovering makes the press a move, resize or rotate, and otherwise it starts a
                // selection.
                switch (PaintOption)
                {
                    case OnPaintOption.Null:
                        {
                            if (ModifyOption != OnModifyOption.Null)
                            {
                                //修改
                                PaintStatus = OnPaintStatus.Modify;
                            }
                            else
                            {
                                PaintStatus = OnPaintStatus.Select;
                            }
                        }
                        break;
                    default:
                        PaintStatus = OnPaintStatus.Draw;
                        break;
                }
            }
            else
            { this.Cursor = System.Windows.Forms.Cursors.SizeAll; }

        }
        /// <summary>
        /// Tests a point against the selected element's box in element coordinates, widening thin
        /// boxes by fixed amounts. A box at most 10 wide gets width 40, starts 5 further left and 5
        /// lower, and loses 40 of height. One at most 10 high gets height 40 and loses 40 of width.
        /// For example, a line from (100,200) to (500,205) has w 400 and h 5, giving the rectangle
        /// (105,195,360,40). SelectedElement must not be null here.
        /// </summary>
        private bool IsIn(int x, int y)
        {
            int X = MyCsPrint.csprint.ConvertToDev(x);
            int Y = MyCsPrint.csprint.ConvertToDev(y);
            int mx = Math.Min(sPaintBoard.SelectedElement.Start_X, sPaintBoard.SelectedElement.End_X);
            int my = Math.Min(sPaintBoard.SelectedElement.Start_Y, sPaintBoard.SelectedElement.End_Y);
            int w = Math.Abs(sPaintBoard.SelectedElement.End_X - sPaintBoard.SelectedElement.Start_X);
            int h = Math.Abs(sPaintBoard.SelectedElement.End_Y - sPaintBoard.SelectedElement.Start_Y);
            if (w <= 10)
            {
                mx -= 5;
                my += 5;
                h -= 40;
                w = 40;
            }
            else if (h <= 10)
            {
                mx += 5;
                my -= 5;
                h = 40;
                w = w - 40;
            }
            Rectangle R = new Rectangle(mx, my, w, h);
            return R.Contains(X, Y);
        }

        /// <summary>
        /// With the left button down this performs the drag. With no button held it only decides
        /// ModifyOption and the cursor from what is under the pointer, which the next MouseDown
        /// then uses.
        /// </summary>
        private void CsMainDrawBoard_MouseMove(object sender, MouseEventArgs e)
        {
            X_Current = e.X;
            Y_Current = e.Y;
            if ((MyCsPrint.csprint.SnapSize > 0) && (MyCsPrint.csprint.IsSnapOn))
            {
                X_Current = MyCsPrint.csprint.GetWinSnapPoint(X_Current, Y_Current).X;
                Y_Current = MyCsPrint.csprint.GetWinSnapPoint(X_Current, Y_Current).Y;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (!ctrpress)
                {
                    switch (PaintStatus)
                    {
                        // In Select mode only a selected line element can be picked up. When the
                        // pointer is on it, the state becomes Modify with Move, and this move
                        // event is applied at once.
                        case OnPaintStatus.Select:
                            {
                                if ((sPaintBoard.SelectedElement != null) & (sPaintBoard.AllElementSet != null))
                                if (sPaintBoard.SelectedElement.ElementType == OnPaintOption.Line)
                                    if (IsIn(e.X, e.Y))
                                    {
                                        PaintStatus = OnPaintStatus.Modify;
                                        ModifyOption = OnModifyOption.Move;
                                        
                                        // The delta is always measured from the press point, start
                                        // minus current, not from the previous move event. The
                                        // same converted delta goes to the selected element and to
                                        // AllElementSet.
                                        sPaintBoard.MoveElement(MyCsPrint.csprint.ConvertToDev(Start_X_Op - X_Current),
                                                                MyCsPrint.csprint.ConvertToDev(Start_Y_Op - Y_Current));
                                        sPaintBoard.AllElementSet.MoveElement(MyCsPrint.csprint.ConvertToDev(Start_X_Op - X_Current),
                                                                MyCsPrint.csprint.ConvertToDev(Start_Y_Op - Y_Current));
                                    }
                            }
                            break;

                        case OnPaintStatus.Modify:
                            {
                                // FitToGrid runs whenever SnapSize is positive, even with IsSnapOn
                                // off, unlike the point snapping done above.
                                if (MyCsPrint.csprint.SnapSize > 0)
                                {
                                    sPaintBoard.FitToGrid();
                                }
                                //是移动还是修改
                                switch (ModifyOption)
                                {
                                    case OnModifyOption.Move:
                                        {
                                            if ((sPaintBoard.SelectedElement != null) & (sPaintBoard.AllElementSet != null))
                                            {
                                                //单位换算因子MyCsPrint.csprint.PixelPerCmm
                                                sPaintBoard.MoveElement(MyCsPrint.csprint.ConvertToDev(Start_X_Op - X_Current),
                                                                        MyCsPrint.csprint.ConvertToDev(Start_Y_Op - Y_Current));
                                                sPaintBoard.AllElementSet.MoveElement(MyCsPrint.csprint.ConvertToDev(Start_X_Op - X_Current),
                                                                        MyCsPrint.csprint.ConvertToDev(Start_Y_Op - Y_Current));
                                            }
                                        }
                                        break;
                                    // A rotate drag only clears ModifyOption; this move event
                                    // applies no rotation.
                                    case OnModifyOption.Rotate:
                                        {
                                            if ((sPaintBoard.SelectedElement != null) & (sPaintBoard.AllElementSet != null))
                                            {
                                                ModifyOption = OnModifyOption.Null;
                                            }
                                        }
                                        break;

                                    // Resize handles: ModifyBorder receives current minus start,
                                    // the reverse sign of the move case, together with the handle
                                    // kind from ModifyOption. isWord tells it whether the element
                                    // is a CsEleText.
                                    default:
                                        {
                                            if ((sPaintBoard.SelectedElement != null) & (sPaintBoard.AllElementSet != null))
                                            {
                                                bool isWord = false;
                                                if ((sPaintBoard.SelectedElement) is CsEleText)
                                                {
                                                    isWord = true;
                                                }
                                                    sPaintBoard.SelectedElement.ModifyBorder(MyCsPrint.csprint.ConvertToDev(X_Current-Start_X_Op),
                                                                                    MyCsPrint.csprint.ConvertToDev(Y_Current-Start_Y_Op),
                                                                                    ModifyOption,isWord);
                                                    sPaintBoard.AllElementSet.ModifyBorder(MyCsPrint.csprint.ConvertToDev(X_Current-Start_X_Op),
                                                                                        MyCsPrint.csprint.ConvertToDev(Y_Current-Start_Y_Op),
                                                                                        ModifyOption,isWord);


                                            }

                                        }
                                        break;
                                }
                                
                            }
                            break;

                        default:
                            break;
                    }
                    DoReFresh(false);
                }
            }
            else
            {
                // Right-button moves change nothing, so the SizeAll cursor set by a right press
                // stays in place.
                if (e.Button == MouseButtons.Right)
                    return;
                if (PaintOption == OnPaintOption.Null)
                {
                    if (sPaintBoard.AllElementSet != null)
                    {
                        // With exactly one element selected, AllElementSet reports the handle
                        // under the pointer. With several, Move is chosen when any selected
                        // element lies under the pointer; otherwise ModifyOption keeps its
                        // previous value.
                        if (this.sPaintBoard.getSelectedList().Count == 1 && !ctrpress)
                        {
                            ModifyOption = sPaintBoard.AllElementSet.PossibleModifyOption(MyCsPrint.csprint.ConvertToDev(e.X) - deltaX, MyCsPrint.csprint.ConvertToDev(e.Y) - deltaY);
                        }
                        else
                        {
                            if (!ctrpress)
                                foreach (CsEleBase t in sPaintBoard.getSelectedList())
                                {
                                    if (t.IsContained(MyCsPrint.csprint.ConvertToDev(e.X) - deltaX, MyCsPrint.csprint.ConvertToDev(e.Y) - deltaY))
                                    {
                                        ModifyOption = OnModifyOption.Move;
                                        break;
                                    }
                                }
                        }

                        // Resize handles and Zoom also set IsMons on the selected element. Any
                        // value without its own case resets ModifyOption to Null and restores the
                        // default cursor.
                        switch (ModifyOption)
                        {//此为鼠标的样式设置
                            case OnModifyOption.Rotate:
                                this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                                break;
                            case OnModifyOption.Move:
                                this.Cursor = System.Windows.Forms.Cursors.Hand;
                                break;
                            case OnModifyOption.ResizeNW:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                                break;
                            case OnModifyOption.ResizeN:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                                break;
                            case OnModifyOption.ResizeNE:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeNESW;
                                break;
                            case OnModifyOption.ResizeE:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                                break;
                            case OnModifyOption.ResizeSE:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                                break;
                            case OnModifyOption.ResizeS:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                                break;
                            case OnModifyOption.ResizeSW:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeNESW;
                                break;
                            case OnModifyOption.ResizeW:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                                break;
                            case OnModifyOption.Zoom:
                                sPaintBoard.SelectedElement.IsMons = true;
                                this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                                break;
                            default:
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                ModifyOption = OnModifyOption.Null;
                                break;
                        }
                    }
                    else
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        ModifyOption = OnModifyOption.Null;
                    }
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    ModifyOption = OnModifyOption.Null;
                }
            }

        }

        /// <summary>
        /// Finishes a left-button gesture. It snaps the release point, converts both points to
        /// element coordinates, then selects or adds an element according to PaintOption. It then
        /// ends any modification, reports the selection through objectSelected and redraws.
        /// </summary>
        private void CsMainDrawBoard_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                X_Current = e.X;
                Y_Current = e.Y;
                if ((MyCsPrint.csprint.SnapSize > 0) && (MyCsPrint.csprint.IsSnapOn))
                {
                    X_Current = MyCsPrint.csprint.GetWinSnapPoint(X_Current, Y_Current).X;
                    Y_Current = MyCsPrint.csprint.GetWinSnapPoint(X_Current, Y_Current).Y;
                }
                //左上角到右下角
                Point p1 = new Point(MyCsPrint.csprint.ConvertToDev(X_Current), MyCsPrint.csprint.ConvertToDev(Y_Current));
                Point p2 = new Point(MyCsPrint.csprint.ConvertToDev(Start_X_Op), MyCsPrint.csprint.ConvertToDev(Start_Y_Op));
                // These corners are normalised whatever the drag direction. For example, converted
                // start (50,40) and release (10,60) give (10,40) and (50,60).
                Point P_leftUp = new Point(Math.Min(p2.X, p1.X), Math.Min(p2.Y, p1.Y));
                Point P_rightDown = new Point(Math.Max(p2.X, p1.X), Math.Max(p2.Y, p1.Y));

                // Unregisters hot-key ids 101 to 108 from this window before the board changes.
                // ForHandle afterwards registers nothing, so they stay unregistered.
                ForCHandle(this.Handle);
                switch (PaintOption)
                {
                    case OnPaintOption.Null:
                        //多选中的功能：
                        if (this.sPaintBoard.getSelectedList().Count > 1 && !ctrpress)
                        {
                            int c = 0;
                            foreach (Object o in sPaintBoard.getSelectedList())
                            {
                                CsEleBase t = (CsEleBase)o;
                                //点击鼠标判断是否在判断框内
                                if (t.IsContained(MyCsPrint.csprint.ConvertToDev(e.X) - deltaX, MyCsPrint.csprint.ConvertToDev(e.Y) - deltaY))
                                {
                                    c++;
                                }
                            }
                            if (c == 0)
                            {
                                foreach (Object o in sPaintBoard.getSelectedList())
                                {
                                    CsEleBase t = (CsEleBase)o;
                                    t.IsSelected = false;
                                }
                                sPaintBoard.AllElementSet = null;
                                sPaintBoard.SelectedElement = null;
                            }
                        }
                        // A click, or a Select drag whose dx + dy is at most 12, ungroups and then
                        // selects at the lower-right corner; a Select drag with dx + dy above 12
                        // lassos the rectangle instead. The sum is signed: a drag of +30, +5 gives
                        // 35 and lassos, while -30, -5 gives -35 and is handled as a click.
                        if (PaintStatus != OnPaintStatus.Modify && !(PaintStatus == OnPaintStatus.Select && X_Current - Start_X_Op + (Y_Current - Start_Y_Op) > 12))
                        {
                            sPaintBoard.deGroupSelected();
                            sPaintBoard.DoSelectElement(P_rightDown.X - deltaX, P_rightDown.Y - deltaY);
                        }
                        else if (this.PaintStatus == OnPaintStatus.Select)
                        {
                                if (X_Current - Start_X_Op +(Y_Current - Start_Y_Op)> 12)
                                {
                                    sPaintBoard.multiBackupElementForUndo(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_rightDown.X - deltaX, P_rightDown.Y - deltaY); //撤销
                                }
                        }


                        PaintStatus = OnPaintStatus.Null;
                        break;
                    //矩形
                    case OnPaintOption.Rect:
                        if (PaintStatus == OnPaintStatus.Draw)
                        {
                            // A drag with an area below 10 square units, such as a click or a 3×3
                            // drag with area 9, makes a default 200×200 rectangle at the press
                            // corner.
                            if (Math.Abs(P_leftUp.X - P_rightDown.X) * Math.Abs(P_leftUp.Y - P_rightDown.Y) < 10)
                            {
                                //（矩形框）左上右下坐标
                                //矩形的默认大小 20×20mm^2
                                sPaintBoard.AddRectToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_leftUp.X - deltaX +200, P_leftUp.Y - deltaY +200);
                                PaintStatus = OnPaintStatus.Null;
                            }
                            else
                            {
                                sPaintBoard.AddRectToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_rightDown.X - deltaX, P_rightDown.Y - deltaY);
                                PaintStatus = OnPaintStatus.Null;
                            }
                            // Switches back to the select tool and raises optionChanged, so this
                            // tool use adds exactly one element.
                            SetPaintOption(OnPaintOption.Null);
                        }
                        break;
                    //椭圆
                    case OnPaintOption.Ellipse:
                        if (PaintStatus == OnPaintStatus.Draw)
                        {
                            if (Math.Abs(P_leftUp.X - P_rightDown.X) * Math.Abs(P_leftUp.Y - P_rightDown.Y) < 10)
                            {
                                sPaintBoard.AddEllipseToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_leftUp.X - deltaX +200, P_leftUp.Y - deltaY +200);
                                PaintStatus = OnPaintStatus.Null;
                            }
                            else
                            {
                                sPaintBoard.AddEllipseToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_rightDown.X - deltaX, P_rightDown.Y - deltaY);
                                PaintStatus = OnPaintStatus.Null;
                            }
                            SetPaintOption(OnPaintOption.Null);

                        }
                        break;
                    //文本
                    case OnPaintOption.TextBox:
                        if (PaintStatus == OnPaintStatus.Draw)
                        {
                            // A click gives a box that runs from the press corner to the release
                            // corner plus 540 across and 120 down. Because both corners are nearly
                            // equal, the result is about 540 × 120.
                            if (Math.Abs(P_leftUp.X - P_rightDown.X) * Math.Abs(P_leftUp.Y - P_rightDown.Y) < 10)
                            {
                                sPaintBoard.AddTextBoxToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, 
                                    P_rightDown.X - deltaX +400+140, P_rightDown.Y - deltaY +120);
                      
                            }
                            else
                            {
                                sPaintBoard.AddTextBoxToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_rightDown.X - deltaX, P_rightDown.Y - deltaY);

                            }
                            PaintStatus = OnPaintStatus.Null;
                            SetPaintOption(OnPaintOption.Null);
                        }
                        break;
                    case OnPaintOption.ImgBox:
                        if (PaintStatus == OnPaintStatus.Draw)
                        {
                            if (Math.Abs(P_leftUp.X - P_rightDown.X) * Math.Abs(P_leftUp.Y - P_rightDown.Y) < 10)
                            {
                                // A click with the image tool gives a 200×200 box at the press
                                // corner.
                                sPaintBoard.AddImgBoxToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_leftUp.X  +200 - deltaX, P_leftUp.Y  +200 - deltaY);
                                PaintStatus = OnPaintStatus.Null;
                            }
                            else
                            {
                                sPaintBoard.AddImgBoxToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_rightDown.X - deltaX, P_rightDown.Y - deltaY);
                                PaintStatus = OnPaintStatus.Null;
                            }
                            PaintStatus = OnPaintStatus.Null;
                            SetPaintOption(OnPaintOption.Null);
                        }
                        break;
                    case OnPaintOption.BarCodeBox:
                        if (PaintStatus == OnPaintStatus.Draw)
                        {
                            if (Math.Abs(P_leftUp.X - P_rightDown.X) * Math.Abs(P_leftUp.Y - P_rightDown.Y) < 10)
                            {
                                // A click with the barcode tool gives a 100×100 box, half the size
                                // used for rectangles and ellipses.
                                sPaintBoard.AddLabelBoxToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_leftUp.X - deltaX + 100, P_leftUp.Y - deltaY + 100);
                            }
                            else
                            {
                                sPaintBoard.AddLabelBoxToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_rightDown.X - deltaX, P_rightDown.Y - deltaY);

                            }
                            PaintStatus = OnPaintStatus.Null;
                            SetPaintOption(OnPaintOption.Null);
                        }
                        break;
                    //直线
                    case OnPaintOption.Line:
                        if (PaintStatus == OnPaintStatus.Draw)
                        {
                            // Lines keep their direction: the press point is the start and the
                            // release point the end, not the normalised corners.
                            P_leftUp.X = p2.X;
                            P_leftUp.Y = p2.Y;
                            P_rightDown.X = p1.X;
                            P_rightDown.Y = p1.Y;

                            if (Math.Abs(P_leftUp.X - P_rightDown.X) * Math.Abs(P_leftUp.X - P_rightDown.X)
                                + Math.Abs(P_leftUp.Y - P_rightDown.Y) * Math.Abs(P_leftUp.Y - P_rightDown.Y) < 10)
                            {
                                //插入起点坐标，终点坐标
                                sPaintBoard.AddLineToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_leftUp.X - deltaX + 200, P_leftUp.Y - deltaY);
                                PaintStatus = OnPaintStatus.Null;
                            }
                            else
                            {
                                sPaintBoard.AddLineToList(P_leftUp.X - deltaX, P_leftUp.Y - deltaY, P_rightDown.X - deltaX, P_rightDown.Y - deltaY);
                                PaintStatus = OnPaintStatus.Null;
                            }
                            SetPaintOption(OnPaintOption.Null);
                        }
                        break;
                    // Any other tool only resets the status on release.
                    default:
                        PaintStatus = OnPaintStatus.Null;
                        break;

                }
                ForHandle(this.Handle);

                // The element's EndModify runs only when a modify option was active, while
                // AllElementSet's EndModify runs whenever that set exists.
                if (sPaintBoard.SelectedElement != null)
                {
                    if (ModifyOption != OnModifyOption.Null)
                    {
                        sPaintBoard.EndModify();
                    }
                    if (sPaintBoard.AllElementSet != null)
                        sPaintBoard.AllElementSet.EndModify();
                }

                // Every left-button release raises objectSelected with the selected elements and
                // the redo and undo states, so listeners refresh after each gesture.
                PropertyEventArgs myEventArgs = new PropertyEventArgs(sPaintBoard.getSelectedArray(),
                    sPaintBoard.RedoEnabled(), sPaintBoard.UndoEnabled());
                objectSelected(this, myEventArgs);
                DoReFresh(true);
                IsMouseLeftDown = false;
            }
        }



        /// <summary>
        /// With the select tool, this opens the selected element's own editor, with hot keys
        /// unregistered around it; with nothing selected it opens the label settings dialog
        /// instead.
        /// </summary>
        private void CsMainDrawBoard_DoubleClick(object sender, System.EventArgs e)//双击图元属性
        {

            switch (PaintOption)
            {
                case OnPaintOption.Null:

                    if (sPaintBoard.SelectedElement != null)
                    {

                        ForCHandle(this.Handle);

                        sPaintBoard.SelectedElement.ShowEle();

                        ForHandle(this.Handle);

                    }
                    else
                        MyCsPrint.ShowDialog();



                    PaintStatus = OnPaintStatus.Null;
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region 快捷菜单
        //快捷菜单
        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 剪切ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 前进ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 后退ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 属性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 直线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 矩形ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 椭圆ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 条码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文本ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 属性ToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem 粘贴ToolStripMenuItem;
        /// <summary>
        /// Handlers reach items by index, following the AddRange order in InitializeComponent: 4 is
        /// paste, 8 is redo and 9 is undo. Inserting items ahead of these shifts them.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 设置标签ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //初始化组件
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.设置标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.剪切ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.前进ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.后退ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.属性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.直线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矩形ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.椭圆ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.条码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.属性ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置标签ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.复制ToolStripMenuItem,
            this.剪切ToolStripMenuItem,
            this.粘贴ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.删除ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.前进ToolStripMenuItem,
            this.后退ToolStripMenuItem,
            this.退出ToolStripMenuItem,
            this.属性ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.属性ToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 232);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 设置标签ToolStripMenuItem
            // 
            this.设置标签ToolStripMenuItem.Name = "设置标签ToolStripMenuItem";
            this.设置标签ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.设置标签ToolStripMenuItem.Text = "标签设置";
            this.设置标签ToolStripMenuItem.Click += new System.EventHandler(this.设置标签ToolStripMenuItem_Click_1);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(169, 6);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.复制ToolStripMenuItem_Click);
            // 
            // 剪切ToolStripMenuItem
            // 
            this.剪切ToolStripMenuItem.Name = "剪切ToolStripMenuItem";
            this.剪切ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.剪切ToolStripMenuItem.Text = "剪切";
            this.剪切ToolStripMenuItem.Click += new System.EventHandler(this.剪切ToolStripMenuItem_Click);
            // 
            // 粘贴ToolStripMenuItem
            // 
            this.粘贴ToolStripMenuItem.Enabled = false;
            this.粘贴ToolStripMenuItem.Name = "粘贴ToolStripMenuItem";
            this.粘贴ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.粘贴ToolStripMenuItem.Text = "粘贴";
            this.粘贴ToolStripMenuItem.Click += new System.EventHandler(this.粘贴ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(169, 6);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.删除ToolStripMenuItem.Text = "删除当前选择图元";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(169, 6);
            // 
            // 前进ToolStripMenuItem
            // 
            this.前进ToolStripMenuItem.Name = "前进ToolStripMenuItem";
            this.前进ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.前进ToolStripMenuItem.Text = "重做";
            this.前进ToolStripMenuItem.Click += new System.EventHandler(this.前进ToolStripMenuItem_Click);
            // 
            // 后退ToolStripMenuItem
            // 
            this.后退ToolStripMenuItem.Name = "后退ToolStripMenuItem";
            this.后退ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.后退ToolStripMenuItem.Text = "撤销";
            this.后退ToolStripMenuItem.Click += new System.EventHandler(this.后退ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(169, 6);
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click_1);
            // 
            // 属性ToolStripMenuItem
            // 
            this.属性ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.直线ToolStripMenuItem,
            this.矩形ToolStripMenuItem,
            this.椭圆ToolStripMenuItem,
            this.条码ToolStripMenuItem,
            this.文本ToolStripMenuItem});
            this.属性ToolStripMenuItem.Name = "属性ToolStripMenuItem";
            this.属性ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.属性ToolStripMenuItem.Text = "新建图元";
            // 
            // 直线ToolStripMenuItem
            // 
            this.直线ToolStripMenuItem.Name = "直线ToolStripMenuItem";
            this.直线ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.直线ToolStripMenuItem.Text = "直线";
            this.直线ToolStripMenuItem.Click += new System.EventHandler(this.直线ToolStripMenuItem_Click_1);
            // 
            // 矩形ToolStripMenuItem
            // 
            this.矩形ToolStripMenuItem.Name = "矩形ToolStripMenuItem";
            this.矩形ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.矩形ToolStripMenuItem.Text = "矩形";
            this.矩形ToolStripMenuItem.Click += new System.EventHandler(this.矩形ToolStripMenuItem_Click_1);
            // 
            // 椭圆ToolStripMenuItem
            // 
            this.椭圆ToolStripMenuItem.Name = "椭圆ToolStripMenuItem";
            this.椭圆ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.椭圆ToolStripMenuItem.Text = "椭圆";
            this.椭圆ToolStripMenuItem.Click += new System.EventHandler(this.椭圆ToolStripMenuItem_Click_1);
            // 
            // 条码ToolStripMenuItem
            // 
            this.条码ToolStripMenuItem.Name = "条码ToolStripMenuItem";
            this.条码ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.条码ToolStripMenuItem.Text = "条码";
            this.条码ToolStripMenuItem.Click += new System.EventHandler(this.条码ToolStripMenuItem_Click_1);
            // 
            // 文本ToolStripMenuItem
            // 
            this.文本ToolStripMenuItem.Name = "文本ToolStripMenuItem";
            this.文本ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.文本ToolStripMenuItem.Text = "文本";
            this.文本ToolStripMenuItem.Click += new System.EventHandler(this.文本ToolStripMenuItem_Click_1);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(169, 6);
            // 
            // 属性ToolStripMenuItem1
            // 
            this.属性ToolStripMenuItem1.Name = "属性ToolStripMenuItem1";
            this.属性ToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.属性ToolStripMenuItem1.Text = "当前选择图元属性";
            this.属性ToolStripMenuItem1.Click += new System.EventHandler(this.属性ToolStripMenuItem1_Click_1);
            // 
            // CsMainDrawBoard
            // 
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.Gray;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "CsMainDrawBoard";
            this.Size = new System.Drawing.Size(598, 339);
            this.Load += new System.EventHandler(this.CsMainDrawBoard_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CsMainDrawBoard_Paint);
            this.DoubleClick += new System.EventHandler(this.CsMainDrawBoard_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CsMainDrawBoard_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CsMainDrawBoard_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CsMainDrawBoard_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CsMainDrawBoard_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CsMainDrawBoard_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CsMainDrawBoard_MouseUp);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region 事件委托
        /// <summary>
        /// The empty handlers attached in the constructor keep these events non-null, so they are
        /// raised directly.
        /// </summary>
        public event OptionChanged optionChanged;
        public event ObjectSelected objectSelected;
        #endregion
        #region     PenWidth+ForMm
        /// <summary>
        /// Reads 0.1 and ignores writes when nothing is selected. Ctrl+B adds 1.0 through this
        /// property.
        /// </summary>
        public float PenWidth//作为onselectedObject事件数据传出
        {
            get
            { if (sPaintBoard.SelectedElement != null) return sPaintBoard.SelectedElement.penWidth; else return 0.1f; }
            set
            { if (sPaintBoard.SelectedElement != null) sPaintBoard.SelectedElement.penWidth = value; }
        }
        public int ForMMs
        {
            set { ForMM = value; }
            get { return ForMM; }
        }
        #endregion
        /// <summary>
        /// Write-only. It swaps the board without repainting and without resetting PaintStatus,
        /// ModifyOption or PaintOption.
        /// </summary>
        public CsPaintBoard MyDrawBoard
        {
            set { this.sPaintBoard = value; }
        }
        /// <summary>
        /// Moves each selected element by its centre X minus the label centre. The label centre is
        /// the converted label width × 5, half of the ×10 scaling DrawBackBmp applies. For example,
        /// width 60 gives 300, so an element spanning 100–200 is passed 150 − 300 = −150.
        /// AllElementSet receives the same delta for each element.
        /// </summary>
        public void DoLableHorCent()
        {
            ctrpress = true;
            if (sPaintBoard.SelectedElement != null)
            {

                int labelCenterX = (ConVT.iPInchConvertToMm(MyCsPrint.csprint.LabelWidth)) * 5;
                foreach (CsEleBase o in sPaintBoard.getSelectedList())
                {
                    o.MoveElement((o.Start_X + o.End_X) / 2 - labelCenterX, 0);
                    sPaintBoard.AllElementSet.MoveElement((o.Start_X + o.End_X) / 2 - labelCenterX, 0);
                }
            }
            ctrpress = false;
            this.DoReFresh(true);

        }
        /// <summary>
        /// The vertical counterpart, using the label height × 5 and each element's centre Y.
        /// </summary>
        public void DoLableVerCent()
        {
            ctrpress = true;
            if (sPaintBoard.SelectedElement != null)
            {

                int labelCenterY = (ConVT.iPInchConvertToMm(MyCsPrint.csprint.LabelHeight)) * 5;
                foreach (CsEleBase o in sPaintBoard.getSelectedList())
                {
                    o.MoveElement(0, (o.End_Y + o.Start_Y) / 2 - labelCenterY);
                    sPaintBoard.AllElementSet.MoveElement(0, (o.End_Y + o.Start_Y) / 2 - labelCenterY);
                }
            }
            ctrpress = false;
            this.DoReFresh(true);

        }
        /// <summary>
        /// Centring against each other within the selection is done by the board; this only wraps
        /// the call in ctrpress and repaints.
        /// </summary>
        public void DoHorCent()
        {
            ctrpress = true;
            sPaintBoard.DoHorCent(sPaintBoard.getSelectedList());
            ctrpress = false;
            DoReFresh(true);
        }
        public void DoVerCent()
        {
            ctrpress = true;
            sPaintBoard.DoVerCent(sPaintBoard.getSelectedList());
            ctrpress = false;
            DoReFresh(true);
        }
        #region 热键事件
        private void 设置标签ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            MyCsPrint.ShowDialog();
        }
        /// <summary>
        /// Handles WM_HOTKEY ids 101 to 104 as paste, copy, cut and undo, the same ids ForCHandle
        /// unregisters. Every message, handled or not, then goes on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_HOTKEY = 0x0312;//窗口消息――热键
            switch (m.Msg)
            {

                case WM_HOTKEY:
                    // For WM_HOTKEY the WParam carries the id given when the hot key was
                    // registered.
                    switch (m.WParam.ToInt32())
                    {

                        case 101:    //粘贴
                            this.DoPasteSelected();

                            break;
                        case 102:    //复制
                            this.DoCopySelected();


                            break;
                        case 103:    //剪切
                            this.DoCutSelected();
                            break;
                        case 104:    //撤销
                            this.DoUndo();
                            break;

                    }
                    break;
            }

            base.WndProc(ref m);

        }

        private void CsMainDrawBoard_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Ctrl shortcuts match only when KeyData is exactly Control plus the letter, so
        /// Ctrl+Shift+S does not save. After any key, ctrpress reflects whether Control alone is
        /// held, and the view is redrawn.
        /// </summary>
        private void CsMainDrawBoard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.S | Keys.Control))
            {
                try
                {
                    // The first save shows a dialog; later saves write to filePath directly.
                    if (this.DoSaveLabel() != null)
                    {
                    }

                }
                catch
                {
                }
            }
            else if (e.KeyData == (Keys.P | Keys.Control))
            {
                // Ctrl+P opens the print wizard, while Ctrl+R below only builds the preview list.
                this.print();
            }
            else if (e.KeyData == (Keys.A | Keys.Control))
            {
                selectall();
            }
            else if (e.KeyData == (Keys.R | Keys.Control))
            {
                this.printView();
            }
            else if (e.KeyData == (Keys.B | Keys.Control))
            {
                PenWidth += 1.0f;
            }
            else if (e.KeyData == (Keys.V | Keys.Control))//粘贴
            {
                this.DoPasteSelected();
            }
            else if (e.KeyData == (Keys.C | Keys.Control))//复制
            {
                this.DoCopySelected();
            }
            else if (e.KeyData == (Keys.X | Keys.Control))//剪切
            {
                this.DoCutSelected();
            }
            else if (e.KeyData == (Keys.Z | Keys.Control))//撤销
            {
                this.DoUndo();
            }
            if (Control.ModifierKeys == Keys.Control)
            {
                ctrpress = true;
            }
            else
            {
                ctrpress = false;
            }
            DoReFresh(true);
        }
        
        /// <summary>
        /// Arrow keys act on release, moving each selected element by ForMM with ctrpress held
        /// true. Up passes +ForMM on Y and Left passes +ForMM on X, the same sign MouseMove
        /// produces from start minus current when dragging up or left.
        /// </summary>
        private void CsMainDrawBoard_KeyUp(object sender, KeyEventArgs e)
        {
            ctrpress = true;
            ArrayList aList = this.sPaintBoard.getSelectedList();
            switch (e.KeyCode)
            {
                case Keys.Up:
                    foreach (Object o in aList)
                    {
                        CsEleBase t = (CsEleBase)o;
                        if (t.IsSelected)
                        {
                            t.MoveElement(0, ForMM);
                            sPaintBoard.AllElementSet.MoveElement(0, ForMM);
                        }
                    }
                    break;
                case Keys.Down:
                    foreach (Object o in aList)
                    {
                        CsEleBase t = (CsEleBase)o;
                        if (t.IsSelected)
                        {
                            t.MoveElement(0, -ForMM);
                            sPaintBoard.AllElementSet.MoveElement(0, -ForMM);
                        }
                    }
                    break;
                case Keys.Left:
                    foreach (Object o in aList)
                    {
                        CsEleBase t = (CsEleBase)o;
                        if (t.IsSelected)
                        {
                            t.MoveElement(ForMM, 0);
                            sPaintBoard.AllElementSet.MoveElement(ForMM, 0);
                        }
                    }
                    break;
                case Keys.Right:
                    foreach (Object o in aList)
                    {
                        CsEleBase t = (CsEleBase)o;
                        if (t.IsSelected)
                        {
                            t.MoveElement(-ForMM, 0);
                            sPaintBoard.AllElementSet.MoveElement(-ForMM, 0);
                        }
                    }
                    break;
                // Delete also acts on release and removes the selection.
                case Keys.Delete:
                    DoDeleteSelected();
                    break;
                default:
                    break;
            }
            ctrpress = false;
            DoReFresh(true);
        }
        #endregion


        #region 菜单按键命令

        /// <summary>
        /// Enables the paste item, index 4, once a copy has been taken.
        /// </summary>
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoCopySelected();
            this.contextMenuStrip1.Items[4].Enabled = true;

        }


        private void 剪切ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoCutSelected();
            this.contextMenuStrip1.Items[4].Enabled = true;
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoDeleteSelected();
            
        }

        /// <summary>
        /// After redo or undo, items 8 (redo) and 9 (undo) are enabled according to the board's new
        /// state.
        /// </summary>
        private void 前进ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoRedo();
            this.contextMenuStrip1.Items[8].Enabled = this.GetRedoEnabled();
            this.contextMenuStrip1.Items[9].Enabled = this.GetUndoEnabled();

        }

        private void 后退ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoUndo();
            this.contextMenuStrip1.Items[8].Enabled = this.GetRedoEnabled();
            this.contextMenuStrip1.Items[9].Enabled = this.GetUndoEnabled();

        }

        /// <summary>
        /// Runs every time the menu opens, so the redo and undo items always reflect the current
        /// history.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.contextMenuStrip1.Items[8].Enabled = this.GetRedoEnabled();
            this.contextMenuStrip1.Items[9].Enabled = this.GetUndoEnabled();
        }

        /// <summary>
        /// Marks every element in SList as selected and then deletes the selection, which empties
        /// the label.
        /// </summary>
        private void 清除所有内容ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (CsEleBase c in sPaintBoard.SList)
            {
                c.IsSelected = true;
            }
            this.DoDeleteSelected();
        }
        /// <summary>
        /// Ends the whole application, not just this control.
        /// </summary>
        private void 退出ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void 粘贴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoPasteSelected();
        }

        /// <summary>
        /// Behaves like a double click, except that with nothing selected it opens the print wizard
        /// instead of the label settings.
        /// </summary>
        private void 属性ToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            switch (PaintOption)
            {
                case OnPaintOption.Null:

                    if (sPaintBoard.SelectedElement != null)
                    {

                        ForCHandle(this.Handle);

                        sPaintBoard.SelectedElement.ShowEle();

                        ForHandle(this.Handle);

                    }
                    else
                        this.print();

                    PaintStatus = OnPaintStatus.Null;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// These menu items set the field directly, so optionChanged is not raised here. MouseUp
        /// still resets the tool through SetPaintOption after drawing.
        /// </summary>
        private void 直线ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.PaintOption = OnPaintOption.Line;
        }

        private void 矩形ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.PaintOption = OnPaintOption.Rect;
        }

        private void 椭圆ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.PaintOption = OnPaintOption.Ellipse;
        }

        private void 条码ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.PaintOption = OnPaintOption.BarCodeBox;
        }

        private void 文本ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.PaintOption = OnPaintOption.TextBox;
        }
        #endregion
        #endregion
        #region  PropertyProvider
        private void FakeOptionChange(Object sender, OptionEventArgs e) { }

        private void FakeObjectSelected(Object sender, PropertyEventArgs e) { }
        #endregion
        public CsEleBase GetCurrentEle()
        {
            return sPaintBoard.SelectedElement;
        }
        /// <summary>
        /// Needs a selected element, because SelectedElement is used without a check; the hot keys
        /// are unregistered while the editor is open.
        /// </summary>
        public void ShowCurrentEle()
        {
            ForCHandle(this.Handle);
            sPaintBoard.SelectedElement.ShowEle();
            ForHandle(this.Handle);
        }

        public void ShowMyPrintConfig()
        {

            this.MyCsPrint.ShowDialog();
        }

        #region   外部传入数据
        /// <summary>
        /// The printer label that opens the status string built by GetExeS.
        /// </summary>
        public string GetPrintName()
        {
            return "打印机：" + MyCsPrint.csprint.PrinterName + "   ";
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        public string GetRtf()
        {
            if (sPaintBoard.SelectedElement != null)
                return sPaintBoard.SelectedElement.rtf;
            else
                return null;
        }

        /// <summary>
        /// For text boxes the font is written through a CsEleText cast, so the member declared on
        /// CsEleText is the one set; fontChecked is stored only on text boxes. The control repaints
        /// even when nothing is selected.
        /// </summary>
        public void SetRtf(string rtf, Font MyFont, bool fontChecked)
        {
            if (this.sPaintBoard.SelectedElement != null)
            {
                this.sPaintBoard.SelectedElement.rtf = rtf;
                this.sPaintBoard.SelectedElement.IsMons = false;
                if (sPaintBoard.SelectedElement.ElementType == OnPaintOption.TextBox)
                {
                    ((CsEleText)(sPaintBoard.SelectedElement)).EFont = MyFont;
                }
                else
                    sPaintBoard.SelectedElement.EFont = MyFont;
                if (sPaintBoard.SelectedElement.ElementType == OnPaintOption.TextBox)
                {
                    ((CsEleText)(sPaintBoard.SelectedElement)).ISFontDown = fontChecked;
                }
            }
            DoReFresh(true);
        }
        #endregion
        #region     //对外接口
        public void ForHandle(IntPtr Handle)
        {
            // No system-wide hot keys: ctrl+v/c/x/z reach CsMainDrawBoard_KeyDown and the arrows
            // CsMainDrawBoard_KeyUp only while the board has the focus, and other programs keep them.
        }

        /// <summary>
        /// Unregisters ids 101 to 108 from the given window. Any exception, for example for an id
        /// that was never registered, is ignored.
        /// </summary>
        public void ForCHandle(IntPtr Handle)
        {
            try
            {
                HotKey.UnregisterHotKey(Handle, 101);
                HotKey.UnregisterHotKey(Handle, 102);
                HotKey.UnregisterHotKey(Handle, 103);
                HotKey.UnregisterHotKey(Handle, 104);
                HotKey.UnregisterHotKey(Handle, 105);
                HotKey.UnregisterHotKey(Handle, 106);
                HotKey.UnregisterHotKey(Handle, 107);
                HotKey.UnregisterHotKey(Handle, 108);
            }
            catch
            {
            }
        }
        #endregion

        private void CsMainDrawBoard_Load(object sender, EventArgs e)
        {
        }


 
        /// <summary>
        /// Shows the data form modally. Unless it was disposed, the board's current table is
        /// deleted and the form's grid is copied cell by cell into MyData, then GetStrTable
        /// rebuilds the board's table from it. Any error is shown as a message.
        /// </summary>
        public void DataConnect()
        {
            if (DataFrm == null || DataFrm.IsDisposed)
            {
                DataFrm = new FormDataSource();
            }
            DataFrm.ShowDialog();
            if (!DataFrm.IsDisposed)
            {
                try
                {
                    sPaintBoard.DeleteStrTable();//先删除当前表格
                    this.MyData.RowCount = DataFrm.dataGridView1.RowCount;
                    this.MyData.ColumnCount = DataFrm.dataGridView1.ColumnCount;
                    for (int col = 0; col < DataFrm.dataGridView1.ColumnCount; col++)
                    {
                        MyData.Columns[col].HeaderText = DataFrm.dataGridView1.Columns[col].HeaderText;
                    }
                    for (int row = 0; row < DataFrm.dataGridView1.RowCount; row++)
                        for (int col = 0; col < DataFrm.dataGridView1.ColumnCount; col++)
                            MyData[col, row].Value = DataFrm.dataGridView1[col, row].Value;
                    GetStrTable();
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }
        /// <summary>
        /// 删除存在的文本表格
        /// </summary>
        public void DeleteStrTable()
        {
            sPaintBoard.DeleteStrTable();
        }
        /// <summary>
        /// strData is indexed [column, row], with row 0 holding the headers, so grid row j goes to
        /// row j + 1 and the grid's last row has no slot. For example, 3 columns × 5 rows gives
        /// strData[3,5], with grid rows 0–3 in rows 1–4.
        /// </summary>
        public void GetStrTable()
        {
            int i, j;
            sPaintBoard.SegName = new string[MyData.ColumnCount];
            sPaintBoard.strData = new string[MyData.ColumnCount, MyData.RowCount];
            for (i = 0; i < MyData.ColumnCount; i++)          //保存表头（名字）
            {
                sPaintBoard.strData[i, 0] = MyData.Columns[i].HeaderText;
                sPaintBoard.SegName[i] = MyData.Columns[i].HeaderText;
            }
            for (j = 0; j < MyData.RowCount - 1; j++)           //保存数据(保存除最后一行外其余行）
            {
                for (i = 0; i < MyData.ColumnCount; i++)
                    sPaintBoard.strData[i, j + 1] = Convert.ToString(MyData[i, j].Value);
            }
            // Runs only after both arrays are filled, so the elements receive the new field names.
            sPaintBoard.AddSegNameToEle();
        }
        #region     //print
        /// <summary>
        /// havelist is cleared first and then holds GetPrintImage's result; is_view marks the build
        /// as a preview.
        /// </summary>
        public void printView()
        {
            this.sPaintBoard.havelist = false;
            this.sPaintBoard.is_view = true;
            this.sPaintBoard.havelist=this.GetPrintImage();
        }
        public void print()
        {
            this.formprintwizard.ShowDialog();

        }
        /// <summary>
        /// Does nothing unless p is true. When it is, the board's print flag marks the list build
        /// for printing.
        /// </summary>
        public void print(bool p)
        {
            if (p == true)
            {
                this.sPaintBoard.havelist = false;
                this.sPaintBoard.print = true;
                this.sPaintBoard.havelist=this.GetPrintImage();
            }
        }
        /// <summary>
        /// 创建圆角矩形区域
        /// </summary>
        /// <param name="rect">用来创建圆角矩形区域的矩形区域</param>
        /// <param name="arcRadius">圆弧半径</param>
        /// <returns>创建好的圆角矩形区域</returns>
        public GraphicsPath CreateRoundPath(Rectangle rect, int arcRadius)
        {
            // AddArc takes the size of the arc's bounding square, which is twice the radius; for
            // example, radius 20 gives 40 × 40 arc boxes.
            arcRadius *= 2;

            GraphicsPath returnGP = new GraphicsPath();

            // A zero width or height gives an empty path, so DrawBackBmp then draws and fills
            // nothing for the label.
            if (rect.Width == 0 || rect.Height == 0)
                return returnGP;

            // The corners run clockwise from the top-left (start 180°), through the top-right
            // (−90°) and bottom-right (0°), to the bottom-left (90°), each sweeping 90° and joined
            // by the edges. CloseFigure joins the last point back to the first.
            returnGP.AddArc(rect.Left, rect.Top, arcRadius, arcRadius, 180, 90);
            returnGP.AddLine(new Point(rect.Left + arcRadius, rect.Top),
                new Point(rect.Right - arcRadius, rect.Top));

            returnGP.AddArc(rect.Right - arcRadius, rect.Top, arcRadius, arcRadius, -90, 90);
            returnGP.AddLine(new Point(rect.Right, rect.Top + arcRadius),
                new Point(rect.Right, rect.Bottom - arcRadius));

            returnGP.AddArc(rect.Right - arcRadius, rect.Bottom - arcRadius, arcRadius, arcRadius, 0, 90);
            returnGP.AddLine(new Point(rect.Right - arcRadius, rect.Bottom),
                new Point(rect.Left + arcRadius, rect.Bottom));

            returnGP.AddArc(rect.Left, rect.Bottom - arcRadius, arcRadius, arcRadius, 90, 90);
            returnGP.AddLine(new Point(rect.Left, rect.Bottom - arcRadius),
                new Point(rect.Left, rect.Top + arcRadius));

            returnGP.CloseFigure();

            return returnGP;
        }
        #endregion
        #region     获取选中列表
        /// <summary>
        /// Shows no dialog. It copies the label and paper settings that the save methods stored in
        /// sPaintBoard.saveMyLabelConfig back into MyCsPrint.csprint, so saveMyLabelConfig must be
        /// set.
        /// </summary>
        public void ShowMyPrintConfig(bool isLoad)
        {

            this.MyCsPrint.csprint.LabelDisX = sPaintBoard.saveMyLabelConfig.labelDisX;
            this.MyCsPrint.csprint.LabelDisY = sPaintBoard.saveMyLabelConfig.labelDisY;
            this.MyCsPrint.csprint.LabelHeadTo = sPaintBoard.saveMyLabelConfig.labelHeadTo;
            this.MyCsPrint.csprint.LabelNumX = sPaintBoard.saveMyLabelConfig.labelNumX;
            this.MyCsPrint.csprint.LabelNumY = sPaintBoard.saveMyLabelConfig.labelNumY;
            this.MyCsPrint.csprint.LabelRadius = sPaintBoard.saveMyLabelConfig.labelRadius;
            this.MyCsPrint.csprint.LabelShapeType = sPaintBoard.saveMyLabelConfig.labelShape;
            this.MyCsPrint.csprint.MyName = sPaintBoard.saveMyLabelConfig.myName;
            this.MyCsPrint.csprint.NumOfEveryLabel = sPaintBoard.saveMyLabelConfig.numOfEveryLabel;
            this.MyCsPrint.csprint.PaperBottom = sPaintBoard.saveMyLabelConfig.paperBottom;
            this.MyCsPrint.csprint.PaperRight = sPaintBoard.saveMyLabelConfig.paperRight;
            this.MyCsPrint.csprint.PaperTop = sPaintBoard.saveMyLabelConfig.paperTop;
            this.MyCsPrint.csprint.PaperLeft = sPaintBoard.saveMyLabelConfig.paperLeft;
            this.MyCsPrint.csprint.PaperWidth = sPaintBoard.saveMyLabelConfig.paperWidth;
            this.MyCsPrint.csprint.PaperHeight = sPaintBoard.saveMyLabelConfig.paperHeight;
            this.MyCsPrint.csprint.PaperName = sPaintBoard.saveMyLabelConfig.paperName;
            this.MyCsPrint.csprint.PaperY = sPaintBoard.saveMyLabelConfig.paperY;
        }
        /// <summary>
        /// One instance is reused by every GetExeS call, so each caller receives the same object
        /// and sees later changes to it.
        /// </summary>
        ElePenARtf ExeS = new ElePenARtf();
        /// <summary>
        /// Builds a status line with the printer, the element type, position and size in mm
        /// (coordinates divided by 10) and the rotation. Start_X is an int, so integer division
        /// truncates: for example, 255 shows as 25mm.
        /// </summary>
        public ElePenARtf GetExeS()
        {
            string str = null;
            if (sPaintBoard.SelectedElement != null)
            {
                OnPaintOption o = sPaintBoard.SelectedElement.ElementType;
                string fontSize;
                str = "X:" + sPaintBoard.SelectedElement.Start_X / 10 + "mm  Y:" + sPaintBoard.SelectedElement.Start_Y / 10 + "mm  宽：" +
                        sPaintBoard.SelectedElement.Width / 10 + "mm  高：" + sPaintBoard.SelectedElement.Height / 10 + "mm  角度" + sPaintBoard.SelectedElement.RotationAngle + "度   ";
                ExeS.Type = sPaintBoard.SelectedElement.ElementType;
                if (o == OnPaintOption.TextBox)
                {
                    // The font size of a text box is read by loading its rtf into the static
                    // CsEleBase.SA_M and taking the size of its SelectionFont.
                    CsEleBase.SA_M.Rtf = sPaintBoard.SelectedElement.rtf;
                    fontSize = CsEleBase.SA_M.SelectionFont.Size.ToString();
                    str = "文本框  " + str + "字体高度:" + fontSize;
                }
                else if (o == OnPaintOption.BarCodeBox)
                    str = "条码框  " + str + "宽高比：" + ((sPaintBoard.SelectedElement.Width) / sPaintBoard.SelectedElement.Height).ToString();
                else if (o == OnPaintOption.Line)
                    str = "直线  " + str + "线宽：" + sPaintBoard.SelectedElement.penWidth.ToString() + "mm";
                else if (o == OnPaintOption.Ellipse)
                    str = "椭圆  " + str + "线宽：" + sPaintBoard.SelectedElement.penWidth.ToString() + "mm";
                else if (o == OnPaintOption.Rect)
                    str = "矩形  " + str + "线宽：" + sPaintBoard.SelectedElement.penWidth.ToString() + "mm";
                else if (o == OnPaintOption.ImgBox)
                    str = "图片  " + str;
                else
                {
                    // Any other type is labelled as a group and reported as Line, so Type always
                    // holds one of the shape values listed above.
                    str = "组  " + str;
                    ExeS.Type = OnPaintOption.Line;
                }
                str = this.GetPrintName() + str;
                this.ExeS.ExeS = str;
                this.ExeS.rtf = this.sPaintBoard.SelectedElement.rtf;
                this.ExeS.PenColor = this.sPaintBoard.SelectedElement.penColor;
                this.ExeS.FillColor = this.sPaintBoard.SelectedElement.fillColor;
                if (this.sPaintBoard.SelectedElement.ElementType == OnPaintOption.TextBox)
                {
                    this.ExeS.Efont = ((CsEleText)this.sPaintBoard.SelectedElement).EFont;
                }
                else
                    this.ExeS.Efont = this.sPaintBoard.SelectedElement.EFont;
            }
            else
            {
                // With nothing selected, only the printer text and Type Null are set; rtf, colours
                // and font keep the values of the last selected element.
                str = this.GetPrintName();
                this.ExeS.ExeS = str;
                this.ExeS.Type = OnPaintOption.Null;
            }
            return this.ExeS;
        }
        #endregion
    }
}
