namespace De.Selmerex.CncGraF.Creator.Settings
{
	/// <summary>
	/// Command "activate / deactivate functions": switches the main window between the full and
	/// the reduced menu set. Reduce takes the same inverted sense as CncGraFApp.ReduceFunctions:
	/// false gives the reduced set, true the full set.
	/// </summary>
	public class ReduceFunction
	{
		private CncGraFApp myParent;

		public ReduceFunction(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		/// <summary>
		/// The menus are changed only when they are not yet in the requested set, because
		/// ReduceFunctions removes and re-inserts items and must not run twice in the same
		/// direction.
		/// </summary>
		public void Reduce(bool aTrue)
		{
			if (myParent.IsReducedFunctions == aTrue)
			{
				myParent.ReduceFunctions(aTrue);
			}
		}
	}
}
