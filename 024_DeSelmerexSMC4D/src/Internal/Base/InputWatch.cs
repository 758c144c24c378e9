using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Internal.Base
{
	/// <summary>
	/// Watches the free inputs 1 and 2 and the pause input while the machine moves. An input
	/// counts once it has been on for CheckInputCounter polls in a row.
	/// </summary>
	internal class InputWatch
	{
		/// <summary>
		/// Status of a stop by free input 1 or 2.
		/// </summary>
		public const int C_FreeSignal1 = 1018;
		public const int C_FreeSignal2 = 1019;

		private SMCSettings mySettings;
		private int[] myCounter = new int[3];

		public InputWatch(SMCSettings aSettings)
		{
			mySettings = aSettings;
		}

		/// <summary>
		/// C_FreeSignal1 or C_FreeSignal2 when that input stops the machine, else 0.
		/// </summary>
		public int CheckFreeSignals(int aInputs)
		{
			if (Count(0, mySettings.FreeSignal1, aInputs))
				return C_FreeSignal1;
			if (Count(1, mySettings.FreeSignal2, aInputs))
				return C_FreeSignal2;
			return 0;
		}

		/// <summary>
		/// True when the pause input asks to pause.
		/// </summary>
		public bool IsPause(int aInputs)
		{
			return Count(2, mySettings.Pause, aInputs);
		}

		private bool Count(int aIndex, InputSignal aSignal, int aInputs)
		{
			if (!aSignal.ON || USB20.IsOne(aInputs, aSignal.Pin) != aSignal.Invert)
			{
				myCounter[aIndex] = 0;
				return false;
			}
			myCounter[aIndex]++;
			return myCounter[aIndex] >= System.Math.Max(1, mySettings.CheckInputCounter);
		}
	}
}
