/*
 * Adjusts a sequence of polygon groups, each a list of raw point records, then flattens them into
 * one list. Each group that IsWithRadius rejects is compared in Z with its neighbours. Where they
 * differ, the Update... methods rewrite its XY in place and add a joining point to the neighbour,
 * so later checks already see those edits.
 */
using System;
using De.Selmerex.Utility.CNC;
using System.Collections.Generic;

namespace De.Selmerex.CncGraF.Creator.Edit {
	/// <summary>
	/// Summary description for RadiusG4142.
	/// </summary>
	public class RadiusG4142 {
		List<byte[]> myOutput = new List<byte[]>();
		public List<byte[]> GetSummarized(List<List<byte[]>> aInput) {
			for (int i = 0; i < aInput.Count; i++) {
				List<byte[]> list = aInput[i];
				//Z-Zustellung darf nicht umgehen werden
				if (IsWithRadius(list) == false) {
					// A middle group tries forward, then backward. The branches below cover only
					// the last group (backward) and the first group (forward), and a lone group is
					// left untouched.
					if (i + 1 < aInput.Count && i > 0) {
						//IsZDiffernceForward muss vor IsZDifferenceBackward abgefragt werden, 
						//da der Versatz letztendlich inm IsZDifferenceBackward passieren muss
						if (IsZDifferenceForward(list, aInput[i+1]) == true) {
							UpdateZForward(aInput[i-1], list, aInput[i+1]);
						}
						else if (IsZDifferenceBackward(aInput[i-1], list) == true) {
							UpdateZBackward(aInput[i-1], list, aInput[i+1]);
						}
					}
					else if (i > 0 && IsZDifferenceBackward(aInput[i-1], list) == true) {
							UpdateZBackward(aInput[i-1], list, null);
					}
					else if (i == 0 && i + 1 < aInput.Count && IsZDifferenceForward(list, aInput[i+1]) == true) {
						UpdateZForward(null, list, aInput[i+1]);
					}
				}
			}
			foreach (List<byte[]> aPolygon in aInput) {
				myOutput.AddRange(aPolygon);
			}
			return myOutput;
		}
		
		/// <summary>
		/// Points at the end of aList that share its final XY move to aNext's start XY. aFirst then
		/// gains one point built from its own last point.
		/// </summary>
		private void UpdateZForward(List<byte[]> aFirst, List<byte[]> aList, List<byte[]> aNext) {
			if (aNext != null && aNext.Count > 0) {
				Polygon nextPoly = new Polygon(aNext[0]);
				if (aList.Count > 0) {
					Polygon lastPoly = null;
					for (int i = aList.Count; i > 0; i--) {
						if (lastPoly == null) {
							lastPoly = new Polygon(aList[i - 1]);
						}
						else {
							if (lastPoly.X != Polygon.GetX(aList[i - 1]) || lastPoly.Y != Polygon.GetY(aList[i - 1]))
								break;
						}
						Polygon.SetX(aList[i - 1], nextPoly.X);
						Polygon.SetY(aList[i - 1], nextPoly.Y);
					}
				}
				if (aFirst != null && aFirst.Count > 0) {
					Polygon firstPoly = new Polygon(aFirst[aFirst.Count - 1]);
					// The added point rises to aList's start Z if that is higher; otherwise it
					// keeps its Z and takes aNext's start XY.
					if (aList.Count > 0 && Polygon.GetZ(aList[0]) > firstPoly.Z) {
						firstPoly.Z = Polygon.GetZ(aList[0]);
					}
					else {
						firstPoly.X = nextPoly.X;
						firstPoly.Y = nextPoly.Y;
					}
					aFirst.Add(firstPoly.ToByteArray());
				}
			}
		}
		/// <summary>
		/// Leading points of aList that are not down move to aFirst's end XY. If the first point is
		/// down, only that point moves.
		/// </summary>
		private void UpdateZBackward(List<byte[]> aFirst, List<byte[]> aList, List<byte[]> aNext) {
			if (aFirst != null && aFirst.Count > 0) {
				Polygon firstPoly = new Polygon(aFirst[aFirst.Count - 1]);
                bool down = false;
				foreach (byte[] data in aList) {
					if (Polygon.IsDown(data) == false) {
						Polygon.SetX(data, firstPoly.X);
						Polygon.SetY(data, firstPoly.Y);
						down = true;
					}
					else {
                        if (down == true) {
							break;
						}
                        else {
							Polygon.SetX(data, firstPoly.X);
							Polygon.SetY(data, firstPoly.Y);
							break;
						}
					}
				}
				// Inserted so that aNext starts at aFirst's end XY.
				if (aNext != null && aNext.Count > 0) {
					Polygon nextPoly = new Polygon(aNext[0]);
					nextPoly.X = firstPoly.X;
					nextPoly.Y = firstPoly.Y;
					aNext.Insert(0, nextPoly.ToByteArray());
				}
			}
		}
		///<summary>
		///Gibt true zurück, wenn der nächste Vektor im z-Bereich zurück geht.
		/// </summary>
		private bool IsZDifferenceForward(List<byte[]> aList, List<byte[]> aNext) {
			// A point whose Z differs from aNext's start returns true. After each Z test, a
			// preceding point more than 0.01 off that start in X or Y returns false. Empty input
			// gives false.
			Polygon nextPoly = null;
            Polygon lastPoly = null;
			if (aNext != null && aNext.Count > 0) {
				nextPoly = new Polygon(aNext[0]);
			}
			if (aList != null && nextPoly != null) {
				foreach (byte[] data in aList) {
					Polygon thisPoly = new Polygon(data);
					if (thisPoly.Z != nextPoly.Z)
						return true;
                    if (lastPoly != null) {
						if (Math.Abs(nextPoly.X - lastPoly.X) > 0.01f || Math.Abs(nextPoly.Y - lastPoly.Y) > 0.01f)
							return false;
					}
					lastPoly = thisPoly;
				}
			}
			return false;
		}
		///<summary>
		///Gibt true zurück, wenn die davor liegende z-Bereiche tiefer als der momentane z-Bereich sind.
		/// </summary>
		private bool IsZDifferenceBackward(List<byte[]> aLast, List<byte[]> aList) {
			// Same walk as IsZDifferenceForward, but measured against aLast's final point.
			Polygon lastPoly = null;
            Polygon nextPoly = null;
			if (aLast != null && aLast.Count > 0) {
				lastPoly = new Polygon(aLast[aLast.Count - 1]);
			}
            if (aList != null && lastPoly != null) {
                foreach (byte[] data in aList) {
                    Polygon actualPoly = new Polygon(data);
					if (actualPoly.Z != lastPoly.Z)
						return true;
                    if (nextPoly != null) {
						if (Math.Abs(lastPoly.X - nextPoly.X) > 0.01f || Math.Abs(lastPoly.Y - nextPoly.Y) > 0.01f)
							return false;
					}
					nextPoly = actualPoly;
				}
			}
			return false;
		}
		/// <summary>
		/// Only the first point is read: an empty group or an IsSelected first point gives false.
		/// </summary>
		private bool IsWithRadius(List<byte[]> aList) {
			if (aList.Count > 0) {
				if (Polygon.IsSelected(aList[0]) == true) {
					return false;
				}
				else {
					return true;
				}
			}
			return false;
		}
	}
}
