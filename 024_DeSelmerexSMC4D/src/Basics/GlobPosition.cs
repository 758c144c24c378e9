using System;

using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Machine position in motor steps per axis (Z2 counts with the Z steps, A2 with the A steps),
	/// the three switch bytes last sent to the controller, and the step line reached in a job.
	/// </summary>
	[Serializable]
	public class GlobPosition : ICloneable
	{
		private int myX;
		private int myY;
		private int myZ;
		private int myA;
		private int myZ2;
		private int myA2;

		private byte mySwitchByte;
		private byte mySwitchByte2;
		private byte mySwitchByte3;

		private int myLineIndex;
		private int myRepeat;
		private int myID;

		public GlobPosition()
		{
		}

		public int X
		{
			get { return myX; }
			set { myX = value; }
		}

		public int Y
		{
			get { return myY; }
			set { myY = value; }
		}

		public int Z
		{
			get { return myZ; }
			set { myZ = value; }
		}

		public int A
		{
			get { return myA; }
			set { myA = value; }
		}

		public int Z2
		{
			get { return myZ2; }
			set { myZ2 = value; }
		}

		public int A2
		{
			get { return myA2; }
			set { myA2 = value; }
		}

		/// <summary>
		/// Outputs of the first byte, in the layout of Step.OutBytes[0].
		/// </summary>
		public byte SwitchByte
		{
			get { return mySwitchByte; }
			set { mySwitchByte = value; }
		}

		public byte SwitchByte2
		{
			get { return mySwitchByte2; }
			set { mySwitchByte2 = value; }
		}

		public byte SwitchByte3
		{
			get { return mySwitchByte3; }
			set { mySwitchByte3 = value; }
		}

		public int LineIndex
		{
			get { return myLineIndex; }
			set { myLineIndex = value; }
		}

		public int Repeat
		{
			get { return myRepeat; }
			set { myRepeat = value; }
		}

		public int ID
		{
			get { return myID; }
			set { myID = value; }
		}

		/// <summary>
		/// Steps to millimetres, e.g. 4000 steps at 200 steps/mm give 20 mm.
		/// </summary>
		public double GetMMX(SMCSettings aSettings)
		{
			return myX / aSettings.GetStepsMMX();
		}

		public double GetMMY(SMCSettings aSettings)
		{
			return myY / aSettings.GetStepsMMY();
		}

		public double GetMMZ(SMCSettings aSettings)
		{
			return myZ / aSettings.GetStepsMMZ();
		}

		public double GetMMA(SMCSettings aSettings)
		{
			return myA / aSettings.GetStepsMMA();
		}

		public double GetMMZ2(SMCSettings aSettings)
		{
			return myZ2 / aSettings.GetStepsMMZ();
		}

		public double GetMMA2(SMCSettings aSettings)
		{
			return myA2 / aSettings.GetStepsMMA();
		}

		/// <summary>
		/// Millimetres to whole steps, rounded to the nearest step.
		/// </summary>
		public void SetMMX(SMCSettings aSettings, double aMM)
		{
			myX = ToSteps(aMM, aSettings.GetStepsMMX());
		}

		public void SetMMY(SMCSettings aSettings, double aMM)
		{
			myY = ToSteps(aMM, aSettings.GetStepsMMY());
		}

		public void SetMMZ(SMCSettings aSettings, double aMM)
		{
			myZ = ToSteps(aMM, aSettings.GetStepsMMZ());
		}

		public void SetMMA(SMCSettings aSettings, double aMM)
		{
			myA = ToSteps(aMM, aSettings.GetStepsMMA());
		}

		public void SetMMZ2(SMCSettings aSettings, double aMM)
		{
			myZ2 = ToSteps(aMM, aSettings.GetStepsMMZ());
		}

		public void SetMMA2(SMCSettings aSettings, double aMM)
		{
			myA2 = ToSteps(aMM, aSettings.GetStepsMMA());
		}

		private static int ToSteps(double aMM, double aStepsMM)
		{
			return (int)Math.Round(aMM * aStepsMM, 0);
		}

		/// <summary>
		/// Sets all coordinates to zero; switch bytes and line data stay.
		/// </summary>
		public void Reset()
		{
			myX = 0;
			myY = 0;
			myZ = 0;
			myA = 0;
			myZ2 = 0;
			myA2 = 0;
		}

		/// <summary>
		/// Takes over every value of aPosition, e.g. to restore a saved position.
		/// </summary>
		public void Set(GlobPosition aPosition)
		{
			myX = aPosition.X;
			myY = aPosition.Y;
			myZ = aPosition.Z;
			myA = aPosition.A;
			myZ2 = aPosition.Z2;
			myA2 = aPosition.A2;
			mySwitchByte = aPosition.SwitchByte;
			mySwitchByte2 = aPosition.SwitchByte2;
			mySwitchByte3 = aPosition.SwitchByte3;
			myLineIndex = aPosition.LineIndex;
			myRepeat = aPosition.Repeat;
			myID = aPosition.ID;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
