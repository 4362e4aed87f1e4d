using System;

namespace TelmeNex
{
    /// <summary>
    /// Reports which elements changed and whether undo and redo are now possible.
    /// </summary>
    public partial class PropertyEventArgs : EventArgs
    {
        public CsEleBase[] ele;

        public bool Undoable;
        public bool Redoable;

        /// <summary>
        /// The argument order is redo then undo, the reverse of the field order, so callers must
        /// pass r before u.
        /// </summary>
        public PropertyEventArgs(CsEleBase[] a, bool r, bool u)
        {
            this.ele = a;
            this.Undoable = u;
            this.Redoable = r;
        }
    }
}
