/*
 * Tests that drive the label and print wizards on a TestBoard and check the label geometry CsPrint
 * derives from paper size, margins, gaps and counts. They also check how docToPrint_PrintPage lays
 * label images out over pages and what SerialNumb generates from serial segments. Print tests take
 * a snapshot of ~/PDF with Pdfs before printing, so NewPdf can pick out the one file the job adds.
 * They then read that file back with pdfinfo, or with pdftoppm and ZXing to decode the QR code on
 * each page. Results are read only after the print threads thrdgetlabel and thrdprint are joined
 * or polled to their end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TelmeNex;
using Xunit;

namespace TelmeNex.Tests
{
    public class PrintTests
    {
        [Fact]
        public void LabelWizardChangesTheLabelOnTheBoard()
        {
            TestBoard board = new TestBoard();
            CsPrint p = board.MyCsPrint.csprint;
            // The first pass changes the width and then cancels, so the 402 asserted after it
            // shows that Cancel discards the edit.
            Dialogs.Drive<FormLabelWizard>(board.ShowMyPrintConfig, f =>
            {
                Dialogs.Find<NumericUpDown>(f, "PaperWidthNud").Value = 80;
                Dialogs.Click(f, "Cancel");
            });
            Assert.Equal(402, p.PaperWidth);

            // These are filled in inside the callback, while the dialog is still open, and
            // asserted after Drive returns.
            string width = null;
            Size preview = Size.Empty;
            Dialogs.Drive<FormLabelWizard>(board.ShowMyPrintConfig, f =>
            {
                Dialogs.Find<NumericUpDown>(f, "PaperWidthNud").Value = 80;
                Dialogs.Find<NumericUpDown>(f, "PaperHeightNud").Value = 50;
                Dialogs.Find<NumericUpDown>(f, "PaperLeftNud").Value = 5;
                Dialogs.Find<NumericUpDown>(f, "PaperRightNud").Value = 5;
                Dialogs.Find<NumericUpDown>(f, "PaperTopNud").Value = 2;
                Dialogs.Find<NumericUpDown>(f, "PaperBottomNud").Value = 2;
                Dialogs.Find<NumericUpDown>(f, "LabelNumXNud").Value = 2;
                Dialogs.Find<NumericUpDown>(f, "LabelDisXNud").Value = 4;
                width = Dialogs.Find<TextBox>(f, "LabelWidthTb").Text;
                preview = Dialogs.Find<PictureBox>(f, "pictureBox1").Image.Size;
                Dialogs.Click(f, "OK");
            });
            // 80 x 50 mm is 315 x 197 hundredths of an inch; (315 - 20 - 20 - 16) / 2 = 129, 197 - 8 - 8 = 181.
            Assert.Equal(new[] { 315, 197, 20, 20, 8, 8, 2, 16, 129, 181 },
                new[] { p.PaperWidth, p.PaperHeight, p.PaperLeft, p.PaperRight, p.PaperTop, p.PaperBottom, p.LabelNumX, p.LabelDisX, p.LabelWidth, p.LabelHeight });
            // The label width box shows millimetres: 129 hundredths of an inch is 1.29 × 25.4 =
            // 32.766 mm, rounded to 32.8. Building the expected text from a decimal keeps the
            // decimal separator the same as the current culture's.
            Assert.Equal(32.8m.ToString(), width);
            // The preview image is sized in the same hundredths of an inch as the paper, 315 ×
            // 197.
            Assert.Equal(new Size(315, 197), preview);

            // The board draws the label 33 x 46 mm, i.e. 165 x 230 pixels at zoom 0.5, white on gray.
            board.DoReFresh(true);
            // The probes sit on either side of the label's edges: x 160 is inside its 165 pixels
            // and 170 is outside; y 225 is inside its 230 pixels and 235 is outside.
            Assert.Equal(Color.White.ToArgb(), board.WinGridBmp.GetPixel(160, 100).ToArgb());
            Assert.Equal(Color.Gray.ToArgb(), board.WinGridBmp.GetPixel(170, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), board.WinGridBmp.GetPixel(80, 225).ToArgb());
            Assert.Equal(Color.Gray.ToArgb(), board.WinGridBmp.GetPixel(80, 235).ToArgb());
        }

        [Fact]
        public void LabelWizardRefusesASheetWithNoRoomForALabel()
        {
            TestBoard board = new TestBoard();
            System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();
            bool open = false;
            // Left and right margins of 60 mm each add up to more than the 100 mm width, so no
            // label can fit.
            Dialogs.Drive<FormLabelWizard>(board.ShowMyPrintConfig, f =>
            {
                Dialogs.Find<NumericUpDown>(f, "PaperWidthNud").Value = 100;
                Dialogs.Find<NumericUpDown>(f, "PaperLeftNud").Value = 60;
                Dialogs.Find<NumericUpDown>(f, "PaperRightNud").Value = 60;
                // The refused OK must raise exactly one message, which messages collects, as the
                // Single check below expects.
                using (Dialogs.Answer(null, messages))
                    Dialogs.Click(f, "OK");
                // This is read before Cancel closes the form: the dialog is still visible and has
                // no result, so OK did not close it.
                open = f.Visible && f.DialogResult == DialogResult.None;
                Dialogs.Click(f, "Cancel");
            });
            Assert.True(open);
            Assert.Single(messages);
            // Nothing from the refused edit is applied, so the width, left margin and label width
            // keep their defaults.
            Assert.Equal(new[] { 402, 0, 402 }, new[] { board.MyCsPrint.csprint.PaperWidth, board.MyCsPrint.csprint.PaperLeft, board.MyCsPrint.csprint.LabelWidth });
        }

        /// <summary>A board with a text of two parts, 常规 and 序列号 001 to 005, two by two labels a page, three of each.</summary>
        static TestBoard SerialBoard()
        {
            TestBoard board = new TestBoard();
            CsPrint p = board.MyCsPrint.csprint;
            p.LabelNumX = 2;
            p.LabelNumY = 2;
            p.NumOfEveryLabel = 3;
            CsEleText t = new CsEleText(20, 20, 400, 140);
            t.IsSelected = false;
            // Five item slots, with only the first two used: the fixed text and then the serial
            // number.
            t.MyDataSub.lbItems = new[] { "常规", "序列号", "", "", "" };
            t.MySerialData.NumofSeg = 1;
            // Type 2 with range 2 is an ascending decimal count (see the SerialNumbers cases); 001
            // to 005 in steps of 1 gives five numbers with their leading zeros kept.
            t.MySerialData.DataSeg1 = new SerialDataS { DataType = 2, DataRange = 2, DataStart = "001", DataIncre = "1", DataEnd = "005" };
            board.sPaintBoard.SList.Add(t);
            return board;
        }

        [Fact]
        public void PrintMakesPdfOfAllLabels()
        {
            // The snapshot is taken before printing, so the new PDF can be told apart from files
            // left by earlier runs.
            string[] before = Pdfs();
            TestBoard board = SerialBoard();
            CsPrint p = board.MyCsPrint.csprint;
            Dialogs.Drive<FormPrintWizard>(board.print, f => Dialogs.Click(f, "PrintBt"));
            // Both print threads are joined with a 30 s limit, but only the second join's result
            // is asserted.
            p.thrdgetlabel.Join(30000);
            Assert.True(p.thrdprint.Join(30000));

            // One label a serial number, each with its own number.
            Assert.Equal(5, p.temp.Count);
            // Labels 3 and 4 are compared as PNG data: different bytes show that each label
            // carries its own serial number.
            Assert.NotEqual(TestBoard.Png(p.temp[3]), TestBoard.Png(p.temp[4]));
            // 5 labels x 3 copies = 15 places, 4 a page.
            string pages = Run("pdfinfo", "\"" + NewPdf(before) + "\"").Split('\n').Where(l => l.StartsWith("Pages:")).Select(l => l.Substring(6).Trim()).FirstOrDefault();
            // The "Pages:" line of pdfinfo is cut after its six-character label; 15 places at 4 a
            // page round up to 4 pages.
            Assert.Equal("4", pages);
        }

        static string Run(string program, string args)
        {
            // Only standard output is redirected. Reading it to the end before WaitForExit keeps
            // the child from blocking on a full pipe.
            Process run = Process.Start(new ProcessStartInfo(program, args) { RedirectStandardOutput = true, UseShellExecute = false });
            string text = run.StandardOutput.ReadToEnd();
            run.WaitForExit();
            return text;
        }

        /// <summary>The PDFs in ~/PDF once the printer has no job left.</summary>
        static string[] Pdfs()
        {
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(dir);
            // Waits at most 120 × 0.5 s = 60 s for "lpstat -o" to print nothing, meaning the queue
            // is empty. The directory is listed even if that wait runs out.
            for (int i = 0; i < 120 && Run("lpstat", "-o") != ""; i++)
                Thread.Sleep(500);
            return Directory.GetFiles(dir);
        }

        /// <summary>The PDF that the job added to ~/PDF since before.</summary>
        static string NewPdf(string[] before)
        {
            // Polls for up to 120 rounds of 0.5 s, and each round first waits for the queue
            // through Pdfs. More than one new file fails Assert.Single; no new file at all returns
            // null.
            for (int i = 0; i < 120; i++)
            {
                string[] added = Pdfs().Except(before).ToArray();
                if (added.Length > 0)
                    return Assert.Single(added);
                Thread.Sleep(500);
            }
            return null;
        }

        /// <summary>
        /// A board with a text and a QR code, both the serial number 01 to count, one label a page;
        /// with a host, in a shown window, as example/Program.cs does.
        /// </summary>
        static TestBoard NumberedBoard(int count, Form host)
        {
            TestBoard board = new TestBoard();
            if (host != null)
            {
                // With a host, the board fills a shown window rather than staying unparented.
                board.Dock = DockStyle.Fill;
                host.Controls.Add(board);
                host.Show();
            }
            // ToString("00") pads the end to two digits, so 6 gives "06" and 12 gives "12",
            // matching the "01" start. The text and the QR code share this one SerialDataS
            // instance.
            SerialDataS numbers = new SerialDataS { DataType = 2, DataRange = 2, DataStart = "01", DataIncre = "1", DataEnd = count.ToString("00") };
            CsEleText t = new CsEleText(20, 20, 400, 140);
            CsBarcode bar = new CsBarcode(100, 200, 300, 400);
            bar.nBType = BType.QRCODE;
            bar.nAccuracy = 40;
            foreach (CsEleBase e in new CsEleBase[] { t, bar })
            {
                e.IsSelected = false;
                // The RTF of a RichTextBox holding "N" gives both elements a starting text.
                e.rtf = new RichTextBox { Text = "N" }.Rtf;
                // The serial number is the only item chosen, so each label's QR code decodes to
                // its number alone.
                e.MyDataSub.lbItems = new[] { "序列号", "", "", "", "" };
                e.MySerialData.NumofSeg = 1;
                e.MySerialData.DataSeg1 = numbers;
                board.sPaintBoard.SList.Add(e);
            }
            return board;
        }

        /// <summary>Waits, repainting the board, until the print threads end.</summary>
        static void WaitPrinting(TestBoard board)
        {
            CsPrint p = board.MyCsPrint.csprint;
            // Waits up to 3000 × 10 ms = 30 s. Refresh and DoEvents keep this thread's messages
            // pumped meanwhile. The assert after the loop fails if either thread is still running.
            for (int i = 0; i < 3000 && (p.thrdgetlabel.IsAlive || p.thrdprint.IsAlive); i++)
            {
                board.Refresh();
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(p.thrdgetlabel.IsAlive || p.thrdprint.IsAlive);
        }

        /// <summary>The QR code on each page of the PDF that the job added to ~/PDF, page by page.</summary>
        static string PrintedNumbers(string[] before)
        {
            // A GUID in "N" form gives a fresh file-name prefix in the temp directory, so pages
            // from earlier runs are not matched.
            string pages = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // pdftoppm writes one PNG per page at 100 dpi, named after the prefix with the page
            // number appended.
            Run("pdftoppm", "-r 100 -png \"" + NewPdf(before) + "\" " + pages);
            ZXing.BarcodeReader reader = new ZXing.BarcodeReader();
            reader.Options.PossibleFormats = new[] { ZXing.BarcodeFormat.QR_CODE };
            // pdftoppm pads page numbers to equal width, so sorting by name gives page order. A
            // page with no readable QR code shows as "?".
            return string.Join(" ", Directory.GetFiles(Path.GetDirectoryName(pages), Path.GetFileName(pages) + "*.png").OrderBy(f => f).Select(f =>
            {
                using (Bitmap page = new Bitmap(f))
                {
                    ZXing.Result r = reader.Decode(page);
                    return r == null ? "?" : r.Text;
                }
            }));
        }

        [Fact]
        public void PrintWizardInAShownWindowPrintsEveryLabelOnce()
        {
            string[] before = Pdfs();
            using (Form host = new Form())
            {
                TestBoard board = NumberedBoard(6, host);
                // The element's RTF is captured before printing, so the check below shows that
                // printing restores it.
                string rtf = ((CsEleBase)board.sPaintBoard.SList[0]).rtf;
                Dialogs.Drive<FormPrintWizard>(board.print, f => Dialogs.Click(f, "PrintBt"));
                WaitPrinting(board);
                Assert.Equal("01 02 03 04 05 06", PrintedNumbers(before));
                Assert.Equal(rtf, ((CsEleBase)board.sPaintBoard.SList[0]).rtf);
            }
        }

        [Fact]
        public void BatchOfMoreThanTenLabelsPrintsAndPreviewsEveryLabelInOrder()
        {
            string[] before = Pdfs();
            TestBoard board = NumberedBoard(12, null);
            // This prints straight through board.print(true), without the wizard.
            board.print(true);
            WaitPrinting(board);
            Assert.Equal("01 02 03 04 05 06 07 08 09 10 11 12", PrintedNumbers(before));
            // The preview, made after the print, must still show all 12 pages.
            Assert.Equal(12, PreviewPages(board));

            // Printing the document again, as the preview's print button does, prints the whole batch.
            before = Pdfs();
            // StandardPrintController prints without a status dialog, and Print runs on this
            // thread, so the PDF is complete when it returns.
            board.MyCsPrint.csprint.docToPrint.PrintController = new StandardPrintController();
            board.MyCsPrint.csprint.docToPrint.Print();
            Assert.Equal("01 02 03 04 05 06 07 08 09 10 11 12", PrintedNumbers(before));
        }

        [Fact]
        public void PrintAfterPreviewPrintsEveryLabel()
        {
            TestBoard board = NumberedBoard(3, null);
            // The preview comes first here, to show that it does not use up the labels the print
            // needs.
            Assert.Equal(3, PreviewPages(board));
            string[] before = Pdfs();
            board.print(true);
            WaitPrinting(board);
            Assert.Equal("01 02 03", PrintedNumbers(before));
        }

        [Fact]
        public void LandscapeSetByPaperYReachesThePrintedPage()
        {
            string[] before = Pdfs();
            TestBoard board = NumberedBoard(1, null);
            // PaperY set to false asks for the sheet to be printed on its side.
            board.MyCsPrint.csprint.PaperY = false;
            board.print(true);
            WaitPrinting(board);
            // "Page size:      431.28 x 289.44 pts": the 402 x 599 paper lies on its side.
            string[] size = Run("pdfinfo", "\"" + NewPdf(before) + "\"").Split('\n').First(l => l.StartsWith("Page size:")).Substring(10).Trim().Split(' ');
            // PDF sizes are in points, 72 to the inch: 599 / 100 × 72 = 431.28 and 402 / 100 × 72
            // = 289.44. The split gives "431.28", "x", "289.44", "pts", so items 0 and 2 are width
            // and height, and a wider page is landscape.
            Assert.True(double.Parse(size[0]) > double.Parse(size[2]), string.Join(" ", size));
        }

        /// <summary>A label by the strong colours seen on a grid over it: R, G, B, or "." for none.</summary>
        static string Colours(Image label)
        {
            // The cast means only Bitmap images can be passed in.
            Bitmap b = (Bitmap)label;
            string seen = "";
            // Every 10th pixel is sampled, column by column, and each colour is recorded once, in
            // the order first seen.
            for (int x = 0; x < b.Width; x += 10)
                for (int y = 0; y < b.Height; y += 10)
                {
                    Color c = b.GetPixel(x, y);
                    // Green passes on G > 100 because Color.Green is (0, 128, 0), not full green.
                    string k = c.R > 200 && c.G < 60 && c.B < 60 ? "R" : c.G > 100 && c.R < 60 && c.B < 60 ? "G" : c.B > 200 && c.R < 60 && c.G < 60 ? "B" : "";
                    if (k != "" && !seen.Contains(k))
                        seen += k;
                }
            return seen == "" ? "." : seen;
        }

        [Fact]
        public void DataImagePrintsThePictureOfItsRowAndNothingWhereItIsMissing()
        {
            string[] files = new[] { Color.Blue, Color.Green }.Select(c =>
            {
                // The blue and green files get fixed names in the temp directory and are
                // overwritten on each run.
                string path = Path.Combine(Path.GetTempPath(), "print_" + c.Name + ".png");
                using (Bitmap b = new Bitmap(30, 30))
                {
                    Graphics.FromImage(b).Clear(c);
                    b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                }
                return path;
            }).ToArray();
            TestBoard board = new TestBoard();
            // After 图片 come three paths: blue, one this test never writes, and green. The expected
            // "B . G" gives one label for each, in that order.
            board.sPaintBoard.strData = new[,] { { "图片", files[0], Path.Combine(Path.GetTempPath(), "print_none.png"), files[1] } };
            board.sPaintBoard.SegName = new[] { "图片" };
            CsEleImg img = new CsEleImg(40, 40, 400, 400);
            img.IsSelected = false;
            // The element starts with a red picture, so a red label would show that this
            // placeholder, rather than the data, was printed.
            img.img = new Bitmap(30, 30);
            Graphics.FromImage(img.img).Clear(Color.Red);
            // As a Data image, the element takes its picture from data segment 0, 图片, instead of
            // from img.
            img.imgType = Filetype.Data;
            img.MyDataSub.SegIndex = 0;
            board.sPaintBoard.SList.Add(img);
            board.print(true);
            WaitPrinting(board);
            Assert.Equal("B . G", string.Join(" ", board.MyCsPrint.csprint.temp.Select(Colours)));
        }

        [Fact]
        public void PreviewShowsTheSamePages()
        {
            Assert.Equal(4, PreviewPages(SerialBoard()));
        }

        /// <summary>printView, and the number of pages its preview dialog shows.</summary>
        static int PreviewPages(TestBoard board)
        {
            CsPrint p = board.MyCsPrint.csprint;
            // Calls to the dialog go through Invoke, so they run on the dialog's own thread.
            board.printView();
            PrintPreviewDialog dlg = null;
            // 1000 marks "not read yet". The loop polls every 200 ms, up to 100 times (20 s),
            // until setting StartPage to 1000 reads back a smaller, clamped value.
            int last = 1000;
            try
            {
                for (int i = 0; i < 100 && last == 1000; i++)
                {
                    Thread.Sleep(200);
                    dlg = dlg ?? Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault(d => d.Visible);
                    // StartPage is held below the number of pages once they are rendered.
                    if (dlg != null)
                        last = (int)dlg.Invoke(new Func<int>(() => { dlg.PrintPreviewControl.StartPage = 1000; return dlg.PrintPreviewControl.StartPage; }));
                }
            }
            finally
            {
                // The dialog is closed even when an assertion above throws.
                if (dlg != null)
                    dlg.Invoke(new Action(dlg.Close));
            }
            Assert.True(p.thrdprint.Join(30000));
            // StartPage is zero-based, so a read-back of 3 means 4 pages.
            return last + 1;
        }

        [Theory]
        // paper width, height; margins left, right, top, bottom; counts x, y; gaps x, y; label width, height
        [InlineData(401, 100, 0, 0, 0, 0, 2, 3, 0, 0, 200, 33)]
        [InlineData(402, 599, 0, 0, 20, 19, 2, 2, 10, 0, 196, 280)]
        [InlineData(500, 300, 10, 15, 5, 5, 3, 2, 20, 10, 145, 140)]
        public void LabelSizeFromPaperMarginsGapsAndCounts(int pw, int ph, int l, int r, int t, int b, int nx, int ny, int dx, int dy, int w, int h)
        {
            // Worked cases: (401 − 0 − 0 − 1 × 0) / 2 = 200 and 100 / 3 = 33 in integer division;
            // (402 − 10) / 2 = 196 and (599 − 20 − 19) / 2 = 280; (500 − 10 − 15 − 2 × 20) / 3 =
            // 145 and (300 − 5 − 5 − 10) / 2 = 140.
            CsPrint p = new CsPrint();
            p.PaperWidth = pw;
            p.PaperHeight = ph;
            p.PaperLeft = l;
            p.PaperRight = r;
            p.PaperTop = t;
            p.PaperBottom = b;
            p.LabelNumX = nx;
            p.LabelNumY = ny;
            p.LabelDisX = dx;
            p.LabelDisY = dy;
            Assert.Equal(new[] { w, h }, new[] { p.LabelWidth, p.LabelHeight });
            // A count below 1 and a negative gap are refused and change nothing.
            p.LabelNumX = 0;
            p.LabelNumY = -1;
            p.LabelDisX = -1;
            p.LabelDisY = -5;
            Assert.Equal(new[] { nx, ny, dx, dy, w, h }, new[] { p.LabelNumX, p.LabelNumY, p.LabelDisX, p.LabelDisY, p.LabelWidth, p.LabelHeight });
        }

        [Theory]
        // counts x, y, copies; the labels in order (one colour each); on each page, the colour at each place,
        // filled from the bottom row up and left to right, "." for an empty place
        [InlineData(1, 2, 1, "RGB", "GR|.B")]
        [InlineData(1, 2, 3, "R", "RR|.R")]
        [InlineData(2, 2, 2, "RGB", "GGRR|..BB")]
        [InlineData(2, 1, 3, "RG", "RR|RG|GG")]
        public void PrintPageLaysLabelsOutOverPages(int nx, int ny, int copies, string labels, string pages)
        {
            CsPrint p = new CsPrint();
            p.PaperLeft = 5;
            p.PaperTop = 7;
            p.LabelDisX = 10;
            p.LabelDisY = 6;
            p.LabelNumX = nx;
            p.LabelNumY = ny;
            // With a right margin of 0, the width fits exactly nx labels 40 wide: (PaperWidth − 5
            // − (nx − 1) × 10) / nx = 40. The height likewise gives labels 30 high.
            p.PaperWidth = 5 + nx * 40 + (nx - 1) * 10;
            p.PaperHeight = 7 + ny * 30 + (ny - 1) * 6;
            p.NumOfEveryLabel = copies;
            p.has = 0;
            foreach (char c in labels)
            {
                Bitmap img = new Bitmap(4, 4);
                Graphics.FromImage(img).Clear(c == 'R' ? Color.Red : c == 'G' ? Color.Green : Color.Blue);
                // The 4 × 4 images must be drawn scaled to the label, since the probes read their
                // colour at the middle of each 40 × 30 place.
                p.labelImage.Add(img);
            }
            string[] expected = pages.Split('|');
            for (int page = 0; page < expected.Length; page++)
            {
                Bitmap sheet = new Bitmap(p.PaperWidth, p.PaperHeight);
                Graphics g = Graphics.FromImage(sheet);
                g.Clear(Color.White);
                Rectangle all = new Rectangle(0, 0, sheet.Width, sheet.Height);
                PrintPageEventArgs e = new PrintPageEventArgs(g, all, all, new PageSettings());
                // The same CsPrint is called once per page, so it must keep its place between
                // calls. HasMorePages must be true on every page except the last.
                p.docToPrint_PrintPage(null, e);
                Assert.Equal(page < expected.Length - 1, e.HasMorePages);
                string seen = "";
                for (int row = 0; row < ny; row++)
                    for (int col = 0; col < nx; col++)
                    {
                        // Each probe is the middle of a place: x = 5 + col × 50 + 20 and y = 7 +
                        // row × 36 + 15. Rows are read top to bottom, so for (2, 2, 2, "RGB") the
                        // places R R G G B B give "GGRR" and then "..BB".
                        Color c = sheet.GetPixel(5 + col * 50 + 20, 7 + row * 36 + 15);
                        seen += c.R > 200 && c.G < 50 ? "R" : c.G > 100 && c.R < 50 ? "G" : c.B > 200 && c.R < 50 ? "B" : ".";
                    }
                Assert.Equal(expected[page], seen);
            }
        }

        [Fact]
        public void LabelsTurnedLeftAreDrawnAlikeAndTheLabelSizeStays()
        {
            CsPrint p = new CsPrint();
            p.PaperWidth = 40;
            p.PaperHeight = 30;
            p.LabelHeadTo = LabelHeadTo.Left;
            p.has = 0;
            // The same CsPrint runs twice, with 3 and then 2 more images, to show that the turn
            // does not build up across batches.
            foreach (int count in new[] { 3, 2 })
            {
                for (int i = 0; i < count; i++)
                {
                    Bitmap img = new Bitmap(4, 4);
                    Graphics.FromImage(img).Clear(Color.Red);
                    p.labelImage.Add(img);
                }
                for (int page = 0; page < count; page++)
                {
                    Bitmap sheet = new Bitmap(50, 50);
                    Graphics g = Graphics.FromImage(sheet);
                    g.Clear(Color.White);
                    Rectangle all = new Rectangle(0, 0, 50, 50);
                    p.docToPrint_PrintPage(null, new PrintPageEventArgs(g, all, all, new PageSettings()));
                    // The 40 x 30 label is drawn turned, 30 wide and 40 high.
                    Assert.Equal(new[] { Color.Red.ToArgb(), Color.White.ToArgb() }, new[] { sheet.GetPixel(25, 35).ToArgb(), sheet.GetPixel(35, 5).ToArgb() });
                }
                // Drawing turned must not swap the stored label size.
                Assert.Equal(new[] { 40, 30 }, new[] { p.LabelWidth, p.LabelHeight });
            }
        }

        static SerialData Serial(string segments)
        {
            SerialData d = new SerialData();
            // Each "|" part is split on spaces into five fields; "1 2 007  " ends in two spaces,
            // giving an empty step and end. Only the first three segments are assigned.
            SerialDataS[] s = segments.Split('|').Select(x => x.Split(' ')).Select(a => new SerialDataS
            {
                DataType = int.Parse(a[0]), DataRange = int.Parse(a[1]), DataStart = a[2], DataIncre = a[3], DataEnd = a[4]
            }).ToArray();
            d.NumofSeg = s.Length;
            d.DataSeg1 = s[0];
            if (s.Length > 1) d.DataSeg2 = s[1];
            if (s.Length > 2) d.DataSeg3 = s[2];
            return d;
        }

        [Theory]
        // each segment "type range start step end": type 1 fixed (step and end left empty), 2 ascending, 3 descending; range 0 binary, 1 hex, 2 decimal, 3 base 36, 4 base 62
        [InlineData("2 2 001 1 005", "001 002 003 004 005")]
        [InlineData("2 2 08 2 12", "08 10 12")]
        [InlineData("3 2 10 3 01", "10 07 04 01")]
        [InlineData("1 2 007  ", "007")]
        [InlineData("2 0 1 1 100", "1 10 11 100")]
        [InlineData("3 0 11 1 01", "11 10 01")]
        [InlineData("2 1 0E 1 12", "0E 0F 10 11 12")]
        [InlineData("2 1 0E 5 0F", "0E")]
        [InlineData("3 1 1C 4 10", "1C 18 14 10")]
        [InlineData("3 1 1C 4 0F", "1C 18 14 10")]
        [InlineData("3 1 10 1 0D", "10 0F 0E 0D")]
        [InlineData("3 1 12 4 A", "12 E A")]
        [InlineData("2 3 0x 1 11", "0x 0y 0z 10 11")]
        [InlineData("3 3 1b 1 19", "1b 1a 19")]
        [InlineData("3 3 21 1 1y", "21 20 1z 1y")]
        [InlineData("3 3 10 1 0x", "10 0z 0y 0x")]
        [InlineData("2 4 0y 1 11", "0y 0z 10 11")]
        [InlineData("3 4 21 1 1y", "21 20 1z 1y")]
        [InlineData("3 4 10 1 0x", "10 0z 0y 0x")]
        [InlineData("2 2 01 1 03|2 2 7 1 9", "017 028 039")]
        [InlineData("1 4 AB 1 AB|2 2 1 1 3", "AB1 AB2 AB3")]
        [InlineData("2 2 1 1 3|1 4 X 1 X", "1X 2X 3X")]
        [InlineData("2 2 1 1 2|2 2 3 1 4|2 2 5 1 6", "135 246")]
        [InlineData("1 4 A 1 A|1 4 B 1 B|2 2 1 1 3", "AB1 AB2 AB3")]
        [InlineData("2 2 1 1 3|2 2 4 1 6|1 4 X 1 X", "14X 25X 36X")]
        [InlineData("2 2 1 1 2|2 2 1 1 3|1 4 X 1 X", null)]
        public void SerialNumbers(string segments, string expected)
        {
            // Worked cases: "3 1 1C 4 0F" stops at 10 because the next value, 0C, is below 0F. "2
            // 1 0E 5 0F" gives only 0E because 0E + 5 = 13 passes 0F. In base 62, z is the top
            // digit, so 0z + 1 carries to 10. Segments are joined place by place, and the last
            // case, with counts of 2 and 3, gives null.
            var numbers = new SerialNumb().SerialNum(Serial(segments));
            Assert.Equal(expected, numbers == null ? null : string.Join(" ", numbers));
        }
    }
}
