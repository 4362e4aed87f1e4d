/*
 * Drive FormDataSource, opened through board.DataConnect, against files in the data folder, and
 * check the table it leaves on the paint board. strData holds one row per source column, with the
 * column name first and its values after it, and SegName repeats those names. Connect answers the
 * file dialog for each file in turn, presses the named button and returns the text of every
 * message box that appeared. Further tests print labels from a loaded sheet and check the messages
 * for unreadable or missing workbooks and databases.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelmeNex;
using Xunit;

namespace TelmeNex.Tests
{
    public class DataSourceTests
    {
        /// <summary>
        /// Resolved three folders above the test binary's base directory.
        /// </summary>
        static readonly string Data = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data"));

        /// <summary>board.DataConnect: the form opens each file, then its button is pressed.</summary>
        static List<string> Connect(CsMainDrawBoard board, string button, params string[] files)
        {
            List<string> messages = new List<string>();
            // Drive waits for the visible FormDataSource that DataConnect opens; each file gets
            // its own answering timer, which is disposed before the next click.
            Dialogs.Drive<FormDataSource>(board.DataConnect, frm =>
            {
                foreach (string file in files)
                    using (Dialogs.Answer(Path.Combine(Data, file), messages))
                        Dialogs.Click(frm, "打开文件");
                Dialogs.Click(frm, button);
            });
            return messages;
        }

        [Fact]
        public void TextFileLoadsOneNameARow()
        {
            TestBoard board = new TestBoard();
            Assert.Empty(Connect(board, "OK", "names.txt"));
            // A text file gives one column with an empty name and one value per line.
            Assert.Equal(new[,] { { "", "Alice", "Bob", "Carol" } }, board.sPaintBoard.strData);
            Assert.Equal(new[] { "" }, board.sPaintBoard.SegName);
        }

        [Fact]
        public void ExcelSheetLoadsAndPrintsOneLabelARow()
        {
            TestBoard board = new TestBoard();
            Assert.Empty(Connect(board, "OK", "table.xls"));
            // Each sheet column becomes a row of strData: its header, then its three values.
            Assert.Equal(new[,] { { "名称", "苹果", "香蕉", "橙子" }, { "数量", "12", "7", "30" } }, board.sPaintBoard.strData);
            Assert.Equal(new[] { "名称", "数量" }, board.sPaintBoard.SegName);

            // A text element bound by SegIndex 1 to the second column, whose values are 12, 7 and
            // 30.
            CsEleText text = new CsEleText(40, 40, 400, 160);
            text.MyDataSub.lbItems = new[] { "数据库", "", "", "", "" };
            text.MyDataSub.SegIndex = 1;
            board.sPaintBoard.SList.Add(text);
            // Printing runs on two threads, which are joined here before the labels in temp are
            // read; comparing them as PNG text shows three labels, one per data row, all
            // different.
            board.print(true);
            board.MyCsPrint.csprint.thrdgetlabel.Join();
            board.MyCsPrint.csprint.thrdprint.Join();
            List<string> labels = board.MyCsPrint.csprint.temp.ConvertAll(TestBoard.Png);
            Assert.Equal(3, labels.Count);
            Assert.Equal(3, new HashSet<string>(labels).Count);
        }

        [Fact]
        public void EmptyTextFileShowsTheMessageAndKeepsTheTable()
        {
            TestBoard board = new TestBoard();
            Connect(board, "OK", "names.txt");
            // The table reference is kept so the check after the empty file can tell that it was
            // not replaced.
            string[,] before = board.sPaintBoard.strData;
            Assert.Equal(new[] { "文本文档为空" }, Connect(board, "Cancel", "empty.txt"));
            Assert.Same(before, board.sPaintBoard.strData);
        }

        [Fact]
        public void HostIsEnabledAfterCancelAndAfterOk()
        {
            TestBoard board = new TestBoard();
            Form host = new Form();
            host.Controls.Add(board);
            host.Show();
            Connect(board, "Cancel", "names.txt");
            Assert.True(host.Enabled);
            Connect(board, "OK", "names.txt");
            Assert.True(host.Enabled);
            host.Dispose();
        }

        [Fact]
        public void TextFileSkipsBlankLines()
        {
            TestBoard board = new TestBoard();
            Assert.Empty(Connect(board, "OK", "blank.txt"));
            Assert.Equal(new[,] { { "", "L1", "L3" } }, board.sPaintBoard.strData);
        }

        [Fact]
        public void ExcelAfterTextHasOnlyTheSheetColumns()
        {
            TestBoard board = new TestBoard();
            // Both files are opened in one dialog session, and SegName keeps only the sheet's two
            // columns, with no text column left over.
            Assert.Empty(Connect(board, "OK", "names.txt", "table.xls"));
            Assert.Equal(new[] { "名称", "数量" }, board.sPaintBoard.SegName);
        }

        [Fact]
        public void UnreadableFilesShowAMessageAndLoadNothing()
        {
            string xls = Path.Combine(Path.GetTempPath(), "telmenex-bad.xls"), mdb = Path.ChangeExtension(xls, ".mdb");
            File.WriteAllText(xls, "not a workbook");
            File.WriteAllText(mdb, "not a database");
            TestBoard board = new TestBoard();
            // The xls is opened first, so its message comes first and the mdb's second.
            List<string> messages = Connect(board, "Cancel", xls, mdb);
            Assert.Equal("请正确选择数据库!", messages[0]);
            Assert.StartsWith("指定的限制集无效:\n", messages[1]);
            Assert.Equal(2, messages.Count);
        }

        [Theory]
        [InlineData(true, "Microsoft.Jet.OLEDB.4.0")]
        [InlineData(false, "Microsoft.ACE.OLEDB.12.0")]
        public void AccessTablesAskTheProviderOfTheirKind(bool mdb, string provider)
        {
            // The files are missing in each Access format: GetShemaTableName1 handles .mdb and
            // GetShemaTableName handles .accdb, each returning null and showing one message that
            // names its provider.
            List<string> messages = new List<string>();
            FormDataSource form = new FormDataSource();
            string[] names;
            using (Dialogs.Answer(null, messages))
                names = mdb ? form.GetShemaTableName1(Path.Combine(Data, "none.mdb")) : form.GetShemaTableName(Path.Combine(Data, "none.accdb"));
            Assert.Null(names);
            Assert.StartsWith("指定的限制集无效:\n", Assert.Single(messages));
            Assert.Contains(provider, messages[0]);
        }
    }
}
