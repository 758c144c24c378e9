using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.SMC4D.Steps.General;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Steps
{
	/// <summary>
	/// Anfang einer 3D/4D-Schrittliste: the start step, and after a pause the travel over the
	/// start of the interrupted line, as Begin2D; for 4D data A follows the polygon too.
	/// </summary>
	public class Begin34D : Begin2D
	{
		public Begin34D(CncGraFDoc aDocument, Step aStep, Position aPosition)
			: base(aDocument, aStep, aPosition)
		{
		}

		/// <summary>
		/// Writes the start step, then (aIndex > 0) the travel at XY speed over the start of the
		/// line at aIndex of tool aTxx; Z stays as it is.
		/// </summary>
		public void SetStartLine(StepWriter aStepWriter, PolygonList aPolygonList, int aIndex, byte aTxx)
		{
			aStepWriter.Write((Step)myStep.Clone());

			Access aAccess = new Access(myDocument);
			if (aIndex <= 0 || aIndex >= aAccess.GetSize(aPolygonList))
			{
				return;
			}
			Polygon aPolygon = aAccess.GetPolygon(aPolygonList, aAccess.GetFristDownIndex(aPolygonList, aIndex - 1));
			if (aPolygon.T != aTxx)
			{
				return;
			}
			SetXY(aPolygon);
			if (aPolygonList.GetDimension() == Dimension.Level4D)
			{
				myStep.A = myPosition.A + myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
					myDocument.CncEditor.Settings.Factor.GetSelectedFactor().A, aPolygon.A);
			}
			myStep.Speed = myDocument.Settings.SMC.MaximumSpeedXY;
			myStep.LineIndex = aIndex;
			aStepWriter.Write((Step)myStep.Clone());
		}
	}
}
