/*
 * Hands selection handlers the drawing label configuration; the constructor stores the given
 * reference as is, in a public field.
 */
using System;

namespace TelmeNex
{
    public partial class PropertyEventArgs : EventArgs
    {
        public DrawLabelConfig RefLabelConfig;

        public PropertyEventArgs(DrawLabelConfig RefLabelConfig)
            : base()
        {
            this.RefLabelConfig = RefLabelConfig;
        }
    }
}
