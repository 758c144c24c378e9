using De.Selmerex.CncGraF.SMC4D.Keypad;

namespace De.Selmerex.CncGraF.Document
{
	/// <summary>
	/// Finds the key function bound to a key: the index into the keypad settings' FunctionKeyList,
	/// which is also the function index the key executors answer to.
	/// </summary>
	public class KeyManager
	{
		private CncGraFDoc myDocument;

		public KeyManager(CncGraFDoc aDocument)
		{
			myDocument = aDocument;
		}

		/// <summary>
		/// Index of the first binding with this key value and exactly these modifiers; -1 when no
		/// function is bound to the combination.
		/// </summary>
		public int GetIndex(int aKeyValue, bool aControl, bool aAlt, bool aShift)
		{
			if (aKeyValue == KeyFunction.C_KeyNotUsed)
			{
				return -1;
			}
			for (int i = 0; i < myDocument.Settings.Keypad.FunctionKeyList.Count; i++)
			{
				KeyFunction vKey = myDocument.Settings.Keypad.FunctionKeyList[i];
				if (vKey.KeyValue == aKeyValue && vKey.Control == aControl && vKey.Alt == aAlt && vKey.Shift == aShift)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
