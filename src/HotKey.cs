/*
 * Declares the user32 calls that register and release a system-wide hot key for a window, along
 * with the modifier flags passed to them. Both calls record the last Win32 error on failure.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TelmeNex
{
    /// <summary>
    /// 系统热键
    /// </summary>
    public static class HotKey
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// 组合键
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            /// <summary>
            /// These are bit flags, so Ctrl | Alt is 3.
            /// </summary>
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }
    }
}
