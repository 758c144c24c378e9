/*
 * Deletes records from the editor's vector, drill and radius lists, chosen either by selection
 * state or by tool number, and then tidies the lists. The public methods choose the lists and
 * handle redraw and the rectangle selector. The private Remove, RemoveUn and RemovePU change the
 * lists in place, and each sends every removal through Saved so that an undo snapshot is taken at
 * most once per pass. The myUndo flag set by DelSelected and DelUnSelected stays in force for
 * later calls, including DelAllSelected, and starts as true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.View;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Edit
{
	public class Deletor
	{
		public Deletor(CncEditor aCncEditor)
		{
			myCalculation = aCncEditor.Calculation;
			myCncEditor = aCncEditor;
		}

		/// <summary>
		/// Removes every vector record whose tool number equals aTx, and takes no undo snapshot.
		/// Stepping i back after each RemoveAt makes the record that slides into slot i get tested
		/// too. Bounds and active tool numbers are recomputed only when something was removed.
		/// </summary>
		public void DelToolOfVectors(int aTx)
		{
			bool save = false;
			for (int i = 0; i < myCncEditor.GetVectors().List.Count; i++)
			{
				if (Polygon.GetTx(myCncEditor.GetVectors().List[i]) == aTx)
				{
					myCncEditor.GetVectors().List.RemoveAt(i);
					save = true;
					i--;
				}
			}
			if (save)
			{
				myCncEditor.GetVectors().UpdateMinMax();
				myCncEditor.GetVectors().UpdateActiveToolNumbers();
			}
		}

		public bool DelAllSelected(bool aRedraw)
		{
			bool deleted = false;
			// first test all.
			SelectorMode selectorMode = myCncEditor.Edit.SelectorRectPreparer.SelectedMode;
			// Mode and enabled state are read before any change, because the selector is disabled
			// around the redraw and then switched back on in this same mode.
			bool selectorActiv = myCncEditor.Edit.SelectorRectPreparer.Enabled;
			if (myCncEditor.GetVectors().List.Count > 0)
			{
				// In Vectors mode, selected down records are cut with RemovePU, which joins the
				// path again with inserted up records. In any other mode, selected vector records
				// are simply dropped.
				if (myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.Vectors)
				{
					if (RemovePU(myCncEditor.GetVectors()))
					{
						myCncEditor.GetVectors().RemoveFirstPUs();
						myCncEditor.GetVectors().RemoveLastPUs();
						myCncEditor.GetVectors().UpdateMinMax();
						myCncEditor.GetVectors().UpdateActiveToolNumbers();
						
						myCncEditor.RadiusListDeletedEvent();
						
						deleted = true;
					}
				}
				else if (Remove(myCncEditor.GetVectors()))
				{
					myCncEditor.GetVectors().RemoveFirstPUs();
					myCncEditor.GetVectors().RemoveLastPUs();
					myCncEditor.GetVectors().UpdateMinMax();
					myCncEditor.GetVectors().UpdateActiveToolNumbers();

					myCncEditor.RadiusListDeletedEvent();

					deleted = true;
				}
			}
			// Drill and radius records are removed by plain selection whatever the mode, and the
			// && skips Remove on empty lists.
			if (myCncEditor.GetDrills().List.Count > 0 &&
				Remove(myCncEditor.GetDrills()))
			{
				myCncEditor.GetDrills().RemoveFirstPUs();
				myCncEditor.GetDrills().RemoveLastPUs();
				myCncEditor.GetDrills().UpdateMinMax();
				myCncEditor.GetDrills().UpdateActiveToolNumbers();
				deleted = true;
			}
			if (myCncEditor.GetRadius().List.Count > 0 &&
				Remove(myCncEditor.GetRadius()))
			{
				myCncEditor.GetRadius().RemoveFirstPUs();
				myCncEditor.GetRadius().RemoveLastPUs();
				myCncEditor.GetRadius().UpdateMinMax();
				myCncEditor.GetRadius().UpdateActiveToolNumbers();
				deleted = true;
			}

			if (deleted)
			{
				if (selectorActiv)
				{
					myCncEditor.Edit.SelectorRectPreparer.DisableSelector();
				}
				if (aRedraw)
				{
					myCncEditor.View.Draw(Drawing.Redraw);
				}
				if (selectorActiv)
				{
					myCncEditor.Edit.SelectorRectPreparer.SetOn(selectorMode);
				}
			}
			return (deleted);
		}

		/// <summary>
		/// The view is redrawn even when aRedraw is false. aRedraw only adds disabling the selector
		/// and a second redraw. aUndo also stays in effect for later deletions.
		/// </summary>
		public bool DelSelected(bool aRedraw, PolygonList aList, bool aUndo)
		{
			myUndo = aUndo;
			bool deleted = Remove(aList);
			myCncEditor.View.Draw(Drawing.Redraw);
			if (aRedraw)
			{
				myCncEditor.Edit.SelectorRectPreparer.DisableSelector();
				myCncEditor.View.Draw(Drawing.Redraw);
			}
			return (deleted);
		}

		/// <summary>
		/// The cleanup calls and UpdateMinMax run only when the flag returned by Saved is true.
		/// </summary>
		private bool Remove(PolygonList aList)
		{
			bool deleted = false;
			for (int i = 0; i < aList.List.Count; i++)
			{
				if (Polygon.IsSelected(aList.List[i]))
				{
					deleted = Saved(deleted);
					aList.List.RemoveAt(i);
					i--;
				}
			}
			if (deleted)
			{
				aList.RemoveFirstPUs();
				aList.RemoveLastPUs();
				aList.RemoveEmpty();
				aList.UpdateMinMax();
			}
			return (deleted);
		}
		
		/// <summary>
		/// Delete selected PU.
		/// </summary>
		/// <param name="aList"></param>
		/// <returns></returns>
		private bool RemovePU(PolygonList aList)
		{
			Polygon polygon = null;
			Boolean first = true;

			bool deleted = false;
			// first.
			int i;
			// In the first pass, at the start of each run of selected down records, an unselected
			// up copy is inserted ahead of the run, and the record itself and the rest of the run
			// are then removed. At the first record after a run, an up copy of it is inserted and
			// skipped with i++. A selected down record at index 0 is kept. Example: A(up)
			// B(down,sel) C(down,sel) D(down) becomes A B' D' D.
			for (i = 0; i < aList.List.Count; i++)
			{
				if (Polygon.IsSelected(aList.List[i]) && Polygon.IsDown(aList.List[i]))
				{
					// exist deletee-segment.
					deleted = Saved(deleted);
					if (first)
					{
						if (i > 0)
						{
							// last without put selection.
							polygon = new Polygon(aList.List[i]);
							polygon.Select(false);
							polygon.SetUp();
							aList.List.Insert(i, polygon.ToByteArray());
							first = false;
						}
					}
					else
					{
						aList.List.RemoveAt(i);
						i--;
					}
				}
				else
				{
					if (i > 0 && !first)
					{
						// last without put selection.
						polygon = new Polygon(aList.List[i]);
						polygon.SetUp();
						aList.List.Insert(i, polygon.ToByteArray());
						i++;
					}
					first = true;
				}
			}

			// remove down no complemty.
			bool before = false;
			// In the second pass, of consecutive records that are not down, only the last is kept.
			// In the example, A and then B' are removed, which leaves D' D.
			for (int j = 0; j < aList.List.Count; j++)
			{
				if (!Polygon.IsDown(aList.List[j]))
				{
					if (before)
					{
						aList.List.RemoveAt(j - 1);
						j--;
					}
					before = true;
				}
				else
				{
					before = false;
				}
			}
			
			if (deleted)
			{
				aList.RemoveFirstPUs();
				aList.RemoveLastPUs();
				aList.RemoveEmpty();
				aList.UpdateMinMax();
			}
			return (deleted);
		}

		/// <summary>
		/// Same redraw and selector handling as DelSelected, but keeps only the selected records of
		/// aList.
		/// </summary>
		public bool DelUnSelected(bool aRedraw, PolygonList aList, bool aUndo)
		{
			myUndo = aUndo;
			bool deleted = RemoveUn(aList);
			myCncEditor.View.Draw(Drawing.Redraw);
			if (aRedraw)
			{
				myCncEditor.Edit.SelectorRectPreparer.DisableSelector();
				myCncEditor.View.Draw(Drawing.Redraw);
			}
			return (deleted);
		}

		private bool RemoveUn(PolygonList aList)
		{
			bool deleted = false;
			for (int i = 0; i < aList.List.Count; i++)
			{
				if (!Polygon.IsSelected(aList.List[i]))
				{
					deleted = Saved(deleted);
					aList.List.RemoveAt(i);
					i--;
				}
			}
			if (deleted)
			{
				aList.RemoveFirstPUs();
				aList.RemoveLastPUs();
				aList.RemoveEmpty();
				aList.UpdateMinMax();
			}
			return (deleted);
		}

		/// <summary>
		/// Takes the undo snapshot only when undo is on and nothing has been deleted yet in this
		/// pass. Callers take their deleted flag from the return value, which is aDeleted unchanged
		/// when myUndo is false.
		/// </summary>
		private bool Saved(bool aDeleted)
		{
			if (myUndo && !aDeleted)
			{
				myCncEditor.Edit.Undo.Save();
				aDeleted = true;
			}
			return (aDeleted);
		}

		CncEditor myCncEditor;
		Calculation myCalculation;
		/// <summary>
		/// Read by Saved. DelAllSelected uses whatever value the last DelSelected or DelUnSelected
		/// call left.
		/// </summary>
		bool myUndo = true;
	}
}
