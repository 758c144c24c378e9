using System;
using System.Collections;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Internal.Mill.General;

namespace De.Selmerex.SMC4D.Internal.Mill.Control
{
	/// <summary>
	/// Turns the ramped general lines into control lines (see ControlLine). A line longer than 255
	/// steps of its leading axis is split into equal pieces.
	/// </summary>
	public class ControlCreator
	{
		private const int C_MaxSteps = 255;

		private SMCSettings mySettings;
		private ArrayList myControlList = new ArrayList();
		private Divider myDivider = new Divider();
		private byte myClockDividor;

		public ControlCreator(SMCSettings aSettings)
		{
			mySettings = aSettings;
			myClockDividor = (byte)new AutoClockDividor(mySettings).GetClockDividor();
		}

		/// <summary>
		/// Control lines not yet sent.
		/// </summary>
		public ArrayList ControlList
		{
			get { return myControlList; }
		}

		/// <summary>
		/// Takes over the lines of the general creator and empties its list. A stop request
		/// (aInByte) goes with the last line.
		/// </summary>
		public void Next(GeneralCreator aGeneralCreator, byte aInByte)
		{
			foreach (GeneralLine aLine in aGeneralCreator.GeneralList)
			{
				Add(aLine);
			}
			aGeneralCreator.Clear();

			if (aInByte != 0 && myControlList.Count > 0)
				((ControlLine)myControlList[myControlList.Count - 1]).CKR[2] = aInByte;
		}

		/// <summary>
		/// Drops the lines not yet sent; aControlLine, if given, is kept to be sent first again.
		/// </summary>
		public void Clear(ControlLine aControlLine)
		{
			myControlList.Clear();
			if (aControlLine != null)
				myControlList.Add(aControlLine);
		}

		public void Dispose()
		{
			myControlList.Clear();
		}

		private void Add(GeneralLine aLine)
		{
			bool aWait = ControlByte.IsOne(C_Control.Delay, aLine.OutByte[0]);
			byte aCKR0 = 0;
			if (!aWait)
				aCKR0 = (byte)(GetDirection(aLine) | 16 | (ControlByte.And(C_Control.MUX01, aLine.OutByte[0]) << 5));
			byte aCKR3 = (byte)(128 + (GetPins(aLine.OutByte[0]) ^ mySettings.SwitchByte));
			byte aCKR4 = (byte)(4 + aLine.OutByte[1]);

			myDivider.SetAbs(aLine, C_MaxSteps);
			for (long aPiece = 1; aPiece <= myDivider.DivValue; aPiece++)
			{
				ControlLine aControlLine = new ControlLine();
				aControlLine.CKR[0] = aCKR0;
				aControlLine.CKR[1] = aLine.Speed;
				aControlLine.CKR[3] = aCKR3;
				aControlLine.CKR[4] = aCKR4;
				aControlLine.CKR[5] = myClockDividor;
				for (int aAxis = 0; aAxis < 4; aAxis++)
				{
					int aSteps;
					if (aPiece == myDivider.DivValue)
					{
						// the last piece takes what is left, so no step is lost to rounding
						aSteps = (int)(Math.Abs(aLine.Delta[aAxis]) - myDivider.Sum[aAxis]);
					}
					else
					{
						aSteps = (int)(myDivider.PTC[aAxis] + myDivider.Rest[aAxis] + myDivider.NewRest[aAxis]);
						myDivider.NewRest[aAxis] += myDivider.PTC[aAxis] + myDivider.Rest[aAxis] - aSteps;
					}
					myDivider.Sum[aAxis] += aSteps;
					aControlLine.CKR[11 + aAxis] = (byte)aSteps;
				}
				aControlLine.LineIndex = aLine.LineIndex;
				aControlLine.Repeat = aLine.Repeat;
				aControlLine.ID = aLine.ID;
				myControlList.Add(aControlLine);
			}
		}

		/// <summary>
		/// Direction bits from the signs of the axis deltas. Delta[0] is the leading axis; the
		/// others follow as set by GeneralCreator (lead X: Y Z A, Y: X Z A, Z: Y X A, A: Y Z X).
		/// </summary>
		private byte GetDirection(GeneralLine aLine)
		{
			int[] aDelta = aLine.Delta;
			int aX, aY, aZ, aA;
			switch (ControlByte.And(C_Control.MUX01, aLine.OutByte[0]))
			{
				case 1: aY = aDelta[0]; aX = aDelta[1]; aZ = aDelta[2]; aA = aDelta[3]; break;
				case 2: aZ = aDelta[0]; aY = aDelta[1]; aX = aDelta[2]; aA = aDelta[3]; break;
				case 3: aA = aDelta[0]; aY = aDelta[1]; aZ = aDelta[2]; aX = aDelta[3]; break;
				default: aX = aDelta[0]; aY = aDelta[1]; aZ = aDelta[2]; aA = aDelta[3]; break;
			}

			byte aDirection = 0;
			if ((aX < 0) != mySettings.GetXDriveDirectionInvert())
				aDirection |= 1;
			if ((aY > 0) != mySettings.GetYDriveDirectionInvert())
				aDirection |= 2;
			if ((aZ > 0) != mySettings.GetZDriveDirectionInvert())
				aDirection |= 4;
			if ((aA > 0) != mySettings.GetADriveDirectionInvert())
				aDirection |= 128;
			return aDirection;
		}

		/// <summary>
		/// Relays 1 to 4 of the general line (C_Control.Relay1 to Relay4) back on the output pins
		/// 1, 2, 4, 5, as bits 1, 2, 8, 16 of the switch byte.
		/// </summary>
		private static byte GetPins(byte aOutByte)
		{
			byte aPins = 0;
			if (ControlByte.IsOne(C_Control.Relay1, aOutByte)) aPins |= 1;
			if (ControlByte.IsOne(C_Control.Relay2, aOutByte)) aPins |= 2;
			if (ControlByte.IsOne(C_Control.Relay3, aOutByte)) aPins |= 8;
			if (ControlByte.IsOne(C_Control.Relay4, aOutByte)) aPins |= 16;
			return aPins;
		}
	}
}
