/*
 * Reads the Windows directory with a WMI query of Win32_OperatingSystem on the default local
 * scope.
 */
using System.Management;

namespace De.Selmerex.Utility.WMI
{
	public class Sys
	{
		public Sys()
		{
		}

		public static string GetSysPath()
		{
			string myPath = "";
			ManagementObjectCollection aOSCollection;
			ManagementScope aMgmtScope = new ManagementScope();
			ObjectQuery aOQ = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
			ManagementObjectSearcher aMOS = new ManagementObjectSearcher(aMgmtScope, aOQ);
			aOSCollection = aMOS.Get();
			// With several results, the last one's value is kept; with none, the empty string is
			// returned.
			foreach (ManagementObject aMO in aOSCollection)
			{
				myPath = (string)aMO["WindowsDirectory"];
			}
			return myPath;
		}
	}
}
