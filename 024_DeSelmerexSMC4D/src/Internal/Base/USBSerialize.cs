using System;

using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Internal.Base
{
	/// <summary>
	/// Turns a command of USBBase into calls of usb1.dll. Commands that send data go out as one
	/// frame whose first byte is the command: move [1, direction, speed, ramp, axes], mill
	/// [2, n, n control lines of 16 bytes], output [3, out1, out2, flags], [4] reset, [5] pause.
	/// A call the device refuses raises SMCException 1008. One call at a time reaches the device.
	/// </summary>
	public class USBSerialize
	{
		public const int C_USBError = 1008;

		private static object myLock = new object();

		internal static object Lock { get { return myLock; } }

		public USBSerialize()
		{
		}

		/// <summary>
		/// Returns the 8 bytes read for Inp and SN; the frame sent for the other commands.
		/// </summary>
		public byte[] Serialize(byte aAction, byte[] aData, byte aPins)
		{
			lock (myLock)
			{
				try
				{
					return Execute(aAction, aData, aPins);
				}
				catch (SMCException)
				{
					throw;
				}
				catch (Exception e)
				{
					// e.g. usb1.dll missing
					throw new SMCException(e.Message, e, C_USBError);
				}
			}
		}

		private byte[] Execute(byte aAction, byte[] aData, byte aPins)
		{
			byte[] aBuffer;
			switch (aAction)
			{
				case C_USB.Action_Inp:
					aBuffer = new byte[8];
					Check(USBDLL.ParIn(C_USB.DevNum, aBuffer, aBuffer.Length));
					return aBuffer;
				case C_USB.Action_SN:
					aBuffer = new byte[8];
					Check(USBDLL.EEpRead(C_USB.DevNum, 0, aBuffer, (byte)aBuffer.Length));
					return aBuffer;
				case C_USB.Action_Enable:
					Check(USBDLL.Init(C_USB.DevNum));
					return null;
				case C_USB.Action_DevicePresent:
					Check(USBDLL.DevicePresent(C_USB.DevNum));
					return null;
				case C_USB.Action_DeviceInitialized:
					Check(USBDLL.DeviceInitialized(C_USB.DevNum));
					return null;
				case C_USB.Action_OutMill:
					aBuffer = Frame(aAction, new byte[] { (byte)(aData.Length / 16) }, aData);
					Check(USBDLL.ParOutWithPortC(C_USB.DevNum, C_USB.ResDrkt, aBuffer, aBuffer.Length));
					return aBuffer;
				case C_USB.Action_Out:
					aBuffer = Frame(aAction, aData, new byte[] { aPins });
					break;
				case C_USB.Action_InitMemory:
					Check(USBDLL.SetPortC(C_USB.DevNum, C_USB.InitMemory));
					aBuffer = Frame(aAction, null, null);
					break;
				default:
					aBuffer = Frame(aAction, aData, null);
					break;
			}
			Check(USBDLL.ParOutWithPortC(C_USB.DevNum, C_USB.SetDrkt, aBuffer, aBuffer.Length));
			return aBuffer;
		}

		private static byte[] Frame(byte aAction, byte[] aFirst, byte[] aSecond)
		{
			int aFirstLength = aFirst == null ? 0 : aFirst.Length;
			int aSecondLength = aSecond == null ? 0 : aSecond.Length;
			byte[] aFrame = new byte[1 + aFirstLength + aSecondLength];
			aFrame[0] = aAction;
			if (aFirst != null)
				aFirst.CopyTo(aFrame, 1);
			if (aSecond != null)
				aSecond.CopyTo(aFrame, 1 + aFirstLength);
			return aFrame;
		}

		/// <summary>
		/// usb1.dll answers 1 for success.
		/// </summary>
		private static void Check(byte aResult)
		{
			if (aResult != 1)
				throw new SMCException(C_USBError);
		}
	}
}
