/*
 * Holds per-job options: G-code and 2D repetition, a pause after positioning, an immersion
 * correction, a tool Group, and flags named for start, end and pause behaviour. Defaults come from
 * field initializers, since the class has no constructor that sets them; IsRepetition is the only
 * member with logic.
 */
using System;
using De.Selmerex.CncGraF.SMC4D.Mill;
namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Zusammenfassung für JobSettings.
	/// </summary>
	[Serializable]
	public class JobSettings
	{
		// für eine Bahn
		private int myPauseToMoveVector=0; // Pause nach positionieren auf eine Bahn. Bezieht sich auf Werkzeugnummer. 
		// alle Daten
		private int myGCodeRepetition;	// wie oft der G-Code wiederholt werden soll
		/// <summary>
		/// Backs Repetition, off by default; the counter below starts at 0, as does
		/// myGCodeRepetition above, which has no initializer.
		/// </summary>
		private bool my2DRepetition=false;  // 2D Daten
		private int my2DRepetitionCounter=0;
		
		/// <summary>
		/// Stored as text, defaulting to "0"; nothing here checks that it is numeric.
		/// </summary>
		private string myCorrectionOfImmersion="0";

		/// <summary>
		/// Each new JobSettings gets its own Group, created with argument 1.
		/// </summary>
		private Group myGroup=new Group(1);

		private bool myForBeginMoveToZero=false;

		private bool myAfterEndPark=false;
		/// <summary>
		/// After a job ends, Zero and Hill are on by default, while Park, Reference and
		/// ReferenceSpeed are off.
		/// </summary>
		private bool myAfterEndZero=true;
		private bool myAfterEndHill=true;
		private bool myAfterEndReference=false;
		private bool myAfterEndReferenceSpeed=false;

		private bool myAfterPausePark=false;
		private bool myAfterPauseZero=false;
		/// <summary>
		/// Backs AfterPauseHill despite its name; on by default.
		/// </summary>
		private bool myPauseEndHill=true;

		private bool myMeasureTools=false;
		private bool myChangeTools=false;
		private bool myObjectSequencing=false;

		public int PauseToMoveVector
		{
			get
			{
				return myPauseToMoveVector;
			}
			set
			{
				myPauseToMoveVector=value;	
			}
		}
		public int GCodeRepetition
		{
			get
			{
				return myGCodeRepetition;
			}
			set
			{
				myGCodeRepetition=value;
			}
		}
		public bool Repetition
		{
			get
			{
				return my2DRepetition;
			}
			set
			{
				my2DRepetition=value;
			}
		}

		/// <summary>
		/// Depends only on its argument: true just for the exact, case-sensitive string
		/// "*.nc;*.ncp", so "*.nc" or "*.NC;*.ncp" gives false.
		/// </summary>
		public bool IsRepetition(string aFileType)
		{
			if (aFileType == "*.nc;*.ncp")
			{
				return true;
			}	
			else
			{
				return false;
			}
		}

		public int RepetitionCounter
		{
			get
			{
				return my2DRepetitionCounter;
			}
			set
			{
				my2DRepetitionCounter=value;
			}
		}

		public string CorrectionOfImmersion
		{
			get
			{
				return myCorrectionOfImmersion;
			}
			set
			{
				myCorrectionOfImmersion=value;
			}
		}
		public Group Group
		{
			get
			{
				return myGroup;
			}
			set
			{
				myGroup=value;
			}
		}
		public bool ForBeginMoveToZero
		{
			get
			{
				return myForBeginMoveToZero;
			}
			set
			{
				myForBeginMoveToZero=value;
			}
		}
		public bool AfterEndPark
		{
			get
			{
				return myAfterEndPark;
			}
			set
			{
				myAfterEndPark=value;
			}
		}
		public bool AfterEndZero
		{
			get
			{
				return myAfterEndZero;
			}
			set
			{
				myAfterEndZero=value;
			}
		}

		public bool AfterEndHill
		{
			get
			{
				return myAfterEndHill;
			}
			set
			{
				myAfterEndHill=value;
			}
		}
		public bool AfterEndReference
		{
			get
			{
				return myAfterEndReference;
			}
			set
			{
				myAfterEndReference=value;
			}
		}
		public bool AfterEndReferenceSpeed
		{
			get
			{
				return myAfterEndReferenceSpeed;
			}
			set
			{
				myAfterEndReferenceSpeed=value;
			}
		}
		public bool AfterPausePark
		{
			get
			{
				return myAfterPausePark;
			}
			set
			{
				myAfterPausePark=value;
			}
		}
		public bool AfterPauseZero
		{
			get
			{
				return myAfterPauseZero;
			}
			set
			{
				myAfterPauseZero=value;
			}
		}

		public bool AfterPauseHill
		{
			get
			{
				return myPauseEndHill;
			}
			set
			{
				myPauseEndHill=value;
			}
		}

		public bool MeasureTools
		{
			get
			{
				return myMeasureTools;
			}
			set
			{
				myMeasureTools=value;
			}
		}
		public bool ChangeTools
		{
			get
			{
				return myChangeTools;
			}
			set
			{
				myChangeTools=value;
			}
		}
		public bool ObjectSequencing
		{
			get
			{
				return myObjectSequencing;
			}
			set
			{
				myObjectSequencing=value;
			}
		}
	}
}
