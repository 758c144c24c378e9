namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Summary description for ArcDetail.
	/// </summary>
	public enum ArcDetail { Low, Medium, High, VeryHigh, Max}
}
