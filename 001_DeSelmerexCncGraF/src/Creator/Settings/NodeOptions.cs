namespace De.Selmerex.Creator.Settings
{
	/// <summary>
	/// Positions of the pages in the tree of the options dialog (DlgOptions). The tree nodes in the
	/// dialog's resources follow this order; a sub-node of eNone (-1) marks a top-level page, as
	/// NodeSettings stores it.
	/// </summary>
	public class NodeOptions
	{
		/// <summary>Top-level pages</summary>
		public enum Nodes
		{
			eGeneral = 0,
			eMessage = 1,
			eView = 2,
			eTextEditor = 3,
			eFile = 4
		}

		/// <summary>Pages under "View"</summary>
		public enum NodesView
		{
			e2D = 0,
			e3D = 1
		}

		/// <summary>Pages under "File types"</summary>
		public enum NodesFile
		{
			eNone = -1,
			eDin66025 = 0,
			eHpgl = 1,
			eSiebMaier = 2,
			eDxf = 3,
			ePostscript = 4
		}
	}
}
