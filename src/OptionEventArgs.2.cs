using System;

namespace TelmeNex
{
    /// <summary>
    /// 选项变化消息参数
    /// </summary>
    public partial class OptionEventArgs : EventArgs
    {
        /// <summary>
        /// Stored as an int, but read back only through message.
        /// </summary>
        int Message;
        public OptionEventArgs(int Message)
        {
            this.Message = Message;
        }

        /// <summary>
        /// sbyte.Parse throws OverflowException unless the stored number lies from -128 to 127,
        /// e.g. 200 fails while 12 returns 12.
        /// </summary>
        public int message
        {
            get { return sbyte.Parse(Message.ToString()); }
        }
    }
}
