/*
 * Integer codes for keypad functions, numbered 0 to 31 without gaps, plus Count and a separate
 * MacroStart value.
 */
namespace De.Selmerex.CncGraF.SMC4D.Keypad
{
	/// <summary>
	/// Summary description for C_Function.
	/// </summary>
	public class C_Function
	{
		public const int Reference=0;
		public const int Abort=1;
		public const int PauseJob=2;
		public const int MoveXPlus=3;
		public const int MoveXMinus=4;
		public const int MoveYPlus=5;
		public const int MoveYMinus=6;
		public const int MoveZPlus=7;
		public const int MoveZMinus=8;
		public const int MoveSpeed=9;
		public const int SpidleOnOff=10;
		public const int PumpOnOff=11;
		public const int MoveAPlus=12;
		public const int MoveAMinus=13;
		public const int StartJob=14;
		public const int MoveXPlusYPlus=15;
		public const int MoveXMinusYMinus=16;
		public const int MoveXPlusYMinus=17;
		public const int MoveXMinusYPlus=18;
		public const int Relay3_OnOff=19;
		public const int Relay4_OnOff=20;
		public const int MoveSpeed1=21;
		public const int MoveSpeed2=22;
		public const int MoveSpeed3=23;
		public const int MoveZeroPoint=24;
		public const int SetZeroPoint=25;
		public const int MoveParkPoint=26;
		public const int SetParkPoint=27;
		public const int SpindleSpeedPlus=28;
		public const int SpindleSpeedMinus=29;
		public const int SetXYZeroPoint=30;
		public const int MoveSpeed0=31;
		/// <summary>
		/// Count is one above the highest code, MoveSpeed0 = 31, so a new code must take 32 and
		/// Count must move up by one.
		/// </summary>
		public const int Count=32;

		/// <summary>
		/// MacroStart = 100 lies well above Count, so codes from 100 upward never collide with the
		/// 0 to 31 range.
		/// </summary>
		public const int MacroStart=100;

		public C_Function()
		{
		}

	}
}
