namespace De.Selmerex.Utility.CNC
{
	using System.IO;
	using De.Selmerex.Utility.Formulary;

	/// <summary>
	/// Writes the polygons of a file reader as records of Polygon.Length bytes (Polygon.ToByteArray)
	/// into the temporary file that PolygonList.Init later reads back with PolygonReader.
	/// The file is created (emptied) with the first Write after construction or after Close.
	/// </summary>
	public class PolygonWriter
	{
		private string myFile;
		private FileStream myStream;
		private bool myIsWrited = false;
		private Polygon myLastPolygon = null;

		public PolygonWriter(string aFile)
		{
			myFile = aFile;
		}

		/// <summary>
		/// Schreibt das Polygon unverändert (mm).
		/// </summary>
		public void Write(Polygon aPolygon)
		{
			Write(aPolygon, false);
		}

		/// <summary>
		/// Schreibt das Polygon; mit aIsG70 (Angaben in Zoll) werden X, Y und Z in mm umgerechnet.
		/// Achsen, die noch den Wert Polygon.C_NotUsedValue tragen, bleiben unverändert.
		/// </summary>
		public void Write(Polygon aPolygon, bool aIsG70)
		{
			Polygon polygon = aPolygon;
			if (aIsG70)
			{
				polygon = aPolygon.Clone();
				if (polygon.X != Polygon.C_NotUsedValue)
					polygon.X *= MathEx.C_Inc;
				if (polygon.Y != Polygon.C_NotUsedValue)
					polygon.Y *= MathEx.C_Inc;
				if (polygon.Z != Polygon.C_NotUsedValue)
					polygon.Z *= MathEx.C_Inc;
			}

			if (myStream == null)
			{
				myStream = new FileStream(myFile, FileMode.Create, FileAccess.Write, FileShare.Read);
			}

			byte[] bytes = polygon.ToByteArray();
			myStream.Write(bytes, 0, bytes.Length);
			myLastPolygon = polygon.Clone();
			myIsWrited = true;
		}

		/// <summary>
		/// Schließt die Datei; der nächste Write beginnt eine neue Datei. Wurde seit dem letzten
		/// Close nichts geschrieben, wird die Datei leer angelegt, damit PolygonList.Init nicht liest,
		/// was ein früherer Nutzer der Temp-Datei (z. B. die Schrittdatei cnc.$$$) dort ließ.
		/// </summary>
		public void Close()
		{
			if (myStream != null)
				myStream.Close();
			else
				new FileStream(myFile, FileMode.Create, FileAccess.Write, FileShare.Read).Close();
			myStream = null;
			myIsWrited = false;
			myLastPolygon = null;
		}

		/// <summary>
		/// true, sobald seit dem letzten Close ein Polygon geschrieben wurde.
		/// </summary>
		public bool IsWrited
		{
			get { return myIsWrited; }
		}

		/// <summary>
		/// Das zuletzt geschriebene Polygon (wie geschrieben), null vor dem ersten Write.
		/// </summary>
		public Polygon LastPolygon
		{
			get { return myLastPolygon; }
		}
	}
}
