/*
 * Holds the licence fields as plain strings. Each field starts empty, so a field never set reads
 * as an empty string and not null.
 */
namespace De.Selmerex.SMC4D.License
{
	/// <summary>
	/// The fields of a licence string (see CryptoString).
	/// </summary>
	public class LicenseData
	{
		private string myProductID = "";
		private string myName = "";
		private string myLicenseMode = "";
		private string mySerialNumber = "";
		private string myFreeString = "";

		public LicenseData()
		{
		}

		public string ProductID
		{
			get { return myProductID; }
			set { myProductID = value; }
		}

		public string Name
		{
			get { return myName; }
			set { myName = value; }
		}

		public string LicenseMode
		{
			get { return myLicenseMode; }
			set { myLicenseMode = value; }
		}

		/// <summary>
		/// SMCLicense compares this with the controller's serial number after trimming blanks and
		/// zero bytes; an exact match is needed.
		/// </summary>
		public string SerialNumber
		{
			get { return mySerialNumber; }
			set { mySerialNumber = value; }
		}

		public string FreeString
		{
			get { return myFreeString; }
			set { myFreeString = value; }
		}
	}
}
