/*
 * Serializable font family name and size, with defaults set in the field initializers and plain
 * get/set properties.
 */
using System;
namespace De.Selmerex.CncGraF.Settings
{
	[Serializable]
	public class FontSettings
	{ 
		#region myFamilyName
		private string myFamilyName = "Microsoft Sans Serif";
		public string FamilyName
		{
			get{ return myFamilyName; }
			set{ myFamilyName = value; }
		}
		#endregion

		#region mySize
		private float mySize = 10.25f;
		public float Size
		{
			get{ return mySize; }
			set{ mySize = value; }
		}
		#endregion
	}
}
