namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	/// <summary>
	/// The keypad's move keys by their function index (C_Function): M0 to M3 are the axes X, Y,
	/// Z and A; M8 moves X and Y the same way, M6 moves them in opposite directions.
	/// </summary>
	public enum EButtons
	{
		KeyM0Plus = C_Function.MoveXPlus,
		KeyM0Minus = C_Function.MoveXMinus,
		KeyM1Plus = C_Function.MoveYPlus,
		KeyM1Minus = C_Function.MoveYMinus,
		KeyM2Plus = C_Function.MoveZPlus,
		KeyM2Minus = C_Function.MoveZMinus,
		KeyM3Plus = C_Function.MoveAPlus,
		KeyM3Minus = C_Function.MoveAMinus,
		KeyM8Plus = C_Function.MoveXPlusYPlus,
		KeyM8Minus = C_Function.MoveXMinusYMinus,
		KeyM6Plus = C_Function.MoveXMinusYPlus,
		KeyM6Minus = C_Function.MoveXPlusYMinus
	}
}
