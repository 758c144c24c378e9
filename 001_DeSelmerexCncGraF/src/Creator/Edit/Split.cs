/*
 * Lets the user set the vector split length in a dialog. On OK it stores the value in the editor
 * settings, splits the vectors and redraws the view.
 */
using System;
using De.Selmerex.CncGraF.Dialog.Edit;
using De.Selmerex.Editor.Edit;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Creator.Edit {
	public class Split {
		private CncGraFDoc myDocument;

		public Split(CncGraFDoc aDocument) {
			myDocument = aDocument;
		}

		#region Dialog
		public void Create() {
			DlgSplit dlg = new DlgSplit();
			UpdateToDlgSplit(dlg);
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				UpdateFromDlgSplit(dlg);
				SplitVector split = new SplitVector(myDocument.CncEditor);
				split.Split();
				((De.Selmerex.Editor.View.BitmapCreator)myDocument.CncEditor.View).Redraw();
			}
		}
		private void UpdateToDlgSplit(DlgSplit aDlgSplit) {
			aDlgSplit.Split = myDocument.CncEditor.Settings.VectorSegment.Split.ToString();
		}
		private void UpdateFromDlgSplit(DlgSplit aDlgSplit) {
			// float.Parse uses the current culture and throws FormatException on text that is not
			// a number, before any splitting happens.
			myDocument.CncEditor.Settings.VectorSegment.Split = float.Parse(aDlgSplit.Split);
		}
		#endregion
	}
}
