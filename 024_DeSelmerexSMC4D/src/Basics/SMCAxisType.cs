namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// The axes by the numbers the controller classes use for them (see Axis).
	/// </summary>
	public enum SMCAxisType
	{
		X = Axis.X,
		Y = Axis.Y,
		Z = Axis.Z,
		A = Axis.A
	}
}
