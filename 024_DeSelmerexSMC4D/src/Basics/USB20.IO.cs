using System;

using De.Selmerex.SMC4D.Internal.Base;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Outputs, inputs and the EEPROM of the controller.
	/// Outputs: pin n is bit n-1 of GlobPosition.SwitchByte (relays on pins 1, 2, 4, 5), the
	/// second byte carries relays 5 to 8; the controller gets them XOR the polarity
	/// SMCSettings.SwitchByte.
	/// Inputs: pin n (1 to 14) is bit n-1 of port B * 256 + port A; an input counts as on when its
	/// level equals its invert flag.
	/// EEPROM: 0x00 to 0x07 the serial number, 0x10 the length of the ID, 0x11 on the ID bytes.
	/// </summary>
	public partial class USB20
	{
		public const int C_InputPins = 14;

		private const ushort C_IDLength = 0x10;
		private const ushort C_ID = 0x11;
		private const int C_MaxID = 64;

		private GlobPosition myGlobPosition;

		/// <summary>
		/// Position whose switch bytes mirror the outputs; set by the Connector that uses the device.
		/// </summary>
		internal GlobPosition GlobPosition
		{
			get { return myGlobPosition; }
			set { myGlobPosition = value; }
		}

		/// <summary>
		/// The ID (licence value) kept in the controller, as stored (encrypted); empty if none.
		/// </summary>
		public byte[] ReadID()
		{
			byte[] aLength = EEprom(C_IDLength, new byte[1], false);
			int aCount = Math.Min((int)aLength[0], C_MaxID);
			if (aCount == 0)
				return new byte[0];
			return EEprom(C_ID, new byte[aCount], false);
		}

		/// <summary>
		/// Stores aID (encrypted licence value) as the controller's ID.
		/// </summary>
		public void Write(byte[] aID)
		{
			if (aID.Length > C_MaxID)
				throw new SMCException(USBSerialize.C_USBError);
			EEprom(C_ID, aID, true);
			EEprom(C_IDLength, new byte[] { (byte)aID.Length }, true);
		}

		/// <summary>
		/// Switches every output off.
		/// </summary>
		public void ResetSwitches()
		{
			if (myGlobPosition != null)
			{
				myGlobPosition.SwitchByte = 0;
				myGlobPosition.SwitchByte2 = 0;
			}
			SetOutputs(0, 0);
		}

		/// <summary>
		/// True when input aPin (1 to 14) has the level aInvert.
		/// </summary>
		public bool IsPinOn(bool aInvert, int aPin)
		{
			return IsOne(ReadInputs(), aPin) == aInvert;
		}

		/// <summary>
		/// Levels of the inputs, pin n on bit n-1.
		/// </summary>
		internal int ReadInputs()
		{
			Inp();
			return myPinPortB * 256 + myPinPortA;
		}

		internal static bool IsOne(int aInputs, int aPin)
		{
			return aPin >= 1 && aPin <= C_InputPins && (aInputs & (1 << (aPin - 1))) != 0;
		}

		/// <summary>
		/// True while the controller moves an axis or works off step lines (bit 0 of the status).
		/// </summary>
		internal bool IsBusy()
		{
			return ControlByte.IsOne(1, Inp()[6]);
		}

		/// <summary>
		/// Lines of the job memory still free (status byte 7).
		/// </summary>
		internal int ReadFree(out long aDone)
		{
			byte[] aState = Inp();
			aDone = BitConverter.ToUInt32(aState, 0);
			return aState[7];
		}

		/// <summary>
		/// Switches output aPin (1 to 8) and notes it in the switch byte of the position.
		/// </summary>
		internal void SetPin(byte aPin, bool aOn)
		{
			if (aPin < 1 || aPin > 8)
				return;
			byte aBit = (byte)(1 << (aPin - 1));
			byte aSwitchByte = myGlobPosition == null ? myOut[0] : myGlobPosition.SwitchByte;
			aSwitchByte = aOn ? ControlByte.Or(aBit, aSwitchByte) : ControlByte.Reset(aBit, aSwitchByte);
			byte aSwitchByte2 = myGlobPosition == null ? myOut[1] : myGlobPosition.SwitchByte2;
			SetOutputs(aSwitchByte, aSwitchByte2);
			if (myGlobPosition != null)
				myGlobPosition.SwitchByte = aSwitchByte;
		}

		/// <summary>
		/// Sends the logical outputs; the motor power flag stays as it is.
		/// </summary>
		internal void SetOutputs(byte aSwitchByte, byte aSwitchByte2)
		{
			myOut[0] = (byte)(aSwitchByte ^ (mySettings == null ? 0 : mySettings.SwitchByte));
			myOut[1] = aSwitchByte2;
			Out(myOut, myFlags);
		}

		/// <summary>
		/// Takes over outputs the controller has set by itself (from the lines of a job), so that
		/// the next command sends them unchanged.
		/// </summary>
		internal void TakeOutputs(byte aSwitchByte, byte aSwitchByte2)
		{
			myOut[0] = (byte)(aSwitchByte ^ (mySettings == null ? 0 : mySettings.SwitchByte));
			myOut[1] = aSwitchByte2;
		}

		/// <summary>
		/// Reads or writes EEPROM bytes; one device call at a time, like every other command.
		/// </summary>
		private static byte[] EEprom(ushort aAddress, byte[] aData, bool aWrite)
		{
			lock (USBSerialize.Lock)
			{
				byte aResult;
				try
				{
					aResult = aWrite ? USBDLL.EEpWrite(C_USB.DevNum, aAddress, aData, (byte)aData.Length)
					                 : USBDLL.EEpRead(C_USB.DevNum, aAddress, aData, (byte)aData.Length);
				}
				catch (Exception e)
				{
					throw new SMCException(e.Message, e, USBSerialize.C_USBError);
				}
				if (aResult != 1)
					throw new SMCException(USBSerialize.C_USBError);
				return aData;
			}
		}
	}
}
