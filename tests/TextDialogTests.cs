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
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "A";
                Dialogs.Find<CheckBox>(f, "chkInverse").Checked = true;
                Dialogs.Click(f, "OK");
            });
            CsEleText t = Assert.IsType<CsEleText>(Assert.Single(board.sPaintBoard.SList));
            string rtf = t.rtf;

            Dialogs.Drive<FormTextPro>(board.DoubleClickBoard, f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "B";
                Dialogs.Find<CheckBox>(f, "chkInverse").Checked = false;
                Dialogs.Click(f, "Cancel");
            });
            Assert.True(t.IsCanceled);
            Assert.Equal(rtf, t.rtf);
            Assert.True(t.IsInverse);

            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 150, 120, 210), f => Dialogs.Click(f, "Cancel"));
            Assert.Single(board.sPaintBoard.SList);

            // White "A" on black, in a box as narrow as the "A".
            board.sPaintBoard.ClearSelecectFlag();
            board.DoReFresh(true);
            Assert.True(board.WinGridBmp.GetPixel(22, 22).R < 64);
            Assert.True(board.WinGridBmp.GetPixel(150, 22).R > 200);
        }

        [Fact]
        public void BarcodeDialogSetsKindAndDataAndCancelLeavesThem()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormBarCodePro>(() => board.Draw(OnPaintOption.BarCodeBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<ComboBox>(f, "cbBType").SelectedIndex = (int)BType.QRCODE;
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "12345";
                Dialogs.Click(f, "OK");
            });
            CsBarcode b = Assert.IsType<CsBarcode>(Assert.Single(board.sPaintBoard.SList));
            Assert.Equal(BType.QRCODE, b.nBType);
            // Mono's RichTextBox reads the closing paragraph mark back as a newline.
            Assert.Equal("12345", new RichTextBox { Rtf = b.rtf }.Text.TrimEnd('\n'));

            Dialogs.Drive<FormBarCodePro>(board.DoubleClickBoard, f =>
            {
                Dialogs.Find<ComboBox>(f, "cbBType").SelectedIndex = (int)BType.PDF417;
                Dialogs.Click(f, "Cancel");
            });
            Assert.True(b.IsCanceled);
            Assert.Equal(BType.QRCODE, b.nBType);

            Dialogs.Drive<FormBarCodePro>(() => board.Draw(OnPaintOption.BarCodeBox, 20, 150, 120, 210), f => Dialogs.Click(f, "Cancel"));
            Assert.Single(board.sPaintBoard.SList);
        }

        /// <summary>
        /// The box width follows the composed text. A word spacing draws it character by
        /// character, so the newline that Mono's RichTextBox reads back at the end of the typed
        /// text does not push the later parts onto a clipped second line.
        /// </summary>
        [Fact]
        public void DataSourcePageComposesTypedTextThenSerialNumber()
        {
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "AB";
                Dialogs.Find<NumericUpDown>(f, "nudWordSpace").Value = 1;
                Dialogs.Find<ComboBox>(f, "cbItem2").SelectedItem = "序列号";
                Dialogs.Find<NumericUpDown>(f, "nudNumofSeg").Value = 1;
                Dialogs.Find<ComboBox>(f, "cbType1").SelectedItem = "递增";
                Dialogs.Find<ComboBox>(f, "cbRange1").SelectedItem = "十进制";
                Dialogs.Find<TextBox>(f, "txtStart1").Text = "1";
                Dialogs.Find<TextBox>(f, "txtIncre1").Text = "1";
                Dialogs.Find<TextBox>(f, "txtEnd1").Text = "3";
                Dialogs.Click(f, "OK");
            });
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 100, 120, 160), f =>
            {
                Dialogs.Find<RichTextBox>(f, "richTextBox1").Text = "AB";
                Dialogs.Find<NumericUpDown>(f, "nudWordSpace").Value = 1;
                Dialogs.Click(f, "OK");
            });
            CsEleBase composed = (CsEleBase)board.sPaintBoard.SList[0];
            CsEleBase plain = (CsEleBase)board.sPaintBoard.SList[1];

            // The board shows "AB" then the placeholder "序列号"; printing takes the first serial
            // number, "1", instead.
            board.DoReFresh(true);
            int shown = composed.Width;
            board.sPaintBoard.Is_Print = true;
            board.DoReFresh(true);
            Assert.True(plain.Width < composed.Width && composed.Width < shown);
        }
    }
}
