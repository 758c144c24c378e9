using System;

namespace De.Selmerex.GlView.Geometry
{
	/// <summary>
	/// Angle conversions for the camera, which keeps its angle in radians while GL rotates in degrees.
	/// </summary>
	public class MU
	{
		public static float radToDeg(float aRad)
		{
			return (float)(aRad * 180.0 / Math.PI);
		}

		public static float degToRad(float aDeg)
		{
			return (float)(aDeg * Math.PI / 180.0);
		}
	}
}
