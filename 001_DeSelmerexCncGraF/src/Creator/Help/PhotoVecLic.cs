/*
 * Loads a license file chosen in a dialog, decrypts and parses it, and writes its license mode to
 * the connected controller. This happens only when the file's serial number and product ID match
 * those read from the controller. The outcome is reported with numbered messages, and any
 * exception is shown as its message text.
 */
using System;
using System.Windows.Forms;

using De.Selmerex.SMC4D.License;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.Utility.Parser;
using De.Selmerex.CncGraF.Dialog.Info;
using De.Selmerex.SMC4D.Dialogs;

namespace De.Selmerex.CncGraF.Creator.Help
{
	/// <summary>
	/// Kontextmenue "Datei-Lade von noch nicht übernommenen Summenlizenz".
	/// </summary>
	public class PhotoVecLic
	{
		private CncGraFApp myParent;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public PhotoVecLic(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		public void Create()
		{
			DlgRegPhotoVec myDialog = new DlgRegPhotoVec();
			byte[] myKey1 = {0,0,0,0,0,0,0,0};
			byte[] myKey2 = {0,0,0,0,0,0,0,0};

			DialogResult mySwitch = myDialog.ShowDialog(myParent);
			// Nothing happens on cancel or when no file was chosen.
			if (mySwitch == DialogResult.OK && myDialog.LizenseFile.Length > 0)
			{
				try
				{
                    BinaryFile myBFile = new BinaryFile();
                    byte[] myBinaryBuffer = myBFile.Load(myDialog.LizenseFile);
                    Crypto myCrypto = new Crypto();
                    string myDecrypt = myCrypto.Decrypting(myBinaryBuffer, myKey1, myKey2);

					LicenseData myData = CryptoString.GetAsStruct(myDecrypt);

					SMCInfo mySMCInfo = new SMCInfo(myParent.Document.Connector);

					string mySerialNumber = LicensedTo.GetSN(mySMCInfo.GetSN());

					string myProductIDCrypt = myCrypto.Decrypting(myParent.Document.Connector.Get().ReadID());

					long myValue = DllString.StrToL(myProductIDCrypt);

					// A product ID that parses to 0 is replaced by "?", which then goes through
					// the short-ID comparison.
					if (myValue == 0) myProductIDCrypt = "?";

					bool myVersion = false;
					if (myProductIDCrypt.Length < 2 && 
						myData.ProductID.Equals(myProductIDCrypt)) myVersion = true;
					// IDs longer than two characters are compared without their first two
					// characters, e.g. "01ABC" is compared as "ABC".
					if (myProductIDCrypt.Length > 2 && 
						myData.ProductID.Equals(myProductIDCrypt.Substring(2,myProductIDCrypt.Length-2))) myVersion = true;

					if (myData.SerialNumber.Equals(mySerialNumber) && myVersion != false)
					{
						myParent.Document.Connector.Get().Write(myCrypto.Encrypting(myData.LicenseMode));
						if (myData.LicenseMode.Equals("007832355912"))
							myParent.ShowOK("cncGraF_129", 129, MessageBoxIcon.Asterisk);
						else
						{
							// Message 130 gets the first two characters of the mode with a leading
							// zero dropped, e.g. "05..." gives "5" and "12..." gives "12".
							string result = myData.LicenseMode.Substring(0,2);
							if (result[0] == '0')
								result = myData.LicenseMode.Substring(1,1);

							myParent.ShowOK("cncGraF_130", 130, result,MessageBoxIcon.Asterisk);
						}
					}
					else
					{
						myParent.ShowOK("cncGraF_134", 134, MessageBoxIcon.Asterisk);
					}
				}
				catch(Exception ex1)
				{
					MessageBox.Show(ex1.Message);
				}
			}
		}
	}
}
