/*
 * Keeps a bounded undo history of full snapshots of the vector, drill and radius lists. Save
 * clones the current lists into an UndoMoment and appends it, while Back and Redo copy a snapshot
 * back into the editor and redraw. myIndex normally equals the list count. The first Back from
 * that tip also stores the current state so Redo can return to it, and mySavedIndex marks that
 * extra snapshot so it is dropped on returning or on the next Save.
 */
using System;
using System.Collections;
using De.Selmerex.Editor.View;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Edit
{
	public class Undo
	{
		private CncEditor myCncEditor;
		private ArrayList myList;
		/// <summary>
		/// Maximum history length. Lowering it later does not shrink the list, since each following
		/// Save removes one oldest entry and adds one.
		/// </summary>
		private short myNumbers;
		private short myIndex = -1;
		private short mySavedIndex = -1;

		public Undo(CncEditor aCncEditor, short aNumbers)
		{
			myCncEditor = aCncEditor;
			myNumbers = aNumbers;
            myList = new ArrayList((int)aNumbers);
		}

		public short Numbers
		{
			get { return myNumbers; }
			set { myNumbers = value; }
		}

		public void Save()
		{
            Save(false);
		}

        private void Save(bool aNotDel)
        {
            // A pending extra snapshot from Back is discarded before the new one is taken, and
            // Remove resets myIndex to the count.
            if (mySavedIndex != -1)
            {
                Remove(mySavedIndex);
                mySavedIndex = -1;
            }

            if (mySavedIndex == myIndex + 2)
            {
                myIndex++;
            }

            // aNotDel is true only for the snapshot Back adds, so that one may push the list past
            // myNumbers.
            if (myList.Count >= myNumbers && !aNotDel)
			{
                myList.RemoveAt(0);
			}

            myList.Add(GetMoment());

			myIndex = (short)myList.Count;
		}

		public void Clear()
		{
			myList.Clear();
			myIndex = -1;
		}

		public void RemoveLast()
		{
			if (myList.Count > 0)
			{
                myList.RemoveAt(myList.Count-1);
				myIndex = (short)myList.Count;
			}
		}

		private void Remove(int aIndex)
		{
            if (myList.Count > aIndex)
            {
                myList.RemoveAt(aIndex);
                myIndex = (short)myList.Count;
            }
		}

		public int GetUndoNumbers()
		{
			return myList.Count;
		}

		public void Back()
		{
			if (myIndex > 0)
			{
                // Example: with three snapshots and index 3, the current state is appended as a
                // fourth (mySavedIndex 3), and the index drops to 3 and then to 2. This restores
                // the third snapshot, the state before the last edit.
                if (myList.Count == myIndex)
                {
                    Save(true);
                    mySavedIndex = (short)(myIndex - 1);
                    myIndex--;
                }

				myIndex--;
                
                // Selection is removed after restoring, so the views start unselected.
                myCncEditor.GetVectors().List = ((PolygonList)((UndoMoment)myList[myIndex]).DrawList.Clone()).List;
                myCncEditor.GetVectors().UpdateActiveToolNumbers();
                myCncEditor.GetVectors().UpdateMinMax();
                myCncEditor.GetVectors().RemoveSelect();
                
                myCncEditor.GetDrills().List = ((PolygonList)((UndoMoment)myList[myIndex]).DrillList.Clone()).List;
                myCncEditor.GetDrills().UpdateActiveToolNumbers();
                myCncEditor.GetDrills().UpdateMinMax();
                myCncEditor.GetDrills().RemoveSelect();
                
                // The radius list is restored as a clone, without the tool, min/max and selection
                // updates applied to the other two lists.
                myCncEditor.GetRadius().List = ((PolygonList)((UndoMoment)myList[myIndex]).RadiusList.Clone()).List;

                myCncEditor.View.Draw(Drawing.Redraw);
                
                GC.Collect();
                
			}
		}

		public void Redo()
		{
            if (myList.Count > myIndex + 1 && (myIndex + 1) != -1)
			{
                // Restoring clones, so later edits leave the stored snapshot unchanged.
                myCncEditor.GetVectors().List = ((PolygonList)((UndoMoment)myList[myIndex+1]).DrawList.Clone()).List;
                myCncEditor.GetVectors().UpdateActiveToolNumbers();
                myCncEditor.GetVectors().UpdateMinMax();
                myCncEditor.GetVectors().RemoveSelect();
                
                myCncEditor.GetDrills().List = ((PolygonList)((UndoMoment)myList[myIndex+1]).DrillList.Clone()).List;
                myCncEditor.GetDrills().UpdateActiveToolNumbers();
                myCncEditor.GetDrills().UpdateMinMax();
                myCncEditor.GetDrills().RemoveSelect();
                
                myCncEditor.GetRadius().List = ((PolygonList)((UndoMoment)myList[myIndex + 1]).RadiusList.Clone()).List;

                myIndex++;
                
                // Continuing the example, Redo restores the fourth snapshot and sets the index to
                // 3. Since that was the extra snapshot, it is removed, leaving three entries and
                // index 3 as before Back.
                if (mySavedIndex == myIndex)
                {
                    Remove(myIndex);
                    mySavedIndex = -1;
                }

                myCncEditor.View.Draw(Drawing.Redraw);
                
                GC.Collect();
                
			}
		}

        private UndoMoment GetMoment()
        {
            UndoMoment lUndoMoment = new UndoMoment();
            
            // Each list is cloned and deselected, so the snapshot does not follow later edits or
            // carry the current selection.
            lUndoMoment.DrawList = (PolygonList)myCncEditor.GetVectors().Clone();
            lUndoMoment.DrawList.RemoveSelect();

            lUndoMoment.DrillList = (PolygonList)myCncEditor.GetDrills().Clone();
            lUndoMoment.DrillList.RemoveSelect();

            lUndoMoment.RadiusList = (PolygonList)myCncEditor.GetRadius().Clone();
            lUndoMoment.RadiusList.RemoveSelect();
            
            return lUndoMoment;
        }
    }
}
