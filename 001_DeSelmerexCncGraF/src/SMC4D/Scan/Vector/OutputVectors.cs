using System;
using System.Collections;
using System.Globalization;
using System.IO;

using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Vector
{
	/// <summary>
	/// Ausgabe der abgetasteten Zeichnung. Output of a drawing scan: the probed points
	/// (VectorPoint, Z in absolute mm) become a DIN 66025 file. With a repeated scan the list
	/// holds both passes one after the other; the output takes the mean of both and
	/// CompareRepeat tells how far they differ.
	/// </summary>
	public class OutputVectors
	{
		private CncGraFApp myParent;

		public OutputVectors(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		/// <summary>
		/// Largest Z difference (mm) between a point of the first pass and the same point of the
		/// second pass; 0 when the list holds only one pass.
		/// </summary>
		public double CompareRepeat(ArrayList aOutputList)
		{
			double aMax = 0;
			int aCount = GetPassCount(aOutputList);
			if (aCount == aOutputList.Count)
			{
				return 0;
			}
			for (int i = 0; i < aCount; i++)
			{
				double aDiff = Math.Abs(((VectorPoint)aOutputList[i]).Step.Z - ((VectorPoint)aOutputList[i + aCount]).Step.Z);
				if (aDiff > aMax)
				{
					aMax = aDiff;
				}
			}
			return Math.Round(aMax, 3);
		}

		/// <summary>
		/// Writes the points as G-code relative to the zero point: a lifted point (Down false)
		/// starts a new line at the G00 height (VectorScan.ZHeightforG00), the others are cut
		/// with G01. The sensor offset added for probing is taken off again. An existing file is
		/// overwritten.
		/// </summary>
		public void Save(ArrayList aOutputList, string aFileName)
		{
			int aCount = GetPassCount(aOutputList);
			bool aRepeat = aCount != aOutputList.Count;
			int aStart = myParent.Document.Settings.VectorScan.IgnoreFirstScanPoint ? 1 : 0;
			De.Selmerex.Utility.CNC.Position aZero = myParent.Document.CncEditor.Edit.Positions.GetZero();
			double aZG00 = myParent.Document.Settings.VectorScan.ZHeightforG00;

			using (StreamWriter aWriter = new StreamWriter(aFileName, false))
			{
				int aLine = 10;
				aWriter.WriteLine("%");
				aWriter.WriteLine(Line(ref aLine, "G90"));
				aWriter.WriteLine(Line(ref aLine, "G00 Z" + Number(aZG00)));
				for (int i = aStart; i < aCount; i++)
				{
					Step aStep = ((VectorPoint)aOutputList[i]).Step;
					double aZ = aStep.Z;
					if (aRepeat)
					{
						aZ = (aZ + ((VectorPoint)aOutputList[i + aCount]).Step.Z) / 2;
					}
					string aX = Number(aStep.X - myParent.Document.Settings.SMC.HeightSensor.SensorOffsetX);
					string aY = Number(aStep.Y - myParent.Document.Settings.SMC.HeightSensor.SensorOffsetY);
					string aZText = Number(aZ - aZero.Z);
					if (!aStep.Down || i == aStart)
					{
						aWriter.WriteLine(Line(ref aLine, "G00 Z" + Number(aZG00)));
						aWriter.WriteLine(Line(ref aLine, "G00 X" + aX + " Y" + aY));
						aWriter.WriteLine(Line(ref aLine, "G01 Z" + aZText));
					}
					else
					{
						aWriter.WriteLine(Line(ref aLine, "G01 X" + aX + " Y" + aY + " Z" + aZText));
					}
				}
				aWriter.WriteLine(Line(ref aLine, "G00 Z" + Number(aZG00)));
				aWriter.WriteLine(Line(ref aLine, "M30"));
				aWriter.WriteLine("%");
			}
		}

		/// <summary>
		/// Number of points of one pass: half the list when the scan was repeated.
		/// </summary>
		private int GetPassCount(ArrayList aOutputList)
		{
			if (myParent.Document.Settings.VectorScan.Repeat && aOutputList.Count > 0 && aOutputList.Count % 2 == 0)
			{
				return aOutputList.Count / 2;
			}
			return aOutputList.Count;
		}

		private static string Line(ref int aLine, string aText)
		{
			string aResult = "N" + aLine.ToString(CultureInfo.InvariantCulture) + " " + aText;
			aLine += 10;
			return aResult;
		}

		private static string Number(double aValue)
		{
			return aValue.ToString("0.000", CultureInfo.InvariantCulture);
		}
	}
}
