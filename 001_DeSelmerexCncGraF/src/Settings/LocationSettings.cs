/*
 * Serializable bag of location options for zero, park and measuring moves and for tool length. It
 * has no logic beyond its starting values.
 */
using System;
using De.Selmerex.CncGraF;

namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Zusammenfassung f?r LocationSettings.
	/// </summary>
	[Serializable]
	public class LocationSettings
	{
		private bool myStrengthOfMaterials;

		/// <summary>
		/// ZeroMove, ParkMove and MeasuringMove are ints with no range check here. Any meaning of
		/// their values lies with the code that reads them.
		/// </summary>
		private int myZeroMove;
		private bool myZeroMoveInZ;
		/// <summary>
		/// The three Show...Dialog flags start true and ToolLength starts at 40.0. Every other
		/// field starts false or 0, as the language default gives.
		/// </summary>
		private bool myShowZeroDialog=true;
		private double myToolLength=40.0;

		private bool myZeroAfterReference;
		private bool myParkAfterReference;
		private bool myMoveToAxisLength;
		private bool myMeasureAfterReference;
		private int myParkMove;
		private bool myShowParkDialog=true;
		private bool myIgnoreAWhenMeasuringMove;
		private int myMeasuringMove;
		private bool myShowMeasuringDialog=true;
	
		
		#region Getter and Setter
		public bool StrengthOfMaterials
		{
			get{return myStrengthOfMaterials;}
			set{myStrengthOfMaterials=value;}
		}

		public int ZeroMove
		{
			get{return myZeroMove;}
			set{myZeroMove=value;}
		}
		public bool ZeroMoveInZ
		{
			get{return myZeroMoveInZ;}
			set{myZeroMoveInZ=value;}
		}

		public bool ShowZeroDialog
		{
			get{return myShowZeroDialog;}
			set{myShowZeroDialog=value;}
		}
		public bool ZeroAfterReference
		{
			get{return myZeroAfterReference;}
			set{myZeroAfterReference=value;}
		}
		public bool ParkAfterReference
		{
			get{return myParkAfterReference;}
			set{myParkAfterReference=value;}
		}

		public bool MoveToAxisLength
		{
			get{return myMoveToAxisLength;}
			set{myMoveToAxisLength=value;}
		}

		/// <summary>
		/// The property is named MeasuringAfterReference while its field is
		/// myMeasureAfterReference. A serializer that works by property name sees the property's
		/// name.
		/// </summary>
		public bool MeasuringAfterReference
		{
			get{return myMeasureAfterReference;}
			set{myMeasureAfterReference=value;}
		}

		public int ParkMove
		{
			get{return myParkMove;}
			set{myParkMove=value;}
		}
		public bool ShowParkDialog
		{
			get{return myShowParkDialog;}
			set{myShowParkDialog=value;}
		}

		public bool IgnoreAWhenMeasuringMove
		{
			get{return myIgnoreAWhenMeasuringMove;}
			set{myIgnoreAWhenMeasuringMove=value;}
		}
		public int MeasuringMove
		{
			get{return myMeasuringMove;}
			set{myMeasuringMove=value;}
		}
		public bool ShowMeasuringDialog
		{
			get{return myShowMeasuringDialog;}
			set{myShowMeasuringDialog=value;}
		}
	
		/// <summary>
		/// Returns the stored length unchanged; no unit conversion happens here.
		/// </summary>
		public double ToolLength
		{
			get{return myToolLength;}
			set{myToolLength=value;}
		}
		#endregion

	}
}
