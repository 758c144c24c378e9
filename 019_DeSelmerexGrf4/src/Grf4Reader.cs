/*
 * Loads a GRF4 XML file into a Grf4Data and checks whether a file is one. IsThis and Create each
 * open their own XmlTextReader on the path, run one pass (CheckFile or Read) and close it. All
 * helpers advance that one shared reader, so each returns with the cursor wherever it stopped.
 * Read dispatches on element names: header values are decoded from BinHex or numbers, and each
 * list element goes to ReadPolygonList, which calls ReadTools, ReadPolygons and ReadTxx in turn.
 * Grf4Data stays null until Create has run; CurrentCount and MaxCount report progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using System.Xml;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Help;

namespace De.Selmerex.Grf4
{
	
	/// <summary>
	/// Klasse zum Lesen der Grf4-Datei.
	/// </summary>
	public class Grf4Reader : De.Selmerex.Utility.CNC.I_FileReader, I_GrfData
	{
		private const string Value_Autor = "Selmerex";
		private const string Value_Product = "cncGraF";
		private const string Value_Version = "1.0";
		
		/// <summary>
		/// Polygons read so far, exposed as CurrentCount; it is capped at myMaxPolygonCount and
		/// reset at the start of Read and CheckFile.
		/// </summary>
		private long myPolygonCount;
		
		private Grf4Data myGrfData;
		
		private XmlTextReader myXmlTextReader;
		
		/// <summary>
		/// Starts at 1 and grows by each PolygonCount value. For lists of 10, 5 and 0 polygons it
		/// ends at 16. Create does not reset it, so repeated loads add up.
		/// </summary>
		private long myMaxPolygonCount = 1;
		
		private string myMessage = "";
		
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public Grf4Reader()
		{
		}
		
		/// <summary>
		/// Daten lesen.
		/// </summary>
		private void Read()
		{
			myPolygonCount = 0;
			// ReadElementContentAs... leaves the cursor on the node after the end tag, which is
			// whitespace in indented output. The checks that follow in the same pass see that
			// node, and the loop's Read then moves past it.
			while(myXmlTextReader.Read())
			{
				// Sind wir an einem XML-Element angelangt
				if (myXmlTextReader.NodeType==XmlNodeType.Element)
				{
					// Autor
					if(myXmlTextReader.Name==C_GrfNode.Autor)
					{
						// The value is discarded; the call only moves the cursor past the element.
						myXmlTextReader.ReadElementContentAsString();
					}
					
					// Produkt
					if(myXmlTextReader.Name==C_GrfNode.Product)
					{
						myXmlTextReader.ReadElementContentAsString();
					}
					
					// Version
					if(myXmlTextReader.Name==C_GrfNode.Version)
					{
						myXmlTextReader.ReadElementContentAsString();
					}

					// NUllpunkt des Teils
					if(myXmlTextReader.Name==C_GrfNode.ZeroPoint)
					{
						// 32 bytes is the length Grf4Writer writes for a PointD4D; Offset below
						// uses the 24 bytes written for a PointD3D.
						byte[] lBytes = new byte[32];
						myXmlTextReader.ReadElementContentAsBinHex(lBytes, 0, lBytes.Length);
						myGrfData.Zero = new Utility.Formulary.PointD4D(lBytes, 0);
					}

					// Einheit
					if(myXmlTextReader.Name==C_GrfNode.Unit)
					{
						// Parsed with XML number rules ('.' as decimal point), which matches the
						// en-GB text the writer produces.
						myGrfData.Unit = myXmlTextReader.ReadElementContentAsDouble();
					}
					
					// Faktoren
					if(myXmlTextReader.Name==C_GrfNode.Factor)
					{
						byte[] lBytes = new byte[32];
						myXmlTextReader.ReadElementContentAsBinHex(lBytes, 0, lBytes.Length);
						myGrfData.Factor = new Utility.Formulary.PointD4D(lBytes, 0);
					}
					
					// FktorType
					if(myXmlTextReader.Name==C_GrfNode.FactorType)
					{
						myGrfData.FactorType = myXmlTextReader.ReadElementContentAsInt();
					}
					
					// Offset
					if(myXmlTextReader.Name==C_GrfNode.Offset)
					{
						byte[] lBytes = new byte[24];
						myXmlTextReader.ReadElementContentAsBinHex(lBytes, 0, lBytes.Length);
						myGrfData.Offset = new Utility.Formulary.PointD3D(lBytes, 0);
					}
					
					// Vektoren
					if(myXmlTextReader.Name==C_GrfNode.VectorList)
					{
						myGrfData.Vectors = ReadPolygonList(C_GrfNode.Vectors);
					}

					// Bohrungen
					if(myXmlTextReader.Name==C_GrfNode.DrillList)
					{
						myGrfData.Drills = ReadPolygonList(C_GrfNode.Drills);
					}
					
					// Korrekturvektoren
					if(myXmlTextReader.Name==C_GrfNode.RadiusList)
					{
						myGrfData.RadiusCorrection = ReadPolygonList(C_GrfNode.RadiusVectors);
					}
				}
			}
		}
		
		/// <summary>
		/// Liste in Grf4Data einlesen.
		/// </summary>
		/// <param name="aNode"></param>
		private Utility.CNC.PolygonList ReadPolygonList(string aNode)
		{
			Utility.CNC.PolygonList lPolygonList = new Utility.CNC.PolygonList();
			
			// The checks follow the writer's child order. When a helper stops on the next element,
			// a later check in the same pass still matches it. For example, ReadTools stopping on
			// PolygonCount is handled by the PolygonCount check below.
			while(myXmlTextReader.Read())
			{
				// Axis4InGrad
				if(myXmlTextReader.Name==C_GrfNode.Axis4InGrad)
				{
					lPolygonList.Axis4InGrad =  myXmlTextReader.ReadElementContentAsBoolean();
				}
				
				// Abweichung
				if(myXmlTextReader.Name==C_GrfNode.DeviationAxis)
				{
					lPolygonList.DeviationAxis = (DeviationAxis) myXmlTextReader.ReadElementContentAsInt();
				}
				if(myXmlTextReader.Name==C_GrfNode.DataFrom)
				{
					lPolygonList.DataFrom = (DataFrom) myXmlTextReader.ReadElementContentAsInt();
				}
				

				// Tools
				if(myXmlTextReader.Name==C_GrfNode.Tools)
				{
					ReadTools(lPolygonList);
				}
			
				// Anzahl Polygon
				if(myXmlTextReader.Name==C_GrfNode.PolygonCount)
				{
					myMaxPolygonCount = myMaxPolygonCount + myXmlTextReader.ReadElementContentAsLong();				

				}
				
				// Polygonliste
				if(myXmlTextReader.Name==aNode)
				{
					ReadPolygons(lPolygonList.List);
				}
										
				// Aktive Tools
				if(myXmlTextReader.Name==C_GrfNode.ActiveTools)
				{
					lPolygonList.ActiveTools = ReadTxx();
				}
				
				// G41G42Tools
				if(myXmlTextReader.Name==C_GrfNode.G41G42Tools)
				{
					lPolygonList.G41G42Tools = ReadTxx();
					// G41G42Tools is the last child the writer emits for a list, so leaving here
					// hands control back to Read.
					break;
				}
			}
			
			return lPolygonList;
		}
		
		/// <summary>
		/// Toolliste in Grf4Data einlesen.
		/// </summary>
		/// <param name="aPolygonList"></param>
		private void ReadTools(Utility.CNC.PolygonList aPolygonList)
		{
			int lCounter = 0;
			byte[] lBytes = new byte[108];
			// Steps off the Tools start tag; the loop's Read then reaches the first child.
			myXmlTextReader.Read();
			while(myXmlTextReader.Read())
			{
				if (myXmlTextReader.Name==C_GrfNode.ToolProperty)
				{
					myXmlTextReader.ReadElementContentAsBinHex(lBytes, 0, lBytes.Length);
					// Only the first 100 entries are stored, by index; further ToolProperty
					// elements are consumed and dropped. Any other name, such as the Tools end
					// tag, ends the loop.
					if (lCounter<100)
						aPolygonList.Tools.List[lCounter++] = new Utility.CNC.ToolProperty(lBytes, 0);
				}
				else
				{
					break;
				}
			}
		}
		
		/// <summary>
		/// Polygonliste in Grf4Data einlesen.
		/// </summary>
		/// <param name="aList"></param>
		private void ReadPolygons(List<byte[]> aList)
		{
			byte[] lBytes = null;
			myXmlTextReader.Read();
			while(myXmlTextReader.Read())
			{
				if(myXmlTextReader.Name==C_GrfNode.Polygon)
				{
					// A new array is needed for each polygon because the list keeps the array
					// reference; reusing one buffer would make every entry alias the last polygon.
					lBytes = new byte[37];
					myXmlTextReader.ReadElementContentAsBinHex(lBytes, 0, lBytes.Length);
					// Stops counting at the maximum: with a maximum of 16, a seventeenth polygon
					// is still added but the count stays 16.
					if (myMaxPolygonCount>myPolygonCount) myPolygonCount++;
					aList.Add(lBytes);
				}
				else
				{
					break;
				}
			}
		}
		
		/// <summary>
		/// Aktive Tools.
		/// </summary>
		/// <returns></returns>
		private ArrayList ReadTxx()
		{
			ArrayList lList = new ArrayList();
			myXmlTextReader.Read();
			while(myXmlTextReader.Read())
			{
				// T
				if(myXmlTextReader.Name==C_GrfNode.T)
				{
					// The value is cut to a byte before Txx gets it, so 300 becomes 44.
					lList.Add( new Utility.CNC.Txx( (int) (byte) myXmlTextReader.ReadElementContentAsInt()));
				}
				else
				{
					break;
				}
			}
			return lList;
		}
		
		/// <summary>
		/// Dateityp für File Dialog.
		/// </summary>
		public string FileType
		{
			get
			{
				return @"*.grf4";
			}
		}
		
		/// <summary>
		/// Inhalt der Datei auslesen.
		/// </summary>
		/// <param name="aFile"></param>
		public void Create(string aFile)
		{
			try
			{
				myGrfData = new Grf4Data();
				
				myXmlTextReader = new XmlTextReader(aFile);
				// With no resolver, external DTDs and entities are not fetched.
				myXmlTextReader.XmlResolver = null;
			
				Read();
				
				// MinMax updaten
				myGrfData.Vectors.UpdateMinMax();
				myGrfData.Drills.UpdateMinMax();
			}
			catch(Exception aEx)
			{
				// Callers get a plain Exception with the original message, which Message also
				// returns.
				myMessage = aEx.Message;
				throw new Exception(myMessage);
			}
			finally
			{
				myXmlTextReader.Close();
			}
		}
		
		/// <summary>
		/// Name des Lesers.
		/// </summary>
		public string Name
		{
			get
			{
				return @"GRF4";
			}
		}
		
		/// <summary>
		/// Meldung, falls Lesen nicht geklappt hat.
		/// </summary>
		public string Message
		{
			get
			{
				return myMessage;
			}
		}
		
		/// <summary>
		/// Ohne Aktion.
		/// </summary>
		/// <param name="aFormObject"></param>
		/// <param name="aHelpSettings"></param>
		public void ShowProperties(object aFormObject, HelpSettings aHelpSettings)
		{
		}

		public Grf4Data Grf4Data
		{
			get
			{
				return myGrfData;
			}
		}

		/// <summary>
		/// Check if file is valid.
		/// </summary>
		/// <param name="aFile"></param>
		/// <returns></returns>
		public bool IsThis(string aFile)
		{
			// Any failure inside CheckFile, including malformed XML, makes the result false.
			bool lReturnValue = true;
			
			myXmlTextReader = new XmlTextReader(aFile);
			myXmlTextReader.XmlResolver = null;
			try
			{
				CheckFile();
			}
			catch
			{
				lReturnValue = false;
			}
			finally
			{
				myXmlTextReader.Close();
			}
			return lReturnValue;
		}
		
		/// <summary>
		/// Check if file is valid.
		/// </summary>
		private void CheckFile()
		{
			// Counts elements named Autor, Product or Version in any mix, and their values are not
			// compared. Three hits pass, so three Autor elements would also pass.
			int lMarks = 0;
			
			myPolygonCount = 0;
			
			while(myXmlTextReader.Read())
			{
				// Sind wir an einem XML-Element angelangt
				if (myXmlTextReader.NodeType==XmlNodeType.Element)
				{
					// Autor
					if(myXmlTextReader.Name==C_GrfNode.Autor)
					{
						lMarks++;
					}
					
					// Produkt
					if(myXmlTextReader.Name==C_GrfNode.Product)
					{
						lMarks++;
					}
					
					// Version
					if(myXmlTextReader.Name==C_GrfNode.Version)
					{
						lMarks++;
					}
				}
				if (lMarks >= 3)
				{
					break;
				}
			}
			if (lMarks < 3)
			{
				throw new XmlException("No GRF4 file.");
			}
		}
		
		/// <summary>
		/// Anzahl Polygone gesamt.
		/// </summary>
		public long MaxCount
		{
			get
			{
				return myMaxPolygonCount;
			}
		}
		
		/// <summary>
		/// Anzahl Polygone
		/// </summary>
		public long CurrentCount
		{
			get
			{
				return myPolygonCount;
			}
		}
	}
}
