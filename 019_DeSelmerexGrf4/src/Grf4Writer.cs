using System;
using System.Xml;
using System.Globalization;
using System.Text;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Grf4
{
	/// <summary>
	/// Klasse zum Speichern der Grf4-Datei.
	/// </summary>
	public class Grf4Writer : De.Selmerex.Utility.CNC.I_FileWriter
	{
		private const string Value_Autor = "Selmerex";
		private const string Value_Product = "cncGraF";
		private const string Value_Version = "1.0";
		
		private Grf4Data myGrfData;
		private XmlTextWriter myXmlTextWriter;
		
		private string myFullPath = "";
		
		private long myCurrent;
		private bool mySaved;
		private CultureInfo myCultureInfo = new CultureInfo("en-GB"); // Zahlenformat für XML-Datei immer im angelsächsischen Format ("1,000.00")
		private string myMessage = "";
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="aFile"></param>
		/// <param name="aGrfData"></param>
		public Grf4Writer(string aFile, Grf4Data aGrfData)
		{
			myFullPath = aFile;
			myGrfData = aGrfData;
		}
		
		/// <summary>
		/// Grf-Daten in Datei schreiben.
		/// </summary>
		public void Save()
		{
			if (myFullPath.Length > 0)
			{
				// Encoding.ASCII is used for the file, so any non-ASCII character in element text
				// is not stored faithfully; BinHex payloads and numbers are plain ASCII anyway.
				myXmlTextWriter = new XmlTextWriter(myFullPath, Encoding.ASCII);
				myXmlTextWriter.Formatting = Formatting.Indented;
				// Saved stays false on any exception, and Message then holds its text; with an
				// empty path nothing is written and Saved keeps its previous value.
				mySaved = false;
				try
				{
					this.Write();
					mySaved = true;
				}
				catch (Exception aEx)
				{
					myMessage = aEx.Message;
				}
				finally
				{
					myXmlTextWriter.Close();
				}
			}
		}
		
		/// <summary>
		/// Anzahl der geschriebenen Polygone.
		/// </summary>
		public long CurrentCount
		{
			get
			{
				return myCurrent;
			}
		}
		
		/// <summary>
		/// Anzahl der Polygone, die gespeichert werden sollen.
		/// </summary>
		public long MaxCount
		{
			get
			{
				return myGrfData.Vectors.GetCount() + myGrfData.Drills.GetCount() + myGrfData.RadiusCorrection.GetCount();
			}
		}
		
		// Schreiben des Kopfs
		private void WriteHeader()
		{
			myXmlTextWriter.WriteStartElement(C_GrfNode.Header);
				// Autoren
				myXmlTextWriter.WriteElementString(C_GrfNode.Autor, Value_Autor);
				// Produkt
				myXmlTextWriter.WriteElementString(C_GrfNode.Product, Value_Product);
				// Version
				myXmlTextWriter.WriteElementString(C_GrfNode.Version, Value_Version);
				
				// Nullpunkt des Teils
				myXmlTextWriter.WriteStartElement(C_GrfNode.ZeroPoint);
				// PointD4D is written as exactly 32 bytes (four doubles); the reader allocates the
				// same 32 bytes, so both sizes must change together.
				myXmlTextWriter.WriteBinHex(myGrfData.Zero.ToByteArray(), 0, 32);
				myXmlTextWriter.WriteEndElement();
				
				// Einheit
				myXmlTextWriter.WriteElementString(C_GrfNode.Unit, myGrfData.Unit.ToString(myCultureInfo));

				// Faktoren
				myXmlTextWriter.WriteStartElement(C_GrfNode.Factor);
				myXmlTextWriter.WriteBinHex(myGrfData.Factor.ToByteArray(), 0, 32);
				myXmlTextWriter.WriteEndElement();
				  
				// FaktorType
				myXmlTextWriter.WriteStartElement(C_GrfNode.FactorType);
				myXmlTextWriter.WriteValue(myGrfData.FactorType);
				myXmlTextWriter.WriteEndElement();

				// Offset
				myXmlTextWriter.WriteStartElement(C_GrfNode.Offset);
				// PointD3D takes 24 bytes (three doubles), matching the 24-byte buffer in the
				// reader.
				myXmlTextWriter.WriteBinHex(myGrfData.Offset.ToByteArray(), 0, 24);
				myXmlTextWriter.WriteEndElement();
				  
				// Gesamtzahl der Polygone
				myXmlTextWriter.WriteElementString(C_GrfNode.PolygonTotal, (myGrfData.Vectors.List.Count + myGrfData.Drills.List.Count + myGrfData.RadiusCorrection.List.Count).ToString(myCultureInfo));
			myXmlTextWriter.WriteEndElement();
		}
		
		/// <summary>
		/// Schreiben Grf-Daten im XML-Format.
		/// </summary>
		private void Write()
		{
			myXmlTextWriter.WriteStartDocument();
			
			// Wurzel
			myXmlTextWriter.WriteStartElement(C_GrfNode.Grf);

			// Element order matters to the reader: header first, then vectors, drills and radius
			// lists, each ending with G41G42Tools.
			WriteHeader();
			// Vektoren
			WritePolygonList(myGrfData.Vectors, C_GrfNode.VectorList, C_GrfNode.Vectors);
			// Bohrungen
			WritePolygonList(myGrfData.Drills, C_GrfNode.DrillList, C_GrfNode.Drills);
			// Korrekturvektoren
			WritePolygonList(myGrfData.RadiusCorrection, C_GrfNode.RadiusList, C_GrfNode.RadiusVectors);
			
			myXmlTextWriter.WriteEndElement();

			// Schließen
			myXmlTextWriter.Close();
		}
		
		/// <summary>
		/// Schreiben von PolygonList im XML-Format.
		/// </summary>
		/// <param name="aList"></param>
		/// <param name="aHeadNode"></param>
		/// <param name="aNode"></param>
		private void WritePolygonList(Utility.CNC.PolygonList aList, string aHeadNode, string aNode)
		{
			// Polygonliste
			myXmlTextWriter.WriteStartElement(aHeadNode);
			
			// Axis4InGrad
			myXmlTextWriter.WriteElementString(C_GrfNode.Axis4InGrad, aList.Axis4InGrad.ToString().ToLower());
			
			// Abweichung
			myXmlTextWriter.WriteElementString(C_GrfNode.DeviationAxis, ((int) aList.DeviationAxis).ToString());

			// DataFrom
			myXmlTextWriter.WriteElementString(C_GrfNode.DataFrom, ((int) aList.DataFrom).ToString());

			// Tools
			myXmlTextWriter.WriteStartElement(C_GrfNode.Tools);
			
			// Tool settings are written only when the list holds polygons, so an empty list
			// produces an empty Tools element.
			if (aList.List.Count > 0)
			{
				foreach (Utility.CNC.ToolProperty lToolProperty in aList.Tools.List)
				{
					myXmlTextWriter.WriteStartElement(C_GrfNode.ToolProperty);
					// Each tool setting is a fixed 108-byte block; the reader reads 108 bytes per
					// ToolProperty element and keeps at most 100 of them.
					myXmlTextWriter.WriteBinHex(lToolProperty.ToByteArray(), 0, 108);
					myXmlTextWriter.WriteEndElement();
				}
			}
			
			myXmlTextWriter.WriteEndElement();
		
			// Polygone
			WriteList(aList, aNode);
			
			// Aktive Tools
			myXmlTextWriter.WriteStartElement(C_GrfNode.ActiveTools);
			foreach (Utility.CNC.Txx lTxx in aList.ActiveTools)
			{
				myXmlTextWriter.WriteElementString(C_GrfNode.T, lTxx.T.ToString());
			}
			myXmlTextWriter.WriteEndElement();
		
			// G41G42Tools
			myXmlTextWriter.WriteStartElement(C_GrfNode.G41G42Tools);
			foreach (Utility.CNC.Txx lTxx in aList.G41G42Tools)
			{
				myXmlTextWriter.WriteElementString(C_GrfNode.T, lTxx.T.ToString());
			}
			myXmlTextWriter.WriteEndElement();
		
			// Closes the list element; G41G42Tools must stay last because the reader stops reading
			// the list there.
			myXmlTextWriter.WriteEndElement();
		}
		
		/// <summary>
		/// Schreiben Polygonliste im XML-Format.
		/// </summary>
		/// <param name="aList"></param>
		/// <param name="aNode"></param>
		private void WriteList(Utility.CNC.PolygonList aList, string aNode)
		{
			// Anzahl der Polygone
			myXmlTextWriter.WriteElementString(C_GrfNode.PolygonCount, aList.List.Count.ToString());

			// Polygone
			myXmlTextWriter.WriteStartElement(aNode);
			foreach (byte[] lPolygon in aList.List)
			{
				// Einzelne Daten des Polygons
				myXmlTextWriter.WriteStartElement(C_GrfNode.Polygon);
				// Polygons are written at their full length, but the reader always reads back 37
				// bytes each, so a polygon of any other size does not round-trip.
				myXmlTextWriter.WriteBinHex(lPolygon, 0, lPolygon.Length);
				myXmlTextWriter.WriteEndElement();
				// Counts written polygons across all three lists so CurrentCount can be compared
				// with MaxCount for progress.
				myCurrent++;
			}
			myXmlTextWriter.WriteEndElement();
		}
		
		/// <summary>
		/// Meldung, falls Speichern nicht geklappt hat.
		/// </summary>
		public string Message
		{
			get
			{
				return myMessage;
			}
		}
		
		/// <summary>
		/// Meldung, ob Datei gespeichert wurde.
		/// </summary>
		public bool Saved
		{
			get
			{
				return mySaved;
			}
		}
	}
}
