/*
 * Carries a progress message together with a total count and a current position; all three are
 * fixed by the constructor and are read-only afterwards.
 */
namespace De.Selmerex.Utility.File
{
	/// <summary>
	/// Summary description for FileEventArgs.
	/// </summary>
	public class FileEventArgs {
		string myText;
		long myCount;
		long myCurrent;

		public FileEventArgs(string aText, long aCount, long aCurrent) {
			myText = aText;
			myCurrent = aCurrent;
			myCount = aCount;
		}
		public string Text { get { return myText; } }
		public long Count { get { return myCount; } }
		public long Current { get { return myCurrent; } }
	}
}
