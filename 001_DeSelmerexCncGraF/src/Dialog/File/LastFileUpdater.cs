using System;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Dialog
{
	/// <summary>
	/// Keeps the list of the last files (Settings.LastFile, saved with the settings) and the eight
	/// entries "Datei | 1..8" of the main window: the document's file goes to the top of the list,
	/// once, and the menu shows the list.
	/// </summary>
	public class LastFileUpdater
	{
		/// <summary>
		/// The file menu has eight entries.
		/// </summary>
		private const int C_MaxFiles = 8;

		private CncGraFApp myParent;

		public LastFileUpdater(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		/// <summary>
		/// With a file loaded or saved, it becomes entry 1 and an older entry of the same path is
		/// dropped; the ninth entry falls off. Then the menu entries are filled; those without a
		/// file, and the separator of an empty list, are hidden.
		/// </summary>
		public void Update()
		{
			GeneralSettings aSettings = myParent.Document.Settings;
			string aFullPath = myParent.Document.FullPath;

			if (aFullPath.Length > 0)
			{
				for (int i = aSettings.LastFile.Count - 1; i >= 0; i--)
				{
					if (string.Equals(((LastFileInfo)aSettings.LastFile[i]).FullPath, aFullPath, StringComparison.OrdinalIgnoreCase))
					{
						aSettings.LastFile.RemoveAt(i);
					}
				}
				aSettings.LastFile.Insert(0, new LastFileInfo(aFullPath, myParent.Document.FileType));
				while (aSettings.LastFile.Count > C_MaxFiles)
				{
					aSettings.LastFile.RemoveAt(aSettings.LastFile.Count - 1);
				}
			}

			ToolStripMenuItem[] aItems = new ToolStripMenuItem[] { myParent.ItemLastFile1, myParent.ItemLastFile2, myParent.ItemLastFile3, myParent.ItemLastFile4,
				myParent.ItemLastFile5, myParent.ItemLastFile6, myParent.ItemLastFile7, myParent.ItemLastFile8 };
			for (int i = 0; i < aItems.Length; i++)
			{
				if (i < aSettings.LastFile.Count)
				{
					LastFileInfo aInfo = (LastFileInfo)aSettings.LastFile[i];
					aItems[i].Text = "&" + (i + 1).ToString() + " " + aInfo.FileName;
					aItems[i].ToolTipText = aInfo.FullPath;
					aItems[i].Visible = true;
				}
				else
				{
					aItems[i].Text = "";
					aItems[i].Visible = false;
				}
			}
			myParent.MenuItemLastFileSeparator.Visible = aSettings.LastFile.Count > 0;
		}
	}
}
