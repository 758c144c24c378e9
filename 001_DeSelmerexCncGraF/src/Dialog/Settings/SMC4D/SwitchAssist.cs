namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
	using De.Selmerex.SMC4D.Basics;

	/// <summary>
	/// Switch assistant of the SMC4D (UL) settings dialog: reads the controller's input signals
	/// and sets the reference-switch invert boxes of the pins page from their present state
	/// (a switch that reads "on" while the machine stands free is wired inverted).
	/// Only inputs 1 to 3 are mapped to reference switches.
	/// </summary>
	public class SwitchAssist
	{
		#region Membervariablen
			private De.Selmerex.SMC4D.Settings.SMCSettings mySMCSettings;
			private De.Selmerex.SMC4D.Basics.Switch mySwitch;
			private DlgSMCSettings myDlgSMCSettings;
		#endregion

		public SwitchAssist(DlgSMCSettings aDlgSMCSettings)
		{
			mySMCSettings = aDlgSMCSettings.Document.Settings.SMC;
			myDlgSMCSettings = aDlgSMCSettings;
			mySwitch = new Switch(aDlgSMCSettings.Document.Connector);
		}

		/// <summary>
		/// Anhand des Status der CNC-Einheit die Referenzierschalter der Einstellungen invertieren
		/// oder nicht invertieren (assistant page "free reference switches").
		/// </summary>
		/// <param name="aConnector">CNC-Einheit</param>
		/// <param name="aSMCSettings">Zu invertierende Referenzeingänge</param>
		public static void SetSwitchInvert(De.Selmerex.SMC4D.Basics.Connector aConnector,
			De.Selmerex.SMC4D.Settings.SMCSettings aSMCSettings)
		{
			// The same mapping of inputs 1 to 3 as the U2 assistant; read failures propagate.
			SMC4DU2.SwitchAssistU2.SetSwitchInvert(aConnector, aSMCSettings);
		}

		/// <summary>
		/// Referenzierschalter invertieren oder nicht invertieren
		/// </summary>
		public void SetSwitchInvert()
		{
			// If reading fails, no pin is changed, because the read comes before every Set.
			try
			{
				mySwitch.ReadSignalIn(true);
				for(int i=0; i<3; i++)
				{
					Set(i+1, mySwitch.Switches[i]);
				}
			}
			catch
			{
				// Ignore
			}
		}

		/// <summary>
		/// Inputs 1 and 2 belong to the rotate axis when it replaces X or Y.
		/// </summary>
		private void Set(int aPin, bool aState)
		{
			switch (aPin)
			{
				case 1:
					if(mySMCSettings.Rotate.On && mySMCSettings.Rotate.XAxis)
						myDlgSMCSettings.Pins.RotateReferenceSwitchInvert = aState;
					else
						myDlgSMCSettings.Pins.XReferenceSwitchInvert = aState;
					break;
				case 2:
					if(mySMCSettings.Rotate.On && mySMCSettings.Rotate.YAxis)
						myDlgSMCSettings.Pins.RotateReferenceSwitchInvert = aState;
					else
						myDlgSMCSettings.Pins.YReferenceSwitchInvert = aState;
					break;
				case 3:
					myDlgSMCSettings.Pins.ZReferenceSwitchInvert = aState;
					break;
			}
		}
	}
}
