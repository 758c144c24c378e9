using System.Collections.Generic;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Steps
{
	/// <summary>
	/// Objektfolge: with Job.ObjectSequencing on, each object (the steps from one lowering of the
	/// tool to the next lift) is cut with all its passes before the tool goes on to the next
	/// object, instead of repeating the whole drawing per pass (Creator then makes no job
	/// repetitions). Each further pass (ToolProperty.RepetitionOfProcessing) runs the object
	/// again, CorrectionOfImmersionDepth deeper than the one before.
	/// </summary>
	public class ObjectSequencing2D
	{
		private CncGraFDoc myDocument;
		private Mill.Repeat myRepeat;
		private StepWriter myStepWriter;
		private Position myPosition;
		private ToolProperty myToolProperty;
		private Z2Step myZ2Step;
		private bool myOn;
		private List<Step> myObject = new List<Step>();

		public ObjectSequencing2D(CncGraFDoc aDocument, Mill.Repeat aRepeat, StepWriter aStepWriter, Position aPosition)
		{
			myDocument = aDocument;
			myRepeat = aRepeat;
			myStepWriter = aStepWriter;
			myPosition = aPosition;
		}

		/// <summary>
		/// Set for each tool before its steps are made. Only milled vectors (aDraw) of a tool with
		/// repetitions are sequenced.
		/// </summary>
		public void Init(ToolProperty aToolProperty, Z2Step aZ2Step, bool aDraw)
		{
			myToolProperty = aToolProperty;
			myZ2Step = aZ2Step;
			myOn = aDraw &&
				myDocument.Settings.Job.ObjectSequencing &&
				aToolProperty != null &&
				aToolProperty.RepetitionOfProcessing > 0;
			myObject.Clear();
		}

		/// <summary>
		/// Called with every step before it is written. Steps with the tool down are kept; the
		/// first step up after them ends the object, and its further passes are written before
		/// that step.
		/// </summary>
		public void ShallSetObjectSequencing(Step aStep, bool aDown)
		{
			if (!myOn)
			{
				return;
			}
			if (aDown)
			{
				myObject.Add((Step)aStep.Clone());
				return;
			}
			if (myObject.Count > 0)
			{
				WritePasses(aStep);
				myObject.Clear();
			}
		}

		/// <summary>
		/// The tool stands down at the end of the object. For each pass it lifts to the height of
		/// aUp and travels to the object's start unless it is there already (closed contour),
		/// then the object is run again lower.
		/// </summary>
		private void WritePasses(Step aUp)
		{
			Step aFirst = myObject[0];
			bool aZ2 = myDocument.Settings.SMC.Z2.On &&
				(myToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2 ||
				 myToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both);
			bool aZ = !myDocument.Settings.SMC.Z2.On ||
				myToolProperty.Z2EmbossingPenBoth != ToolProperty.Z2EmbossingPenBothEnum.Z2;

			for (int aPass = 1; aPass <= myToolProperty.RepetitionOfProcessing; aPass++)
			{
				float aDepth = (float)(aPass * myToolProperty.CorrectionOfImmersionDepth);
				Step aLast = myObject[myObject.Count - 1];
				if (aLast.X != aFirst.X || aLast.Y != aFirst.Y)
				{
					Step aLift = (Step)aLast.Clone();
					aLift.Z = aUp.Z;
					aLift.A = aUp.A;
					aLift.Wait = 0;
					aLift.Speed = myToolProperty.SpeedOfPullingOutTheTool;
					Write(aLift);
					Step aTravel = (Step)aLift.Clone();
					aTravel.X = aFirst.X;
					aTravel.Y = aFirst.Y;
					aTravel.Speed = myDocument.Settings.SMC.MaximumSpeedXY;
					Write(aTravel);
				}
				foreach (Step aStep in myObject)
				{
					Step aDeeper = (Step)aStep.Clone();
					if (aZ)
					{
						aDeeper.Z -= aDepth;
					}
					if (aZ2)
					{
						aDeeper.A -= aDepth;
					}
					aDeeper.Repeat = myRepeat.Number + aPass;
					Write(aDeeper);
				}
			}
		}

		private void Write(Step aStep)
		{
			if (myZ2Step != null)
			{
				myZ2Step.SetZ2Spindle(aStep);
			}
			myStepWriter.Write(aStep);
		}
	}
}
