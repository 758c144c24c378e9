using System.IO;
using De.Selmerex.Utility.Formulary;
using System.Windows.Forms;
using System.Globalization;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Area.Export
{
	/// <summary>
	/// DXF publishing Class
	/// </summary>
	public class DXFPublisher:I_ScanPublisher
	{
		/// <summary>
		/// Program name for messages.
		/// </summary>
		private const string C_CncName="NC-EAS(Y)";
		/// <summary>
		/// DXF Stream strtingw Class
		/// </summary>
		private StreamWriter myStreamWriter;

		/// <summary>
		/// A fixed culture keeps a dot as the decimal sign in the file whatever the system language
		/// is.
		/// </summary>
		private CultureInfo myCultureInfo=new CultureInfo("en-GB");

		private CncGraFApp myParent;

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="aParent">Mein frame</param>
		public DXFPublisher(CncGraFApp aParent)
		{
			myParent=aParent;
		}
		/// <summary>
		/// Save the DXF out file.
		/// </summary>
		/// <param name="aFileName">DXF file.</param>
		/// <param name="aScanData">Scan data class.</param>
		public void Save(string aFileName,ScanData aScanData)
		{
			De.Selmerex.CncGraF.Dialog.File.DlgScanToDxf hDlg=new De.Selmerex.CncGraF.Dialog.File.DlgScanToDxf();
			hDlg.OutputVectors=myParent.Document.Settings.Export.DxfVectors;
			hDlg.Face3D=myParent.Document.Settings.Export.Face3D;
			DialogResult hDialogResult=hDlg.ShowDialog(myParent);
			if(hDialogResult==DialogResult.OK)
			{
				// The chosen options are stored only when the dialog is confirmed, so Cancel keeps
				// the earlier settings.
				myParent.Document.Settings.Export.DxfVectors=hDlg.OutputVectors;
				myParent.Document.Settings.Export.Face3D=hDlg.Face3D;
				try
				{
					CreateString(aFileName,aScanData);
				}
				catch(IOException err)
				{
					MessageBox.Show(myParent,err.Message,C_CncName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Save the DXF out file.
		/// </summary>
		/// <param name="aFileName">DXF file.</param>
		/// <param name="aScanData">Scan data class.</param>
		private void CreateString(string aFileName,ScanData aScanData)
		{
			myStreamWriter=new StreamWriter(aFileName,false);
			// Each entity string starts after a "0" group code; the header and every entity end
			// with one so the next can follow.
			myStreamWriter.Write("0\nSECTION\n  2\nENTITIES\n  0");
			if(aScanData.ScanList.Count>0)
			{
				if(myParent.Document.Settings.Export.Face3D)
				{
					Set3DFace(aScanData);
				}
				if(myParent.Document.Settings.Export.DxfVectors)
				{
					for(int i=0;i<aScanData.ScanList.Count;i++)
					{
						// Lines join only neighbours in the same scan row, so no line links the
						// end of one row to the start of the next.
						if(i+1<aScanData.ScanList.Count&&((ScanPoint)aScanData.ScanList[i]).Y==((ScanPoint)aScanData.ScanList[i+1]).Y)
						{
							SetLine((ScanPoint)aScanData.ScanList[i],(ScanPoint)aScanData.ScanList[i+1]);
						}
					}
				}
				else
				{
					for(int i=0;i<aScanData.ScanList.Count;i++)
					{
						SetPoint((ScanPoint)aScanData.ScanList[i]);
					}
				}
			}
			myStreamWriter.Write("\nENDSEC\n  0\nEOF");
			myStreamWriter.Close();
		}
		/// <summary>
		/// Write a pointing
		/// </summary>
		/// <param name="aPoint">Point class.</param>
		private void SetPoint(ScanPoint aPoint)
		{
			string hString="\nPOINT\n   8\nLAYER1\n  10\n"
				+aPoint.X.ToString(myCultureInfo)+"\n  20\n"
				+aPoint.Y.ToString(myCultureInfo)+"\n  30\n"
				+aPoint.Z.ToString(myCultureInfo)+"\n   0";				
			myStreamWriter.Write(hString);
		}
		/// <summary>
		/// Write 3D Face
		/// </summary>
		/// <param name="aScanData">Scan data class.</param>
		private void Set3DFace(ScanData aScanData)
		{
			// The face covers the whole scan area at the first point's height, its corner at that
			// point less the border.
			PointD aZero=new PointD(((ScanPoint)aScanData.ScanList[0]).X-aScanData.ScanSettings.BorderX,
				((ScanPoint)aScanData.ScanList[0]).Y-aScanData.ScanSettings.BorderY);
			string hString="\n3DFACE\n   8\nLAYER1\n  10\n"
				+aZero.X.ToString(myCultureInfo)+"\n  20\n"
				+aZero.Y.ToString(myCultureInfo)+"\n  30\n"
				+((ScanPoint)aScanData.ScanList[0]).Z.ToString(myCultureInfo)+"\n  11\n"
				+((float)(aZero.X+aScanData.ScanSettings.AreaX)).ToString(myCultureInfo)+"\n  21\n"
				+aZero.Y.ToString(myCultureInfo)+"\n  31\n"
				+((ScanPoint)aScanData.ScanList[0]).Z.ToString(myCultureInfo)+"\n  12\n"
				+((float)(aZero.X+aScanData.ScanSettings.AreaX)).ToString(myCultureInfo)+"\n  22\n"
				+((float)(aZero.Y+aScanData.ScanSettings.AreaY)).ToString(myCultureInfo)+"\n  32\n"
				+((ScanPoint)aScanData.ScanList[0]).Z.ToString(myCultureInfo)+"\n  13\n"
				+aZero.X.ToString(myCultureInfo)+"\n  23\n"
				+((float)(aZero.Y+aScanData.ScanSettings.AreaY)).ToString(myCultureInfo)+"\n  33\n"
				+((ScanPoint)aScanData.ScanList[0]).Z.ToString(myCultureInfo)+"\n   0";
			myStreamWriter.Write(hString);
		}
		/// <summary>
		/// Write one line
		/// </summary>
		/// <param name="aFirst">First point</param>
		/// <param name="aLast">Last point</param>
		private void SetLine(ScanPoint aFirst,ScanPoint aLast)
		{
			string hString="\nLINE\n   8\nLAYER1\n  10\n"
				+aFirst.X.ToString(myCultureInfo)+"\n  20\n"
				+aFirst.Y.ToString(myCultureInfo)+"\n  30\n"
				+aFirst.Z.ToString(myCultureInfo)+"\n  11\n"
				+aLast.X.ToString(myCultureInfo)+"\n  21\n"
				+aLast.Y.ToString(myCultureInfo)+"\n  31\n"
				+aLast.Z.ToString(myCultureInfo)+"\n   0";				
			myStreamWriter.Write(hString);
		}
	}
	/// <summary>
	/// Din publishing Class.
	/// </summary>
	public class DinPublisher:I_ScanPublisher
	{
		/// <summary>
		/// Program name for messages and file header.
		/// </summary>
		private const string C_CncName="NC-EAS(Y)";

		private CncGraFApp myParent;

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="aParent">Mein frame</param>
		public DinPublisher(CncGraFApp aParent)
		{
			myParent=aParent;
		}
		/// <summary>
		/// Save the Din out file.
		/// </summary>
		/// <param name="aFileName">Din file.</param>
		/// <param name="aScanData">Scan data class.</param>
		public void Save(string aFileName,ScanData aScanData)
		{
			De.Selmerex.CncGraF.Dialog.File.DlgScanToDin hDlg=new De.Selmerex.CncGraF.Dialog.File.DlgScanToDin();
			hDlg.FlightHeight=myParent.Document.Settings.Export.DinFlightHeight;
			hDlg.Vectors=myParent.Document.Settings.Export.DinVectors;
			DialogResult hDialogResult=hDlg.ShowDialog(myParent);
			if(hDialogResult==DialogResult.OK)
			{
				myParent.Document.Settings.Export.DinFlightHeight=hDlg.FlightHeight;
				myParent.Document.Settings.Export.DinVectors=hDlg.Vectors;
				try
				{
					Create(aFileName,aScanData);
				}
				catch(IOException err)
				{
					MessageBox.Show(myParent,err.Message,C_CncName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Save the Din out file.
		/// </summary>
		/// <param name="aFileName">Din file.</param>
		/// <param name="aScanData">Scan data class.</param>
		private void Create(string aFileName,ScanData aScanData)
		{
			if(myParent.Document.Settings.Export.DinVectors)
			{
				CreateLines(aFileName,aScanData);
			}
			else
			{
				CreatePoints(aFileName,aScanData);
			}
		}
		/// <summary>
		/// Save the Din out file.
		/// </summary>
		/// <param name="aFileName">Din file.</param>
		/// <param name="aScanData">Scan data class.</param>
		private void CreateLines(string aFileName,ScanData aScanData)
		{
			CultureInfo  ci=new CultureInfo("en-GB");
			double hFlightHeight=SearchHeight(aScanData);
			int hNumber=10;
			string hString="";
			StreamWriter hStreamWriter=null;
			try
			{
				hStreamWriter=new StreamWriter(aFileName,false);
				hStreamWriter.Write("("+C_CncName.ToString()+" NC SCAN FILE)\n");
				// Starting at DivX+1 makes the first point open a new row, with a lift, move over
				// and plunge.
				int hY=aScanData.ScanSettings.DivX+1;
				for(int i=0;i<aScanData.ScanList.Count;i++)
				{
					// Rows here are counted with DivX+1 points; each new row starts with a rapid
					// lift to the flight height.
					if(hY==aScanData.ScanSettings.DivX+1)
					{
						// Blocks are numbered in steps of 10; T1 is added only on the very first
						// block.
						hString="N"+hNumber.ToString()+" G00 Z"+hFlightHeight.ToString(ci);
						if(i==0)
						{
							hString+=" T1";
						}
						hString+="\n";
						hNumber+=10;
						hString+="N"+hNumber.ToString()+" X"+((ScanPoint)aScanData.ScanList[i]).X.ToString(ci)
							+" Y"+((ScanPoint)aScanData.ScanList[i]).Y.ToString(ci)+"\n";
						hNumber+=10;
						hString+="N"+hNumber.ToString()+" G01 Z"+((ScanPoint)aScanData.ScanList[i]).Z.ToString(ci)+"\n";
						hY=0;
					}
					else
					{
						hString="N"+hNumber.ToString()
							+" X"+((ScanPoint)aScanData.ScanList[i]).X.ToString(ci)
							+" Y"+((ScanPoint)aScanData.ScanList[i]).Y.ToString(ci)
							+" Z"+((ScanPoint)aScanData.ScanList[i]).Z.ToString(ci);
						hString+="\n";
					}
					hStreamWriter.Write(hString);
					hNumber+=10;
					hY++;
				}
				hStreamWriter.Write("N"+hNumber.ToString()+" M30");

			}
			catch(IOException err)
			{
				throw(err);
			}
			finally
			{
				if(hStreamWriter!=null)
				{
					hStreamWriter.Close();
				}
			}
		}
		/// <summary>
		/// Save the Din out file.
		/// </summary>
		/// <param name="aFileName">Din file.</param>
		/// <param name="aScanData">Scan data class.</param>
		private void CreatePoints(string aFileName,ScanData aScanData)
		{
			CultureInfo  ci=new CultureInfo("en-GB");
			double hFlightHeight=SearchHeight(aScanData);
			int hNumber=10;
			string hString="";
			StreamWriter hStreamWriter=null;
			try
			{
				hStreamWriter=new StreamWriter(aFileName,false);
				hStreamWriter.Write("("+C_CncName.ToString()+" NC SCAN FILE)\n");
				for(int i=0;i<aScanData.ScanList.Count;i++)
				{
					// Every point gets its own lift, move and plunge, so the tool never drags
					// between points.
					hString="N"+hNumber.ToString()+" G00 Z"+hFlightHeight.ToString(ci);
					if(i==0)
					{
						hString+=" T1";
					}
					hString+="\n";
					hNumber+=10;
					hString+="N"+hNumber.ToString()+" X"+((ScanPoint)aScanData.ScanList[i]).X.ToString(ci)
						+" Y"+((ScanPoint)aScanData.ScanList[i]).Y.ToString(ci)+"\n";
					hNumber+=10;
					hString+="N"+hNumber.ToString()+" G01 Z"+((ScanPoint)aScanData.ScanList[i]).Z.ToString(ci)+"\n";
					hStreamWriter.Write(hString);
					hNumber+=10;
				}
				hStreamWriter.Write("N"+hNumber.ToString()+" M30");

			}
			catch(IOException err)
			{
				throw(err);
			}
			finally
			{
				if(hStreamWriter!=null)
				{
					hStreamWriter.Close();
				}
			}
		}
		/// <summary>
		/// Search the height of all points.
		/// </summary>
		/// <param name="aScanData">Scan data class.</param>
		/// <returns>Highest point plus flight height.</returns>
		private double SearchHeight(ScanData aScanData)
		{
			double hResult=0;
			for(int i=0;i<aScanData.ScanList.Count;i++)
			{
				if(i==0)
				{
					hResult=((ScanPoint)aScanData.ScanList[0]).Z;
				}
				else
				{
					if(hResult<((ScanPoint)aScanData.ScanList[i]).Z)
					{
						hResult=((ScanPoint)aScanData.ScanList[i]).Z;
					}
				}
			}
			// Throws a FormatException when the stored flight height is not a number; this is
			// outside the IOException caught by Save.
			return hResult+float.Parse(myParent.Document.Settings.Export.DinFlightHeight);
		}
	}
}
