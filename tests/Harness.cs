using System;
using System.Collections.Generic;
using System.Reflection;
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

        public void Key(Keys keys, bool down)
        {
            if (down) OnKeyDown(new KeyEventArgs(keys)); else OnKeyUp(new KeyEventArgs(keys));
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

        /// <summary>A label image as PNG text, to tell printed labels apart.</summary>
        public static string Png(System.Drawing.Image image)
        {
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            image.Save(m, System.Drawing.Imaging.ImageFormat.Png);
            return Convert.ToBase64String(m.ToArray());
        }
    }

    public static class Dialogs
    {
        static Dialogs()
        {
            // Mono's file dialog reopens in the folder it used last, kept in ~/.mono/mwf_config;
            // when that folder is gone it opens no file at all, so the tests start it afresh.
            string memory = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".mono/mwf_config");
            if (System.IO.File.Exists(memory))
                System.IO.File.Delete(memory);
        }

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

        /// <summary>
        /// While it runs, answers Mono's file dialog (a CommonDialog form whose editable combo box
        /// takes the name) with path, and any message box with OK, keeping its text in messages.
        /// </summary>
        public static Timer Answer(string path, List<string> messages)
        {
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
                                c.Text = path;
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                        messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    else continue;
                    ((Button)f.AcceptButton).PerformClick();
                    return;
                }
            };
            answer.Start();
            return answer;
        }

        public static C Find<C>(Form f, string name) where C : Control
        {
            return (C)f.Controls.Find(name, true)[0];
        }

        /// <summary>A key pressed (WM_KEYDOWN), then each character of typed (WM_CHAR), as c's window gets them from the keyboard.</summary>
        public static void Type(Control c, Keys key, string typed)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            wndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero) });
            foreach (char ch in typed)
                wndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x102, (IntPtr)ch, IntPtr.Zero) });
        }

        public static void Click(Form f, string name)
        {
            Find<Button>(f, name).PerformClick();
        }
    }
}
