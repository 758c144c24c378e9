/*
 * Collects DIN 66025 address letters as char constants and G-function numbers as int constants, so
 * parsing code such as G84.Init looks up words through C_Din66025.X, Dxx or F rather than
 * literals.
 */
namespace De.Selmerex.Din66025
{
	public class C_Din66025
	{
		public const char Nxx		= 'N';
		public const char Mxx		= 'M';
		public const char Txx		= 'T';
		public const char Dxx		= 'D';
		public const char Sxx		= 'S';
		public const char Lxx		= 'L';
		public const char Gxx		= 'G';
		/// <summary>
		/// G9x holds the digit character '9', not a letter, unlike the other char constants here.
		/// </summary>
		public const char G9x		= '9';
		public const char X			= 'X';
		public const char Y			= 'Y';
		public const char Z			= 'Z';
		public const char I			= 'I';
		public const char J			= 'J';
		public const char K			= 'K';

		// 	G-Werte in DIN 66025

		public const int G0	= 0;
		public const int G1	= 1;

		public const int G40	= 40;
		public const int G41	= 41;
		public const int G42	= 42;

		public const int G25	= 25;
		public const int G26	= 26;

		public const int G53	= 53;
		public const int G54	= 54;
		public const int G55	= 55;
		public const int G56	= 56;
		public const int G57	= 57;
		public const int G58	= 58;
		public const int G59	= 59;
		public const int G60	= 60;
		public const int G54_60	= 101;

		public const int G4	= 4;

		public const int G90	= 90;
		public const int G91	= 91;

		public const int G70	= 70;
		public const int G71	= 71;

		public const int G87	= 87;
		public const int G86	= 86;
		public const int G84	= 84;
		public const int G80	= 80;

		public const char F		= 'F';

		/// <summary>
		/// Every member is const, so an instance carries no state and the constants are read
		/// through the class name.
		/// </summary>
		public C_Din66025()
		{
		}
	}
}
