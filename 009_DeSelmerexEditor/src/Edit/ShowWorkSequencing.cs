/*
 * Drives a non-modal dialog that steps through the machining order. Start creates a new dialog
 * each call, wires its First/Back/Next/Last events, selects everything, places it at the mouse
 * position and shows it owned by the editor's parent form. Each button applies the same selection
 * step to both the radius list and the vector list, skipping an empty list, and redraws. When the
 * dialog is disposed, both selections are cleared and the reference is dropped.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using De.Selmerex.Editor.Dialogs;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Edit
{
	public class ShowWorkSequencing
	{
		CncEditor myCncEditor;
		DlgShowWorkSequencing myDlgShowWorkSequencing;

		public ShowWorkSequencing(CncEditor aCncEditor)
		{
			this.myCncEditor = aCncEditor;
		}

		public void Start()
		{
			myDlgShowWorkSequencing = new DlgShowWorkSequencing();
			myDlgShowWorkSequencing.OnFirstEventHandler += new DlgShowWorkSequencing.FirstEventHandler(OnFirstEventHandler);
			myDlgShowWorkSequencing.OnBackEventHandler += new DlgShowWorkSequencing.BackEventHandler(OnBackEventHandler);
			myDlgShowWorkSequencing.OnNextEventHandler += new DlgShowWorkSequencing.NextEventHandler(OnNextEventHandler);
			myDlgShowWorkSequencing.OnLastEventHandler += new DlgShowWorkSequencing.LastEventHandler(OnLastEventHandler);
			myDlgShowWorkSequencing.Disposed += new EventHandler(Disposed);
			// Needs myDlgShowWorkSequencing assigned, because InitDialog may disable the dialog's
			// buttons.
			InitDialog();
			// The dialog opens where the editor reports the mouse.
			myDlgShowWorkSequencing.Location = myCncEditor.Mouse;
			myDlgShowWorkSequencing.Show(myCncEditor.ParentForm);
		}

		/// <summary>
		/// A form shown with Show is disposed when it closes, so this runs on close and clears the
		/// selection so no highlight stays in the view.
		/// </summary>
		private void Disposed(object sender, EventArgs e)
		{
			if(myCncEditor.GetRadius().List.Count>0)
			{
				myCncEditor.GetRadius().RemoveSelect();
				myCncEditor.View.Redraw();
			}
			if(myCncEditor.GetVectors().List.Count>0)
			{
				myCncEditor.GetVectors().RemoveSelect();
				myCncEditor.View.Redraw();
			}

			myDlgShowWorkSequencing = null;
			System.GC.Collect();
		}



		private void InitDialog()
		{
			// Starts with everything selected; with both lists empty, all four buttons are
			// disabled because there is nothing to step through.
			if(myCncEditor.GetRadius().List.Count>0 || myCncEditor.GetVectors().List.Count>0)
			{
				if(myCncEditor.GetRadius().List.Count>0)
				{
					myCncEditor.GetRadius().SelectAll();
					myCncEditor.View.Redraw();
				}
				if(myCncEditor.GetVectors().List.Count>0)
				{
					myCncEditor.GetVectors().SelectAll();
					myCncEditor.View.Redraw();
				}
			}
			else
			{
					myDlgShowWorkSequencing.ButtonBackEnabled=false;
					myDlgShowWorkSequencing.ButtonFirstEnabled=false;
					myDlgShowWorkSequencing.ButtonLastEnabled=false;
					myDlgShowWorkSequencing.ButtonNextEnabled=false;
			}
		}

		/// <summary>
		/// First returns to the starting state set up in InitDialog.
		/// </summary>
		private void OnFirstEventHandler()
		{
			if(myCncEditor.GetRadius().List.Count>0)
			{
				myCncEditor.GetRadius().SelectAll();
				myCncEditor.View.Redraw();
			}
			if(myCncEditor.GetVectors().List.Count>0)
			{
				myCncEditor.GetVectors().SelectAll();
				myCncEditor.View.Redraw();
			}
		}

		/// <summary>
		/// How far Next advances is decided by RemoveSelectNext in each list.
		/// </summary>
		private void OnNextEventHandler()
		{
			if(myCncEditor.GetRadius().List.Count>0)
			{
				myCncEditor.GetRadius().RemoveSelectNext();
				myCncEditor.View.Redraw();
			}
			if(myCncEditor.GetVectors().List.Count>0)
			{
				myCncEditor.GetVectors().RemoveSelectNext();
				myCncEditor.View.Redraw();
			}
		}

		

		

		/// <summary>
		/// Back moves the selection through SelectBack in each list.
		/// </summary>
		private void OnBackEventHandler()
		{
			if(myCncEditor.GetRadius().List.Count>0)
			{
				myCncEditor.GetRadius().SelectBack();
				myCncEditor.View.Redraw();
			}
			if(myCncEditor.GetVectors().List.Count>0)
			{
				myCncEditor.GetVectors().SelectBack();
				myCncEditor.View.Redraw();
			}
		}

		/// <summary>
		/// Last clears the selection entirely, as closing the dialog does.
		/// </summary>
		private void OnLastEventHandler()
		{
			if(myCncEditor.GetRadius().List.Count>0)
			{
				myCncEditor.GetRadius().RemoveSelect();
				myCncEditor.View.Redraw();
			}
			if(myCncEditor.GetVectors().List.Count>0)
			{
				myCncEditor.GetVectors().RemoveSelect();
				myCncEditor.View.Redraw();
			}
		}

		

	}
}
