namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Switches the outputs of the controller (spindle, pump, relays, clamping device, air) and
	/// reads its inputs. Pins count from 1.
	/// </summary>
	public class Switch
	{
		private Connector myConnector;
		private bool[] mySwitches = new bool[USB20.C_InputPins];

		public Switch(Connector aConnector)
		{
			myConnector = aConnector;
		}

		/// <summary>
		/// Levels of the inputs 1 to 14 (index pin - 1) as read by ReadSignalIn.
		/// </summary>
		public bool[] Switches
		{
			get { return mySwitches; }
		}

		/// <summary>
		/// Switches output aPin (1 to 8) on or off; the switch byte of the machine position
		/// follows. Throws SMCException if the controller does not take it.
		/// </summary>
		public void SetPin(byte aPin, bool aOn)
		{
			myConnector.Get().SetPin(aPin, aOn);
		}

		/// <summary>
		/// True when input aPin has the level aInvert (an input that is not inverted is on at low
		/// level).
		/// </summary>
		public bool IsOn(int aPin, bool aInvert)
		{
			return myConnector.Get().IsPinOn(aInvert, aPin);
		}

		/// <summary>
		/// With aRead, reads the levels of all inputs into Switches.
		/// </summary>
		public void ReadSignalIn(bool aRead)
		{
			if (!aRead)
				return;
			int aInputs = myConnector.Get().ReadInputs();
			for (int i = 0; i < mySwitches.Length; i++)
			{
				mySwitches[i] = USB20.IsOne(aInputs, i + 1);
			}
		}
	}
}
