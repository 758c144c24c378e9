/*
 * Places polygon point data into the editor's drill, vector or radius lists. Each public Set
 * overload that takes a PolygonList saves an undo snapshot and may shift the points so the list's
 * minimum corner lands on a screen or millimetre target. It then appends the points and merges
 * their tools into drills for DataType.Drills, or into vectors for any other type. Last, it
 * redraws, clears the staged list and raises DataChanged. AddToSet stages a list for a later click
 * through Set(int, int). The byte-array overload instead splices raw points into vectors or radius
 * at an index and adjusts the up/down flags at both seams.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Edit
{
	public class Insert
	{
		private CncEditor myCncEditor;
		private DataType myType;
		/// <summary>
		/// delegate for EditorEventHandler
		/// </summary>
		public delegate void EditorEventHandler(object source, EditorEventArgs e);
		/// <summary>
		/// Event for Events on Editor
		/// </summary>
		public event EditorEventHandler OnEditorEventHandler;

        /// <summary>
        /// Staged by AddToSet for Set(int, int); Reset swaps in an empty list after each placement.
        /// </summary>
        private PolygonList myList = new PolygonList();
		public Insert(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
		}
        /// <summary>
        /// aVectors picks the vector list, otherwise the radius list. aIndex must lie between 0 and
        /// that list's count, since it feeds List[index - 1] and InsertRange. aList is changed in
        /// place.
        /// </summary>
        public void Set(List<byte[]> aList, bool aVectors, int aIndex)
        {
            if (aVectors)
            {
                Set(myCncEditor.GetVectors(), aList, aIndex);
                return;
            }
            Set(myCncEditor.GetRadius(), aList, aIndex);
        }
        private void Set(PolygonList aSource, List<byte[]> aList, int aIndex)
        {
            // index drops one below aIndex when the point before the seam is up and is removed, so
            // the new points take its place: aIndex 5 with source[4] up removes source[4] and
            // inserts at 4.
            int index = aIndex;

            // on back set up
            if (aIndex > 0)
            {
                Polygon back = new Polygon(aSource.List[index - 1]);
                if (back.IsDown() == false)
                {
                    aSource.List.RemoveAt(--index);
                }
            }

            // A closed list starting and ending down keeps its start point, but that point is set
            // up when the point now before the seam is down, so the seam is not a down-to-down
            // step. Any other list starting down gets an up copy of its first point put in front.
            if (PolygonList.IsClosed(aList) && Polygon.IsDown(aList[0]) && Polygon.IsDown(aList[aList.Count - 1]))
            {
                if (index > 0 && Polygon.IsDown(aSource.List[index - 1]))
                {
                    Polygon.SetUp(aList[0]);
                }
            }
            else if (Polygon.IsDown(aList[0]))
            {
                Polygon start = new Polygon(aList[0]);
                start.SetUp();
                aList.Insert(0, start.ToByteArray());
            }

            // on front set up
            if (aIndex > 0 && index < aSource.List.Count)
            {
                // Looks at the first source point after the seam, which is skipped when aIndex is
                // 0 or the points go at the end. If that point is down, it is set up. A list that
                // ends with an up point first loses that trailing point; a closed list ending down
                // keeps its own last point.
                Polygon front = new Polygon(aSource.List[index]);
                if (front.IsDown())
                {
                    if (PolygonList.IsClosed(aList) && Polygon.IsDown(aList[aList.Count - 1]))
                    {
                        Polygon.SetUp(aSource.List[index]);
                    }
                    else if (Polygon.IsDown(aList[aList.Count - 1]) == false)
                    {
                        aList.RemoveAt(aList.Count - 1);
                        Polygon.SetUp(aSource.List[index]);
                    }
                }
            }

            // Inserts at index, which is one less than aIndex after a removed up point.
            aSource.List.InsertRange(index, aList);
        }
        /// <summary>
        /// Add List to set on List
        /// </summary>
        public void AddToSet(PolygonList aList, DataType aType)
        {
            // Only stores the reference; Set(int, int) later shifts the points of this very list.
            myList = aList;
            myType = aType;
        }
        /// <summary>
        /// Set List with sets on CncEditor
        /// </summary>
        public bool Set(int aScreenX, int aScreenY)
        {
            // Returns false and changes nothing when no list is staged.
            if (myList.List.Count > 0)
            {
                myCncEditor.Edit.Undo.Save();

                // Shift from the staged list's minimum corner to the clicked point, in file units.
                PointD myPosition = CalculateFromScreen(myList, aScreenX, aScreenY);
                Move(myList, myPosition);
                Add(myList, myType);

                myCncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
                Reset();
                SendMessage();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set List with sets on CncEditor
        /// </summary>
        /// <param name="aList">PolygonList with sets</param>
        /// <param name="aX">X to paste</param>
        /// <param name="aY">Y to paste</param>
        /// <returns>Paste success</returns>
        public bool Set(PolygonList aList, double aX, double aY, DataType aType)
        {
            if (aList.List.Count > 0)
            {
                myCncEditor.Edit.Undo.Save();

                PointD myPosition = CalculateFromMM(aList, aX, aY);
                Move(aList, myPosition);
                Add(aList, aType);

                myCncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
                // Also clears any list staged by AddToSet, although aList is the one placed here.
                Reset();
                SendMessage();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set List with sets on CncEditor
        /// </summary>
        /// <param name="aList">PolygonList with sets</param>
        /// <param name="aType">DataType for Drills or Vectors</param>
        /// <returns>Paste success</returns>
        public bool Set(PolygonList aList, DataType aType)
        {
            if (aList.List.Count > 0)
            {
                myCncEditor.Edit.Undo.Save();

                // Unlike the other overloads, the points keep their coordinates.
                Add(aList, aType);
                myCncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
                Reset();
                SendMessage();
                return true;
            }
            return false;
        }
        private void SendMessage()
        {
            if (OnEditorEventHandler != null)
            {
                EditorEventArgs e = new EditorEventArgs(EditorStatus.DataChanged);
                OnEditorEventHandler(this, e);
            }
        }
		/// <summary>
		/// Reset PolygonList
		/// </summary>
		public bool Reset()
		{
			bool success = false;
			// Reports whether anything was staged before clearing.
			if(myList.List.Count > 0)
			{
				success = true;
			}
            myList = new PolygonList();
			GC.Collect();
			return success;
		}
		private void Add(PolygonList aList, DataType aType)
		{
			// UpdateMinMax refreshes the target list's bounds after the append.
			if(aType == DataType.Drills)
			{
				CopyPolygonList(myCncEditor.GetDrills(), aList);
				myCncEditor.GetDrills().UpdateMinMax();
			}
			else
			{
				CopyPolygonList(myCncEditor.GetVectors(), aList);
				myCncEditor.GetVectors().UpdateMinMax();
			}
		}
		private void CopyPolygonList(PolygonList aFinishList, PolygonList aSourceList)
		{
			// Appends all points, then adds each source tool whose T number the destination lacks;
			// a T repeated in the source is added once, because the destination grows as the loop
			// runs.
			aFinishList.List.AddRange(aSourceList.List);
			bool isnew;
			for(int sourcetxx = 0; sourcetxx < aSourceList.ActiveTools.Count; sourcetxx++)
			{
				isnew = true;
				for(int finishtxx = 0; finishtxx < aFinishList.ActiveTools.Count; finishtxx++)
				{
					if(((Txx)aFinishList.ActiveTools[finishtxx]).T == ((Txx)aSourceList.ActiveTools[sourcetxx]).T)
					{
						isnew = false;
						break;
					}
				}
				if(isnew)
				{
					aFinishList.ActiveTools.Add(aSourceList.ActiveTools[sourcetxx]);
				}
			}
		}
		private void Move(PolygonList aList, PointD aPosition)
		{
			for(int pos = 0; pos < aList.List.Count; pos++)
			{
				Polygon.AddX(aList.List[pos], (float)aPosition.X);
				Polygon.AddY(aList.List[pos], (float)aPosition.Y);
			}
		}
		private PointD CalculateFromMM(PolygonList aList, double aX, double aY)
		{
			PointD myDestination = new PointD(0,0);

			if(aList != null)
			{
				// Converts the millimetre target into file units with the unit setting and the
				// selected X and Y factors.
				double myShiftedDestinationX = myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactor().X, aX);
				double myShiftedDestinationY = myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactor().Y, aY);

				// Subtracting the list's minimum gives the shift onto the target: a target of 1000
				// with Min.X 200 gives 800, so every X grows by 800 and Min.X ends at 1000. A null
				// list gives a zero shift.
				myDestination.X = myShiftedDestinationX - aList.Min.X;
				myDestination.Y = myShiftedDestinationY - aList.Min.Y;
			}
			return myDestination;
		}

        private PointD CalculateFromScreen(PolygonList aList, int aX, int aY)
        {
            // The screen target is converted the same way, through GetPointFFromScreenToFile.
            PointD myDestination = myCncEditor.Calculation.GetPointFFromScreenToFile(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(), aX, aY);

            if (aList != null)
            {
                double myShiftedDestinationX = myDestination.X;
                double myShiftedDestinationY = myDestination.Y;

                myDestination.X = myShiftedDestinationX - aList.Min.X;
                myDestination.Y = myShiftedDestinationY - aList.Min.Y;
            }
            return myDestination;
        }

    }
}
