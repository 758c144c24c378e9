namespace De.Selmerex.Utility.CNC
{
	using System.IO;

	/// <summary>
	/// Reads the temporary file of polygon records (Polygon.Length bytes each) that a PolygonWriter wrote.
	/// </summary>
	public class PolygonReader
	{
		private string myFile;
		private FileStream myStream;

		public PolygonReader(string aFile)
		{
			myFile = aFile;
		}

		public void Open()
		{
			myStream = new FileStream(myFile, FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		public byte[] ReadToEnd()
		{
			byte[] bytes = new byte[myStream.Length - myStream.Position];
			int read = 0;
			while (read < bytes.Length)
			{
				int n = myStream.Read(bytes, read, bytes.Length - read);
				if (n == 0)
					break;
				read += n;
			}
			return bytes;
		}

		public void Close()
		{
			if (myStream != null)
				myStream.Close();
			myStream = null;
		}
	}
}
