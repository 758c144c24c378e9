namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// Order in which the reference run takes the axes.
	/// </summary>
	public enum ReferenceSequence
	{
		ZXYA = 0,
		ZYXA = 1,
		XZYA = 2,
		YZXA = 3,
		ZAXY = 4,
		ZAYX = 5
	}
}
