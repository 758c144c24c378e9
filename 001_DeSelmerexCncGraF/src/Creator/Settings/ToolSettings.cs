/*
 * Loads, saves and edits the tool list. Show opens the tool dialog and, once it closes, saves the
 * tools through the document. If the dialog reports a change, Show also refreshes the editor
 * extents and views. Save and Load move a ToolList to and from an XML file with XmlSerializer and
 * report errors through the parent's ShowOK. LoadFrom and SaveAs only open their dialogs, which do
 * the work.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Creator.Settings
{
	// The namespace Dialog.File (Creator.File) would hide System.IO.File here.
	using File = System.IO.File;
	/// <summary>
	/// Zusammenfassung für ToolSettings.
	/// </summary>
	public class ToolSettings
	{
		/// <summary>
		/// Taken from the parent once, in the constructor; if the parent later holds another
		/// document, this field keeps the old one.
		/// </summary>
		private De.Selmerex.CncGraF.Document.CncGraFDoc myDocument;
		private CncGraFApp myParent;

		/// <summary>
		/// Konstruktor der Toolsettings
		/// </summary>
		public ToolSettings(CncGraFApp aParent)
		{
			myDocument = aParent.Document;
			myParent = aParent;
		}

		public void Show()
		{
			// ShowDialog blocks until the dialog closes, so the save below runs afterwards whether
			// or not anything changed.
			CncGraF.Dialog.Settings.Tools.DlgTool dlgTool = new Dialog.Settings.Tools.DlgTool(myParent);
			dlgTool.ShowDialog();
			myDocument.SaveTools();
			// Only on a reported change are the vector and drill extents recomputed before the
			// editor redraw, and the 3D lines updated while keeping the user's zoom state.
			if(dlgTool.Change)
			{
				myDocument.CncEditor.GetVectors().UpdateMinMax();
				myDocument.CncEditor.GetDrills().UpdateMinMax();
				myDocument.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);

				myParent.Update3Dlines(De.Selmerex.GlView.GLView.ZommType.UserState);
			}		
		}

		public void Save(string aFullPath, ToolList aTools)
		{
			XmlTextWriter textWriter = null;
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(De.Selmerex.Utility.CNC.ToolList));
				// With a null encoding the writer produces UTF-8; the file at aFullPath is created
				// or overwritten.
				textWriter = new XmlTextWriter(aFullPath,null);
				textWriter.Formatting = Formatting.Indented;
				textWriter.IndentChar = ' ';
				serializer.Serialize(textWriter,aTools);
			}
			catch(SerializationException ex) 
			{
				// Only SerializationException is shown to the user; any other exception, for
				// example from opening the file, leaves the method after the finally block has
				// closed the writer.
				myParent.ShowOK("cncGraF_12",12,ex.Message,MessageBoxIcon.Error);
			}
			finally
			{
				if(textWriter != null)
				{
					textWriter.Close();
				}
			}
		}

		public ToolList Load(string aFullPath)
		{
			// Default result, a fresh ToolList(100), returned unchanged when the file does not
			// exist or reading fails.
			ToolList load = new ToolList(100);
			if(File.Exists(aFullPath))
			{
				XmlTextReader textReader = null;
				try
				{
					XmlSerializer serializer = new XmlSerializer(typeof(De.Selmerex.Utility.CNC.ToolList));
					textReader = new XmlTextReader(aFullPath);
					// With no resolver the reader fetches no external resources, such as a DTD,
					// that the file refers to.
					textReader.XmlResolver = null;
					load = serializer.Deserialize(textReader) as De.Selmerex.Utility.CNC.ToolList;
				}
				catch(Exception ex)
				{
					// Any exception keeps the default list; the message is shown and the reader is
					// still closed in finally.
					myParent.ShowOK("cncGraF_8",8,ex.Message,MessageBoxIcon.Error);
				}
				finally
				{
					if(textReader != null)
					{
						textReader.Close();
					}
				}
			}
			return load;
		}

		/// <summary>
		/// The actual loading happens inside the dialog, which gets the parent both as argument and
		/// as owner; SaveAs works the same way.
		/// </summary>
		public void LoadFrom()
		{
			Dialog.Settings.Tools.DlgToolsLoad dlg = new Dialog.Settings.Tools.DlgToolsLoad(myParent);
			dlg.ShowDialog(myParent);
		}

		public void SaveAs()
		{
			Dialog.Settings.Tools.DlgToolsSave dlg = new Dialog.Settings.Tools.DlgToolsSave(myParent);
			dlg.ShowDialog(myParent);
		}
	}
}
