namespace De.Selmerex.CncGraF.Creator.Help
{
	/// <summary>
	/// The help file and topic of a dialog of this program, handed to the dialogs of the other
	/// parts (they take De.Selmerex.Help.HelpSettings).
	/// </summary>
	public class HelpSettings : De.Selmerex.Help.HelpSettings
	{
		public HelpSettings(string aCHMFile, string aTopicID)
			: base(aCHMFile, aTopicID)
		{
		}
	}
}
