using System.Drawing;
using TelmeNex;
using Xunit;

namespace TelmeNex.Tests
{
    public class BoardTests
    {
        [Fact]
        public void RectangleAndLineDrawnFromTheBoard()
        {
            TestBoard board = new TestBoard();
            board.Draw(OnPaintOption.Rect, 20, 20, 120, 80);
            board.Draw(OnPaintOption.Line, 20, 150, 220, 150);

            CsEleRect rect = Assert.IsType<CsEleRect>(board.sPaintBoard.SList[0]);
            Assert.Equal(new[] { 40, 40, 240, 160 }, new[] { rect.Start_X, rect.Start_Y, rect.End_X, rect.End_Y });
            CsEleLine line = Assert.IsType<CsEleLine>(board.sPaintBoard.SList[1]);
            Assert.Equal(new[] { 40, 300, 440, 300 }, new[] { line.Start_X, line.Start_Y, line.End_X, line.End_Y });

            board.sPaintBoard.ClearSelecectFlag();
            board.DoReFresh(true);
            Assert.True(board.WinGridBmp.GetPixel(20, 50).R < 128);
            Assert.True(board.WinGridBmp.GetPixel(100, 150).R < 128);
            Assert.True(board.WinGridBmp.GetPixel(60, 50).R > 200);
        }
    }
}
