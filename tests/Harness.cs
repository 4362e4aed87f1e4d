using System;
using System.Windows.Forms;
using TelmeNex;

namespace TelmeNex.Tests
{
    /// <summary>
    /// The board as a host sets it up (zoom 0.5), with the mouse events raised the way Windows
    /// Forms raises them, so the board's own handlers run.
    /// </summary>
    public class TestBoard : CsMainDrawBoard
    {
        public TestBoard()
        {
            MyCsPrint.csprint.PixelPerCmm = 0.5f;
            CreateControl();
        }

        public void Mouse(string what, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            MouseEventArgs e = new MouseEventArgs(button, 1, x, y, 0);
            if (what == "down") OnMouseDown(e);
            else if (what == "move") OnMouseMove(e);
            else OnMouseUp(e);
        }

        /// <summary>Hover (which picks the handle or move), press, drag and release.</summary>
        public void Drag(int x0, int y0, int x1, int y1)
        {
            Mouse("move", x0, y0, MouseButtons.None);
            Mouse("down", x0, y0);
            Mouse("move", x1, y1);
            Mouse("up", x1, y1);
        }

        public void Draw(OnPaintOption option, int x0, int y0, int x1, int y1)
        {
            PaintOption = option;
            Drag(x0, y0, x1, y1);
        }

        public void DoubleClickBoard()
        {
            OnDoubleClick(EventArgs.Empty);
        }
    }

    public static class Dialogs
    {
        /// <summary>
        /// Runs show (which opens a modal dialog) and, once a visible form of type T is open,
        /// hands it to onShown, which sets its controls and closes it.
        /// </summary>
        public static void Drive<T>(Action show, Action<T> onShown) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        timer.Stop();
                        onShown((T)f);
                        return;
                    }
                }
            };
            timer.Start();
            try { show(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public static C Find<C>(Form f, string name) where C : Control
        {
            return (C)f.Controls.Find(name, true)[0];
        }

        public static void Click(Form f, string name)
        {
            Find<Button>(f, name).PerformClick();
        }
    }
}
