using System;
using Microsoft.DirectX.DirectInput;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;

namespace De.Selmerex.Joystick
{
    /// <summary>
    /// Zusammenfassung für JoystickAdmin.
    /// die Klasse fragt die Joystick-daten aus
    /// </summary>
    public class JoystickAdmin
	{
		public const string ResourceLink="De.Selmerex.Joystick.Res.WinFormStrings";
		private Device myJoystick = null;	// der Joystick
		private JoystickState myState = new JoystickState();	// der JoystickZustand
		private int myRange = 1000;	// der Wertebereich des Joysticks -Range<->Range
		private int myButton=-1;	// nummer des gedrückten Knopfs
		private string myCultureName;
		private Control myControl;

		/// <summary>
		/// Konstruktor der Joystick-Admin-Klasse
		/// </summary>
		/// <param name="aControl">Kontrolle, die Focus besitzen soll</param>
		/// <param name="aCultureName">die Sprache, in der die Nachrichten ausgegeben  
		/// 							werden sollen. String, z.B.: "de-De"</param>
		public JoystickAdmin(Control aControl, String aCultureName)
		{
			myControl=aControl;
			myCultureName=aCultureName;
		}

		/// <summary>
		/// Joystick-Zustands -Property
		/// </summary>
		public JoystickState State
		{
			get{return myState;}
		}

		//Initialize DirectInput
		public bool InitDirectInput()
		{
			//den ersten verfügbaren Joystick suchen und verweden, keine force feedback
			foreach (DeviceInstance dev in Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly))
			{
				// Only the first attached game controller is used; the break skips any further
				// devices.
				myJoystick = new Device(dev.InstanceGuid);
				break;
			}

			//wenn kein Joystick gefunden wurde, das dann ausgeben
			if (null==myJoystick)
			{
				ResourceManager rm = new ResourceManager(ResourceLink,typeof(JoystickAdmin).Assembly);
				// Both strings are looked up in the culture given to the constructor, so an
				// invalid culture name throws here.
				MessageBox.Show(myControl,rm.GetString("joystick_1", new CultureInfo(myCultureName)),rm.GetString("joystick_2",new CultureInfo(myCultureName)),MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return false;
			}

			//Joysick-Werte
			myJoystick.SetDataFormat(DeviceDataFormat.Joystick);

			//Joystick muss vollwertige Control sein, muss mit aktuellen Applications-Objekt kooperieren (functioniert zwar nicht, ist aber nötig)
			myJoystick.SetCooperativeLevel(myControl,CooperativeLevelFlags.Exclusive | CooperativeLevelFlags.Foreground);

			foreach (DeviceObjectInstance doi in myJoystick.Objects)
			{
				// The range is applied only here, so changing Range after InitDirectInput has no
				// effect until it is called again.
				if ((doi.ObjectId & (int)DeviceObjectTypeFlags.Axis)!=0)
					myJoystick.Properties.SetRange(ParameterHow.ById,doi.ObjectId,new InputRange(-myRange,myRange));

			}
			return true;

		}

		

		//getter-setter für range
		public int Range
		{
			get{return myRange;}
			set{myRange=value;}
		}


		//getter für Button
		public int Button
		{
			get{return myButton;}
		}


		//den Joystick wieder freigeben
		public void Unacquire()
		{
			if (null==myJoystick)
				return;
			myJoystick.Unacquire();
			// Clearing the field makes GetData and a second Unacquire return at once until
			// InitDirectInput runs again.
			myJoystick=null;
		}
		
		//holt die Joystick-Daten
		public void GetData()
		{
			//wenn der Joystick nicht existiert,return
			if (null==myJoystick)
				return;
			
			//diverse Inputexceptions abfangen
			try
			{
				// der Joystick sollte erkannt sein, daher abfragen
				myJoystick.Poll();
			}
			catch (InputException inputex)
			{
				//wenn er nicht erkannt wird, aber aquiriert ist
				if ((inputex is NotAcquiredException) || (inputex is InputLostException))
				{
					//aquirieren und falls dies nicht klappt, mit nächstem Frame probieren
					try
					{
						// Acquire is tried only after NotAcquired or InputLost; other poll errors
						// fall through to reading the state anyway, and any read failure is
						// swallowed below, leaving the previous state and button in place.
						myJoystick.Acquire();
					}
					catch (InputException)
					{
						// A failed acquire leaves state and button unchanged for this frame, so
						// the next GetData call retries.
						return;
					}
				}
			
			}

			//hier kommt man nur hin, wenn der Joystick verfügbar ist und aufgenommen (aquiriert) wurde
			try
			{
				//aktuellen Joystick-Zustand auslesen
				myState=myJoystick.CurrentJoystickState;

				//welcher Knopf wurde gedrückt?
				myButton=-1;
				// If several buttons are held, the loop keeps the highest index, so only one
				// button is ever reported; -1 means none.
				int i=0;
				foreach (byte b in myState.GetButtons())
				{
					// DirectInput reports a button as pressed when the high bit (0x80) of its byte
					// is set, so only that bit is tested.
					if ( (b&(1<<7))!=0) 
						//Knopf-Nummer speichern, i enthält die Nummer des Knopfs
						myButton=i; 
					
					//Zähler erhöhen, weil in nächster Foreach-Schleife ein anderer Knopf geprüft wird
					i++;
				}
			}
			//Input-Fehler, besonders InputLostException, abfangen
			catch (InputException)
			{

			}
		}
	}
}
