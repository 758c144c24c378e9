/*
 * Holds no fields or behaviour; it only exposes a parameterless constructor.
 */
using De.Selmerex.CncGraF.Document;
using De.Selmerex.Editor;
using De.Selmerex.Editor.Edit;
using De.Selmerex.Utility.CNC;

using De.Selmerex.Utility;

namespace De.Selmerex.CncGraF.Creator
{
	public class Reduction
	{
		public Reduction()
		{
		}
	}
}
