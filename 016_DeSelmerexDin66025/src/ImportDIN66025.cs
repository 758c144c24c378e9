/*
 * Edits DinProperties through a modal dialog. Show copies every setting into the dialog's DIN66025
 * object, shows the dialog, and copies every setting back only when it returns OK, so Cancel
 * leaves the properties untouched. The two copy methods mirror each other field by field, so a new
 * setting needs a line in each, with matching conversions.
 */
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

using De.Selmerex.Help;

namespace De.Selmerex.Din66025
{
    /// <summary>
    /// Schnittstelle für DIN-66025-Import
    /// </summary>
    public class ImportDIN66025
    {
		/// <summary>
		/// Both objects are kept by reference, and Show changes the caller's DinProperties in
		/// place.
		/// </summary>
		public ImportDIN66025(DinProperties aDinProperties, HelpSettings aHelpSettings)
		{
			myDinProperties	= aDinProperties;
			myHelpSettings	= aHelpSettings;
		}

        /// <summary>
        /// aFormObject must be an IWin32Window, otherwise the cast throws InvalidCastException
        /// before the dialog is shown; ShowDialog blocks until the dialog closes.
        /// </summary>
        public void Show(object aFormObject)
        {
			// A new dialog is created per call, so edits left in a cancelled dialog do not
			// reappear on the next Show.
			DlgImportDIN66025	myDlgImportDIN66025	= new DlgImportDIN66025(myHelpSettings);
			
			UpdateToDlgFiles(myDlgImportDIN66025);
			
			DialogResult myResult = myDlgImportDIN66025.ShowDialog((IWin32Window)aFormObject); 
			
			if (myResult == DialogResult.OK)
				UpdateFromDlgFiles(myDlgImportDIN66025);
        }
		
		/// <summary>
		/// <remarks><B>von Programm zu Form</B></remarks>
		/// </summary>
		private void UpdateToDlgFiles(DlgImportDIN66025 aDlgImportDIN66025)
		{
			// Relay numbers are offset by two: Relay3 maps to R1Free and Relay4 to R2Free, up to
			// Relay8 to R6Free, while the On, RComOn and RComOff names keep the relay number.
			aDlgImportDIN66025.DIN66025.UseDinR3		= myDinProperties.Relay3.On;
			aDlgImportDIN66025.DIN66025.DinR3On			= myDinProperties.Relay3.RComOn;		
			aDlgImportDIN66025.DIN66025.DinR3Off		= myDinProperties.Relay3.RComOff;		
			aDlgImportDIN66025.DIN66025.R1Free			= myDinProperties.Relay3.RelayNumber;		

			aDlgImportDIN66025.DIN66025.UseDinR4		= myDinProperties.Relay4.On;
			aDlgImportDIN66025.DIN66025.DinR4On			= myDinProperties.Relay4.RComOn;		
			aDlgImportDIN66025.DIN66025.DinR4Off		= myDinProperties.Relay4.RComOff;		
			aDlgImportDIN66025.DIN66025.R2Free			= myDinProperties.Relay4.RelayNumber;

			aDlgImportDIN66025.DIN66025.UseDinR5		= myDinProperties.Relay5.On;
			aDlgImportDIN66025.DIN66025.DinR5On			= myDinProperties.Relay5.RComOn;		
			aDlgImportDIN66025.DIN66025.DinR5Off		= myDinProperties.Relay5.RComOff;		
			aDlgImportDIN66025.DIN66025.R3Free			= myDinProperties.Relay5.RelayNumber;

			aDlgImportDIN66025.DIN66025.UseDinR6		= myDinProperties.Relay6.On;
			aDlgImportDIN66025.DIN66025.DinR6On			= myDinProperties.Relay6.RComOn;		
			aDlgImportDIN66025.DIN66025.DinR6Off		= myDinProperties.Relay6.RComOff;		
			aDlgImportDIN66025.DIN66025.R4Free			= myDinProperties.Relay6.RelayNumber;

			aDlgImportDIN66025.DIN66025.UseDinR7		= myDinProperties.Relay7.On;
			aDlgImportDIN66025.DIN66025.DinR7On			= myDinProperties.Relay7.RComOn;		
			aDlgImportDIN66025.DIN66025.DinR7Off		= myDinProperties.Relay7.RComOff;		
			aDlgImportDIN66025.DIN66025.R5Free			= myDinProperties.Relay7.RelayNumber;

			aDlgImportDIN66025.DIN66025.UseDinR8		= myDinProperties.Relay8.On;
			aDlgImportDIN66025.DIN66025.DinR8On			= myDinProperties.Relay8.RComOn;		
			aDlgImportDIN66025.DIN66025.DinR8Off		= myDinProperties.Relay8.RComOff;		
			aDlgImportDIN66025.DIN66025.R6Free			= myDinProperties.Relay8.RelayNumber;		

			// ArcSolution travels as a byte and is cast back to ArcDetail below. A byte with no
			// ArcDetail member survives that cast, and G87Arc.GetSolution then uses its default
			// factor 2.
			aDlgImportDIN66025.DIN66025.ArcSolution		= (byte)myDinProperties.ArcSolution;			
			aDlgImportDIN66025.DIN66025.VectorTool		= myDinProperties.UseVectorTool;				
			aDlgImportDIN66025.DIN66025.G0203Relativ	= myDinProperties.G0203Relativ;
			aDlgImportDIN66025.DIN66025.ZPresageChange	= myDinProperties.ZPresageChange;				
			// SpeedFactor is shown as text formatted with the current culture and parsed back with
			// float.Parse under the same culture, so the decimal separator follows the system
			// settings.
			aDlgImportDIN66025.DIN66025.SpeedFactor		= myDinProperties.SpeedFactor.ToString();		
			aDlgImportDIN66025.DIN66025.Character4Axis	= myDinProperties.CharacterFor4Axis;	
			aDlgImportDIN66025.DIN66025.Axis4InGrad		= myDinProperties.Axis4InGrad;			
			aDlgImportDIN66025.DIN66025.DinSpindleAccelerationTime	= myDinProperties.SpindleAccelerationTime;	
			aDlgImportDIN66025.DIN66025.M2021Plasma		= myDinProperties.M2021Plasma;			
			aDlgImportDIN66025.DIN66025.ViewPointsAsCrosses	= myDinProperties.ViewPointsAsCrosses;		
			aDlgImportDIN66025.DIN66025.ViewProperties	= myDinProperties.ViewPropertiesDialog;			
			aDlgImportDIN66025.DIN66025.M04				= myDinProperties.M04;
			aDlgImportDIN66025.DIN66025.M04Input		= myDinProperties.M04Input;
		}
		
		/// <summary>
		/// <remarks><B>von Form zu Programm</B></remarks>
		/// </summary>
		private void UpdateFromDlgFiles(DlgImportDIN66025 aDlgImportDIN66025)
		{
			// This runs only after OK, so every dialog value overwrites its property, even ones
			// the user left unchanged. The relay fields are written before SpeedFactor is parsed.
			myDinProperties.Relay3.On			= aDlgImportDIN66025.DIN66025.UseDinR3;
			myDinProperties.Relay3.RComOn		= aDlgImportDIN66025.DIN66025.DinR3On;		
			myDinProperties.Relay3.RComOff		= aDlgImportDIN66025.DIN66025.DinR3Off;		
			myDinProperties.Relay3.RelayNumber	= aDlgImportDIN66025.DIN66025.R1Free;		

			myDinProperties.Relay4.On			= aDlgImportDIN66025.DIN66025.UseDinR4;
			myDinProperties.Relay4.RComOn		= aDlgImportDIN66025.DIN66025.DinR4On;		
			myDinProperties.Relay4.RComOff		= aDlgImportDIN66025.DIN66025.DinR4Off;		
			myDinProperties.Relay4.RelayNumber	= aDlgImportDIN66025.DIN66025.R2Free;

			myDinProperties.Relay5.On			= aDlgImportDIN66025.DIN66025.UseDinR5;
			myDinProperties.Relay5.RComOn		= aDlgImportDIN66025.DIN66025.DinR5On;		
			myDinProperties.Relay5.RComOff		= aDlgImportDIN66025.DIN66025.DinR5Off;		
			myDinProperties.Relay5.RelayNumber	= aDlgImportDIN66025.DIN66025.R3Free;

			myDinProperties.Relay6.On			= aDlgImportDIN66025.DIN66025.UseDinR6;
			myDinProperties.Relay6.RComOn		= aDlgImportDIN66025.DIN66025.DinR6On;		
			myDinProperties.Relay6.RComOff		= aDlgImportDIN66025.DIN66025.DinR6Off;		
			myDinProperties.Relay6.RelayNumber	= aDlgImportDIN66025.DIN66025.R4Free;

			myDinProperties.Relay7.On			= aDlgImportDIN66025.DIN66025.UseDinR7;
			myDinProperties.Relay7.RComOn		= aDlgImportDIN66025.DIN66025.DinR7On;		
			myDinProperties.Relay7.RComOff		= aDlgImportDIN66025.DIN66025.DinR7Off;		
			myDinProperties.Relay7.RelayNumber	= aDlgImportDIN66025.DIN66025.R5Free;

			myDinProperties.Relay8.On			= aDlgImportDIN66025.DIN66025.UseDinR8;
			myDinProperties.Relay8.RComOn		= aDlgImportDIN66025.DIN66025.DinR8On;		
			myDinProperties.Relay8.RComOff		= aDlgImportDIN66025.DIN66025.DinR8Off;		
			myDinProperties.Relay8.RelayNumber	= aDlgImportDIN66025.DIN66025.R6Free;		

			myDinProperties.ArcSolution			= (ArcDetail)aDlgImportDIN66025.DIN66025.ArcSolution;			
			myDinProperties.UseVectorTool		= aDlgImportDIN66025.DIN66025.VectorTool;				
			myDinProperties.G0203Relativ		= aDlgImportDIN66025.DIN66025.G0203Relativ;
			myDinProperties.ZPresageChange		= aDlgImportDIN66025.DIN66025.ZPresageChange;				
			// Text that is not a number makes float.Parse throw FormatException, which escapes
			// Show; fields assigned above keep their new values, and those below keep the old
			// ones.
			myDinProperties.SpeedFactor			= float.Parse(aDlgImportDIN66025.DIN66025.SpeedFactor);		
			myDinProperties.CharacterFor4Axis	= aDlgImportDIN66025.DIN66025.Character4Axis;	
			myDinProperties.Axis4InGrad			= aDlgImportDIN66025.DIN66025.Axis4InGrad;			
			// SpindleAccelerationTime is the one setting converted with an int cast on the way
			// back.
			myDinProperties.SpindleAccelerationTime	= (int)aDlgImportDIN66025.DIN66025.DinSpindleAccelerationTime;	
			myDinProperties.M2021Plasma			= aDlgImportDIN66025.DIN66025.M2021Plasma;			
			myDinProperties.ViewPointsAsCrosses	= aDlgImportDIN66025.DIN66025.ViewPointsAsCrosses;		
			myDinProperties.ViewPropertiesDialog= aDlgImportDIN66025.DIN66025.ViewProperties;			
			myDinProperties.M04					= aDlgImportDIN66025.DIN66025.M04;
			myDinProperties.M04Input			= aDlgImportDIN66025.DIN66025.M04Input;
		}

		/// <summary>
		/// Set by the constructor and never reassigned, so every Show call edits the same
		/// DinProperties.
		/// </summary>
		private DinProperties	myDinProperties	= null;
		private HelpSettings	myHelpSettings	= null;
    }
}
