/*
 * Moves one picked polyline to the start or the end of the active list, driven by a modeless
 * dialog. Start opens the dialog. Its Started event turns the mode on and selects every entry of
 * the radius list, or of the vector list when the radius list is empty. NextSelect hit-tests a
 * screen point, saves undo, and collects the hit entries in myList. It then deselects the picked
 * polygon, calls DelUnSelected, inserts the collected entries at the front or the end, and resets.
 * Abort and dialog disposal clear the selection and turn the mode off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.View.Basics;

namespace De.Selmerex.Editor.Edit
{
    public class WorkPolyStartEndSequencing
    {
        private CncEditor myCncEditor;
        /// <summary>
        /// Holds the picked entries between Add and Insert; InitStart empties it after every run.
        /// </summary>
        private List<Byte[]> myList = new List<Byte[]>();
        /// <summary>
        /// Set by the Started handler: true when the radius list was chosen. EnableSelect,
        /// DelUnSelected and Insert all work on that same list.
        /// </summary>
        private bool myRadius;
        private SelectorPointPreparer mySelectorPointPreparer;
        private De.Selmerex.Editor.Dialogs.DlgWorkPolylineSequencing myDlgWorkGroupSequencing;
        /// <summary>
        /// True inserts the collected entries at index 0; false appends them.
        /// </summary>
        private bool myInsertFirst;
        private string myStartInfo = "";
        private string myFirstPolylineText = "";
        private bool myIsOn;

        public WorkPolyStartEndSequencing(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            mySelectorPointPreparer = new SelectorPointPreparer(myCncEditor);
        }
        // Start
        public void Start (string aTitle, string aStartInfo, string aFirstPolylineText, bool aInsertFirst)
        {
            // The texts are kept so that InitStart and the abort handler can restore the
            // information box later.
            myStartInfo = aStartInfo;                
            myFirstPolylineText = aFirstPolylineText;
            myInsertFirst = aInsertFirst;

            myDlgWorkGroupSequencing = new Dialogs.DlgWorkPolylineSequencing(aTitle);

            InitStart ();

            myDlgWorkGroupSequencing.OnStartedEventHandler += new De.Selmerex.Editor.Dialogs.DlgWorkPolylineSequencing.StartedEventHandler(OnStartedEventHandler);
            myDlgWorkGroupSequencing.OnAbortedEventHandler += new De.Selmerex.Editor.Dialogs.DlgWorkPolylineSequencing.StartedEventHandler(OnAbortedEventHandler);
            // Disposed ignores any sender other than the current dialog.
            myDlgWorkGroupSequencing.Disposed += new EventHandler(Disposed);
            // Show with an owner is non-modal, so the editor stays usable while the dialog is
            // open.
            myDlgWorkGroupSequencing.Show(myCncEditor.ParentForm);
        }
        private void InitStart()
        {
            myDlgWorkGroupSequencing.InformationBox = myStartInfo;
            myDlgWorkGroupSequencing.SetDefaultButtons();
            // Every run ends here, so after one polyline has been moved the mode is off until
            // Started fires again.
            myRadius = false;
            myIsOn = false;
            myList.Clear();
        }
        public void NextSelect (Point aLocation)
        {
            // The mouse position is converted to file coordinates with the current unit and XY
            // factor before hit-testing.
            PointD p = myCncEditor.Calculation.GetPointFFromScreenToFile(myCncEditor.Settings.Unit, myCncEditor.Settings.Factor.GetSelectedFactorXY(), aLocation.X, aLocation.Y);
            if (mySelectorPointPreparer.Select(p, true))
            {
                // Undo is saved only after a hit, so a click that misses leaves no undo entry.
                myCncEditor.Edit.Undo.Save();
                Add ();
                EnableSelect (false);
                DelUnSelected ();
                Insert ();
                InitStart();
            }
        }
        private void Add ()
        {
	        if (mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
            {
                myList.AddRange (mySelectorPointPreparer.SelectedVectorList.List);

	            Polygon P;
	            // If the last collected entry is down, SetUp is applied to it and its byte form is
	            // appended, so the collected run ends with an up entry.
	            P = new Polygon (myList[myList.Count - 1]);
	            if (P.IsDown())
                {
		            P.SetUp ();
		            myList.Add (P.ToByteArray());
	            }
	        }
        }
        private void EnableSelect (bool aRedraw)
        {
	        if (mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
            {
                if (myRadius)
                {
                    // Deselects the picked polygon, located by its start index, in the list chosen
                    // on Started.
                    myCncEditor.GetRadius().RemoveSelectOfPolygon(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
                }
                else
                {
                    myCncEditor.GetVectors().RemoveSelectOfPolygon(mySelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
                }
                if (aRedraw)
                {
                    myCncEditor.View.Redraw ();
                }
            }
        }
        private void DelUnSelected()
        {
	        if (mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
	        {
                if (myRadius)
                {
                    myCncEditor.Edit.Del.DelUnSelected(false, myCncEditor.GetRadius(), false);
                }
                else
                {
                    myCncEditor.Edit.Del.DelUnSelected(false, myCncEditor.GetVectors(), false);
                }
	        }
        }
        private void Insert ()
        {
	        if (mySelectorPointPreparer.SelectedVectorList.List.Count > 0)
            {
	            // Likewise, an up entry is put in front when the first collected entry is down, so
	            // the run also starts with an up entry.
	            Polygon P = new Polygon (myList[0]);
	            if  (P.IsDown())
                {
		            P.SetUp ();
		            myList.Insert (0, P.ToByteArray());
	            }
	
	
                if (myRadius)
                {
                    if (myInsertFirst)
                    {
                        myCncEditor.GetRadius().List.InsertRange (0, myList);
                    }
                    else
                    {
                        myCncEditor.GetRadius().List.AddRange (myList);
                    }
                    // Selection is cleared and SetID is called after the entries have changed
                    // position.
                    myCncEditor.GetRadius().RemoveSelect();
                    myCncEditor.GetRadius().SetID();
	            }
                else
                {
                    if (myInsertFirst)
                    {
                        myCncEditor.GetVectors().List.InsertRange(0, myList);
                    }
                    else
                    {
                        myCncEditor.GetVectors().List.AddRange(myList);
                    }
                    myCncEditor.GetVectors().RemoveSelect();
                    myCncEditor.GetVectors().SetID();
                }
            }
        }
        private void Reset()
        {
            // The radius list is checked first, matching the choice made in OnStartedEventHandler.
            if (myCncEditor.GetRadius().List.Count > 0)
            {
                myCncEditor.GetRadius().RemoveSelect();
                myCncEditor.View.Redraw();
            }
            else if (myCncEditor.GetVectors().List.Count > 0)
            {
                myCncEditor.GetVectors().RemoveSelect();
                myCncEditor.View.Redraw();
            }
        }
        private void Disposed(object sender, EventArgs e)
        {
            if (!ReferenceEquals(sender, myDlgWorkGroupSequencing))
            {
                return;
            }
            myDlgWorkGroupSequencing = null;
            myIsOn = false;
            Reset ();
            GC.Collect ();
        }
        private void OnAbortedEventHandler()
        {
            myDlgWorkGroupSequencing.InformationBox = myStartInfo;
            myIsOn = false;
            Reset ();
        }
        private void OnStartedEventHandler()
        {
            myDlgWorkGroupSequencing.InformationBox = myFirstPolylineText;
            myIsOn = true;
            if (myCncEditor.GetRadius().List.Count > 0)
            {
                myCncEditor.GetRadius().SelectAll ();
                myRadius = true;
                myCncEditor.View.Redraw();
            }
            else if (myCncEditor.GetVectors().List.Count > 0)
            {
                myCncEditor.GetVectors().SelectAll ();
                myRadius = false;
                myCncEditor.View.Redraw();
            }
        }
        public bool IsOn ()
        {
            return myIsOn;
        }
    }
}
