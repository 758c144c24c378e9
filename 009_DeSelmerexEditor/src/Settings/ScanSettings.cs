/*
 * Serializable property bag with defaults: not shown, brown colour, borders of 1, divisions of 4
 * and areas of 40 per axis.
 */
using System;
using System.Drawing;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Settings
{
	[Serializable()] 
	public class ScanSettings : System.ICloneable
	{
		private bool myScanShow = false;
		/// <summary>
		/// The colour is kept as a packed ARGB int; Color.FromArgb turns it back into a Color.
		/// </summary>
		private int myArgb = Color.Brown.ToArgb();
		private float myBorderX = 1;
		private float myBorderY = 1;
		/// <summary>
		/// Division counts are not checked, so zero or negative values pass through unchanged.
		/// </summary>
		private int myDivX = 4;
		private int myDivY = 4;
		private float myAreaX = 40;
		private float myAreaY = 40;
		
		public ScanSettings()
		{}

		/// <summary>
		/// Every field is a value type, so MemberwiseClone yields a copy that shares no state with
		/// the original.
		/// </summary>
		public Object Clone()
		{
			return this.MemberwiseClone();
		}

		public int Argb
		{
			get
			{
				return myArgb;
			}
			set
			{
				myArgb = value;
			}
		}

		public bool ScanShow
		{
			get
			{
				return myScanShow;
			}
			set
			{
				myScanShow = value;
			}
		}

		public float BorderX
		{
			get
			{
				return myBorderX;
			}
			set
			{
				myBorderX = value;
			}
		}

		public float BorderY
		{
			get
			{
				return myBorderY;
			}
			set
			{
				myBorderY = value;
			}
		}

		public int DivX
		{
			get
			{
				return myDivX;
			}
			set
			{
				myDivX = value;
			}
		}

		public int DivY
		{
			get
			{
				return myDivY;
			}
			set
			{
				myDivY = value;
			}
		}

		public float AreaX
		{
			get
			{
				return myAreaX;
			}
			set
			{
				myAreaX = value;
			}
		}

		public float AreaY 
		{
			get
			{
				return myAreaY;
			}
			set
			{
				myAreaY = value;
			}
		}
	}
}
