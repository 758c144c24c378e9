/*
 * Adds lead-in paths built by InOutThread to the selected polygons through a modeless DlgThread. A
 * radius-list selection is preferred over a vector-list selection. Set opens the dialog once and
 * only brings it forward on later calls, and selection events enable or disable its set action.
 * The dialog's set event builds the path from the settings it returns and inserts it where the
 * selection starts. Disposal clears the dialog reference, so the next Set creates a new dialog.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.Help;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.View;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.PolygonRoute.Edit;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	/// <summary>
	/// Fügt die Einfahrkurve des Kompensationswerkzeuges zu den ausgewählten Radiuskompensationspolygonen.
	/// </summary>
	public class ThreadSelected
	{
		private CncGraFApp myParent;
		/// <summary>
		/// Non-null while the dialog is open; OnDisposed sets it back to null.
		/// </summary>
		private DlgThread myDlgThread;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="aParent"></param>
		public ThreadSelected (CncGraFApp aParent)
		{
			myParent = aParent;
		}

		/// <summary>
		/// Fügt die Einfahrkurve des Kompensationswerkzeuges zu den ausgewählten Radiuskompensationspolygonen.
		/// </summary>
		public void Set()
		{
			if (myDlgThread == null)
			{
				HelpSettings tmpHelpSettings = new HelpSettings(System.Windows.Forms.Application.StartupPath + "\\help." + myParent.Document.Settings.CultureName + ".chm", "ToolDiameterCorrection.htm");
				myDlgThread = new DlgThread(myParent.Document.Settings.ThreadList);
				myDlgThread.Disposed += new EventHandler(this.OnDisposed);
				myDlgThread.OnSetThreadEventHandler += new DlgThread.SetThreadEventHandler(OnSetThreadEventHandler);
				// Thread settings are copied into the dialog before it is shown.
				myParent.Document.Settings.Thread.UpdateTo(myDlgThread);
				myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.OnSelectedEventHandler += new SelectorPoint.PropertyEventHandler(OnSelectedEventHandler);
				InitDlgSelected();
				myParent.AddOwnedForm(myDlgThread);
				// The dialog is owned by the main form and opens at the editor's mouse position.
				myDlgThread.Location = myParent.CNCEditor.Mouse;
				myDlgThread.Show();
			}
			else
			{
				myDlgThread.Select();
			}
		}

		private void OnSelectedEventHandler(object source, PropertyEventArgs e)
		{
			// The handler can still fire after the dialog is disposed, so it only updates the set
			// action while a dialog exists.
			if (myDlgThread != null)
			{
				InitDlgSelected();
			}
		}

		private void OnSetThreadEventHandler()
		{
			PolygonList tmpList = null;
			try
			{
				// Invalid dialog values raise FormatException; the message is shown and nothing is
				// changed.
				myParent.Document.Settings.Thread.UpdateFrom(myDlgThread);
			}
			catch (FormatException ex)
			{
				MessageBox.Show(myDlgThread, ex.Message);
				return;
			}
			InOutThread tmpInOutThread = new InOutThread();
			// The vector list is used only when no radius entries are selected.
			if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList.List.Count>0)
			{
				// GetFirst supplies the entry before the first selected one as the starting point
				// of the lead-in.
				Polygon tmpPolygon = GetFirst(myParent.Document.CncEditor.GetRadius(), myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.SelectedPolygonStartIndex);
				tmpList = tmpInOutThread.Create(myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList, myParent.Document.Settings.Thread, tmpPolygon, myParent.Document.Settings.Editor.Unit, myParent.Document.Settings.Editor.Factor.Z);
				myParent.Document.CncEditor.Edit.Undo.Save();
				// The new entries are inserted at the first selected index and the selected
				// entries are deleted afterwards, so the result takes the selection's place.
				// RemoveLast then drops the newest undo entry, and tool numbers and bounds are
				// recomputed.
				myParent.Document.CncEditor.GetRadius().List.InsertRange(myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.SelectedPolygonStartIndex, tmpList.List);
				myParent.Document.CncEditor.Edit.Del.DelSelected(false, myParent.Document.CncEditor.GetRadius(), false);
				myParent.Document.CncEditor.Edit.Undo.RemoveLast();
				myParent.Document.CncEditor.GetRadius().UpdateActiveToolNumbers();
				myParent.Document.CncEditor.GetRadius().UpdateMinMax();
				Data.SetFormat(myParent);
			}
			else if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count>0)
			{
				Polygon tmpPolygon = GetFirst(myParent.Document.CncEditor.GetVectors(), myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.SelectedPolygonStartIndex);
				tmpList = tmpInOutThread.Create(myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList, myParent.Document.Settings.Thread, tmpPolygon, myParent.Document.Settings.Editor.Unit, myParent.Document.Settings.Editor.Factor.Z);
				myParent.Document.CncEditor.Edit.Undo.Save();
				myParent.Document.CncEditor.GetVectors().List.InsertRange(myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.SelectedPolygonStartIndex, tmpList.List);
				// The vector branch deletes with DelAllSelected, whereas the radius branch uses
				// DelSelected on the radius list.
				myParent.Document.CncEditor.Edit.Del.DelAllSelected(false);
				myParent.Document.CncEditor.Edit.Undo.RemoveLast();
				myParent.Document.CncEditor.GetVectors().UpdateActiveToolNumbers();
				myParent.Document.CncEditor.GetVectors().UpdateMinMax();
				Data.SetFormat(myParent);
			}
			((BitmapCreator)myParent.Document.CncEditor.View).Redraw();
			myParent.Update3Dlines(GlView.GLView.ZommType.Normal);
		}

		/// <summary>
		/// Returns a copy of the entry before aFirstSelectedIndex. At index 0 there is none, so a
		/// copy of the first entry with X, Y and Z set to 0 is returned, which starts the lead-in
		/// at the origin.
		/// </summary>
		private Polygon GetFirst(PolygonList aList, int aFirstSelectedIndex)
		{
			if (aFirstSelectedIndex>0)
			{
				return new Polygon(aList.List[aFirstSelectedIndex-1]);
			}
			else
			{
				Polygon tmp = new Polygon(aList.List[aFirstSelectedIndex]);
				tmp.X = 0;
				tmp.Y = 0;
				tmp.Z = 0;
				return tmp;
			}
		}
		
		/// <summary>
		/// Clearing the reference lets the next Set create a new dialog; the view is redrawn and
		/// focus returns to the main form.
		/// </summary>
		private void OnDisposed(object sender, EventArgs e)
		{
			myDlgThread = null;
			((BitmapCreator)myParent.Document.CncEditor.View).Redraw();
			System.GC.Collect();
			myParent.Focus();
		}

		private void InitDlgSelected()
		{
			// The set action stays enabled while either the vector selection or the radius
			// selection is non-empty.
			if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count>0 || myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList.List.Count>0)
			{
				myDlgThread.EnableSet(true);
			}
			else
			{
				myDlgThread.EnableSet(false);
			}
		}

	}
}
