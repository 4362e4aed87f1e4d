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
        /// pass redoable before undoable.
        /// </summary>
        public PropertyEventArgs(CsEleBase[] elements, bool redoable, bool undoable)
        {
            this.ele = elements;
            this.Undoable = undoable;
            this.Redoable = redoable;
        }
    }
}
