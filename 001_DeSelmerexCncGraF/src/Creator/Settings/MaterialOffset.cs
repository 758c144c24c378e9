/*
 * Shows the offset dialog modally over a given window, filled from the document. On OK it writes
 * the values back and redraws the view zoomed to fit everything.
 */
using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Settings;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Creator.Settings {
	/// <summary>
	/// Summary description for MaterialOffset.
	/// </summary>
	public class MaterialOffset {
		#region private variables and properties
		private global::De.Selmerex.CncGraF.Document.CncGraFDoc myDocument;
		#endregion
		#region Constructor
		public MaterialOffset(CncGraFDoc aDocument) {
			myDocument = aDocument;
		}
		#endregion
		#region Dialog
		public void Show(IWin32Window aParent) {
			DlgOffset dlg = new DlgOffset(myDocument);
			myDocument.Dialog.UpdateToDlgOffset(dlg);
			DialogResult result = dlg.ShowDialog(aParent);
			if (result == DialogResult.OK) {
				myDocument.Dialog.UpdateFromDlgOffset(dlg);
				// Cancel leaves the document and view unchanged.
				myDocument.CncEditor.View.Draw(global::De.Selmerex.Editor.View.Drawing.ZoomAll);
			}
		}
		#endregion
	}
}
