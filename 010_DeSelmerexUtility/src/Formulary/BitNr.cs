namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// The bit helper under the name De.Selmerex.Utility.Formulary.BitNr, as 016 Mxx and 009 Copier
	/// call it; the methods are those of De.Selmerex.BitNr.
	/// </summary>
	public class BitNr : De.Selmerex.BitNr
	{
	}
}
