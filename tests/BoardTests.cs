/*
 * Exercise the label board end to end through TestBoard, which feeds mouse and key events to the
 * board's own handlers at a zoom of 0.5, so every screen coordinate a test drags to shows up
 * doubled in an element's box: a drag from (20, 20) to (120, 80) makes the box 40, 40, 240, 160.
 * Most tests read boxes back with Box, and some also read pixels from the board's grid bitmap
 * after a refresh. Dialogs.Answer fills in Mono's file dialog and dismisses and records message
 * boxes where a load needs them. The last tests call the undo buffer, image rotation, ruler and
 * paint board directly, without a board.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using TelmeNex;
using Xunit;

namespace TelmeNex.Tests
{
    public class BoardTests
    {
        /// <summary>
        /// Returns an element's Start_X, Start_Y, End_X and End_Y so a whole box can be compared in
        /// one Assert.Equal; the cast throws for anything that is not a CsEleBase, which fails the
        /// test.
        /// </summary>
        static int[] Box(object e)
        {
            CsEleBase b = (CsEleBase)e;
            return new[] { b.Start_X, b.Start_Y, b.End_X, b.End_Y };
        }

        /// <summary>
        /// Picks shapes from the context menu's new-element submenu and drags each; the type checks
        /// below show that submenu item 1 makes the rectangle and item 0 the line.
        /// </summary>
        [Fact]
        public void RectangleAndLineDrawnFromTheBoard()
        {
            TestBoard board = new TestBoard();
            ToolStripMenuItem newElement = (ToolStripMenuItem)board.contextMenuStrip1.Items[11];
            Assert.Equal("新建图元", newElement.Text);
            newElement.DropDownItems[1].PerformClick();
            board.Drag(20, 20, 120, 80);
            newElement.DropDownItems[0].PerformClick();
            board.Drag(20, 150, 220, 150);

            // The screen drag (20, 20)-(120, 80) becomes 40, 40, 240, 160 on the board, and the
            // line drawn at screen y 150 sits at board y 300.
            Assert.IsType<CsEleRect>(board.sPaintBoard.SList[0]);
            Assert.Equal(new[] { 40, 40, 240, 160 }, Box(board.sPaintBoard.SList[0]));
            Assert.IsType<CsEleLine>(board.sPaintBoard.SList[1]);
            Assert.Equal(new[] { 40, 300, 440, 300 }, Box(board.sPaintBoard.SList[1]));

            // Selection is cleared before the refresh so no handles are painted; screen (20, 50)
            // is on the rectangle's left edge and (100, 150) on the line, both dark, while (60,
            // 50) lies inside the unfilled rectangle and stays light.
            board.sPaintBoard.ClearSelecectFlag();
            board.DoReFresh(true);
            Assert.True(board.WinGridBmp.GetPixel(20, 50).R < 128);
            Assert.True(board.WinGridBmp.GetPixel(100, 150).R < 128);
            Assert.True(board.WinGridBmp.GetPixel(60, 50).R > 200);

            // The selected line has only its end handles: its middle moves it.
            board.Drag(120, 150, 120, 150);
            // The drag before this one, with no movement, selects the line by its middle; this one
            // moves it 20 screen pixels down, which is 40 board units, so y goes from 300 to 340.
            board.Drag(120, 150, 120, 170);
            Assert.Equal(new[] { 40, 340, 440, 340 }, Box(board.sPaintBoard.SList[1]));
            // Text set while a shape is selected reaches it without a cast to a text.
            board.Drag(20, 50, 20, 50);
            // An empty text and the board's own font are passed; the check is only that the
            // selected rectangle's EFont becomes that same font object.
            board.SetRtf("", board.Font, false);
            Assert.Same(board.Font, ((CsEleBase)board.sPaintBoard.SList[0]).EFont);
        }

        /// <summary>
        /// A drag that starts inside the box moves it, and one that starts on its lower-right
        /// corner resizes it; each undo or redo changes the same element object in place, as the
        /// repeated Box(rect) checks show.
        /// </summary>
        [Fact]
        public void MoveAndResizeAreUndoneAndRedone()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 120, 80);
            object rect = board.sPaintBoard.SList[0];

            // Screen (70, 50) is board (140, 100), inside 40..240 by 40..160, so a drag of 20, 10
            // screen pixels moves the box by 40, 20.
            board.Drag(70, 50, 90, 60);
            Assert.Equal(new[] { 80, 60, 280, 180 }, Box(rect));
            // Screen (140, 90) is board (280, 180), the moved box's lower-right corner, so the
            // same drag grows only that corner, to 320, 200.
            board.Drag(140, 90, 160, 100);
            Assert.Equal(new[] { 80, 60, 320, 200 }, Box(rect));

            board.DoUndo();
            Assert.Equal(new[] { 80, 60, 280, 180 }, Box(rect));
            board.DoUndo();
            Assert.Equal(new[] { 40, 40, 240, 160 }, Box(rect));
            // After two undos stepped back past both the resize and the move, redo reapplies the
            // move alone.
            board.DoRedo();
            Assert.Equal(new[] { 80, 60, 280, 180 }, Box(rect));
            // These two undos take back the move and then the drawing itself, leaving the list
            // empty and nothing left to undo.
            board.DoUndo();
            board.DoUndo();
            Assert.Empty(board.sPaintBoard.SList);
            Assert.False(board.GetUndoEnabled());
        }

        /// <summary>
        /// Groups a rectangle at board 40, 40, 120, 80 and an ellipse at 160, 120, 240, 200; the
        /// group's box is their union, 40, 40, 240, 200.
        /// </summary>
        [Fact]
        public void GroupMovesItsMembersAndUngroups()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 60, 40);
            board.Draw(OnPaintOption.Ellipse, 80, 60, 120, 100);
            board.selectall();
            board.DoGroupSelect();

            CsEleGroup group = Assert.IsType<CsEleGroup>(Assert.Single(board.sPaintBoard.SList));
            Assert.Equal(new[] { 40, 40, 240, 200 }, Box(group));
            Assert.All(group.members.ToArray(), m => Assert.True(((CsEleBase)m).IsGrouped));

            // Screen (100, 60) is board (200, 120), inside the ellipse and the group, so a 10, 10
            // screen drag moves the whole group by 20, 20.
            board.Drag(100, 60, 110, 70);
            Assert.Equal(new[] { 60, 60, 260, 220 }, Box(group));

            // The list reference is taken before ungrouping, and its count of 2 afterwards shows
            // DoDeGroupSelect changes SList in place; each freed member carries the group's 20, 20
            // shift.
            ArrayList members = board.sPaintBoard.SList;
            board.DoDeGroupSelect();
            Assert.Equal(2, members.Count);
            Assert.Equal(new[] { 60, 60, 140, 100 }, Box(members[0]));
            Assert.Equal(new[] { 180, 140, 260, 220 }, Box(members[1]));
            Assert.False(((CsEleBase)members[1]).IsGrouped);
        }

        /// <summary>
        /// Saves one element of each kind to a temporary .lap file and loads it into a fresh board
        /// from a stream. The text and barcode go straight into SList in board units, and the 8x8
        /// bitmap checks that picture data survives the round trip.
        /// </summary>
        [Fact]
        public void SavedLabelLoadsTheSameElements()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 120, 80);
            board.Draw(OnPaintOption.Line, 20, 150, 220, 150);
            board.sPaintBoard.SList.Add(new CsEleText(20, 200, 200, 260));
            board.sPaintBoard.SList.Add(new CsBarcode(20, 300, 200, 360));
            CsEleImg picture = new CsEleImg(220, 20, 300, 100);
            picture.img = new Bitmap(8, 8);
            board.sPaintBoard.SList.Add(picture);
            board.DoReFresh(true);
            board.filePath = Path.Combine(Path.GetTempPath(), "telmenex-test.lap");

            // DoSaveLabel writes to filePath and returns that same path.
            Assert.Equal(board.filePath, board.DoSaveLabel());

            TestBoard loaded = new TestBoard();
            Assert.True(loaded.DoLoadLabel(File.OpenRead(board.filePath)));
            Assert.Equal(5, loaded.sPaintBoard.SList.Count);
            for (int i = 0; i < 5; i++)
            {
                // Elements come back in the saved order, each with its saved type and box.
                Assert.IsType(board.sPaintBoard.SList[i].GetType(), loaded.sPaintBoard.SList[i]);
                Assert.Equal(Box(board.sPaintBoard.SList[i]), Box(loaded.sPaintBoard.SList[i]));
            }
            Assert.Equal(8, ((CsEleImg)loaded.sPaintBoard.SList[4]).img.Width);
        }

        /// <summary>A type no label holds, which notes when a file makes one.</summary>
        [Serializable]
        public class Foreign : ISerializable
        {
            /// <summary>
            /// Set only by the deserialization constructor, so it stays false unless a file's data
            /// was turned back into a Foreign.
            /// </summary>
            public static bool Made;
            public Foreign() { }
            protected Foreign(SerializationInfo info, StreamingContext context) { Made = true; }
            public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        }

        /// <summary>
        /// Writes a BinaryFormatter file holding an ArrayList with a Foreign in it and offers it to
        /// both loaders: DoLoadLabel reads it from a stream, and DoLoadObj gets the same path from
        /// the answered file dialog.
        /// </summary>
        [Fact]
        public void LabelAndElementFilesMakeNoTypeALabelDoesNotHold()
        {
            string path = Path.Combine(Path.GetTempPath(), "telmenex-foreign.lobj");
            using (Stream s = File.Create(path))
                new BinaryFormatter().Serialize(s, new ArrayList { new Foreign() });
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 120, 80);
            List<string> messages = new List<string>();
            // The answering timer puts path into the file dialog and closes each message box with
            // OK, recording its text, until the using block disposes it.
            using (Dialogs.Answer(path, messages))
            {
                Assert.False(board.DoLoadLabel(File.OpenRead(path)));
                Assert.False(board.DoLoadObj());
            }
            // Both loads fail without building a Foreign, two messages are shown in all, and the
            // rectangle drawn before is still the only element.
            Assert.False(Foreign.Made);
            Assert.Equal(2, messages.Count);
            Assert.IsType<CsEleRect>(Assert.Single(board.sPaintBoard.SList));
            File.Delete(path);
        }

        /// <summary>
        /// Runs copy, paste, cut, delete and undo first through the board's methods, then through
        /// Ctrl key presses on the board.
        /// </summary>
        [Fact]
        public void CopyCutPasteAndDelete()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 120, 80);
            board.DoCopySelected();
            board.DoPasteSelected();
            ArrayList list = board.sPaintBoard.SList;
            Assert.Equal(2, list.Count);
            // The pasted copy of the 40, 40, 240, 160 rectangle is appended after it, at 15, 15,
            // 215, 135.
            Assert.Equal(new[] { 15, 15, 215, 135 }, Box(list[1]));

            board.DoCutSelected();
            Assert.Single(list);
            board.DoPasteSelected();
            Assert.Equal(2, list.Count);

            board.DoDeleteSelected();
            Assert.Single(list);
            board.DoUndo();
            Assert.Equal(2, list.Count);

            // The same through the board's keys.
            board.Drag(30, 25, 30, 25);
            // The click just before, at screen (30, 25), which is board (60, 50), selects an
            // element there for the key presses that follow.
            board.Key(Keys.C | Keys.Control, true);
            board.Key(Keys.V | Keys.Control, true);
            Assert.Equal(3, list.Count);
            board.Key(Keys.X | Keys.Control, true);
            Assert.Equal(2, list.Count);
            // Ctrl+Z takes back the Ctrl+X cut, so the count returns to 3.
            board.Key(Keys.Z | Keys.Control, true);
            Assert.Equal(3, list.Count);
        }

        /// <summary>
        /// Aligns two rectangles, a at board 40, 40, 240, 160 and b at 120, 200, 320, 280, then
        /// reorders and locks them.
        /// </summary>
        [Fact]
        public void AlignLayersAndLock()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 120, 80);
            board.Draw(OnPaintOption.Rect, 60, 100, 160, 140);
            ArrayList list = board.sPaintBoard.SList;
            object a = list[0], b = list[1];

            board.selectall();
            board.DoLeftAlign();
            board.DoUpAlign();
            // Left and top alignment move b to a's left of 40 and top of 40, and b keeps its 200
            // by 80 size.
            Assert.Equal(new[] { 40, 40, 240, 120 }, Box(b));
            board.DoRightAlign();
            board.DoDownAlign();
            // Right and bottom alignment put b's right at 240 and bottom at 160, matching a's, so
            // b spans y 80..160.
            Assert.Equal(new[] { 40, 80, 240, 160 }, Box(b));

            // SelectedElement is set again before each layer call; DoToBack moves b to index 0,
            // and DoToFront moves it to the end of the list.
            board.sPaintBoard.SelectedElement = (CsEleBase)b;
            board.DoToBack();
            Assert.Same(b, list[0]);
            board.sPaintBoard.SelectedElement = (CsEleBase)b;
            board.DoToFront();
            Assert.Same(b, list[1]);

            board.sPaintBoard.ClearSelecectFlag();
            // Screen (30, 25) is board (60, 50), inside a but above b's top of 80, so the click
            // selects a alone.
            board.Drag(30, 25, 30, 25);
            Assert.Same(a, board.sPaintBoard.SelectedElement);
            board.DoLockSelected();
            // While locked, a ignores the drag and keeps its box.
            board.Drag(30, 25, 60, 40);
            Assert.Equal(new[] { 40, 40, 240, 160 }, Box(a));
            board.DoDeLockSelected();
            // After unlocking, a is clicked again and dragged 30, 15 screen pixels, which moves it
            // 60, 30 on the board.
            board.Drag(30, 25, 30, 25);
            board.Drag(30, 25, 60, 40);
            Assert.Equal(new[] { 100, 70, 300, 190 }, Box(a));
        }

        /// <summary>
        /// Three rectangles lie at board 40, 40, 120, 80; 160, 120, 240, 200; and 400, 400, 480,
        /// 480. The box from screen (10, 10) to (90, 70), board 20, 20 to 180, 140, holds the first
        /// whole and overlaps the second's corner, so both are selected in list order, with the
        /// second as SelectedElement, while the third stays out.
        /// </summary>
        [Fact]
        public void DragOnEmptyBoardSelectsWhatTheBoxMeets()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 60, 40);
            board.Draw(OnPaintOption.Rect, 80, 60, 120, 100);
            board.Draw(OnPaintOption.Rect, 200, 200, 240, 240);
            ArrayList list = board.sPaintBoard.SList;

            board.Drag(10, 10, 90, 70);
            Assert.Equal(new[] { list[0], list[1] }, board.sPaintBoard.getSelectedList().ToArray());
            Assert.Same(list[1], board.sPaintBoard.SelectedElement);
        }

        [Fact]
        public void CtrlAThenArrowAndAlignMoveEveryElement()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 60, 40);
            board.Draw(OnPaintOption.Rect, 80, 60, 120, 100);
            // The click on empty screen (150, 150) clears any selection, so Ctrl+A alone selects
            // the two rectangles.
            board.Drag(150, 150, 150, 150);
            ArrayList list = board.sPaintBoard.SList;

            // Ctrl+A is pressed and never released, and then a Left key-up arrives; afterwards
            // ctrpress is false, and both boxes, board 40, 40, 120, 80 and 160, 120, 240, 200,
            // have moved 10 board units left.
            board.Key(Keys.A | Keys.Control, true);
            board.Key(Keys.Left, false);
            Assert.False(CsMainDrawBoard.ctrpress);
            Assert.Equal(new[] { 30, 40, 110, 80 }, Box(list[0]));
            Assert.Equal(new[] { 150, 120, 230, 200 }, Box(list[1]));
            // Left alignment then moves the second box's left edge to the first's 30, and the box
            // keeps its width of 80.
            board.DoLeftAlign();
            Assert.Equal(new[] { 30, 120, 110, 200 }, Box(list[1]));
        }

        /// <summary>
        /// Items 8 and 9 of the context menu are taken as redo and undo. Clicking undo after one
        /// drawing leaves nothing to undo and disables it; after a new drawing, opening the menu
        /// shows undo enabled and redo disabled.
        /// </summary>
        [Fact]
        public void ContextMenuUndoFollowsTheHistory()
        {
            TestBoard board = new TestBoard();
            ToolStripItem redo = board.contextMenuStrip1.Items[8], undo = board.contextMenuStrip1.Items[9];
            board.Draw(OnPaintOption.Rect, 20, 20, 60, 40);
            undo.PerformClick();
            Assert.False(undo.Enabled);

            board.Draw(OnPaintOption.Rect, 20, 20, 60, 40);
            board.contextMenuStrip1.Show(board, 10, 10);
            Assert.True(undo.Enabled);
            Assert.False(redo.Enabled);
            board.contextMenuStrip1.Close();
        }

        /// <summary>
        /// Rotates a 20 by 10 opaque red bitmap by 270 degrees about its left-bottom corner and
        /// samples the alpha of the result: 255 where the picture landed, 0 where the canvas is
        /// empty.
        /// </summary>
        [Fact]
        public void RotateLeftDownTurnsAboutTheLeftBottomCorner()
        {
            Bitmap b = new Bitmap(20, 10);
            Graphics.FromImage(b).Clear(Color.Red);
            Bitmap r = ImageProvider.Rotate(b, 270, RotateType.LeftDown);
            // About the left-bottom corner the turned image covers the canvas's lower left; about the right-top one, its top.
            Assert.Equal(255, r.GetPixel(2, 17).A);
            Assert.Equal(0, r.GetPixel(7, 2).A);
        }

        /// <summary>
        /// The bar is shown in a form and given time to paint because its pixels are read back from
        /// the screen with CopyFromScreen; only the top 100 rows of the column two pixels in from
        /// its right edge are checked.
        /// </summary>
        [Fact]
        public void RulerTicksFollowTheScrollOffset()
        {
            Form host = new Form();
            UCtrl.VBar bar = new UCtrl.VBar();
            bar.Size = new Size(30, 200);
            host.Controls.Add(bar);
            host.Show();
            bar.deltaYChange(35);
            Application.DoEvents();
            Bitmap shot = new Bitmap(bar.ClientSize.Width, 100);
            using (Graphics g = Graphics.FromImage(shot))
                g.CopyFromScreen(bar.PointToScreen(Point.Empty), Point.Empty, shot.Size);
            host.Dispose();
            // The numbered tick is at 35; the 10 unit ticks run through it, at 25, 35 and 45, not 40.
            Assert.Equal(new[] { 0, 0, 255, 0 }, new[] { 25, 35, 40, 45 }.Select(y => (int)shot.GetPixel(shot.Width - 2, y).R));
        }

        /// <summary>
        /// With room for 3 steps, adding a fourth drops the oldest, so undo yields 4, 3 and 2, then
        /// null, and unDoable reports false.
        /// </summary>
        [Fact]
        public void UndoBufferDropsRedoStepsAndOldestPastCapacity()
        {
            CsUndoBuffer buffer = new CsUndoBuffer(3);
            foreach (string s in new[] { "1", "2", "3", "4" })
                buffer.AddToBuffer(s);
            Assert.Equal("4", buffer.Undo());
            Assert.Equal("3", buffer.Undo());
            Assert.Equal("2", buffer.Undo());
            Assert.Null(buffer.Undo());
            Assert.False(buffer.unDoable());

            // Redo returns the step undone last, "2". Adding 5 there discards 3 and 4, so Redo
            // gives null, unRedoable reports false, and undo walks back through 5 and then 2.
            Assert.Equal("2", buffer.Redo());
            buffer.AddToBuffer("5");
            Assert.False(buffer.unRedoable());
            Assert.Null(buffer.Redo());
            Assert.Equal("5", buffer.Undo());
            Assert.Equal("2", buffer.Undo());
        }

        /// <summary>
        /// AddRectToList on a bare CsPaintBoard works in board units: a box 3 wide (105..108) comes
        /// out 100..110, one 4 high (100..104) comes out 100..110, and a 200 by 200 box is kept as
        /// given.
        /// </summary>
        [Theory]
        [InlineData(105, 100, 108, 300, 100, 100, 110, 300)]
        [InlineData(100, 100, 300, 104, 100, 100, 300, 110)]
        [InlineData(100, 100, 300, 300, 100, 100, 300, 300)]
        public void RectangleKeepsTheMinimumBox(int x, int y, int x1, int y1, int ex, int ey, int ex1, int ey1)
        {
            CsPaintBoard paintBoard = new CsPaintBoard();
            paintBoard.AddRectToList(x, y, x1, y1);
            Assert.Equal(new[] { ex, ey, ex1, ey1 }, Box(paintBoard.SList[0]));
        }
    }
}
