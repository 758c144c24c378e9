namespace De.Selmerex.SiebMaier
{
	/// <summary>
	/// Sieb & Maier Konstanten.
	/// </summary>
	public class C_SiebMaier
	{
		/// <summary>
		/// Input lines are upper-cased before matching, so only upper-case letters are needed.
		/// </summary>
		public const char X = 'X';
		public const char Y = 'Y';
		public const char T = 'T';


		public C_SiebMaier() { }

	}
}
