using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Joins the machine settings, the machine position and the USB device for the classes that
	/// move the machine.
	/// </summary>
	public partial class Connector
	{
		private SMCSettings mySettings;
		private GlobPosition myGlobPosition;
		private string[] myFreeSNList;
		private USB20 myUSB;

		public Connector(SMCSettings aSettings, GlobPosition aGlobPosition, string[] aFreeSNList)
			: this(new USB20(), aSettings, aGlobPosition, aFreeSNList)
		{
		}

		/// <summary>
		/// Works on a device another connector already uses, e.g. with trial settings; the device
		/// then runs with these settings.
		/// </summary>
		public Connector(USB20 aUSB, SMCSettings aSettings, GlobPosition aGlobPosition, string[] aFreeSNList)
		{
			myUSB = aUSB;
			mySettings = aSettings;
			myGlobPosition = aGlobPosition;
			myFreeSNList = aFreeSNList;
			myUSB.Settings = aSettings;
			myUSB.GlobPosition = aGlobPosition;
		}

		public USB20 Get()
		{
			return myUSB;
		}

		public SMCSettings GetSMCSettings()
		{
			return mySettings;
		}
	}
}
