/*
 * Applies edits to the selected entries of the drill list and then the vector list: reversing
 * their order and/or assigning a tool number, then refreshing the selection rectangles, redrawing
 * and raising OnPropertyChangedEventHandler. myUndo is reset at the start of SetProperty and
 * SetUndo saves an undo snapshot only while it is false, so one call saves at most once, and only
 * just before the first real change; a call that touches nothing leaves the undo history alone.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using De.Selmerex.Editor.Dialogs;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.View;

namespace De.Selmerex.Editor.Edit
{
	public class Property
	{
		public delegate void PropertyChangedEventHandler();
		public event PropertyChangedEventHandler OnPropertyChangedEventHandler;

		CncEditor myCncEditor;
		bool myUndo;

		public Property(CncEditor aCncEditor)
		{
			this.myCncEditor=aCncEditor;
		}

		public void SetProperty(bool aChangeDirection, int aTxx)
		{
			// Cleared here so this call can save one fresh undo snapshot.
			myUndo = false;
			SetDrillProperty(aChangeDirection, aTxx);
			SetVectorProperty(aChangeDirection, aTxx);
			
			myCncEditor.Edit.SelectorRectPreparer.Update();
			myCncEditor.View.Draw(View.Drawing.Redraw);

			if(OnPropertyChangedEventHandler!=null)
			{
				OnPropertyChangedEventHandler();
			}
		}

		private void SetVectorProperty(bool aChangeDirection, int aTxx)
		{
			if(aChangeDirection)
			{
				SetVectorChangeDirection();
			}

			// -1 means leave tool numbers unchanged.
			if(aTxx!=-1)
			{
				SetTxx(myCncEditor.GetVectors(), aTxx, false);
			}
		}

		private void SetVectorChangeDirection()
		{
			int start=-1;

			// Groups selected vectors into runs and reverses each run. While a run is open, a
			// selected entry that is down and not last extends it; otherwise the run is closed, at
			// i if that entry is down and at i-1 if not. Example: entries 1 and 2 selected and
			// down, 3 selected but not down: at i=3 the range 1..2 is reversed and 3 opens the
			// next run. A lone selected entry is never reversed.
			for(int i=0; i<myCncEditor.GetVectors().List.Count; i++)
			{
				Polygon polygon = new Polygon(myCncEditor.GetVectors().List[i]);
				if(polygon.IsSelected() && start==-1)
				{
					start=i;
				}
				else if(!polygon.IsSelected() || !polygon.IsDown() ||
					myCncEditor.GetVectors().List.Count==i+1)
				{
					if(start!=-1)
					{
						SetUndo(false);
						if(polygon.IsDown())
						{
							ChangeVectorPolygonDirection(start, i);
						}
						else
						{
							ChangeVectorPolygonDirection(start, i-1);
						}

						if(polygon.IsSelected())
						{
							start=i;
						}
						else
						{
							start=-1;
						}
					}
				}

			}
		}

		/// <summary>
		/// Swaps entries pairwise from both ends toward the middle; the start entry is captured in
		/// temporary before Polygon.Set overwrites it with the end entry's data.
		/// </summary>
		private void ChangeVectorPolygonDirection(int aStartIndex, int aEndIndex)
		{
			int end = aEndIndex;
			for(int i=aStartIndex; i<end; i++, end--)
			{
				Polygon temporary=new Polygon(myCncEditor.GetVectors().List[i]);

				Polygon.Set(myCncEditor.GetVectors().List[i],myCncEditor.GetVectors().List[end]);

				Polygon.Set(myCncEditor.GetVectors().List[end],temporary.ToByteArray());
			}

			// If the new last entry is not down after the swap, it is set down and the new first
			// entry is set up.
			if(!Polygon.IsDown(myCncEditor.GetVectors().List[aEndIndex]))
			{
				Polygon.SetDown(myCncEditor.GetVectors().List[aEndIndex]);
				Polygon.SetUp(myCncEditor.GetVectors().List[aStartIndex]);
			}
		}


		private void SetDrillProperty(bool aChangeDirection, int aTxx)
		{
			if(aChangeDirection)
			{
				SetDrillChangeDirection();
			}

			if(aTxx!=-1)
			{
				SetTxx(myCncEditor.GetDrills(), aTxx, true);
			}
		}

		/// <summary>
		/// Finds the first and last selected drill and reverses the whole span between them,
		/// unselected drills included. Example: selected 2 and 5 gives Reverse(2, 4), reordering
		/// 2..5. A single selection leaves start equal to end, so nothing changes.
		/// </summary>
		private void SetDrillChangeDirection()
		{
			int start=-1;
			int end=-1;

			for(int i=0; i<myCncEditor.GetDrills().List.Count; i++)
			{
				Polygon polygon = new Polygon(myCncEditor.GetDrills().List[i]);
				if(polygon.IsSelected() && start==-1)
				{
					start=i;
					end=i;
				}
				else if(polygon.IsSelected())
				{
					end=i;
				}
			}

			if(start!=-1 && start<end)
			{
				SetUndo(true);
				myCncEditor.GetDrills().List.Reverse(start, end-start+1);
			}

		}

		/// <summary>
		/// Every selected entry gets the tool number narrowed to a byte; UpdateActiveToolNumbers
		/// runs even when nothing was selected.
		/// </summary>
		private void SetTxx(PolygonList aPolygonList, int aTxx, bool aDrills)
		{
			foreach(byte[] file in aPolygonList.List)
			{
				if(Polygon.IsSelected(file))
				{
					SetUndo(aDrills);
					Polygon.SetTx(file, (byte) aTxx);
				}
			}
			aPolygonList.UpdateActiveToolNumbers();
		}

		
		private void SetUndo(bool aDrills)
		{
			if(!myUndo)
			{
				myUndo=true;
				myCncEditor.Edit.Undo.Save();
			}
		}

	}
}
