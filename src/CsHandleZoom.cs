/*
 * Positions a group's zoom handle as a small square centred on the element's bottom-right corner.
 */
using System;

namespace TelmeNex
{
    /// <summary>
    /// 组的缩放控制点，位于右下角
    /// </summary>
    [Serializable]
    public class CsHandleZoom : CsHandleModify
    {
        public CsHandleZoom(CsEleBase e, OnModifyOption o) : base(e, o)
        {
        }

        public override void ModifyDirection(CsEleBase e)
        {
            // E.g. corner (100,80) gives a handle from (98,78) to (102,82).
            int EXTER = 2;
            Start_X = e.End_X - EXTER;
            Start_Y = e.End_Y - EXTER;
            End_X = Start_X + 2 * EXTER;
            End_Y = Start_Y + 2 * EXTER;
        }
    }
}
