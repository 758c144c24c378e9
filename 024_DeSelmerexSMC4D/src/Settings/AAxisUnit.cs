namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// Unit of the A values of a step list; SMCSettings.GetStepsMMA(unit) gives the steps per unit.
	/// </summary>
	public enum AAxisUnit
	{
		/// <summary>
		/// The unit of the A axis settings (travel per turn), as every other axis.
		/// </summary>
		UNIT_DEGREE = 0,
		Degree = UNIT_DEGREE,
		/// <summary>
		/// An angle in radians, as the tangential knife is turned.
		/// </summary>
		UNIT_SECOND = 1,
		/// <summary>
		/// An angle in degrees (Grad), as a G-code file may give the 4th axis.
		/// </summary>
		Grad = 2
	}
}
