/*
 * Reads the CNC unit's input switch states through a Switch built on the document's connector and
 * copies the first three into the reference-switch invert flags. The static overload writes them
 * into an SMCSettings object and lets any exception propagate. The instance overload writes them
 * into the dialog's Pins control and swallows any exception.
 */
namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2
{
	using De.Selmerex.SMC4D.Basics;

	public class SwitchAssistU2
	{
		#region Membervariablen
			private De.Selmerex.SMC4D.Settings.SMCSettings mySMCSettings;
			private De.Selmerex.SMC4D.Basics.Switch mySwitch;
			private De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.DlgSMCSettingsU2 myDlgSMCSettings;
		#endregion

		public SwitchAssistU2(DlgSMCSettingsU2 aDlgSMCSettings)
		{
			mySMCSettings = aDlgSMCSettings.Document.Settings.SMC;
			myDlgSMCSettings = aDlgSMCSettings; 
			mySwitch = new Switch(aDlgSMCSettings.Document.Connector);
		}
		/// <summary>
		/// Anhand des Status der CNC-Einheit die Referenzierschalter invertieren oder nicht invertieren
		/// </summary>
		/// <param name="aConnector">CNC-Einheit</param>
		/// <param name="aSMCSettings">Zu invertierende Referenzeingänge</param>
		public static void SetSwitchInvert(De.Selmerex.SMC4D.Basics.Connector aConnector, 
			De.Selmerex.SMC4D.Settings.SMCSettings aSMCSettings)
		{
			De.Selmerex.SMC4D.Basics.Switch aSwitch = new Switch(aConnector);
			aSwitch.ReadSignalIn(true);
			// All 14 switch entries are visited, but only pins 1 to 3 are mapped; the rest fall
			// through the switch unused.
			for(int i=0; i<14; i++)
			{
				switch(i+1)
				{
					case 1:
						// When rotation is on and bound to the X axis, pin 1 feeds the rotary axis
						// instead of X; pin 2 does the same for Y. If rotation is on with both
						// XAxis and YAxis set, pin 2 is written last and so wins.
						if(aSMCSettings.Rotate.On &&  aSMCSettings.Rotate.XAxis)
							aSMCSettings.Rotate.ReferenceSwitchInvert = aSwitch.Switches[i];
						else
							aSMCSettings.AxisX.ReferenceSwitchInvert = aSwitch.Switches[i];
						break;
					case 2:
						if(aSMCSettings.Rotate.On && aSMCSettings.Rotate.YAxis)
							aSMCSettings.Rotate.ReferenceSwitchInvert = aSwitch.Switches[i];
						else
							aSMCSettings.AxisY.ReferenceSwitchInvert = aSwitch.Switches[i];
						break;
					case 3:
						aSMCSettings.AxisZ.ReferenceSwitchInvert = aSwitch.Switches[i];
						break;
				}
			}
		}
		/// <summary>
		/// Referenzierschalter invertieren oder nicht invertieren
		/// </summary>
		public void SetSwitchInvert()
		{
			// Any failure while reading the switches is ignored, leaving the Pins flags at the
			// values they had when the exception occurred.
			try
			{
				mySwitch.ReadSignalIn(true);
				for(int i=0; i<14; i++)
				{
					Set(i+1, mySwitch.Switches[i]);
				}
			}
			catch
			{
				// Ignore
			}

		}
		private void Set(int aPin, bool aState)
		{
			switch (aPin)
			{
				case 1:
					// Rotation state comes from the document's SMC settings captured in the
					// constructor, not from the dialog's current, unsaved edits.
					if(mySMCSettings.Rotate.On && mySMCSettings.Rotate.XAxis)
						myDlgSMCSettings.Pins.RotateReferenceSwitchInvert =  aState;
					else
						myDlgSMCSettings.Pins.XReferenceSwitchInvert =  aState;
					break;
				case 2:
					if(mySMCSettings.Rotate.On && mySMCSettings.Rotate.YAxis)
						myDlgSMCSettings.Pins.RotateReferenceSwitchInvert =  aState;
					else
						myDlgSMCSettings.Pins.YReferenceSwitchInvert =  aState;
					break;
				case 3:
					myDlgSMCSettings.Pins.ZReferenceSwitchInvert =  aState;
					break;
			}
		}
	}
}
