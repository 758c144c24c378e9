/*
 * Writes a PolygonList back out as an HPGL text file, one line per record: an optional header with
 * pen select, SP lines on tool changes, then PU or PD with integer coordinates. Save reports
 * success through Saved and any exception text through Message instead of throwing, while
 * CurrentCount and MaxCount expose progress.
 */
using De.Selmerex.Utility.CNC;
using System;
using System.IO;
using System.Collections.Generic;

namespace De.Selmerex.Hpgl
{
	/// <summary>
	/// Summary description for HpglWirter.
	/// </summary>
	public class HpglWirter : I_FileWriter
	{
		PolygonList myList = null;
		StreamWriter myStreamWriter;
		HpglProperties myProperties = null;
		string myFile = null;
		Position myZero = null;
		int myCurrentCount=0;
		string myMessage = "";
		bool mySaved = false;
		bool mySourceFileIsHpgl;
		
		public HpglWirter(PolygonList aList, Position aZero, HpglProperties aProperties, string aFile, bool aSourceFileIsHpgl)
		{			
			myList = aList;			
			myZero = aZero;
			myProperties = aProperties;
			myFile = aFile;
			mySourceFileIsHpgl = aSourceFileIsHpgl;
		}

		public void Save() {
			int index = 0;
			string stringToWrite = "";
			bool firstLine = true;
			
			mySaved = false;
			myStreamWriter = null;
			try {
				myStreamWriter = new StreamWriter(myFile, false);
				foreach (byte[] bitems in myList.List) {
					Polygon p = new Polygon(bitems);
					myCurrentCount++;


					// The header appears only when HpglFirstLine is set; otherwise index stays 0,
					// so a first tool of 0 gets no SP line at all.
					if (firstLine) {
						if (myProperties.HpglFirstLine.Length>0) {
							stringToWrite = myProperties.HpglFirstLine + "SP" + p.T + ";";
							index = p.T;
							myStreamWriter.WriteLine(stringToWrite);
						}
						
						firstLine = false;
					}

					if (index!=p.T) {
						stringToWrite = "SP" + p.T + ";";
						index = p.T;
						myStreamWriter.WriteLine(stringToWrite);
					}

					if (p.IsDown()) {
						stringToWrite = "PD";
					}
					else {
						stringToWrite = "PU";
					}

					// Records whose X or Y equals -1e+30 get a bare PD or PU with no coordinates
					// or semicolon.
					if (-1e+30f != p.X && -1e+30f != p.Y)
					{
						// Coordinates are taken relative to myZero, and non-HPGL sources are also
						// divided by Unit: X 25.4, zero 0, Unit 0.025 gives 1016. Math.Round sends
						// halves to the even neighbour.
						if (mySourceFileIsHpgl) {
							stringToWrite = stringToWrite + (int)Math.Round(p.X - myZero.X,0) + "," + (int)Math.Round(p.Y - myZero.Y,0) + ";";							
						} else {
							stringToWrite = stringToWrite + (int)Math.Round((p.X - myZero.X)/myProperties.Unit,0) + "," + (int)Math.Round((p.Y - myZero.Y)/myProperties.Unit,0) + ";";
						}						
					}

					myStreamWriter.WriteLine(stringToWrite);			
				}
				
				mySaved = true;
			} catch (Exception	ex) {
				myMessage = ex.Message;
			} finally {
				if (myStreamWriter != null) {
					myStreamWriter.Close();
				}
			}
			
		}

		public long CurrentCount	{			
			get	{
				return myCurrentCount;
			}
		}

		public long MaxCount	{			
			get	{
				return myList.List.Count;
			}
		}

		public string Message	{			
			get	{
				return myMessage;
			}
		}

		public bool Saved	{			
			get	{
				return mySaved;
			}
		}
	}
}
