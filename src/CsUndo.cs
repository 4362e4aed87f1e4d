/*
 * A bare record of four public fields with no checks or behaviour; CsUndoBuffer.AddToBuffer
 * accepts any object, so such a step can be stored there directly.
 */
namespace TelmeNex
{
    /// <summary>
    /// 一步可撤销的操作：objRef为被操作的图元，newE为操作后的状态，oldE为操作前的状态，
    /// op为操作类型（"U"修改，"I"插入，"D"删除）
    /// </summary>
    public class CsUndo
    {
        public CsEleBase objRef;
        public CsEleBase newE;
        public CsEleBase oldE;
        public string op;

        public CsUndo(CsEleBase objRef, CsEleBase newE, CsEleBase oldE, string op)
        {
            this.objRef = objRef;
            this.newE = newE;
            this.oldE = oldE;
            this.op = op;
        }
    }
}
