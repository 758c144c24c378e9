using System;
using System.Threading;

namespace De.Selmerex.CncGraF.Document
{
	/// <summary>
	/// Modal progress window of a file read or write: starts the worker thread when shown, shows
	/// CurrentCount of MaxCount, closes itself when the thread ends; Abort stops the thread.
	/// </summary>
	public class DlgFileProgress : Dialog.Info.DlgProgressThread
	{
		private Func<long> myCurrentCount;
		private Func<long> myMaxCount;

		protected DlgFileProgress(Thread aThread, string aFileName, Func<long> aCurrentCount, Func<long> aMaxCount)
			: base("", aThread, "")
		{
			myCurrentCount = aCurrentCount;
			myMaxCount = aMaxCount;
			labelText.Text = aFileName;
		}

		protected override void UpdateProgress()
		{
			long vMax = myMaxCount();
			if (vMax > 0)
			{
				progressBar.Value = (int)(Math.Min(Math.Max(myCurrentCount(), 0), vMax) * 100 / vMax);
			}
		}
	}

	/// <summary>
	/// Progress of FileReader.Open: the reader thread reads aReader (an I_FileReader) from the file.
	/// </summary>
	public class DlgReader : DlgFileProgress
	{
		public DlgReader(Thread aThread, object aReader, string aFileName)
			: base(aThread, aFileName, () => ((Utility.CNC.I_FileReader)aReader).CurrentCount, () => ((Utility.CNC.I_FileReader)aReader).MaxCount)
		{
		}
	}

	/// <summary>
	/// Progress of FileWriter.Save: saves through aWriter on a thread of its own.
	/// </summary>
	public class DlgWriter : DlgFileProgress
	{
		public DlgWriter(Utility.CNC.I_FileWriter aWriter)
			: base(new Thread(new ThreadStart(aWriter.Save)), "", () => aWriter.CurrentCount, () => aWriter.MaxCount)
		{
		}
	}
}
