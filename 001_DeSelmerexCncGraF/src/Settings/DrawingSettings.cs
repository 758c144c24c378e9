/*
 * Serializable set of drawing options, each a plain field behind a get/set property with no
 * checks, so the field initializers are the defaults a new settings object starts with.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
{
	[Serializable]
	public class DrawingSettings
	{
		/// <summary>
		/// Of the four after-load placement options, only mySetToOriginalPositionAfterLoad starts
		/// enabled.
		/// </summary>
		private bool mySetToOriginalPositionAfterLoad = true;
		private bool mySetToCentreOfMaterialAfterLoad = false;
		private bool mySetToCentreOfZeroPoint = false;
		private bool mySetToZeroPoint = false;
		private bool myStretch = false;
		/// <summary>
		/// myUhrZeigerSinn starts true and myGegenUhrZeigerSinn false; each setter sets its own
		/// field alone, so nothing here keeps the two apart.
		/// </summary>
		private bool myUhrZeigerSinn = true;
		private bool myGegenUhrZeigerSinn = false;
		/// <summary>
		/// myDrehWinkel starts at 0 and is stored as given, with no range check.
		/// </summary>
		private float myDrehWinkel = 0;
		/// <summary>
		/// myXAchseSpiegeln starts true, while myYAchseSpiegeln and myMaterialMirror start false.
		/// </summary>
		private bool myXAchseSpiegeln = true;
		private bool myYAchseSpiegeln = false;
		private bool myMaterialMirror = false;
		/// <summary>
		/// Of the display flags, only myCentre and myMaterial start enabled.
		/// </summary>
		private bool myCentre = true;
		private bool myBorder = false;
		private bool myMaterial = true;
		private bool myArea = false;
		/// <summary>
		/// myX and myY start at 0 and accept any float value.
		/// </summary>
		private float myX = 0;
		private float myY = 0;

		public DrawingSettings()
		{
		}

		public bool SetToOriginalPositionAfterLoad
		{
			get
			{
				return mySetToOriginalPositionAfterLoad;
			}
			set 
			{
				mySetToOriginalPositionAfterLoad = value;
			}
		}
		
		public bool SetToCentreOfMaterialAfterLoad
		{
			get
			{
				return mySetToCentreOfMaterialAfterLoad;
			}
			set 
			{
				mySetToCentreOfMaterialAfterLoad = value;
			}
		}
		
		public bool SetToCentreOfZeroPoint
		{
			get
			{
				return mySetToCentreOfZeroPoint;
			}
			set 
			{
				mySetToCentreOfZeroPoint = value;
			}
		}
		
		public bool SetToZeroPoint
		{
			get
			{
				return mySetToZeroPoint;
			}
			set 
			{
				mySetToZeroPoint = value;
			}
		}
		
		public bool Stretch
		{
			get
			{
				return myStretch;
			}
			set 
			{
				myStretch = value;
			}
		}
	
		public bool UhrZeigerSinn
		{
			get
			{
				return myUhrZeigerSinn;
			}
			set 
			{
				myUhrZeigerSinn = value;
			}
		}
		
		public bool GegenUhrZeigerSinn
		{
			get
			{
				return myGegenUhrZeigerSinn;
			}
			set 
			{
				myGegenUhrZeigerSinn = value;
			}
		}

		public float DrehWinkel
		{
			get
			{
				return myDrehWinkel;
			}
			set 
			{
				myDrehWinkel = value;
			}
		}
		public bool XAchseSpiegeln
		{
			get
			{
				return myXAchseSpiegeln;
			}
			set 
			{
				myXAchseSpiegeln = value;
			}
		}
		
		public bool YAchseSpiegeln
		{
			get
			{
				return myYAchseSpiegeln;
			}
			set 
			{
				myYAchseSpiegeln = value;
			}
		}

		public bool MaterialMirror
		{
			get
			{
				return myMaterialMirror;
			}
			set 
			{
				myMaterialMirror = value;
			}
		}

		public bool Centre
		{
			get
			{
				return myCentre;
			}
			set 
			{
				myCentre = value;
			}
		}

		public bool Border
		{
			get
			{
				return myBorder;
			}
			set 
			{
				myBorder = value;
			}
		}

		public bool Material
		{
			get
			{
				return myMaterial;
			}
			set 
			{
				myMaterial = value;
			}
		}

		public bool Area
		{
			get
			{
				return myArea;
			}
			set 
			{
				myArea = value;
			}
		}
		
		public float X
		{
			get
			{
				return myX;
			}
			set 
			{
				myX = value;
			}
		}

		public float Y
		{
			get
			{
				return myY;
			}
			set 
			{
				myY = value;
			}
		}
	}
}
