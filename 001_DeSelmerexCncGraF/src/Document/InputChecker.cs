using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.CncGraF.Document
{
	/// <summary>
	/// Reads inputs of the controller whose pins the machine settings name.
	/// </summary>
	public class InputChecker
	{
		private Connector myConnector;
		private Switch mySwitch;

		public InputChecker(Connector aConnector)
		{
			myConnector = aConnector;
			mySwitch = new Switch(aConnector);
		}

		/// <summary>
		/// True: the hood input (pin and inversion from the machine settings) reports the hood open.
		/// </summary>
		public bool IsHoodOpen()
		{
			return mySwitch.IsOn(myConnector.GetSMCSettings().Hood.Pin, myConnector.GetSMCSettings().Hood.Invert);
		}
	}
}
