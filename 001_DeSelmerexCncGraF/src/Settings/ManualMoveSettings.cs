/*
 * Serializable options for manual moves: three speed choices with their ManualSpeedSettings, three
 * move values, and a pair of exclusive modes, MoveTo and Commute.
 */
using System;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Settings;

namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Zusammenfassung f?r ManualMoveSettings.
	/// </summary>
	[Serializable]
	public class ManualMoveSettings
	{
		private bool myCommute;
		private bool myMove1;
		private bool myMove2;
		private bool myMove3;
		private PointD4D myMove = new PointD4D();
		/// <summary>
		/// Speeds defaults to three entries with only the first one true. The setter accepts any
		/// array, and the getter hands out the stored array, so changing its elements changes these
		/// settings.
		/// </summary>
		private bool[] mySpeeds={true,false,false};
		/// <summary>
		/// The three speed presets default to 1, 10 and 25 for each of their three values. The
		/// three move values default to 1, 5 and 10.
		/// </summary>
		private ManualSpeedSettings mySpeed1=new ManualSpeedSettings(1f,1f,1f);
		private ManualSpeedSettings mySpeed2=new ManualSpeedSettings(10f,10f,10f);
		private ManualSpeedSettings mySpeed3=new ManualSpeedSettings(25,25,25);
		private bool myMoveTo=true;
		private bool myZeroMaterialArea=true;
		private double myMoveValue1=1;
		private double myMoveValue2=5;
		private double myMoveValue3=10;
		private bool myMoveOff=true;

		public ManualMoveSettings()
		{

		}
		public bool[] Speeds
		{
			get{return mySpeeds;}
			set{mySpeeds=value;}
		}
		public ManualSpeedSettings Speed1
		{
			get{return mySpeed1;}
			set{mySpeed1=value;}
		}
		public ManualSpeedSettings Speed2
		{
			get{return mySpeed2;}
			set{mySpeed2=value;}
		}
		public ManualSpeedSettings Speed3
		{
			get{return mySpeed3;}
			set{mySpeed3=value;}
		}
		public bool MoveTo
		{
			get{return myMoveTo;}
			// Setting MoveTo also sets Commute to its opposite, and the Commute setter does the
			// reverse, so the two always differ. For example, Commute = true leaves MoveTo false.
			set{myMoveTo=value;myCommute=!myMoveTo;}
		}
		public bool Commute
		{
			get{return myCommute;}
			set{myCommute=value;myMoveTo=!myCommute;}
		}

		public PointD4D Move
		{
			get{return myMove;}
			set{myMove=value;}
		}

		public bool ZeroMaterialArea
		{
			get{return myZeroMaterialArea;}
			set{myZeroMaterialArea=value;}
		}

		public double MoveValue1
		{
			get{return myMoveValue1;}
			set{myMoveValue1=value;}
		}
		public double MoveValue2
		{
			get{return myMoveValue2;}
		    set{myMoveValue2=value;}
		}
		public double MoveValue3
		{
			get{return myMoveValue3;}
			set{myMoveValue3=value;}
		}
		public bool MoveOff
		{
			get{return myMoveOff;}
			set{myMoveOff=value;}
		}

		public bool Move1
		{
			get{return myMove1;}
			set{myMove1=value;}
		}
		public bool Move2
		{
			get{return myMove2;}
			set{myMove2=value;}
		}
		public bool Move3
		{
			get{return myMove3;}
			set{myMove3=value;}
		}

	}
}
