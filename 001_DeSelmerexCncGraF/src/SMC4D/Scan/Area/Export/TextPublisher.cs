/*
 * Writes scan points to a plain text file, replacing any file already at that path.
 */
using System.IO;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Area.Export
{
	/// <summary>
	/// Speichert Scan-Daten als Textdatei
	/// </summary>
	public class TextPublisher : I_ScanPublisher
	{
		public TextPublisher()
		{
		}
		/// <summary>
		/// Die Scandaten im eingestellten Datenformat speichern
		/// </summary>
		/// <param name="aFileName"></param>
		public void Save(string aFileName, ScanData aScanData)
		{
			try
			{
				StreamWriter streamWriter = new StreamWriter(aFileName,false);
				streamWriter.Write(CreateString(aScanData));
				streamWriter.Close();
			}
			catch (IOException ex)
			{
				throw ex;
			}
		}
		#region private
		/// <summary>
		/// Each point appends " X x Y y Z z", and a newline follows after every DivX + 1 points, so
		/// with DivX 3 each line holds four points. An empty list gives an empty file.
		/// </summary>
		private string CreateString(ScanData aScanData)
		{
			int Counter = 0;
			string tmp = "";
			for (int i = 0; i < aScanData.ScanList.Count; i++)
			{
				tmp = tmp + " X " + ((ScanPoint)aScanData.ScanList[i]).X.ToString();
				tmp = tmp + " Y " + ((ScanPoint)aScanData.ScanList[i]).Y.ToString();
				tmp = tmp + " Z " + ((ScanPoint)aScanData.ScanList[i]).Z.ToString();
				Counter ++;
				if (Counter >= aScanData.ScanSettings.DivX + 1)
				{
					tmp = tmp + "\n";
					Counter = 0;
				}
			}
			return tmp;
		}
		#endregion
	}
}
