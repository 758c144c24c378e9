using System;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	/// <summary>
	/// Forwrd für die "Virtual-Machine".
	/// </summary>
	public class KeyRelay : I_KeyExecute
	{
		/// <summary>
		/// Sends a pin toggle through the SMC switch on each keypress.
		/// </summary>
		private CncGraFApp myParent;
		private De.Selmerex.SMC4D.Basics.Switch mySwitch;
		private int myIndex;
		private byte myPin; 
		private bool myOn=true;

		/// <summary>
		/// Forwrd für die "Virtual-Machine".
		/// </summary>
		/// <param name="aParent">Hauptfenster</param>
		/// <param name="aPin">Pin der Funktion</param>
		/// <param name="aIndex">Index= Keyfunktionsindex</param>
		public KeyRelay(CncGraFApp aParent,byte aPin,int aIndex)
		{
			myParent=aParent;
			mySwitch=new De.Selmerex.SMC4D.Basics.Switch(myParent.Document.Connector);
			myIndex=aIndex;
			myPin=aPin;
		}

		public bool IsIndex(int aIndex)
		{
			if(myIndex==aIndex)
				return true;
			else
				return false;
		}

		public void Execute() 
		{
			try
			{
				// Starts with on; each call flips the state, so keypresses alternate on and off.
				mySwitch.SetPin(myPin,myOn);
			}
			catch(De.Selmerex.SMC4D.Basics.SMCException error)
			{	
				// Fehlermeldung voll
				myParent.ShowOK("stepcontrol_"+error.Status.ToString(),error.Status,System.Windows.Forms.MessageBoxIcon.Error);
			}
			// Flipped even when SetPin threw, so after an error the next press sends the opposite
			// state.
			myOn=!myOn;
		}

		public void Terminate()
		{
			// nichts
		}
	}
}
