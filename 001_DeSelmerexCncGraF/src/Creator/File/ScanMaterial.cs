/*
 * Drives a material scan from the scan dialog through to a saved result, and saves and loads scan
 * data. Create shows the scan dialog, copies its values into the document and wires a fresh
 * Location and ScanArea to this class's handlers; answering Yes then moves to scan zero. When that
 * move reports C_READY, the scan area is registered with RunTime and started. When the scan
 * reports C_READY, its result becomes the document's ScanData, its deviation is shown and it is
 * written as XML to scan.xml in the current directory. Save and Load let the user export ScanData
 * in one of four formats or read a .scan XML file back.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using De.Selmerex.CncGraF.Dialog.Move;
using De.Selmerex.Editor.View;
using De.Selmerex.CncGraF.SMC4D.Scan.Area;
using De.Selmerex.CncGraF.SMC4D.Scan.Area.Export;
using De.Selmerex.CncGraF.SMC4D.Positions;

namespace De.Selmerex.CncGraF.Creator.File
{
	/// <summary>
	/// Material scannen
	/// </summary>
	public class ScanMaterial
	{
		/// <summary>
		/// The four format codes equal the 1-based FilterIndex of the entries in the save dialog's
		/// filter string, in the same order, so the chosen index can be passed straight to the
		/// private Save.
		/// </summary>
		private const int C_ScanFile  = 1;
		private const int C_DXFFile   = 2;
		private const int C_DinFile   = 3;
		private const int C_TxtFile   = 4;
		private Document.CncGraFDoc myDocument;
		private CncGraFApp myParent;
		/// <summary>
		/// myScanArea and myLocation stay null until InitEvents runs, so MoveScanZero in Create
		/// depends on the OK/Yes branch having run first.
		/// </summary>
		private ScanArea myScanArea;
		private Location myLocation;
		/// <param name="aParent"></param>
		public ScanMaterial(CncGraFApp aParent)
		{
			myDocument = aParent.Document;
			myParent   = aParent;
		}
		#region private
		private void InitEvents()
		{
			// Each Create that ends in OK or Yes replaces both objects, so the handlers below act
			// on the most recently created pair.
			myLocation = new Location(myParent, false, true);
			myLocation.OnStatusEventHandler +=new Location.StatusEventHandler(OnLocationEventHandler);
			myScanArea = new ScanArea(myParent);
			myScanArea.OnStatusEventHandler +=new ScanArea.StatusEventHandler(OnStatusEventHandler);
		}

		/// <summary>
		/// Only the end of the move to scan zero (C_READY) starts the scan, and RunTime gets the scan
		/// area before Start.
		/// Every other location status turns motor power off and ends the run time.
		/// </summary>
		private void OnLocationEventHandler(object source, Events.StatusEventArgs e)
		{
			if (e.Status == Events.StatusEventArgs.C_READY)
			{// Scanen
				myDocument.RunTime.Set(myScanArea);
				myScanArea.Start();
				return;
			}
			myLocation.SetMotorPowerOff();
			myDocument.RunTime.Kill();
		}

		private void OnStatusEventHandler(object source, Events.StatusEventArgs e)
		{
			// RunTime.Kill runs after the switch whatever the status, so a finished scan, a status
			// of -1 and a failed scan all end the run time; -1 alone shows no message.
			switch (e.Status)
			{
				case Events.StatusEventArgs.C_READY:		
					myDocument.ScanData = myScanArea.GetResult();
					ShowDeviation();
					try
					{
						// The automatic copy always uses the XML scan format and the fixed name
						// scan.xml, overwriting an earlier one; a write error is only reported and
						// does not prevent RunTime.Kill.
						Save(myDocument.CurrentDirectory + @"\scan.xml", C_ScanFile);
					}
					catch (Exception ex)
					{
						myParent.ShowOK("cncGraF_19", 19, new string[2] {myDocument.CurrentDirectory + @"\scan.xml", ex.Message}, MessageBoxIcon.Error);
					}
					break;

				case (-1):		
					break;

				default:
					// The message key is built from the status number, e.g. status 5 gives
					// "stepcontrol_5".
					myParent.ShowOK("stepcontrol_"+ e.Status.ToString(), e.Status, MessageBoxIcon.Error);	// Scan() beendet
					break;
			}
			myDocument.RunTime.Kill();
		}
		#endregion
		/// <summary>
		/// Öffnet ein Meldungsfenster mit der durchschnittlichen Kalliberlänge
		/// </summary>
		public void ShowDeviation()
		{
			// With no scan data or fewer than four scan points nothing is shown.
			if (myDocument.ScanData != null && myDocument.ScanData.ScanList.Count >= 4)
			{
				ScanDeviation scanDeviation = new ScanDeviation(myDocument.ScanData);
				myParent.ShowOK("cncGraF_27", 27, "", scanDeviation.GetDeviation().ToString(), MessageBoxIcon.Asterisk);	
			}
		}
		/// <summary>
		/// Erstelle ein Scan
		/// </summary>
		public void Create()
		{
			DlgScan dlgScan = new DlgScan(myParent);
			myDocument.Dialog.UpdateToDlgScan(dlgScan);
			DialogResult dlgResult = dlgScan.ShowDialog();

			// OK and Yes both take over the dialog values and prepare the events, but only Yes
			// starts the move, so OK stores the settings without scanning.
			if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Yes)
			{// OnClick From Btn_Scan
				myDocument.Dialog.UpdateFromDlgScan(dlgScan);
				myDocument.CncEditor.View.Draw(Drawing.Redraw);
				InitEvents();
			}
			if (dlgResult == DialogResult.Yes)
			{// OnClick From Btn_Scan
				myDocument.RunTime.AfterEndDialogStatusDefault = false;
				myLocation.MoveScanZero();
			}
		}
		/// <summary>
		/// Speichert die Scan-Daten
		/// </summary>
		#region public Save
		public void Save()
		{
			// Without any scan point the user gets a message and no file dialog opens.
			if (myDocument.ScanData == null || myDocument.ScanData.ScanList.Count == 0)
			{
				myParent.ShowOK("cncGraF_75", 75, MessageBoxIcon.Asterisk);
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.AddExtension = true;
			saveFileDialog.Filter = "Scan data (*.scan)|*.scan"+
																"|DXF (*.dxf)|*.dxf"+
                                "|Din66025 (*.nc)|*.nc"+												
                                "|Textdatei (*.txt)|*.txt";
            
			DialogResult dlgResult = saveFileDialog.ShowDialog(myParent);

			if (dlgResult == DialogResult.OK && myDocument.ScanData != null)
			{
				try
				{
					// FilterIndex is 1-based: picking "DXF (*.dxf)" gives 2, which matches
					// C_DXFFile. Exceptions from any of the writers are caught here and shown with
					// the file name.
					Save(saveFileDialog.FileName, saveFileDialog.FilterIndex);	
				}
				catch (Exception ex)
				{
					myParent.ShowOK("cncGraF_19", 19, new string[2] {saveFileDialog.FileName, ex.Message}, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Laded eine ScanDatei
		/// </summary>
		public void Load()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();

			if (myParent.Document.Settings.BaseDirectory.Use && Directory.Exists(myParent.Document.Settings.BaseDirectory.Directory))
			{
				openFileDialog.InitialDirectory = myParent.Document.Settings.BaseDirectory.Directory;
			}
            
			openFileDialog.Multiselect = false;
			openFileDialog.CheckFileExists = true;
			// Only .scan files are offered, since Load(string) reads the XML scan format only.
			openFileDialog.Filter = "Scan data (*.scan)|*.scan";

			DialogResult dlgResult = openFileDialog.ShowDialog(myParent);

			if (dlgResult == DialogResult.OK)
			{
				Load(openFileDialog.FileName);
			}
		}
		/// <summary>
		/// Laden aus aFullPath
		/// </summary>
		/// <param name="aFullPath"></param>
		public void Load(string aFullPath)
		{
			XmlTextReader xmlTextReader	= null;
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(ScanData));	
				xmlTextReader	= new XmlTextReader(aFullPath);		
				// With Prohibit the reader throws on any DTD; like every other failure in this
				// block it ends in the error message, and the finally block closes the file.
				xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
				ScanData scanData = xmlSerializer.Deserialize(xmlTextReader) as ScanData;

				myDocument.ScanData = scanData;
				// The editor takes the scan settings stored in the loaded file, so the redraw uses
				// those settings.
				myDocument.CncEditor.Settings.ScanSettings = myDocument.ScanData.ScanSettings;
				myDocument.CncEditor.View.Draw(Drawing.Redraw);
				myParent.ShowOK("cncGraF_66", 66, Path.GetFileName(aFullPath), MessageBoxIcon.Asterisk);		
			}
			catch (Exception ex)
			{
				myParent.ShowOK("cncGraF_15", 15, new string[2] {aFullPath, ex.Message}, MessageBoxIcon.Error);
			}
			finally
			{
				if (xmlTextReader != null)
				{
					xmlTextReader.Close();
				}
			}
		}
		/// <summary>
		/// Die Scandaten unter aFullPath im Format aFilter speichern.
		/// </summary>
		/// <param name="aFullPath"></param>
		/// <param name="aFilter"></param>
		private void Save(string aFullPath, int aFilter)
		{
			// An index outside 1 to 4 writes nothing and raises no error.
			switch (aFilter)
			{
				case C_ScanFile:
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(ScanData));	
					// With a null encoding XmlTextWriter writes UTF-8; the file is created or
					// overwritten.
					XmlTextWriter xmlTextWriter = new XmlTextWriter(aFullPath,null);
					xmlTextWriter.Formatting = Formatting.Indented;
					xmlSerializer.Serialize(xmlTextWriter, myDocument.ScanData);
					xmlTextWriter.Close();
					break;												

				case C_DXFFile:  
					DXFPublisher dxfPublisher = new DXFPublisher(myParent);
					dxfPublisher.Save(aFullPath, myDocument.ScanData);
					break;

				case C_DinFile:  
					DinPublisher dinPublisher = new DinPublisher(myParent);
					dinPublisher.Save(aFullPath, myDocument.ScanData);
					break;

				case C_TxtFile:  	
					TextPublisher txtPublisher = new TextPublisher();
					txtPublisher.Save(aFullPath, myDocument.ScanData);
					break;
				default:
					break;
			}
		}
		#endregion
	}
}
