/*
 * Keeps a label design as an ordered element list and edits it: grid-snapped new boxes, click and
 * rubber-band selection, moving, aligning, layering, grouping, copy and paste, and undo/redo
 * records written by StoreDo. In the design view DrawUnselected and DrawAllElement together paint
 * each element once, with text and barcode content composed from fixed text, serial numbers, a
 * data table, time and date. GetList starts printing: it counts the labels, then a generator
 * thread (GetLabel) renders them in batches into the print settings' image lists and hands each
 * round to a print thread. Is_Print, numOfLabel and ImgSource are shared by these threads and
 * drawing, and PrintThreadFun resets them at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;

namespace TelmeNex
{
		/// <summary>
		/// The whole board is serialized, including its element list, data table and layout
		/// snapshot. Fields marked NonSerialized (undo buffer, print form, threads, rich text
		/// boxes) come back null after deserialization and are not rebuilt by any constructor, so
		/// AfterLoad must recreate the undo buffer and DrawUnselected recreates its text boxes on
		/// demand.
		/// </summary>
		[ Serializable]
        public class CsPaintBoard //画板
        {
            /// <summary>
            /// Snapshot of the print layout stored with the design; nothing in this class assigns
            /// it, it is built elsewhere from a CsPrint through the nested class's constructor.
            /// </summary>
            public SaveMyLabelConfig saveMyLabelConfig;
            /// <summary>
            /// Zero until the print branch of DrawUnselected has cloned the current image element's
            /// original picture into bitscreem; it goes back to zero after each image element and
            /// in PrintThreadFun, so every image element gets its own clone.
            /// </summary>
            public int ImgSource = 0;
            /// <summary>
            /// Holds the clone of an image element's design picture while a data-driven picture is
            /// swapped in for one label, and is written back afterwards.
            /// </summary>
            private Bitmap bitscreem=null;
            /// <summary>
            /// Zero-based index of the label now being generated: serial numbers are read at index
            /// numOfLabel and data rows at numOfLabel + 1. GetLabel increments it per label and
            /// PrintThreadFun resets it to 0.
            /// </summary>
            public int numOfLabel = 0;
            /// <summary>
            /// Number of labels a print run produces, worked out in GetList; 1 when there is
            /// neither a data table nor a serial source.
            /// </summary>
            public int times = 1;
            /// <summary>
            /// Switches DrawUnselected to its print branch, which substitutes real serial, data and
            /// picture values. Set by GetList and cleared by PrintThreadFun, or by GetList itself
            /// when the control field check fails.
            /// </summary>
            public bool Is_Print = false;
            /// <summary>
            /// Index of the data field whose value in each row gives how many copies of that label
            /// are made; -1 means one copy per label.
            /// </summary>
            public int ControlSeg = -1;
            /// <summary>
            /// Data table indexed as [field, row]. The design view shows row 0, and printing reads
            /// rows 1 onward, so a table with N rows in its second dimension yields N - 1 labels.
            /// </summary>
            public string[,] strData;
            /// <summary>
            /// Field names, handed to elements when they are created and by AddSegNameToEle;
            /// cleared together with strData.
            /// </summary>
            public string[] SegName;
            /// <summary>
            /// Scratch holder for the last serial list generated, reused by GetList for counting
            /// and by DrawUnselected for lookup.
            /// </summary>
            private  List<string> Serialresult;

            /// <summary>
            /// Pen and fill settings copied into each new rectangle, line, ellipse or image box
            /// when it is created; changing them later does not alter existing elements.
            /// </summary>
            public Color PenColor = Color.Black;
            public float PenWidth = 0.1f;
            public bool IsFilled = false;
            public Color FillColor = Color.Black;
            /// <summary>
            /// Grid step passed to every selected element by FitToGrid.
            /// </summary>
            public int LabelSnapSize;

            /// <summary>
            /// Element list in paint order: index 0 is painted first and so lies behind, the last
            /// entry lies on top. Hit testing in DoSelectElement picks the last match for the same
            /// reason.
            /// </summary>
            public ArrayList SList;
            /// <summary>
            /// Handle frame drawn around the selection; it is built from SelectedElement only, and
            /// is drawn only while at least one element is selected.
            /// </summary>
            public CsHandleSetSelect AllElementSet;
            /// <summary>
            /// The element most recently selected, pasted or created; layer changes act on it
            /// alone, even when several elements carry IsSelected.
            /// </summary>
            public CsEleBase SelectedElement;

            /// <summary>
            /// Minimum width and height for new boxes: an end point not more than this far past the
            /// start is moved to exactly start + 10.
            /// </summary>
            public int MinDsitanceWithPoints = 10;



            /// <summary>
            /// Undo history. It is recreated, not cleared, by initUndoBuff, grouping and
            /// ungrouping, so each of these drops every earlier undo and redo step.
            /// </summary>
            [ NonSerialized]
            private CsUndoBuffer undoB;
            /// <summary>
            /// Static, so it is shared by every board: elements copied on one board can be pasted
            /// into another. It holds references to the original elements, and the copy is taken at
            /// paste time.
            /// </summary>
            public static ArrayList MyCopyList = new ArrayList();
            /// <summary>
            /// Static off-screen bitmap and Graphics shared by all boards; new text, image and
            /// barcode elements are drawn once onto it at zoom 1 and 96 DPI before they are added,
            /// and the result is never shown.
            /// </summary>
            private static Bitmap T = new Bitmap(1024, 768);
            private static Graphics G = System.Drawing.Graphics.FromImage(T);
            
            /// <summary>
            /// Print form that owns the CsPrint settings and image lists; stored by GetList for the
            /// worker threads to use.
            /// </summary>
            [ NonSerialized]  private FormLabelWizard MyCsPrint;
            //线程
            [ NonSerialized]  private Thread thrdgetlabel;
            /// <summary>
            /// A Thread object can be started only once, so GetList creates both threads anew for
            /// every run and passes them to csprint.
            /// </summary>
            [ NonSerialized] private Thread thrdprint;

            /// <summary>
            /// Bitmap of the label being rendered; MakeLabelImage replaces it with a new bitmap for
            /// every label.
            /// </summary>
            private Bitmap PrtLabelBmp;
            /// <summary>
            /// Batch size for one round of label images, set in GetList.
            /// </summary>
            private int now = 0;
            /// <summary>
            /// Labels still to render; counts down by now per round and may go negative after the
            /// last round.
            /// </summary>
            private int has = 0;
            /// <summary>
            /// Read by PrintThreadFun: when false, nothing is printed or previewed but the run
            /// state is still reset.
            /// </summary>
            public bool havelist = false;


            /// <summary>
            /// Selects preview instead of printing in PrintThreadFun; reset to false when the
            /// thread ends.
            /// </summary>
            public bool is_view = false;
        
            /// <summary>
            /// Cleared by PrintThreadFun at the end of a run.
            /// </summary>
            public bool print = false;
            /// <summary>
            /// Starts with an empty element list and a fresh undo buffer; every other field keeps
            /// its default until used.
            /// </summary>
            public CsPaintBoard()
            {
                this.SList = new ArrayList();
                this.initUndoBuff();
            }

            //开启撤销缓冲
            public void initUndoBuff()
            {
                // Any previous history is discarded. The constructor and AfterLoad call this;
                // grouping and ungrouping repeat the same construction directly.
                this.undoB = new CsUndoBuffer(20);
            }


            /// <summary>
            /// Field names are dropped only when a data table is present; with strData already
            /// null, SegName is left as it is.
            /// </summary>
            public void DeleteStrTable()
            {
                if (strData != null)
                {
                    strData = null;
                    SegName = null;
                }
            }
            

            /// <summary>
            /// Prepares and launches a print run and returns false only when the control field
            /// check fails. deltaX and deltaY are not used; GetLabel renders at offset 0. The
            /// caller must set havelist and is_view beforehand, because the print thread reads
            /// them.
            /// </summary>
            public bool GetList(FormLabelWizard MyCsPrint, int deltaX, int deltaY)
            {
                
                foreach (CsEleBase s in SList)
                {
                    s.IsSelected = false;
                }
                Is_Print = true;
                //控制字段验证
                if (ControlSeg != -1)
                {
                    try
                    {
                        // Checks that the control field of the current row (row 1 when numOfLabel
                        // is 0) converts to an int. A null data table, a bad index or non-numeric
                        // text all land in the catch, the run is cancelled and Is_Print is
                        // cleared.
                        int copies = Convert.ToInt32(strData[ControlSeg, numOfLabel + 1]);
                    }
                    catch
                    {
                        MessageBox.Show("数据源控制失败，控制字段是否为纯数字");
                        Is_Print = false;
                        return false;
                    
                    }
                }

                //计算times
                int serialstarttime=0;
                int serialstarttime1=0;
                int count;
                // Finds the shortest serial source among text and barcode elements whose
                // MySerialData has segments, counting non-null entries of each generated list.
                // Example: counts 50, 30, 40 leave serialstarttime1 at 30.
                foreach (CsEleBase s in SList)
                {
                    if ((s is CsEleText || s is CsBarcode) && s.MySerialData.NumofSeg!=0)
                    {
                        count = 0;
                        Serialresult = new SerialNumb().SerialNum(s.MySerialData); 
                        foreach (string serial in Serialresult)
                        {
                            if (serial != null)
                                count++;
                        }
                        // serialstarttime only marks that the first count has been taken; it seeds
                        // the minimum from that first element.
                        if (serialstarttime==0) 
                        {
                            serialstarttime1 = count;
                            serialstarttime++;
                        }
                        // A larger count than the current minimum is skipped; an equal or smaller
                        // one becomes the new minimum. A count of 0 pins the minimum at 0, which
                        // the next step treats as no serial source.
                        if (serialstarttime1<count)
                        {
                            continue; 
                        }
                        serialstarttime1 = count;                   
                    }
                }

                // times is the smaller of the data rows (excluding row 0) and the serial minimum.
                // Example: 101 rows give 100 printable labels; with a serial minimum of 30, times
                // is 30. Without either source, one label is made.
                if (strData != null && serialstarttime1 != 0)
                {
                    if ((strData.GetLength(1) - 1) > serialstarttime1)
                    {
                        times = serialstarttime1;
                    }
                    else
                    {
                        times = strData.GetLength(1) - 1;
                    }
                }
                else if (strData != null)
                    times = strData.GetLength(1) - 1;
                else if (serialstarttime1 != 0)
                    times = serialstarttime1;
                else
                    times = 1;                
                // Clears any picture left over from an earlier image swap, so DrawUnselected
                // starts the run with no saved original.
                bitscreem = null;

            
                //调用
                now = 10*MyCsPrint.csprint.LabelNumX * MyCsPrint.csprint.LabelNumY;
                // now, set just above, is ten times LabelNumX × LabelNumY, e.g. 2 × 5 gives 100
                // labels per round; has starts at times and csprint receives the same count so it
                // knows how many labels remain.
                has = times;
                this.MyCsPrint = MyCsPrint;
                MyCsPrint.csprint.has = has;
                // Both references are nulled first, so each condition below is met and new threads
                // are always created.
                thrdgetlabel = null;
                if (thrdgetlabel == null || thrdgetlabel.ThreadState == ThreadState.Stopped)
                {
                    thrdgetlabel = new Thread(new ThreadStart(GetLabel));
                }
                thrdprint = null;
                if (thrdprint == null || thrdprint.ThreadState == ThreadState.Stopped)
                {
                    thrdprint = new Thread(new ThreadStart(PrintThreadFun));
                }
                //传入两个执行线程
                MyCsPrint.csprint.thrdgetlabel = thrdgetlabel;
                // csprint receives both threads; only the generator is started here, and GetLabel
                // starts the print thread once the first round is ready.
                MyCsPrint.csprint.thrdprint = thrdprint;
                if (thrdgetlabel.ThreadState == ThreadState.Unstarted)
                    thrdgetlabel.Start();
                return true;
            }
            /// <summary>
            /// Renders one label with the current numOfLabel into a new bitmap and adds it to
            /// csprint's labelImage and temp lists, once or once per copy. deltaX and deltaY are
            /// converted to device units by csprint before drawing.
            /// </summary>
            private void MakeLabelImage(FormLabelWizard MyCsPrint, int deltaX, int deltaY)
            {

                // Size is LabelWidth/100 × DPI by LabelHeight/100 × DPI pixels, truncated; e.g.
                // 250 at 300 DPI gives 750. When only one resolution gives a nonzero product with
                // the paper width, that resolution is used for both axes.
                if (MyCsPrint.csprint.PaperWidth * MyCsPrint.csprint.Dpi_X!= 0 && MyCsPrint.csprint.PaperHeight * MyCsPrint.csprint.Dpi_Y != 0)
                {
                    PrtLabelBmp = new Bitmap((int)(MyCsPrint.csprint.LabelWidth / 100.0f * MyCsPrint.csprint.Dpi_X), (int)(MyCsPrint.csprint.LabelHeight / 100.0f * MyCsPrint.csprint.Dpi_Y));
                    PrtLabelBmp.SetResolution(MyCsPrint.csprint.Dpi_X, MyCsPrint.csprint.Dpi_Y);
                }
                else if (MyCsPrint.csprint.PaperWidth * MyCsPrint.csprint.Dpi_X != 0)
                {
                    PrtLabelBmp = new Bitmap((int)(MyCsPrint.csprint.LabelWidth / 100.0f * MyCsPrint.csprint.Dpi_X), (int)(MyCsPrint.csprint.LabelHeight / 100.0f * MyCsPrint.csprint.Dpi_X));
                    PrtLabelBmp.SetResolution(MyCsPrint.csprint.Dpi_X, MyCsPrint.csprint.Dpi_X);
                }
                else if (MyCsPrint.csprint.PaperWidth * MyCsPrint.csprint.Dpi_Y != 0)
                {
                    PrtLabelBmp = new Bitmap((int)(MyCsPrint.csprint.LabelWidth / 100.0f * MyCsPrint.csprint.Dpi_Y), (int)(MyCsPrint.csprint.LabelHeight / 100.0f * MyCsPrint.csprint.Dpi_Y));
                    PrtLabelBmp.SetResolution(MyCsPrint.csprint.Dpi_Y, MyCsPrint.csprint.Dpi_Y);
                }
                else
                {
                    // With no usable resolution the label is skipped: nothing is added, but the
                    // caller still increments numOfLabel, so that label's data row is not printed.
                    MessageBox.Show("打印机参数异常，请确保打印机能正常使用！");
                    return;

                }

                Graphics g = Graphics.FromImage(PrtLabelBmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // Zoom is Dpi_X / 2.54 / 100, e.g. 300 DPI gives about 1.181. The lock excludes
                // only code that also locks this board.
                lock (this)//画板重绘与标签生成不同时执行DrawUnselected
                    DrawUnselected(g, MyCsPrint.csprint.ConvertToDev(deltaX), MyCsPrint.csprint.ConvertToDev(deltaY), (MyCsPrint.csprint.Dpi_X / 2.54f / 100.0f), MyCsPrint.csprint.Dpi_X);
                // The same Bitmap object is added to both lists once per copy. Example: a control
                // value of 3 adds it three times to each; 0 adds nothing, so that label produces
                // no image.
                if (ControlSeg != -1)
                {

                    int i = 0;
                    try
                    {
                        while (i < Convert.ToInt32(strData[ControlSeg, numOfLabel + 1]))
                        {
                            MyCsPrint.csprint.labelImage.Add(PrtLabelBmp);
                            MyCsPrint.csprint.temp.Add(PrtLabelBmp);
                            i++;

                        }
                    }
                    catch
                    {
                        // The conversion throws on the first loop test, before any copy is added.
                        // ControlSeg stays -1 for the rest of the run, so this label and all later
                        // ones get one copy.
                        MessageBox.Show("数据源控制失败，控制字段是否为纯数字");
                        ControlSeg = -1;
                    }
                }
                if (ControlSeg == -1)
                {
                    MyCsPrint.csprint.labelImage.Add(PrtLabelBmp);
                    MyCsPrint.csprint.temp.Add(PrtLabelBmp);
                }
                // Only the Graphics is disposed here; the bitmap stays alive in the image lists.
                g.Dispose();
            }
           
            //获取一个视图的数据
            public void GetLabel()
            {
                // Renders labels in rounds of at most now images and coordinates with the print
                // side through csprint: the first round starts the print thread, later rounds call
                // NextRoundReady, and WaitRoundUsed blocks until the printed round has been used.
                while (has >= 0)
                {
                    //创建一个视图的容器，这一步很关键，有了这步才能保证视图的独立性
                    PrtLabelBmp = null;
                    // Old lists are released and new ones created for every round, so the lists
                    // handed over earlier are not written into again; GC.Collect asks for the
                    // previous round's bitmaps to be reclaimed before new ones are allocated.
                    MyCsPrint.csprint.labelImage = null;
                    MyCsPrint.csprint.temp = null;
                    GC.Collect();
                    MyCsPrint.csprint.labelImage = new List<Image>();
                    MyCsPrint.csprint.temp = new List<Image>();
                    GC.Collect();
             
                    // Example: now = 100 and times = 250 render 100, 100 and then 50, leaving has
                    // at 150, 50 and -50. When has equals now exactly, the else branch renders all
                    // of them and has becomes 0.
                    if (has > now)
                    {
                        for (int i = 0; i < now; i++)
                        {
                            MakeLabelImage(MyCsPrint, 0, 0);
                            numOfLabel++;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < has; i++)
                        {
                            MakeLabelImage(MyCsPrint, 0, 0);
                            numOfLabel++;
                        }
                    }
                    // csprint reads the remaining count to tell whether more rounds follow; a
                    // value of zero or less means this was the last round.
                    has -= now;
                    MyCsPrint.csprint.has = has;//发送剩余图纸数量
                    //告诉打印线程该打印了
                    if (thrdprint.ThreadState == ThreadState.Unstarted)
                    {
                        thrdprint.Start();
                    }
                    else
                    {
                        // On later rounds the print thread is already running and is only told
                        // that the new lists are filled.
                        MyCsPrint.csprint.NextRoundReady();
                    }
                    // The loop ends right after the last round is handed over, without waiting, so
                    // numOfLabel and the other run state are left for PrintThreadFun to reset.
                    if (has <= 0)
                        return;
                    //打印线程用完这一轮后再生成下一轮
                    MyCsPrint.csprint.WaitRoundUsed();
                }
            }
            /// <summary>
            /// Runs preview or printing through csprint, then clears the run state so the board
            /// returns to design drawing and the next run starts numbering from label 0.
            /// </summary>
            public void PrintThreadFun()
            {
                if (havelist)
                {
                    if (is_view)
                    {
                        MyCsPrint.csprint.DoPrintPreview();
                    }
                    else
                    {
                        MyCsPrint.csprint.DoPrint();
                    }
                }
                print = false;
                is_view = false;
                Is_Print = false;
                numOfLabel = 0;
                ImgSource = 0;

            }

            /// <summary>
            /// Returns true when the list holds at least one element.
            /// </summary>
            public bool IsEmpty()
            {
                return (this.SList.Count > 0);
            }
            /// <summary>
            /// Must run after deserialization before any undo call, since the undo buffer is not
            /// serialized; each element then runs its own AfterLoad.
            /// </summary>
            public void AfterLoad()
            {
                this.initUndoBuff();

                foreach (CsEleBase sEleTreeNode in this.SList)
                {
                    sEleTreeNode.AfterLoad();
                }
            }
            /// <summary>
            /// Each element in the shared copy list is duplicated, the original is deselected, and
            /// the duplicate is shifted by dx, dy. The selection and handle frame follow each
            /// duplicate in turn, so the last one ends up selected.
            /// </summary>
            public void PasteSelectedElement(int dx, int dy)
            {
                ArrayList tempList = new ArrayList();
                foreach (CsEleBase e2 in MyCopyList)
                {
                    CsEleBase e3 = e2.CopyElementFromCurrent();
                    e2.IsSelected = false;
                    e3.MoveElement(dx, dy);
                    tempList.Add(e3);
                    this.AllElementSet = new CsHandleSetSelect(e3);
                    this.SelectedElement = e3;
                    this.SelectedElement.EndModify();
                }
                // Duplicates are appended on top of the paint order, each recorded as an insert so
                // undo removes it again.
                foreach (CsEleBase e3 in tempList)
                {
                    SList.Add(e3);
                    StoreDo("I", e3);
                }
            }
            /// <summary>
            /// Selected elements are collected first because removing from SList while enumerating
            /// it would make the ArrayList enumerator throw. Undo adds a deleted element back at
            /// the end, that is on top, not at its old layer.
            /// </summary>
            public void DeleteSelectedElement()//删除
            {

                ArrayList tempList = new ArrayList();
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        tempList.Add(e1);

                    }
                }
                if (this.SelectedElement != null)
                {
                    this.SelectedElement = null;
                    this.AllElementSet = null;
                }

                foreach (CsEleBase e1 in tempList)
                {
                    this.SList.Remove(e1);
                    StoreDo("D", e1);//把删除操作存储到撤销缓存
                }
            }
            /// <summary>
            /// Sets IsLocked on every selected element; what a lock blocks is decided by the
            /// element code.
            /// </summary>
            public void LockSelectedElement()//锁定图形
            {
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        e1.IsLocked = true;
                    }
                }
            }
            public void DeLockSelectedElement()//解除锁定
            {
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        e1.IsLocked = false;
                    }
                }
            }
            /// <summary>
            /// The selected elements leave SList and come back as one CsEleGroup appended on top.
            /// The group becomes the selection, and the undo buffer is replaced, so grouping cannot
            /// be undone and all earlier history is lost.
            /// </summary>
            public void GroupSelectedElement()//群组
            {

                ArrayList tempList = new ArrayList();
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        tempList.Add(e1);
                    }
                }
                if (this.SelectedElement != null)
                {
                    this.SelectedElement = null;
                    this.AllElementSet = null;
                }

                foreach (CsEleBase e1 in tempList)
                {
                    this.SList.Remove(e1);
                }
                CsEleGroup e2 = new CsEleGroup(tempList);
                this.SList.Add(e2);
                this.AllElementSet = new CsHandleSetSelect(e2);
                this.SelectedElement = e2;
                this.SelectedElement.BackupElementForUndo();
                undoB = new CsUndoBuffer(20);
            }
            /// <summary>
            /// Every selected group is replaced by its members, appended on top in the order
            /// deCsEleGroup returns them; selected elements for which it returns null stay as they
            /// are. The selection is cleared, and undo history is reset only when a group was
            /// actually split.
            /// </summary>
            public void deGroupSelected()//解除
            {

                ArrayList tempList = new ArrayList();
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        tempList.Add(e1);
                    }
                }
                if (this.SelectedElement != null)
                {
                    this.SelectedElement = null;
                    this.AllElementSet = null;
                }
                bool changed = false;

                ArrayList ugroup = new ArrayList();
                foreach (CsEleBase e1 in tempList)
                {
                    ugroup = e1.deCsEleGroup();
                    if (ugroup != null)
                    {

                        foreach (CsEleBase e2 in ugroup)
                        {
                            this.SList.Add(e2);
                        }
                        SList.Remove(e1);
                        changed = true;
                    }
                }
                if (changed)
                {
                    undoB = new CsUndoBuffer(20);
                }

            }
            /// <summary>
            /// Moves only elements with IsSelected; the handle frame is not moved here.
            /// </summary>
            public void MoveElement(int dx, int dy)
            {
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        e1.MoveElement(dx, dy);
                    }
                }
            }
            /// <summary>
            /// Each selected element snaps itself using LabelSnapSize; with nothing selected,
            /// nothing changes.
            /// </summary>
            public void FitToGrid()
            {

                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        e1.FitToGrid(LabelSnapSize);
                    }
                }
            }
            /// <summary>
            /// Commits each selected element's edit and records it as an update. Grouped elements
            /// are committed but not recorded, so their edits cannot be undone one by one.
            /// </summary>
            public void EndModify()
            {
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        e1.EndModify();//把selected的基本图元固化
                        if (!e1.IsGrouped)
                            StoreDo("U", e1);
                    }
                }
            }


            /// <summary>
            /// Both checks need undoB, which is null after deserialization until AfterLoad runs.
            /// </summary>
            public bool UndoEnabled()
            {
                return undoB.unDoable();
            }

            public bool RedoEnabled()
            {
                return undoB.unRedoable();
            }


            /// <summary>
            /// Records one step: objRef is the live element, newE a copy of its current state and
            /// oldE a copy of the backup taken at the previous record or selection, null when there
            /// was none. The backup is refreshed last, so the next update starts from this state.
            /// </summary>
            public void StoreDo(string option, CsEleBase e)
            { 

                //针对基本图元，记录对当前对象的操作,option为操作类型
                CsEleBase e1 = null;
                if (e.ElementBackupForUndo != null)
                    e1 = e.ElementBackupForUndo.CopyElementFromCurrent();
                CsEleBase e2 = e.CopyElementFromCurrent();
                //上面两行的e1,e2中也含有上面变化了的moveto状态信息
                //copyElementFromCurrent父类的方法，是用序列化来实现的
                CsUndo u = new CsUndo(e, e2, e1, option);
                //以上为新定义的操作状态
                undoB.AddToBuffer(u);//放入undo缓冲区中
                e.ElementBackupForUndo = e.CopyElementFromCurrent();//备份正在操作的对象

            }


            /// <summary>
            /// Takes the latest step from the buffer and reverses it: an update copies the old
            /// state back into the live element, an insert removes it, and a delete re-adds it at
            /// the end of the list. An unknown op string changes nothing.
            /// </summary>
            public void Undo()
            {
                CsUndo lastOP = (CsUndo)undoB.Undo();
                if (lastOP != null)
                {
                    switch (lastOP.op)
                    {
                        case "U":
                            lastOP.objRef.CopyElementFrom(lastOP.oldE);
                            break;
                        case "I":
                            this.SList.Remove(lastOP.objRef);
                            break;
                        case "D":
                            this.SList.Add(lastOP.objRef);
                            break;
                    }

                }
            }

            /// <summary>
            /// Replays the next step: an update copies the saved new state, an insert re-adds at
            /// the end, a delete removes. Nothing happens when the buffer has no step to redo.
            /// </summary>
            public void Redo()
            {

                CsUndo nextOperate = (CsUndo)undoB.Redo();
                if (nextOperate != null)
                {
                    switch (nextOperate.op)
                    {
                        case "U":
                            nextOperate.objRef.CopyElementFrom(nextOperate.newE);
                            break;
                        case "I":
                            this.SList.Add(nextOperate.objRef);
                            break;
                        case "D":
                            this.SList.Remove(nextOperate.objRef);
                            break;
                    }
                }
            }


            private int NumSelectedElement()
            {
                int k = 0;
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        k++;

                    }
                } return k;
            }
            /// <summary>
            /// The array is sized by a first pass over SList and filled in list order by a second
            /// pass.
            /// </summary>
            public CsEleBase[] getSelectedArray()
            {
                CsEleBase[] e = new CsEleBase[NumSelectedElement()];
                int k = 0;
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        e[k] = e1;
                        k++;
                    }

                }
                return e;
            }
            public ArrayList getSelectedList()
            {

                ArrayList tempList = new ArrayList();
                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        tempList.Add(e1);

                    }

                }
                return tempList;
            }
            /// <summary>
            /// Replaces the shared copy list with references to the selected elements; they are
            /// duplicated only when pasted.
            /// </summary>
            public void getCopyList()
            {
                MyCopyList.Clear();
                foreach (CsEleBase e1 in SList)
                {
                    if (e1.IsSelected)
                    {

                        MyCopyList.Add(e1);
                    }

                }

            }
            /// <summary>
            /// Appends the given elements on top without recording undo steps or changing the
            /// selection.
            /// </summary>
            public void setList(ArrayList L)
            {
                foreach (CsEleBase e1 in L)
                {
                    SList.Add(e1);
                }
            }

            /// <summary>
            /// Moving the element to the end of SList makes it paint last, so it lies on top of all
            /// others.
            /// </summary>
            public void ToFrontLayer()//切换元素层次
            {
                CsEleBase e;
                if (this.SelectedElement != null)
                {
                    e = this.SelectedElement;
                    this.SList.Remove(e);
                    this.SList.Add(e);
                }
            }
            /// <summary>
            /// Inserting at index 0 makes it paint first, behind everything; the selection is
            /// cleared afterwards, unlike ToFrontLayer.
            /// </summary>
            public void ToBackLayer()
            {
                CsEleBase e;

                if (this.SelectedElement != null)
                {
                    e = this.SelectedElement;
                    this.SList.Remove(e);
                    this.SList.Insert(0, e);
                    ClearSelecectFlag();
                }
            }


            public void ClearSelecectFlag()
            {
                foreach (CsEleBase e1 in this.SList)
                    e1.IsSelected = false;
                SelectedElement = null;
                AllElementSet = null;
            }

            /// <summary>
            /// Paints every element in list order, then the handle frame when at least one element
            /// is selected and a frame exists.
            /// </summary>
            public void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
            {//全部重绘图元

                bool p = false;

                foreach (CsEleBase e1 in this.SList)
                {
                    e1.DrawElement(g, dx, dy, zoom, P_DPI);
                    if (e1.IsSelected) p = true;
                }
                //如果选中图元，绘制虚线框
                if (p)
                    if (AllElementSet != null)
                        AllElementSet.DrawElement(g, dx, dy, zoom, P_DPI);



            }


            /// <summary>
            /// Helper boxes used only to turn element RTF into plain text and back. The design box
            /// is kept between calls; the print box is disposed at the end of every print pass.
            /// </summary>
            [ NonSerialized] RichTextBox nptempRichTextBox;
            [ NonSerialized] RichTextBox ptempRichTextBox;
            private string[] nptext;
            private string[] ptext;
            /// <summary>
            /// Paints elements, composing text and barcode content from MyDataSub.lbItems first and
            /// restoring the stored RTF afterwards. In design mode it skips selected shapes, which
            /// DrawAllElement paints, while printing paints everything with real serial, data and
            /// picture values for label numOfLabel.
            /// </summary>
            public void DrawUnselected(Graphics g, int dx, int dy, float zoom, int P_DPI)
            {

                CsEleBase e1;
                string savestring;
                string tempstr;
                int num;
                if (Is_Print == false)   //不是打印时机的预览解析
                {
                    if (nptempRichTextBox == null)
                    {
                        nptempRichTextBox = new RichTextBox();//为了分段不直接画图了，创建一个textbox提取信息
                    }
                    // Sets the scale on the caller's Graphics and does not restore it.
                    g.PageScale = 10;
                    foreach (object o1 in this.SList)
                    {
                        e1 = (CsEleBase)o1;
                        savestring = "";
                        if (e1 is CsEleText || e1 is CsBarcode)//是文本对象则进行解析
                        {
                            if (e1 is CsEleText)
                            {
                                nptempRichTextBox.Rtf = ((CsEleText)e1).rtf;
                            }
                            else
                            {
                                nptempRichTextBox.Rtf = ((CsBarcode)e1).rtf;
                            }
                            savestring = nptempRichTextBox.Text;
                            nptext = null;
                            nptext = new string[6];
                            tempstr = "";
                            // Each item appends its slot to the result. An item not matched by the
                            // switch, or a database item with no data table, stops the loop and
                            // uses the element's whole stored text instead. Example: text "ABC"
                            // with 常规 then 序列号 gives "ABC序列号".
                            foreach (string x in e1.MyDataSub.lbItems)
                            {
                                num = -1;
                                switch (x)
                                {
                                    case "常规":
                                        num = 0;
                                        if (e1 is CsBarcode)
                                        {
                                            // For a barcode only the first of 常规, 序列号 and 数据库
                                            // fills its slot; later ones leave theirs null, and
                                            // adding null to the result adds nothing.
                                            if (nptext[1] != null || nptext[2] != null)
                                            { }
                                            else
                                                nptext[0] = nptempRichTextBox.Text;//无序列号无数据库时条码才显示
                                        }
                                        else
                                            nptext[0] = nptempRichTextBox.Text;
                                        break;
                                    // Text elements show the literal 序列号 here as a placeholder;
                                    // barcodes show their own text.
                                    case "序列号":
                                        num = 1;
                                        if (e1 is CsBarcode)
                                        {
                                            if (nptext[0] != null || nptext[2] != null)
                                            { }
                                            else
                                                nptext[1] = nptempRichTextBox.Text;
                                        }
                                        else
                                            nptext[1] = "序列号";
                                        break;

                                    case "数据库":
                                        if (strData == null)
                                        {
                                            break;
                                        }
                                        num = 2;
                                        // With no field chosen the slot gets the stored text, for
                                        // barcodes as well. A text element with a field shows that
                                        // field's row 0 value; a barcode with a field shows its
                                        // stored text, and only when no earlier slot is set.
                                        if (e1.MyDataSub.SegIndex == -1)//无选择数据段则输出原字符串
                                            nptext[2] = nptempRichTextBox.Text;
                                        if (e1 is CsBarcode)
                                        {
                                            if (nptext[0] == null && nptext[1] == null)
                                                nptext[2] = nptext[2] = nptempRichTextBox.Text;//无序列号和常规文本清空的时候条码才显示
                                        }
                                        else if (e1.MyDataSub.SegIndex != -1)
                                            nptext[2] = strData[e1.MyDataSub.SegIndex, 0];
                                        break;
                                    // The time is filled once and then kept on the element, so
                                    // later redraws show the same time. It is filled only when no
                                    // 常规 slot came before; otherwise an empty TimeString adds
                                    // nothing.
                                    case "时间":
                                        num = 3;
                                        if (nptext[0] == null)
                                        {
                                            if (e1.MyDataSub.TimeString == null || e1.MyDataSub.TimeString == "")
                                                e1.MyDataSub.TimeString = DateTime.Now.ToLongTimeString();
                                        }
                                        nptext[3] = e1.MyDataSub.TimeString;
                                        break;
                                    // Like the time, the date is taken once and kept on the
                                    // element.
                                    case "日期":
                                        num = 4;
                                        if (e1.MyDataSub.DateString == null || e1.MyDataSub.DateString == "")
                                            e1.MyDataSub.DateString = DateTime.Now.ToLongDateString();
                                        nptext[4] = e1.MyDataSub.DateString;
                                        break;
                                    case "":
                                        num = 5;
                                        nptext[5] = "";
                                        break;
                                }
                                if (num == -1)
                                {
                                    tempstr = nptempRichTextBox.Text;
                                    break;
                                }
                                tempstr =tempstr+nptext[num];
                            }
                            // The composed text replaces the element's RTF only for drawing; the
                            // code after drawing restores it.
                            nptempRichTextBox.Text = tempstr;
                            if (e1 is CsEleText)
                            {
                                ((CsEleText)e1).rtf = nptempRichTextBox.Rtf;
                            }
                            else
                            {
                                ((CsBarcode)e1).rtf = nptempRichTextBox.Rtf;
                            }
                        }
                        // Selected text and barcodes are painted here, while other selected
                        // elements are left to DrawAllElement.
                        if (e1.IsSelected == false)
                            e1.DrawElement(g, dx, dy, zoom, P_DPI);//画图元
                        else
                        {
                            if (e1 is CsEleText || e1 is CsBarcode)//是文本则显示
                                e1.DrawElement(g, dx, dy, zoom, P_DPI);
                        }
                        //还原数据
                        if (e1 is CsEleText)
                        {
                            // Text elements are restored to their saved text unless the composed
                            // text is exactly 时间 or 日期, in which case it is kept. Barcodes are not
                            // restored in this branch.
                            if (nptempRichTextBox.Text == "时间" || nptempRichTextBox.Text == "日期")
                            {
                                ((CsEleText)e1).rtf = nptempRichTextBox.Rtf;
                            }
                            else
                            {
                                nptempRichTextBox.Text = savestring;
                                ((CsEleText)e1).rtf = nptempRichTextBox.Rtf;
                            }
                        }
                    }
                }
                else
                {
                    if (ptempRichTextBox == null)
                        ptempRichTextBox = new RichTextBox();//为了分段不直接画图了，创建一个textbox提取信息
                    // This branch paints every element, selected or not, with values for label
                    // numOfLabel.
                    g.PageScale = 10;
                    foreach (object o1 in this.SList)
                    {
                        e1 = (CsEleBase)o1;
                        savestring = "";
                        if (e1 is CsEleText || e1 is CsBarcode)//是文本对象则进行解析
                        {
                            if (e1 is CsEleText)
                            {
                                ptempRichTextBox.Rtf = ((CsEleText)e1).rtf;
                            }
                            else
                            {
                                ptempRichTextBox.Rtf = ((CsBarcode)e1).rtf;
                            }
                            savestring = ptempRichTextBox.Text;
                            ptext = new string[6];
                            tempstr = "";
                            foreach (string x in e1.MyDataSub.lbItems)
                            {
                                num = -1;
                                switch (x)
                                {
                                    case "常规":
                                        num = 0;
                                        ptext[0] = ptempRichTextBox.Text;
                                        break;
                                    case "序列号":
                                        num = 1;
                                        Serialresult = null;
                                        // The serial list is generated again for each element on
                                        // each label and indexed by numOfLabel.
                                        Serialresult = new SerialNumb().SerialNum(e1.MySerialData);//从第一个开始获取
                                        ptext[1] = Serialresult[numOfLabel];
                                        break;
                                    case "数据库":
                                        if (strData != null)
                                        {
                                            num = 2;
                                            if (e1.MyDataSub.SegIndex == -1)
                                                e1.MyDataSub.SegIndex = 0;
                                            ptext[2] = strData[e1.MyDataSub.SegIndex, numOfLabel + 1];
                                        }
                                        break;
                                    // As in design mode, a time or date once taken stays on the
                                    // element for every later label.
                                    case "时间":
                                        num = 3;
                                        if (e1.MyDataSub.TimeString == null || e1.MyDataSub.TimeString == "")
                                            e1.MyDataSub.TimeString = DateTime.Now.ToLongTimeString();
                                        ptext[3] = e1.MyDataSub.TimeString;
                                        break;
                                    case "日期":
                                        num = 4;
                                        if (e1.MyDataSub.DateString == null || e1.MyDataSub.DateString == "")
                                            e1.MyDataSub.DateString = DateTime.Now.ToLongDateString();
                                        ptext[4] = e1.MyDataSub.DateString;
                                        break;
                                    case "":
                                        num = 5;
                                        ptext[5] = "";
                                        break;
                                }
                                if (num == -1)
                                {
                                    tempstr = ptempRichTextBox.Text;
                                    break;
                                }
                                tempstr = tempstr + ptext[num];
                            }
                            ptempRichTextBox.Text = tempstr;
                            if (e1 is CsEleText)
                            {
                                ((CsEleText)e1).rtf = ptempRichTextBox.Rtf;
                            }
                            else
                            {
                                ((CsBarcode)e1).rtf = ptempRichTextBox.Rtf;
                            }
                        }
                        if (e1 is CsEleImg)
                        {
                            // Runs exactly once per image element because ImgSource is incremented
                            // inside; the clone is what gets restored after drawing.
                            while (ImgSource == 0)
                            {

                                bitscreem = (Bitmap)((CsEleImg)e1).img.Clone();//保存原格式，仅执行一次
                                ImgSource++;

                            }                   //图片数据库装载
                            // The file name comes from the data row and is resolved against the
                            // application's start folder. A missing file, a null table or a field
                            // index of -1 all land in the catch; only Data-type pictures are then
                            // set to null, others keep their design picture.
                            if (((CsEleImg)e1).imgType == Filetype.Data || e1.MyDataSub.SegIndex != -1)
                            {
                                try
                                {
                                    ((CsEleImg)e1).img = (Bitmap)Bitmap.FromFile(System.IO.Path.Combine(Application.StartupPath, strData[e1.MyDataSub.SegIndex, numOfLabel + 1]));

                                }
                                catch
                                {
                                    if (((CsEleImg)e1).imgType == Filetype.Data)
                                    {
                                        ((CsEleImg)e1).img = null;
                                    }
                                }
                            }
                            else
                            {


                            }

                        }
                        // A data picture that did not load (img null) is left out; CsEleImg would
                        // draw the picture it drew last, the previous label's.
                        if (!(e1 is CsEleImg) || ((CsEleImg)e1).img != null)
                            e1.DrawElement(g, dx, dy, zoom, P_DPI);
                        //还原数据
                        if (e1 is CsEleText)
                        {
                            // Text and barcodes go back to their saved plain text, which is
                            // rebuilt into RTF by the box.
                            ptempRichTextBox.Text = savestring;
                            ((CsEleText)e1).rtf = ptempRichTextBox.Rtf;
                        }
                        if (e1 is CsBarcode)
                        {
                            ptempRichTextBox.Text = savestring;
                            ((CsBarcode)e1).rtf = ptempRichTextBox.Rtf;
                        }
                        // The original picture is put back and the saved clone cleared, so the
                        // next image element clones its own.
                        if (e1 is CsEleImg)
                        {
                            ((CsEleImg)e1).img = bitscreem;
                            bitscreem = null;
                            ImgSource = 0;
                        }
                    }
                    // The print box is disposed after each pass; the next label creates a new one.
                    ptempRichTextBox.Dispose();
                    ptempRichTextBox = null;
                }
            }

            /// <summary>
            /// Paints the unselected elements at offset 0; together with the matching
            /// DrawAllElement overload every element is painted once.
            /// </summary>
            public void DrawUnselected(Graphics g, float zoom, int P_DPI)
            {//全部重绘图元

                g.PageScale = 10;
                foreach (CsEleBase e1 in SList)
                {
                    if (e1.IsSelected == false)
                        e1.DrawElement(g, 0, 0, zoom, P_DPI);
                }

            }

            /// <summary>
            /// Complements the design branch of DrawUnselected: selected text and barcodes are
            /// skipped here because that method already painted them, while the handle frame is
            /// still drawn.
            /// </summary>
            public void DrawAllElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
            {//全部重绘图元

                bool p = false;

                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        if (e1 is CsEleText || e1 is CsBarcode)
                        { }
                        else
                        {
                            e1.DrawElement(g, dx, dy, zoom, P_DPI);
                        }
                        p = true;

                    }

                }
                //如果选中图元，绘制虚线框
                if (p)
                    if (AllElementSet != null)
                        AllElementSet.DrawElement(g, dx, dy, zoom, P_DPI);
            }
            /// <summary>
            /// Paints the selected elements, text included, at offset 0, then the handle frame.
            /// </summary>
            public void DrawAllElement(Graphics g, float zoom, int P_DPI)
            {//全部重绘图元

                bool p = false;

                foreach (CsEleBase e1 in this.SList)
                {
                    if (e1.IsSelected)
                    {
                        e1.DrawElement(g, 0, 0, zoom, P_DPI);
                        p = true;

                    }
                }
                //如果选中图元，绘制虚线框
                if (p)
                    if (AllElementSet != null)
                        AllElementSet.DrawElement(g, 0, 0, zoom, P_DPI);
            }
            /// <summary>
            /// Every element gets a reference to the same SegName array, so later changes to its
            /// entries are seen by all of them.
            /// </summary>
            public void AddSegNameToEle()
            {
                foreach (CsEleBase e1 in SList)
                {
                    e1.segName = SegName;
                }
            }
            /// <summary>
            /// Coordinates snap down to multiples of 10 by integer division: 57 becomes 50, and -15
            /// becomes -10 since division truncates toward zero.
            /// </summary>
            public void AddRectToList(int x, int y, int x1, int y1)
            {
                x = 10 * (x / 10);
                y = 10 * (y / 10);
                x1 = 10 * (x1 / 10);
                y1 = 10 * (y1 / 10);
                // Enforces the minimum size. Example: x = 50, x1 = 55 snaps to 50, which is not
                // past 60, so x1 becomes 60. A right-to-left drag such as x = 100, x1 = 40 also
                // becomes x1 = 110.
                if (!(x1 - this.MinDsitanceWithPoints > x))
                    x1 = x + this.MinDsitanceWithPoints;
                if (!(y1 - this.MinDsitanceWithPoints > y))
                    y1 = y + this.MinDsitanceWithPoints;
                ClearSelecectFlag();
                CsEleRect e1 = new CsEleRect(x, y, x1, y1);
                e1.penColor = PenColor;
                e1.penWidth = PenWidth;
                e1.fillColor = FillColor;
                e1.filled = IsFilled;
                SList.Add(e1);

                // The insert is recorded before the element is selected and backed up, so undo
                // removes the new box again.
                StoreDo("I", e1);
                AllElementSet = new CsHandleSetSelect(e1);
                SelectedElement = e1;
                this.SelectedElement.BackupElementForUndo();

            }
            /// <summary>
            /// Lines snap to the grid but have no minimum length, so both ends may fall on the same
            /// point.
            /// </summary>
            public void AddLineToList(int x, int y, int x1, int y1)
            {
                x = 10 * (x / 10);
                y = 10 * (y / 10);
                x1 = 10 * (x1 / 10);
                y1 = 10 * (y1 / 10);
                ClearSelecectFlag();
                CsEleLine e1 = new CsEleLine(x, y, x1, y1);
                e1.penColor = PenColor;
                e1.penWidth = PenWidth;
                SList.Add(e1);

                StoreDo("I", e1);
                AllElementSet = new CsHandleSetSelect(e1);
                SelectedElement = e1;
                this.SelectedElement.BackupElementForUndo();

            }
            public void AddTextBoxToList(int x, int y, int x1, int y1)
            {
                x = 10 * (x / 10);
                y = 10 * (y / 10);
                x1 = 10 * (x1 / 10);
                y1 = 10 * (y1 / 10);
                if (!(x1 - this.MinDsitanceWithPoints > x))
                    x1 = x + this.MinDsitanceWithPoints;
                if (!(y1 - this.MinDsitanceWithPoints > y))
                    y1 = y + this.MinDsitanceWithPoints;
                ClearSelecectFlag();
                CsEleText e1 = new CsEleText(x, y, x1, y1);
                e1.segName = SegName;
                // ShowEle lets the user edit the new element; when it comes back cancelled nothing
                // is added or recorded, and the flag is cleared so the element could be shown
                // again.
                e1.ShowEle();
                if (e1.IsCanceled == false)
                {
                    // Drawn once onto the shared off-screen bitmap before being added to the list.
                    e1.DrawElement(G, 0, 0, 1, 96);
                    SList.Add(e1);
               
                    StoreDo("I", e1);
                    AllElementSet = new CsHandleSetSelect(e1);
                    SelectedElement = e1;
                    this.SelectedElement.BackupElementForUndo();
                }
                else
                {
                    e1.IsCanceled = false;
                }
            }
            /// <summary>
            /// Same flow as the text box: snap, minimum size, edit dialog, and the element is added
            /// only if not cancelled.
            /// </summary>
            public void AddImgBoxToList(int x, int y, int x1, int y1)
            {
                x = 10 * (x / 10);
                y = 10 * (y / 10);
                x1 = 10 * (x1 / 10);
                y1 = 10 * (y1 / 10);
                if (!(x1 - this.MinDsitanceWithPoints > x))
                    x1 = x + this.MinDsitanceWithPoints;
                if (!(y1 - this.MinDsitanceWithPoints > y))
                    y1 = y + this.MinDsitanceWithPoints;
                ClearSelecectFlag();
                CsEleImg e1 = new CsEleImg(x, y, x1, y1);
                e1.penColor = PenColor;
                e1.penWidth = PenWidth;
                e1.segName = SegName;
                e1.ShowEle();
                if (e1.IsCanceled == false)
                {
                    e1.DrawElement(G, 0, 0, 1, 96);
                    SList.Add(e1);

                    StoreDo("I", e1);
                    AllElementSet = new CsHandleSetSelect(e1);
                    SelectedElement = e1;
                    this.SelectedElement.BackupElementForUndo();
                }
            }
            /// <summary>
            /// Barcode boxes follow the text box flow, including the shared off-screen draw before
            /// adding.
            /// </summary>
            public void AddLabelBoxToList(int x, int y, int x1, int y1)
            {
                x = 10 * (x / 10);
                y = 10 * (y / 10);
                x1 = 10 * (x1 / 10);
                y1 = 10 * (y1 / 10);
                if (!(x1 - this.MinDsitanceWithPoints > x))
                    x1 = x + this.MinDsitanceWithPoints;
                if (!(y1 - this.MinDsitanceWithPoints > y))
                    y1 = y + this.MinDsitanceWithPoints;
                ClearSelecectFlag();
                CsBarcode e1 = new CsBarcode(x, y, x1, y1);
                e1.segName = SegName;
                e1.ShowEle();
                if (e1.IsCanceled == false)
                {
                    e1.DrawElement(G, 0, 0, 1, 96);
                    SList.Add(e1);

                    StoreDo("I", e1);
                    AllElementSet = new CsHandleSetSelect(e1);
                    SelectedElement = e1;
                    this.SelectedElement.BackupElementForUndo();
                }
            }
            /// <summary>
            /// Ellipses are built like rectangles: snapped, given the minimum size and the current
            /// pen and fill.
            /// </summary>
            public void AddEllipseToList(int x, int y, int x1, int y1)
            {
                x = 10 * (x / 10);
                y = 10 * (y / 10);
                x1 = 10 * (x1 / 10);
                y1 = 10 * (y1 / 10);
                if (!(x1 - this.MinDsitanceWithPoints > x))
                    x1 = x + this.MinDsitanceWithPoints;
                if (!(y1 - this.MinDsitanceWithPoints > y))
                    y1 = y + this.MinDsitanceWithPoints;
                ClearSelecectFlag();
                CsEleEllipse e1 = new CsEleEllipse(x, y, x1, y1);
                e1.penColor = PenColor;
                e1.penWidth = PenWidth;
                e1.fillColor = FillColor;
                e1.filled = IsFilled;
                SList.Add(e1);

                StoreDo("I", e1);
                AllElementSet = new CsHandleSetSelect(e1);
                SelectedElement = e1;
                this.SelectedElement.BackupElementForUndo();

            }




            /// <summary>
            /// Click selection: without the Ctrl flag every element is deselected first, while with
            /// it earlier selections stay. The last element containing the point, which is the
            /// topmost painted, becomes SelectedElement.
            /// </summary>
            public void DoSelectElement(int x, int y)//选中图元
            {

                this.AllElementSet = null;
                this.SelectedElement = null;

                foreach (CsEleBase e1 in SList)
                {
                    if (CsMainDrawBoard.ctrpress == false)//多选
                    {
                        e1.IsSelected = false;
                    }
                    if (e1.IsContained(x, y))
                    {
                        this.SelectedElement = e1;
                    }
                }
                if (this.SelectedElement != null)
                {

                    this.SelectedElement.IsSelected = true;
                    // The backup taken on selection is the old state that the next EndModify
                    // records for undo.
                    this.SelectedElement.BackupElementForUndo();
                    this.AllElementSet = new CsHandleSetSelect(this.SelectedElement);//选取图元，绘制描框
                }

            }

            /// <summary>
            /// Rubber-band selection: every element is deselected, then each whose box touches or
            /// overlaps the rectangle is selected and backed up. The rectangle is not normalized,
            /// so Start_X_Op ≤ endX and Start_Y_Op ≤ endY are required.
            /// </summary>
            public void multiBackupElementForUndo(int Start_X_Op, int Start_Y_Op, int endX, int endY)//套索矩形选取图元
            {
                this.AllElementSet = null;
                this.SelectedElement = null;

                foreach (CsEleBase e1 in SList)
                {
                    e1.IsSelected = false;

                    int BoxSX0 = e1.Start_X;
                    int BoxEX0 = e1.End_X;
                    int BoxSY0 = e1.Start_Y;
                    int BoxEY0 = e1.End_Y;
                    int tempxy = 0;
                    // Element corners may be stored in either order, so they are swapped into min
                    // and max before testing.
                    if (BoxSX0 > BoxEX0)
                    {
                        tempxy = BoxSX0;
                        BoxSX0 = BoxEX0;
                        BoxEX0 = tempxy;
                    }
                    if (BoxSY0 > BoxEY0)
                    {
                        tempxy = BoxSY0;
                        BoxSY0 = BoxEY0;
                        BoxEY0 = tempxy;
                    }



                    // Edges that only touch count as a hit. Example: box 20..60 and rectangle
                    // 50..100 overlap because 20 ≤ 100 and 60 ≥ 50.
                    if ((BoxSX0 <= endX) && (BoxEX0 >= Start_X_Op) && (BoxSY0 <= endY) && (BoxEY0 >= Start_Y_Op))//矩形相交为框选
                    {

                        this.SelectedElement = e1;
                        e1.IsSelected = true;
                        this.SelectedElement.BackupElementForUndo();
                    }
                }
                // The handle frame wraps only the last element selected, although several may
                // carry IsSelected.
                if (this.SelectedElement != null)
                {

                    this.AllElementSet = new CsHandleSetSelect(this.SelectedElement);
                }
            }

            //对齐图元
            public void DoLeftAlign(ArrayList a)
            {
                // a[0] is the reference; every other element, and the handle frame with it, is
                // shifted by d. Elements already on the reference edge give d = 0 and are skipped.
                // AllElementSet must exist when any shift happens.
                int count = a.Count;
                int d;
                for (int i = 1; i < count; i++)
                {
                    d = ((CsEleBase)a[i]).Start_X - ((CsEleBase)a[0]).Start_X;
                    if (d != 0)
                    {
                        ((CsEleBase)a[i]).MoveElement(d, 0);
                        AllElementSet.MoveElement(d, 0);
                    }
                }
            }

            /// <summary>
            /// d is the reference right edge minus the element's right edge, e.g. 100 - 80 = 20,
            /// and the element is moved by -d.
            /// </summary>
            public void DoRightAlign(ArrayList a)
            {
                int count = a.Count;
                int d;
                for (int i = 1; i < count; i++)
                {
                    d = ((CsEleBase)a[0]).End_X - ((CsEleBase)a[i]).End_X;
                    if (d != 0)
                    {
                        ((CsEleBase)a[i]).MoveElement(-d, 0);
                        AllElementSet.MoveElement(-d, 0);
                    }
                }
            }

            /// <summary>
            /// Vertical counterpart of DoLeftAlign, using the top coordinate Start_Y.
            /// </summary>
            public void DoUpAlign(ArrayList a)
            {
                int count = a.Count;
                int d;
                for (int i = 1; i < count; i++)
                {
                    d = ((CsEleBase)a[i]).Start_Y - ((CsEleBase)a[0]).Start_Y;
                    if (d != 0)
                    {
                        ((CsEleBase)a[i]).MoveElement(0, d);
                        AllElementSet.MoveElement(0, d);
                    }
                }
            }


            /// <summary>
            /// d compares the bottom coordinate End_Y of the reference with each element's, as
            /// DoRightAlign does for End_X.
            /// </summary>
            public void DoDownAlign(ArrayList a)
            {
                int count = a.Count;
                int d;
                for (int i = 1; i < count; i++)
                {
                    d = ((CsEleBase)a[0]).End_Y - ((CsEleBase)a[i]).End_Y;
                    if (d != 0)
                    {
                        ((CsEleBase)a[i]).MoveElement(0, -d);
                        AllElementSet.MoveElement(0, -d);
                    }
                }
            }


            public void DoHorCent(ArrayList a)
            {
                int count = a.Count;
                int d;
                for (int i = 1; i < count; i++)
                {
                    // Sums of start and end stand for twice the centre, so d / 2 is the centre
                    // offset. Integer division truncates: d = 5 gives 2, so odd differences leave
                    // one unit.
                    d = ((CsEleBase)a[0]).End_Y + ((CsEleBase)a[0]).Start_Y - ((CsEleBase)a[i]).End_Y - ((CsEleBase)a[i]).Start_Y;
                    if (d != 0)
                    {
                        ((CsEleBase)a[i]).MoveElement(0, -d / 2);
                        AllElementSet.MoveElement(0, -d / 2);
                    }
                }
            }

            public void DoVerCent(ArrayList a)
            {
                int count = a.Count;
                int d;
                for (int i = 1; i < count; i++)
                {
                    // Horizontal centre offset, computed the same way from the X coordinates.
                    d = ((CsEleBase)a[0]).End_X + ((CsEleBase)a[0]).Start_X - ((CsEleBase)a[i]).End_X - ((CsEleBase)a[i]).Start_X;
                    if (d != 0)
                    {
                        ((CsEleBase)a[i]).MoveElement(-d / 2, 0);
                        AllElementSet.MoveElement(-d / 2, 0);
                    }
                }
            }

            /// <summary>
            /// Plain serializable copy of the CsPrint layout values; later changes to the CsPrint
            /// are not reflected in it.
            /// </summary>
            [ Serializable]
            public class SaveMyLabelConfig
            {
                public int labelDisX;
                public int labelDisY;
                public LabelHeadTo labelHeadTo;
                public int labelNumX;
                public int labelNumY;
                public float labelRadius;
                public LabelShape labelShape;
                public string myName;
                public int numOfEveryLabel;
                public string paperName;
                public int paperBottom;
                public int paperTop;
                public int paperRight;
                public int paperLeft;
                public int paperWidth;
                public int paperHeight;
                public bool paperY;
                /// <summary>
                /// Each field is taken from the matching CsPrint property at construction.
                /// </summary>
                public SaveMyLabelConfig(CsPrint csprint)
                {
                    labelDisX = csprint.LabelDisX;
                    labelDisY = csprint.LabelDisY; ;
                    labelHeadTo = csprint.LabelHeadTo;
                    labelNumX = csprint.LabelNumX;
                    labelNumY = csprint.LabelNumY;
                    labelRadius = csprint.LabelRadius;
                    labelShape = csprint.LabelShapeType;
                    myName = csprint.MyName;
                    numOfEveryLabel = csprint.NumOfEveryLabel;
                    paperName = csprint.PaperName;
                    paperBottom = csprint.PaperBottom;
                    paperTop = csprint.PaperTop;
                    paperRight = csprint.PaperRight;
                    paperLeft = csprint.PaperLeft;
                    paperWidth = csprint.PaperWidth;
                    paperHeight = csprint.PaperHeight;
                    paperY = csprint.PaperY;
                }
            }
        }
}
