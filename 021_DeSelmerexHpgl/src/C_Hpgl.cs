namespace De.Selmerex.Hpgl
{
	/// <summary>
	/// Summary description for C_Hpgl.
	/// </summary>
	public class C_Hpgl
	{
		public const string SP = "SP";
		public const string PR = "PR";
		public const string PU = "PU";//Heben des Werkzeugs
		public const string PD = "PD";//Senken des Werkzeugs
		public const string PA = "PA";//Bewegung im absoluten Koordinatensystem
		public const string AA = "AA";//Kreissegment
		public const string AR = "AR";//Kreissegment
		public const string CI = "CI";//Circle

		/// <summary>
		/// HpglParser.IsCommand searches these in this order and returns the position of the first
		/// one found in the token, not its index here.
		/// </summary>
		public readonly string[] myHpglCommands = new string[]{"SP","PR","PU","PD","PA","AA","AR","CI"};

		public const int C_Event = 100;

		public C_Hpgl()
		{		}
	}
}
