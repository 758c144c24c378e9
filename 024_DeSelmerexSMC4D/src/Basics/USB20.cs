using System;

using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// The controller's commands for moving single axes and reading the step counter.
	/// A move goes out as [direction, speed, ramp, axes]: the direction byte of DirectionByte,
	/// speed 0 stops, the ramp grade of the manual acceleration and the driven axes
	/// (1 X, 2 Y, 4 Z, 8 A).
	/// </summary>
	public partial class USB20 : USBBase
	{
		private SMCSettings mySettings;
		/// <summary>
		/// Output bytes as sent (logical outputs XOR the polarity SMCSettings.SwitchByte), and the
		/// flags byte: bit 0 motor power.
		/// </summary>
		private byte[] myOut = new byte[2];
		private byte myFlags;

		public USB20()
		{
		}

		/// <summary>
		/// Set by the Connector that uses the device.
		/// </summary>
		internal SMCSettings Settings
		{
			get { return mySettings; }
			set
			{
				mySettings = value;
				myOut[0] = mySettings.SwitchByte;
			}
		}

		public void SetMotorPower(bool aOn)
		{
			myFlags = aOn ? ControlByte.Or(1, myFlags) : ControlByte.Reset(1, myFlags);
			Out(myOut, myFlags);
		}

		/// <summary>
		/// Runs the axis with a ramp up to aSpeed until StopMove.
		/// </summary>
		public void MoveMultiStep(byte aSpeed, byte aDirection, int aAxis)
		{
			Move(aDirection, aSpeed, GetAxes(aAxis));
		}

		public void MoveMultiStepXY(byte aSpeed, byte aDirection)
		{
			Move(aDirection, aSpeed, 3);
		}

		/// <summary>
		/// One step; aDirection has the single step bit (8) set.
		/// </summary>
		public void MoveSingleStep(byte aDirection, int aAxis)
		{
			Move(aDirection, 1, GetAxes(aAxis));
		}

		public void MoveSingleStepXY(byte aDirection)
		{
			Move(aDirection, 1, 3);
		}

		public void StopMove(byte aDirection, int aAxis)
		{
			Move(aDirection, 0, GetAxes(aAxis));
		}

		public void StopMoveXY(byte aDirection)
		{
			Move(aDirection, 0, 3);
		}

		/// <summary>
		/// The controller's step counter: steps of the leading axis since the last Reset in manual
		/// moves, control lines done since the last Reset in jobs.
		/// </summary>
		public long ReadNumber()
		{
			return BitConverter.ToUInt32(Inp(), 0);
		}

		private void Move(byte aDirection, byte aSpeed, byte aAxes)
		{
			byte aRamp = (byte)new RampGrade(mySettings).GetRampGrade(mySettings.ManualAdvanceAcceleration);
			OutMove(new byte[] { aDirection, aSpeed, aRamp, aAxes });
		}

		/// <summary>
		/// Axis number (see Axis) to its drive; Z1 and A1 run on the Z and A drive.
		/// </summary>
		private static byte GetAxes(int aAxis)
		{
			switch (aAxis)
			{
				case Axis.X: return 1;
				case Axis.Y: return 2;
				case Axis.Z:
				case Axis.Z1: return 4;
				case Axis.A:
				case Axis.A1: return 8;
				default: return 0;
			}
		}
	}
}
