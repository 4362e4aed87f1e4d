/*
 * Tests that open FormTextPro and FormBarCodePro, either from TestBoard.Draw for a new box or from
 * DoubleClickBoard for the element just drawn. They fill controls found by name and click OK or
 * Cancel. They then check the element left in sPaintBoard.SList and what DoReFresh draws into
 * WinGridBmp or the element's fordraw bitmap. The cases cover Cancel on new and existing elements,
 * colours kept in the RTF, serial placeholders, letter spacing, rotation with fill, multi-line
 * text and fonts squeezed in a group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelmeNex;
using Xunit;

namespace TelmeNex.Tests
{
    public class TextDialogTests
    {
        [Fact]
        public void TextDialogSetsTheTextAndCancelLeavesItAlone()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "样本";
                Dialogs.Find<ComboBox>(f, "cbColor").SelectedItem = "Red";
                Dialogs.Click(f, "OK");
            });
            CsEleText t = Assert.IsType<CsEleText>(Assert.Single(board.sPaintBoard.SList));
            string rtf = t.rtf;

            // The dialog is reopened on the text just made. After Cancel, the RTF and IsInverse
            // must be as before and IsCanceled must be set.
            Dialogs.Drive<FormTextPro>(board.DoubleClickBoard, f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "B";
                Dialogs.Find<CheckBox>(f, "chkInverse").Checked = true;
                Dialogs.Click(f, "Cancel");
            });
            Assert.True(t.IsCanceled);
            Assert.Equal(rtf, t.rtf);
            Assert.False(t.IsInverse);

            // Cancelling a newly drawn box leaves the list at one element: the cancelled box is
            // not kept.
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 150, 120, 210), f => Dialogs.Click(f, "Cancel"));
            Assert.Single(board.sPaintBoard.SList);

            // Redrawn twice, the text keeps its Chinese and is drawn in red.
            board.sPaintBoard.ClearSelecectFlag();
            board.DoReFresh(true);
            board.DoReFresh(true);
            // The text, read back from the RTF through a RichTextBox, survives two refreshes
            // unchanged.
            Assert.Equal("样本", new RichTextBox { Rtf = t.rtf }.Text);
            bool red = false;
            for (int x = 20; x < 20 + t.Width / 2; x++)
                for (int y = 20; y < 20 + t.Height / 2; y++)
                {
                    System.Drawing.Color c = board.WinGridBmp.GetPixel(x, y);
                    // The loose thresholds also accept antialiased red at the glyph edges.
                    red |= c.R > 150 && c.G < 100;
                }
            Assert.True(red);
        }

        [Fact]
        public void BarcodeDialogSetsKindAndDataAndCancelLeavesThem()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormBarCodePro>(() => board.Draw(OnPaintOption.BarCodeBox, 20, 20, 120, 80), f =>
            {
                // PDF417 has levels to 8, QR only to 3 (H).
                Dialogs.Find<NumericUpDown>(f, "nudEccLevel").Value = 8;
                // The combo index is the enum value cast to int, so its items must follow the
                // BType order.
                Dialogs.Find<ComboBox>(f, "cbBType").SelectedIndex = (int)BType.QRCODE;
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "12345";
                Dialogs.Click(f, "OK");
            });
            CsBarcode b = Assert.IsType<CsBarcode>(Assert.Single(board.sPaintBoard.SList));
            Assert.Equal(BType.QRCODE, b.nBType);
            // The level of 8 entered before switching to QR is held to QR's top level of 3.
            Assert.Equal(3, b.nEccLevel);
            Assert.Equal("12345", new RichTextBox { Rtf = b.rtf }.Text);
            board.DoReFresh(true);
            // After a refresh the QR code image is square.
            Assert.Equal(b.BarCodeImg.Width, b.BarCodeImg.Height);

            Dialogs.Drive<FormBarCodePro>(board.DoubleClickBoard, f =>
            {
                Dialogs.Find<ComboBox>(f, "cbBType").SelectedIndex = (int)BType.PDF417;
                Dialogs.Click(f, "Cancel");
            });
            Assert.True(b.IsCanceled);
            // Cancel after switching to PDF417 leaves the code kind as QR.
            Assert.Equal(BType.QRCODE, b.nBType);

            Dialogs.Drive<FormBarCodePro>(() => board.Draw(OnPaintOption.BarCodeBox, 20, 150, 120, 210), f => Dialogs.Click(f, "Cancel"));
            Assert.Single(board.sPaintBoard.SList);
        }

        /// <summary>
        /// The box width follows the composed text.
        /// </summary>
        [Fact]
        public void DataSourcePageComposesTypedTextThenSerialNumber()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "AB";
                // The second item is the serial number, placed after the typed "AB". The segment
                // below counts from 1 to 3 in steps of 1.
                Dialogs.Find<ComboBox>(f, "cbItem2").SelectedItem = "序列号";
                Dialogs.Find<NumericUpDown>(f, "nudNumofSeg").Value = 1;
                Dialogs.Find<ComboBox>(f, "cbType1").SelectedItem = "递增";
                Dialogs.Find<ComboBox>(f, "cbRange1").SelectedItem = "十进制";
                Dialogs.Find<TextBox>(f, "txtStart1").Text = "1";
                Dialogs.Find<TextBox>(f, "txtIncre1").Text = "1";
                Dialogs.Find<TextBox>(f, "txtEnd1").Text = "3";
                Dialogs.Click(f, "OK");
            });
            // A second box with only "AB" gives the width to compare against.
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 100, 120, 160), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "AB";
                Dialogs.Click(f, "OK");
            });
            CsEleBase composed = (CsEleBase)board.sPaintBoard.SList[0];
            CsEleBase plain = (CsEleBase)board.sPaintBoard.SList[1];

            // The board shows "AB" then the placeholder "序列号"; printing takes the first serial
            // number, "1", instead.
            board.DoReFresh(true);
            int shown = composed.Width;
            // With Is_Print set, the refresh draws the print value, so the same box is measured
            // both ways.
            board.sPaintBoard.Is_Print = true;
            board.DoReFresh(true);
            // "AB1" is wider than "AB" but narrower than "AB" followed by the placeholder.
            Assert.True(plain.Width < composed.Width && composed.Width < shown);
        }

        [Fact]
        public void ReopenedTextKeepsItsColourOnOk()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<ComboBox>(f, "cbColor").SelectedItem = "Blue";
                Dialogs.Click(f, "OK");
            });
            object shown = null;
            Dialogs.Drive<FormTextPro>(board.DoubleClickBoard, f =>
            {
                shown = Dialogs.Find<ComboBox>(f, "cbColor").SelectedItem;
                Dialogs.Click(f, "OK");
            });
            Assert.Equal("Blue", shown);
            // Color.Blue is (0, 0, 255). Finding it in the RTF colour table shows the colour
            // survived the reopen and OK.
            Assert.Contains(@"\red0\green0\blue255;", ((CsEleText)board.sPaintBoard.SList[0]).rtf);
        }

        /// <summary>A purple text, reopened in the dialog, with what is typed in the box.</summary>
        static CsEleText Retyped(Action<RichTextBox> type)
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                // Retyping starts from mixed Latin and Chinese text in purple.
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "AB 中文";
                Dialogs.Find<ComboBox>(f, "cbColor").SelectedItem = "Purple";
                Dialogs.Click(f, "OK");
            });
            Dialogs.Drive<FormTextPro>(board.DoubleClickBoard, f =>
            {
                type(Dialogs.Find<RichTextBox>(f, "richTextBox1"));
                Dialogs.Click(f, "OK");
            });
            return (CsEleText)board.sPaintBoard.SList[0];
        }

        [Fact]
        public void TypedAtTheEndOfAReopenedTextJoinsIt()
        {
            Color typed = Color.Empty;
            CsEleText t = Retyped(box =>
            {
                // A click in the text, then down and to the end of the line.
                box.Select(1, 0);
                // On single-line text, Down keeps the caret on that line; End then moves it past
                // the last character, where "Z" is typed.
                Dialogs.Type(box, Keys.Down, "");
                Dialogs.Type(box, Keys.End, "Z");
                // The last character is selected so its colour can be read.
                box.Select(box.TextLength - 1, 1);
                typed = box.SelectionColor;
            });
            Assert.Equal("AB 中文Z", new RichTextBox { Rtf = t.rtf }.Text);
            Assert.Equal(Color.Purple.ToArgb(), typed.ToArgb());
        }

        [Fact]
        public void TypedOverTheTextKeepsTheListsColour()
        {
            CsEleText t = Retyped(box =>
            {
                // All that the box holds, as Ctrl+A selects it.
                box.Select(0, int.MaxValue);
                // With everything selected, typing "HH" replaces the whole text, so the colour
                // must come from the colour list, not from surviving text.
                Dialogs.Type(box, Keys.H, "HH");
            });
            Assert.Equal("HH", new RichTextBox { Rtf = t.rtf }.Text);
            // Color.Purple is (128, 0, 128), which is the colour-table entry the RTF must hold.
            Assert.Contains(@"\red128\green0\blue128;", t.rtf);
        }

        [Fact]
        public void EachColourPickColoursTheText()
        {
            TestBoard board = new TestBoard();
            List<Color> colours = new List<Color>();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                foreach (string c in new[] { "Red", "Blue", "Green" })
                {
                    Dialogs.Find<ComboBox>(f, "cbColor").SelectedItem = c;
                    // FromArgb(ToArgb()) drops the known-colour name. Color equality compares that
                    // name too, so without it Color.Red would not equal (255, 0, 0).
                    colours.Add(Color.FromArgb(Dialogs.Find<RichTextBox>(f, "richTextBox1").SelectionColor.ToArgb()));
                }
                Dialogs.Click(f, "OK");
            });
            // Green is (0, 128, 0), not full green.
            Assert.Equal(new[] { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 0, 255), Color.FromArgb(0, 128, 0) }, colours);
        }

        /// <summary>Emptied, a barcode and texts (without and with spacing) draw nothing, a single character with spacing draws, and the rectangle after them is drawn.</summary>
        [Fact]
        public void EmptiedBarcodeAndTextLeaveTheBoardDrawing()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormBarCodePro>(() => board.Draw(OnPaintOption.BarCodeBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "";
                Dialogs.Click(f, "OK");
            });
            // The spacing values 0, 30 and 31 put the box tops at 100, 190 and 193. Only 31 gets a
            // character, "A".
            foreach (int space in new[] { 0, 30, 31 })
                Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 100 + 3 * space, 120, 160 + 3 * space), f =>
                {
                    Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = space == 31 ? "A" : "";
                    Dialogs.Find<NumericUpDown>(f, "nudWordSpace").Value = space;
                    Dialogs.Click(f, "OK");
                });
            // The rectangle drawn after the empty elements must still reach the bitmap, as the
            // dark pixel at (150, 40) shows.
            board.Draw(OnPaintOption.Rect, 150, 20, 250, 60);
            board.sPaintBoard.ClearSelecectFlag();
            board.DoReFresh(true);
            board.DoReFresh(true);
            // The emptied barcode has no image.
            Assert.Null(((CsBarcode)board.sPaintBoard.SList[0]).BarCodeImg);
            Assert.True(board.WinGridBmp.GetPixel(150, 40).R < 100);
        }

        [Fact]
        public void WithSpacingTheFirstCharacterSitsLikeTheSecond()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "HH";
                Dialogs.Find<NumericUpDown>(f, "nudWordSpace").Value = 30;
                Dialogs.Click(f, "OK");
            });
            board.DoReFresh(true);
            // The top ink row of each half of the drawn text.
            Bitmap b = ((CsEleText)board.sPaintBoard.SList[0]).fordraw;
            // Both halves start at Height, meaning no ink yet. For each x, 2 × x / Width is 0 in
            // the left half and 1 in the right half.
            int[] top = { b.Height, b.Height };
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                    if (b.GetPixel(x, y).A > 128)
                        top[2 * x / b.Width] = Math.Min(top[2 * x / b.Width], y);
            // fordraw has a transparent background, so alpha above 128 is ink. Two H glyphs of
            // equal height must start on the same row if the first is not shifted.
            Assert.Equal(top[0], top[1]);
        }

        [Fact]
        public void FilledTextIsDrawnOverItsFill()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "HH";
                Dialogs.Click(f, "OK");
            });
            board.FillColor(Color.Yellow);
            board.sPaintBoard.ClearSelecectFlag();
            board.DoReFresh(true);
            CsEleText t = (CsEleText)board.sPaintBoard.SList[0];
            int yellow = 0, dark = 0;
            for (int x = 20; x < 20 + t.Width / 2; x++)
                for (int y = 20; y < 20 + t.Height / 2; y++)
                {
                    Color c = board.WinGridBmp.GetPixel(x, y);
                    if (c.R > 200 && c.G > 200 && c.B < 80) yellow++;
                    if (c.R < 80 && c.G < 80 && c.B < 80) dark++;
                }
            Assert.True(yellow > 0 && dark > 0, yellow + " yellow, " + dark + " dark");

            // Turned 90°, the fill covers the turned box, not the unturned text's width.
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 200, 20, 300, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "Turn AB12";
                Dialogs.Find<NumericUpDown>(f, "nudAngle").Value = 90;
                Dialogs.Click(f, "OK");
            });
            board.FillColor(Color.Yellow);
            CsEleBase turned = board.sPaintBoard.SelectedElement;
            board.sPaintBoard.ClearSelecectFlag();
            board.DoReFresh(true);
            int outside = 0;
            for (int x = 200; x < board.WinGridBmp.Width; x++)
                for (int y = 0; y < board.WinGridBmp.Height; y++)
                {
                    Color c = board.WinGridBmp.GetPixel(x, y);
                    if (c.R > 200 && c.G > 200 && c.B < 80 && (x > turned.End_X / 2 || y > turned.End_Y / 2)) outside++;
                }
            Assert.Equal(0, outside);
        }

        [Fact]
        public void MultiLineTextWithSpacingDrawsEveryLine()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "HHHHHHHHHHHHHHHH";
                Dialogs.Find<CheckBox>(f, "chkMultiLine").Checked = true;
                Dialogs.Find<NumericUpDown>(f, "nudWordSpace").Value = 40;
                Dialogs.Click(f, "OK");
            });
            board.DoReFresh(true);
            // The letters drawn: ink runs across each row of lines, the letters kept apart by the spacing.
            Bitmap b = ((CsEleText)board.sPaintBoard.SList[0]).fordraw;
            // Each run of inked rows is one line. A letter is counted wherever inked columns end.
            // ink has Width + 1 slots, so x + 1 stays in range. The empty row that ends a run is
            // skipped by the outer y++.
            int letters = 0;
            for (int y = 0; y < b.Height; y++)
            {
                bool[] ink = new bool[b.Width + 1];
                bool any = false;
                int top = y;
                for (; y < b.Height; y++)
                {
                    bool row = false;
                    for (int x = 0; x < b.Width; x++)
                        if (b.GetPixel(x, y).A > 128)
                            row = ink[x] = true;
                    if (!row) break;
                    any = true;
                }
                if (any)
                    for (int x = 0; x < b.Width; x++)
                        if (ink[x] && !ink[x + 1]) letters++;
            }
            // All 16 letters must be drawn, across however many lines the text wraps to.
            Assert.Equal(16, letters);
        }

        [Fact]
        public void TextSqueezedInAGroupKeepsTheSmallestFont()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f => Dialogs.Click(f, "OK"));
            CsEleText t = (CsEleText)board.sPaintBoard.SList[0];
            board.DoReFresh(true);
            // Pointed at its lower edge, the text takes its font from its box from then on.
            board.Mouse("move", (t.Start_X + t.End_X) / 4, t.End_Y / 2, MouseButtons.None);
            // A rectangle joins the text, and Select all then Group makes both one group, which
            // becomes SList[0].
            board.Draw(OnPaintOption.Rect, 20, 300, 120, 340);
            board.selectall();
            board.DoGroupSelect();
            CsEleBase group = (CsEleBase)board.sPaintBoard.SList[0];
            // The drag pulls from the group's end point up to y 25, squeezing the group to the
            // height of 10 asserted below.
            board.Drag(group.End_X / 2, group.End_Y / 2, group.End_X / 2, 25);
            board.DoReFresh(true);
            // The text's font must stay at size 1 after the squeeze and refresh.
            Assert.Equal(new[] { 10, 1 }, new[] { group.Height, (int)t.EFont.Size });
        }
    }
}
