/*
 * Serializable settings types built from parameterless constructors and public read-write
 * properties, which is the shape serializers need.
 */
using System;


namespace De.Selmerex.CncGraF.Settings
{
	[Serializable()]
	public class MacroLink
	{
		private byte myExecuteType;
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		private string myFile = "";

		public MacroLink()
		{
		}

		public MacroLink(string aFile, byte aExecuteType)
		{
			myFile = aFile;
			myExecuteType = aExecuteType;
		}

		public string File
		{
			get {return myFile;}
			set {myFile = value;}
		}
		public byte ExecuteType
		{
			get {return myExecuteType;}
			set {myExecuteType = value;}
		}
	}
	[Serializable()]
	public class OptionsSettings
	{
		/// <summary>
		/// By default the three flags are true and Minutes is 5; as a byte, Minutes holds 0 to 255.
		/// </summary>
		private bool myT0ParkpositionAndMeasure = true;
		private bool myOverrideZeroPoint = true;
		private bool mySave = true;
		private byte myMinutes = 5;

		public bool T0ParkpositionAndMeasure
		{
			get {return myT0ParkpositionAndMeasure;}
			set {myT0ParkpositionAndMeasure = value;}
		}

		public bool OverrideZeroPoint
		{
			get {return myOverrideZeroPoint;}
			set {myOverrideZeroPoint = value;}
		}
		public bool Save
		{
			get {return mySave;}
			set {mySave = value;}
		}
		public byte Minutes
		{
			get {return myMinutes;}
			set {myMinutes = value;}
		}
	}
}
