/*
 * Builds the handle layout for a selected element, choosing handles from its grouping, type and
 * rotate flag. Drawing is overridden as empty, so this set paints nothing.
 */
using System;
using System.Drawing;

namespace TelmeNex
{
	[Serializable]
	public class CsHandleSetSelect: CsHandleSet
	{
		public CsHandleSetSelect(CsEleBase el):base(el)
		{
			SetPaintOptionSet();
		}

		/// <summary>
		/// Appends without clearing, so each call adds another layout. Ungrouped lines get only two
		/// corner handles; other ungrouped shapes get eight resize handles, nine with rotation.
		/// </summary>
		public void SetPaintOptionSet()
		{
			if(IsGrouped!=true)
			{
				
				handles.Add(new CsHandleModify(this,OnModifyOption.ResizeNW));
				handles.Add(new CsHandleModify(this,OnModifyOption.ResizeSE));
				if(!(ElementType==OnPaintOption.Line))
				{
					handles.Add(new CsHandleModify(this,OnModifyOption.ResizeN));
					if(EnableRotate)
					{
						handles.Add(new CsHandleRotate(this,OnModifyOption.Rotate));
					}
					handles.Add(new CsHandleModify(this,OnModifyOption.ResizeNE));
					handles.Add(new CsHandleModify(this,OnModifyOption.ResizeE));
					handles.Add(new CsHandleModify(this,OnModifyOption.ResizeS));
					handles.Add(new CsHandleModify(this,OnModifyOption.ResizeSW));
					handles.Add(new CsHandleModify(this,OnModifyOption.ResizeW));
				}
			}
			else//组成员
			{
				// Group members get four edge handles, an optional rotate handle and a Zoom
				// handle, five or six in all.
				handles.Add(new CsHandleModify(this,OnModifyOption.ResizeN));
				if(EnableRotate)
				{
					handles.Add(new CsHandleRotate(this,OnModifyOption.Rotate));
				}
				handles.Add(new CsHandleModify(this,OnModifyOption.ResizeE));
				handles.Add(new CsHandleModify(this,OnModifyOption.ResizeS));
				handles.Add(new CsHandleModify(this,OnModifyOption.ResizeW));
				handles.Add(new CsHandleZoom(this,OnModifyOption.Zoom));
			}
		}
		public override void DrawElement(Graphics g, int dx, int dy, float zoom, int P_DPI)
		{

		}
	}
}
