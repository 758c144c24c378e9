using System;
using System.Windows.Forms;

using De.Selmerex.Utility.Formulary;
using De.Selmerex.CncGraF.Dialog.Edit.Teach;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	/// <summary>
	/// Opens the teach in dialog and keeps its spline settings.
	/// </summary>
	public class TeachIn
	{
		private CncGraFApp myParent;
		private DlgTeachIn myDlgTeachIn;

		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="aParent">The parent object</param>
		public TeachIn(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		/// <summary>
		/// For create a teach in form
		/// </summary>
		public void Create()
		{			
			// Exists the dialog for creating not ?
			if (myDlgTeachIn == null
				|| myDlgTeachIn.IsDisposed)
			{
				// A new dialog is only built when none exists or the last one was disposed;
				// otherwise the open one is selected.
				myDlgTeachIn = new DlgTeachIn(myParent);
				// The handler writes the spline settings back when the window goes away, so the
				// next Create starts with them.
				myDlgTeachIn.Disposed += new EventHandler(Disposed);
				myDlgTeachIn.HpglSpline = myParent.Document.Settings.TeachIn.HpglSpline;
				myDlgTeachIn.DINSpline = myParent.Document.Settings.TeachIn.DINSpline;
				// As an owned form it stays above the main window and closes with it.
				this.myParent.AddOwnedForm(myDlgTeachIn);
				myDlgTeachIn.Show();				
			}
			else
			{
				// The teach in dialog window is already opened, so select it
				myDlgTeachIn.Select();
			}
		}

		private void Disposed(object sender, EventArgs e)
		{
			myParent.Document.Settings.TeachIn.HpglSpline = myDlgTeachIn.HpglSpline;
			myParent.Document.Settings.TeachIn.DINSpline = myDlgTeachIn.DINSpline;
		}		
	}
}
