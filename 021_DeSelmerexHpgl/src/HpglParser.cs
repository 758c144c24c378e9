/*
 * Splits an HPGL file's text into one string per command with its arguments, in an ArrayList that
 * HpglReader walks element by element. Read clears the list before each file, and CreateElements
 * does the splitting in one pass over the characters.
 */
using De.Selmerex.Utility.File.Txt;
using System;
using System.Collections;

namespace De.Selmerex.Hpgl
{
	/// <summary>
	/// Summary description for HpglParser.
	/// </summary>
	public class HpglParser : C_Hpgl
	{
		private ArrayList myElements = new ArrayList();
		
		public HpglParser()
		{		}

		public ArrayList GetArrayList()
		{
			return myElements;
		}
	
		public void Read(string aFile) {
			try {
				myElements.Clear();
				TxtFile file = new TxtFile(aFile);
				char[] data = file.ReadToEnd();
				if (data!=null) {
					CreateElements(data);
				}
			} catch(System.IO.IOException e) {				
				throw e;
			}
		}

		/// <summary>
		/// A command is recognised once two or more characters have collected, and its element ends
		/// at the first character that can't belong to a number list, so PU0,0;PD5,5 gives PU0,0
		/// and PD5,5. Text that never matches a command and is cut off by ';', CR or LF leaves an
		/// empty element.
		/// </summary>
		private void CreateElements(char[] aHpgl) {
			bool isSpace = false;
			int index = -1;
			string aJobCommand = "";
			
			for (int i=0;i<aHpgl.Length;++i) {
				if (index==-1) {
					if (aJobCommand.Length>1) {
						aJobCommand = aJobCommand.ToUpper();
						index = IsCommand(aJobCommand);
					}
				}

				if (index != -1 && ((aHpgl[i]<'0' || aHpgl[i]>'9') && (aHpgl[i]!='.' && aHpgl[i]!='-' && aHpgl[i]!='+' && aHpgl[i]!=' ' && aHpgl[i]!=',' && aHpgl[i]!='\r')) && aHpgl[i]!='\n') {
					myElements.Add(aJobCommand);
					index = -1;
					aJobCommand = "";
					isSpace = false;
				}
				else if (index == -1 && isSpace) {
					index = -1;
					if (aJobCommand.Length>0) {
						myElements.Add("");
					}
					aJobCommand = "";
					isSpace = false;
				}

				if (aHpgl[i]!=';' && aHpgl[i]!='\n' && aHpgl[i]!='\r') {
					aJobCommand += aHpgl[i];
				}
				else {
					isSpace = true;
				}
			}
			
			if (aJobCommand.Length>0) {
				myElements.Add(aJobCommand);
			}
		}

		/// <summary>
		/// Returns the position where the first listed command is found, not which command it is,
		/// so the caller only tells -1 from any other value.
		/// </summary>
		private int IsCommand(string aString) {
			for (int i=0;i<myHpglCommands.Length;++i) {
				int index = aString.IndexOf(myHpglCommands[i]);
				if (index!=-1) {
					return index;
				}
			}

			return -1;
		}

	}
}
