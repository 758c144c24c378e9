using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.SMC4D.Steps.General;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Steps
{
	/// <summary>
	/// Anfang einer 2D-Schrittliste. The first lines of a 2D step file: the step the job starts
	/// from (the machine's position, aStep) and, when a job goes on after a pause, the move over
	/// the point where the interrupted line began, so the cut goes on from there.
	/// </summary>
	public class Begin2D
	{
		protected CncGraFDoc myDocument;
		protected Step myStep;
		protected Position myPosition;

		/// <summary>
		/// aStep is changed by the methods below (it is the caller's running step).
		/// </summary>
		public Begin2D(CncGraFDoc aDocument, Step aStep, Position aPosition)
		{
			myDocument = aDocument;
			myStep = aStep;
			myPosition = aPosition;
		}

		/// <summary>
		/// Writes the start step. When its outputs hold the spindle on, the step waits the switch
		/// time (SMC.WaitAfterSwitch) so the spindle runs up before the first move.
		/// </summary>
		public void SetSpindleTime(StepWriter aStepWriter, ToolProperty aToolProperty)
		{
			myStep.Wait = myDocument.Settings.Pins.IsSpindleOn(myStep) ? myDocument.Settings.SMC.WaitAfterSwitch : 0;
			aStepWriter.Write((Step)myStep.Clone());
			myStep.Wait = 0;
		}

		/// <summary>
		/// When the job starts inside the drawing (aIndex > 0, e.g. after a pause), the tool
		/// travels at the XY speed over the start of the line being cut there, the last point
		/// before aIndex where the tool was lifted. The height stays as it is.
		/// </summary>
		public void SetStartLine(StepWriter aStepWriter, PolygonList aPolygonList, ToolProperty aToolProperty, int aIndex)
		{
			Access aAccess = new Access(myDocument);
			if (aIndex <= 0 || aIndex >= aAccess.GetSize(aPolygonList))
			{
				return;
			}
			Polygon aPolygon = aAccess.GetPolygon(aPolygonList, aAccess.GetFristDownIndex(aPolygonList, aIndex - 1));
			SetXY(aPolygon);
			myStep.Speed = myDocument.Settings.SMC.MaximumSpeedXY;
			myStep.LineIndex = aIndex;
			aStepWriter.Write((Step)myStep.Clone());
		}

		/// <summary>
		/// X and Y of a polygon point in mm, as the step generators take them.
		/// </summary>
		protected void SetXY(Polygon aPolygon)
		{
			myStep.X = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
				myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().X, aPolygon.X);
			myStep.Y = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
				myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().Y, aPolygon.Y);
		}
	}
}
