namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Summary description for RadiusType.
	/// </summary>
	public enum RadiusType { Inside, External, Right, Left }
}
