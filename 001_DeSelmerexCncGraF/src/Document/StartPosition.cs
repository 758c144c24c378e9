/*
 * Moves the loaded drawing's drills and vectors in the document's CNC editor according to the
 * drawing settings flags, drills first and then vectors. Each enabled flag triggers one move, in
 * this order: original position, centre of material, centre of zero point, zero point. Several
 * flags may be on, and then the moves run one after another. The original-position step converts
 * the data's minimum X/Y from file units to millimetres, using the editor's unit and selected XY
 * factor, and passes that point to the zero-point move.
 */
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.Document
{
	/// <summary>
	/// Summary description for StartPosition.
	/// </summary>
	public class StartPosition
	{
		private CncGraFDoc myDocument;
		public StartPosition(CncGraFDoc aDocument)
		{
			myDocument=aDocument;
		}
		public void Set()
		{
			SetDrillsToPosition();
			SetVectorsToPosition();
		}
		
		private void SetVectorsToPosition()
		{
			// The original-position step is skipped for vectors only when FileType equals the
			// exact string "*.nc;*.ncp". The drill step has no such check.
			if(myDocument.Settings.Drawing.SetToOriginalPositionAfterLoad && "*.nc;*.ncp"!=myDocument.FileType)
			{
				PointD aP=myDocument.CncEditor.Calculation.GetPointFFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY(), myDocument.CncEditor.GetVectors().Min.X,myDocument.CncEditor.GetVectors().Min.Y);
				myDocument.CncEditor.Edit.Move.SetVectorsToZeroPoint(aP.X, aP.Y, false);
			}
			if(myDocument.Settings.Drawing.SetToCentreOfMaterialAfterLoad)
			{
				myDocument.CncEditor.Edit.Move.SetVectorsToCentre(true, false);
			}
			if(myDocument.Settings.Drawing.SetToCentreOfZeroPoint)
			{
				myDocument.CncEditor.Edit.Move.SetVectorsToCentreOfZeroPoint(false);
			}
			if(myDocument.Settings.Drawing.SetToZeroPoint)
			{
				myDocument.CncEditor.Edit.Move.SetVectorsToZeroPoint(0, 0, false);
			}

		}

		private void SetDrillsToPosition()
		{
			if(myDocument.Settings.Drawing.SetToOriginalPositionAfterLoad)
			{
				PointD aP=myDocument.CncEditor.Calculation.GetPointFFromFileToMM(myDocument.CncEditor.Settings.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY(), myDocument.CncEditor.GetDrills().Min.X,myDocument.CncEditor.GetDrills().Min.Y);
				myDocument.CncEditor.Edit.Move.SetDrillsToZeroPoint(aP.X, aP.Y, false);
			}
			if(myDocument.Settings.Drawing.SetToCentreOfMaterialAfterLoad)
			{
				myDocument.CncEditor.Edit.Move.SetDrillsToCentre(true, false);
			}
			if(myDocument.Settings.Drawing.SetToCentreOfZeroPoint)
			{
				myDocument.CncEditor.Edit.Move.SetDrillsToCentreOfZeroPoint(false);
			}
			if(myDocument.Settings.Drawing.SetToZeroPoint)
			{
				myDocument.CncEditor.Edit.Move.SetDrillsToZeroPoint(0, 0, false);
			}

		}
	}
}
