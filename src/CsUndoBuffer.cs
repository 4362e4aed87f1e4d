/*
 * Stores steps in order with a cursor: entries before current are undoable, entries from it onward
 * redoable.
 */
using System.Collections;

namespace TelmeNex
{
    /// <summary>
    /// 撤销缓冲区：最多保存capacity步，超出时丢弃最早的一步；撤销后再加入新的一步时，
    /// 丢弃可重做的步骤
    /// </summary>
    public class CsUndoBuffer
    {
        private ArrayList steps = new ArrayList();
        private int capacity;
        //已执行（可撤销）的步数
        private int current = 0;

        public CsUndoBuffer(int capacity)
        {
            this.capacity = capacity;
        }

        public void AddToBuffer(object step)
        {
            // E.g. 5 steps with current 3 loses the last 2 before the new one is added.
            steps.RemoveRange(current, steps.Count - current);
            steps.Add(step);
            // Trimming the oldest keeps the cursor at the end: at capacity 3 a fourth add removes
            // index 0 and current stays 3.
            if (steps.Count > capacity)
                steps.RemoveAt(0);
            current = steps.Count;
        }

        public object Undo()
        {
            if (!unDoable())
                return null;
            current--;
            return steps[current];
        }

        public object Redo()
        {
            if (!unRedoable())
                return null;
            current++;
            // Returns the step the cursor just moved over, mirroring Undo.
            return steps[current - 1];
        }

        public bool unDoable()
        {
            return current > 0;
        }

        public bool unRedoable()
        {
            return current < steps.Count;
        }
    }
}
