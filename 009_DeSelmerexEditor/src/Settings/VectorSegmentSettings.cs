/*
 * Serializable settings holding one float Split value that starts at 3; the setter checks no
 * range.
 */
using System;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Settings
{
	[Serializable]
	public class VectorSegmentSettings
	{
		private float				mySplit				= 3;

		public VectorSegmentSettings()
		{
		}

		public float Split
		{
			get
			{
				return mySplit;
			}

			set
			{
				mySplit											= value;
			}
		}
	}
}
