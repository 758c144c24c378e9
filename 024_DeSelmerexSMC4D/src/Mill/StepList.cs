using System.Collections;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Mill
{
	/// <summary>
	/// Builds a move from the current machine position: List[0] is that position (with the
	/// current switch bytes), each Add… appends a copy of the last step with the values given.
	/// </summary>
	public class StepList
	{
		private ArrayList myList = new ArrayList();
		private SMCSettings mySettings;

		public StepList(GlobPosition aGlobPosition, SMCSettings aSettings)
		{
			mySettings = aSettings;

			Step aBegin = new Step(aGlobPosition.GetMMX(aSettings), aGlobPosition.GetMMY(aSettings),
			                       aGlobPosition.GetMMZ(aSettings), aGlobPosition.GetMMA(aSettings));
			aBegin.Z2 = aGlobPosition.GetMMZ2(aSettings);
			aBegin.A2 = aGlobPosition.GetMMA2(aSettings);
			aBegin.OutBytes[0] = aGlobPosition.SwitchByte;
			aBegin.OutBytes[1] = aGlobPosition.SwitchByte2;
			aBegin.OutBytes[2] = aGlobPosition.SwitchByte3;
			myList.Add(aBegin);
		}

		public ArrayList List
		{
			get { return myList; }
		}

		/// <summary>
		/// Adds a copy, so the caller may change and add aStep again.
		/// </summary>
		public void Add(Step aStep)
		{
			myList.Add(aStep.Clone());
		}

		public void AddX(double aX, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.X = aX;
		}

		public void AddY(double aY, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.Y = aY;
		}

		public void AddZ(double aZ, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.Z = aZ;
		}

		/// <summary>
		/// With the motor switch (Step.MOT7) for this and the following steps.
		/// </summary>
		public void AddZ(double aZ, double aSpeed, byte aMOT7)
		{
			Step aStep = NextMove(aSpeed);
			aStep.Z = aZ;
			aStep.MOT7 = aMOT7;
		}

		public void AddA(double aA, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.A = aA;
		}

		public void AddXY(double aX, double aY, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.X = aX;
			aStep.Y = aY;
		}

		public void AddXA(double aX, double aA, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.X = aX;
			aStep.A = aA;
		}

		public void AddYA(double aY, double aA, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.Y = aY;
			aStep.A = aA;
		}

		public void AddXYA(double aX, double aY, double aA, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.X = aX;
			aStep.Y = aY;
			aStep.A = aA;
		}

		public void AddXYZA(double aX, double aY, double aZ, double aA, double aSpeed)
		{
			Step aStep = NextMove(aSpeed);
			aStep.X = aX;
			aStep.Y = aY;
			aStep.Z = aZ;
			aStep.A = aA;
		}

		/// <summary>
		/// Sets the first switch byte (relays 1 to 4) and waits WaitAfterSwitch for it.
		/// </summary>
		public void AddSwitchByte(byte aSwitchByte)
		{
			Step aStep = Next();
			aStep.OutBytes[0] = aSwitchByte;
			aStep.Wait = mySettings.WaitAfterSwitch;
		}

		/// <summary>
		/// Sets the second switch byte (relays 5 to 8) and waits WaitAfterSwitch for it.
		/// </summary>
		public void AddSwitch2Byte(byte aSwitchByte)
		{
			Step aStep = Next();
			aStep.OutBytes[1] = aSwitchByte;
			aStep.Wait = mySettings.WaitAfterSwitch;
		}

		/// <summary>
		/// Waits aWait ms at the last position.
		/// </summary>
		public void AddWait(int aWait)
		{
			Step aStep = Next();
			aStep.Wait = aWait;
		}

		private Step NextMove(double aSpeed)
		{
			Step aStep = Next();
			aStep.Speed = aSpeed;
			return aStep;
		}

		/// <summary>
		/// Appends a copy of the last step without its wait and stop request.
		/// </summary>
		private Step Next()
		{
			Step aStep = (Step)((Step)myList[myList.Count - 1]).Clone();
			aStep.Wait = 0;
			aStep.InByte = 0;
			myList.Add(aStep);
			return aStep;
		}
	}
}
