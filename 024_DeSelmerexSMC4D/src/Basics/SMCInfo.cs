using System.Text;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Which controller this library drives, and the serial number of the one connected.
	/// </summary>
	public class SMCInfo
	{
		/// <summary>
		/// This build drives the controller through usb1.dll; hc.exe installs it from smc4d-ul\.
		/// </summary>
		private const string C_SMCName = "smc4d-ul";

		private Connector myConnector;

		public SMCInfo(Connector aConnector)
		{
			myConnector = aConnector;
		}

		public static string GetSMCName()
		{
			return C_SMCName;
		}

		/// <summary>
		/// The serial number the controller keeps in its first 8 EEPROM bytes, as digits.
		/// </summary>
		public string GetSN()
		{
			return Encoding.ASCII.GetString(myConnector.Get().GetSN()).TrimEnd('\0');
		}
	}
}
