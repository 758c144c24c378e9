using System.Windows.Forms;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Dialog.Edit;
using De.Selmerex.Editor.View;
using De.Selmerex.GlView;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	/// <summary>
	/// Command "Bearbeiten | Zeichnung drehen": turns vectors, drills or all by the angle of
	/// DlgRotate around the centre of their extent.
	/// </summary>
	public class DrawingRotate
	{
		private CncGraFDoc myDocument;
		private CncGraFApp myParent;

		public DrawingRotate(CncGraFApp aParent)
		{
			myParent = aParent;
			myDocument = aParent.Document;
		}

		/// <summary>
		/// Settings.Group chooses the target as in DrawingMirror: 0 vectors, 1 drills, 2 all.
		/// Cancel leaves the drawing as it is.
		/// </summary>
		public void Create()
		{
			DlgRotate dlg = new DlgRotate(myDocument);
			myDocument.Dialog.UpdateToDlgRotate(dlg);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The angle and direction are read from the settings this call stores.
				myDocument.Dialog.UpdateFromDlgRotate(dlg);
				float angle = myDocument.Settings.Drawing.DrehWinkel;
				bool clockwise = myDocument.Settings.Drawing.UhrZeigerSinn;

				switch (myDocument.Settings.Group)
				{
					case 0:
						myDocument.CncEditor.Edit.Rotate.RotateVectors(angle, clockwise);
						break;
					case 1:
						myDocument.CncEditor.Edit.Rotate.RotateDrills(angle, clockwise);
						break;
					case 2:
						myDocument.CncEditor.Edit.Rotate.RotateAll(angle, clockwise);
						break;
				}

				myDocument.CncEditor.View.Draw(Drawing.ZoomAll);
				myParent.Update3Dlines(GLView.ZommType.All);
			}
			dlg.Dispose();
		}
	}
}
