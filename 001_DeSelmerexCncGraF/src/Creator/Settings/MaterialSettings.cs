using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Settings;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.Creator.Settings
{
	/// <summary>
	/// Command "material parameters": shows DlgMaterial with the workpiece of the editor settings
	/// (size, origin left-down or centre, shown or not, colour). The dialog chooses the active
	/// material zero point itself; the workpiece values are taken back on OK, then the 2D and 3D
	/// views are redrawn.
	/// </summary>
	public class MaterialSettings
	{
		private CncGraFApp myParent;

		public MaterialSettings(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		public void Show()
		{
			De.Selmerex.Editor.Settings.MaterialSettings aMaterial = myParent.Document.Settings.Editor.Material;
			DlgMaterial aDlg = new DlgMaterial(myParent.Document);
			aDlg.SizeX = aMaterial.Size.X.ToString();
			aDlg.SizeY = aMaterial.Size.Y.ToString();
			aDlg.SizeZ = aMaterial.Size.Z.ToString();
			aDlg.MaterialView = aMaterial.View;
			aDlg.LeftDown = aMaterial.LeftDown;
			aDlg.Centre = aMaterial.Centre;
			aDlg.MaterialColor = aMaterial.Color;
			if (aDlg.ShowDialog(myParent) == DialogResult.OK)
			{
				// A size that is not a number keeps the old value of that axis.
				double aX, aY, aZ;
				if (!double.TryParse(aDlg.SizeX, out aX)) aX = aMaterial.Size.X;
				if (!double.TryParse(aDlg.SizeY, out aY)) aY = aMaterial.Size.Y;
				if (!double.TryParse(aDlg.SizeZ, out aZ)) aZ = aMaterial.Size.Z;
				aMaterial.Size = new PointF3D(aX, aY, aZ);
				aMaterial.View = aDlg.MaterialView;
				aMaterial.LeftDown = aDlg.LeftDown;
				aMaterial.Centre = aDlg.Centre;
				aMaterial.Color = aDlg.MaterialColor;

				myParent.InitAreaAndMaterialView();
				if (myParent.Document.CncEditor != null)
					myParent.Document.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
				myParent.Update3DViewAndPositions(false);
			}
			aDlg.Dispose();
		}
	}
}
