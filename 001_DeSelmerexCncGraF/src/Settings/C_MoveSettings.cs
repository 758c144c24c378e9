/*
 * Integer codes 0 to 4: Direct and four axis-order names; the class holds only these constants.
 */
namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Zusammenfassung für C_MoveSettings.
	/// </summary>
	public class C_MoveSettings
	{
		public const int Direct=0;
		public const int ZXYA=1;
		public const int ZYXA=2;
		public const int ZAXY=3;
		public const int ZAYX=4;

		public C_MoveSettings()
		{

		}
	}
}
