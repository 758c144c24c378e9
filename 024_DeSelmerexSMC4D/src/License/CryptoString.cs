/*
 * Converts license data between a LicenseData object and a semicolon-separated string. GetAsString
 * writes ProductID, Name, LicenseMode, SerialNumber and FreeString, each followed by a semicolon.
 * GetAsStruct reads the pieces back by position, so both methods must keep the same field order.
 */
using System;

namespace De.Selmerex.SMC4D.License
{
	/// <summary>
	/// Klasse mit öffl. Funktion zur Umwandlung Licenz-String und -struktur
	/// </summary>
	public class CryptoString
	{

		/// <summary>
		/// Umwandeln von Berechnungsstruktur in KriptoString
		/// </summary>
		/// <param name="aLicenseData">Eingangsdaten als Berechnungsstruktur</param>
		/// <returns>Ergebnisdaten als KriptoString</returns>
        public static string GetAsString(LicenseData aLicenseData)
		{

            string lResultStr = aLicenseData.ProductID + ";";
            lResultStr = lResultStr + aLicenseData.Name + ";";
            lResultStr = lResultStr + aLicenseData.LicenseMode + ";";
            lResultStr = lResultStr + aLicenseData.SerialNumber.ToString() + ";";
            lResultStr = lResultStr + aLicenseData.FreeString.ToString() + ";";

            return lResultStr;
		}

        public static LicenseData GetAsStruct(string aLicenseData)
        {
                string pLicenseData = aLicenseData;

                string[] lSplitted;

                // For "A;B;C;D;E;", Split yields six elements, and the empty last one is ignored.
                // A semicolon inside a field shifts every later field. Fewer than four semicolons
                // makes the index reads below throw IndexOutOfRangeException.
                lSplitted = pLicenseData.Split(new char[] { ';' });

                LicenseData pLicenseStruct = new LicenseData();
                pLicenseStruct.ProductID = lSplitted[0];
                pLicenseStruct.Name = lSplitted[1];
                pLicenseStruct.LicenseMode = lSplitted[2];
                pLicenseStruct.SerialNumber = lSplitted[3];
                pLicenseStruct.FreeString = lSplitted[4];

                return pLicenseStruct;
		}
}//class

}//namespace
