using System;
using System.IO;
using System.Windows.Forms;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Dialogs;

namespace De.Selmerex.SMC4D.License
{
	/// <summary>
	/// Licence of the connected controller. A controller whose serial number is in the list of
	/// free serial numbers is licensed without limit; any other needs the licence file
	/// smc4d.lic in the program folder, made out for its serial number (LicenseData, see
	/// CryptoString), LicenseMode holding the last licensed day as yyyyMMdd.
	/// </summary>
	public class SMCLicense
	{
		/// <summary>
		/// Errors of Load: no licence file, a file that is no licence for this controller, an
		/// expired licence.
		/// </summary>
		public const int C_NoFile = 1;
		public const int C_Invalid = 2;
		public const int C_Expired = 3;

		public const string C_LicenseFile = "smc4d.lic";

		/// <summary>
		/// The key of the licence files is not part of the sources; these placeholders (as in the
		/// program's PhotoVec registration) decrypt no licence file: DES refuses them as weak keys.
		/// </summary>
		private static readonly byte[] myKey = { 0, 0, 0, 0, 0, 0, 0, 0 };
		private static readonly byte[] myIV = { 0, 0, 0, 0, 0, 0, 0, 0 };

		private Connector myConnector;
		private string[] myFreeSNList;
		private int myLicDays = -1;
		private int myErrorID;

		public SMCLicense(Connector aConnector, string[] aFreeSNList)
		{
			myConnector = aConnector;
			myFreeSNList = aFreeSNList == null ? new string[0] : aFreeSNList;
		}

		/// <summary>
		/// Days the licence still runs; -1 when it has no end.
		/// </summary>
		public int LicDays
		{
			get { return myLicDays; }
		}

		/// <summary>
		/// Why the last Load failed (C_NoFile, C_Invalid, C_Expired); 0 after success.
		/// </summary>
		public int ErrorID
		{
			get { return myErrorID; }
		}

		/// <summary>
		/// Reads the serial number of the controller (SMCException without a connection).
		/// </summary>
		public bool IsLicensed()
		{
			string aSN = LicensedTo.GetSN(new SMCInfo(myConnector).GetSN());
			if (Array.IndexOf(myFreeSNList, aSN) >= 0)
			{
				myLicDays = -1;
				return true;
			}
			return Load(aSN);
		}

		/// <summary>
		/// Reads the licence file of the program folder and checks it against the controller.
		/// </summary>
		public bool Load()
		{
			return Load(LicensedTo.GetSN(new SMCInfo(myConnector).GetSN()));
		}

		private bool Load(string aSN)
		{
			string aFile = Path.Combine(Application.StartupPath, C_LicenseFile);
			if (!File.Exists(aFile))
				return Fail(C_NoFile);

			LicenseData aData;
			try
			{
				byte[] aBuffer = new BinaryFile().Load(aFile);
				aData = CryptoString.GetAsStruct(new Crypto().Decrypting(aBuffer, myKey, myIV));
			}
			catch (Exception)
			{
				return Fail(C_Invalid);
			}

			DateTime aEnd;
			if (aSN.Length == 0 || !aData.SerialNumber.Equals(aSN) ||
				!DateTime.TryParseExact(aData.LicenseMode, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out aEnd))
				return Fail(C_Invalid);

			int aDays = (aEnd.Date - DateTime.Today).Days;
			if (aDays < 0)
				return Fail(C_Expired);

			myLicDays = aDays;
			myErrorID = 0;
			return true;
		}

		private bool Fail(int aErrorID)
		{
			myErrorID = aErrorID;
			myLicDays = -1;
			return false;
		}
	}
}
