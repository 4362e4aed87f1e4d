/*
 * Open each element's property dialog, from a double-click, from ShowCurrentEle or from drawing a
 * new picture or text box, set its controls, and check both the element's fields and the pixels
 * the board then paints. Dialogs.Drive runs the opening call while a timer fills in and closes the
 * modal form. Pixel repaints the board without selection marks before reading a screen pixel.
 * Pictures are small solid JPEGs that MakeJpg writes to the temp folder, so a pixel's colour tells
 * which one is shown.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using TelmeNex;
using Xunit;

namespace TelmeNex.Tests
{
    public class ElementDialogTests
    {
        /// <summary>
        /// Writes a w by h JPEG filled with c to the temp folder and returns its path; each test
        /// that uses the same name writes that file again.
        /// </summary>
        static string MakeJpg(string name, int w, int h, Color c)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            using (Bitmap b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
                b.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>Clicks 打开图片 and picks path in the file dialog that Load_IMG shows.</summary>
        static void OpenPicture(FormPicturePro f, string path)
        {
            using (Dialogs.Answer(path, new List<string>()))
                Dialogs.Click(f, "打开图片");
        }

        /// <summary>
        /// Clears the selection first so handles do not cover the pixel, then repaints the grid
        /// bitmap.
        /// </summary>
        static Color Pixel(TestBoard board, int x, int y)
        {
            board.sPaintBoard.ClearSelecectFlag();
            board.DoReFresh(true);
            return board.WinGridBmp.GetPixel(x, y);
        }

        /// <summary>
        /// Each shape is drawn over screen 20..120 by 20..60: (70, 40) is the line's midpoint, and
        /// (20, 40) is the left edge of the rectangle and of the ellipse, whose leftmost point is
        /// at its centre height.
        /// </summary>
        [Theory]
        [InlineData(OnPaintOption.Line, 70, 40)]
        [InlineData(OnPaintOption.Rect, 20, 40)]
        [InlineData(OnPaintOption.Ellipse, 20, 40)]
        public void GenProPenReachesTheDrawingAndCancelKeepsIt(OnPaintOption option, int x, int y)
        {
            TestBoard board = new TestBoard();
            board.Draw(option, 20, 20, 120, 60);
            CsEleBase e = board.sPaintBoard.SelectedElement;

            // Cancel keeps the defaults of 0.1 width and black, even after width 3 and red were
            // set.
            Dialogs.Drive<FormGenPro>(board.DoubleClickBoard, f =>
            {
                Dialogs.Find<NumericUpDown>(f, "penWidthBox").Value = 3;
                Dialogs.Find<ComboBox>(f, "penColorBox").SelectedItem = "Red";
                Dialogs.Click(f, "Cancel");
            });
            Assert.Equal(0.1f, e.penWidth);
            Assert.Equal(Color.Black.ToArgb(), e.penColor.ToArgb());

            // The dialog reopened for the same element shows black, and OK with width 1 and red
            // updates both the pen and the painted pixel.
            Dialogs.Drive<FormGenPro>(board.ShowCurrentEle, f =>
            {
                Assert.Equal("Black", Dialogs.Find<ComboBox>(f, "penColorBox").SelectedItem);
                Dialogs.Find<NumericUpDown>(f, "penWidthBox").Value = 1;
                Dialogs.Find<ComboBox>(f, "penColorBox").SelectedItem = "Red";
                Dialogs.Click(f, "OK");
            });
            Assert.Equal(1f, e.penWidth);
            Color p = Pixel(board, x, y);
            Assert.True(p.R > 200 && p.G < 80 && p.B < 80, p.ToString());
        }

        [Fact]
        public void GenProFillAndRotationReachTheRectangle()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 120, 60);
            Dialogs.Drive<FormGenPro>(board.ShowCurrentEle, f =>
            {
                Dialogs.Find<CheckBox>(f, "filledBox").Checked = true;
                Dialogs.Find<ComboBox>(f, "fillColorBox").SelectedItem = "Blue";
                Dialogs.Find<CheckBox>(f, "showBorderBox").Checked = false;
                Dialogs.Find<NumericUpDown>(f, "rotationAngleBox").Value = 90;
                Dialogs.Find<ComboBox>(f, "rotateBaseBox").SelectedItem = "中心";
                Dialogs.Click(f, "OK");
            });
            // Turned a quarter about its centre (70, 40), the 100x40 box stands 40x100.
            Color inside = Pixel(board, 70, 80);
            // (70, 80) lies below the unturned box, which ends at y 60, but inside the turned one
            // spanning y -10..90, so it shows the blue fill; (30, 40) was inside before but now
            // lies left of x 50 and stays white.
            Assert.True(inside.B > 200 && inside.R < 80, inside.ToString());
            Assert.True(board.WinGridBmp.GetPixel(30, 40).R > 200);
        }

        /// <summary>
        /// The red picture is 40 by 80 and the blue one 80 by 40, so WHOriginalScale tells them
        /// apart: 40 / 80 gives 0.5, while the blue would give 2.
        /// </summary>
        [Fact]
        public void PictureDrawnOpensItsDialogAndCancelPutsThePictureBack()
        {
            string red = MakeJpg("eledlg_red.jpg", 40, 80, Color.Red);
            string blue = MakeJpg("eledlg_blue.jpg", 80, 40, Color.Blue);
            TestBoard board = new TestBoard();
            // Two column names give segNameBox its entries, and picking the second sets SegIndex
            // to 1.
            board.sPaintBoard.SegName = new[] { "编号", "图片" };

            // Drawing a picture box opens its modal dialog, so the drawing runs inside Drive.
            Dialogs.Drive<FormPicturePro>(() => board.Draw(OnPaintOption.ImgBox, 20, 20, 120, 120), f =>
            {
                OpenPicture(f, red);
                Dialogs.Find<ComboBox>(f, "segNameBox").SelectedItem = "图片";
                Dialogs.Click(f, "OK");
            });
            CsEleImg img = Assert.IsType<CsEleImg>(Assert.Single(board.sPaintBoard.SList));
            Bitmap loaded = img.img;
            Assert.Equal(40, loaded.Width);
            Assert.Equal(0.5f, img.WHOriginalScale);
            Assert.Equal(1, img.MyDataSub.SegIndex);

            Dialogs.Drive<FormPicturePro>(board.ShowCurrentEle, f =>
            {
                OpenPicture(f, blue);
                Dialogs.Click(f, "Cancel");
            });
            // Cancel after opening the blue picture leaves the same bitmap object and scale, and
            // the box's centre at screen (70, 70) still paints red.
            Assert.Same(loaded, img.img);
            Assert.Equal(0.5f, img.WHOriginalScale);
            Color p = Pixel(board, 70, 70);
            Assert.True(p.R > 200 && p.B < 80, p.ToString());
        }

        /// <summary>
        /// A new picture box cancelled with a picture, or confirmed without one, adds nothing to
        /// the list.
        /// </summary>
        [Theory]
        [InlineData(true, "Cancel")]
        [InlineData(false, "OK")]
        public void NewPictureCancelledOrWithoutPictureIsNotAdded(bool load, string button)
        {
            string red = MakeJpg("eledlg_red.jpg", 40, 80, Color.Red);
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormPicturePro>(() => board.Draw(OnPaintOption.ImgBox, 20, 20, 120, 120), f =>
            {
                if (load) OpenPicture(f, red);
                Dialogs.Click(f, button);
            });
            Assert.Empty(board.sPaintBoard.SList);
        }

        /// <summary>A text and a picture turned in their dialogs keep the turn when pasted, and the picture when its move is undone.</summary>
        [Fact]
        public void PasteAndUndoKeepTheTurn()
        {
            string red = MakeJpg("eledlg_red.jpg", 40, 80, Color.Red);
            TestBoard board = new TestBoard();
            Dialogs.Drive<FormTextPro>(() => board.Draw(OnPaintOption.TextBox, 20, 20, 120, 80), f =>
            {
                Dialogs.Find<ComboBox>(f, "cbRotateBase").SelectedItem = "左下";
                Dialogs.Click(f, "OK");
            });
            Dialogs.Drive<FormPicturePro>(() => board.Draw(OnPaintOption.ImgBox, 150, 20, 250, 120), f =>
            {
                OpenPicture(f, red);
                Dialogs.Find<NumericUpDown>(f, "rotationAngleBox").Value = 90;
                Dialogs.Find<ComboBox>(f, "rotateBaseBox").SelectedItem = "右上";
                Dialogs.Find<CheckBox>(f, "showBorderBox").Checked = true;
                Dialogs.Click(f, "OK");
            });
            // Screen (200, 70) is the middle of the picture box drawn over 150..250 by 20..120, so
            // this drags the picture, and the undo puts it back.
            board.Drag(200, 70, 210, 80);
            board.DoUndo();
            board.selectall();
            board.DoCopySelected();
            board.DoPasteSelected();

            // Copy and paste append the copies after the originals: text and picture stay at 0 and
            // 1, and their copies go to 2 and 3.
            CsEleImg img = (CsEleImg)board.sPaintBoard.SList[1], pasted = (CsEleImg)board.sPaintBoard.SList[3];
            Assert.Equal(RotateType.LeftDown, ((CsEleText)board.sPaintBoard.SList[2]).RotateBase);
            Assert.Equal(new object[] { 90, RotateType.RightUp, true }, new object[] { img.RotationAngle, img.RotateBase, img.showBorder });
            Assert.Equal(new object[] { 90, RotateType.RightUp, true }, new object[] { pasted.RotationAngle, pasted.RotateBase, pasted.showBorder });
        }

        [Fact]
        public void PictureBoxDrawnBeforeItsPictureShowsItsBorder()
        {
            // A picture box with no image, unselected and with showBorder set, is drawn straight
            // onto a white canvas; with these arguments its left edge falls on column 20, so (20,
            // 70) must be dark.
            CsEleImg img = new CsEleImg(20, 20, 120, 120);
            img.IsSelected = false;
            img.showBorder = true;
            Bitmap canvas = new Bitmap(200, 200);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.Clear(Color.White);
                img.DrawElement(g, 0, 0, 1, 96);
            }
            Assert.True(canvas.GetPixel(20, 70).R < 100);
        }
    }
}
