/*
 * Rotates the selected vectors and drills around the centre of the selection rectangle and draws
 * them. Rotate takes an absolute angle and turns it into a step from the last applied angle, kept
 * in myAngle. Repeated calls with different angles therefore rotate the selection by the
 * difference, not by the full value. After rotating, Min and Max give the combined bounds of the
 * rotated lists. SetDefaultAngle turns the selection back to 0; Reset only forgets the stored
 * angle.
 */
using System;
using System.Drawing;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.Edit;
using De.Selmerex.Editor.View.Basics;
using De.Selmerex.Editor.Settings;

using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Selector.Drawing
{
	public class SelectorRotate
	{
		#region private:
		private CncEditor myCncEditor;
		private EditorSettings mySettings;
		private PointF myMin = new PointF(0,0);
		private PointF myMax = new PointF(0,0);
        /// <summary>
        /// Last absolute angle applied; Rotate subtracts it to get the step.
        /// </summary>
        private int myAngle = 0;
        private Rotate myRotate;
		#endregion

		#region get/sets:
		public PointF Min {get {return myMin;}}
		public PointF Max {get {return myMax;}}
		#endregion

		public SelectorRotate(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
			mySettings = myCncEditor.Settings;
			myRotate = new Rotate(myCncEditor);
		}

		public void Rotate(double aAngle)
		{
			if(
				myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList.List.Count > 0 ||
				myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count > 0)
			{
				bool aBack = false;
				// Example: stored 30, requested 10 gives -20, so aBack is true with magnitude 20.
				// The int cast truncates, so 12.7 becomes 12.
				int aAbsAngle = (int)aAngle - myAngle;
				if(aAbsAngle < 0)
				{
					aBack = true;
					aAbsAngle = Math.Abs(aAbsAngle);
				}
                myAngle = (int)aAngle;
				// One centre, taken from the selection rectangle, is used for both lists so
				// vectors and drills turn together.
				PointF oCentre = MathEx.GetCentre(
					myCncEditor.Edit.SelectorRectPreparer.Max, 
					myCncEditor.Edit.SelectorRectPreparer.Min); 
				if(myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count > 0)
				{
					myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList.UpdateMinMax();
					myRotate.RotateList(
						myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList, 
						oCentre, 
						aAbsAngle,
						aBack,false);
					SetMinMax(myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList, true);
				}
				if(myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList.List.Count > 0)
				{
					myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList.UpdateMinMax();
					myRotate.RotateList(
						myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList,
						oCentre, 
						aAbsAngle,
						aBack,true);
					// Drill bounds start the box only when no vectors were rotated; otherwise they
					// widen the vector bounds.
					SetMinMax(myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList,
						myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count == 0);
				}
			}
		}

		public void SetDefaultAngle()
		{
			// Rotating to 0 undoes the accumulated angle. If nothing is selected Rotate does
			// nothing, so myAngle is cleared explicitly.
			this.Rotate(0);
			myAngle = 0;
		}

		public void Reset()
		{
			// Clears the stored angle without moving anything, so the next Rotate treats its whole
			// angle as the step.
			myAngle = 0;
		}

		/// <summary>
		/// With aFirst, the list's bounds replace the stored box; otherwise the box grows to
		/// include them.
		/// </summary>
		private void SetMinMax(PolygonList aList, bool aFirst)
		{
			if(aFirst)
			{
				myMin = new PointF(aList.Min.X, aList.Min.Y);
				myMax = new PointF(aList.Max.X, aList.Max.Y);
			}
			else
			{
				myMin = MathEx.GetMinXY(myMin, new PointF(aList.Min.X, aList.Min.Y));
				myMax = MathEx.GetMaxXY(myMax, new PointF(aList.Max.X, aList.Max.Y));
			}
		}

		/// <summary>
		/// Draws both selected lists in a single colour, drills first and then vectors at zero
		/// offset.
		/// </summary>
		public void Draw(Graphics aGraphics)
		{
			if(
				myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList.List.Count > 0 ||
				myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count > 0)
			{
				if(myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList.List.Count > 0)
				{
					Drill oDrill = new Drill(myCncEditor);
					oDrill.SameColor = true;
					oDrill.Draw(aGraphics, 
						myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList);
				}

				if(myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count > 0)
				{
					Vector aVectorVis = new Vector(myCncEditor);
					aVectorVis.SameColor = true;
					aVectorVis.Draw(aGraphics, 
						myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List,
						new Point(0,0));
				}
			}
		}
	}
}
