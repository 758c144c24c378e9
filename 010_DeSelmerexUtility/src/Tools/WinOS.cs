/*
 * Maps the major and minor numbers from Environment.OSVersion to one of the integer codes declared
 * here and to a display name. It also returns the service pack string.
 */
namespace De.Selmerex.Utility.Tools 
{
	using System;
	
	/**
	 * Class zur ermittlung des aktuellen Windows Versions und Service Packs.
	 * Version 1.00
	 * Datum 09.11.07
	 * **/

	public static class WinOS
	{
		/// <summary>
		/// These codes are readonly fields, not constants, so GetOSString switches on their literal
		/// values 1 to 8, and both lists must change together.
		/// </summary>
		public static readonly int Unknown = 0;
		public static readonly int Win98   = 1;
		public static readonly int WinME   = 2;
		public static readonly int WinNT4  = 3;
		public static readonly int Win2000 = 4;
		public static readonly int WinXP   = 5;
		public static readonly int Win2003 = 6;
		public static readonly int WinVista = 7;
		public static readonly int Win7 = 8;
	
		public static int GetOS()
		{
			// Ermitteln der Windows Version / Service Pack
			Version  osVerInfo = Environment.OSVersion.Version;
			// Winows 98
			if (osVerInfo.Major == 4 && osVerInfo.Minor == 10)
				return Win98;
			// Winows Me
			if (osVerInfo.Major == 4 && osVerInfo.Minor == 90) 
				return WinME;
			// Winows NT4
			if (osVerInfo.Major == 4 && osVerInfo.Minor == 0) 
				return WinNT4;
			// Winows 2000
			if (osVerInfo.Major == 5 && osVerInfo.Minor == 0) 
				return Win2000;
			// Winows XP
			if (osVerInfo.Major == 5 && osVerInfo.Minor == 1) 
				return WinXP;
			// Winows 2003
			if (osVerInfo.Major == 5 && osVerInfo.Minor == 2) 
				return Win2003;
			// Vista
			if (osVerInfo.Major == 6 && osVerInfo.Minor == 0) 
				return WinVista;
			// Win 7
			if (osVerInfo.Major == 6 && osVerInfo.Minor == 1) 
				return Win7;

			// Unbekannt
			return Unknown;
		}

		public static string GetOSString()
		{
			switch (GetOS())
			{
				case 1:
					return "Windows 98";

				case 2:
					return "Windows ME";

				case 3:
					return "Windows NT4";

				case 4:
					return "Windows 2000";

				case 5:
					return "Windows XP";

				case 6:
					return "Windows 2003 Server";

				case 7:
					return "Windows Vista";

				case 8:
					return "Windows 7";

				default:
					// Unknown (0) and any other code end here and get the German label.
					return "Unbekannt";
			}
		}

		public static string GetSP()
		{
			// Ermitteln des Windows ServicePacks
			return Environment.OSVersion.ServicePack;
		}
	}
}
