/*
 * Lets the user reorder polylines by clicking two of them. Start shows a non-modal dialog. Its
 * Started event selects every polygon of the radius list, or of the vector list when the radius
 * list is empty, and myRadius keeps that choice for the run. NextSelect maps each click to file
 * coordinates. The first hit polygon starts collecting records in myList. The second hit saves an
 * undo step, adds its records, runs DelUnSelected and inserts the collection at the smaller start
 * index. InitStart then clears the run state so another pair can be picked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.Dialogs;

namespace De.Selmerex.Editor.Edit
{
	public class WorkPolySequencing
	{
		private CncEditor myCncEditor;
		private string myStartInfo = "";
		private string myFirstPolylineText = "";
		private string myLastPolylineText = "";
		private bool myRadius = false;
		private bool myFirstSelected = false;
		private SelectorPointPreparer mySelectorPointPreparer;
		private DlgWorkPolylineSequencing myDlgWorkGroupSequencing;
		private bool myIsOn = false;
		private List<byte[]> myList = new List<byte[]>();
		/// <summary>
		/// Index in the active list where myList is inserted; it stays -1 until the first pick.
		/// </summary>
		private int myInsertIndex = -1;

		public WorkPolySequencing(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
			mySelectorPointPreparer = new SelectorPointPreparer(myCncEditor);
		}

		/// <summary>
		/// Each call creates a new dialog. The three texts appear in its information box at start,
		/// while waiting for the first pick, and while waiting for the second.
		/// </summary>
		public void Start(string aStartInfo, string aFirstPolylineText, string aLastPolylineText)
		{
			myStartInfo = aStartInfo;
			myFirstPolylineText = aFirstPolylineText;
			myLastPolylineText = aLastPolylineText;
			
			myDlgWorkGroupSequencing = new DlgWorkPolylineSequencing();
			InitStart();
			
			myDlgWorkGroupSequencing.OnStartedEventHandler += new DlgWorkPolylineSequencing.StartedEventHandler(OnStartedEventHandler);
			myDlgWorkGroupSequencing.OnAbortedEventHandler += new DlgWorkPolylineSequencing.StartedEventHandler(OnAbortedEventHandler);
			myDlgWorkGroupSequencing.Disposed += new EventHandler(Disposed);

			myDlgWorkGroupSequencing.Show(myCncEditor.ParentForm);
		}

		private void InitStart()
		{
			myDlgWorkGroupSequencing.InformationBox = myStartInfo;
			myDlgWorkGroupSequencing.SetDefaultButtons();
			
			myInsertIndex = -1;
			myRadius = false;
			myFirstSelected = false;
			myList.Clear();
		}
		
		public void NextSelect(Point aLocation)
		{
			PointD p = myCncEditor.Calculation.GetPointFFromScreenToFile(myCncEditor.Settings.Unit,
						myCncEditor.Settings.Factor.GetSelectedFactorXY(),
						aLocation.X, aLocation.Y);

			// A click that hits no polygon is ignored and keeps the current step.
			if(mySelectorPointPreparer.Select(p, true) == true)
			{
				if(myFirstSelected == false)
				{
					myDlgWorkGroupSequencing.InformationBox = myLastPolylineText;
					
					myFirstSelected = true;
					myInsertIndex = mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex;
					
					Add();
					
					EnableSelect(true);
				}
				else
				{
					myCncEditor.Edit.Undo.Save();
                    
                    // The insert position is the lower of the two start indices; for example,
                    // picks at 12 and then 5 insert at 5.
                    if(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex < myInsertIndex)
					{
						myInsertIndex = mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex;
					}
					
					myIsOn = false;
					
					Add();
					
					EnableSelect(false);
					
					DelUnSelected();
					
					Insert();
					
					InitStart();
				}
			}
		}

		private void Add()
		{
			// If the last gathered record reports IsDown, the same polygon after SetUp is
			// appended, so the collection ends with a SetUp record.
			if(mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
			{
				myList.AddRange(mySelectorPointPreparer.SelectedVectorList.List);
				Polygon p = new Polygon(myList[myList.Count-1]);
				
				if(p.IsDown() == true)
				{
					p.SetUp();
					myList.Add(p.ToByteArray());
				}
			}
		}

		private void EnableSelect(bool aRedraw)
		{
			if(mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
			{
				if(myRadius == true)
				{
					// Unselects only the picked polygon and leaves the rest of the list selected.
					myCncEditor.GetRadius().RemoveSelectOfPolygon(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
				}
				else
				{
					myCncEditor.GetVectors().RemoveSelectOfPolygon(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
				}
				
				if(aRedraw == true)
				{
					myCncEditor.View.Redraw();
				}
			}
		}

		private void DelUnSelected()
		{
			if(mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
			{
				if(myRadius == true)
				{
					myCncEditor.Edit.Del.DelUnSelected(false, myCncEditor.GetRadius(), false);
				}
				else
				{
					myCncEditor.Edit.Del.DelUnSelected(false, myCncEditor.GetVectors(), false);
				}
			}
		}

		private void Insert()
		{
			if(mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
			{
				// Mirrors Add at the front: a first record that reports IsDown gets its SetUp form
				// placed before it.
				Polygon p = new Polygon(myList[0]);
				
				if(p.IsDown() == true)
				{
					p.SetUp();
					myList.Insert(0,p.ToByteArray());
				}
                
				if(myRadius == true)
				{
					myCncEditor.GetRadius().List.InsertRange(myInsertIndex, myList);
					myCncEditor.GetRadius().RemoveSelect();
					myCncEditor.GetRadius().SetID();
				}
				else
				{
					myCncEditor.GetVectors().List.InsertRange(myInsertIndex, myList);
					myCncEditor.GetVectors().RemoveSelect();
					myCncEditor.GetVectors().SetID();
				}
			}
		}

		/// <summary>
		/// Clears selection on the radius list if it has entries, else on the vector list, the same
		/// choice OnStartedEventHandler makes.
		/// </summary>
		private void Reset()
		{
			if(myCncEditor.GetRadius().List.Count > 0)
			{
				myCncEditor.GetRadius().RemoveSelect();
				myCncEditor.View.Redraw();
			}
			else if(myCncEditor.GetVectors().List.Count > 0)
			{
				myCncEditor.GetVectors().RemoveSelect();
				myCncEditor.View.Redraw();
			}
		}

		private void Disposed(object sender, EventArgs e)
		{
			//DlgWorkGroupSequencing wieder auf null setzten,
			//Falls der Dialog vom Benutzer gescheißen wurde,
			//und danach noch einmal versucht werden sollte zu arbeiten
			if (!ReferenceEquals(sender, myDlgWorkGroupSequencing))
			{
				// A Disposed event from a dialog other than the current one changes nothing, so an
				// older dialog cannot clear a newer one.
				return;
			}
			myDlgWorkGroupSequencing = null;
			Reset();
            GC.Collect();
		}

		private void OnAbortedEventHandler()
		{
            myDlgWorkGroupSequencing.InformationBox = myStartInfo;
			Reset();
		}

		private void OnStartedEventHandler()
		{
            myDlgWorkGroupSequencing.InformationBox = myFirstPolylineText;
			myFirstSelected = false;
			myIsOn = true;
			// If both lists are empty, nothing is selected and myRadius keeps its earlier value,
			// while myIsOn is still set.
			if(myCncEditor.GetRadius().List.Count > 0)
			{
				myCncEditor.GetRadius().SelectAll();
				
				myRadius = true;
				
				myCncEditor.View.Redraw();
			}
			else if(myCncEditor.GetVectors().List.Count > 0)
			{
				myCncEditor.GetVectors().SelectAll();
				
				myRadius = false;
				
				myCncEditor.View.Redraw();
			}
		}
		
		/// <summary>
		/// True from Started until the second pick of a pair.
		/// </summary>
		public bool IsOn()
		{
			return myIsOn;
		}
	}
}
