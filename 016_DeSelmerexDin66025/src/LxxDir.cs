using System.Collections.Generic;
using De.Selmerex.Utility.Parser;
using System.IO;
using System;


namespace De.Selmerex.Din66025
{
	/// <summary>
	/// Laden einer L50 aus den DirectoryInfo. Es wird 0.000 L0 im nc File gesucht als Abbruchkriterium.
	/// Ansonsten müsste ich alle im Namen numerischen nc oeffnen.
	/// </summary>
	public class LxxDir
	{
		private string myDirectory = "";
		private Din66025Parser myDin66025Parser = new Din66025Parser();

		public LxxDir(string aDirectory)
		{
			myDirectory = aDirectory;
		}

		/// <summary>
		/// Returns the lines before the first line containing "L0", not including that line.
		/// Returns null when the file is missing, when no such line appears, or when reading
		/// throws.
		/// </summary>
		public List<string> Get(int aLxx)
		{
			if(File.Exists(myDirectory + "\\" + aLxx.ToString() + ".nc"))
			{
				// The one parser instance is reused for every call and closed in finally, even on
				// early return.
				myDin66025Parser.File = myDirectory + "\\" + aLxx.ToString() + ".nc";
				myDin66025Parser.Open();
				List<string> myLines = new List<string>();
				try
				{
					while(myDin66025Parser.Read())
					{
						int index = myDin66025Parser.Current.IndexOf("L0");
						if (index != -1)
						{
							return myLines;
						}
						myLines.Add(myDin66025Parser.Current);
					}
				}
				catch
				{
				}
				finally
				{
					myDin66025Parser.Close();
				}
			}
			return null;
		}
	}
}
