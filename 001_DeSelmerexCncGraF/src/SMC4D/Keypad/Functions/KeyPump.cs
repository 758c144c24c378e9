using System;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	/// <summary>
	/// Ansteuerung der Pumpe. Wie Funktion relay, aber ein bestimmter pin.
	/// </summary>
	public class KeyPump : I_KeyExecute
	{
		/// <summary>
		/// Toggles the pump relay pin taken from the settings on each keypress.
		/// </summary>
		private CncGraFApp myParent;
		private De.Selmerex.SMC4D.Move.ManualMove myManualMove;
		private int myIndex;
		private bool myOn=true;

		/// <summary>
		/// Ansteuerung der Pumpe. Wie Funktion relay, aber ein bestimmter pin.
		/// </summary>
		/// <param name="aParent">Hauptfenster.</param>
		/// <param name="aIndex">Index= Keyfunktionsindex</param>
		public KeyPump(CncGraFApp aParent,int aIndex)
		{
			myParent=aParent;
			myManualMove=new De.Selmerex.SMC4D.Move.ManualMove(myParent.Document.Connector);
			myIndex=aIndex;

			InitEvents();
		}

		/// <summary>
		/// Events initialieseren
		/// </summary>
		private void InitEvents()
		{
			// Status errors are reported through the event rather than by exceptions, as in
			// KeyRelay.
			myManualMove.OnSMCStatusEventHandler += new De.Selmerex.SMC4D.Move.ManualMove.SMCStatusEventHandler(OnSMCStatusEventHandler);
		}

		/// <summary>
		/// SMC-Status-Event
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void OnSMCStatusEventHandler(object source, De.Selmerex.SMC4D.Basics.SMCStatusEventArgs e)
		{
			// 1001 is the only status that suppresses the message box; every other status is shown
			// as an error.
			if(e.Status!=1001)
			{
				// Fehlermeldung voll
				myParent.ShowOK("stepcontrol_"+e.Status.ToString(),e.Status,System.Windows.Forms.MessageBoxIcon.Error);
			}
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
			// The pump pin is read at each press, so a changed setting takes effect without
			// recreating the key.
			myManualMove.SetRelay(myParent.Document.Settings.Pins.Pump,myOn);
			// Flipped regardless of the outcome, so the first press switches on and the next off.
			myOn=!myOn;
		}

		public void Terminate()
		{
			// nichts
		}

	}
}
