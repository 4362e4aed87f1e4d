/*
 * Opens an 800×600 window filled by a single docked CsMainDrawBoard and runs it as the
 * application's main form.
 */
using System;
using System.Windows.Forms;
using TelmeNex;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "TelmeNex";
            form.Size = new System.Drawing.Size(800, 600);
            CsMainDrawBoard board = new CsMainDrawBoard();
            board.Dock = DockStyle.Fill;
            board.MyCsPrint.csprint.PixelPerCmm = 0.5f;
            form.Controls.Add(board);
            Application.Run(form);
        }
    }
}
