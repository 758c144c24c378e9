using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Summary description for ActiveTool.
	/// </summary>
	public class ActiveTool
	{
		public ActiveTool()
		{
		}

		/// <summary>
		///  Checks if the desired txx-Number is in any of the known
		///  tool numbers Tx1 - Tx16.
		/// </summary>
		/// <param name="aTxx">The desired Txx to check.</param>
		/// <returns>If true, then the desired Tx0 number is any time used.</returns>
		private bool IsInActiveToolNumber(int aTxx, ArrayList aActiveTools)
		{
			IEnumerator aEnum = aActiveTools.GetEnumerator();
			while(aEnum.MoveNext())
			{
				// The list must hold only Txx objects, otherwise this cast throws.
				Txx aTx = (Txx)aEnum.Current;
				if(aTx.T == aTxx)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Creates a new Tool from the Polygon "aPolygon" if none
		/// of the known Tx0 is the same with Txx. and adds it to myActiveToolTx1xList
		/// </summary>
		/// <param name="aPolygon">The Tool value Txx will be added to a List for active Tool Numbers, if it doesn't exits. </param>
		public void UpdateActiveToolNumbers(Polygon aPolygon, ArrayList aActiveTools)
		{
			// Only lowered positions register a tool, so tools used only for moving are not
			// counted.
			if(!IsInActiveToolNumber(aPolygon.T, aActiveTools))
				if(aPolygon.IsDown())
					aActiveTools.Add(new Txx(aPolygon.T));
		}

		/// <summary>
		/// UpdateActiveToolNumbersSequence
		/// </summary>
		public void UpdateActiveToolNumbersSequenceFromFile(Polygon aPolygon, ArrayList aActiveToolsSequenceFromFile)
		{
			if(aActiveToolsSequenceFromFile.Count == 0)
			{
				// The sequence records changes of tool in order, so a tool can appear again after
				// a different one.
				aActiveToolsSequenceFromFile.Add(new Txx(aPolygon.T));
				return;
			}
			Txx aTx = (Txx)aActiveToolsSequenceFromFile[aActiveToolsSequenceFromFile.Count-1];
			if(aTx.T != aPolygon.T)
				aActiveToolsSequenceFromFile.Add(new Txx(aPolygon.T));
			return;
		}

		/// <summary>
		/// Diese Methode dient zur Bestimmung der für den Verfahrtisch
		/// relevanten T-Nr. in der G4243 Mode.
		/// Somit kann vom Verfahranweser gewählt werden, welche Spindel an oder
		/// auszuschalten ist.
		/// </summary>
		/// <param name="aPolygon">Ein Polygon welches ausgewertert wird.</param>
		/// <param name="aActiveTools">Eine Liste aller Tx Werte</param>
		public void UpdateG4243ToolList(Polygon aPolygon, ArrayList aActiveTools)
		{
			// Unlike UpdateActiveToolNumbers, this adds the tool whether or not it is lowered.
			if(!IsInActiveToolNumber(aPolygon.T, aActiveTools))
					aActiveTools.Add(new Txx(aPolygon.T));
		}

		/// <summary>
		/// Checks all possible Tx0 Numbers and adds the found Tx Numbers to the
		/// internal Tx0 List.
		/// </summary>
		/// <param name="aBytes">The Bytes to check</param>
		public void CreateActiveToolNumbers(byte[] aBytes, ArrayList aActiveTools)
		{
			// The list is rebuilt from scratch on every call.
			aActiveTools.Clear();
			// Records are 37 bytes apart, the same layout used in PolygonSize.
			for(int i = 0; i < aBytes.Length; i += 37)
			{
				byte aTxx = Polygon.GetTx(aBytes, i);
				if(!IsInActiveToolNumber(aTxx, aActiveTools))
					if(Polygon.IsDown(aBytes, i))
						aActiveTools.Add(new Txx(aTxx));
			}
		}

		/// <summary>
		/// Checks all possible Tx0 Numbers and adds the found Tx Numbers to the
		/// internal Tx0 List.
		/// </summary>
		/// <param name="aLines">The Lines to check</param>
		public void CreateActiveToolNumbers(List<byte[]> aLines, ArrayList aActiveTools)
		{
			aActiveTools.Clear();
			foreach(byte[] aLine in aLines)
			{
				byte aTxx = Polygon.GetTx(aLine);
				if(!IsInActiveToolNumber(aTxx, aActiveTools))
					if(Polygon.IsDown(aLine))
						aActiveTools.Add(new Txx(aTxx));
			}
		}
	}
}
