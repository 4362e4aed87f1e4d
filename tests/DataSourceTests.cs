using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TelmeNex;
using Xunit;

namespace TelmeNex.Tests
{
    public class DataSourceTests
    {
        static readonly string Data = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data"));

        /// <summary>
        /// board.DataConnect with the form's open-file button pressed, the file dialog answered with
        /// file (under Mono it is a CommonDialog form whose editable combo box takes the name) and
        /// any message box acknowledged and its text kept; then the form's button is pressed.
        /// </summary>
        static List<string> Connect(CsMainDrawBoard board, string file, string button)
        {
            List<string> messages = new List<string>();
            Timer answer = new Timer();
            answer.Interval = 100;
            answer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Visible) continue;
                    if (f.GetType().Name == "DialogForm")
                    {
                        foreach (Control c in f.Controls)
                            if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                                c.Text = Path.Combine(Data, file);
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                        messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    else continue;
                    ((Button)f.AcceptButton).PerformClick();
                    return;
                }
            };
            Dialogs.Drive<FormDataSource>(board.DataConnect, frm =>
            {
                answer.Start();
                Dialogs.Click(frm, "打开文件");
                answer.Stop();
                Dialogs.Click(frm, button);
            });
            answer.Dispose();
            return messages;
        }

        [Fact]
        public void TextFileLoadsOneNameARow()
        {
            TestBoard board = new TestBoard();
            Assert.Empty(Connect(board, "names.txt", "OK"));
            Assert.Equal(new[,] { { "", "Alice", "Bob", "Carol" } }, board.sPaintBoard.strData);
            Assert.Equal(new[] { "" }, board.sPaintBoard.SegName);
        }

        [Fact]
        public void ExcelSheetLoadsAndPrintsOneLabelARow()
        {
            TestBoard board = new TestBoard();
            Assert.Empty(Connect(board, "table.xls", "OK"));
            Assert.Equal(new[,] { { "名称", "苹果", "香蕉", "橙子" }, { "数量", "12", "7", "30" } }, board.sPaintBoard.strData);
            Assert.Equal(new[] { "名称", "数量" }, board.sPaintBoard.SegName);
        }
    }
}
