/*
 * Carries one integer message code with option-change events; the constructor sets it, and the
 * lowercase property only reads it back.
 */
using System;

namespace TelmeNex
{
    /// <summary>
    /// 选项变化消息参数
    /// </summary>
    public partial class OptionEventArgs : EventArgs
    {
        int Message;
        public OptionEventArgs(int Message)
        {
            this.Message = Message;
        }

        public int message
        {
            get { return Message; }
        }
    }
}
