/*
 * Minimal internal contract for something that can be shown and closed.
 */
namespace De.Selmerex.CncGraF.Entries
{
	internal interface I_Entry
	{
		void Show();
		void Close();
	}
}
