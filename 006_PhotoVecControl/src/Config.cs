using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace PhotoVecControl
{
	/// <summary>
	/// The PhotoVec settings kept in photovec.cfg, as XML: the background colour, whether white
	/// lies at the bottom, the layers (depth, line spacing and tool number per layer, in one flat
	/// list), the last depth and layer count, brightness and contrast, the picture and the
	/// pictures opened last.
	/// </summary>
	public class Config
	{
		/// <summary>How many pictures the list of last files keeps.</summary>
		public const int C_LastFilesMax = 10;

		private int myBackColor = System.Drawing.Color.White.ToArgb();
		private bool myWhiteDown = false;
		private ArrayList myLayersList = new ArrayList();
		private decimal myMaxTiefe = 1;
		private int myLayerAnz = 0;
		private int myBrightness = 0;
		private int myContrast = 1;
		private string mySourceBmpFileName = "";
		private ArrayList myLastFiles = new ArrayList();

		public int BackColor { get { return myBackColor; } set { myBackColor = value; } }

		public bool WhiteDown { get { return myWhiteDown; } set { myWhiteDown = value; } }

		/// <summary>Depth (float), line spacing (float) and tool number (int) of each layer.</summary>
		[XmlArrayItem(typeof(float)), XmlArrayItem(typeof(int))]
		public ArrayList LayersList { get { return myLayersList; } set { myLayersList = value; } }

		public decimal MaxTiefe { get { return myMaxTiefe; } set { myMaxTiefe = value; } }

		public int LayerAnz { get { return myLayerAnz; } set { myLayerAnz = value; } }

		public int Brightness { get { return myBrightness; } set { myBrightness = value; } }

		public int Contrast { get { return myContrast; } set { myContrast = value; } }

		/// <summary>The picture worked on; setting it puts it first in the last files.</summary>
		public string SourceBmpFileName
		{
			get { return mySourceBmpFileName; }
			set
			{
				mySourceBmpFileName = value;
				if (value == null || value.Length == 0)
					return;
				myLastFiles.Remove(value);
				myLastFiles.Insert(0, value);
				while (myLastFiles.Count > C_LastFilesMax)
					myLastFiles.RemoveAt(myLastFiles.Count - 1);
			}
		}

		/// <summary>The pictures opened last, the latest first.</summary>
		[XmlArrayItem(typeof(string))]
		public ArrayList LastFiles { get { return myLastFiles; } set { myLastFiles = value; } }

		/// <summary>
		/// Reads aFile into aConfig; false, with aConfig as it is, when the file is missing or
		/// unreadable.
		/// </summary>
		public bool Load(string aFile, ref Config aConfig)
		{
			if (!File.Exists(aFile))
				return false;
			try
			{
				using (FileStream fs = new FileStream(aFile, FileMode.Open, FileAccess.Read))
				{
					aConfig = (Config)new XmlSerializer(typeof(Config)).Deserialize(fs);
				}
				return true;
			}
			catch (InvalidOperationException)
			{
				return false;
			}
		}

		public void Save(string aFile)
		{
			using (FileStream fs = new FileStream(aFile, FileMode.Create, FileAccess.Write))
			{
				new XmlSerializer(typeof(Config)).Serialize(fs, this);
			}
		}

		/// <summary>
		/// Fills aList with the last files that still exist, the latest first.
		/// </summary>
		public void prepareLastFiles(ref ArrayList aList)
		{
			aList.Clear();
			foreach (string file in myLastFiles)
			{
				if (File.Exists(file))
					aList.Add(file);
			}
		}
	}
}
