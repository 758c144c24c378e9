using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using De.Selmerex.Help;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.File.Txt;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.Parser;
using GlEntity = De.Selmerex.GlView.Standard.Entity;
using GlPolyline = De.Selmerex.GlView.Standard.Polyline;

namespace De.Selmerex.DXF
{
	/// <summary>
	/// Liest eine DXF-Datei in eine temp-Datei mit Polygonen. LINE, ARC, CIRCLE, LWPOLYLINE und
	/// POLYLINE des ENTITIES-Abschnitts werden zu Zügen (erster Punkt angehoben, die übrigen
	/// gesenkt); ein INSERT setzt die Elemente seines Blocks (BLOCKS-Abschnitt) verschoben,
	/// skaliert und gedreht ein. Jede Ebene (Layer) wird ein Werkzeug: T ist die Stelle der Ebene
	/// in der Liste der benutzten Ebenen, die startLayerDlg zeigt und über DXFProperties.ToolSet
	/// echten Werkzeugen zuordnet. Die Koordinaten bleiben in der Einheit der Datei.
	/// </summary>
	public class DxfReader : I_FileReader, I_CncData
	{
		private DXFProperties myProperties;
		/// <summary>
		/// Ebene der Elemente ohne Gruppe 8, und Elemente eines Blocks auf dieser Ebene erben die
		/// Ebene des INSERT.
		/// </summary>
		private string myDefaultLayer;
		private PolygonList myPolygonList;
		private PolygonWriter myWriter;
		private ArrayList myLayers = new ArrayList();
		private Hashtable myBlocks = new Hashtable();
		private string[] myLines;
		private int myIndex;
		private int myCode;
		private string myValue;
		private string myMessage = "";
		private long myMaxCount = 0;

		public DxfReader(DXFProperties aProperties, string aDefaultLayer, string aTempFile)
		{
			myProperties = aProperties;
			myDefaultLayer = aDefaultLayer;
			myPolygonList = new PolygonList(aTempFile, Dimension.Unknown, false);
			myWriter = new PolygonWriter(aTempFile);
		}

		#region I_FileReader

		public string FileType
		{
			get { return "*.dxf"; }
		}

		public string Name
		{
			get { return "DXF"; }
		}

		public string Message
		{
			get { return myMessage; }
		}

		public long MaxCount
		{
			get { return myMaxCount; }
		}

		/// <summary>
		/// Gelesene Gruppen (Paare aus Gruppencode und Wert), gegen MaxCount.
		/// </summary>
		public long CurrentCount
		{
			get { return myIndex / 2; }
		}

		public void ShowProperties(object aFormObject, HelpSettings aHelpSettings)
		{
			if (myProperties.ViewPropertiesDialog)
			{
				ImportDXF myImportDXF = new ImportDXF(myProperties, aHelpSettings);
				myImportDXF.Show(aFormObject);
			}
		}

		/// <summary>
		/// Eine DXF-Datei beginnt (nach Kommentaren) mit Gruppe 0 SECTION und einem der Abschnitte
		/// HEADER, CLASSES, TABLES, BLOCKS oder ENTITIES; geprüft werden die ersten 800 Zeichen.
		/// </summary>
		public bool IsThis(string aFile)
		{
			try
			{
				TxtFile myFile = new TxtFile(aFile);
				string myString = new string(myFile.Read(C_Basics.ReadBytes)).ToUpper();
				int mySection = myString.IndexOf("SECTION");
				if (mySection != -1 && myString.Substring(0, mySection).Trim().EndsWith("0"))
				{
					string myRest = myString.Substring(mySection);
					return myRest.IndexOf("HEADER") != -1 || myRest.IndexOf("CLASSES") != -1 ||
						myRest.IndexOf("TABLES") != -1 || myRest.IndexOf("BLOCKS") != -1 || myRest.IndexOf("ENTITIES") != -1;
				}
			}
			catch (System.IO.IOException e)
			{
				myMessage = e.Message;
				throw e;
			}
			return false;
		}

		public void Create(string aFile)
		{
			myLayers.Clear();
			myBlocks.Clear();
			try
			{
				myLines = System.IO.File.ReadAllLines(aFile);
				myIndex = 0;
				myMaxCount = myLines.Length / 2;
				while (Next())
				{
					if (myCode == 0 && myValue == "SECTION" && Next() && myCode == 2)
					{
						if (myValue == "BLOCKS")
							ReadBlocks();
						else if (myValue == "ENTITIES")
							ReadEntities(null, "ENDSEC");
					}
				}
			}
			catch (Exception e)
			{
				// Die Meldung bleibt für den Aufrufer in Message.
				myMessage = e.Message;
				throw new Exception(myMessage);
			}
			finally
			{
				myWriter.Close();
			}
		}

		#endregion

		#region I_CncData

		public PolygonList GetVectors()
		{
			return myPolygonList;
		}

		/// <summary>
		/// DXF liefert nur Vektoren.
		/// </summary>
		public PolygonList GetDrills()
		{
			return null;
		}

		#endregion

		/// <summary>
		/// Zeigt die benutzten Ebenen; der Anwender wählt für jede ein Werkzeug, das in
		/// DXFProperties.ToolSet an der Stelle der Ebene steht (ToolSet[T] ersetzt T).
		/// </summary>
		public void startLayerDlg()
		{
			LayerDlg myLayerDlg = new LayerDlg(myProperties);
			myLayerDlg.LayerToolList = myLayers;
			myLayerDlg.fillList();
			myLayerDlg.ShowDialog();
		}

		#region Gruppen lesen

		/// <summary>
		/// Liest das nächste Paar aus Gruppencode und Wert; false am Dateiende.
		/// </summary>
		private bool Next()
		{
			if (myIndex + 1 >= myLines.Length)
				return false;
			string myCodeText = myLines[myIndex].Trim();
			if (!int.TryParse(myCodeText, out myCode))
				throw new FormatException("DXF: Gruppencode erwartet in Zeile " + (myIndex + 1) + ": '" + myCodeText + "'");
			myValue = myLines[myIndex + 1].Trim();
			myIndex += 2;
			return true;
		}

		/// <summary>
		/// Die Gruppen eines Elements bis vor die nächste Gruppe 0, die ungelesen bleibt.
		/// </summary>
		private List<KeyValuePair<int, string>> ReadPairs()
		{
			List<KeyValuePair<int, string>> myPairs = new List<KeyValuePair<int, string>>();
			while (Next())
			{
				if (myCode == 0)
				{
					myIndex -= 2;
					break;
				}
				myPairs.Add(new KeyValuePair<int, string>(myCode, myValue));
			}
			return myPairs;
		}

		private static double Get(List<KeyValuePair<int, string>> aPairs, int aCode, double aDefault)
		{
			foreach (KeyValuePair<int, string> myPair in aPairs)
				if (myPair.Key == aCode)
					return DllString.StrToD(myPair.Value);
			return aDefault;
		}

		private string Layer(List<KeyValuePair<int, string>> aPairs)
		{
			foreach (KeyValuePair<int, string> myPair in aPairs)
				if (myPair.Key == 8)
					return myPair.Value;
			return myDefaultLayer;
		}

		#endregion

		#region Abschnitte

		private void ReadBlocks()
		{
			while (Next())
			{
				if (myCode != 0)
					continue;
				if (myValue == "ENDSEC")
					return;
				if (myValue == "BLOCK")
				{
					List<KeyValuePair<int, string>> myPairs = ReadPairs();
					DxfBlock myBlock = new DxfBlock();
					foreach (KeyValuePair<int, string> myPair in myPairs)
						if (myPair.Key == 2)
							myBlock.blockName = myPair.Value;
					ReadEntities(myBlock, "ENDBLK");
					// Die Elemente werden auf den Basispunkt des Blocks bezogen.
					Move(myBlock, -Get(myPairs, 10, 0), -Get(myPairs, 20, 0), -Get(myPairs, 30, 0));
					if (myBlock.blockName != null)
						myBlocks[myBlock.blockName] = myBlock;
				}
			}
		}

		/// <summary>
		/// Liest Elemente bis zur Gruppe 0 mit aEnd; mit aBlock werden sie dem Block
		/// hinzugefügt, sonst als Polygone geschrieben.
		/// </summary>
		private void ReadEntities(DxfBlock aBlock, string aEnd)
		{
			while (Next())
			{
				if (myCode != 0)
					continue;
				if (myValue == aEnd)
					return;

				List<GlPolyline> myPolylines = new List<GlPolyline>();
				switch (myValue)
				{
					case "LINE":
						Line(ReadPairs(), myPolylines);
						break;
					case "ARC":
						Arc(ReadPairs(), myPolylines, false);
						break;
					case "CIRCLE":
						Arc(ReadPairs(), myPolylines, true);
						break;
					case "LWPOLYLINE":
						LwPolyline(ReadPairs(), myPolylines);
						break;
					case "POLYLINE":
						Polyline(ReadPairs(), myPolylines);
						break;
					case "INSERT":
						Insert(ReadPairs(), myPolylines);
						break;
				}

				foreach (GlPolyline myPolyline in myPolylines)
				{
					if (aBlock != null)
						aBlock.addEntity(myPolyline);
					else
						Save(myPolyline);
				}
			}
		}

		#endregion

		#region Elemente

		private void Line(List<KeyValuePair<int, string>> aPairs, List<GlPolyline> aPolylines)
		{
			List<point> myPoints = new List<point>();
			myPoints.Add(new point((float)Get(aPairs, 10, 0), (float)Get(aPairs, 20, 0), (float)Get(aPairs, 30, 0), 0));
			myPoints.Add(new point((float)Get(aPairs, 11, 0), (float)Get(aPairs, 21, 0), (float)Get(aPairs, 31, 0), 0));
			aPolylines.Add(CreatePolyline(myPoints, Layer(aPairs)));
		}

		/// <summary>
		/// ARC läuft gegen den Uhrzeigersinn vom Startwinkel (50) zum Endwinkel (51), CIRCLE
		/// einmal ganz herum, beginnend bei 0 Grad.
		/// </summary>
		private void Arc(List<KeyValuePair<int, string>> aPairs, List<GlPolyline> aPolylines, bool aCircle)
		{
			double myX = Get(aPairs, 10, 0);
			double myY = Get(aPairs, 20, 0);
			double myZ = Get(aPairs, 30, 0);
			double myRadius = Get(aPairs, 40, 0);
			double myStart = aCircle ? 0 : Get(aPairs, 50, 0);
			double mySweep = 360;
			if (!aCircle)
			{
				mySweep = Get(aPairs, 51, 0) - myStart;
				while (mySweep <= 0)
					mySweep += 360;
			}

			List<point> myPoints = new List<point>();
			myPoints.Add(new point((float)(myX + myRadius * Math.Cos(MathEx.Radian(myStart))), (float)(myY + myRadius * Math.Sin(MathEx.Radian(myStart))), (float)myZ, 0));
			AddArc(myPoints, myX, myY, mySweep);
			aPolylines.Add(CreatePolyline(myPoints, Layer(aPairs)));
		}

		/// <summary>
		/// LWPOLYLINE: Punkte aus 10/20 auf der Höhe 38, Gruppe 42 (Wölbung) nach einem Punkt macht
		/// das folgende Stück zum Bogen; Bit 1 der Gruppe 70 schließt den Zug.
		/// </summary>
		private void LwPolyline(List<KeyValuePair<int, string>> aPairs, List<GlPolyline> aPolylines)
		{
			float myZ = (float)Get(aPairs, 38, 0);
			List<point> myVertices = new List<point>();
			foreach (KeyValuePair<int, string> myPair in aPairs)
			{
				if (myPair.Key == 10)
					myVertices.Add(new point((float)DllString.StrToD(myPair.Value), 0, myZ, 0));
				else if (myPair.Key == 20 && myVertices.Count > 0)
					myVertices[myVertices.Count - 1] = new point(myVertices[myVertices.Count - 1].x, (float)DllString.StrToD(myPair.Value), myZ, 0);
				else if (myPair.Key == 42 && myVertices.Count > 0)
					myVertices[myVertices.Count - 1] = new point(myVertices[myVertices.Count - 1].x, myVertices[myVertices.Count - 1].y, myZ, (float)DllString.StrToD(myPair.Value));
			}
			AddVertices(myVertices, ((int)Get(aPairs, 70, 0) & 1) == 1, Layer(aPairs), aPolylines);
		}

		/// <summary>
		/// POLYLINE: die folgenden VERTEX-Elemente bis SEQEND sind die Punkte (10/20/30, Wölbung 42).
		/// </summary>
		private void Polyline(List<KeyValuePair<int, string>> aPairs, List<GlPolyline> aPolylines)
		{
			List<point> myVertices = new List<point>();
			while (Next())
			{
				if (myCode != 0)
					continue;
				if (myValue == "VERTEX")
				{
					List<KeyValuePair<int, string>> myVertex = ReadPairs();
					myVertices.Add(new point((float)Get(myVertex, 10, 0), (float)Get(myVertex, 20, 0), (float)Get(myVertex, 30, 0), (float)Get(myVertex, 42, 0)));
				}
				else
				{
					if (myValue == "SEQEND")
						ReadPairs();
					else
						myIndex -= 2;
					break;
				}
			}
			AddVertices(myVertices, ((int)Get(aPairs, 70, 0) & 1) == 1, Layer(aPairs), aPolylines);
		}

		/// <summary>
		/// Setzt die Elemente des Blocks (Gruppe 2) am Einfügepunkt 10/20/30 ein, skaliert mit
		/// 41/42/43 und um 50 Grad gedreht. Elemente auf der Standardebene kommen auf die Ebene des
		/// INSERT. Ein noch unbekannter Block setzt nichts ein.
		/// </summary>
		private void Insert(List<KeyValuePair<int, string>> aPairs, List<GlPolyline> aPolylines)
		{
			string myName = null;
			foreach (KeyValuePair<int, string> myPair in aPairs)
				if (myPair.Key == 2)
					myName = myPair.Value;
			DxfBlock myBlock = myName == null ? null : (DxfBlock)myBlocks[myName];
			if (myBlock == null)
				return;

			double myX = Get(aPairs, 10, 0), myY = Get(aPairs, 20, 0), myZ = Get(aPairs, 30, 0);
			double mySX = Get(aPairs, 41, 1), mySY = Get(aPairs, 42, 1), mySZ = Get(aPairs, 43, 1);
			double myAngle = MathEx.Radian(Get(aPairs, 50, 0));
			double myCos = Math.Cos(myAngle), mySin = Math.Sin(myAngle);
			string myLayer = Layer(aPairs);

			foreach (GlEntity myEntity in myBlock.entities)
			{
				float[,] myFrom = myEntity.Vertices;
				GlPolyline myPolyline = new GlPolyline(myFrom.GetLength(0), Color.Black);
				for (int i = 0; i < myFrom.GetLength(0); i++)
				{
					double x = myFrom[i, 0] * mySX, y = myFrom[i, 1] * mySY;
					myPolyline.AddVertex(new float[] { (float)(myX + x * myCos - y * mySin), (float)(myY + x * mySin + y * myCos), (float)(myZ + myFrom[i, 2] * mySZ) });
				}
				myPolyline.Name = myEntity.Name == myDefaultLayer ? myLayer : myEntity.Name;
				aPolylines.Add(myPolyline);
			}
		}

		#endregion

		#region Hilfen

		/// <summary>
		/// Zug durch die Punkte; ein Punkt mit Wölbung W (tan eines Viertels des Bogenwinkels,
		/// positiv gegen den Uhrzeigersinn) verbindet sich im Bogen mit dem nächsten.
		/// </summary>
		private void AddVertices(List<point> aVertices, bool aClosed, string aLayer, List<GlPolyline> aPolylines)
		{
			if (aVertices.Count == 0)
				return;
			List<point> myPoints = new List<point>();
			myPoints.Add(aVertices[0]);
			int mySegments = aClosed ? aVertices.Count : aVertices.Count - 1;
			for (int i = 0; i < mySegments; i++)
			{
				point myFrom = aVertices[i];
				point myTo = aVertices[(i + 1) % aVertices.Count];
				if (myFrom.W != 0)
				{
					double myDX = myTo.x - myFrom.x, myDY = myTo.y - myFrom.y;
					double myHalf = Math.Sqrt(myDX * myDX + myDY * myDY) / 2;
					double myHeight = myFrom.W * myHalf;
					double myRadius = (myHalf * myHalf + myHeight * myHeight) / (2 * myHeight);
					double myLength = 2 * myHalf;
					// Der Mittelpunkt liegt auf der Mittelsenkrechten, links der Sehne bei positiver Wölbung.
					double myCX = (myFrom.x + myTo.x) / 2 - (myRadius - myHeight) * myDY / myLength;
					double myCY = (myFrom.y + myTo.y) / 2 + (myRadius - myHeight) * myDX / myLength;
					AddArc(myPoints, myCX, myCY, 4 * Math.Atan(myFrom.W) * 180 / Math.PI);
					// Der Bogen endet im nächsten Punkt, der genau aus der Datei folgt.
					myPoints.RemoveAt(myPoints.Count - 1);
				}
				myPoints.Add(new point(myTo.x, myTo.y, myTo.z, 0));
			}
			aPolylines.Add(CreatePolyline(myPoints, aLayer));
		}

		/// <summary>
		/// Hängt den Bogen vom letzten Punkt um den Mittelpunkt über aSweep Grad an (positiv gegen
		/// den Uhrzeigersinn), in der Auflösung DXFProperties.ArcDetail.
		/// </summary>
		private void AddArc(List<point> aPoints, double aCX, double aCY, double aSweep)
		{
			point myStart = aPoints[aPoints.Count - 1];
			ArcCircle myArcCircle = new ArcCircle();
			myArcCircle.CreateAA(new Polygon(myStart.x, myStart.y, myStart.z, 0), aCX, aCY, aSweep, myProperties.ArcDetail);
			foreach (Polygon myPolygon in myArcCircle.GetArrayList())
				aPoints.Add(new point(myPolygon.X, myPolygon.Y, myStart.z, 0));
		}

		private static GlPolyline CreatePolyline(List<point> aPoints, string aLayer)
		{
			GlPolyline myPolyline = new GlPolyline(aPoints.Count, Color.Black);
			foreach (point myPoint in aPoints)
				myPolyline.AddVertex(new float[] { myPoint.x, myPoint.y, myPoint.z });
			myPolyline.Name = aLayer;
			return myPolyline;
		}

		private static void Move(DxfBlock aBlock, double aX, double aY, double aZ)
		{
			foreach (GlEntity myEntity in aBlock.entities)
			{
				float[,] myVertices = myEntity.Vertices;
				for (int i = 0; i < myVertices.GetLength(0); i++)
				{
					myVertices[i, 0] += (float)aX;
					myVertices[i, 1] += (float)aY;
					myVertices[i, 2] += (float)aZ;
				}
			}
		}

		/// <summary>
		/// Schreibt den Zug: erster Punkt angehoben, die übrigen gesenkt, mit dem Werkzeug seiner
		/// Ebene; mit IgnoreZ auf Z 0.
		/// </summary>
		private void Save(GlPolyline aPolyline)
		{
			int myTool = myLayers.IndexOf(aPolyline.Name);
			if (myTool == -1)
				myTool = myLayers.Add(aPolyline.Name);

			float[,] myVertices = aPolyline.Vertices;
			for (int i = 0; i < myVertices.GetLength(0); i++)
			{
				Polygon myPolygon = new Polygon(myVertices[i, 0], myVertices[i, 1], myProperties.IgnoreZ ? 0 : myVertices[i, 2], (byte)myTool);
				if (i == 0)
					myPolygon.SetUp();
				myWriter.Write(myPolygon);
				new ActiveTool().UpdateActiveToolNumbers(myPolygon, myPolygonList.ActiveTools);
			}
		}

		#endregion
	}
}
