using System;
using System.Collections.Generic;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Mit allen Methoden dieser Klasse kann die Länge, Breite und Hoehe des
	/// übergebenen Arrays von Polygonen ermittelt werden.
	/// </summary>
	public class PolygonSize
	{
		PointF4D myMax = new PointF4D();
		PointF4D myMin = new PointF4D();
		// Per axis X, Y, Z, A: true until the axis has its first value; SetBegin sets them for a new run.
		bool[] myFirstAxis = new bool[4];
		bool myFirstSpeed = true;
		double myMinSpeed;
		double myMaxSpeed;
		public PolygonSize()
		{
		}
		/// <summary>
		/// Min Speed.
		/// </summary>
		public double MinSpeed
		{
			get{return myMinSpeed;}
		}
		/// <summary>
		/// Max Speed.
		/// </summary>
		public double MaxSpeed
		{
			get{return myMaxSpeed;}
		}
		/// <summary>
		/// Berechnet das Min und Max eines Polygon-Arrays im Hinblick auf
		/// das benutzte Werkezug (Fräser).
		/// </summary>
		/// <param name="aList">Das CNC-Programm als PolygonList Array</param>
		public void SetMinMax(List<byte[]> aList, ToolList aToolList)
		{
			// -1 forces a tool lookup for the first polygon.
			int curTxx = -1;
			SetBegin();
			foreach (byte[] aPolyBytes in aList)
			{
				Polygon aPolygon = new Polygon(aPolyBytes);
				aPolygon.IsDown();
				if (curTxx != aPolygon.T)
				{
					curTxx = aPolygon.T;
					// The returned tool is not used here.
					aToolList.GetTool(curTxx);
				}
				if (aPolygon.IsDown())
					MinMax(aPolygon);
			}
		}
		/// <summary>
		/// Berechnet das Min und Max eines Polygon-Arrays im Hinblick auf
		/// das benutzte Werkezug (Fräser).
		/// </summary>
		/// <param name="aBytes">Das CNC-Programm als Byte Array</param>
		public void SetMinMax(byte[] aBytes, ToolList aToolList)
		{
			int curTxx = -1;
			SetBegin();
			// Each record occupies 37 bytes; a trailing partial record is still read.
			for (int i = 0; i < aBytes.Length; i += 37)
			{
				Polygon aPolygon = new Polygon(aBytes, i);
				if (curTxx != aPolygon.T)
				{
					curTxx = aPolygon.T;
					aToolList.GetTool(curTxx);
				}
				if (aPolygon.IsDown())
					MinMax(aPolygon);
			}
		}
		/// <summary>
		/// Setzt das berechnen eines neuen Min und Max Wertes auf
		/// den Anfang der Bearbeitung.
		/// </summary>
		public void SetBegin()
		{
			myFirstAxis = new bool[] {true, true, true, true};
		}
		/// <summary>
		/// Sendet das Polygon an die Methode MinMax, falls es abgesenkt ist.
		/// </summary>
		/// <param name="aPolygon">Das auszuwertende Polygon.</param>
		public void SetMinMax(Polygon aPolygon)
		{
				if(aPolygon.IsDown())
					MinMax(aPolygon);
		}
		/// <summary>
		/// Entfernt alle am Anfang stehenden up-Lifts, Positionen.
		/// </summary>
		public void RemoveFirstPUs(List<byte[]> aList)
		{
			bool isEmpty = false;
			for(int i = 0; i < aList.Count; i++)
			{
				isEmpty = true;
				Polygon aPolygon = new Polygon(aList[i]);
				// A lowered position or a wait ends the leading run of up-lifts.
				if(aPolygon.IsDown() || aPolygon.Wait != 0)
				{
					isEmpty = false;
					// One up-lift is kept right before the first working record, so the start
					// position stays in the list.
					if(i > 1)
						aList.RemoveRange(0, i-1);
					break;
				}
			}
			// Only reached with isEmpty set when no record qualified; an empty list stays empty.
			if(isEmpty)
				aList.Clear();
		}
		/// <summary>
		/// Entfernt alle am Ende stehenden up-Lifts, Positionen.
		/// </summary>
		public void RemoveLastPUs(List<byte[]> aList)
		{
			bool isEmpty = false;
			// Index 0 is never checked, so a list whose only working record is the first is
			// cleared entirely.
			for(int i = aList.Count-1; i > 0; i--)
			{
				isEmpty = true;
				Polygon aPolygon = new Polygon(aList[i]);
				if(aPolygon.IsDown() || aPolygon.Wait != 0)
				{
					isEmpty = false;
					if(i < aList.Count-1)
						 aList.RemoveRange(i+1, aList.Count-i-1);
					break;

				}
			}
			if(isEmpty)
				aList.Clear();
		}
		/// <summary>
		/// Manchmal ist die Bahnkalkulation mit einigen irrelevanten
		/// "Zwischenstops" versehen. Diese Funktion entfernt die
		/// Position vor einem up-Lift und alle irrelevanten up-Lifts, falls mehrere hintereinander kommen
		/// der letzte wird wiederum geloescht, jeweils der der sich zwischen auf-down oder
		/// down-auf Wechseln einfindet. dies bedeutet das die vorhergehende
		/// Position geloescht. Irrelevant ist eine Position dann, wenn sie auf einer XYZB Achse den gleichen Wert
		/// hat.
		/// </summary>
		/// <param name="aList">Die Liste mit den genannten Sind-Werten.</param>
		public void RemoveEmpty(List<byte[]> aList)
		{
			for(int i = 0; i < aList.Count; i++)
			{
				Polygon aPolygon = new Polygon(aList[i]);
				// Of two consecutive up-lifts the earlier is removed, so each run keeps only its
				// last position.
				if(!aPolygon.IsDown())
				{
					if(i < aList.Count && i > 0)
					{
						Polygon aPolygonLast = new Polygon(aList[i-1]);
						if(!aPolygonLast.IsDown())
						{
							aList.RemoveAt(i-1);
							// Steps back so the shifted element at the same index is examined
							// again.
							i--;
						}
					}
				}
			}
		}
		/// <summary>
		/// Liefert die Max Werte in einem Object der Art PointF4D, struct.
		/// </summary>
		public PointF4D Max
		{
			get{return myMax;}
		}
		/// <summary>
		/// Liefert die Min Werte in einem Object der Art PointF4D, struct.
		/// </summary>
		public PointF4D Min
		{
			get{return myMin;}
		}
		/// <summary>
		/// In dieser Methode werden das Minium und Maximum der Arraylist be-
		/// rechnet. Das neue Max und Minimum wird als PointF4D struct an das
		/// jeweilige aufrufende Objekt der Klasse IniDraw, zurückgegeben.
		/// </summary>
		private void MinMax(Polygon aPolygon)
		{
				// -1e+30 marks an axis without a value, and such axes are left out of the bounds.
				if(aPolygon.X != -1e+30f) 
				{
					if(myMax.X < aPolygon.X || myFirstAxis[0])
						myMax.X = aPolygon.X;
					if(myMin.X > aPolygon.X || myFirstAxis[0])
						myMin.X = aPolygon.X;
					myFirstAxis[0] = false;
				}
				if(aPolygon.Y != -1e+30f) 
				{
					if(myMax.Y < aPolygon.Y || myFirstAxis[1])
						myMax.Y = aPolygon.Y;
					if(myMin.Y > aPolygon.Y || myFirstAxis[1])
						myMin.Y = aPolygon.Y;
					myFirstAxis[1] = false;
				}
				if(aPolygon.Z != -1e+30f) 
				{
					if(myMax.Z < aPolygon.Z || myFirstAxis[2])
						myMax.Z = aPolygon.Z;
					if(myMin.Z > aPolygon.Z || myFirstAxis[2])
						myMin.Z = aPolygon.Z;
					myFirstAxis[2] = false;
				}
				if(aPolygon.A != -1e+30f) 
				{
					if(myMax.A < aPolygon.A || myFirstAxis[3])
						myMax.A = aPolygon.A;
					if(myMin.A > aPolygon.A || myFirstAxis[3])
						myMin.A = aPolygon.A;
					myFirstAxis[3] = false;
				}
				// Speed -1 marks a missing speed; the flag stays set until a real speed is found.
				if(myMaxSpeed < aPolygon.Speed || myFirstSpeed)
				{
					if(aPolygon.Speed != -1f) 
						myMaxSpeed = aPolygon.Speed;
				}
				if(myMinSpeed > aPolygon.Speed || myFirstSpeed)
				{
					if(aPolygon.Speed != -1f) 
					{
						myMinSpeed = aPolygon.Speed;
						myFirstSpeed = false;
					}
				}
		}
	}
}
