using System;
using System.IO;
using System.Xml.Serialization;

using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Creator.File
{
	/// <summary>
	/// Eine Macrodatei (*.macro): a Macro written as XML. Load gives null, after a message, when
	/// the file cannot be read as a macro.
	/// </summary>
	public class MacroFile
	{
		private CncGraFApp myParent;
		private string myFullPath;

		public MacroFile(CncGraFApp aParent, string aFullPath)
		{
			myParent = aParent;
			myFullPath = aFullPath;
		}

		public Macro Load()
		{
			try
			{
				XmlSerializer aSerializer = new XmlSerializer(typeof(Macro));
				using (FileStream aStream = new FileStream(myFullPath, FileMode.Open, FileAccess.Read))
				{
					return (Macro)aSerializer.Deserialize(aStream);
				}
			}
			catch (Exception aEx)
			{
				System.Windows.Forms.MessageBox.Show(myParent,
					myFullPath + "\n" + aEx.Message,
					"NC-EAS(Y)",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				return null;
			}
		}
	}
}
