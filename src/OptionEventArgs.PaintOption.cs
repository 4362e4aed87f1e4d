/*
 * Event data that hands a single paint option to handlers.
 */
using System;

namespace TelmeNex
{
    public partial class OptionEventArgs : EventArgs
    {
        public OnPaintOption PaintOption;

        public OptionEventArgs(OnPaintOption paintOption)
        {
            this.PaintOption = paintOption;
        }
    }
}
