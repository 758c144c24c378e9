/*
 * Moves the start of a closed path to a clicked point. Start opens a single start-point dialog.
 * While the dialog exists, each NextSet click collects the nearest path's points, and Create
 * rotates them so they begin and end at a new point on the clicked segment. Set then swaps the
 * selected points in the radius list, or in the vector list when radius is empty, for the rotated
 * ones. Once the dialog is closed, the next click turns the mode off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Edit
{
	/// <summary>
	/// Set the Start to an other Point.
	/// </summary>
	public class StartPointControl
    {
        private CncEditor myCncEditor;
		private SelectorPointPreparer mySelectorPointPreparer;
        private Dialogs.StartPointControl myStartPointControl;
		private double myFang;
		private bool myIsOn;
		//
		//
		public StartPointControl(CncEditor aCncEditor)
        {
			myCncEditor = aCncEditor;
			mySelectorPointPreparer = new SelectorPointPreparer(myCncEditor);
		}
		//
		//
		public void Start()
		{
			if(myStartPointControl == null)
			{
				myStartPointControl = new Dialogs.StartPointControl(myCncEditor);
				// Clearing the reference on dispose lets Start open a new dialog later.
				myStartPointControl.Disposed += new EventHandler(Disposed);
				myStartPointControl.Location = myCncEditor.Mouse;
				myStartPointControl.Show(myCncEditor.ParentForm);
				myIsOn = true;
			}
		}
		private void Disposed(object sender, EventArgs e)
		{
			myStartPointControl = null;
			GC.Collect();
		}
		//
		//
		public void NextSet(System.Drawing.Point aLocation) 
		{
			if(myStartPointControl != null)
			{
				PointD pointF = myCncEditor.Calculation.GetPointFFromScreenToFile(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(), aLocation.X, aLocation.Y);
				List<byte[]> selectedList = Get(pointF);
                if (selectedList.Count > 0)
				{
					// Only closed paths are rotated; an open one is rejected and its selection
					// cleared.
					if(PolygonList.IsClosed(selectedList) == false)
					{
						MessageBox.Show(myCncEditor, myCncEditor.GetResourceString("Editor_1"), myCncEditor.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						mySelectorPointPreparer.RemoveSelect();
						return;
					}
					try
					{
						// The undo snapshot is taken only after Create succeeds, just before the
						// lists change; any exception drops the last snapshot.
						if(Create(selectedList, pointF))
						{
							myCncEditor.Edit.Undo.Save();
							Set(selectedList);
						}
						myCncEditor.View.Redraw();
					}
					catch
					{
						myCncEditor.Edit.Undo.RemoveLast();
					}
				}
			}
			else
			{
				myIsOn = false;
			}
		}
		private List<byte[]> Get(PointD aLocation)
		{
            List<byte[]> selectedList = new List<byte[]>();
            if (mySelectorPointPreparer.Select(aLocation, false))
			{
				Polygon selectedPolygon = null;
				foreach(byte[] array in mySelectorPointPreparer.SelectedVectorList.List)
				{
					selectedPolygon = new Polygon(array);
					// The copies are set down and unselected before being reinserted.
					selectedPolygon.SetDown();
					selectedPolygon.Select(false);
					selectedList.Add(selectedPolygon.ToByteArray());
				}
			}
			return selectedList;
		}
		private void Set(List<byte[]> aList)
		{
			// Radius data goes first; the points are reinserted at the selected polygon's start
			// index, right after DelSelected removed the selection.
			if(myCncEditor.GetRadius().List.Count > 0)
			{
				myCncEditor.Edit.Del.DelSelected(false, myCncEditor.GetRadius(), false);
				myCncEditor.Edit.Insert.Set(aList, false, mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
				myCncEditor.GetRadius().UpdateActiveToolNumbers();
				myCncEditor.GetRadius().UpdateMinMax();
			}
			else if(myCncEditor.GetVectors().List.Count > 0)
			{
				myCncEditor.Edit.Del.DelSelected(false, myCncEditor.GetVectors(), false);
				myCncEditor.Edit.Insert.Set(aList, true, mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
				myCncEditor.GetVectors().UpdateActiveToolNumbers();
				myCncEditor.GetVectors().UpdateMinMax();
			}
		}
		private bool Create(List<byte[]> aList, PointD aLocation)
		{
			StartPoint mySelectedStartPoint = new StartPoint();
			mySelectedStartPoint.IsCase(aList);
			myFang = myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.X, 1);
			// Nearest segment start to the click, with a 1 mm tolerance (myFang) converted to file
			// units; -1 means no segment was found.
			int lineNumber = PolygonList.GetNearLine(aList, myFang, new System.Drawing.PointF((float)aLocation.X, (float)aLocation.Y));
			if(lineNumber != -1)
			{
				// Example: A B C A with a click on B–C inserts P at 2 (A B P C A). A and B are cut
				// off and P is added after them, so the list becomes P C A A B P, starting and
				// ending at P.
				lineNumber = InsertStart(lineNumber, aLocation, aList);
				// Copy of from 0 to Linennumber
				List<byte[]> start = aList.GetRange(0, lineNumber);
				// Delete from 0 to Linennumber
				aList.RemoveRange(0, lineNumber);
				// Copy of New start Point
				start.Add(new Polygon(aList[0]).ToByteArray());
				// Insert List
				aList.AddRange(start);
				return true;
			}
			return false;
		}
		private int InsertStart(int aStartIndex, PointD aLocation, List<byte[]> aList)
		{
			if(aList.Count > aStartIndex)
			{
				Polygon oldXY = new Polygon(aList[aStartIndex]);
				Polygon newXY = new Polygon(aList[aStartIndex + 1]);

				// Cloning the segment start keeps the point's other properties; only X and Y come
				// from the click before PointUpLine.Get adjusts it against the segment.
				Polygon neuPolygon = oldXY.Clone();
				neuPolygon.X = (float)aLocation.X;
				neuPolygon.Y = (float)aLocation.Y;

				neuPolygon = PointUpLine.Get(oldXY, newXY, neuPolygon, mySelectorPointPreparer.SelectorPoint.DistanceBetweenPiontAndLine);
				aList.Insert(aStartIndex + 1, neuPolygon.ToByteArray());
				return aStartIndex + 1;
			}
			return aStartIndex;
		}
		//
		//
		public bool IsOn()
		{
			return myIsOn;
		}
		public void Abbort()
		{
			myIsOn = false;
		}
        private double GetLength(ToolProperty aToolProperty)
        {
            if (myCncEditor.Settings.BridgeSettings.BridgeDiameterPlus1mm)
            {
                // Example: a diameter of 2 with the 1 mm option gives (2 + 1) / Unit; otherwise
                // BridgeDiameterPlus is added instead of 1.
                return (aToolProperty.Diameter + 1) / myCncEditor.Settings.Unit;
            }
            return (aToolProperty.Diameter + myCncEditor.Settings.BridgeSettings.BridgeDiameterPlus) / myCncEditor.Settings.Unit;
        }
    }
}
