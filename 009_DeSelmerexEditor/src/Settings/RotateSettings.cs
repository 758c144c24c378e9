/*
 * Serializable settings holder for an integer Axis and a float Diameter, both zero until set.
 */
using System;

namespace De.Selmerex.Editor.Settings
{
	[Serializable()]
	public class RotateSettings
	{
		private int myAxis;
		private float myDiameter;

		#region get/sets:
		public int Axis
		{
			get {return myAxis;}
			set {myAxis = value;}
		}
		public float Diameter
		{
			get {return myDiameter;}
			set {myDiameter = value;}
		}


		#endregion
		public RotateSettings()
		{
		}
	}
}
