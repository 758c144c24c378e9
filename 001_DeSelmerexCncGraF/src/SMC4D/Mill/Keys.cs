namespace de.selmerex.cncgraf
{
	/// <summary>
	/// File type keys as CncGraFDoc.FileType holds them.
	/// </summary>
	public class Keys
	{
		/// <summary>
		/// G-code (DIN 66025) files.
		/// </summary>
		public const string MenuItemFileTypeGCode = "*.nc;*.ncp";
	}
}
