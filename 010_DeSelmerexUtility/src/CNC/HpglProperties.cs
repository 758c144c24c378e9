namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Speziellen CNC-Properties für HPGL-Plotter  
	/// </summary>
	public class HpglProperties
	{
		/// <summary>
		/// Stored only. This class gives the value no meaning of its own.
		/// </summary>
		private bool myPumpAlwaysOn;
		private bool myPumpOnAfterPD;
		/// <summary>
		/// The unit of this time value is not set by this class.
		/// </summary>
		private int mySpindleAccelerationTime;
		private int myTimePostToolLowering;
		private int myTimePostToolHigher;
		/// <summary>
		/// Null unless assigned through ArcSolution.
		/// </summary>
		private Formulary.ArcDetail myHpglCircle;
		/// <summary>
		/// Written as the first line of the plot file.
		/// </summary>
		private string myHpglFirstLine = "IN;";
		/// <summary>
		/// Size of one plotter step in drawing units. It serves as a scale factor when coordinates
		/// are converted.
		/// </summary>
		private double myUnit = 0.025;
		/// <summary>
		/// True by default, so the settings dialog appears before writing unless it is switched
		/// off.
		/// </summary>
		private bool myViewPropertiesDialog = true;

		/// <summary>
		/// Zuweisung
		/// </summary>
		public HpglProperties()
		{}

		/// <summary>
		/// 1. Zeile im Plot-File
		/// </summary>
		public string HpglFirstLine
		{
			get {return myHpglFirstLine;}
			set {myHpglFirstLine = value;}
		}

		/// <summary>
		/// Plotter Einheit
		/// </summary>
		public double Unit
		{
			get {return myUnit;}
			set {myUnit = value;}
		}

		/// <summary>
		/// Entsprechender Property im EasyCut
		/// </summary>
		public bool PumpAlwaysOn
		{
			get {return myPumpAlwaysOn;}
			set {myPumpAlwaysOn = value;}
		}

		/// <summary>
		/// Entsprechender Property im EasyCut
		/// </summary>
		public bool PumpOnAfterPD
		{
			get {return myPumpOnAfterPD;}
			set {myPumpOnAfterPD = value;}
		}

		/// <summary>
		/// Entsprechender Property im EasyCut
		/// </summary>
		public int SpindleAccelerationTime
		{
			get {return mySpindleAccelerationTime;}
			set {mySpindleAccelerationTime = value;}
		}
		
		/// <summary>
		/// Entsprechender Property im EasyCut
		/// </summary>
		public int TimePostToolLowering
		{
			get {return myTimePostToolLowering;}
			set {myTimePostToolLowering = value;}
		}
		
		/// <summary>
		/// Entsprechender Property im EasyCut
		/// </summary>
		public int TimePostToolHigher
		{
			get {return myTimePostToolHigher;}
			set {myTimePostToolHigher = value;}
		}

		/// <summary>
		/// Zeige vor dem Schreiben die Einstellungen an
		/// </summary>
		public bool ViewPropertiesDialog
		{
			get {return myViewPropertiesDialog;}
			set {myViewPropertiesDialog = value;}
		}

		/// <summary>
		/// Daten zur Hpgl (AA) Circle-Übergabe
		/// </summary>
		public Formulary.ArcDetail ArcSolution
		{
			get {return myHpglCircle;}
			set {myHpglCircle = value;}
		}
	}
}
