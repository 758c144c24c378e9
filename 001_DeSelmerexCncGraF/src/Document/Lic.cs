/*
 * Checks the copy counter read from the connector and, when the connector is enabled, uses up one
 * copy per successful call, writing the lowered count back.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Document
{
	/// <summary>
	/// Zusammenfassung für Lic.
	/// </summary>
	public class Lic
	{
		public Lic()
		{
		}
	
		// 2005-03-30
		public static bool CheckPhoto(CncGraFApp aParent)
		{                               
			if (aParent.Document.Connector.Enabled)
			{
				byte[] theD=aParent.Document.Connector.Get().ReadID();
				Utility.Formulary.Crypto crypt= new Utility.Formulary.Crypto();
				string myID=crypt.Decrypting(theD);
				try
				{
					long l=System.Int64.Parse(myID); // prüfen ob die ID eine Zahl ist
					
					// Testlizenzen
					if (myID.Equals("007832355912"))
					{
						return true;
					}

					// The first two digits are the count: "07..." gives 7, "12..." gives 12; it is
					// lowered, written back with two digits (7 becomes 06) and shown by message
					// 130, while 0 gives message 131 and false. A non-numeric or too short ID
					// makes the catch return false.
					string szZahl=myID.Substring(0,2);
					
					if (szZahl[0]=='0')
					{
						szZahl=myID.Substring(1,1);
					}
					int kopien=System.Int32.Parse(szZahl);
					if (kopien<=0)
					{
						aParent.ShowOK("cncGraF_131",131,MessageBoxIcon.Asterisk);
						return false;
					}
					kopien--;
					if (kopien<10)
					{
						szZahl="0"+kopien.ToString()+myID.Substring(2,myID.Length-2);
					}
					else
					{
						szZahl=kopien.ToString()+myID.Substring(2,myID.Length-2);
					}
					aParent.Document.Connector.Get().Write(crypt.Encrypting(szZahl));
					
					aParent.ShowOK("cncGraF_130",130,kopien.ToString(),MessageBoxIcon.Asterisk);
					
					return true;

				}
				catch  {return false;}
			}
			else
			{
				return false;
			}
		}
	}
}
