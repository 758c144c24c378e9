/*
 * Contract for a file reader: IsThis checks a path, Create takes one, MaxCount, CurrentCount and
 * Message expose progress, and ShowProperties receives a form object and help settings.
 */
namespace De.Selmerex.Utility.CNC {
	using De.Selmerex.Utility.File;
	using De.Selmerex.Help;

	/// <summary>
	/// Summary description for I_FileReader.
	/// </summary>
	public interface I_FileReader {
		string		FileType { get; }
		string		Name { get; }
		string		Message { get; }
		void		ShowProperties(object aFormObject, HelpSettings aHelpSettings);
		void		Create(string aFile);
		bool		IsThis(string aFile);
		long		MaxCount { get; }
		long		CurrentCount { get; }
	}
}
