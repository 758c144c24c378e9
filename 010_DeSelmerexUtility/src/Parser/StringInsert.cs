using System;

namespace De.Selmerex.Utility.Parser
{
	/// <summary>
	/// Funktion für das Einfügen von Strings in Templates.
	/// Syntax des Platzhalters %1. %2 ... allgemein %Nummer
	/// </summary>
	public class StringInsert
	{
		/// <summary>
		/// Funktion, die mehrere Strings in den an die Funktion übergebenen
		/// String einfügt. Der Platzhalter lautet: %Nummer
		/// </summary>
		/// <param name="aString">Der Parent-String, in den die zu
		/// ersetzenden Strings eingefügt werden. %Nummer</param>
		/// <param name="aInsert">Ein Array, welches alle Werte der
		/// einzufügenden Strings enthält.</param>
		/// <returns>Der Parent-String mit allen eingefügten Strings.</returns>
		public static string Get(string aString, string[] aInsert)
		{
			// Placeholders are filled from %1 upward, and only the first occurrence of each is
			// replaced.
			for(int i = 0; i < aInsert.Length;i++)
			{
				aString = Insert(aString, i + 1, aInsert[i]);
			}
			return aString;
		}

		public static string Get(string aString, string aInsert)
		{
			// An empty insert leaves the placeholder %1 in the text.
			if(aInsert.Length == 0) return aString;
			return Insert(aString, 1, aInsert);
		}

		public static string Insert(string aParentText, int aNumber, string aText)
		{
			if(aParentText == null)
				return "";
			// "%1" also matches the start of "%10", so with ten or more inserts %10 is consumed by
			// %1.
			int pos = aParentText.IndexOf("%" + aNumber.ToString(), 0);
			if(pos != -1)
			{
				// Removes the percent sign and the digits of the number before the text is
				// inserted at the same spot.
				aParentText = aParentText.Remove(pos, 1 + aNumber.ToString().Length);
				aParentText = aParentText.Insert(pos, aText);
			}
			return aParentText;
		}
	}
}
