/*
 * Records a file path and its type string; the parameterless constructor leaves both null.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Zusammenfassung für LastFileInfo.
	/// </summary>
	[Serializable]
	public class LastFileInfo
	{
		private string myFullPath;
		private string myFileType;


		public LastFileInfo()
		{
		}

		public LastFileInfo(string aFullPath,string aFileType)
		{
			myFullPath=aFullPath;
			myFileType=aFileType;
		}

		public string FullPath
		{
			get
			{
				return myFullPath;
			}
			set
			{
				myFullPath=value;
			}
		}

		/// <summary>
		/// Derived on each read from FullPath with Path.GetFileName, so it has no setter;
		/// jobs\part.nc gives part.nc.
		/// </summary>
		public string FileName
		{
			get
			{
				return System.IO.Path.GetFileName(myFullPath);
			}
		}

		public string FileType
		{
			get
			{
				return myFileType;
			}
			set
			{
				myFileType=value;
			}
		}
	}
}
