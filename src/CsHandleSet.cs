/*
 * Keeps a list of handles around a copy of one element's geometry. After each move, resize or
 * rotation, it calls ModifyDirection on every handle with this set. Hit testing asks the handles
 * first and then the set's own area.
 */
using System;
using System.Collections;
using System.Drawing;

namespace TelmeNex
{
	[Serializable]
	public abstract class CsHandleSet : CsEleBase
	{
		protected ArrayList handles;

		/// <summary>
		/// Copies position, type, rotation and grouping from el but starts unselected. The handles
		/// list is still empty when EndModify runs here, so only the base part takes effect.
		/// </summary>
		public CsHandleSet(CsEleBase el)
		{
			Start_X=el.Start_X;
			Start_Y=el.Start_Y;
			End_X=el.End_X;
			End_Y=el.End_Y;
			ElementType=el.ElementType;
			IsSelected=false;
			EnableRotate=el.EnableRotate;
			RotationAngle=el.GetRotationAngle();
			IsGrouped=el.IsGrouped;
			handles=new ArrayList();
			this.EndModify();
		}

		public override void  EndModify()
		{
			base.EndModify();
			foreach(CsHandleBase cs in handles)
			{
				
				cs.EndModify();
			}
		}

		/// <summary>
		/// x and y are not read; only the handles are realigned.
		/// </summary>
		public void ZoomElement(float x,float y)
		{	
			foreach(CsHandleBase cs in handles)
			{
				cs.ModifyDirection(this);
			}
		}

		public override void SetRotationAngleByXY(float x,float y) 
		{
			base.SetRotationAngleByXY(x,y);
			foreach(CsHandleBase cs in handles)
			{
				cs.ModifyDirection(this);
			}
		}
		public override void MoveElement(int x,int y)
		{
			base.MoveElement(x,y);
			foreach(CsHandleBase cs in handles)
			{
				cs.ModifyDirection(this);
			}
		}	

		public void SetInSet(bool i)
		{
			IsGrouped=i;
		}
		
		/// <summary>
		/// Handles are asked in list order and the first non-Null answer wins, so the order they
		/// were added decides overlaps. Otherwise a point inside the set gives Move.
		/// </summary>
		public OnModifyOption PossibleModifyOption(int x,int y)
		{
			OnModifyOption tempResult;
			
			foreach(CsHandleBase cs in handles)
			{
				tempResult=cs.PossibleModifyOption(x,y);
				if(!(tempResult==OnModifyOption.Null))
					return tempResult;
			}
			
			if(this.IsContained(x,y))
				return OnModifyOption.Move ;
			else
				return OnModifyOption.Null;
			
		}

		public override void BackupElementForUndo()
		{
			ElementBackupForUndo = CopyElementFromCurrent();
		}

		public override void ModifyBorder(int x,int y,OnModifyOption ModifyOption,bool IsWord)
		{
			base.ModifyBorder(x,y,ModifyOption,IsWord);
			foreach(CsHandleBase cs in handles)
			{
				cs.ModifyDirection(this);
			}
		}


		/// <summary>
		/// Draws only the handles, not the element they surround.
		/// </summary>
		public override void DrawElement(Graphics g,int dx,int dy,float zoom, int P_DPI)
		{

			foreach(CsHandleBase cs in handles)
			{
				cs.DrawElement(g,dx,dy,zoom,P_DPI);
			}
		}
	}
}
