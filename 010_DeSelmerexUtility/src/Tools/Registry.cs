namespace De.Selmerex.Utility.Tools 
{
	using System;
	using Microsoft.Win32;
	/** 
	 * C# Class zum schreiben/lesen von Einstellungen in die Registry.
	 * Es werden immer zwei Parameter übergeben.
	 * Ein String der einen Pfad darstellt, 
	 * diesen muss man auch von "Software" an angeben. 
	 * Der zweite Parameter ist dann der eigentliche Wert.
	 * Version: 1.00
	 * Datum: 26.03.06
	 **/
	public class Registry
	{
		public Registry()
		{
		}

		//CreateSubkey 
		public void SetValue(string aSubkey, string aValue, string aContent) 
		{
			// The sub key path is relative to HKEY_CURRENT_USER, so it must start at "Software" as
			// the class header says.
			RegistryKey newKey = null; 
			if (SubKeyExist(aSubkey) == true)
			{
				//Unter HKCU (HKEY_CURRENT_USER)
				newKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(aSubkey, true); 
			}
			else
			{
				// The key is created with read/write rights so the value can be written right
				// after.
				newKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(aSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree); 
			}
			newKey.SetValue(aValue, aContent); 
		} 

		private bool SubKeyExist(string aSubkey)
		{
			//Unter HKCU (HKEY_CURRENT_USER)
			RegistryKey newKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(aSubkey); 
			//Nachsehen, ob der Key vorhanden ist.
			if (newKey == null) 
			{
				return false;
			}
			return true;
		}

		//Lesen der Keys und Values unter SOFTWARE
		public string ReadSubKey_Software(string aSubKey, string aValueName)
		{
			if (SubKeyExist(aSubKey) == true)
			{
				//Lesen eines bestimmten Keys unter "Software"
				RegistryKey secondKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(aSubKey); 
				// The cast allows only string values; a value of another registry type makes it
				// throw, a missing value name gives null.
				return (string)secondKey.GetValue(aValueName); 
			}
			// An empty string comes back both for a missing key and a value that is itself empty.
			return "";
		}
	}
}
