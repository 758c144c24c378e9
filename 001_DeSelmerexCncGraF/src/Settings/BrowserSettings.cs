/*
 * A serializable list of recently used file paths, plus a directory, kept newest first and limited
 * to MaxFiles entries (30 by default).
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using De.Selmerex.Utility.File;

namespace De.Selmerex.CncGraF.Settings
{
	[ Serializable() ]
	public class BrowserSettings
	{
		#region Membervariable

		private string									myDirectory		= "";
		private System.Collections.ArrayList myFiles					= new System.Collections.ArrayList();
		private int											myMaxFiles		= 30;
		
		#endregion 

		#region Konstruktor...

		public BrowserSettings() {}

		#endregion 

		#region Property...
		
		public string Directory
		{
			get{ return myDirectory; }
			set{ myDirectory = value; }
		}
		public ArrayList Files
		{
			get{ return myFiles; }
			set{ myFiles = value; }
		}

		public int MaxFiles
		{
			get{ return myMaxFiles; }
			// Changing the limit does not trim the list at once; the next Set does.
			set
				{ 
					myMaxFiles = value; 
				}
		}

		#endregion
	
		#region Methode

		/// <summary>
		/// Moves or adds the file to the front, removing any exact match first so no duplicates
		/// remain, then cuts the list to MaxFiles. With MaxFiles 30 and 31 entries after the
		/// insert, RemoveRange(30, 1) drops the oldest entry.
		/// </summary>
		public void Set(string aFile)
		{
			int t_Index	= IndexOf(aFile);

			if( t_Index != -1 )
			{
				myFiles.RemoveAt(t_Index);
			}

			// First Entry
			myFiles.Insert( 0, aFile );
			// only Max Files
			if( myFiles.Count > myMaxFiles )
			{
				myFiles.RemoveRange(myMaxFiles, (myFiles.Count - myMaxFiles) );
			}
		}
	
		private int IndexOf( string aFile )
		{
			for( int i = 0; i < myFiles.Count; i++ )
			{
				string t_String = (string)myFiles[i];

				// String.Equals compares ordinally and case-sensitively, so paths that differ only
				// in case are kept as separate entries.
				if( t_String.Equals( aFile ) )
				{
					return i;
				}

			}

			return -1;
		}

		#endregion
	}
}
