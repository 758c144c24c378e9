/*
 * Removes a stretch of points from the polygon the user clicks while the bridge dialog is open.
 * Start opens the dialog and switches the mode on. Each later click goes to NextSet, which picks
 * the polygon under the point, rewrites a copy of its points and splices that copy back in place
 * of the original. Create does the rewrite: it puts the clicked point onto the nearest segment,
 * then drops the following points over a length taken from the tool diameter plus a margin, ending
 * the stretch with a split point marked by SetUp. Closing the dialog clears its reference, so the
 * next NextSet call switches the mode off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Editor.Dialogs;
using De.Selmerex.Editor.Selector;

namespace De.Selmerex.Editor.Edit
{
	/// <summary>
	/// Summary description for Bridge.
	/// </summary>
	public class Bridge 
	{
		private CncEditor					myCncEditor;
		/// <summary>
		/// Picks the polygon under a click; its SelectorPoint supplies the selected tool entry, the
		/// splice start index and the point-to-line distance InsertStart uses.
		/// </summary>
		private SelectorPointPreparer		mySelectorPointPreparer;
		/// <summary>
		/// Null whenever no dialog is shown; Disposed resets it, and Start and NextSet branch on
		/// it.
		/// </summary>
		private DlgBridge					myDlgBridge;
		/// <summary>
		/// One millimetre in file units, recomputed by each Create and passed to
		/// PolygonList.GetNearLine as its distance argument.
		/// </summary>
		private double						myFang;
		/// <summary>
		/// Read through IsOn; set by Start, cleared by Abbort or by a NextSet call after the dialog
		/// is gone.
		/// </summary>
		private bool						myIsOn;

		public Bridge(CncEditor aCncEditor)
		{
			myCncEditor					= aCncEditor;
			mySelectorPointPreparer		= new SelectorPointPreparer(myCncEditor);
		}

		/// <summary>
		/// Creates the dialog only once and just brings it to front on later calls; either way the
		/// mode is switched on.
		/// </summary>
		public void Start()
		{
			if (myDlgBridge == null)
			{
				myDlgBridge								= new DlgBridge();
				// The handlers are attached only when a dialog is created, so a second Start while
				// it is open does not add them again.
				myDlgBridge.Disposed					+= new System.EventHandler(Disposed);
				myCncEditor.Edit.SelectorRectPreparer.OnSelectedModus	+= new SelectorRectPreparer.SelectedModusEvent(this.OnSelectedModus);

				// Öffnen
				myCncEditor.Settings.BridgeSettings.UpdateToDialog(myDlgBridge);
				// As an owned form the dialog stays in front of the editor form; it opens at the
				// mouse position.
				myCncEditor.ParentForm.AddOwnedForm(myDlgBridge);
				myDlgBridge.Location					= myCncEditor.Mouse;
				myDlgBridge.Show();
			}
			else
				myDlgBridge.Select();

			myIsOn										= true;
		}

		/// <summary>
		/// A mode selection on the rect selector closes the dialog, which through Disposed ends the
		/// mode at the next click.
		/// </summary>
		private void OnSelectedModus(object source, SelectedEventArgs e)
		{
			if (myDlgBridge != null)
				myDlgBridge.Close();
		}

		private void Disposed(object sender, System.EventArgs e)
		{
			myDlgBridge									= null;
			GC.Collect();
		}

		/// <summary>
		/// With the dialog open, turns screen pixels into file coordinates and edits only if the
		/// click hit a polygon and a tool entry is selected; dialog values are written to the
		/// settings first so GetLength sees the current entries.
		/// </summary>
		public void NextSet(Point aLocation)
		{
			if (myDlgBridge != null)
			{

				PointD 			myPoint				= myCncEditor.Calculation.GetPointFFromScreenToFile(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(), (int) aLocation.X, (int) aLocation.Y);
				List<byte[]>	myList				= Get(myPoint);
			
				if (myList.Count > 0 && mySelectorPointPreparer.SelectorPoint.GetSelectedTxx() != null)
				{
					myCncEditor.Settings.BridgeSettings.UpdateToSettings(myDlgBridge);
			
					// The tool number of the selected entry picks the ToolProperty whose diameter
					// sets the length.
					ToolProperty	myToolProperty = myCncEditor.GetVectors().Tools.GetTool(mySelectorPointPreparer.SelectorPoint.GetSelectedTxx().T);

					// The undo snapshot is taken before any change; if Create, Set or Redraw
					// throws, RemoveLast drops that snapshot and the exception goes no further.
					try
					{
						myCncEditor.Edit.Undo.Save();
						Create(myList, myToolProperty, myPoint);
						Set(myList);
						myCncEditor.View.Redraw();
					}
					catch
					{
						myCncEditor.Edit.Undo.RemoveLast();
					}
				}
			}
			else
				myIsOn										= false;
		}

		/// <summary>
		/// Returns copies of the points selected at the location, each passed through SetDown and
		/// deselected; an empty list means nothing was hit.
		/// </summary>
		private List<byte[]> Get(PointD aLocation)
		{
			List<byte[]>	myList							= new List<byte[]>();

			if (mySelectorPointPreparer.Select(aLocation, false))
			{
				Polygon	myPolygon							= null;

				foreach(byte[] myBytes in mySelectorPointPreparer.SelectedVectorList.List)
				{
					myPolygon								= new Polygon(myBytes);
					myPolygon.SetDown();
					// The copies carry no selection, so after Set inserts them, DelSelected,
					// called on the selection, deletes only the original entries.
					myPolygon.Select(false);
					myList.Add(myPolygon.ToByteArray());
				}
			}

			return myList;
		}

		/// <summary>
		/// PolygonSize trims empty entries and leading and trailing PU entries, then SetUp copies
		/// of the first and last remaining entries are added at both ends.
		/// </summary>
		private void Set(List<byte[]> aList)
		{
			PolygonSize			mySize						= new PolygonSize();
			
			mySize.RemoveEmpty(aList);
			mySize.RemoveFirstPUs(aList);
			mySize.RemoveLastPUs(aList);

			if (aList.Count > 0)
			{
				Polygon	myPolygon							= new Polygon(aList[0]);
				myPolygon.SetUp();
				aList.Insert(0, myPolygon.ToByteArray());
				myPolygon								= new Polygon(aList[aList.Count - 1]);
				myPolygon.SetUp();
				aList.Add(myPolygon.ToByteArray());
			}

			// The radius list wins when it holds entries; insertion at the selected polygon's
			// start index puts the new points where the old ones sit, and tool numbers and bounds
			// are refreshed after.
			if (myCncEditor.GetRadius().List.Count > 0)
			{
				myCncEditor.GetRadius().List.InsertRange(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex, aList);
				myCncEditor.Edit.Del.DelSelected(false, myCncEditor.GetRadius(), false);
				myCncEditor.GetRadius().UpdateActiveToolNumbers();
				myCncEditor.GetRadius().UpdateMinMax();
			}
			else if (myCncEditor.GetVectors().List.Count > 0)
			{
				myCncEditor.GetVectors().List.InsertRange(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex, aList);
				myCncEditor.Edit.Del.DelSelected(false, myCncEditor.GetVectors(), false);
				myCncEditor.GetVectors().UpdateActiveToolNumbers();
				myCncEditor.GetVectors().UpdateMinMax();
			}
		}
		/// <summary>
		/// Example: with a length of 5 and following points 2, 2 and 3 apart, the first two are
		/// removed (3, then 1 left) and the third segment is split 1 unit after its start. Returns
		/// false without change when no segment is near the click.
		/// </summary>
		private bool Create(List<byte[]> aList, ToolProperty aToolProperty, PointD aLocation)
		{
			Polygon			myPolygon1					= null;
			Polygon			myPolygon2					= null;
			ArrayList		myArrayList					= null;
			StartPoint		myStartPoint				= new StartPoint();
			bool			myStartPointCase			= myStartPoint.IsCase(aList);
			double			myLength					= GetLength(aToolProperty);
			myFang										= myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.X, 1);

			int				mystartIndex				= PolygonList.GetNearLine(aList, myFang, new PointF((float) aLocation.X, (float) aLocation.Y));
			if (mystartIndex != -1)
			{
				// The walk starts at the clicked point that InsertStart put on the segment.
				mystartIndex							= InsertStart(mystartIndex, aLocation, aList);
				Polygon		myPolygon					= null;

				do
				{
					for (int i = mystartIndex; i < aList.Count; i++)
					{
						myPolygon1						= new Polygon(aList[i]);
						if (myPolygon2 != null)
						{
							// myPolygon2 keeps the previous point even after it was removed, so
							// distances add up along the original path.
							double		myDistance		= MathEx.VectorLength(myPolygon1.GetPointF(), myPolygon2.GetPointF());
							if (myDistance > myLength)
							{
								Split	mySplit			= new Split();
								// The first split entry lies myLength along the segment from the
								// previous point; marked with SetUp, it closes the stretch.
								myArrayList				= mySplit.GetSplintered(myPolygon2, myPolygon1, (float) myLength);
								myPolygon				= new Polygon((byte[]) myArrayList[0]);
								myPolygon.SetUp();
								// When the walk started at index 0, the split point replaces the
								// first entry instead of being inserted at i.
								if (mystartIndex == 0)
								{
									aList.RemoveAt(mystartIndex);
									aList.Insert(mystartIndex, myPolygon.ToByteArray());
								}
								else
									aList.Insert(i, myPolygon.ToByteArray());
								myLength				= 0;
								break;
							}

							// A point inside the remaining length is removed and i stepped back so
							// the next point, now at i, is read.
							aList.RemoveAt(i);
							myLength					-= myDistance;
							i--;
						}
						myPolygon2						= myPolygon1;
					}

					// Without the StartPoint case the walk stops at the list end even if length is
					// left.
					if (!myStartPointCase)
						break;

					// Otherwise the remaining length continues from index 0 with no previous
					// point, while more than one entry is left.
					if (myLength > 0 && aList.Count > 1)
					{
						mystartIndex					= 0;
						myPolygon2						= null;
						myPolygon1						= null;
					}
					else
						break;
				} while (myLength > 0);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Projects the click onto the segment from aStartIndex to the next entry with PointUpLine,
		/// inserts it after aStartIndex and returns its index; the clone keeps the start point's
		/// other values.
		/// </summary>
		private int InsertStart(int aStartIndex, PointD aLocation, List<byte[]> aList)
		{
			if (aList.Count > aStartIndex)
			{
				Polygon			myPolygon1				= new Polygon(aList[aStartIndex]);
				Polygon			myPolygon2				= new Polygon(aList[aStartIndex + 1]);
				Polygon			myPolygonC				= myPolygon1.Clone();
				myPolygonC.X							= (float) aLocation.X;
				myPolygonC.Y							= (float) aLocation.Y;
				myPolygonC								= PointUpLine.Get(myPolygon1, myPolygon2, myPolygonC, mySelectorPointPreparer.SelectorPoint.DistanceBetweenPiontAndLine);
				aList.Insert(aStartIndex + 1, myPolygonC.ToByteArray());
				return aStartIndex + 1;
			}

			return aStartIndex;
		}
		
		public bool IsOn()
		{
			return myIsOn;
		}

		public void Abbort()
		{
			myIsOn										= false;
		}

		/// <summary>
		/// Example: a diameter of 3 with the 1 mm option and a Unit of 0.5 gives (3 + 1) / 0.5 = 8.
		/// </summary>
		private double GetLength(ToolProperty aToolProperty)
		{
			if (myCncEditor.Settings.BridgeSettings.BridgeDiameterPlus1mm)
				return (aToolProperty.Diameter + 1) / myCncEditor.Settings.Unit;
			else
				return (aToolProperty.Diameter + myCncEditor.Settings.BridgeSettings.BridgeDiameterPlus) / myCncEditor.Settings.Unit;
		}	
	}
}
