/*
 * Translates M-codes of an NC program into changes of the command values of a Polygon. The
 * constructor reads the M-codes that switch relays 3 to 8 on and off from DinProperties. SetMxx
 * then sets or clears values in Commands[0], Commands[1] or Commands[2], either directly or
 * through SetRelay and ResetM04. M00 and M30 also set flags that callers read through IsHalt and
 * IsM30; these flags stay set until Reset clears them. The relay number, or M04Input, picks which
 * Commands entry and which value are changed.
 */
namespace De.Selmerex.Din66025
{
	public class Mxx
	{
		/// <summary>
		/// Fixed M-codes; SetMxx checks these before any relay code, so a relay configured with one
		/// of these numbers is never reached.
		/// </summary>
		const int C_M00 = 0;
		const int C_M03 = 3;
		const int C_M04 = 4;
		const int C_M21 = 21;
		const int C_M05 = 5;
		const int C_M30 = 30;
		const int C_M20 = 20;
		const int C_M08 = 8;
		const int C_M09 = 9;

		/// <summary>
		/// Source of the flags M04, M04Input and M2021Plasma and of the relay settings; it is read
		/// again on each SetMxx call.
		/// </summary>
		private De.Selmerex.Utility.CNC.DinProperties myProperties;
		
		/// <summary>
		/// Set by M00, read through IsHalt, cleared only by Reset.
		/// </summary>
		private bool myIsHalt = false;
		private bool myM30 = false;

		/// <summary>
		/// Numeric on and off M-codes per relay, parsed once in the constructor; later changes to
		/// the properties are not picked up.
		/// </summary>
		private int myRelay3On;
		private int myRelay3Off;
		private int myRelay4On;
		private int myRelay4Off;
		private int myRelay5On;
		private int myRelay5Off;
		private int myRelay6On;
		private int myRelay6Off;
		private int myRelay7On;
		private int myRelay7Off;
		private int myRelay8On;
		private int myRelay8Off;
		
		public Mxx(De.Selmerex.Utility.CNC.DinProperties aProperties)
		{
			myProperties = aProperties;
			
			// int.Parse throws on any code that is not an integer, so each RComOn and RComOff must
			// hold a number when an Mxx is built.
			myRelay3On = int.Parse(myProperties.Relay3.RComOn);
			myRelay3Off = int.Parse(myProperties.Relay3.RComOff);
			myRelay4On = int.Parse(myProperties.Relay4.RComOn);
			myRelay4Off = int.Parse(myProperties.Relay4.RComOff);
			myRelay5On = int.Parse(myProperties.Relay5.RComOn);
			myRelay5Off = int.Parse(myProperties.Relay5.RComOff);
			myRelay6On = int.Parse(myProperties.Relay6.RComOn);
			myRelay6Off = int.Parse(myProperties.Relay6.RComOff);
			myRelay7On = int.Parse(myProperties.Relay7.RComOn);
			myRelay7Off = int.Parse(myProperties.Relay7.RComOff);
			myRelay8On = int.Parse(myProperties.Relay8.RComOn);
			myRelay8Off = int.Parse(myProperties.Relay8.RComOff);

		}
		
		public bool IsHalt
		{
			get
			{
				return myIsHalt;
			}
		}

      /// <summary>
      /// Applies one M-code to aPolygon and returns true when the code is one of the fixed codes or
      /// matches an enabled relay code. It returns false only when nothing matched. M20 and M21
      /// return true even when M2021Plasma is off and nothing changes.
      /// </summary>
      public bool SetMxx(int aMxx, De.Selmerex.Utility.CNC.Polygon aPolygon)
      {
         switch (aMxx)
         {
            // M00 adds value 4 to Commands[0] and marks a halt.
            case C_M00:
               aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(4, aPolygon.Commands[0]);
               myIsHalt = true;
               return true;
            // M03 sets value 1 in Commands[0] and then clears the configured M04 output, so the
            // two directions are not both active.
            case C_M03:
               aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(1, aPolygon.Commands[0]);
               ResetM04(aPolygon);
               return true;
            // M04 clears value 1 in Commands[0] and sets the output chosen by M04Input, whether or
            // not the M04 flag is on; ResetM04 only clears it when that flag is on.
            case C_M04:
               aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(1, aPolygon.Commands[0]);
               // Same relay-to-command table as SetRelay: 3 and 4 go to Commands[0] with 8 and 16,
               // 5 to 8 go to Commands[1] with 16 to 128, and 10 to 17 go to Commands[2] with 1 to
               // 128. Any other input changes nothing.
               switch (myProperties.M04Input)
               {
                  case 3:
                     aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(8, aPolygon.Commands[0]);
                     break;
                  case 4:
                     aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(16, aPolygon.Commands[0]);
                     break;
                  case 5:
                     aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Or(16, aPolygon.Commands[1]);
                     break;
                  case 6:
                     aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Or(32, aPolygon.Commands[1]);
                     break;
                  case 7:
                     aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Or(64, aPolygon.Commands[1]);
                     break;
                  case 8:
                     aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Or(128, aPolygon.Commands[1]);
                     break;
                  case 10:
                     aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(1, aPolygon.Commands[2]);
                     break;
                  case 11:
                     aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(2, aPolygon.Commands[2]);
                     break;
                  case 12:
                     aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(4, aPolygon.Commands[2]);
                     break;
                  case 13:
                     aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(8, aPolygon.Commands[2]);
                     break;
                  case 14:
                     aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(16, aPolygon.Commands[2]);
                     break;
                  case 15:
                     aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(32, aPolygon.Commands[2]);
                     break;
                  case 16:
                     aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(64, aPolygon.Commands[2]);
                     break;
                  case 17:
                     aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(128, aPolygon.Commands[2]);
                     break;
               }
               return true;
            // M21 sets value 1 in Commands[0] only when M2021Plasma is set.
            case C_M21:
               if (myProperties.M2021Plasma)
               {
                  aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(1, aPolygon.Commands[0]);
               }
               return true;
            // M05 clears value 1 in Commands[0] and the configured M04 output.
            case C_M05:
               aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(1, aPolygon.Commands[0]);
               ResetM04(aPolygon);
               return true;
            // M30 clears value 1 in Commands[0] and marks the program end, but leaves the M04
            // output as it is.
            case C_M30:
               aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(1, aPolygon.Commands[0]);
               myM30 = true;
               return true;
            // M20 clears value 1 in Commands[0] only when M2021Plasma is set.
            case C_M20:
               if (myProperties.M2021Plasma)
               {
                  aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(1, aPolygon.Commands[0]);
               }
               return true;
            // M08 and M09 set and clear value 2 in Commands[0].
            case C_M08:
               aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(2, aPolygon.Commands[0]);
               return true;
            case C_M09:
               aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(2, aPolygon.Commands[0]);
               return true;
            // Relay codes are tried in order relay 3 on, relay 3 off, then relay 4, and so on up
            // to relay 8; the first match wins, and a relay is skipped unless its On flag is set.
            // Example: if Relay5 has RComOn 60 and On is set, M60 calls SetRelay with Relay5's
            // RelayNumber and true.
            default:
               if ((myRelay3On == aMxx) && (myProperties.Relay3.On))
               {
                  SetRelay(aPolygon, myProperties.Relay3.RelayNumber, true);
                  return true;
               }
               if ((myRelay3Off == aMxx) && (myProperties.Relay3.On))
               {
                  SetRelay(aPolygon, myProperties.Relay3.RelayNumber, false);
                  return true;
               }
               if ((myRelay4On == aMxx) && (myProperties.Relay4.On))
               {
                  SetRelay(aPolygon, myProperties.Relay4.RelayNumber, true);
                  return true;
               }
               if ((myRelay4Off == aMxx) && (myProperties.Relay4.On))
               {
                  SetRelay(aPolygon, myProperties.Relay4.RelayNumber, false);
                  return true;
               }
               if ((myRelay5On == aMxx) && (myProperties.Relay5.On))
               {
                  SetRelay(aPolygon, myProperties.Relay5.RelayNumber, true);
                  return true;
               }
               if ((myRelay5Off == aMxx) && (myProperties.Relay5.On))
               {
                  SetRelay(aPolygon, myProperties.Relay5.RelayNumber, false);
                  return true;
               }
               if ((myRelay6On == aMxx) && (myProperties.Relay6.On))
               {
                  SetRelay(aPolygon, myProperties.Relay6.RelayNumber, true);
                  return true;
               }
               if ((myRelay6Off == aMxx) && (myProperties.Relay6.On))
               {
                  SetRelay(aPolygon, myProperties.Relay6.RelayNumber, false);
                  return true;
               }
               if ((myRelay7On == aMxx) && (myProperties.Relay7.On))
               {
                  SetRelay(aPolygon, myProperties.Relay7.RelayNumber, true);
                  return true;
               }
               if ((myRelay7Off == aMxx) && (myProperties.Relay7.On))
               {
                  SetRelay(aPolygon, myProperties.Relay7.RelayNumber, false);
                  return true;
               }
               if ((myRelay8On == aMxx) && (myProperties.Relay8.On))
               {
                  SetRelay(aPolygon, myProperties.Relay8.RelayNumber, true);
                  return true;
               }
               if ((myRelay8Off == aMxx) && (myProperties.Relay8.On))
               {
                  SetRelay(aPolygon, myProperties.Relay8.RelayNumber, false);
                  return true;
               }
               // An unknown code leaves aPolygon untouched.
               return false;
         }
      }

      /// <summary>
      /// Sets or clears one relay output given by its number. Relays 3 and 4 live in Commands[0],
      /// relays 5 to 8 in Commands[1], and relays 10 to 17 in Commands[2]. The value doubles with
      /// each step: relay 5 uses 16, relay 6 uses 32. Any number outside these, such as 9, changes
      /// nothing.
      /// </summary>
      void SetRelay(De.Selmerex.Utility.CNC.Polygon aPolygon, byte aRelay, bool aOn)
      {
         switch (aRelay)
         {
            case 3:
               if (aOn)
               {
                  aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(8, aPolygon.Commands[0]);
               }
               else
               {
                  aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(8, aPolygon.Commands[0]);
               }
               break;
            case 4:
               if (aOn)
               {
                  aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Or(16, aPolygon.Commands[0]);
               }
               else
               {
                  aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(16, aPolygon.Commands[0]);
               }
               break;
            // Relay 5 starts at value 16 in Commands[1], so it shares that value with relay 4 but
            // in a different entry.
            case 5:
               if (aOn)
               {
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Or(16, aPolygon.Commands[1]);
               }
               else
               {
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Reset(16, aPolygon.Commands[1]);
               }
               break;
            case 6:
               if (aOn)
               {
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Or(32, aPolygon.Commands[1]);
               }
               else
               {
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Reset(32, aPolygon.Commands[1]);
               }
               break;
            case 7:
               if (aOn)
               {
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Or(64, aPolygon.Commands[1]);
               }
               else
               {
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Reset(64, aPolygon.Commands[1]);
               }
               break;
            case 8:
               if (aOn)
               {
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Or(128, aPolygon.Commands[1]);
               }
               else
               {
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Reset(128, aPolygon.Commands[1]);
               }
               break;
            // Relays 10 to 17 use values 1 to 128 of Commands[2], so relay 10 uses 1 and relay 17
            // uses 128.
            case 10:

               if (aOn)
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(1, aPolygon.Commands[2]);
               }
               else
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(1, aPolygon.Commands[2]);
               }
               break;
            case 11:

               if (aOn)
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(2, aPolygon.Commands[2]);
               }
               else
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(2, aPolygon.Commands[2]);
               }
               break;
            case 12:

               if (aOn)
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(4, aPolygon.Commands[2]);
               }
               else
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(4, aPolygon.Commands[2]);
               }
               break;
            case 13:

               if (aOn)
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(8, aPolygon.Commands[2]);
               }
               else
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(8, aPolygon.Commands[2]);
               }
               break;
            case 14:

               if (aOn)
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(16, aPolygon.Commands[2]);
               }
               else
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(16, aPolygon.Commands[2]);
               }
               break;
            case 15:

               if (aOn)
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(32, aPolygon.Commands[2]);
               }
               else
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(32, aPolygon.Commands[2]);
               }
               break;
            case 16:

               if (aOn)
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(64, aPolygon.Commands[2]);
               }
               else
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(64, aPolygon.Commands[2]);
               }
               break;
            case 17:

               if (aOn)
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Or(128, aPolygon.Commands[2]);
               }
               else
               {
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(128, aPolygon.Commands[2]);
               }
               break;
         }
      }

      /// <summary>
      /// Clears the output that M04 sets, using the same M04Input table as SetMxx; it does nothing
      /// when the M04 flag in the properties is off.
      /// </summary>
      void ResetM04(De.Selmerex.Utility.CNC.Polygon aPolygon)
      {
         if (myProperties.M04)
         {
            switch (myProperties.M04Input)
            {
               case 3:
                  aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(8, aPolygon.Commands[0]);
                  break;
               case 4:
                  aPolygon.Commands[0] = De.Selmerex.Utility.Formulary.BitNr.Reset(16, aPolygon.Commands[0]);
                  break;
               case 5:
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Reset(16, aPolygon.Commands[1]);
                  break;
               case 6:
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Reset(32, aPolygon.Commands[1]);
                  break;
               case 7:
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Reset(64, aPolygon.Commands[1]);
                  break;
               case 8:
                  aPolygon.Commands[1] = De.Selmerex.Utility.Formulary.BitNr.Reset(128, aPolygon.Commands[1]);
                  break;
               case 10:
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(1, aPolygon.Commands[2]);
                  break;
               case 11:
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(2, aPolygon.Commands[2]);
                  break;
               case 12:
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(4, aPolygon.Commands[2]);
                  break;
               case 13:
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(8, aPolygon.Commands[2]);
                  break;
               case 14:
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(16, aPolygon.Commands[2]);
                  break;
               case 15:
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(32, aPolygon.Commands[2]);
                  break;
               case 16:
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(64, aPolygon.Commands[2]);
                  break;
               case 17:
                  aPolygon.Commands[2] = De.Selmerex.Utility.Formulary.BitNr.Reset(128, aPolygon.Commands[2]);
                  break;
            }
         }
      }

      /// <summary>
      /// Clears both the halt and the end flags, so one Mxx can be reused for another run.
      /// </summary>
      public void Reset()
      {
         myM30 = false;
         myIsHalt = false;
      }
      

		/// <summary>
		/// True after SetMxx has handled M30 and until Reset is called.
		/// </summary>
		public bool IsM30
		{
			get
			{
				return myM30;
			}
		}

   }
}
