/*
 * Opens a compiled help file at a topic for a control. The given file is tried first, then a
 * fallback file in the same folder.
 */
using System.IO;
using System.Windows.Forms;

namespace De.Selmerex.Help
{
	public class CHM
	{
		public CHM()
		{
		}

		public void Show(HelpSettings aHelpSettings, Control aControl)
		{
			try
			{
				Show(aHelpSettings.CHMFile, aHelpSettings.TopicID, aControl);
			}
			catch (IOException e)
			{
				throw e;
			}
		}

		public void Show(string aFile, string aTopicID, Control aControl)
		{
			if(File.Exists(aFile))
			{
				System.Windows.Forms.Help.ShowHelp(aControl , aFile,  aTopicID);
			}
			else
			{
				FileInfo aFileInfo = new FileInfo(aFile);
				string aPath = aFileInfo.DirectoryName;
				// Two extensions are stripped before ".en-GB.chm" is appended, so "Help.de-DE.chm"
				// becomes "Help.en-GB.chm".
				string aDeHelpFile = aPath + @"\" + Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(aFile)) + ".en-GB.chm";
				// If neither file exists, an IOException is thrown, and the settings overload
				// passes it on.
				if(File.Exists(aDeHelpFile))
					System.Windows.Forms.Help.ShowHelp(aControl, aDeHelpFile, aTopicID);
				else
					throw new IOException();
			}
		}
	}
}
