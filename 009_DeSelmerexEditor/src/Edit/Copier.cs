/*
 * Repeats the editor's vector, radius and drill lists in a grid and replaces each list with the
 * result. A public Copy method saves an undo state, converts the millimetre gap into file units
 * with Calculation and adds the list's bounding-box size to get the step. It then hands each list
 * in turn to the grid loop through the shared myPolygonList and mySelected fields. The grid loop
 * creates a fresh myList, fills it cell by cell through the pair copier and AddMoved, then swaps
 * it in and refreshes bounds and IDs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Edit
{
	public class Copier
	{
		/// <summary>
		/// Output for the list being copied. It is created anew by Copy(PointD, Point) and filled
		/// by AddMoved, so the pair copier may only run inside that method.
		/// </summary>
		List<Byte[]> myList;
		/// <summary>
		/// The list currently being copied. The public methods point it at the vector, radius or
		/// drill list before each Copy call, and afterwards it still refers to the last list
		/// copied.
		/// </summary>
		private De.Selmerex.Utility.CNC.PolygonList myPolygonList;

		private CncEditor myCncEditor;
		private De.Selmerex.Utility.Formulary.Calculation myCalculation;
		/// <summary>
		/// When true, cells after the first copy only the segments that IsSelected accepts.
		/// </summary>
		private bool mySelected;

		public Copier(CncEditor aCncEditor, bool aDraw)
		{
			myCalculation = aCncEditor.Calculation;
			myCncEditor = aCncEditor;
		}


		public void CopyVectors(PointF aDistance, Point aNumber, bool aSelected)
		{

			if(myCncEditor.GetVectors().List.Count > 0)
			{
				myCncEditor.Edit.Undo.Save();

				mySelected = aSelected;
				
				myPolygonList = myCncEditor.GetVectors();
				PointD distance = myCalculation.GetPointFromMMToFile(myCncEditor.Settings.Unit, (double)aDistance.X, (double)aDistance.Y);
				// Step = gap + size. Example: a gap converted to 5 units and vectors spanning X
				// 10..30 give an X step of 25, so neighbouring copies sit 5 units apart.
				distance.X += myPolygonList.Max.X - myPolygonList.Min.X;
				distance.Y += myPolygonList.Max.Y - myPolygonList.Min.Y;

				Copy(distance, aNumber);

				// The radius list reuses the vector step, so radius entries move together with the
				// vectors.
				if(myCncEditor.GetRadius().List.Count > 0)
				{
					myPolygonList = myCncEditor.GetRadius();

					Copy(distance, aNumber);
				}

				// At this point myPolygonList is the radius list if one was copied, otherwise the
				// vector list, and only that list goes through SetSpindlePumpe.
				if(myPolygonList.DataFrom == De.Selmerex.Utility.CNC.DataFrom.Din66025)
				{
					SetSpindlePumpe();
				}
			}
		}

		public void CopyDrills(PointF aDistance, Point aNumber, bool aSelected)
		{
			
			if(myCncEditor.GetDrills().List.Count > 0)
			{
				myCncEditor.Edit.Undo.Save();

				mySelected = aSelected;
				
				myPolygonList = myCncEditor.GetDrills();
				PointD distance = myCalculation.GetPointFromMMToFile(myCncEditor.Settings.Unit, (double)aDistance.X, (double)aDistance.Y);
				distance.X += myPolygonList.Max.X - myPolygonList.Min.X;
				distance.Y += myPolygonList.Max.Y - myPolygonList.Min.Y;

				Copy(distance, aNumber);
			}
		}

		public void CopyAll(PointF aDistance, Point aNumber, bool aSelected)
		{
			if(myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().List.Count > 0)
			{
				myCncEditor.Edit.Undo.Save();

				mySelected = aSelected;
				
				myPolygonList = myCncEditor.GetVectors();
				PointD distance = myCalculation.GetPointFromMMToFile(myCncEditor.Settings.Unit, (double)aDistance.X, (double)aDistance.Y);
				// The step comes from the vector bounds only, and the drill points are shifted by
				// that same step. Without vectors the drill bounds give the step.
				De.Selmerex.Utility.CNC.PolygonList bounds = myPolygonList.List.Count > 0 ? myPolygonList : myCncEditor.GetDrills();
				distance.X += bounds.Max.X - bounds.Min.X;
				distance.Y += bounds.Max.Y - bounds.Min.Y;

				Copy(distance, aNumber);

				if(myCncEditor.GetRadius().List.Count > 0)
				{
					myPolygonList = myCncEditor.GetRadius();

					Copy(distance, aNumber);
				}

				// Drills are shifted by the step taken from the vectors (or from the drills when
				// there are no vectors).
				myPolygonList = myCncEditor.GetDrills();
				Copy(distance, aNumber);
			}
		}

		/// <summary>
		/// Applies BitNr.Or with 1 and then with 2 to Commands[0] of every entry and writes each
		/// rebuilt entry back in place.
		/// </summary>
		private void SetSpindlePumpe()
		{
			for(int i = 0;i < myPolygonList.List.Count;i++)
			{
				De.Selmerex.Utility.CNC.Polygon polygon = new De.Selmerex.Utility.CNC.Polygon(myPolygonList.List[i]);

				polygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(1, polygon.Commands[0]);
				polygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(2, polygon.Commands[0]);

				myPolygonList.List[i] = polygon.ToByteArray();
			}
		}

		private void Copy(PointD aDistance, Point aNumber)
		{
			PointD distance = new PointD(0d, 0d);

			bool all = true;
			myList = new List<Byte[]>();
			// Example: aNumber (3,2) with step (s,t) gives cells at (0,0), (s,0), (2s,0), (0,t),
			// (s,t) and (2s,t). Only the first cell has all set, so the original stays complete
			// while later cells honour the selection. A zero count leaves myList empty and empties
			// the list.
			for(int y = 1;y <= aNumber.Y;y++)
			{
				for(int x = 1;x <= aNumber.X;x++)
				{
					Copy(distance, all);
					distance.X += aDistance.X;
					all = false;
				}

				distance.X = 0;
				distance.Y += aDistance.Y;
			}

			// The new list holds the unshifted first cell plus every copy, so it fully replaces
			// the old content.
			myPolygonList.List = myList;
			myPolygonList.UpdateMinMax();
			myPolygonList.CreateID();
		}

		/// <summary>
		/// Copies consecutive pairs of entries. For the first qualifying pair, the start entry is
		/// added once, and after that each qualifying pair adds only its end entry.
		/// </summary>
		private void Copy(PointD aDistance, bool aAll)
		{
			De.Selmerex.Utility.CNC.Polygon cncFirst = null;

			bool first = true;
			for(int i = 0;i < myPolygonList.List.Count;i++)
			{
				De.Selmerex.Utility.CNC.Polygon polygon = new De.Selmerex.Utility.CNC.Polygon(myPolygonList.List[i]);

				
				// cncFirst lags one entry behind, so each pass tests the segment from the previous
				// entry to this one.
				if(cncFirst != null)
				{
					if(mySelected == false || IsSelected(cncFirst, polygon) || aAll)
					{
						if(first)
						{
							first = false;
							AddMoved(cncFirst, aDistance);
						}

						// A clone is used because AddMoved shifts in place and this polygon
						// becomes the next cncFirst, which IsSelected must see unshifted.
						AddMoved(polygon.Clone(), aDistance);
					}
				}

				cncFirst = polygon;
			}

			// A list with a single entry has no pair, so that entry is copied on its own.
			if(cncFirst != null && myPolygonList.List.Count == 1 && (mySelected == false || IsSelected(cncFirst, cncFirst) || aAll))
			{
				AddMoved(cncFirst, aDistance);
			}
		}

		/// <summary>
		/// Shifts aPolygon by aDistance and adds it to the copy list.
		/// </summary>
		private void AddMoved(De.Selmerex.Utility.CNC.Polygon aPolygon, PointD aDistance)
		{
			// Coordinates equal to -1e+30f are left unchanged; every other coordinate is shifted.
			if(aPolygon.X != -1e+30f)
			{
				aPolygon.X +=(float)aDistance.X;
			}

			if(aPolygon.Y != -1e+30f)
			{
				aPolygon.Y +=(float)aDistance.Y;
			}

			myList.Add(aPolygon.ToByteArray());
		}

		/// <summary>
		/// True when the segment's bounding box lies fully inside the selector rectangle, or when
		/// the end point lies inside it and is not down.
		/// </summary>
		private bool IsSelected(De.Selmerex.Utility.CNC.Polygon aFirst, De.Selmerex.Utility.CNC.Polygon aLast)
		{
			PointF max = MathEx.GetMaxXY(new PointF(aFirst.X, aFirst.Y), new PointF(aLast.X, aLast.Y));
			PointF min = MathEx.GetMinXY(new PointF(aFirst.X, aFirst.Y), new PointF(aLast.X, aLast.Y));
			
			if(min.X >= myCncEditor.Edit.SelectorRectPreparer.Min.X)
			{
				if(min.Y >= myCncEditor.Edit.SelectorRectPreparer.Min.Y)
				{
					if(max.X <= myCncEditor.Edit.SelectorRectPreparer.Max.X)
					{
						if(max.Y <= myCncEditor.Edit.SelectorRectPreparer.Max.Y)
						{
							return true;
						}
					}
				}
			}

			if(aLast.X >= myCncEditor.Edit.SelectorRectPreparer.Min.X)
			{
				if(aLast.Y >= myCncEditor.Edit.SelectorRectPreparer.Min.Y)
				{
					if(aLast.X <= myCncEditor.Edit.SelectorRectPreparer.Max.X)
					{
						if(aLast.Y <= myCncEditor.Edit.SelectorRectPreparer.Max.Y)
						{
							if(aLast.IsDown() == false)
							{
								return true;
							}
						}
					}
				}
			}
			
			return false;
		}
	}
}
