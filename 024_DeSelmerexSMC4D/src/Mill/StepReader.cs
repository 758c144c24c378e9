using System.Collections;
using System.IO;

namespace De.Selmerex.SMC4D.Mill
{
	/// <summary>
	/// Reads a step file written by StepWriter, one step of Step.Length bytes after the other.
	/// </summary>
	public class StepReader
	{
		private FileInfo myInfo;
		private BinaryReader myReader;

		/// <summary>
		/// Others may read the file at the same time, e.g. to look up a step during a job.
		/// </summary>
		public StepReader(string aStepFile)
		{
			myInfo = new FileInfo(aStepFile);
			myReader = new BinaryReader(new FileStream(aStepFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
		}

		public FileInfo Info
		{
			get { return myInfo; }
		}

		/// <summary>
		/// The next step, or null at the end of the file.
		/// </summary>
		public Step Read()
		{
			if (myReader.BaseStream.Length - myReader.BaseStream.Position < Step.Length)
				return null;
			return Step.Read(myReader);
		}

		/// <summary>
		/// The next aCount steps, fewer at the end of the file.
		/// </summary>
		public ArrayList Read(int aCount)
		{
			ArrayList aStepList = new ArrayList();
			Step aStep;
			while (aStepList.Count < aCount && (aStep = Read()) != null)
				aStepList.Add(aStep);
			return aStepList;
		}

		/// <summary>
		/// The step with index aIndex (0 is the first), or null if there is none; the next Read
		/// goes on after it.
		/// </summary>
		public Step ReadStep(int aIndex)
		{
			if (aIndex < 0)
				return null;
			myReader.BaseStream.Position = (long)aIndex * Step.Length;
			return Read();
		}

		public void Close()
		{
			myReader.Close();
		}
	}
}
