/*
 * Reads a text file line by line into a list, removing every space and upper-casing each line.
 * Each Read clears the earlier result, and GetArrayList returns that same list.
 */
namespace De.Selmerex.SiebMaier
{
	/// <summary>
	/// Sieb & Maier Datei einlesen.
	/// </summary>
	public class SiebMaierParser 
	{
		private System.Collections.ArrayList myElements = new System.Collections.ArrayList();


		public SiebMaierParser() {}


		public void Read(string aFile)
		{
			myElements.Clear();
			De.Selmerex.Utility.File.Txt.TxtFile myFile = 
				new De.Selmerex.Utility.File.Txt.TxtFile(aFile);

			while (myFile.ReadLine())
			{
				string myDone = myFile.Current.Replace(" ", "");
				myElements.Add(myDone.ToUpper());
			}
		}


		public System.Collections.ArrayList GetArrayList() { return myElements; }
	}
}
