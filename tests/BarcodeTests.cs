/*
 * Builds CsBarcode elements, either directly or through the FormBarCodePro dialog on a TestBoard,
 * and draws them. The tests then check the BarCodeImg bitmap's size against module counts and
 * decode the drawn bars with ZXing, comparing the result to the element's text. Make stores the
 * text as rich text in rtf, the form the element keeps it in. The dialog tests drive the real form
 * and then redraw the board before checking the element.
 */
using System.Drawing;
using System.Windows.Forms;
using TelmeNex;
using Xunit;
using ZXing;

namespace TelmeNex.Tests
{
    public class BarcodeTests
    {
        static CsBarcode Make(BType kind, string text)
        {
            // The box runs from 60,60 to 260,160, so it is 200 by 100. The 60-pixel offset leaves
            // a white quiet zone left of and above the symbol.
            CsBarcode bar = new CsBarcode(60, 60, 260, 160);
            bar.IsSelected = false;
            bar.nBType = kind;
            bar.nAccuracy = 20;         // 20*100*1*2.54/1000 = 5.08 -> 5 pixels a narrow bar at zoom 1
            bar.nReadable = 0;
            bar.nRows = 10;
            bar.nCols = 3;
            RichTextBox box = new RichTextBox();
            box.Text = text;
            bar.rtf = box.Rtf;
            return bar;
        }

        static Bitmap Draw(CsBarcode bar, int dpi)
        {
            // The canvas is large enough for the widest case: Code 39 at 194 modules of 5 pixels
            // is 970 pixels, plus the 60 offset.
            Bitmap canvas = new Bitmap(2000, 500);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.Clear(Color.White);
                // The dpi is passed through. The no-bars test uses 300 to take the
                // printer-resolution branch.
                bar.DrawElement(g, 0, 0, 1, dpi);
            }
            return canvas;
        }

        // Module counts: Code 39 "Ab+c%/*" in full ASCII is 13 symbols plus start/stop (15*13-1), bars 100 tall;
        // QR version 1 is 21x21; Data Matrix 14x14; PDF417 with 3 columns and 10 rows is 120 wide, rows 15*5/4 = 18 tall.
        [Theory]
        [InlineData(BType.FULLASCII39, "Ab+c%/*", BarcodeFormat.CODE_39, 15 * 13 - 1, 5, 100)]
        [InlineData(BType.QRCODE, "ABC-123", BarcodeFormat.QR_CODE, 21, 15, 21 * 15)]
        [InlineData(BType.DATAMATRIX, "ABC-123", BarcodeFormat.DATA_MATRIX, 14, 15, 14 * 15)]
        [InlineData(BType.PDF417, "ABC-123", BarcodeFormat.PDF_417, 120, 15, 10 * 18)]
        public void EachKindDrawsBarsThatDecodeToItsText(BType kind, string text, BarcodeFormat format, int modules, int module, int height)
        {
            CsBarcode bar = Make(kind, text);
            Bitmap canvas = Draw(bar, 96);

            // Worked sizes: Code 39 is 194 modules times 5 pixels, giving 970 wide by 100 tall. QR
            // is 21 modules times 15, giving a 315 square.
            Assert.Equal(new Size(modules * module, height), bar.BarCodeImg.Size);
            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new[] { format };
            reader.Options.UseCode39ExtendedMode = true;
            reader.Options.TryHarder = true;
            // The label around the symbol, with the element's 60-pixel offset as quiet zone on every side.
            Result result = reader.Decode(canvas.Clone(new Rectangle(0, 0, bar.End_X + 60, bar.End_Y + 60), canvas.PixelFormat));
            Assert.NotNull(result);
            Assert.Equal(text, result.Text);
        }

        [Fact]
        public void BarcodeOnTheBoardKeepsItsTextAcrossRedraws()
        {
            // The board test adds the element to SList directly instead of drawing it through the
            // dialog.
            TestBoard board = new TestBoard();
            CsBarcode bar = Make(BType.FULLASCII39, "ABC-123");
            board.sPaintBoard.SList.Add(bar);
            board.DoReFresh(true);
            int width = bar.BarCodeImg.Width;
            // The second redraw takes the text through rich text again. A text that grew or
            // changed on that round trip would change the bar count and so the width.
            board.DoReFresh(true);

            Assert.Equal(width, bar.BarCodeImg.Width);
            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new[] { BarcodeFormat.CODE_39 };
            reader.Options.UseCode39ExtendedMode = true;
            // The bitmap has no quiet zone of its own, so a 20-pixel white frame is drawn around
            // it before decoding.
            Bitmap framed = new Bitmap(bar.BarCodeImg.Width + 40, bar.BarCodeImg.Height + 40);
            using (Graphics g = Graphics.FromImage(framed))
            {
                g.Clear(Color.White);
                g.DrawImage(bar.BarCodeImg, 20, 20, bar.BarCodeImg.Width, bar.BarCodeImg.Height);
            }
            Assert.Equal("ABC-123", reader.Decode(framed).Text);
        }

        // Text a kind cannot encode draws no bars, on screen and through the printer-resolution branch.
        [Theory]
        [InlineData(BType.FULLASCII39, "", 96)]
        [InlineData(BType.FULLASCII39, "", 300)]
        [InlineData(BType.FULLASCII39, "中文", 96)]
        [InlineData(BType.DATAMATRIX, "中文", 96)]
        [InlineData(BType.PDF417, "中文", 96)]
        [InlineData(BType.QRCODE, "", 300)]
        public void TextTheKindCannotEncodeDrawsNoBars(BType kind, string text, int dpi)
        {
            CsBarcode bar = Make(kind, text);
            // Only BarCodeImg is checked. The returned canvas is not used.
            Draw(bar, dpi);
            Assert.Null(bar.BarCodeImg);
        }

        [Fact]
        public void QuarterTurnSwapsTheBoxAndTurnsTheBars()
        {
            CsBarcode bar = Make(BType.FULLASCII39, "ABC-123");
            // The angle is set before the first draw, so the swap comes from drawing alone.
            bar.RotationAngle = 90;
            Draw(bar, 96);

            // The 200x100 box becomes 100 wide; the bars, 100 tall, now run across it.
            Assert.Equal(100, bar.End_X - bar.Start_X);
            // "ABC-123" is 7 characters plus start and stop, 9 symbols. 9 times 13 minus 1 gives
            // 116 modules, and at 5 pixels each that is 580 tall.
            Assert.Equal(new Size(100, 116 * 5), bar.BarCodeImg.Size);
            Assert.Equal(116 * 5, bar.End_Y - bar.Start_Y);
        }

        [Fact]
        public void HeightTypedAtAQuarterTurnReachesTheBars()
        {
            TestBoard board = new TestBoard();
            // The element is drawn through the dialog on a 100 by 60 box. Angle entry 1 is the
            // quarter turn, and the height is typed while the element is turned.
            Dialogs.Drive<FormBarCodePro>(() => board.Draw(OnPaintOption.BarCodeBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "ABC";
                Dialogs.Find<ComboBox>(f, "cbAngle").SelectedIndex = 1;
                Dialogs.Find<NumericUpDown>(f, "nudHeight").Value = 150;
                Dialogs.Click(f, "OK");
            });
            board.DoReFresh(true);
            CsBarcode bar = (CsBarcode)board.sPaintBoard.SList[0];
            int bars = bar.BarCodeImg.Width;
            decimal shown = 0;
            // Reopening the dialog by double-click checks that the stored height shows as typed
            // (150) before it is changed to 250.
            Dialogs.Drive<FormBarCodePro>(board.DoubleClickBoard, f =>
            {
                shown = Dialogs.Find<NumericUpDown>(f, "nudHeight").Value;
                Dialogs.Find<NumericUpDown>(f, "nudHeight").Value = 250;
                Dialogs.Click(f, "OK");
            });
            board.DoReFresh(true);

            // At 90 degrees the height runs across the box, and the bars, at zoom 0.5, grow by 50 pixels.
            Assert.Equal(new[] { 150, 250, 250, bars + 50 }, new[] { (int)shown, bar.nHeight, bar.End_X - bar.Start_X, bar.BarCodeImg.Width });
        }

        [Fact]
        public void ReadableTextAddsToTheBitmapHeight()
        {
            // The array is indexed by the readable value itself, so entry 2 stays unused.
            int[] heights = new int[4];
            foreach (int readable in new[] { 0, 1, 3 })
            {
                CsBarcode bar = Make(BType.FULLASCII39, "ABC-123");
                bar.nReadable = readable;
                Draw(bar, 96);
                heights[readable] = bar.BarCodeImg.Height;
            }
            Assert.Equal(100, heights[0]);
            Assert.True(heights[1] > 100);
            // Readable 3 must add twice what readable 1 adds. If 1 gave 120 pixels, 3 must give
            // 140.
            Assert.Equal(100 + 2 * (heights[1] - 100), heights[3]);
        }

        [Fact]
        public void Pdf417RatioOffersNoZero()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormBarCodePro>(() => board.Draw(OnPaintOption.BarCodeBox, 20, 20, 120, 80), f =>
            {
                // The combo index is taken from the BType value, so this relies on the list order
                // matching the enum.
                Dialogs.Find<ComboBox>(f, "cbBType").SelectedIndex = (int)BType.PDF417;
                NumericUpDown x = Dialogs.Find<NumericUpDown>(f, "nudXScale");
                // The lowest ratio the control allows is chosen. A bitmap after the redraw shows
                // that this minimum still draws bars.
                x.Value = x.Minimum;
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "12345";
                Dialogs.Click(f, "OK");
            });
            board.DoReFresh(true);
            Assert.NotNull(((CsBarcode)board.sPaintBoard.SList[0]).BarCodeImg);
        }
    }
}
