using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Xml.Serialization;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Liste mit pointF - Objekten.
	/// In dieser Klasse werden auch die Anzahl der aktiven Tools und die minimalen und die maximalen
	/// Koordinaten ermittelt.
	/// </summary>
	[Serializable]
	public class PolygonList : ICloneable
	{
		/// <summary>
		/// Die Menge von Tools, die ein NC-Programm maximal aufnehmen kann.
		/// </summary>
		public const int C_ToolCount = 100;

		//Werte werden nach jedem geanderten NC-File neu ermittelt
		Dimension myDimension;
		bool myKnowUnit;
		DataFrom myDataFrom = DataFrom.Undefined;
		double myDistanceBetweenPiontAndLine;
		DeviationAxis myDeviationAxis;
		byte[] myBytes;
        bool myAxis4InGrad = false;
		public byte myLayerCount = 0;
		double myMinSpeed;
		double myMaxSpeed;

		List<byte[]> myLines = new List<byte[]>();//Polygon ist blöd bei GC!

		string myTempFile = "";
		bool myLoadExactly = true;
        ToolList myToolList = new ToolList(C_ToolCount);

		/// <summary>
		/// <para>
		/// Instance = Sequenz, mware Tools="2, 5, 2, 4";
		/// enthält auch die 2 doppelt. Kann Werkzeugwechsel anzeigen.
		/// Bei der Vorschau zeigt der Vorwärts- und RückwärtsButton
		/// auf Elemente dieser Liste.
		/// </para>
		/// </summary>
		ArrayList myActiveToolsSequenceFromFile = new ArrayList();

		/// <summary>
		/// <para>
		/// Menge der Tools, die im NC-Programm vor kommen.
		/// Jede Zahl ist nur einmal in der Liste.
		/// Dient zum Anzeigen in der Vorschau.
		/// </para>
		/// <para>
		/// myActiveTools wird aus der Sequenz (myActiveToolsSequenceFromFile) erstellt.
		/// Wobei keine der Zahlen doppelt vorkommt.(Wie ein Mengenmodell.)
		/// </para>
		/// </summary>
		ArrayList myActiveTools = new ArrayList();

		/// <summary>
		/// Tools, bei denen über G41 und G42 der Toolradius mit aktiv ist.
		/// </summary>
		ArrayList myG41G42Tools = new ArrayList();

		ArrayList myFailedTools = new ArrayList();

		PointF4D myMin = new PointF4D(0,0,0,0);
		PointF4D myMax = new PointF4D(0,0,0,0);

		/// <param name="aKnowUnit">Dimension und Heigth wurden schon bestimmt.
		/// false : Default</param>
		public PolygonList(string aTempFile, bool aKnowUnit)
		{
			myTempFile = aTempFile;
			myKnowUnit = aKnowUnit;
		}

		/// <param name="aKnowUnit">Dimension und Heigth wurden schon bestimmt.
		/// false : Default</param>
		public PolygonList(string aTempFile, Dimension aDimension, bool aKnowUnit)
		{
			myTempFile = aTempFile;
			myDimension = aDimension;
			myKnowUnit = aKnowUnit;
		}

		/// <param name="aKnowUnit">Dimension und Heigth wurden schon bestimmt.
		/// false : Default</param>
		public PolygonList(string aTempFile, Dimension aDimension, bool aAxis4InGrad, bool aKnowUnit)
		{
			myTempFile = aTempFile;
			myDimension = aDimension;
			myAxis4InGrad = aAxis4InGrad;
			myKnowUnit = aKnowUnit;
		}

		public PolygonList(Dimension aDimension, bool aKnowUnit)
		{
			myDimension = aDimension;
			myKnowUnit = aKnowUnit;
		}

		public PolygonList(Dimension aDimension)
		{
			myDimension = aDimension;
			myKnowUnit = false;		
		}

		public PolygonList()
		{
			myKnowUnit = false;
		}

		public bool IsKnowUnit
		{
			get
			{
				return myKnowUnit;
			}
		}

		/// <summary>
		/// Herkunft der Verfahrzeilen, File oder Calc.
		/// </summary>
		public DataFrom DataFrom
		{
			get
			{
				return myDataFrom;
			}
			set
			{
				myDataFrom = value;
			}
		}

		/// <summary>
		/// Entfernt ab dem ersten selektierten Element die Selektierung
		/// bis zum Ende des betroffenen Polygons.
		/// </summary>
		public void RemoveSelectNext()
		{
			bool downEntdeckt = false;
			bool selectEntdeckt = false;

			foreach (byte[] p in myLines)
			{
				if (Polygon.IsSelected(p))
					selectEntdeckt = true;

				if (selectEntdeckt)
				{
					// Clearing continues through the selected run and any travel moves before the
					// first down move. It stops at the first move that is not down after a down
					// move has been seen.
					if (Polygon.IsDown(p) || !downEntdeckt)
					{
						if (Polygon.IsDown(p))
							downEntdeckt = true;
						Polygon.Select(p, false);
					}
					else
						return;
				}
			}
		}

        /// <summary>
        /// Selektiert vom Ende rückwärts alles bis ein Abheben entdeckt wird.
        /// </summary>
        public void SelectBack()
		{
			bool downEntdeckt = false;
			bool selectEntdeckt = false;
			
			// The loop stops at i > 0, so record 0 is never selected here.
			for (int i=myLines.Count-1; i>0; i--)
			{
				// The trigger is the first unselected record counted from the end, not a selected
				// one.
				if (!Polygon.IsSelected(myLines[i]))
					selectEntdeckt = true;

				if (selectEntdeckt)
				{
					if (Polygon.IsDown(myLines[i]) || !downEntdeckt)
					{
						if (Polygon.IsDown(myLines[i]))
							downEntdeckt = true;
						Polygon.Select(myLines[i], true);
					}
					else
						return;
				}
			}
		}
		
		public void SelectAll() 
		{
			foreach (byte[] p in myLines)
			{
				Polygon.Select(p, true);
			}
		}

		public void Select(byte aT) 
		{
			foreach (byte[] p in myLines)
			{
				if (Polygon.GetTx(p) == aT)
				{
					Polygon.Select(p, true);
				}
			}
		}

		/// <summary>
		/// Erstellt eine ID, die nur in der Art aufsteigend ist, 
		/// in der sie in der Liste steht.
		/// Die ID ist für die markierung des gerade auszuführenden NC-Satzes.
		/// </summary>
		public void SetID()
		{
			int i = 0;
			foreach (byte[] p in myLines)
			{
				Polygon.SetID(p, i++);
			}
		}

		/// <summary>
		/// Entfernt von der myLines alle Selektierungen.
		/// </summary>
		public void RemoveSelect()
		{
			foreach (byte[] polygon in myLines)
			{
				Polygon.Select(polygon, false);
			}
		}

		/// <summary>
		/// Entfernt die Selektierung des Polygons, das am Startindex beginnt.
		/// </summary>
		public void RemoveSelectOfPolygon(int aSelectedPolygonStartIndex)
		{
			// The start record is always cleared, even when it is not down. After that, clearing
			// continues only while the records are down.
			bool downFound = true;
			for (int i=aSelectedPolygonStartIndex; i<myLines.Count; i++)
			{
				if (Polygon.IsDown(myLines[i]) || downFound)
				{
					Polygon.Select(myLines[i], false);
					downFound = false;
				}
				else
					return;
			}
		}

		/// <summary>
		/// Erkennt, ob die Liste selektierte Elemente enthält.
		/// </summary>
		public bool IsSelected()
		{
			foreach (byte[] p in myLines)
			{
				// Selected records that are not down, such as travel moves, do not count as a
				// selection.
				if (Polygon.IsSelected(p) && Polygon.IsDown(p))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Ermittelt eine Linie, die sich am nächsten bei aLocation befindet.
		/// </summary>
		/// <param name="aFang">Wenn Abstände unter diesem Wert sind, 
		/// dann wird die nähere Linie ermittelt.</param>
		/// <param name="aLocation">Abzugleichender Punkt</param>
		/// <param name="aSelected">Soll auch nach bereits markierten Linien gesucht werden. true : ja</param>
		public Int32 GetNearLine(double aFang, PointD aLocation, bool aSelected)
		{	// Wird aufgerufen mit Abstand in Pixeln und Location
			int index = -1;
			// The search starts from a very large value, so the first line within aFang always
			// becomes the candidate. The result is -1 if no line lies within aFang.
			myDistanceBetweenPiontAndLine = 100000000000000000;

			DistancePointLine distanceLinePoint = new DistancePointLine(aFang);
			PointF myLocation = new PointF((float)aLocation.X, (float)aLocation.Y);

			Polygon last = null;
			Polygon current = null;

			for (int i=0; i<myLines.Count; i++)
			{
				current = new Polygon(myLines[i]);
				// A line runs from the previous record to the current one, so only moves with the
				// tool down are tested. The returned index is that of the end point.
				if (last != null && current.IsDown() && current.IsSelected() == aSelected)
				{
					if (distanceLinePoint.ISNearLine(last.GetPointF(), current.GetPointF(), myLocation))
					{
						if (distanceLinePoint.Distance < myDistanceBetweenPiontAndLine)
						{
							myDistanceBetweenPiontAndLine = distanceLinePoint.Distance;
							index = i;
						}
					}
				}
				last = current;
			}
			
			return index;
		}


		/// <summary>
		/// Ermittelt eine Linie, die sich am nächsten bei aLocation befindet.
		/// Die Selektierung der Linien wird dabei nicht beachtet.
		/// </summary>
		/// <param name="aFang">Wenn Abstände unter diesem Wert sind, 
		/// dann wird die nähere Linie ermittelt.</param>
		/// <param name="aLocation">Abzugleichender Punkt</param>
		public Int32 GetNearLine(double aFang, PointD aLocation)
		{	// Wird aufgerufen mit Abstand in Pixeln und Location
			int index = -1;
			myDistanceBetweenPiontAndLine = 100000000000000000;

			DistancePointLine distanceLinePoint = new DistancePointLine(aFang);
			PointF myLocation = new PointF((float)aLocation.X, (float)aLocation.Y);

			Polygon last = null;
			Polygon current = null;

			for (int i=0; i<myLines.Count; i++)
			{
				current = new Polygon(myLines[i]);
				if (last != null && current.IsDown())
				{
					if (distanceLinePoint.ISNearLine(last.GetPointF(), current.GetPointF(), myLocation))
					{
						if (distanceLinePoint.Distance < myDistanceBetweenPiontAndLine)
						{
							myDistanceBetweenPiontAndLine = distanceLinePoint.Distance;
                            index = i;
						}
					}
				}
				last = current;
			}
			
			return index;
		}

		/// <summary>
		///  Welcher Abstand ist gültig.
		/// </summary>
		public double DistanceBetweenPiontAndLine
		{
			get
			{
				return myDistanceBetweenPiontAndLine;
			}
		}

		/// <summary>
		/// Ermittelt eine Linie, die sich am nächsten bei aLocation befindet.
		/// </summary>
		/// <param name="aList">List<PointF></param>
		/// <param name="aFang">Wenn Abstände unter diesem Wert sind, 
		/// dann wird die nähere Linie ermittelt.</param>
		/// <param name="aLocation">Abzugleichender Punkt</param>
		public static Int32 GetNearLine(List<byte[]> aList, double aFang, System.Drawing.PointF aLocation)
		{
			// Wird aufgerufen mit Abstand in Pixeln und Location
			int index = -1;
			double distance = 100000000000000000;

			DistancePointLine distanceLinePoint = new DistancePointLine(aFang);
			PointF myLocation = new PointF((float)aLocation.X,(float)aLocation.Y);

			Polygon last = null;
			Polygon current = null;
			
			for (int i=0; i<aList.Count; i++)
			{
				current = new Polygon(aList[i]);
				if (last != null && current.IsDown())
				{
					if (distanceLinePoint.ISNearLine(last.GetPointF(), current.GetPointF(), myLocation))
					{
						if (distanceLinePoint.Distance < distance)
						{
							distance = distanceLinePoint.Distance;
							// Unlike the instance overloads, this returns the index of the line's
							// start point, one less than its end record.
							index = i-1;
						}
					}
				}
				last = current;
			}
			
			return index;
		}
        
        /// <summary>
        /// Dies soll auf das letzte Ab zurück kommen
        /// </summary>
		/// <param name="aIndex">Position im myLinesIndex</param>
		public int GetStartPolygon(int aIndex)
		{
			// Walks backwards to the nearest move that is not down, which is where the polygon
			// begins. It returns 0 when every move down to the start is down.
			for (int i=aIndex; i>=0; i--)
			{
				if (!Polygon.IsDown(myLines[i]))
					return i;
			}

			return 0;
		}

		/// <summary>
		/// Entfernt von der übergebenen Liste die Selektierung
		/// </summary>
		public static void RemoveSelect(ArrayList aList)
		{
			foreach (byte[] polygon in aList)
			{
				Polygon.Select(polygon, false);
			}
		}


        /// <summary>
        /// Liefert die Werteinteilung.
        /// 2D, 3D oder 4D?
        /// </summary>
        public Dimension GetDimension()
        {
            return myDimension;
        }

        /// <summary>
        /// Abweichende Achse.
        /// </summary>
        public DeviationAxis DeviationAxis
		{
			get
			{
				return myDeviationAxis;
			}
			set
			{
				myDeviationAxis = value;
			}
		}

		/// <summary>
		/// Das Ausfahren am Ende und das Einfahren am Anfang solle vorerst unverändert bleiben.
        /// true: nicht entfernen.
		/// </summary>
		public bool LoadExactly
		{
			get
			{
				return myLoadExactly;
			}
			set
			{
				myLoadExactly = value;
			}
		}

		/// <summary>
		/// Enthält die verfahrenen Linien /points, 
		/// nachdem init aus der TempDatei erstellt worden sind.
		/// </summary>
		public byte[] Bytes
		{
			get
			{
				return myBytes;
			}
		}


		/// <summary>
		/// Sind die 4. Achsen in Winkelangaben im NC-Code angegeben worden?
		/// true : ja.
		/// </summary>
		public bool Axis4InGrad
		{
			get
			{
				return myAxis4InGrad;
			}
			set
			{
				myAxis4InGrad = value;
			}
		}

		private byte[] GetLoadBytes(byte[] aBytes, Int64 aStartIndex, Int32 aLength)
		{
			byte[] r = new byte[aLength];
			Array.Copy(aBytes, aStartIndex, r, 0, aLength);
			return r;
		}

		/// <summary>
		/// Erstellt myLines und myBytes neu anhand der in myTempFile erstellten Linien.
		/// </summary>
		public void Init(int aMB)
		{
			// The order matters: the file fills myLines, and then the list may be packed into
			// myBytes when it is larger than aMB megabytes.
			InitFromFile(aMB);
			InitFromList(aMB);
			GC.Collect();
		}

		/// <summary>
		/// Erstellt myLines und myBytes neu anhand der in myTempFile erstellten Linien.
		/// </summary>
		private void InitFromFile(int aMB)
		{
            if (myTempFile != null && System.IO.File.Exists(myTempFile))
            {
                FileInfo fileInfo = new FileInfo(myTempFile);
                PolygonReader polygonReader = new PolygonReader(myTempFile);

                polygonReader.Open();

                myBytes = polygonReader.ReadToEnd();

                if (fileInfo.Length / 1000000 < aMB || aMB == 0)
                {
                    // Each machine move is a fixed 37-byte record; the file is split into one
                    // array per record only when it is smaller than aMB megabytes, or when aMB is
                    // 0. Otherwise the records stay packed in myBytes.
                    for (long i = 0; i < myBytes.LongLength; i += 37)
                    {
                        myLines.Add(GetLoadBytes(myBytes, i, 37));
                    }
                    // Clearing myBytes here is what makes every other member read from myLines,
                    // because they all test myBytes for null first.
                    myBytes = null;
                    myLines.TrimExcess();
                }

                // The first and last moves are trimmed only from myLines. When the data stayed
                // packed in myBytes, the trimming has nothing to work on.
                if (!myLoadExactly)
                {
                    RemoveFirstPUs();
                    RemoveLastPUs();
                }

                // Tools and extents are computed before the temp file is deleted, so they reflect
                // the data exactly as it was loaded.
                UpdateActiveToolNumbers();

                UpdateMinMax();

                polygonReader.Close();

                System.IO.File.Delete(myTempFile);
            }
		}

		/// <summary>
		/// Legt die Linien bei großen Datenmengen in einem Byte-Array ab.
		/// </summary>
		private void InitFromList(int aMB)
		{
			// Integer division: with aMB = 10, 300000 lines give 11100000 / 1000000 = 11 > 10, so
			// the lines are packed. 270000 lines give 9 and stay as arrays.
			if (myLines.Count * 37 / 1000000 > aMB && aMB != 0)
			{
				// The records are copied back to back, so line n starts at byte n * 37. Every
				// index calculation on myBytes relies on this layout.
				myBytes = new byte[myLines.Count*37];
				Int64 append = 0;
				foreach(byte[] p in myLines)
				{
					Array.Copy(p, 0, myBytes, append, p.Length);
					append += p.Length;
				}

				// After packing, myLines is empty, and myBytes takes priority in every count,
				// pause, tool and ID method.
				myLines.Clear();
				GC.Collect();
			}
		}


        /// <summary>
        /// Erstellt eine Kopie mit Linien, Tools und Einstellungen.
        /// </summary>
        public object Clone()
		{
			PolygonList polyList = new PolygonList(myTempFile, myKnowUnit);

			foreach (byte[] p in myLines)
			{
                polyList.List.Add((byte[])p.Clone());
            }

			foreach (Txx p in myActiveTools)
			{
				polyList.ActiveTools.Add(p.Clone());
			}

			foreach (Txx p in myFailedTools)
			{
				polyList.FailedTools.Add(p.Clone());
			}
			
			// Tool properties are copied into the slots the new list already created, so both
			// lists must have at least as many slots as this one.
			for (int i=0; i<myToolList.List.Count; i++)
			{
				polyList.Tools.List[i] = ((ToolProperty)myToolList.List[i]).Clone();
			}

			polyList.LoadExactly = myLoadExactly;

			if (myBytes != null)
				polyList.myBytes = (byte[])myBytes.Clone();

			// Extents are recomputed from the copied lines or the copied packed bytes.
			polyList.UpdateMinMax();

			return polyList;
		}


		public void UpdateActiveToolNumbers()
		{
			ActiveTool activeTool = new ActiveTool();

			if (myBytes != null)
				activeTool.CreateActiveToolNumbers(myBytes, myActiveTools);
			else
				activeTool.CreateActiveToolNumbers(myLines, myActiveTools);
		}


        /// <summary>
        /// Liefert die Bytezahl des ByteArrys oder 
        /// des myLines.Count * 37 , wenn das Array nicht vorhanden ist.
        /// </summary>
        public int GetByteCount()
		{
			if (myBytes != null)
			{ 
				return myBytes.Length;
			}
			else if (myLines != null)
			{
				return myLines.Count * 37;
			}
			else
			{
				return 0;
			}
		}


        /// <summary>
        /// Liefert die Anzahl der Zeilen des ByteArry oder der List, 
        /// je nach dem haben die Bytes oder die Linien
        /// Vorrang beim Zählen.
        /// </summary>
        /// <returns>Anzahl der Zeilen, 0 ohne Daten</returns>
		public int GetCount()
		{
			if (myBytes != null)
			{
				// Any trailing bytes that do not fill a 37-byte record are not counted.
				return myBytes.Length / 37;
			}
			else if (myLines != null)
			{
				return myLines.Count;
			}
			else
			{
				return 0;
			}
		}


		/// <summary>
        /// Verpasst eine bestimmte Zeile einen Pause-Marker.
		/// </summary>
		public void SetPause(int aLineIndex)
		{
			try
			{
				if (myBytes != null)
				{
				    // The first test compares the line index with the byte length. The test on
				    // index * 37 below is the one that keeps the line inside the array.
				    if (myBytes.Length > aLineIndex)
				    {
				        int index = aLineIndex*37;
				        if (index < myBytes.Length)
				        {
				            Polygon.Pause(true, myBytes, index);
				        }
				    }
				}
				else if (myLines != null && myLines.Count > aLineIndex)
				{
					// The empty catch means an out-of-range index or a missing record leaves the
					// pause markers unchanged, with no error.
					if (aLineIndex < myLines.Count)
                        Polygon.Pause(true, myLines[aLineIndex], 0);
				}
			}
            catch{}
		}

		/// <summary>
		/// Entfernt alle Pause-Markierungen
		/// </summary>
		public void DelPause()
		{
			if (myBytes != null)
			{
                for (int i = 0; i < myBytes.Length; i += 37)
                {
                    Polygon.Pause(false, myBytes, i);
                }
			}
			else if (myLines != null)
			{
				for (int i = 0; i < myLines.Count; i++)
				{
					Polygon.Pause(false, myLines[i]);
				}
			}
		}

		/// <summary>
		/// Entfernt die Pause-Markierung einer Zeile
		/// </summary>
		public void DelPause(int aIndex)
		{
			if (myBytes != null)
			{
				// Line aIndex starts at byte 37 * aIndex; a line past the end is ignored.
				if (37* aIndex < myBytes.Length) 
					Polygon.Pause(false, myBytes, 37 * aIndex);
			}
			else if (myLines != null && myLines.Count > aIndex)
			{
				Polygon.Pause(false, myLines[aIndex]);
			}
		}

        /// <summary>
        /// Sucht ob eine Pause-Markierungen vorhanden ist.
        /// </summary>
        /// <returns>(-1)=keine Pause, Zeilenindex mit Pause</returns>
        public int IsPause()
		{
			if (myBytes != null)
			{
                // The loop stops one record before the end, so the last line of the packed array
                // is never checked. The list branch does check every line.
                for (int i = 0; i < myBytes.Length - 37; i += 37)
                {
                    if (Polygon.IsPause(myBytes, i))
                    {
                        // Turns the byte offset back into a line index, for example offset 370 /
                        // 37 = line 10.
                        return i / 37;
                    }
                }
			}
			else if (myLines != null)
			{
				for (int i=0; i<myLines.Count; i++)
				{
					if(Polygon.IsPause(myLines[i]))
					{
						return i;
					}
				}
			}
			return -1;
		}


        /// <summary>
        /// Sucht das Txx der Zeile, die mit Pause markiert ist
        /// </summary>
        /// <returns>(-1)=keine Pause, Txx der Zeile mit Pause</returns>
        public int GetPauseTxx()
		{
			if (myBytes != null)
			{
                for (int i = 0; i < myBytes.Length - 37; i += 37)
                {
                    if (Polygon.IsPause(myBytes, i))
                    {
                        return Polygon.GetTx(myBytes, i);
                    }
                }
			}
			else if (myLines != null)
			{
				for (int i=0; i<myLines.Count; i++)
				{
					if(Polygon.IsPause(myLines[i]))
					{
						return Polygon.GetTx(myLines[i]);
					}
				}
			}

			return -1;
		}


        /// <summary>
        /// Untersucht ob die PolygonList einen geschlossenen Umfang hat
        /// </summary>
        public static bool IsClosed(List<byte[]> aList)
		{
			if (aList.Count > 2)
			{
				Polygon first = new Polygon(aList[0]);
				Polygon last = new Polygon(aList[aList.Count-1]);

				// Closed means the first and last points are equal in X, Y, Z and A. Lists with 2
				// or fewer records always count as open.
				if ( first.X != last.X || 
					first.Y != last.Y ||
					first.Z != last.Z ||
					first.A != last.A)
				{
					return false;
				}

				return true;
			}

			return false;
		}

        /// <summary>
        /// Ersetzt ein Tool.
        /// </summary>
        /// <param name="aOldNumber">Das zu ersetzende Tool.</param>
        /// <param name="aNewNumber">Das neue Tool.</param>
        public void ChangeToolNumber(byte aOldNumber, byte aNewNumber)
		{
			if (myBytes != null)
			{
                for (int i = 0; i <= myBytes.Length - 37; i += 37)
                {
                    if (Polygon.GetTx(myBytes, i) == aOldNumber)
                    {
                        Polygon.SetTx(myBytes, i, aNewNumber);
                    }
                }
				// The active tool set is rebuilt from the records, so it reflects the new numbers.
				UpdateActiveToolNumbers();
			}
			else if (myLines != null)
			{
				for (int i=0; i<myLines.Count; i++)
				{
					if (Polygon.GetTx(myLines[i]) == aOldNumber)
					{
						Polygon.SetTx(myLines[i], aNewNumber);
					}
				}
				UpdateActiveToolNumbers();
			}
		}

        /// <summary>
        /// Ersetzt die Tools anhand einer Zuordnung.
        /// </summary>
        /// <param name="aNumbers">Array aus Tool(byte)-Werten; das Tool mit dem Index wird durch den Wert ersetzt.</param>
        public void ChangeToolNumber(System.Collections.ArrayList aNumbers)
		{
			if (myBytes != null)
			{
				// Mapping: a line whose tool number equals position j gets the value aNumbers[j].
				// Lines with a tool number at or above aNumbers.Count keep their tool. The break
				// stops a line from being remapped a second time within the same pass.
				for (int i=0; i<=myBytes.Length-37; i+=37)
				{
					for (int j=0; j<aNumbers.Count; j++)
					{
						// The entries must be boxed bytes; any other boxed type makes this cast
						// throw.
						byte oldNumber = (byte) aNumbers[j];
						if (Polygon.GetTx(myBytes, i) == j)
						{
							Polygon.SetTx(myBytes, i, oldNumber);
							break;
						}
					}
				}
				UpdateActiveToolNumbers();
			}
			else if (myLines != null)
			{
				for (int i=0; i<myLines.Count; i++)
				{
					for (int j=0; j<aNumbers.Count; j++)
					{
						byte oldNumber = (byte) aNumbers[j];
						if (Polygon.GetTx(myLines[i]) == j)
						{
							Polygon.SetTx(myLines[i], oldNumber);
							break;
						}
					}
				}
				UpdateActiveToolNumbers();
			}
		}

		/// <summary>
		/// Anzahl der Ebenen.
		/// </summary>
		public byte LayerCount
		{
			get
			{
				return myLayerCount;
			}
			set
			{
				myLayerCount = value;
			}
		}

        /// <summary>
        /// Vorallem ist interessant wissen zu wollen, 
        /// ob die Listen mit Daten gefüllt worden sind.
        /// </summary>
        public bool IsData()
		{
			//Belegt ist belegt
			if (myBytes != null && myBytes.Length > 0 || 
			    myLines != null && myLines.Count > 0)
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// Hole die Koordinate anhand eines Index.
		/// Je nach der Organisation der Datenhaltung.
        /// </summary>
        /// <param name="aIndex">Zeile</param>
        /// <returns>Innere Repräsentation anstelle von Gpl-Daten.</returns>
		public Polygon GetPolygon(int aIndex)
		{
			if (myBytes != null)
			{
				if (aIndex * 37 < myBytes.Length) 
				{
					return new Polygon(myBytes, (aIndex * 37));
				}
			}
			else if (myLines != null)
			{
				if (aIndex < myLines.Count)
					return new Polygon(myLines[aIndex]);
			}
			return null;
		}


        /// <summary>
        /// myActiveTools.Clear();
        /// myLines.Clear();
        /// myBytes = null;
        /// </summary>
        public void Clear() 
		{
			myActiveTools.Clear();
			myLines.Clear();
			myBytes = null;
		}

		/// <summary>
		/// Entfernt am Anfang verfahrene Punkte, die nach der Löschung des Inhaltes veraltet und überflüssig werden.
		/// </summary>
		public void RemoveFirstPUs()
		{
			PolygonSize ps = new PolygonSize();
			
			ps.RemoveFirstPUs(myLines);
		}

		/// <summary>
		/// Entfernt am Ende verfahrene versteckte Punkte, die nach der Löschung des Inhaltes veraltet und überflüssig werden.
		/// </summary>
		public void RemoveLastPUs()
		{
			PolygonSize ps = new PolygonSize();
			
			ps.RemoveLastPUs(myLines);
		}


        /// <summary>
        /// Entfernt leere Zeilen
        /// </summary>
        public void RemoveEmpty()
		{
			PolygonSize ps = new PolygonSize();
			
			ps.RemoveEmpty(myLines);
		}


        /// <summary>
        /// Entfernt ein Tool.
        /// </summary>
        /// <param name="aTxx">Das Tool</param>
        public void RemoveTool(byte aTxx)
		{
			for (int i=0; i<myLines.Count; i++)
			{
				// Stepping i back after RemoveAt rechecks the element that slid into slot i, so
				// two adjacent lines with the same tool are both removed. Only myLines is
				// affected.
				if (Polygon.GetTx(myLines[i]) == aTxx)
				{
					myLines.RemoveAt(i);
					i--;
				}
			}
		}


        /// <summary>
        /// Ermittelt Min, Max, die Geschwindigkeiten und die Dimension neu.
        /// </summary>
        public void UpdateMinMax()
		{
			PolygonSize ps = new PolygonSize();
            if (myBytes != null)
            {
                ps.SetMinMax(myBytes, myToolList);
            }
            else
            {
                ps.SetMinMax(myLines, myToolList);
            }

            myMin = ps.Min;
			myMax = ps.Max;
			myMinSpeed = ps.MinSpeed;
			myMaxSpeed = ps.MaxSpeed;

			// Ergebnis liefern
			if (myMax.Z == 0 && myMin.Z == 0)
                myDimension = Dimension.Level2D;
			else
                myDimension = Dimension.Level3D;

			if (myMin.A != 0 || myMax.A != 0)
			{
                myDimension = Dimension.Level4D;
			}

		}


        /// <summary>
        /// Gibt jeder Koordinate eine ID. Dien sein soll bei Vorschau die Markierung 
        /// der gerade abzuarbeitenden Zeile erkennbar zu machen.
        /// </summary>
        public void CreateID()
		{
			int i = 0;
			if (myBytes != null)
			{
                // Like the other packed-array loops, this leaves the last record without an ID.
                for (int n = 0; n < myBytes.Length - 37; n += 37)
                {
                    Polygon.SetID(myBytes, n, i++);
                }
			}
			else if (myLines != null)
			{
				for (int n=0; n<myLines.Count; n++)
				{
					Polygon.SetID(myLines[n], i++);
				}
			}
		}

        /// <summary>
        /// Sucht ob ein Tool in den aktiven Txx zu finden ist.
        /// </summary>
        public bool IsInActiveTools(int aTxx)
		{
			foreach(Txx t in myActiveTools)
			{
				if (t.T==aTxx)
					return true;
			}
			return false;
		}


		#region Properties

		/// <summary>
		/// Enthält die Polygone als Byte-Arrays.
		/// </summary>
		[XmlElement("Polygon", Type=typeof(Polygon))]
		public List<byte[]> List
		{
			get
			{
				return myLines;
			}
			set
			{
				myLines = value;
			}
		}

		public ToolList Tools
		{
			get
			{
				return myToolList;
			}
			set
			{
				myToolList = value;
			}
		}

		/// <summary>
		/// Sequenz der aktivierten Tools.
		/// </summary>
		[XmlElement("ActiveToolsSequenceFromFile", Type=typeof(Txx))]
		public ArrayList ActiveToolsSequenceFromFile
		{
			get
			{
				return myActiveToolsSequenceFromFile;
			}
			set
			{
				myActiveToolsSequenceFromFile = value;
			}
		}

		[XmlElement("ActiveTools", Type=typeof(Txx))]
		public ArrayList ActiveTools
		{
			get
			{
				return myActiveTools;
			}
			set
			{
				myActiveTools = value;
			}
		}

		[XmlElement("G41G42Tools", Type=typeof(Txx))]
		public ArrayList G41G42Tools
		{
			get
			{
				return myG41G42Tools;
			}
			set
			{
				myG41G42Tools = value;
			}
		}

		[XmlElement("FailedTools", Type=typeof(Txx))]
		public ArrayList FailedTools
		{
			get
			{
				return myFailedTools;
			}
			set
			{
				myFailedTools = value;
			}
		}


		/// <summary>
		/// Die untere linke Ecke des zusammengezogenen Rechtecks.
		/// </summary>
		public PointF4D Min
		{
			get
			{
				return myMin;
			}
		}

		/// <summary>
		/// Die obere rechte Ecke des zusammengezogenen Rechtecks.
		/// </summary>
		public PointF4D Max
		{
			get
			{
				return myMax;
			}
		}

		public double MinSpeed
		{
			get
			{
				return myMinSpeed;
			}
		}

		public double MaxSpeed
		{
			get
			{
				return myMaxSpeed;
			}
		}

		#endregion


		public void Size(PolygonSize aSize)
		{
			this.myMin = aSize.Min;
			this.myMax = aSize.Max;
		}

	}
}
