/*
 * Get creates a new EntryEAS on each call and returns it typed as object. The constructor does
 * nothing.
 */
using System.Windows.Forms;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.Entries
{
	#region Entry
	/// <summary>
	/// Zusammenfassung für Entry.
	/// </summary>
	public class Entry
	{
		public Entry()
		{
		}
		public static object Get()
		{
			object aEntry = null;
			aEntry = new EntryEAS();

			return aEntry;
		}
	}
	#endregion
}
