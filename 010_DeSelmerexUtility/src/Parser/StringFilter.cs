using System;

namespace De.Selmerex.Utility.Parser
{
	/// <summary>
	/// Filter für alle Eingabewerte.
	/// </summary>
	public class StringFilter
	{
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public StringFilter()
		{
		}
		/// <summary>
		/// Filter für die gesamte Dezimaleingabe, entfernt das Tausendertrennzeichen.
		/// </summary>
		/// <param name="aText">Der zu prüfende String.</param>
		/// <returns>Der Parent-String ohne Leerzeichen.</returns>
		public string GetDecimal(string aText)
		{
			string myNewText = (string) aText.Clone();
			aText = aText.Replace(" ", "");
			// The position is taken after spaces are removed, so it matches the text the point is
			// later reinserted into.
			int pos = aText.IndexOf(".", 0, aText.Length);
			if(pos != -1)
			{
				// Only the first point survives; "1.234.5" becomes "1.2345".
				aText = aText.Replace(".", "");
				aText = aText.Insert(pos, ".");
			}
			return aText;
		}
	}
}
