/*
 * Bundles several elements into one whose box is the union of their boxes, and forwards moves,
 * resizes, copies, end-of-edit and drawing to each member. Members are flagged IsGrouped and
 * deselected so only the group shows selection handles; deCsEleGroup clears that flag and returns
 * the same list. Resizing places each member from its _Op coordinates relative to the group's _Op
 * box, so those must hold the state before the current drag.
 */
using System;
using System.Collections;
using System.Drawing;

namespace TelmeNex
{
    /// <summary>
    /// 组：框为各成员框的并集，移动和缩放时带动全部成员
    /// </summary>
    [Serializable]
    public class CsEleGroup : CsEleBase
    {
        public ArrayList members;

        public CsEleGroup(ArrayList members)
        {
            this.members = members;
            ElementType = OnPaintOption.Null;
            // Sentinels let the first member set the bounds; Min and Max over both corners accept
            // members whose End lies left of or above Start, e.g. (10,10)-(20,20) and
            // (30,5)-(15,25) give (10,5)-(30,25).
            Start_X = int.MaxValue;
            Start_Y = int.MaxValue;
            End_X = int.MinValue;
            End_Y = int.MinValue;
            foreach (CsEleBase e in members)
            {
                Start_X = Math.Min(Start_X, Math.Min(e.Start_X, e.End_X));
                Start_Y = Math.Min(Start_Y, Math.Min(e.Start_Y, e.End_Y));
                End_X = Math.Max(End_X, Math.Max(e.Start_X, e.End_X));
                End_Y = Math.Max(End_Y, Math.Max(e.Start_Y, e.End_Y));
                e.IsGrouped = true;
                e.IsSelected = false;
            }
            IsGrouped = true;
            IsSelected = true;
            EndModify();
        }

        public override ArrayList deCsEleGroup()
        {
            foreach (CsEleBase e in members)
                e.IsGrouped = false;
            return members;
        }

        public override CsEleBase CopyElementFromCurrent()
        {
            ArrayList copies = new ArrayList();
            foreach (CsEleBase e in members)
                copies.Add(e.CopyElementFromCurrent());
            // The constructor recomputes bounds and forces selection, so the selection state is
            // put back afterwards.
            CsEleGroup g = new CsEleGroup(copies);
            CopyStandardProperty(this, g);
            g.IsSelected = IsSelected;
            return g;
        }

        public override void CopyElementFrom(CsEleBase ele)
        {
            CopyStandardProperty(ele, this);
            // Pairs members by index, so ele must be a CsEleGroup with its members in the same
            // order.
            ArrayList from = ((CsEleGroup)ele).members;
            for (int i = 0; i < members.Count; i++)
                ((CsEleBase)members[i]).CopyElementFrom((CsEleBase)from[i]);
        }

        public override void BackupElementForUndo()
        {
            ElementBackupForUndo = CopyElementFromCurrent();
        }

        public override void MoveElement(int x, int y)
        {
            base.MoveElement(x, y);
            foreach (CsEleBase e in members)
                e.MoveElement(x, y);
        }

        /// <summary>
        /// 缩放组框，成员按比例跟随；Zoom（右下角控制点）按右下角缩放
        /// </summary>
        public override void ModifyBorder(int x, int y, OnModifyOption ModifyBorderSt, bool IsWord)
        {
            // The bottom-right zoom handle drags like a south-east resize.
            if (ModifyBorderSt == OnModifyOption.Zoom)
                ModifyBorderSt = OnModifyOption.ResizeSE;
            //缩放前的组框（ModifyBorder在夹紧时会改动_Op）
            int ox = Start_X_Op, oy = Start_Y_Op;
            float ow = End_X_Op - Start_X_Op, oh = End_Y_Op - Start_Y_Op;
            base.ModifyBorder(x, y, ModifyBorderSt, IsWord);
            // E.g. old width 100 shrunk to 50 gives sx 0.5, and a member edge 40 from the old left
            // lands at Start_X + 20, truncated by the int cast.
            float sx = (End_X - Start_X) / ow;
            float sy = (End_Y - Start_Y) / oh;
            foreach (CsEleBase e in members)
            {
                e.Start_X = Start_X + (int)((e.Start_X_Op - ox) * sx);
                e.End_X = Start_X + (int)((e.End_X_Op - ox) * sx);
                e.Start_Y = Start_Y + (int)((e.Start_Y_Op - oy) * sy);
                e.End_Y = Start_Y + (int)((e.End_Y_Op - oy) * sy);
            }
        }

        public override void EndModify()
        {
            base.EndModify();
            foreach (CsEleBase e in members)
                e.EndModify();
        }

        public override void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
        {
            foreach (CsEleBase e in members)
                e.DrawElement(g, dx, dy, zoom, P_DPI);
            // Members draw first so the group's selection frame lands on top.
            if (IsSelected)
                base.DrawElement(g, dx, dy, zoom, P_DPI);
        }
    }
}
