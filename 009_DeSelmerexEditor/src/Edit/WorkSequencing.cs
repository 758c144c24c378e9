/*
 * Lets the user re-order the entries of one tool by clicking them in the wanted sequence. Start
 * asks for a tool number and selects that tool's entries in the radius list if it has any,
 * otherwise in the vector list. NextSelect turns each click into file coordinates, collects the
 * hit entries in myList and deselects them. Once nothing is left selected, Set writes the
 * collected entries back in click order and Abort ends the mode; myRadius and myT carry Start's
 * choice to these later calls.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.Dialogs;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.View;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Edit
{
	public class WorkSequencing
	{
		private CncEditor myCncEditor;
		private SelectorPointPreparer mySelectorPointPreparer;
		/// <summary>
		/// Collected byte entries in click order, each group framed by entries built from its first
		/// and last entry.
		/// </summary>
		private List<byte[]> myList;
		private bool myRadius;
		private bool myIsOn;
		private int myT = -1;

		public WorkSequencing(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
			mySelectorPointPreparer = new SelectorPointPreparer(myCncEditor);
		}

		public void Start()
		{
			DlgWorkSequencing lForm = new DlgWorkSequencing();
			lForm.SetToolNumbers(myCncEditor.GetVectors().ActiveTools);
			lForm.Location = myCncEditor.Mouse;

			DialogResult lDialogResult = lForm.ShowDialog();

			if (lDialogResult == DialogResult.OK)
			{
				myList = new List<byte[]>();

                if (myCncEditor.GetRadius().List.Count > 0)
				{
                    // byte.Parse throws when ToolNumber is not a number from 0 to 255.
                    myT  = byte.Parse(lForm.ToolNumber);

                    myCncEditor.GetRadius().Select((byte)myT);
					myRadius = true;
					myIsOn = true;
					myCncEditor.View.Redraw();
					return;
				}
                
                // When both lists are empty, nothing is selected and myIsOn stays false.
                if (myCncEditor.GetVectors().List.Count > 0)
                {
                    myT = byte.Parse(lForm.ToolNumber);
                    
                    myCncEditor.GetVectors().Select((byte)myT);
                    myRadius = false;
                    myIsOn = true;
                    myCncEditor.View.Redraw();
                }
			}
		}

		public bool IsOn()
		{
			return myIsOn;
		}

		public void NextSelect(Point aLocation)
		{
            PointD lLocation = myCncEditor.Calculation.GetPointFFromScreenToFile(
                myCncEditor.Settings.Unit,
                    myCncEditor.Settings.Factor.GetSelectedFactorXY(),
                        aLocation.X,
                            aLocation.Y);

			if (mySelectorPointPreparer.Select(lLocation, true))
			{
				Add();
				EnableSelect();
				// The click that leaves nothing selected completes the sequence and writes it
				// back.
				if (!IsMoreForAddition())
				{
					Set();
					Abort();
				}
                myCncEditor.View.Redraw();
			}
		}

		public void Abort()
		{
			myList.Clear();
            
            if (myCncEditor.GetRadius().List.Count > 0)
            {
                myCncEditor.GetRadius().RemoveSelect();
                myIsOn = false;
                myCncEditor.View.Redraw();
                return;
            }

            if (myCncEditor.GetVectors().List.Count > 0)
            {
                myCncEditor.GetVectors().RemoveSelect();
                myIsOn = false;
                myCncEditor.View.Redraw();
            }
		}

		/// <summary>
		/// Only acts when the selector found entries. A Polygon built from the first selected
		/// entry, after SetUp, goes in front of the group, and one built from the last entry goes
		/// after it.
		/// </summary>
		private void Add()
		{
            if (mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
            {
                Polygon lPolygon = new Polygon(mySelectorPointPreparer.SelectedVectorList.List[0]);
                lPolygon.SetUp();
                myList.Add(lPolygon.ToByteArray());
                myList.AddRange(mySelectorPointPreparer.SelectedVectorList.List);
                lPolygon = new Polygon(mySelectorPointPreparer.SelectedVectorList.List[mySelectorPointPreparer.SelectedVectorList.List.Count-1]);
                lPolygon.SetUp();
                myList.Add(lPolygon.ToByteArray());
            }
		}

		/// <summary>
		/// Deselecting the picked polygon, found by its start index, is what lets IsMoreForAddition
		/// tell when every entry has been picked.
		/// </summary>
		private void EnableSelect()
		{
            if (mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
            {
                if (myRadius)
                {
                    myCncEditor.GetRadius().RemoveSelectOfPolygon(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
                    return;
                }
                myCncEditor.GetVectors().RemoveSelectOfPolygon(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
            }
		}

		private bool IsMoreForAddition()
		{
			if (myRadius)
			{
                return myCncEditor.GetRadius().IsSelected();
			}

			return myCncEditor.GetVectors().IsSelected();
		}

		private void Set()
		{
            // The undo snapshot is taken before the list changes, so Back restores the old order.
            myCncEditor.Edit.Undo.Save();

			if (myRadius)
			{
				// With myT at -1 the whole list is cleared; otherwise only that tool's entries go
				// through RemoveTool before the collected ones are appended.
				if (myT == -1)
				{
                    myCncEditor.GetRadius().List.Clear();
				}
				else
				{
                    myCncEditor.GetRadius().RemoveTool((byte)myT);
				}
			}
			else
			{
				if (myT == -1)
				{
                    myCncEditor.GetVectors().List.Clear();
				}
				else
				{
                    myCncEditor.GetVectors().RemoveTool((byte)myT);
				}
			}

			Polygon lPolygon = null;

			for (int i = 0; i < myList.Count; i++)
			{
				lPolygon = new Polygon(myList[i]);
				lPolygon.Select(false);
				// IDs are renumbered 0, 1, 2 and so on in the new order, and each entry is
				// deselected.
				lPolygon.ID = i;

                if (myRadius)
                {
                    myCncEditor.GetRadius().List.Add(lPolygon.ToByteArray());
                }
                else
                {
                    myCncEditor.GetVectors().List.Add(lPolygon.ToByteArray());
                }
			}

			if (myRadius)
			{
                myCncEditor.GetRadius().UpdateMinMax();
                myCncEditor.GetRadius().UpdateActiveToolNumbers();
			}
			else
			{
                myCncEditor.GetVectors().UpdateMinMax();
                myCncEditor.GetVectors().UpdateActiveToolNumbers();
			}
		}
	}
}
